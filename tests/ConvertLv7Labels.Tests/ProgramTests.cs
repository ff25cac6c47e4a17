/*
 * Runs the converter's entry point in this process and checks both the label files it writes and
 * the text it prints. Run sends Console.Out to a StringWriter first, so each test can read back
 * the printed output.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ConvertLv7Labels.Tests
{
    public class ProgramTests
    {
        private static string Run(params string[] args)
        {
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            // The entry point takes the argument array as its only parameter, so args is wrapped
            // in an object array; the target is null because the entry point is static.
            Assembly.Load("ConvertLv7Labels").EntryPoint.Invoke(null, new object[] { args });
            return printed.ToString();
        }

        [Fact]
        public void SavesLabelsAndReportsTheOnesThatCanNotBeOpenedOrSaved()
        {
            string input = Directory.CreateTempSubdirectory().FullName;
            string output = Path.Combine(input, "out");
            File.WriteAllText(Path.Combine(input, "good.lbl"), "label");
            File.WriteAllText(Path.Combine(input, "empty.lbl"), "");
            File.WriteAllText(Path.Combine(input, "taken.lbl"), "label");
            // A folder with the label's name sits on the output path, so File.WriteAllBytes fails
            // there and SaveAs returns false.
            Directory.CreateDirectory(Path.Combine(output, "taken.lbl"));

            string printed = Run(input, output);

            Assert.Equal("label", File.ReadAllText(Path.Combine(output, "good.lbl")));
            Assert.Contains("Can not open file " + Path.Combine(input, "empty.lbl"), printed);
            Assert.Contains("Can not save file " + Path.Combine(input, "taken.lbl"), printed);
        }

        [Fact]
        public void ReportsAMissingInputDirectory()
        {
            // "missing" is a relative path, so it must not exist under the current working
            // directory.
            Assert.Contains("Directory with labes not exist.", Run("missing", "out"));
        }
    }
}
