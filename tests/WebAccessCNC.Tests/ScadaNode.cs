using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>
    /// The SCADA node stand-in for tests: runs stubs/scada-node/setup.sh once per test process into scada-node/ beside
    /// the test assembly (fresh bwcfg.db, DSN bwdb_access, Mono registry with InstallLocation) and sets ODBCSYSINI, ODBCINI and
    /// MONO_REGISTRY_PATH for the whole process. Touch ScadaNode.Folder before the first ODBC connection or registry
    /// read, and put classes that use the database in [Collection(ScadaNode.Collection)] so they don't run at once.
    /// </summary>
    public static class ScadaNode
    {
        public const string Collection = "ScadaNode";
        public const string ConnectionString = "DSN=bwdb_access";

        static readonly Lazy<string> folder = new Lazy<string>(Setup);

        /// <summary>The folder holding bwcfg.db, odbc.ini, registry/ and node/ (the InstallLocation).</summary>
        public static string Folder { get { return folder.Value; } }

        static string Setup()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (root != null && !File.Exists(Path.Combine(root, "stubs", "scada-node", "setup.sh")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            if (root == null)
                throw new InvalidOperationException("stubs/scada-node/setup.sh not found above " + AppDomain.CurrentDomain.BaseDirectory);

            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scada-node");
            if (File.Exists(Path.Combine(dir, "bwcfg.db")))
                File.Delete(Path.Combine(dir, "bwcfg.db"));
            var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "stubs", "scada-node", "setup.sh") + "\" \"" + dir + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("setup.sh failed: " + output);
            }

            Environment.SetEnvironmentVariable("ODBCSYSINI", dir);
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(dir, "odbc.ini"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            return dir;
        }
    }

    [CollectionDefinition(ScadaNode.Collection, DisableParallelization = true)]
    public class ScadaNodeCollection
    {
    }
}
