namespace WebAccessCNC.DeviceSetting
{
    partial class UscDataServer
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
            this.grpDataServer = new System.Windows.Forms.GroupBox();
            this.pnlDataServerInfo = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.rdbNoDataServer = new System.Windows.Forms.RadioButton();
            this.rdbDataServer = new System.Windows.Forms.RadioButton();
            this.grpDataServer.SuspendLayout();
            this.pnlDataServerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDataServer
            // 
            this.grpDataServer.Controls.Add(this.pnlDataServerInfo);
            this.grpDataServer.Controls.Add(this.rdbNoDataServer);
            this.grpDataServer.Controls.Add(this.rdbDataServer);
            this.grpDataServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDataServer.Location = new System.Drawing.Point(0, 0);
            this.grpDataServer.Name = "grpDataServer";
            this.grpDataServer.Size = new System.Drawing.Size(392, 300);
            this.grpDataServer.TabIndex = 22;
            this.grpDataServer.TabStop = false;
            this.grpDataServer.Text = "Data Server";
            // 
            // pnlDataServerInfo
            // 
            this.pnlDataServerInfo.Controls.Add(this.txtPassword);
            this.pnlDataServerInfo.Controls.Add(this.lblAccount);
            this.pnlDataServerInfo.Controls.Add(this.lblPassword);
            this.pnlDataServerInfo.Controls.Add(this.txtAccount);
            this.pnlDataServerInfo.Location = new System.Drawing.Point(45, 73);
            this.pnlDataServerInfo.Name = "pnlDataServerInfo";
            this.pnlDataServerInfo.Size = new System.Drawing.Size(299, 78);
            this.pnlDataServerInfo.TabIndex = 25;
            this.pnlDataServerInfo.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(103, 43);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(163, 25);
            this.txtPassword.TabIndex = 5;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(26, 13);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(67, 18);
            this.lblAccount.TabIndex = 2;
            this.lblAccount.Text = "Account:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(20, 46);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(73, 18);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password:";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(103, 10);
            this.txtAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(163, 25);
            this.txtAccount.TabIndex = 3;
            // 
            // rdbNoDataServer
            // 
            this.rdbNoDataServer.AutoSize = true;
            this.rdbNoDataServer.Checked = true;
            this.rdbNoDataServer.Location = new System.Drawing.Point(53, 37);
            this.rdbNoDataServer.Name = "rdbNoDataServer";
            this.rdbNoDataServer.Size = new System.Drawing.Size(127, 22);
            this.rdbNoDataServer.TabIndex = 1;
            this.rdbNoDataServer.TabStop = true;
            this.rdbNoDataServer.Text = "No Data Server";
            this.rdbNoDataServer.UseVisualStyleBackColor = true;
            // 
            // rdbDataServer
            // 
            this.rdbDataServer.AutoSize = true;
            this.rdbDataServer.Location = new System.Drawing.Point(207, 37);
            this.rdbDataServer.Name = "rdbDataServer";
            this.rdbDataServer.Size = new System.Drawing.Size(103, 22);
            this.rdbDataServer.TabIndex = 0;
            this.rdbDataServer.TabStop = true;
            this.rdbDataServer.Text = "Data Server";
            this.rdbDataServer.UseVisualStyleBackColor = true;
            this.rdbDataServer.CheckedChanged += new System.EventHandler(this.rdbDataServer_CheckedChanged);
            // 
            // UscDataServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDataServer);
            this.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UscDataServer";
            this.Size = new System.Drawing.Size(392, 300);
            this.grpDataServer.ResumeLayout(false);
            this.grpDataServer.PerformLayout();
            this.pnlDataServerInfo.ResumeLayout(false);
            this.pnlDataServerInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDataServer;
        private System.Windows.Forms.Panel pnlDataServerInfo;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.RadioButton rdbNoDataServer;
        private System.Windows.Forms.RadioButton rdbDataServer;
    }
}
