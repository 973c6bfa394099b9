/*
 * Lets the user edit the device list held by the settings helper through a grid. Form1_Load must
 * run first: it creates the helper and reads controller.xml into a catalogue of CNC types and
 * controllers, then fills the grid. The stored settings keep each type and controller as its
 * catalogue Value, while the grid shows the matching Type and Name, so every save looks the
 * display text up in the catalogue to get the stored code. Add and modify gather input through
 * FrmDevice. Ticking a Connect box is saved at once. Start needs at least one ticked row before it
 * asks the helper to restart the runtime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WebAccessCNC.Models;
using WebAccessSDK;

namespace WebAccessCNC.DeviceSetting
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created in Form1_Load; the button and cell handlers all call it, so they depend on the
        /// load having run.
        /// </summary>
        private MelraTixSettingHelper _melraTixHelper;
        /// <summary>
        /// Catalogue from controller.xml, used to translate between stored Value codes and
        /// displayed Type/Name text; stays null if the file is missing.
        /// </summary>
        private MelraTix melratix;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 判斷裝置名稱是否重複
        /// </summary>
        /// <param name="name">裝置名稱</param>
        /// <param name="outCheckRow">要排除的資料列</param>
        /// <returns>true=>名稱重複，false=>名稱不重複</returns>
        private bool checkDeviceNameDuplicate(string name, DataGridViewRow outCheckRow = null)
        {
            // Compares against cell 1 (the name) with exact, case-sensitive equality, so "Lathe1"
            // and "lathe1" are not duplicates.
            foreach (DataGridViewRow row in dgvDeviceList.Rows)
            {
                // Lets a modified row keep its own name without being reported as a duplicate of
                // itself.
                if (outCheckRow != null && row.Equals(outCheckRow)) continue;

                if (name == row.Cells[1].Value.ToString()) return true;
            }
            return false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            _melraTixHelper = new MelraTixSettingHelper();

            // The settings are read before controller.xml is checked, so the helper is created
            // even when the form then closes.
            MelraTixSetXml objSetting = _melraTixHelper.GetMelraTixSetting();

            string controllerPath = "controller.xml";
            // The relative path is resolved against the process's current working directory.
            if (!System.IO.File.Exists(controllerPath))
            {
                MessageBox.Show("Lose xml file, system must be shutdown !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            else
            {
                // The document is loaded and turned back into a string so the shared XmlParser can
                // deserialize it.
                string content = System.Xml.Linq.XDocument.Load(controllerPath).ToString();
                melratix = XmlParser.Deserialize<MelraTix>(content);

                dgvDeviceList.Rows.Clear();
                foreach (MelraTixSetXml.MelraTixDevice device in objSetting.DeviceList)
                {
                    // Devices whose type or controller code is not in the catalogue are skipped
                    // without a message; they stay in the settings but never show in the grid.
                    CNC type = melratix.CNCList.Find(x => x.Value == device.DeviceType);
                    if (type == null) continue;

                    Controller ctrl = type.ControllerList.Find(x => x.Value == device.Controller);
                    if (ctrl == null) continue;

                    // Values go in by position; every other handler reads them back by the same
                    // indices 0 to 10, so this order must not change.
                    dgvDeviceList.Rows.Add(device.IsConnect, device.DeviceName, type.Type, device.IP, device.Port, ctrl.Name, device.IsFTP, device.FTPUserName, device.FTPPassword, device.ModuleInfo, device.NO);
                }
            }
        }

        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            using (FrmDevice frmDevice = new FrmDevice(melratix))
            {
                frmDevice.Action = DeviceAction.Add;
                // Only Cancel aborts; any other dialog result continues.
                if (frmDevice.ShowDialog(this) == DialogResult.Cancel) return;

                // The name is checked after the dialog has closed, so a rejected name means the
                // user must reopen the dialog and enter everything again.
                if (checkDeviceNameDuplicate(frmDevice.DeviceName))
                {
                    MessageBox.Show("Device Name is duplicate !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MelraTixSetXml.MelraTixDevice before = new MelraTixSetXml.MelraTixDevice();
                before.DeviceName = frmDevice.DeviceName;

                // Turns the displayed type text back into its stored code; it needs FrmDevice to
                // return a Type that exists in the catalogue.
                CNC type = melratix.CNCList.Find(x => x.Type == frmDevice.DeviceType);
                before.DeviceType = type.Value;
                before.IP = frmDevice.DeviceIP;
                before.Port = Convert.ToInt32(frmDevice.DevicePort);

                Controller ctrl = type.ControllerList.Find(x => x.Name == frmDevice.Controller);
                before.Controller = ctrl.Value;

                before.IsFTP = frmDevice.IsFtp;
                before.FTPUserName = frmDevice.FtpAccount;
                before.FTPPassword = frmDevice.FtpPassword;
                // This compares the stored code. For types other than these two, ModuleInfo and NO
                // keep the defaults of a new MelraTixDevice.
                if (before.DeviceType == ("SIEMENS-OPC"))
                {
                    // An empty or null module string is saved as string.Empty.
                    before.ModuleInfo = string.IsNullOrEmpty(frmDevice.UscModuleInfo.ModuleInfo) ? string.Empty : frmDevice.UscModuleInfo.ModuleInfo;
                    before.NO = frmDevice.UscModuleInfo.NO;
                }
                else if (before.DeviceType == ("VELVITRA"))
                {
                    before.ModuleInfo = string.IsNullOrEmpty(frmDevice.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo) ? string.Empty : frmDevice.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo;
                }
                // New devices always start unticked, matching the false placed in cell 0 below.
                before.IsConnect = false;

                // The device is saved before the row is added, so a failed insert leaves the grid
                // unchanged.
                bool isSuccess = _melraTixHelper.InsertMelraTixDevice(before);
                if (!isSuccess)
                {
                    MessageBox.Show("Insert device setting error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The grid gets the dialog's display text, not the codes stored in before.
                dgvDeviceList.Rows.Add(false, frmDevice.DeviceName, frmDevice.DeviceType, frmDevice.DeviceIP, frmDevice.DevicePort, frmDevice.Controller, frmDevice.IsFtp, frmDevice.FtpAccount, frmDevice.FtpPassword, before.ModuleInfo, before.NO);
            }
        }
        private void btnModifyDevice_Click(object sender, EventArgs e)
        {
            // Without a current row, the cells read below would not exist.
            if (dgvDeviceList.CurrentRow == null || dgvDeviceList.CurrentRow.Index < 0)
            {
                MessageBox.Show("Please select a device !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (FrmDevice frmDevice = new FrmDevice(melratix))
            {
                frmDevice.Action = DeviceAction.Update;
                // The old name is kept because UpdateMelraTixDevice uses it as the key, and the
                // user may rename the device.
                string updateDeviceName = dgvDeviceList.CurrentRow.Cells[1].Value.ToString();
                DataGridViewRow outCheckRow = dgvDeviceList.CurrentRow;
                frmDevice.DeviceName = outCheckRow.Cells[1].Value.ToString();
                frmDevice.DeviceType = outCheckRow.Cells[2].Value.ToString();
                frmDevice.DeviceIP = outCheckRow.Cells[3].Value.ToString();
                frmDevice.DevicePort = Convert.ToDecimal(outCheckRow.Cells[4].Value);
                frmDevice.Controller = outCheckRow.Cells[5].Value.ToString();
                frmDevice.UscDataServer.IsFTP = Convert.ToBoolean(outCheckRow.Cells[6].Value);
                frmDevice.FtpAccount = outCheckRow.Cells[7].Value.ToString();
                frmDevice.FtpPassword = outCheckRow.Cells[8].Value.ToString();
                // The module cells 9 and 10 are copied into the dialog only for these two types.
                if (frmDevice.DeviceType == ("SIEMENS-OPC"))
                {
                    frmDevice.UscModuleInfo.ModuleInfo = outCheckRow.Cells[9].Value.ToString();
                    frmDevice.UscModuleInfo.NO = Convert.ToInt32(outCheckRow.Cells[10].Value);
                }
                else if (frmDevice.DeviceType == ("VELVITRA"))
                {
                    frmDevice.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo = outCheckRow.Cells[9].Value.ToString();
                }
                if (frmDevice.ShowDialog(this) == DialogResult.Cancel) return;

                // Passing the edited row keeps it out of the duplicate check.
                if (checkDeviceNameDuplicate(frmDevice.DeviceName, outCheckRow))
                {
                    MessageBox.Show("Device Name is duplicate !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MelraTixSetXml.MelraTixDevice before = new MelraTixSetXml.MelraTixDevice();
                before.DeviceName = frmDevice.DeviceName;

                CNC type = melratix.CNCList.Find(x => x.Type == frmDevice.DeviceType);
                before.DeviceType = type.Value;
                before.IP = frmDevice.DeviceIP;
                before.Port = Convert.ToInt32(frmDevice.DevicePort);

                Controller ctrl = type.ControllerList.Find(x => x.Name == frmDevice.Controller);
                before.Controller = ctrl.Value;

                before.IsFTP = frmDevice.IsFtp;
                before.FTPUserName = frmDevice.FtpAccount;
                before.FTPPassword = frmDevice.FtpPassword;
                if (before.DeviceType == ("SIEMENS-OPC"))
                {
                    before.ModuleInfo = frmDevice.UscModuleInfo.ModuleInfo;
                    before.NO = frmDevice.UscModuleInfo.NO;
                }
                else if (before.DeviceType.Contains("VELVITRA"))
                {
                    before.ModuleInfo = frmDevice.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo;
                }
                // The dialog does not edit the connect state, so the row's current tick is saved
                // again unchanged.
                before.IsConnect = Convert.ToBoolean(outCheckRow.Cells[0].Value);

                // Saved under the old name, so a rename replaces the entry instead of adding one.
                bool isSuccess = _melraTixHelper.UpdateMelraTixDevice(before, updateDeviceName);
                if (!isSuccess)
                {
                    MessageBox.Show("Update device setting error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Cells are rewritten only after a successful save, so a failure leaves the row as
                // it was.
                outCheckRow.Cells[1].Value = frmDevice.DeviceName;
                outCheckRow.Cells[2].Value = frmDevice.DeviceType;
                outCheckRow.Cells[3].Value = frmDevice.DeviceIP;
                outCheckRow.Cells[4].Value = frmDevice.DevicePort;
                outCheckRow.Cells[5].Value = frmDevice.Controller;
                outCheckRow.Cells[6].Value = frmDevice.IsFtp;
                outCheckRow.Cells[7].Value = frmDevice.FtpAccount;
                outCheckRow.Cells[8].Value = frmDevice.FtpPassword;
                // For other types, cells 9 and 10 keep their previous contents.
                if (before.DeviceType == ("SIEMENS-OPC"))
                {
                    outCheckRow.Cells[9].Value = frmDevice.UscModuleInfo.ModuleInfo;
                    outCheckRow.Cells[10].Value = frmDevice.UscModuleInfo.NO;
                }
                else if (before.DeviceType == ("VELVITRA"))
                {
                    outCheckRow.Cells[9].Value = frmDevice.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo;
                }
            }
        }

        private void btnDeleteDevice_Click(object sender, EventArgs e)
        {
            if (dgvDeviceList.CurrentRow == null || dgvDeviceList.CurrentRow.Index < 0)
            {
                MessageBox.Show("Please select a device !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The name in cell 1 is the key the helper deletes by.
            string updateDeviceName = dgvDeviceList.CurrentRow.Cells[1].Value.ToString();
            DialogResult dr = MessageBox.Show(string.Format("Are you sure you want to delete {0} ?",updateDeviceName), "Delete Device", MessageBoxButtons.YesNo);
            // Any answer other than Yes leaves the device in place.
            if (dr == DialogResult.Yes)
            {
                bool isSuccess = _melraTixHelper.DeleteMelraTixDevice(updateDeviceName);
                if (!isSuccess)
                {
                    MessageBox.Show("Delete device setting error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The row is removed only after the helper reports success.
                dgvDeviceList.Rows.Remove(dgvDeviceList.CurrentRow);
            }
        }

        /// <summary>
        /// Only changes to the Connect column are saved here. The whole row is rebuilt from its
        /// cells, converted back to stored codes, and saved under its own name.
        /// </summary>
        private void dgvDeviceList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row.
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex != 0) return;

            DataGridViewRow outCheckRow = dgvDeviceList.Rows[e.RowIndex];
            if (outCheckRow.Cells[1].Value == null) return; // Mono 在 Rows.Add 填入資料列時即觸發，略過尚未填完的資料列

            MelraTixSetXml.MelraTixDevice before = new MelraTixSetXml.MelraTixDevice();
            before.IsConnect = Convert.ToBoolean(outCheckRow.Cells[0].Value);
            before.DeviceName = outCheckRow.Cells[1].Value.ToString();

            // Same display-to-code lookup as in add and modify, so cell 2 and cell 5 must hold
            // catalogue text.
            CNC type = melratix.CNCList.Find(x => x.Type == outCheckRow.Cells[2].Value.ToString());
            before.DeviceType = type.Value;
            before.IP = outCheckRow.Cells[3].Value.ToString();
            before.Port = Convert.ToInt32(outCheckRow.Cells[4].Value);

            Controller ctrl = type.ControllerList.Find(x => x.Name == outCheckRow.Cells[5].Value.ToString());
            before.Controller = ctrl.Value;

            before.IsFTP = Convert.ToBoolean(outCheckRow.Cells[6].Value);
            before.FTPUserName = outCheckRow.Cells[7].Value.ToString();
            before.FTPPassword = outCheckRow.Cells[8].Value.ToString();
            if (before.DeviceType == ("SIEMENS-OPC"))
            {
                before.ModuleInfo = outCheckRow.Cells[9].Value.ToString();
                before.NO = Convert.ToInt32(outCheckRow.Cells[10].Value);
            }
            else if (before.DeviceType == ("VELVITRA"))
            {
                before.ModuleInfo = outCheckRow.Cells[9].Value.ToString();
            }
            // The name is not changed here, so it serves as both the new value and the lookup key.
            bool isSuccess = _melraTixHelper.UpdateMelraTixDevice(before, before.DeviceName);
            if (!isSuccess)
            {
                MessageBox.Show("Update device setting error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The handler is detached while the tick is put back so the revert does not fire
                // this handler again and start a second save. Example: ticking a box whose save
                // fails sets the cell back to false.
                dgvDeviceList.CellValueChanged -= dgvDeviceList_CellValueChanged;
                outCheckRow.Cells[0].Value = !before.IsConnect;
                dgvDeviceList.CellValueChanged += dgvDeviceList_CellValueChanged;
            }
        }

        /// <summary>
        /// Commits a checkbox edit at once, so CellValueChanged fires on the click rather than when
        /// focus leaves the cell.
        /// </summary>
        private void dgvDeviceList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).IsCurrentCellDirty)
            {
                ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvDeviceList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit); // Mono 勾選時不觸發 CurrentCellDirtyStateChanged
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            bool isNoneConnected = true;
            // Stops at the first ticked row; the grid shows the saved state because each tick is
            // saved when it changes.
            foreach (DataGridViewRow outCheckRow in dgvDeviceList.Rows)
            {
                if (Convert.ToBoolean(outCheckRow.Cells[0].Value))
                {
                    isNoneConnected = false;
                    break;
                }
            }

            if (isNoneConnected)
            {
                MessageBox.Show("Please at least connect to one device !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The restart is requested only after the connect check has passed.
            bool isSuccess = _melraTixHelper.RestartMelraTix();
            if (!isSuccess)
            {
                MessageBox.Show("Restart runtime error !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                var drok = MessageBox.Show("Start Success ! Press OK to close this application.", "Success", MessageBoxButtons.YesNo);
                // Only Yes closes the form; No leaves it open.
                if (drok == DialogResult.Yes)
                {
                    this.Close();
                }
            }
        }
    }

    /// <summary>
    /// Pairs display text with a value; because ToString returns Text, list controls show Text
    /// while code can read Value.
    /// </summary>
    public class ComboBoxItem
    {
        public string Text;
        public string Value;

        public ComboBoxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }
        public override string ToString()
        {
            return Text;
        }
    }

}
