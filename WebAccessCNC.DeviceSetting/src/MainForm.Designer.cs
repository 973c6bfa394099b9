namespace WebAccessCNC.DeviceSetting
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.dgvDeviceList = new System.Windows.Forms.DataGridView();
            this.colConnect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevicePort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colController = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNcFilesPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataServer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModuleInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnDeleteDevice = new System.Windows.Forms.Button();
            this.btnModifyDevice = new System.Windows.Forms.Button();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.pnlBanner = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).BeginInit();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDeviceList
            // 
            this.dgvDeviceList.AllowUserToAddRows = false;
            this.dgvDeviceList.AllowUserToDeleteRows = false;
            this.dgvDeviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConnect,
            this.colDeviceName,
            this.colDeviceType,
            this.colDeviceIP,
            this.colDevicePort,
            this.colController,
            this.colNcFilesPath,
            this.colDataServer,
            this.colAccount,
            this.colPassword,
            this.colModuleInfo,
            this.colNO});
            this.dgvDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeviceList.Location = new System.Drawing.Point(0, 89);
            this.dgvDeviceList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvDeviceList.MultiSelect = false;
            this.dgvDeviceList.Name = "dgvDeviceList";
            this.dgvDeviceList.RowTemplate.Height = 24;
            this.dgvDeviceList.Size = new System.Drawing.Size(812, 337);
            this.dgvDeviceList.TabIndex = 0;
            this.dgvDeviceList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceList_CellValueChanged);
            this.dgvDeviceList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDeviceList_CurrentCellDirtyStateChanged);
            this.dgvDeviceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceList_CellContentClick);
            // 
            // colConnect
            // 
            this.colConnect.HeaderText = "Connect";
            this.colConnect.Name = "colConnect";
            this.colConnect.Width = 80;
            // 
            // colDeviceName
            // 
            this.colDeviceName.HeaderText = "Name";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.ReadOnly = true;
            // 
            // colDeviceType
            // 
            this.colDeviceType.HeaderText = "CNC Type";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.ReadOnly = true;
            this.colDeviceType.Width = 150;
            // 
            // colDeviceIP
            // 
            this.colDeviceIP.HeaderText = "CNC IP";
            this.colDeviceIP.Name = "colDeviceIP";
            this.colDeviceIP.ReadOnly = true;
            this.colDeviceIP.Width = 150;
            // 
            // colDevicePort
            // 
            this.colDevicePort.HeaderText = "CNC Port";
            this.colDevicePort.Name = "colDevicePort";
            this.colDevicePort.ReadOnly = true;
            // 
            // colController
            // 
            this.colController.HeaderText = "CNC Controller";
            this.colController.Name = "colController";
            this.colController.ReadOnly = true;
            this.colController.Width = 180;
            // 
            // colNcFilesPath
            // 
            this.colNcFilesPath.HeaderText = "NC Files Path";
            this.colNcFilesPath.Name = "colNcFilesPath";
            this.colNcFilesPath.ReadOnly = true;
            this.colNcFilesPath.Visible = false;
            // 
            // colDataServer
            // 
            this.colDataServer.HeaderText = "DataServer";
            this.colDataServer.Name = "colDataServer";
            this.colDataServer.ReadOnly = true;
            this.colDataServer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDataServer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDataServer.Visible = false;
            // 
            // colAccount
            // 
            this.colAccount.HeaderText = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.Visible = false;
            // 
            // colPassword
            // 
            this.colPassword.HeaderText = "Password";
            this.colPassword.Name = "colPassword";
            this.colPassword.ReadOnly = true;
            this.colPassword.Visible = false;
            // 
            // colModuleInfo
            // 
            this.colModuleInfo.HeaderText = "ModuleInfo";
            this.colModuleInfo.Name = "colModuleInfo";
            this.colModuleInfo.ReadOnly = true;
            this.colModuleInfo.Visible = false;
            // 
            // colNO
            // 
            this.colNO.HeaderText = "NO";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Visible = false;
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.btnStart);
            this.pnlAction.Controls.Add(this.btnDeleteDevice);
            this.pnlAction.Controls.Add(this.btnModifyDevice);
            this.pnlAction.Controls.Add(this.btnAddDevice);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Location = new System.Drawing.Point(0, 426);
            this.pnlAction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(812, 65);
            this.pnlAction.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStart.Location = new System.Drawing.Point(658, 6);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(142, 55);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start Runtime";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnDeleteDevice
            // 
            this.btnDeleteDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDevice.Image")));
            this.btnDeleteDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteDevice.Location = new System.Drawing.Point(319, 6);
            this.btnDeleteDevice.Name = "btnDeleteDevice";
            this.btnDeleteDevice.Size = new System.Drawing.Size(142, 55);
            this.btnDeleteDevice.TabIndex = 2;
            this.btnDeleteDevice.Text = "Delete Device";
            this.btnDeleteDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteDevice.UseVisualStyleBackColor = true;
            this.btnDeleteDevice.Click += new System.EventHandler(this.btnDeleteDevice_Click);
            // 
            // btnModifyDevice
            // 
            this.btnModifyDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyDevice.Image")));
            this.btnModifyDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModifyDevice.Location = new System.Drawing.Point(163, 6);
            this.btnModifyDevice.Name = "btnModifyDevice";
            this.btnModifyDevice.Size = new System.Drawing.Size(142, 55);
            this.btnModifyDevice.TabIndex = 1;
            this.btnModifyDevice.Text = "Modify Device";
            this.btnModifyDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModifyDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnModifyDevice.UseVisualStyleBackColor = true;
            this.btnModifyDevice.Click += new System.EventHandler(this.btnModifyDevice_Click);
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDevice.Image")));
            this.btnAddDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDevice.Location = new System.Drawing.Point(7, 6);
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new System.Drawing.Size(142, 55);
            this.btnAddDevice.TabIndex = 0;
            this.btnAddDevice.Text = "Add Device";
            this.btnAddDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddDevice.UseVisualStyleBackColor = true;
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // pnlBanner
            // 
            this.pnlBanner.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBanner.BackgroundImage")));
            this.pnlBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBanner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlBanner.Location = new System.Drawing.Point(0, 0);
            this.pnlBanner.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBanner.Name = "pnlBanner";
            this.pnlBanner.Size = new System.Drawing.Size(812, 89);
            this.pnlBanner.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 491);
            this.Controls.Add(this.dgvDeviceList);
            this.Controls.Add(this.pnlBanner);
            this.Controls.Add(this.pnlAction);
            this.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Setting";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).EndInit();
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDeviceList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colConnect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevicePort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colController;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNcFilesPath;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDataServer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModuleInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Panel pnlBanner;
        private System.Windows.Forms.Button btnAddDevice;
        private System.Windows.Forms.Button btnDeleteDevice;
        private System.Windows.Forms.Button btnModifyDevice;
        private System.Windows.Forms.Button btnStart;
    }
}
