/*
 * Edits a controller module's OPC and SSH credentials and its NC, CF and alarm-log paths, starting
 * from designer defaults. ModuleInfo packs the OPC fields and the paths into one five-part
 * comma-separated string and unpacks it back, while the SSH fields travel separately through
 * FtpAccount and FtpPassword.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace WebAccessCNC.DeviceSetting
{
    public partial class UscModuleInfo : UserControl
    {
        /// <summary>
        /// Reads and writes the SSH user name box; FtpPassword likewise uses the SSH password box.
        /// </summary>
        public string FtpAccount
        {
            set
            {
                txtSshUserName.Text = value;
            }
            get
            {
                return txtSshUserName.Text;
            }
        }

        public string FtpPassword
        {
            set
            {
                txtSshPassword.Text = value;
            }
            get
            {
                return txtSshPassword.Text;
            }
        }

        public string ModuleInfo
        {
            get
            {
                return string.Join(",", new string[] { txtOpcUserName.Text, txtOpcPassword.Text, txtNcFilePath.Text,txtUsbFilePath.Text, txtAlarmLogPath.Text });
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;

                string[] moduleInfo = value.Split(',');
                // Null, empty, or anything not splitting into exactly five parts leaves every box
                // unchanged, so no field may contain a comma (FrmDevice refuses to save one).
                if (moduleInfo.Length != 5)
                    return;

                txtOpcUserName.Text = moduleInfo[0];
                txtOpcPassword.Text = moduleInfo[1];
                txtNcFilePath.Text = moduleInfo[2];
                txtUsbFilePath.Text = moduleInfo[3];
                txtAlarmLogPath.Text = moduleInfo[4];
            }
        }

        public int NO { set; get; }

        public UscModuleInfo()
        {
            InitializeComponent();
        }
    }
}
