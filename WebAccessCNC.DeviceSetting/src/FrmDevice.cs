/*
 * Modal dialog that edits one CNC device entry: its name, type, controller, IP, port and the
 * per-type extra settings hosted in palParam. The type list comes from the MelraTix catalog given
 * to the constructor. Choosing a type raises cboDeviceType_SelectedIndexChanged, which calls
 * setControlValue to reload the controllers, reset the port to the type's default and swap the
 * parameter control; selecting the first controller then runs cboController_SelectedIndexChanged.
 * Callers read and write values through the public properties, and for edits DeviceType must be
 * set before Controller, DevicePort and the FTP properties, because the type change overwrites
 * them and decides which control the FTP properties reach.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace WebAccessCNC.DeviceSetting
{
    public partial class FrmDevice : Form
    {
        /// <summary>
        /// Catalog of device types and their controllers, read by initialDeviceTypeList and
        /// setControlValue.
        /// </summary>
        private MelraTix _melratix;
        /// <summary>
        /// The three parameter controls are created once in the constructor and reused, so values
        /// entered in one stay in it while another type is shown.
        /// </summary>
        public UscDataServer UscDataServer;
        public UscModuleInfo UscModuleInfo;
        public UscPlcMapping UscPlcMapping;

        // 新增/修改
        public DeviceAction Action { set; get; }

        public string DeviceName 
        {
            set { txtDeviceName.Text = value; }
            get { return txtDeviceName.Text; }
        }

        public string DeviceType
        {
            // Selects the item whose displayed text equals value exactly; with no match
            // FindStringExact gives -1 and the selection is cleared. A change of index raises
            // SelectedIndexChanged, which reloads the controllers and port.
            set { cboDeviceType.SelectedIndex = cboDeviceType.FindStringExact(value); }
            get { return ((ComboBoxItem)cboDeviceType.SelectedItem).Text; }
        }

        public string Controller
        {
            // Must run after DeviceType, since setControlValue rebuilds the controller list and
            // selects index 0.
            set { cboController.SelectedIndex = cboController.FindStringExact(value); }
            get { return ((ComboBoxItem)cboController.SelectedItem).Text; }
        }

        public string DeviceIP
        {
            set { txtDeviceIP.Text = value; }
            get { return txtDeviceIP.Text; }
        }

        public decimal DevicePort
        {
            set { numDevicePort.Value = value; }
            get { return numDevicePort.Value; }
        }

        /// <summary>
        /// Reads or writes the FTP flag only while UscDataServer is hosted in palParam; otherwise
        /// the getter gives false and the setter does nothing.
        /// </summary>
        public bool IsFtp
        {
            get
            {
                if (palParam.Controls.Contains(UscDataServer))
                    return UscDataServer.IsFTP;
                else
                    return false;
            }
            set
            {
                if (palParam.Controls.Contains(UscDataServer))
                    UscDataServer.IsFTP = value;
            }
        }
        /// <summary>
        /// Routes to UscDataServer or UscModuleInfo, checked in that order, whichever palParam
        /// hosts; with neither, reads give an empty string and writes are dropped.
        /// </summary>
        public string FtpAccount
        {
            get
            {
                if (palParam.Controls.Contains(UscDataServer))
                    return UscDataServer.FtpAccount;
                else if (palParam.Controls.Contains(UscModuleInfo))
                    return UscModuleInfo.FtpAccount;
                else
                    return "";
            }
            set
            {
                if (palParam.Controls.Contains(UscDataServer))
                    UscDataServer.FtpAccount = value;
                else if (palParam.Controls.Contains(UscModuleInfo))
                    UscModuleInfo.FtpAccount = value;
            }
        }
        public string FtpPassword
        {
            get
            {
                if (palParam.Controls.Contains(UscDataServer))
                    return UscDataServer.FtpPassword;
                else if (palParam.Controls.Contains(UscModuleInfo))
                    return UscModuleInfo.FtpPassword;
                else
                    return "";
            }
            set
            {
                if (palParam.Controls.Contains(UscDataServer))
                    UscDataServer.FtpPassword = value;
                else if (palParam.Controls.Contains(UscModuleInfo))
                    UscModuleInfo.FtpPassword = value;
            }
        }

        public FrmDevice(MelraTix melratix)
        {
            InitializeComponent();
            _melratix = melratix;
            // The type list is filled before the parameter controls exist; adding items does not
            // change the selection, so setControlValue is not reached yet.
            initialDeviceTypeList();

            this.UscDataServer = new UscDataServer();
            this.UscModuleInfo = new UscModuleInfo();
            this.UscPlcMapping = new UscPlcMapping();
        }

        private void initialDeviceTypeList()
        {
            // With no catalog list the type box stays empty.
            if (_melratix.CNCList != null)
            {
                foreach (CNC item in _melratix.CNCList)
                {
                    this.cboDeviceType.Items.Add(new ComboBoxItem(item.Type, item.Value));
                }
            }
        }

        /// <summary>
        /// Looks up the catalog entry whose Type equals type, rebuilds the controller list from it,
        /// sets the port to its DefaultPort and selects the first controller, which raises
        /// cboController_SelectedIndexChanged. DefaultPort must lie in 1–65535, the range set on
        /// numDevicePort, or the NumericUpDown setter throws.
        /// </summary>
        private void setControlValue(string type)
        {
            this.cboController.Items.Clear();
            CNC cnc = _melratix.CNCList.Find(delegate(CNC x) { return x.Type == type; });
            foreach (Controller ctl in cnc.ControllerList)
            {
                this.cboController.Items.Add(new ComboBoxItem(ctl.Name, ctl.Value));
            }
            this.numDevicePort.Value = cnc.DefaultPort;
            this.cboController.SelectedIndex = 0;

            // The case decides what palParam hosts, and that in turn decides where the FTP
            // properties and the module-info check in btnSave_Click apply; a type matching no case
            // leaves the current control in place.
            switch (type)
            {
                case "ZENRONEX":
                    palParam.Controls.Clear();
                    palParam.Controls.Add(this.UscDataServer);
                    break;
                case "VELVITRA":
                    palParam.Controls.Clear();
                    palParam.Controls.Add(this.UscPlcMapping);
                    break;
                case "MITSUBISHI":
                    palParam.Controls.Clear();
                    break;
                case "MITSUBISHI-EZ":
                    palParam.Controls.Clear();
                    break;
                case "SIEMENS-OPC":
                    palParam.Controls.Clear();
                    palParam.Controls.Add(this.UscModuleInfo);
                    break;
                default:
                    break;
            }
        }

        private void FrmDevice_Load(object sender, EventArgs e)
        {
            // Add mode selects the first type, which fills the controller list, port and parameter
            // control; Update mode keeps the selection the caller set through the properties
            // before showing the form.
            switch (this.Action)
            {
                case DeviceAction.Add:
                    this.lblTitle.Text = "DeviceSetting --> Add";
                    cboDeviceType.SelectedIndex = 0;
                    break;
                case DeviceAction.Update:
                    this.lblTitle.Text = "DeviceSetting --> Modify";
                    break;
                default:
                    break;
            }
        }

        private bool checkDeviceNameSize(string name)
        {
            // Ten characters pass; eleven fail.
            if (name.Length > 10) return false;
            return true;
        }

        private bool checkIPValid(string ip)
        {
            // Requires exactly three dots before IPAddress.TryParse runs, so a shortened form with
            // two parts is refused even though TryParse would accept it, and an IPv6 string
            // without dots splits into one part and fails.
            string[] ary = ip.Split('.');
            if (ary.Length != 4) return false;

            IPAddress address;
            return IPAddress.TryParse(ip, out address);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, focusing and selecting the
            // offending box.
            if (string.IsNullOrEmpty(txtDeviceName.Text))
            {
                MessageBox.Show("Device name can not be null !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDeviceName.Focus();
                txtDeviceName.SelectAll();
                return;
            }
            else if (!checkDeviceNameSize(txtDeviceName.Text))
            {
                MessageBox.Show("The max length of Device Name is 10 !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDeviceName.Focus();
                txtDeviceName.SelectAll();
                return;
            }

            if (!checkIPValid(txtDeviceIP.Text))
            {
                MessageBox.Show("IP format is wrong !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDeviceIP.Focus();
                txtDeviceIP.SelectAll();
                return;
            }

            // Passes only when ModuleInfo splits on commas into exactly five parts: "a,b,c,d,e"
            // passes, while "a,b" gives two parts and is refused.
            if (palParam.Controls.Contains(UscModuleInfo) && UscModuleInfo.ModuleInfo.Split(',').Length != 5)
            {
                MessageBox.Show("Module info can not contain ',' !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Setting DialogResult closes the modal dialog and hands the result to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cboDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 occurs when the selection is cleared, for example by the DeviceType setter
            // finding no match.
            if (cboDeviceType.SelectedIndex == -1) return;
            setControlValue(((ComboBoxItem)cboDeviceType.SelectedItem).Value);
        }

        private void cboController_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboController.SelectedIndex == -1) return;
            // Only the VELVITRA type reacts. The controller Value must name a VelvitraType member
            // or Enum.Parse throws ArgumentException, and the mapping's ModuleInfo is reset to
            // empty on each controller change.
            switch (((ComboBoxItem)cboDeviceType.SelectedItem).Value)
            {
                case "VELVITRA":
                    var controllerValue = ((ComboBoxItem)cboController.SelectedItem).Value;
                    var heidType = (VelvitraType)Enum.Parse(typeof(VelvitraType), controllerValue);
                    this.UscPlcMapping.FrmHeidPlcMapping.ControllerType = heidType;
                    this.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo = "";
                    break;
            }
        }
    }
}
