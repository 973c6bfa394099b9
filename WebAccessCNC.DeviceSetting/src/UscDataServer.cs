/*
 * Exposes the data server choice and its account and password as properties over the panel's
 * controls, so callers load and save settings through them. Checking the data server radio button
 * shows the credentials panel, which the designer starts hidden with the no-server option checked.
 */
using System;
using System.Windows.Forms;

namespace WebAccessCNC.DeviceSetting
{
    public partial class UscDataServer : UserControl
    {
        public bool IsFTP
        {
            set
            {
                // Setting true raises CheckedChanged, so loading a saved choice also shows the
                // panel.
                rdbDataServer.Checked = value;
            }
            get
            {
                return rdbDataServer.Checked;
            }
        }

        public string FtpAccount
        {
            set
            {
                txtAccount.Text = value;
            }
            get
            {
                return txtAccount.Text;
            }
        }

        public string FtpPassword
        {
            set
            {
                txtPassword.Text = value;
            }
            get
            {
                return txtPassword.Text;
            }
        }

        public UscDataServer()
        {
            InitializeComponent();
        }

        private void rdbDataServer_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, so the panel tracks the choice either way.
            pnlDataServerInfo.Visible = rdbDataServer.Checked;
        }
    }
}
