namespace WebAccessCNC.DeviceSetting
{
    partial class FrmHeidPlcMapping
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

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvPlcMapping = new System.Windows.Forms.DataGridView();
            this.colSignal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataReverse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataSpan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlcMapping)).BeginInit();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPlcMapping
            // 
            this.dgvPlcMapping.AllowUserToAddRows = false;
            this.dgvPlcMapping.AllowUserToDeleteRows = false;
            this.dgvPlcMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlcMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSignal,
            this.colAddress,
            this.colParType,
            this.colParValue,
            this.colDataReverse,
            this.colDataSpan});
            this.dgvPlcMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPlcMapping.Location = new System.Drawing.Point(0, 0);
            this.dgvPlcMapping.MultiSelect = false;
            this.dgvPlcMapping.Name = "dgvPlcMapping";
            this.dgvPlcMapping.RowHeadersVisible = false;
            this.dgvPlcMapping.Size = new System.Drawing.Size(640, 470);
            this.dgvPlcMapping.TabIndex = 0;
            // 
            // colSignal
            // 
            this.colSignal.HeaderText = "Signal";
            this.colSignal.Name = "colSignal";
            this.colSignal.ReadOnly = true;
            this.colSignal.Width = 140;
            // 
            // colAddress
            // 
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.Width = 140;
            // 
            // colParType
            // 
            this.colParType.HeaderText = "ParType";
            this.colParType.Name = "colParType";
            this.colParType.Width = 80;
            // 
            // colParValue
            // 
            this.colParValue.HeaderText = "ParValue";
            this.colParValue.Name = "colParValue";
            this.colParValue.Width = 80;
            // 
            // colDataReverse
            // 
            this.colDataReverse.HeaderText = "DataReverse";
            this.colDataReverse.Name = "colDataReverse";
            this.colDataReverse.Width = 100;
            // 
            // colDataSpan
            // 
            this.colDataSpan.HeaderText = "DataSpan";
            this.colDataSpan.Name = "colDataSpan";
            this.colDataSpan.Width = 80;
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.btnSave);
            this.pnlAction.Controls.Add(this.btnCancel);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAction.Location = new System.Drawing.Point(0, 470);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(640, 50);
            this.pnlAction.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(472, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(553, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmHeidPlcMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.dgvPlcMapping);
            this.Controls.Add(this.pnlAction);
            this.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmHeidPlcMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PLC Address Mapping";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmHeidPlcMapping_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlcMapping)).EndInit();
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPlcMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSignal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataReverse;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataSpan;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
