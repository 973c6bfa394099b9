/*
 * Configures IIS on the local machine through the metabase (System.DirectoryServices) and through
 * the command-line tools iisvds.exe, aspnet_regiis.exe and appcmd.exe. Initial must run first: it
 * stores the shared logger, sets the shared IsIIS7 flag from the registry, and points the root of
 * site 1 at a base folder. GetOrCreateVirtualDir then branches on IsIIS7, either adding and
 * configuring a metabase child or running iisvds.exe and re-reading the result. Separate methods
 * create or update app pools, attach directories to them and tune pool settings. Several methods
 * log exceptions through the shared logger instead of throwing.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.DirectoryServices;

namespace InstallLibrary
{
    /// <summary>
    /// Settings for one virtual directory and its app pool; the constructor never sets DirEntry, so
    /// it stays null until a caller assigns it.
    /// </summary>
    public class IISConfigInfo
    {
        public string AppPoolName;
        public string DirName;
        public string DotNetVer;
        public string PhysicalPath;
        public int IdentityType;
        public DirectoryEntry DirEntry;

        public IISConfigInfo(string dirName, string appPoolName, string dotNetVer, string physicalPath, int identityType)
        {
            this.DirName = dirName;
            this.AppPoolName = appPoolName;
            this.DotNetVer = dotNetVer;
            this.PhysicalPath = physicalPath;
            this.IdentityType = identityType;
        }
    }

    public class IISUtility
    {
        public const string IISAppPoolPath = "IIS://localhost/W3SVC/AppPools";
        public const string IISRootPath = "IIS://localhost/W3SVC/1/Root";
        public const string IISRootPartialPath = "W3SVC/1/ROOT";
        /// <summary>
        /// Set by Initial and read by GetOrCreateVirtualDir; until Initial runs it stays false, so
        /// the older-IIS branch would be taken.
        /// </summary>
        public static bool IsIIS7 = false;
        /// <summary>
        /// Null until Initial runs; any method that logs before then throws NullReferenceException.
        /// </summary>
        private static LogHandler _logger = null;

        /// <summary>
        /// Returns 0 when the InetStp key is absent or either value is missing (the -1 default).
        /// The minor number is only checked for presence, so a registry 7.5 returns 7.
        /// </summary>
        public static int GetIISVersion()
        {
            using (RegistryKey pKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\InetStp", false))
            {
                if (pKey == null)
                    return (new Version(0, 0)).Major;
                int majorVer = Convert.ToInt32(pKey.GetValue("MajorVersion", -1));
                int minorVer = Convert.ToInt32(pKey.GetValue("MinorVersion", -1));
                if (majorVer == -1 || minorVer == -1)
                    return (new Version(0, 0)).Major;

                return (new Version(majorVer, minorVer)).Major;
            }
        }

        /// <summary>
        /// IsIIS7 is reset to false on each call, so calling this again after a registry change
        /// re-evaluates the flag.
        /// </summary>
        public static void Initial(string webBasePath, LogHandler logger)
        {
            _logger = logger;
            int iisVer = IISUtility.GetIISVersion();
            IsIIS7 = false;
            if (iisVer >= 7)
                IsIIS7 = true;

            DirectoryEntry rootEntry = new DirectoryEntry(IISRootPath);
            // Overwrites the first value of Path on the site root and commits it immediately.
            rootEntry.Properties["Path"][0] = webBasePath;
            rootEntry.CommitChanges();
        }

        /// <summary>
        /// vDirName is expected to start with a separator: "/MyApp" under IISRootPath is looked up
        /// as ".../Root/MyApp", and Substring(1) gives "MyApp". An empty vDirName makes Substring
        /// throw. Returns null when physicalPath does not exist.
        /// </summary>
        public static DirectoryEntry GetOrCreateVirtualDir(string metabasePath, string vDirName, string physicalPath)
        {
            // the virtual dir must depends on a physical path
            if (!Directory.Exists(physicalPath))
            {
                _logger.Info("physical path not existed : " + physicalPath);
                return null;
            }

            DirectoryEntry dirEntry = null;
            try
            {
                // try to get an instance of an existing object
                dirEntry = new DirectoryEntry(metabasePath + vDirName);

                // this forces the instance to retrieve some metabase data and populate memory
                string schemaClassName = dirEntry.SchemaClassName.ToString();
            }
            catch (Exception ex)
            {     
                // A failed bind leaves dirEntry null, which tells the newer-IIS branch to create
                // the directory.
                _logger.Info("virtual directory (" + vDirName + ") not existed : " + ex.Message);
                dirEntry = null;
            }
            string dirName = vDirName.Substring(1);

            // IIS 7.0
            if (IsIIS7)
            {
                // Only this branch reuses the entry found above; the older-IIS branch ignores it
                // and always runs the tool.
                return CreateVirtualDirForNewIIS(dirEntry, metabasePath, dirName, physicalPath);
            }
            // Earlier than Vista
            else
            {
                return CreateVirtualDirForOldIIS(metabasePath, dirName, physicalPath);
            }
        }

        /// <summary>
        /// With a null dirEntry, adds a child under metabasePath; then sets application properties
        /// on new and existing entries alike. Returns null if the parent is not a server or
        /// virtual-directory node, or if creation throws; an exception after that returns the entry
        /// uncommitted.
        /// </summary>
        public static DirectoryEntry CreateVirtualDirForNewIIS(DirectoryEntry dirEntry, string metabasePath, string vDirName, string physicalPath)
        {
            try
            {
                if (dirEntry == null)
                {
                    // get a DirectoryEntry object that represents the Website
                    DirectoryEntry webDir = new DirectoryEntry(metabasePath);

                    string schemaClassName = webDir.SchemaClassName.ToString();
                    if (schemaClassName.EndsWith("Server") || schemaClassName.EndsWith("VirtualDir"))
                    {
                        DirectoryEntries files = webDir.Children;
                        // The child's schema class is the parent's class name with any "Service"
                        // replaced by "VirtualDir".
                        dirEntry = files.Add(vDirName, schemaClassName.Replace("Service", "VirtualDir"));
                        dirEntry.Properties["Path"][0] = physicalPath;
                    }
                    else
                        _logger.Info("A virtual directory can only be created in a site or virtual directory node : " + vDirName);
                }
                if (dirEntry != null)
                {
                    dirEntry.Properties["AccessScript"][0] = true;
                    dirEntry.Properties["AppFriendlyName"][0] = vDirName;
                    dirEntry.Properties["AppIsolated"][0] = "1";
                    dirEntry.Properties["AppRoot"][0] = "/LM" + metabasePath.Substring(metabasePath.IndexOf("/", "IIS://".Length));
                    dirEntry.Properties["Path"][0] = physicalPath;
                    dirEntry.CommitChanges();
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
            }
            return dirEntry;
        }

        /// <summary>
        /// Runs iisvds.exe from the current directory with arguments like -c MyApp "D:\web" MyApp,
        /// waits for it, then binds metabasePath + "/" + dirName. A failure to start the process is
        /// not caught and propagates to the caller.
        /// </summary>
        public static DirectoryEntry CreateVirtualDirForOldIIS(string metabasePath, string dirName, string physicalPath)
        {
            DirectoryEntry dirEntry = null;
            Process process = new Process();
            process.StartInfo.FileName = "iisvds.exe";
            process.StartInfo.Arguments = "-c " + dirName + " \"" + physicalPath + "\" " + dirName;
            process.StartInfo.WorkingDirectory = ".";
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            process.WaitForExit();
            try
            {
                // try to get an instance of an existing object
                dirEntry = new DirectoryEntry(metabasePath + "/" + dirName);

                // this forces the instance to retrieve some metabase data and populate memory
                string schemaClassName = dirEntry.SchemaClassName.ToString();
            }
            catch (Exception e)
            {
                _logger.Info("for old IIS: virtual directory (" + dirName + ") not existed : " + e.Message, e);
                dirEntry = null;
            }
            return dirEntry;
        }

        /// <summary>
        /// Finds or adds an IIsApplicationPool child under metabasePath, sets runtime version,
        /// identity type and pipeline mode, then commits. Find raising DirectoryNotFoundException
        /// counts as absent; any other failure is logged and the pool is left unchanged.
        /// </summary>
        public static void CreateAppPool(string metabasePath, string appPoolName, string dotNetVer, int identityType)
        {
            try
            {
                DirectoryEntry dirAppPoolEntry = null;
                DirectoryEntry dirEntry = new DirectoryEntry(metabasePath);
                try
                {
                    // try to find existed one
                    dirAppPoolEntry = dirEntry.Children.Find(appPoolName, "IIsApplicationPool");
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    //not existed yet
                }

                if (dirAppPoolEntry == null)
                {
                    dirAppPoolEntry = dirEntry.Children.Add(appPoolName, "IIsApplicationPool");
                }
                dirAppPoolEntry.Properties["managedRuntimeVersion"].Value = dotNetVer; // "v2.0"/"v4.0";

                dirAppPoolEntry.Properties["AppPoolIdentityType"].Value = identityType;

                dirAppPoolEntry.InvokeSet("ManagedPipelineMode", new object[] { 0 });
                dirAppPoolEntry.CommitChanges();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Calls AppCreate3 only when AppPoolId differs from appPoolName, so repeated calls with
        /// the same pool do nothing. The AppIsolated change is not committed here and stays in the
        /// entry's cached properties until CommitChanges is called. A null dirEntry throws inside
        /// the try and is only logged.
        /// </summary>
        public static void AssignAppPoolForNewIIS(DirectoryEntry dirEntry, string appPoolName)
        {
            try
            {
                if (dirEntry.Properties["AppPoolId"] == null ||
                    !appPoolName.Equals(dirEntry.Properties["AppPoolId"].Value))
                {
                    //related with App Pool
                    object[] methArgs = new object[] { 0, appPoolName, true };
                    dirEntry.Invoke("AppCreate3", methArgs);

                    // Mark as application and make individual
                    dirEntry.Properties["AppIsolated"][0] = "2";
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Only "v4.0" selects the v4.0.30319 framework folder; any other value, including null,
        /// uses v2.0.50727. metabasePath is joined to dirName without a separator, so
        /// "W3SVC/1/ROOT/" + "MyApp" gives "-s W3SVC/1/ROOT/MyApp".
        /// </summary>
        public static void AssignAppPoolForOldIIS(string metabasePath, string dirName, string dotNetVer)
        {
            string version = "v2.0.50727";
            if ("v4.0".Equals(dotNetVer))
            {
                version = "v4.0.30319";
            }
            try
            {
                // For a system directory of C:\Windows\system32 this yields "C:\", so the tool
                // runs from C:\windows\microsoft.net\framework\<version>.
                string systemDrive = Environment.SystemDirectory == "" ? "" : Path.GetPathRoot(Environment.SystemDirectory);// maybe not C (Mono has no system folder: the current one)
                Process process = new Process();
                process.StartInfo.FileName = "aspnet_regiis.exe";

                process.StartInfo.Arguments = "-s " + metabasePath + dirName;
                process.StartInfo.WorkingDirectory = Path.Combine(systemDrive, "windows", "microsoft.net", "framework", version);
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                process.WaitForExit();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Builds an appcmd command such as set apppool "Pool1" /processModel.idleTimeout:00:20:00.
        /// Categories other than processModel and recycling leave Arguments empty, so appcmd runs
        /// with no arguments.
        /// </summary>
        public static void ModifyAppPoolParameter(string poolName, string category, string parameter, string value)
        {
            try
            {
                string systemDrive = Environment.SystemDirectory == "" ? "" : Path.GetPathRoot(Environment.SystemDirectory);// maybe not C (Mono has no system folder: the current one)
                Process process = new Process();
                process.StartInfo.FileName = "appcmd.exe";
                
                if(category == "processModel")
                    process.StartInfo.Arguments = "set apppool \"" + poolName + "\" /processModel." + parameter + ":" + value;
                else if (category == "recycling")
                    process.StartInfo.Arguments = "set apppool \"" + poolName + "\" /recycling." + parameter + ":" + value;                

                // appcmd.exe is started from the inetsrv folder on the drive that holds the system
                // directory.
                process.StartInfo.WorkingDirectory = Path.Combine(systemDrive, "windows", "system32", "inetsrv");
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                process.WaitForExit();
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }
    }
}
