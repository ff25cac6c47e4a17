/*
 * Copies every .lbl file from an input directory to an output directory by opening each one in a
 * LabelView application and saving it under the same file name, reusing one active document for
 * all files before quitting the application.
 */
using System;
using System.IO;
using System.Reflection;

namespace ConvertLv7Labels
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                // Without exactly two arguments it prints usage and waits for a key before
                // exiting.
                Console.WriteLine("{0} <input directory> <output directory>", Path.GetFileName(Assembly.GetExecutingAssembly().Location));
                Console.ReadKey();
                return;
            }
            string sourceFolder = args[0];
            if (!Directory.Exists(sourceFolder))
            {
                Console.WriteLine("Directory with labes not exist.");
                return;
            }
            string saveToFolder = args[1];
            LabelView.LabelApplication labelApp = new LabelView.LabelApplication();
            Console.WriteLine("All labels will be saved with printer ({0}).", labelApp.PrinterName);
            LabelView.LabelDocument labelDocument = (LabelView.LabelDocument)labelApp.ActiveDocument();
            // Only the top level of the input directory is searched; subdirectories are not
            // included.
            string[] files = Directory.GetFiles(sourceFolder, "*.lbl");
            if (!Directory.Exists(saveToFolder))
            {
                Directory.CreateDirectory(saveToFolder);
            }

            foreach (string file in files)
            {
                // Open returns zero on failure; such files are reported and skipped without
                // calling Close.
                if (labelDocument.Open(file, false) == 0)
                {
                    Console.WriteLine("Can not open file {0}.", file);
                    continue;
                }
                
                string destinationFileName = Path.Combine(saveToFolder, Path.GetFileName(file));
                bool result = labelDocument.SaveAs(destinationFileName);
                if (result == false)
                {
                    Console.WriteLine("Can not save file {0}.", file);
                }
                else
                {
                    Console.WriteLine("File {0} was successfully saved.", file);
                }

                // The document is closed after every opened file, whether or not saving succeeded.
                labelDocument.Close(false);
            }

            labelApp.Quit();
        }
    }
}
