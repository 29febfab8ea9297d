/*
 * Starts built programs under Mono from the test folder and collects what they print, for tests
 * that run Importer.exe as a separate process. Run builds on Mono's start info, adding a working
 * directory and redirected input and error, and returns standard output followed by standard
 * error. NewFolder gives each caller an empty, uniquely named temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Importer.Tests
{
    /// <summary>Runs the built Importer.exe under Mono as a user does, with standard input closed.</summary>
    static class ImporterProcess
    {
        public static string Run(string workDir, params string[] args)
        {
            ProcessStartInfo start = Mono("Importer.exe", args);
            start.WorkingDirectory = workDir;
            start.RedirectStandardInput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                // Closing input at once means any read of standard input returns end of input
                // instead of blocking.
                process.StandardInput.Close();
                // Error is read asynchronously while output is read to the end, so a full error
                // pipe cannot stall the child while this thread waits on output.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000), "Importer.exe did not end");
                // Error text comes after all output, not interleaved.
                return output + error.Result;
            }
        }

        /// <summary>Starts a program built beside the tests under Mono, its standard output read by the caller.</summary>
        public static ProcessStartInfo Mono(string strExe, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strExe);
            // Each argument is wrapped in double quotes, so a path with spaces stays one argument.
            return new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
        }

                public static string NewFolder()
        {
            // Format "N" gives 32 hex digits without hyphens.
            string dir = Path.Combine(Path.GetTempPath(), "importer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
