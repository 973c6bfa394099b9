namespace WebAccessCNC.DeviceSetting
{
    partial class FrmDevice
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpDeviceSetting = new System.Windows.Forms.GroupBox();
            this.palParam = new System.Windows.Forms.Panel();
            this.cboController = new System.Windows.Forms.ComboBox();
            this.numDevicePort = new System.Windows.Forms.NumericUpDown();
            this.cboDeviceType = new System.Windows.Forms.ComboBox();
            this.lblDevicePort = new System.Windows.Forms.Label();
            this.txtDeviceIP = new System.Windows.Forms.TextBox();
            this.lblDeviceIP = new System.Windows.Forms.Label();
            this.lblController = new System.Windows.Forms.Label();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpDeviceSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDevicePort)).BeginInit();
            this.pnlAction.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(311, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 34);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(230, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 34);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpDeviceSetting
            // 
            this.grpDeviceSetting.Controls.Add(this.palParam);
            this.grpDeviceSetting.Controls.Add(this.cboController);
            this.grpDeviceSetting.Controls.Add(this.numDevicePort);
            this.grpDeviceSetting.Controls.Add(this.cboDeviceType);
            this.grpDeviceSetting.Controls.Add(this.lblDevicePort);
            this.grpDeviceSetting.Controls.Add(this.txtDeviceIP);
            this.grpDeviceSetting.Controls.Add(this.lblDeviceIP);
            this.grpDeviceSetting.Controls.Add(this.lblController);
            this.grpDeviceSetting.Controls.Add(this.lblDeviceType);
            this.grpDeviceSetting.Controls.Add(this.txtDeviceName);
            this.grpDeviceSetting.Controls.Add(this.lblDeviceName);
            this.grpDeviceSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeviceSetting.Location = new System.Drawing.Point(0, 42);
            this.grpDeviceSetting.Name = "grpDeviceSetting";
            this.grpDeviceSetting.Size = new System.Drawing.Size(398, 519);
            this.grpDeviceSetting.TabIndex = 15;
            this.grpDeviceSetting.TabStop = false;
            // 
            // palParam
            // 
            this.palParam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palParam.Location = new System.Drawing.Point(3, 216);
            this.palParam.Name = "palParam";
            this.palParam.Size = new System.Drawing.Size(392, 300);
            this.palParam.TabIndex = 25;
            // 
            // cboController
            // 
            this.cboController.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboController.FormattingEnabled = true;
            this.cboController.Location = new System.Drawing.Point(145, 98);
            this.cboController.Name = "cboController";
            this.cboController.Size = new System.Drawing.Size(180, 25);
            this.cboController.TabIndex = 24;
            this.cboController.SelectedIndexChanged += new System.EventHandler(this.cboController_SelectedIndexChanged);
            // 
            // numDevicePort
            // 
            this.numDevicePort.Location = new System.Drawing.Point(145, 177);
            this.numDevicePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numDevicePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDevicePort.Name = "numDevicePort";
            this.numDevicePort.Size = new System.Drawing.Size(105, 25);
            this.numDevicePort.TabIndex = 23;
            this.numDevicePort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cboDeviceType
            // 
            this.cboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceType.FormattingEnabled = true;
            this.cboDeviceType.Location = new System.Drawing.Point(145, 57);
            this.cboDeviceType.Name = "cboDeviceType";
            this.cboDeviceType.Size = new System.Drawing.Size(180, 25);
            this.cboDeviceType.TabIndex = 22;
            this.cboDeviceType.SelectedIndexChanged += new System.EventHandler(this.cboDeviceType_SelectedIndexChanged);
            // 
            // lblDevicePort
            // 
            this.lblDevicePort.AutoSize = true;
            this.lblDevicePort.Location = new System.Drawing.Point(50, 179);
            this.lblDevicePort.Name = "lblDevicePort";
            this.lblDevicePort.Size = new System.Drawing.Size(71, 18);
            this.lblDevicePort.TabIndex = 20;
            this.lblDevicePort.Text = "CNC Port:";
            // 
            // txtDeviceIP
            // 
            this.txtDeviceIP.Location = new System.Drawing.Point(145, 139);
            this.txtDeviceIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDeviceIP.Name = "txtDeviceIP";
            this.txtDeviceIP.Size = new System.Drawing.Size(180, 25);
            this.txtDeviceIP.TabIndex = 19;
            // 
            // lblDeviceIP
            // 
            this.lblDeviceIP.AutoSize = true;
            this.lblDeviceIP.Location = new System.Drawing.Point(65, 142);
            this.lblDeviceIP.Name = "lblDeviceIP";
            this.lblDeviceIP.Size = new System.Drawing.Size(56, 18);
            this.lblDeviceIP.TabIndex = 18;
            this.lblDeviceIP.Text = "CNC IP:";
            // 
            // lblController
            // 
            this.lblController.AutoSize = true;
            this.lblController.Location = new System.Drawing.Point(43, 101);
            this.lblController.Name = "lblController";
            this.lblController.Size = new System.Drawing.Size(78, 18);
            this.lblController.TabIndex = 16;
            this.lblController.Text = "Controller:";
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Location = new System.Drawing.Point(45, 60);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(76, 18);
            this.lblDeviceType.TabIndex = 15;
            this.lblDeviceType.Text = "CNC Type:";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Location = new System.Drawing.Point(145, 21);
            this.txtDeviceName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(180, 25);
            this.txtDeviceName.TabIndex = 14;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Location = new System.Drawing.Point(70, 24);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(51, 18);
            this.lblDeviceName.TabIndex = 13;
            this.lblDeviceName.Text = "Name:";
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.btnSave);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Location = new System.Drawing.Point(0, 561);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(398, 50);
            this.pnlAction.TabIndex = 16;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(398, 42);
            this.pnlTitle.TabIndex = 17;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.lblTitle.Location = new System.Drawing.Point(19, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(54, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "label8";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 611);
            this.Controls.Add(this.grpDeviceSetting);
            this.Controls.Add(this.pnlAction);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmDevice_Load);
            this.grpDeviceSetting.ResumeLayout(false);
            this.grpDeviceSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDevicePort)).EndInit();
            this.pnlAction.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpDeviceSetting;
        private System.Windows.Forms.NumericUpDown numDevicePort;
        private System.Windows.Forms.ComboBox cboDeviceType;
        private System.Windows.Forms.Label lblDevicePort;
        private System.Windows.Forms.TextBox txtDeviceIP;
        private System.Windows.Forms.Label lblDeviceIP;
        private System.Windows.Forms.Label lblController;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cboController;
        private System.Windows.Forms.Panel palParam;
    }
}
