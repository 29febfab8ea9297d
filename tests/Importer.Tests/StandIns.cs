using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Importer.Tests
{
    /// <summary>
    /// Starts the stand-ins (stubs/Services) as a process for the tests that need them, and lets
    /// in-process tests read Importer's App.config (the test project's AppConfig) as Importer.exe does.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        private readonly Process m_process;
        private readonly StringBuilder m_sbOutput = new StringBuilder();
        private readonly ManualResetEventSlim m_serving = new ManualResetEventSlim();

        public StandIns()
        {
            ReadImporterConfig();
            Store = ImporterProcess.NewFolder();
            m_process = new Process { StartInfo = ImporterProcess.Mono("Services.exe", Store) };
            m_process.OutputDataReceived += (sender, e) =>
            {
                lock (m_sbOutput) m_sbOutput.AppendLine(e.Data);
                if (e.Data != null && e.Data.StartsWith("Serving")) m_serving.Set();
            };
            m_process.Start();
            m_process.BeginOutputReadLine();
            if (!m_serving.Wait(30000))
                throw new InvalidOperationException("The stand-ins did not start: " + Output);
        }

        /// <summary>
        /// Under Mono a test's AppDomain has no entry assembly. Properties.Settings then reads System.dll's
        /// config and answers its built-in addresses, and System.Web puts in a configuration system of its
        /// own when the first web service proxy is made, after which appSettings come back empty. This
        /// undoes both, so that the addresses and settings are those of App.config.
        /// </summary>
        private static void ReadImporterConfig()
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            FieldInfo managerSystem = typeof(ConfigurationManager).GetField("configSystem", Static);
            FieldInfo settingsSystem = typeof(ConfigurationSettings).GetField("config", Static);
            object manager = managerSystem.GetValue(null), settings = settingsSystem.GetValue(null);
            new Accounts.Accounts().Dispose();
            managerSystem.SetValue(null, manager);
            settingsSystem.SetValue(null, settings);
            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/Importer.Properties.Settings");
            foreach (SettingElement setting in section.Settings)
                Properties.Settings.Default[setting.Name] = setting.Value.ValueXml.InnerText;
        }

        /// <summary>The folder where the attachments stand-in stores what it is sent.</summary>
        public string Store { get; }

        /// <summary>What the stand-ins printed so far, one line for each request.</summary>
        public string Output
        {
            get { lock (m_sbOutput) return m_sbOutput.ToString(); }
        }

        public void Dispose()
        {
            m_process.Kill();
            m_process.WaitForExit();
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }
}
