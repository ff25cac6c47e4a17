// Stand-in for LabelView's automation server, which needs Windows and LabelView: it copies a label's bytes unchanged.
using System;
using System.IO;

namespace LabelView
{
    public class LabelApplication
    {
        public string PrinterName = "LabelView stand-in, no printer";

        public object ActiveDocument()
        {
            return new LabelDocument();
        }

        public void Quit()
        {
        }
    }

    public class LabelDocument
    {
        private byte[] label;

        public int Open(string fileName, bool readOnly)
        {
            label = File.ReadAllBytes(fileName);
            return label.Length;
        }

        public bool SaveAs(string fileName)
        {
            try
            {
                File.WriteAllBytes(fileName, label);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close(bool save)
        {
            label = null;
        }
    }
}
