/*
 * Opens the PLC address mapping dialog modally, owned by this control, whenever the Set button is
 * clicked.
 */
using System;
using System.Windows.Forms;

namespace WebAccessCNC.DeviceSetting
{
    public partial class UscPlcMapping : UserControl
    {
        public FrmHeidPlcMapping FrmHeidPlcMapping;

        public UscPlcMapping()
        {
            InitializeComponent();
            // One dialog instance is created with the control and reused for every click.
            FrmHeidPlcMapping = new FrmHeidPlcMapping();
            Disposed += (s, e) => FrmHeidPlcMapping?.Dispose();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (FrmHeidPlcMapping.ShowDialog(this) == DialogResult.Cancel) { }
        }
    }
}
