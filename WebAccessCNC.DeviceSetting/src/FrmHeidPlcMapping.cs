/*
 * Edits the PLC address mapping of a VELVITRA controller: one grid row per PlcMapping signal with its
 * PlcParameter fields. ModuleInfo carries the mapping as XML (XmlParser); Save writes the grid back
 * into it; Cancel or closing the dialog leaves it as it was. Empty ModuleInfo means no mapping set yet.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using WebAccessSDK;

namespace WebAccessCNC.DeviceSetting
{
    public partial class FrmHeidPlcMapping : Form
    {
        private VelvitraType _controllerType;
        private string _moduleInfo = string.Empty;

        public VelvitraType ControllerType
        {
            set
            {
                _controllerType = value;
                this.Text = "PLC Address Mapping (" + value + ")";
            }
            get { return _controllerType; }
        }

        public string ModuleInfo
        {
            set
            {
                _moduleInfo = value ?? string.Empty;
                loadMapping(XmlParser.Deserialize<PlcMapping>(_moduleInfo) ?? new PlcMapping());
            }
            get { return _moduleInfo; }
        }

        public FrmHeidPlcMapping()
        {
            InitializeComponent();
            loadMapping(new PlcMapping());
        }

        private void loadMapping(PlcMapping mapping)
        {
            dgvPlcMapping.Rows.Clear();
            foreach (PropertyInfo signal in typeof(PlcMapping).GetProperties())
            {
                PlcParameter par = (PlcParameter)signal.GetValue(mapping) ?? new PlcParameter();
                dgvPlcMapping.Rows.Add(signal.GetCustomAttribute<XmlElementAttribute>().ElementName, par.InnerText, par.ParType, par.ParValue, par.DataReverse, par.DataSpan);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvPlcMapping.EndEdit();
            PlcMapping mapping = new PlcMapping();
            PropertyInfo[] signals = typeof(PlcMapping).GetProperties();
            for (int i = 0; i < signals.Length; i++)
            {
                DataGridViewRow row = dgvPlcMapping.Rows[i];
                signals[i].SetValue(mapping, new PlcParameter
                {
                    InnerText = Convert.ToString(row.Cells[1].Value),
                    ParType = Convert.ToString(row.Cells[2].Value),
                    ParValue = Convert.ToString(row.Cells[3].Value),
                    DataReverse = Convert.ToString(row.Cells[4].Value),
                    DataSpan = Convert.ToString(row.Cells[5].Value)
                });
            }
            _moduleInfo = XmlParser.Serialize(mapping);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmHeidPlcMapping_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel or the close box: the grid goes back to the mapping held in ModuleInfo
            if (DialogResult != DialogResult.OK)
                ModuleInfo = _moduleInfo;
        }
    }
}
