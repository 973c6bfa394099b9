namespace WebAccessCNC.DeviceSetting
{
    partial class UscModuleInfo
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 組件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpModuleInfo = new System.Windows.Forms.GroupBox();
            this.txtAlarmLogPath = new System.Windows.Forms.TextBox();
            this.lblAlarmLogPath = new System.Windows.Forms.Label();
            this.txtUsbFilePath = new System.Windows.Forms.TextBox();
            this.lblUsbFilePath = new System.Windows.Forms.Label();
            this.txtNcFilePath = new System.Windows.Forms.TextBox();
            this.lblNcFilePath = new System.Windows.Forms.Label();
            this.txtSshPassword = new System.Windows.Forms.TextBox();
            this.lblSshPassword = new System.Windows.Forms.Label();
            this.txtSshUserName = new System.Windows.Forms.TextBox();
            this.lblSshUserName = new System.Windows.Forms.Label();
            this.txtOpcPassword = new System.Windows.Forms.TextBox();
            this.lblOpcUserName = new System.Windows.Forms.Label();
            this.lblOpcPassword = new System.Windows.Forms.Label();
            this.txtOpcUserName = new System.Windows.Forms.TextBox();
            this.grpModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpModuleInfo
            // 
            this.grpModuleInfo.Controls.Add(this.txtAlarmLogPath);
            this.grpModuleInfo.Controls.Add(this.lblAlarmLogPath);
            this.grpModuleInfo.Controls.Add(this.txtUsbFilePath);
            this.grpModuleInfo.Controls.Add(this.lblUsbFilePath);
            this.grpModuleInfo.Controls.Add(this.txtNcFilePath);
            this.grpModuleInfo.Controls.Add(this.lblNcFilePath);
            this.grpModuleInfo.Controls.Add(this.txtSshPassword);
            this.grpModuleInfo.Controls.Add(this.lblSshPassword);
            this.grpModuleInfo.Controls.Add(this.txtSshUserName);
            this.grpModuleInfo.Controls.Add(this.lblSshUserName);
            this.grpModuleInfo.Controls.Add(this.txtOpcPassword);
            this.grpModuleInfo.Controls.Add(this.lblOpcUserName);
            this.grpModuleInfo.Controls.Add(this.lblOpcPassword);
            this.grpModuleInfo.Controls.Add(this.txtOpcUserName);
            this.grpModuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpModuleInfo.Location = new System.Drawing.Point(0, 0);
            this.grpModuleInfo.Name = "grpModuleInfo";
            this.grpModuleInfo.Size = new System.Drawing.Size(392, 300);
            this.grpModuleInfo.TabIndex = 23;
            this.grpModuleInfo.TabStop = false;
            // 
            // txtAlarmLogPath
            // 
            this.txtAlarmLogPath.Location = new System.Drawing.Point(136, 252);
            this.txtAlarmLogPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlarmLogPath.Name = "txtAlarmLogPath";
            this.txtAlarmLogPath.Size = new System.Drawing.Size(239, 25);
            this.txtAlarmLogPath.TabIndex = 39;
            this.txtAlarmLogPath.Text = "/user/sinumerik/hmi/log/alarm_log/alarmlog.txt";
            // 
            // lblAlarmLogPath
            // 
            this.lblAlarmLogPath.AutoSize = true;
            this.lblAlarmLogPath.Location = new System.Drawing.Point(10, 255);
            this.lblAlarmLogPath.Name = "lblAlarmLogPath";
            this.lblAlarmLogPath.Size = new System.Drawing.Size(114, 18);
            this.lblAlarmLogPath.TabIndex = 38;
            this.lblAlarmLogPath.Text = "Alarm Log Path:";
            // 
            // txtUsbFilePath
            // 
            this.txtUsbFilePath.Location = new System.Drawing.Point(136, 216);
            this.txtUsbFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUsbFilePath.Name = "txtUsbFilePath";
            this.txtUsbFilePath.Size = new System.Drawing.Size(239, 25);
            this.txtUsbFilePath.TabIndex = 37;
            this.txtUsbFilePath.Text = "/media";
            // 
            // lblUsbFilePath
            // 
            this.lblUsbFilePath.AutoSize = true;
            this.lblUsbFilePath.Location = new System.Drawing.Point(30, 219);
            this.lblUsbFilePath.Name = "lblUsbFilePath";
            this.lblUsbFilePath.Size = new System.Drawing.Size(94, 18);
            this.lblUsbFilePath.TabIndex = 36;
            this.lblUsbFilePath.Text = "CF Files Path:";
            // 
            // txtNcFilePath
            // 
            this.txtNcFilePath.Location = new System.Drawing.Point(136, 179);
            this.txtNcFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNcFilePath.Name = "txtNcFilePath";
            this.txtNcFilePath.Size = new System.Drawing.Size(239, 25);
            this.txtNcFilePath.TabIndex = 35;
            this.txtNcFilePath.Text = "/nckfs/_N_MPF_DIR";
            // 
            // lblNcFilePath
            // 
            this.lblNcFilePath.AutoSize = true;
            this.lblNcFilePath.Location = new System.Drawing.Point(26, 182);
            this.lblNcFilePath.Name = "lblNcFilePath";
            this.lblNcFilePath.Size = new System.Drawing.Size(98, 18);
            this.lblNcFilePath.TabIndex = 34;
            this.lblNcFilePath.Text = "NC Files Path:";
            // 
            // txtSshPassword
            // 
            this.txtSshPassword.Location = new System.Drawing.Point(136, 142);
            this.txtSshPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSshPassword.Name = "txtSshPassword";
            this.txtSshPassword.Size = new System.Drawing.Size(163, 25);
            this.txtSshPassword.TabIndex = 33;
            this.txtSshPassword.Text = "<ssh-password>";
            // 
            // lblSshPassword
            // 
            this.lblSshPassword.AutoSize = true;
            this.lblSshPassword.Location = new System.Drawing.Point(20, 145);
            this.lblSshPassword.Name = "lblSshPassword";
            this.lblSshPassword.Size = new System.Drawing.Size(104, 18);
            this.lblSshPassword.TabIndex = 32;
            this.lblSshPassword.Text = "SSH Password:";
            // 
            // txtSshUserName
            // 
            this.txtSshUserName.Location = new System.Drawing.Point(136, 106);
            this.txtSshUserName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSshUserName.Name = "txtSshUserName";
            this.txtSshUserName.Size = new System.Drawing.Size(163, 25);
            this.txtSshUserName.TabIndex = 31;
            this.txtSshUserName.Text = "manufact";
            // 
            // lblSshUserName
            // 
            this.lblSshUserName.AutoSize = true;
            this.lblSshUserName.Location = new System.Drawing.Point(9, 109);
            this.lblSshUserName.Name = "lblSshUserName";
            this.lblSshUserName.Size = new System.Drawing.Size(115, 18);
            this.lblSshUserName.TabIndex = 30;
            this.lblSshUserName.Text = "SSH User Name:";
            // 
            // txtOpcPassword
            // 
            this.txtOpcPassword.Location = new System.Drawing.Point(136, 67);
            this.txtOpcPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOpcPassword.Name = "txtOpcPassword";
            this.txtOpcPassword.Size = new System.Drawing.Size(163, 25);
            this.txtOpcPassword.TabIndex = 29;
            // 
            // lblOpcUserName
            // 
            this.lblOpcUserName.AutoSize = true;
            this.lblOpcUserName.Location = new System.Drawing.Point(8, 31);
            this.lblOpcUserName.Name = "lblOpcUserName";
            this.lblOpcUserName.Size = new System.Drawing.Size(116, 18);
            this.lblOpcUserName.TabIndex = 26;
            this.lblOpcUserName.Text = "OPC User Name:";
            // 
            // lblOpcPassword
            // 
            this.lblOpcPassword.AutoSize = true;
            this.lblOpcPassword.Location = new System.Drawing.Point(19, 70);
            this.lblOpcPassword.Name = "lblOpcPassword";
            this.lblOpcPassword.Size = new System.Drawing.Size(105, 18);
            this.lblOpcPassword.TabIndex = 28;
            this.lblOpcPassword.Text = "OPC Password:";
            // 
            // txtOpcUserName
            // 
            this.txtOpcUserName.Location = new System.Drawing.Point(136, 28);
            this.txtOpcUserName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOpcUserName.Name = "txtOpcUserName";
            this.txtOpcUserName.Size = new System.Drawing.Size(163, 25);
            this.txtOpcUserName.TabIndex = 27;
            this.txtOpcUserName.Text = "OpcUaClient";
            // 
            // UscModuleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpModuleInfo);
            this.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UscModuleInfo";
            this.Size = new System.Drawing.Size(392, 300);
            this.grpModuleInfo.ResumeLayout(false);
            this.grpModuleInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpModuleInfo;
        private System.Windows.Forms.TextBox txtOpcPassword;
        private System.Windows.Forms.Label lblOpcUserName;
        private System.Windows.Forms.Label lblOpcPassword;
        private System.Windows.Forms.TextBox txtOpcUserName;
        private System.Windows.Forms.TextBox txtUsbFilePath;
        private System.Windows.Forms.Label lblUsbFilePath;
        private System.Windows.Forms.TextBox txtNcFilePath;
        private System.Windows.Forms.Label lblNcFilePath;
        private System.Windows.Forms.TextBox txtSshPassword;
        private System.Windows.Forms.Label lblSshPassword;
        private System.Windows.Forms.TextBox txtSshUserName;
        private System.Windows.Forms.Label lblSshUserName;
        private System.Windows.Forms.TextBox txtAlarmLogPath;
        private System.Windows.Forms.Label lblAlarmLogPath;
    }
}
