/*
 * Checks that Global.Log writes bracketed, timestamped lines to Global.LogFilePath, and to a file
 * named after today's date in the current directory when that path is null.
 */
using System;
using System.IO;
using Xunit;

namespace Importer.Tests
{
    public class LogTests
    {
        [Fact]
        public void LogsToTheLogFileOrTheDatedFile()
        {
            string dir = ImporterProcess.NewFolder();
            Global.LogFilePath = Path.Combine(dir, "run.log");
            Global.Log("first");
            // Four nested exceptions: the assertions expect the type name and messages of levels 0
            // to 2, but nothing from level 3.
            Global.Log(new InvalidOperationException("level 0", new Exception("level 1", new Exception("level 2", new Exception("level 3")))));

            string log = File.ReadAllText(Global.LogFilePath);
            Assert.Matches(@"^\[[^\]]+\] first\r?\n", log);
            Assert.Contains("[InvalidOperationException]", log);
            Assert.Contains("] level 0", log);
            Assert.Contains("] level 1", log);
            Assert.Contains("] level 2", log);
            Assert.DoesNotContain("level 3", log);

            string cwd = Environment.CurrentDirectory;
            Global.LogFilePath = null;
            // Changing the current directory affects the whole process, so the finally block
            // restores it even if logging throws.
            Environment.CurrentDirectory = dir;
            try
            {
                Global.Log("dated");
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.Contains("] dated", File.ReadAllText(Path.Combine(dir, DateTime.Today.ToString("yyyy-MM-dd") + ".txt")));
        }
    }
}
