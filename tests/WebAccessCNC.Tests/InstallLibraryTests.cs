/*
 * Checks IISUtility against registry values and a per-run temporary folder. Each test first writes
 * the IIS version under HKLM\Software\Microsoft\InetStp, then calls IISUtility and reads back what
 * the external IIS tools wrote into that folder (apps.webapp, apppools.txt, scriptmaps.txt).
 * Messages from LogHandler("InstallLibraryTests") are kept in memory so tests can check them.
 * Tests that run tools call InitialForOldIIS first, so that IISUtility takes the IIS 6 path.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using InstallLibrary;
using Microsoft.Win32;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace WebAccessCNC.Tests
{
    // The build places the tool stand-ins where IISUtility starts them from: the test's folder (the current one).
    public class InstallLibraryTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each run gets a fresh folder and
        /// never reads files from an earlier run.
        /// </summary>
        static readonly string StateDir = Path.Combine(Path.GetTempPath(), "installlibrary-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Rendering only ${message} lets checks match the start of a message without level or time
        /// prefixes.
        /// </summary>
        static readonly MemoryTarget Log = new MemoryTarget { Layout = "${message}" };

        static InstallLibraryTests()
        {
            // Mono's file registry: one folder per process, taken at the first registry call; the node stand-in's
            _ = ScadaNode.Folder;
            // The variable is set on this process, so tools started from it later inherit the
            // folder; FullName is the absolute path even when the folder already existed.
            Environment.SetEnvironmentVariable("IIS_STANDIN_DIR", Directory.CreateDirectory(StateDir).FullName);
            var config = LogManager.Configuration ?? new LoggingConfiguration();
            // Only loggers named InstallLibraryTests at Info or above reach the memory target;
            // assigning Configuration back makes NLog apply the added rule.
            config.AddRule(LogLevel.Info, LogLevel.Fatal, Log, "InstallLibraryTests");
            LogManager.Configuration = config;
        }

        /// <summary>
        /// Deleting the whole key first (false means no error when it is absent) stops values from
        /// an earlier call from lingering, so a null major leaves no key and a null minor leaves no
        /// MinorVersion.
        /// </summary>
        static void LayDownIISVersion(int? major, int? minor)
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\Microsoft\InetStp", false);
            if (major == null)
                return;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\InetStp"))
            {
                key.SetValue("MajorVersion", major.Value);
                if (minor != null)
                    key.SetValue("MinorVersion", minor.Value);
            }
        }

        /// <summary>
        /// Initial is expected to throw with version 6.0 set, yet IsIIS7 must already read false
        /// afterwards, because the calls after it expect the old-IIS path.
        /// </summary>
        static void InitialForOldIIS()
        {
            LayDownIISVersion(6, 0);
            // the site root is set through the IIS:// metabase, which only a real IIS serves
            Assert.NotNull(Record.Exception(() => IISUtility.Initial(StateDir, new LogHandler("InstallLibraryTests"))));
            Assert.False(IISUtility.IsIIS7);
        }

        [Fact]
        public void IISVersionComesFromTheRegistry()
        {
            LayDownIISVersion(null, null);
            // Traced: no key gives 0, 7 with minor 5 gives 7, and 10 with no MinorVersion value
            // gives 0 as well.
            Assert.Equal(0, IISUtility.GetIISVersion());
            LayDownIISVersion(7, 5);
            Assert.Equal(7, IISUtility.GetIISVersion());
            LayDownIISVersion(10, null);
            Assert.Equal(0, IISUtility.GetIISVersion());
        }

        [Fact]
        public void OldIISVirtualDirIsMadeByTheToolOnlyForAnExistingPath()
        {
            InitialForOldIIS();
            string site = Directory.CreateDirectory(Path.Combine(StateDir, "site")).FullName;
            string apps = Path.Combine(StateDir, "apps.webapp");

            // The call returns null even on success; its effect shows only as one web-application
            // entry holding the virtual path and the absolute folder.
            Assert.Null(IISUtility.GetOrCreateVirtualDir(IISUtility.IISRootPath, "/WebAccessCNC", site));
            XElement app = XElement.Load(apps).Elements("web-application").Single();
            Assert.Equal("/WebAccessCNC", (string)app.Element("vpath"));
            Assert.Equal(site, (string)app.Element("path"));

            string spaced = Directory.CreateDirectory(Path.Combine(StateDir, "Program Files", "site")).FullName;
            // The same virtual path with a folder containing a space replaces the entry rather
            // than adding a second one, and the spaced path arrives whole.
            Assert.Null(IISUtility.GetOrCreateVirtualDir(IISUtility.IISRootPath, "/WebAccessCNC", spaced));
            Assert.Equal(spaced, (string)XElement.Load(apps).Elements("web-application").Single().Element("path"));

            Assert.Null(IISUtility.GetOrCreateVirtualDir(IISUtility.IISRootPath, "/Missing", Path.Combine(StateDir, "none")));
            Assert.Single(XElement.Load(apps).Elements("web-application"));
            Assert.Contains(Log.Logs, l => l.StartsWith("physical path not existed"));
        }

        [Fact]
        public void AppPoolToolsRunWithTheArgumentsTheCodeBuilds()
        {
            InitialForOldIIS();
            // Each call writes one tab-separated line: pool, then section and parameter joined by
            // a dot, then value.
            IISUtility.ModifyAppPoolParameter("CNC Pool", "processModel", "idleTimeout", "00:20:00");
            IISUtility.ModifyAppPoolParameter("CNC Pool", "recycling", "periodicRestart.time", "00:00:00");
            Assert.Equal(new[] { "CNC Pool\tprocessModel.idleTimeout\t00:20:00", "CNC Pool\trecycling.periodicRestart.time\t00:00:00" },
                File.ReadAllLines(Path.Combine(StateDir, "apppools.txt")));

            // The partial root plus "/" and the app name give W3SVC/1/ROOT/WebAccessCNC, and
            // "v4.0" reaches the tool as v4.0.30319.
            IISUtility.AssignAppPoolForOldIIS(IISUtility.IISRootPartialPath + "/", "WebAccessCNC", "v4.0");
            Assert.Equal(new[] { "W3SVC/1/ROOT/WebAccessCNC\tv4.0.30319" }, File.ReadAllLines(Path.Combine(StateDir, "scriptmaps.txt")));
        }
    }
}
