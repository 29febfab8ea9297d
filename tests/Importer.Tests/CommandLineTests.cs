/*
 * Runs the importer as a process through ImporterProcess, each test in a new folder, and checks
 * only the text it prints for help, version, rejected arguments and a CSV file that is not there.
 */
using System.IO;
using Importer.Properties;
using Xunit;

namespace Importer.Tests
{
    public class CommandLineTests
    {
        private const string Banner = "============================ FTP Attachments Importer ==========================";

        [Fact]
        public void HelpAndVersion()
        {
            string dir = ImporterProcess.NewFolder();

            string help = ImporterProcess.Run(dir, "--help");
            Assert.StartsWith(Banner, help);
            Assert.Contains("[--input-file] (required)", help);
            Assert.Contains("[--do-not-move] (optional)", help);

            // --v prints the assembly name and version without the option list.
            string version = ImporterProcess.Run(dir, "--v");
            Assert.Contains("Importer, " + typeof(Bussiness).Assembly.GetName().Version, version);
            Assert.DoesNotContain("[--input-file]", version);
        }

        [Fact]
        public void ArgumentErrors()
        {
            string dir = ImporterProcess.NewFolder();
            // Zero and a non-number are both refused as a maximum size.
            Assert.Contains(Resources.INVALID_MAX_FILE_SIZE, ImporterProcess.Run(dir, "--max-size=0"));
            Assert.Contains(Resources.INVALID_MAX_FILE_SIZE, ImporterProcess.Run(dir, "--max-size=abc"));
            Assert.Contains(Resources.INVALID_ARGUMENTS, ImporterProcess.Run(dir, "--bogus=1"));

            // An option with no =value gives a format error, then the required-arguments message
            // with the help, and ends on the Enter prompt.
            string noValue = ImporterProcess.Run(dir, "--input-file");
            Assert.Contains("Invalid --input-file format.", noValue);
            Assert.Contains(Resources.REQUIRED_ARGS_MISSING + " See the help given below:", noValue);
            Assert.Contains("[--input-file] (required)", noValue);
            Assert.EndsWith("Press Enter key to exit...", noValue.TrimEnd());

            string none = ImporterProcess.Run(dir);
            Assert.Contains(Resources.REQUIRED_ARGS_MISSING, none);
            Assert.Contains("[--input-file] (required)", none);

            // The log path runs through afile, which is a file; the absent "CSV File found" line
            // shows the log path is checked before the CSV.
            File.WriteAllText(Path.Combine(dir, "rows.csv"), "Id,001000000000001,Docs,a.txt\n");
            File.WriteAllText(Path.Combine(dir, "afile"), "");
            string badLog = ImporterProcess.Run(dir, "--input-file=rows.csv", "--log-file=afile/run.log");
            Assert.Contains(Resources.INVALID_LOG_FILE_PATH, badLog);
            Assert.DoesNotContain("CSV File found", badLog);
        }

        [Fact]
        public void MissingCsv()
        {
            string dir = ImporterProcess.NewFolder();
            string output = ImporterProcess.Run(dir, "--input-file=missing.csv");
            // The settings in use are printed even when the CSV is missing.
            Assert.Contains("SuccessFolder : Success", output);
            Assert.Contains("MaxFileSize : 10", output);
            Assert.Contains(Resources.CSV_NOT_FOUND, output);
        }
    }
}
