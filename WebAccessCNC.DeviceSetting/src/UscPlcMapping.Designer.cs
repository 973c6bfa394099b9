namespace WebAccessCNC.DeviceSetting
{
    partial class UscPlcMapping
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
            this.grpPlcAddrMapping = new System.Windows.Forms.GroupBox();
            this.lblPlcAddrMapping = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.grpPlcAddrMapping.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPlcAddrMapping
            // 
            this.grpPlcAddrMapping.Controls.Add(this.btnSet);
            this.grpPlcAddrMapping.Controls.Add(this.lblPlcAddrMapping);
            this.grpPlcAddrMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPlcAddrMapping.Location = new System.Drawing.Point(0, 0);
            this.grpPlcAddrMapping.Name = "grpPlcAddrMapping";
            this.grpPlcAddrMapping.Size = new System.Drawing.Size(392, 300);
            this.grpPlcAddrMapping.TabIndex = 22;
            this.grpPlcAddrMapping.TabStop = false;
            // 
            // lblPlcAddrMapping
            // 
            this.lblPlcAddrMapping.AutoSize = true;
            this.lblPlcAddrMapping.Location = new System.Drawing.Point(16, 31);
            this.lblPlcAddrMapping.Name = "lblPlcAddrMapping";
            this.lblPlcAddrMapping.Size = new System.Drawing.Size(158, 18);
            this.lblPlcAddrMapping.TabIndex = 26;
            this.lblPlcAddrMapping.Text = "PLC Address Mapping:";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(194, 24);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(122, 30);
            this.btnSet.TabIndex = 27;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // UscPlcMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPlcAddrMapping);
            this.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UscPlcMapping";
            this.Size = new System.Drawing.Size(392, 300);
            this.grpPlcAddrMapping.ResumeLayout(false);
            this.grpPlcAddrMapping.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPlcAddrMapping;
        private System.Windows.Forms.Label lblPlcAddrMapping;
        private System.Windows.Forms.Button btnSet;
    }
}
