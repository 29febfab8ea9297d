/*
 * Tests the licence check against the services started by the StandIns fixture. One test runs
 * Importer.exe end to end and expects a refusal to stop the import before any file moves or
 * upload. One calls CheckSubscription in process. One checks which subscription GetSubscription
 * picks.
 */
using System;
using System.IO;
using Importer.Properties;
using Xunit;

namespace Importer.Tests
{
    /// <summary>
    /// Every class in this collection shares one StandIns, so its services process starts once.
    /// </summary>
    [Collection("stand-ins")]
    public class SubscriptionTests
    {
        private readonly StandIns m_standIns;

        public SubscriptionTests(StandIns standIns)
        {
            m_standIns = standIns;
        }

        [Fact]
        public void ImportStopsAtLicenceRefusal()
        {
            string dir = ImporterProcess.NewFolder();
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
            File.WriteAllText(Path.Combine(dir, "rows.csv"), "Id,001000000000001AAA,Docs,a.txt\nId,001000000000002AAA,Docs,b.txt\n");

            // The relative paths resolve against dir, the process's working directory.
            string output = ImporterProcess.Run(dir, "--input-file=rows.csv", "--success-folder=done", "--log-file=logs/run.log");

            Assert.Contains("ApplicationPath : rows.csv", output);
            // Trimming the resource lets its surrounding whitespace differ from the printed text.
            Assert.Contains(Resources.EVAL_EXPIRED.Trim(), output);
            Assert.DoesNotContain("CSV File found", output);
            Assert.True(File.Exists(Path.Combine(dir, "a.txt")) && File.Exists(Path.Combine(dir, "b.txt")));
            // GetFileSystemEntries throws if done is missing, so this also requires the folder to
            // exist, empty.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(dir, "done")));
            // An empty Store shows no attachment reached the services.
            Assert.Empty(Directory.GetFileSystemEntries(m_standIns.Store));
            Assert.Contains(Resources.EVAL_EXPIRED.Trim(), File.ReadAllText(Path.Combine(dir, "logs", "run.log")));

            // The services log the first 15 characters of the organization id, encrypted with
            // Utils.Encrypt.
            string strOrgId = Bussiness.GetService().getUserInfo().organizationId.Substring(0, 15);
            Assert.Contains("GetCustomerInfo " + Utils.Encrypt(strOrgId) + ":", m_standIns.Output);
            // The count is 0 because the import stopped before any row.
            Assert.Contains("IncrementRecords by 0 for product " + FTPAttachmentsService.FTPAttachmentsMigrator, m_standIns.Output);
        }

        [Fact]
        public void CheckSubscriptionRefuses()
        {
            Global.LogFilePath = Path.Combine(ImporterProcess.NewFolder(), "run.log");
            // Starting from false makes the final check prove CheckSubscription set IsEval.
            Global.IsEval = false;
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // Console output is captured here and restored in finally, so later tests print
            // normally.
            Console.SetOut(output);
            try
            {
                Assert.False(FTPAttachmentsService.CheckSubscription());
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains(Resources.EVAL_EXPIRED.Trim(), output.ToString());
            Assert.True(Global.IsEval);
        }

        [Fact]
        public void GetSubscriptionPicksTheMatchingCode()
        {
            var other = new Accounts.Subscription { Code = 3 };
            var mine = new Accounts.Subscription { Code = FTPAttachmentsService.FTPAttachmentsMigrator };
            var customer = new Accounts.Customer { Subscription = new[] { other, mine } };

            Assert.Same(mine, FTPAttachmentsService.GetSubscription(customer, FTPAttachmentsService.FTPAttachmentsMigrator));
            // Code 4 matches nothing, a customer without subscriptions and a null customer each
            // give null rather than throwing.
            Assert.Null(FTPAttachmentsService.GetSubscription(customer, 4));
            Assert.Null(FTPAttachmentsService.GetSubscription(new Accounts.Customer(), FTPAttachmentsService.FTPAttachmentsMigrator));
            Assert.Null(FTPAttachmentsService.GetSubscription(null, FTPAttachmentsService.FTPAttachmentsMigrator));
        }
    }
}
