/*
 * Drives the importer's attach path against the services behind StandIns: AttachToSalesforce is
 * reached by reflection with a CSV-style row, and FTPAttachmentsService.AttachFTPAttachments is
 * called with a batch. Each test checks the returned Result, the bytes stored under StandIns.Store
 * as record ID, folder and file name, what happened to the source file, and the log and StandIns
 * output. Bussiness and Global keep their state in static fields, so the constructor, which xUnit
 * runs for every test, resets them and points them at a fresh folder.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using Importer.FTPAttachments;
using Xunit;

namespace Importer.Tests
{
    /// <summary>
    /// xUnit shares one StandIns instance among the classes of this collection and runs them one at
    /// a time, which the shared static fields need.
    /// </summary>
    [Collection("stand-ins")]
    public class AttachTests
    {
        private const string RecordId = "001000000000001AAA";
        private readonly StandIns m_standIns;
        private readonly string m_strDir = ImporterProcess.NewFolder();

        public AttachTests(StandIns standIns)
        {
            m_standIns = standIns;
            // Both static clients start from null, so nothing an earlier test left in them is used
            // here.
            Bussiness.m_service = null;
            Bussiness.m_WebService10 = null;
            // 10 * 1024 * 1024 = 10485760; FailureBranches lowers it to 2048, and this constructor
            // restores it for the next test even if that one stops early.
            Bussiness.m_dMaxSize = 10 * 1024 * 1024;
            Bussiness.m_strSuccessFolder = Path.Combine(m_strDir, "done");
            Directory.CreateDirectory(Bussiness.m_strSuccessFolder);
            Global.LogFilePath = Path.Combine(m_strDir, "run.log");
        }

        /// <summary>Calls Bussiness.AttachToSalesforce as Bussiness.Attach does, with a row in GetRow's form.</summary>
        private static Result AttachToSalesforce(string strFilePath, bool bDo_not_move)
        {
            MethodInfo attach = typeof(Bussiness).GetMethod("AttachToSalesforce", BindingFlags.NonPublic | BindingFlags.Static);
            // The row holds a field name, the record ID, a folder and the file path; the stored
            // paths asserted below show the third item, Reports, becomes the folder.
            return (Result)attach.Invoke(null, new object[] { new[] { "Id", RecordId, "Reports", strFilePath }, bDo_not_move });
        }

        /// <summary>Calls AttachToSalesforce with an appSetting of App.config, as Mono's configuration system loaded it, changed for the call.</summary>
        private static Result AttachWithAppSetting(string strKey, string strValue, string strFilePath)
        {
            // The override changes the loaded Configuration object in memory, not App.config on
            // disk, and relies on Mono's non-public configSystem field and Configuration property.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            KeyValueConfigurationElement setting = config.AppSettings.Settings[strKey];
            string strOld = setting.Value;
            setting.Value = strValue;
            try
            {
                return AttachToSalesforce(strFilePath, false);
            }
            finally
            {
                // Restored in finally, so later calls and tests see the file's value even when the
                // attach throws.
                setting.Value = strOld;
            }
        }

        private string NewFile(string strName, int iSize)
        {
            string strPath = Path.Combine(m_strDir, strName);
            var bytes = new byte[iSize];
            // Seeding Random with the size makes the content repeat between runs: every 2048-byte
            // file holds the same bytes.
            new Random(iSize).NextBytes(bytes);
            File.WriteAllBytes(strPath, bytes);
            return strPath;
        }

        [Fact]
        public void AttachesAndMovesTheFile()
        {
            // The assertions show only the part after the last '~', report.txt, becomes the
            // attachment name, while the moved file keeps the whole name.
            string strName = RecordId + "~" + RecordId + "~report.txt";
            string strPath = NewFile(strName, 3000);
            byte[] bytes = File.ReadAllBytes(strPath);
            // ServerProfile is set to Archive so the last assertion can find it in the line the
            // attachments service prints.
            Result result = AttachWithAppSetting("ServerProfile", "Archive", strPath);

            string strMessage = "[Success] File " + strName + " attached successfully to " + RecordId + ".";
            Assert.True(result.Success);
            Assert.Equal(strMessage, result.ErrorMsg);
            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(m_standIns.Store, RecordId, "Reports", "report.txt")));
            Assert.False(File.Exists(strPath));
            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(Bussiness.m_strSuccessFolder, strName)));
            Assert.Contains(strMessage, File.ReadAllText(Global.LogFilePath));
            Assert.Contains("Attach report.txt to " + RecordId + " in folder Reports, profile Archive: Success", m_standIns.Output);
        }

        [Fact]
        public void FailureBranches()
        {
            // A missing file fails with DoesNotExist, and this message, unlike the others, carries
            // no file name.
            Result missing = AttachToSalesforce(Path.Combine(m_strDir, "missing.txt"), false);
            Assert.False(missing.Success);
            Assert.Equal(ErrorCode.DoesNotExist, missing.ErrorCode);
            Assert.Equal("[Failure] File could not be attached to " + RecordId + ". File does not exsits.", missing.ErrorMsg);

            string strLarge = NewFile("large.txt", 2048);
            // The file is exactly 2048 bytes and the limit is 2048, so a size equal to the limit
            // is already refused and nothing is stored.
            Bussiness.m_dMaxSize = 2048;
            Result large = AttachToSalesforce(strLarge, false);
            Assert.False(large.Success);
            Assert.Equal("[Failure] File large.txt could not be attached to " + RecordId + ". File size exceeds Maximum limit.", large.ErrorMsg);
            Assert.False(File.Exists(Path.Combine(m_standIns.Store, RecordId, "Reports", "large.txt")));
            Bussiness.m_dMaxSize = 10 * 1024 * 1024;

            string strStays = NewFile("stays.txt", 10);
            // With bDo_not_move true the file is attached and also left where it was.
            Assert.True(AttachToSalesforce(strStays, true).Success);
            Assert.True(File.Exists(strStays));
            Assert.True(File.Exists(Path.Combine(m_standIns.Store, RecordId, "Reports", "stays.txt")));

            Bussiness.m_service = null;
            Bussiness.m_WebService10 = null;
            // Nothing is expected to listen on port 1, so the call fails; only the message prefix
            // is asserted, and the file must stay in place.
            Result unreachable = AttachWithAppSetting("SFUrl", "http://127.0.0.1:1/services/Soap/u/13.0", strStays);
            Assert.False(unreachable.Success);
            Assert.StartsWith("[Failure] File stays.txt could not be attached to " + RecordId + ". ", unreachable.ErrorMsg);
            Assert.True(File.Exists(strStays));
        }

        [Fact]
        public void AttachFTPAttachmentsSendsTheBatch()
        {
            var items = new FTPAttachments.FTPAttachments[2];
            for (int i = 0; i < items.Length; i++)
            {
                // Item i gets body bytes { i, 42 } and parent ID "00100000000000" + i + "AAA",
                // e.g. 001000000000000AAA for i = 0.
                items[i] = new FTPAttachments.FTPAttachments
                {
                    Body = Convert.ToBase64String(new byte[] { (byte)i, 42 }),
                    Folder = "Batch",
                    FileName = "item" + i + ".bin",
                    ServerProfile = "Default",
                    Parents = new[] { new FTPAttachmentParent { FieldName = "Id", ID = "00100000000000" + i + "AAA" } },
                };
            }

            // Results come back one per item in item order, as the loop checks them by index.
            Result[] results = FTPAttachmentsService.AttachFTPAttachments(items);

            Assert.Equal(2, results.Length);
            for (int i = 0; i < items.Length; i++)
            {
                Assert.True(results[i].Success);
                Assert.Equal(ErrorCode.Success, results[i].ErrorCode);
                Assert.Equal(new byte[] { (byte)i, 42 }, File.ReadAllBytes(Path.Combine(m_standIns.Store, "00100000000000" + i + "AAA", "Batch", "item" + i + ".bin")));
            }
            // Both a null and an empty batch give null rather than an empty array.
            Assert.Null(FTPAttachmentsService.AttachFTPAttachments(null));
            Assert.Null(FTPAttachmentsService.AttachFTPAttachments(new FTPAttachments.FTPAttachments[0]));
        }
    }
}
