/*
 * Keeps the device list in an XML settings file whose path is read from the registry, and restarts
 * the external program named by melraTixProcName. The file is loaded once into _doc;
 * GetMelraTixSetting turns _doc's text into a MelraTixSetXml, and each edit method takes that
 * object, changes its DeviceList, serializes it back, replaces _doc with the result and saves it
 * to _filePath. With no path configured _doc stays null, so edits return false and
 * GetMelraTixSetting returns a new empty object. Errors in edits and restarts are caught and
 * reported as false.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using WebAccessCNC.Models;
using WebAccessSDK;

namespace WebAccessCNC.DeviceSetting
{
    public class MelraTixSettingHelper
    {
        #region define const
        private const string XML_TAG_MELRATIX_SET = "MelraTixSet";
        private const string XML_TAG_PLUGIN_SET = "PlugInSet";
        private const string XML_TAG_START_XML_PORT = "StartXmlPort";
        private const string XML_TAG_CONNECT_PWD = "ConnectPwd";
        private const string XML_TAG_WRITE_PWD = "WritePwd";
        private const string XML_TAG_CNC = "CNC";
        private const string XML_TAG_CNC_IS_CONNECT = "SelectMac";
        private const string XML_TAG_CNC_MACHINE_NAME = "MachineName";
        private const string XML_TAG_CNC_TYPE = "CNCTYPE";
        private const string XML_TAG_CNC_IP = "IP";
        private const string XML_TAG_CNC_PORT = "PORT";
        private const string XML_TAG_CNC_CONTROLLER = "CONTROLLER";
        private const string XML_TAG_CNC_IS_FTP = "IsFTP";
        private const string XML_TAG_CNC_FTP_USER = "FTPUSER";
        private const string XML_TAG_CNC_FTP_PWD = "FTPPWD";
        private const string XML_TAG_CNC_MODULE_INFO = "ModuleInfo";

        private const string melraTixProcName = "MelraTix";
        private const string melraTixExeFile = "MelraTix.exe";
        private const string runtimeSetupPath = @"C:\WebAccessCNC Runtime";
        #endregion

        private string _filePath;
        private string _melraTixExePath;
        /// <summary>
        /// Cached copy of the file; null when no path is configured, which every edit method checks
        /// first.
        /// </summary>
        private XDocument _doc;

        public MelraTixSettingHelper()
        {
            // An empty default means no file is loaded.
            this._filePath = RegistryHelper.GetRegistrySetting<string>("PMC_MelraTix", "NoUI_FilePath", "");
            if (!string.IsNullOrEmpty(this._filePath))
            {
                // A file with a DTD makes XmlReader throw XmlException instead of processing it,
                // and no external resources are resolved. Load errors, including a missing file,
                // are not caught here and reach the caller.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(this._filePath, settings))
                    this._doc = XDocument.Load(reader);
            }
            // The executable path is fixed under the runtime folder constant, independent of the
            // registry value.
            this._melraTixExePath = Path.Combine(runtimeSetupPath, melraTixExeFile);
        }

        public MelraTixSetXml GetMelraTixSetting()
        {
            MelraTixSetXml melratix = new MelraTixSetXml();
            if (this._doc == null) return melratix;

            // Built from _doc's current text, so it reflects the last successful edit, not later
            // changes made to the file by another process.
            melratix = XmlParser.Deserialize<MelraTixSetXml>(this._doc.ToString());           
            return melratix;
        }

        /// <summary>
        /// Appends the device at the end of DeviceList without looking at existing names; Delete
        /// and Update act on the first device with a given name.
        /// </summary>
        public bool InsertMelraTixDevice(MelraTixSetXml.MelraTixDevice device)
        {
            try
            {
                if (this._doc == null) return false;

                var melratix = this.GetMelraTixSetting();
                melratix.DeviceList.Add(device);
                // _doc is replaced before saving, so if Save throws the method returns false while
                // _doc already holds the new list.
                this._doc = XDocument.Parse(XmlParser.Serialize(melratix));
                this._doc.Save(_filePath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool DeleteMelraTixDevice(string deviceName)
        {
            try
            {
                if (this._doc == null) return false;

                var melratix = this.GetMelraTixSetting();
                // When no device matches, FirstOrDefault yields null, List.Remove(null) returns
                // false, and the unchanged list is still saved with true returned.
                var device = melratix.DeviceList.Where(x => x.DeviceName == deviceName).FirstOrDefault();
                melratix.DeviceList.Remove(device);
                this._doc = XDocument.Parse(XmlParser.Serialize(melratix));
                this._doc.Save(_filePath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the device by its old name so a rename works; when none matches, the first
        /// assignment throws and the catch turns that into false.
        /// </summary>
        public bool UpdateMelraTixDevice(MelraTixSetXml.MelraTixDevice newDevice, string oriDeviceName)
        {
            try
            {
                if (this._doc == null) return false;

                var melratix = this.GetMelraTixSetting();
                var device = melratix.DeviceList.Where(x => x.DeviceName == oriDeviceName).FirstOrDefault();

                device.IsConnect = newDevice.IsConnect;
                device.DeviceName = newDevice.DeviceName;
                // A null image name keeps the stored one; every other field, including DeviceName
                // and NO, is overwritten even when null.
                device.ImgFileName = newDevice.ImgFileName ?? device.ImgFileName;
                device.IP = newDevice.IP;
                device.Port = newDevice.Port;
                device.DeviceType = newDevice.DeviceType;
                device.Controller = newDevice.Controller;
                device.IsFTP = newDevice.IsFTP;
                device.FTPUserName = newDevice.FTPUserName;
                device.FTPPassword = newDevice.FTPPassword;
                device.ModuleInfo = newDevice.ModuleInfo;
                device.NO = newDevice.NO;

                this._doc = XDocument.Parse(XmlParser.Serialize(melratix));
                this._doc.Save(_filePath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Ends every running process with that name, waiting for each to exit before launching
        /// again. If the executable is missing, the old processes are still stopped and false is
        /// returned.
        /// </summary>
        public bool RestartMelraTix()
        {
            try
            {
                Process[] myproc = Process.GetProcessesByName(melraTixProcName);
                foreach (Process proc in myproc)
                {
                    proc.Kill();
                    proc.WaitForExit();
                }

                if (!File.Exists(this._melraTixExePath)) return false;

                // The path is quoted because the runtime folder name contains a space, which
                // cmd.exe would otherwise split on.
                executeCmd("\"" + _melraTixExePath + "\"");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the command through cmd.exe /C with no window and without waiting; disposing the
        /// Process object releases its handle but leaves the started program running. A null or
        /// empty command starts nothing.
        /// </summary>
        private static string executeCmd(string command)
        {
            string returnString = "";
            if (!string.IsNullOrEmpty(command))
            {
                Process p = new Process();
                ProcessStartInfo psInfo = new ProcessStartInfo();

                psInfo.FileName = "cmd.exe";
                psInfo.Arguments = "/C " + command;
                psInfo.UseShellExecute = false;
                psInfo.CreateNoWindow = true;

                p.StartInfo = psInfo;
                p.Start();
                p.Dispose();
            }
            return returnString;
        }
    }
}
