/*
 * Tests the device setting forms MainForm, FrmDevice and FrmHeidPlcMapping together with
 * MelraTixSettingHelper. Tests that save call UseSettingsCopy first, which points the registry at
 * a fresh copy of the settings; Stored reads that copy back from disk through a new helper, so
 * assertions see only what was saved. The forms are never shown: their private load and click
 * handlers are invoked by reflection through Call, and their private controls are read through
 * Field. WithDialogs answers the modal dialogs a handler opens. It records and answers message
 * boxes itself and passes other forms to a callback that fills them in and saves.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using WebAccessCNC.DeviceSetting;
using WebAccessCNC.Models;
using WebAccessSDK;
using Xunit;

namespace WebAccessCNC.Tests
{
    // WebAccessCNC.DeviceSetting on a copy of the sample settings XML it shares with the runtime stand-in (named by the node
    // registry's PMC_MelraTix/NoUI_FilePath; Lathe1 given an image name) and its controller.xml, both copied beside
    // the tests by the build. Forms need an X display: without DISPLAY the
    // tests start their own Xvfb, stopped after the test process ends.
    [Collection(ScadaNode.Collection)]
    public class DeviceSettingTests
    {
        /// <summary>
        /// Private instance members only, since the handlers and controls under test are private.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Lazy starts Xvfb at most once per process, on the first test that needs a display.
        /// </summary>
        static readonly Lazy<Process> Xvfb = new Lazy<Process>(StartXvfb);

        static Process StartXvfb()
        {
            // An existing display is used as it is, and no process is started.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                return null;
            // bash keeps Xvfb while this test process lives and stops it after
            string watch = "Xvfb -displayfd 1 -nolisten tcp -screen 0 1024x768x24 & x=$!; while kill -0 "
                + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $x";
            // -displayfd 1 makes Xvfb write the display number it picked to its standard output,
            // and kill -0 only checks whether this test process still exists.
            var xvfb = Process.Start(new ProcessStartInfo("bash", "-c \"" + watch + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // ReadLine blocks until Xvfb reports its display, so DISPLAY is set before any form is
            // created; a reported 5 gives ":5".
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine().Trim());
            return xvfb;
        }

        /// <summary>A fresh copy of the sample settings XML, named in the registry as the program's settings file.</summary>
        static string UseSettingsCopy()
        {
            // Both reads happen only for their first-use effects, so the node fixture and the
            // display are ready before the registry or any form is touched.
            _ = ScadaNode.Folder;
            _ = Xvfb.Value;
            Environment.CurrentDirectory = Here;   // controller.xml is read from the working folder
            // A unique file per test keeps one test's saves out of another.
            string path = Path.Combine(Path.GetTempPath(), "MelraTixSet-" + Guid.NewGuid().ToString("N") + ".xml");
            // An image name is added to Lathe1 so the tests can check that saves which carry no
            // image name keep it.
            File.WriteAllText(path, File.ReadAllText(Path.Combine(Here, "MelraTixSet.xml"))
                .Replace("<MachineName>Lathe1</MachineName>", "<MachineName>Lathe1</MachineName><ImgFileName>lathe.png</ImgFileName>"));
            SetSettingsPath(path);
            return path;
        }

        static void SetSettingsPath(string path)
        {
            // CreateSubKey opens the key, or creates it if it is missing, under HKLM.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryHelper.BaseKey + @"\PMC_MelraTix"))
                key.SetValue("NoUI_FilePath", path);
        }

        static MelraTixSetXml.MelraTixDevice Stored(string name)
        {
            // A new helper on each call rereads the settings file; the result is null when no
            // device has that name.
            return new MelraTixSettingHelper().GetMelraTixSetting().DeviceList.SingleOrDefault(d => d.DeviceName == name);
        }

        static T Field<T>(object owner, string name)
        {
            // Reads a private field and casts it; a wrong name or type throws.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        static void Call(object owner, string method)
        {
            // Event handlers take a sender and EventArgs, so the owner itself is passed as the
            // sender.
            owner.GetType().GetMethod(method, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>Runs <paramref name="action"/> while a timer answers each dialog it opens: message boxes are closed
        /// and their text recorded, other forms go to <paramref name="onForm"/>.</summary>
        static string[] WithDialogs(Action action, Action<Form> onForm = null)
        {
            var messages = new System.Collections.Generic.List<string>();
            var answered = new System.Collections.Generic.HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, and ShowDialog runs its own message
            // loop, so the ticks keep arriving while a dialog blocks the action.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Copied with ToArray because answering a form closes it, which changes
                    // OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                    {
                        // A dialog stays open across several ticks, so the set ensures each one is
                        // answered only once.
                        if (!answered.Add(form)) continue;
                        // Mono's message box form keeps its text in the private field msgbox_text.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add(Field<string>(form, "msgbox_text"));
                            // Setting DialogResult on a modal form closes it; Yes also confirms
                            // delete prompts.
                            form.DialogResult = DialogResult.Yes;
                        }
                        else if (onForm != null)
                            onForm(form);
                    }
                };
                timer.Start();
                // The action runs inside the using block, so the timer is disposed once the action
                // returns.
                action();
            }
            return messages.ToArray();
        }

        static WebAccessCNC.DeviceSetting.MelraTix Catalog()
        {
            // The controller catalog FrmDevice is built from, read from the copy beside the tests.
            return XmlParser.Deserialize<WebAccessCNC.DeviceSetting.MelraTix>(File.ReadAllText(Path.Combine(Here, "controller.xml")));
        }

        [Fact]
        public void MainForm_LoadsTheDeviceList_AndSavesTheConnectToggle()
        {
            string path = UseSettingsCopy();
            using (var form = new MainForm())
            {
                Call(form, "Form1_Load");   // Mono raises CellValueChanged while each row is being filled
                var grid = Field<DataGridView>(form, "dgvDeviceList");
                // Column 1 holds the device names in file order; row 1's columns 2 and 5 hold its
                // type and controller.
                Assert.Equal(new[] { "Lathe1", "Mill2", "Spare3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                Assert.Equal(new object[] { "VELVITRA", "LSV2 640" }, new[] { grid.Rows[1].Cells[2].Value, grid.Rows[1].Cells[5].Value });

                // Changing a connect cell saves at once, as the fresh read from disk shows.
                grid.Rows[2].Cells[0].Value = true;
                Assert.True(Stored("Spare3").IsConnect);
                grid.Rows[0].Cells[0].Value = false;
                Assert.False(Stored("Lathe1").IsConnect);
                Assert.Equal("lathe.png", Stored("Lathe1").ImgFileName);   // the grid has no image name: the stored one stays
                // The plug-in settings survive the save.
                Assert.Contains("<StartXmlPort>5800</StartXmlPort>", File.ReadAllText(path));
            }
        }

        [Fact]
        public void MainForm_EachClickOnAConnectBox_IsSavedAtOnce()
        {
            UseSettingsCopy();
            using (var form = new MainForm())
            {
                Call(form, "Form1_Load");
                var grid = Field<DataGridView>(form, "dgvDeviceList");
                // Pointer coordinates for the centre of row 2's connect cell.
                System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(0, 2, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                foreach (bool connect in new[] { true, false })
                {
                    foreach (string raise in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })   // what a click raises on the grid
                        typeof(DataGridView).GetMethod(raise, Private).Invoke(grid, new object[] { click });
                    // The first click sets Spare3 connected and the second clears it, each saved
                    // to the file immediately.
                    Assert.Equal(connect, Stored("Spare3").IsConnect);
                }
            }
        }

        [Fact]
        public void MainForm_AddDevice_SavesANewName_RefusesADuplicate_ThenDeletes()
        {
            UseSettingsCopy();
            using (var form = new MainForm())
            {
                Call(form, "Form1_Load");
                var grid = Field<DataGridView>(form, "dgvDeviceList");
                string name = "Mill5";
                // Fills in the add dialog: the name is read from the captured variable, so the
                // second run saves a duplicate.
                Action<Form> fill = dialog =>
                {
                    var device = (FrmDevice)dialog;
                    device.DeviceName = name;
                    device.DeviceType = "ZENRONEX";
                    device.UscDataServer.IsFTP = true;   // chosen for ZENRONEX, then the type changed
                    device.DeviceType = "MITSUBISHI";
                    device.DeviceIP = "127.0.0.1";
                    Call(device, "btnSave_Click");
                };

                Assert.Empty(WithDialogs(() => Call(form, "btnAddDevice_Click"), fill));
                MelraTixSetXml.MelraTixDevice added = Stored("Mill5");
                // Port 683 was filled in with the MITSUBISHI type, and IsFTP reads back false even
                // though it was set before the type change.
                Assert.Equal(new object[] { "MITSUBISHI", "MITSUBISHI", 683, false, false },
                    new object[] { added.DeviceType, added.Controller, added.Port, added.IsFTP, added.IsConnect });
                // The new fourth row shows the device unconnected.
                Assert.Equal(false, grid.Rows[3].Cells[6].Value);

                name = "Lathe1";
                // The duplicate is refused with a message, and no row is added.
                Assert.Equal(new[] { "Device Name is duplicate !" }, WithDialogs(() => Call(form, "btnAddDevice_Click"), fill));
                Assert.Equal(4, grid.Rows.Count);

                // The current cell selects the device to delete, and WithDialogs answers the
                // confirmation with Yes.
                grid.CurrentCell = grid.Rows[3].Cells[1];
                Assert.Equal(new[] { "Are you sure you want to delete Mill5 ?" }, WithDialogs(() => Call(form, "btnDeleteDevice_Click")));
                Assert.Null(Stored("Mill5"));
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        [Fact]
        public void MainForm_ModifyDevice_RenamesTheSelectedDevice_StartRuntimeNeedsAConnectedOne()
        {
            UseSettingsCopy();
            using (var form = new MainForm())
            {
                Call(form, "Form1_Load");
                var grid = Field<DataGridView>(form, "dgvDeviceList");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                object[] shown = null;
                Action<Form> rename = dialog =>
                {
                    var device = (FrmDevice)dialog;
                    shown = new object[] { device.DeviceType, device.Controller, device.DevicePort };
                    device.DeviceName = "Lathe7";
                    device.DevicePort = 684;
                    Call(device, "btnSave_Click");
                };
                Assert.Empty(WithDialogs(() => Call(form, "btnModifyDevice_Click"), rename));
                // The port comes back as a decimal, 683m, not an int.
                Assert.Equal(new object[] { "MITSUBISHI", "Standard", 683m }, shown);
                Assert.Null(Stored("Lathe1"));
                MelraTixSetXml.MelraTixDevice renamed = Stored("Lathe7");
                // The connect state and the stored image name survive the rename.
                Assert.Equal(new object[] { 684, true, "lathe.png" }, new object[] { renamed.Port, renamed.IsConnect, renamed.ImgFileName });
                Assert.Equal("Lathe7", grid.Rows[0].Cells[1].Value);

                grid.Rows[0].Cells[0].Value = false;
                grid.Rows[1].Cells[0].Value = false;
                // Rows 0 and 1 were the connected ones, so once both are cleared no device is
                // connected and the runtime does not start.
                Assert.Equal(new[] { "Please at least connect to one device !" }, WithDialogs(() => Call(form, "btnStart_Click")));
            }
        }

        [Fact]
        public void SettingHelper_InsertUpdateDelete_KeepPlugInSetAndImageName()
        {
            string path = UseSettingsCopy();
            var helper = new MelraTixSettingHelper();
            Assert.True(helper.InsertMelraTixDevice(new MelraTixSetXml.MelraTixDevice { DeviceName = "New5", DeviceType = "MITSUBISHI", Controller = "MITSUBISHI", IP = "127.0.0.1", Port = 683 }));
            Assert.Equal(683, Stored("New5").Port);

            var lathe = Stored("Lathe1");
            lathe.DeviceName = "Lathe9";
            lathe.ImgFileName = null;
            lathe.IsConnect = false;
            // The update finds the device by its old name; a null image name keeps the stored one,
            // and the cleared connect flag is saved.
            Assert.True(helper.UpdateMelraTixDevice(lathe, "Lathe1"));
            Assert.Null(Stored("Lathe1"));
            Assert.Equal("lathe.png", Stored("Lathe9").ImgFileName);
            Assert.False(Stored("Lathe9").IsConnect);
            // An old name that does not exist is refused.
            Assert.False(helper.UpdateMelraTixDevice(lathe, "Nobody"));

            Assert.True(helper.DeleteMelraTixDevice("New5"));
            MelraTixSetXml saved = new MelraTixSettingHelper().GetMelraTixSetting();
            Assert.Equal(new[] { "Lathe9", "Mill2", "Spare3" }, saved.DeviceList.Select(d => d.DeviceName));
            // The plug-in settings and Mill2's FTP fields come through all the saves unchanged.
            Assert.Equal(new object[] { 5800, "conn", "write" }, new object[] { saved.PlugInSet.StartXmlPort, saved.PlugInSet.ConnectPwd, saved.PlugInSet.WritePwd });
            Assert.Equal(new object[] { true, "user", "pass" }, new object[] { saved.DeviceList[1].IsFTP, saved.DeviceList[1].FTPUserName, saved.DeviceList[1].FTPPassword });
            File.Delete(path);
        }

        [Fact]
        public void SettingHelper_WithoutASettingsFile_ReadsNoDeviceAndSavesNothing()
        {
            UseSettingsCopy();
            // An empty registry path means no settings file, so reads give no devices and writes
            // return false.
            SetSettingsPath("");
            var helper = new MelraTixSettingHelper();
            Assert.Empty(helper.GetMelraTixSetting().DeviceList);
            Assert.False(helper.InsertMelraTixDevice(new MelraTixSetXml.MelraTixDevice { DeviceName = "New5" }));
            Assert.False(helper.DeleteMelraTixDevice("Lathe1"));
        }

        /// <summary>
        /// The maximum name length is 10: an 11-character name is refused, a 10-character one
        /// saved, and an IP with three parts is refused.
        /// </summary>
        [Theory]
        [InlineData("", "127.0.0.1", "Device name can not be null !")]
        [InlineData("Name456789A", "127.0.0.1", "The max length of Device Name is 10 !")]
        [InlineData("Name", "127.0.1", "IP format is wrong !")]
        [InlineData("Name456789", "127.0.0.1", null)]
        public void FrmDevice_Save_ChecksNameAndIP(string name, string ip, string warning)
        {
            _ = Xvfb.Value;
            using (var form = new FrmDevice(Catalog()))
            {
                form.DeviceName = name;
                form.DeviceIP = ip;
                string[] messages = WithDialogs(() => Call(form, "btnSave_Click"));
                Assert.Equal(warning == null ? new string[0] : new[] { warning }, messages);
                // Only a successful save sets OK; a warning leaves None, so the dialog stays open.
                Assert.Equal(warning == null ? DialogResult.OK : DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void FrmDevice_Save_RefusesACommaInTheModuleInfo()
        {
            _ = Xvfb.Value;
            using (var form = new FrmDevice(Catalog()))
            {
                form.DeviceName = "Name";
                form.DeviceIP = "127.0.0.1";
                form.DeviceType = "SIEMENS-OPC";
                // The OPC password box lives inside the module info control, and a comma there is
                // refused.
                Field<TextBox>(form.UscModuleInfo, "txtOpcPassword").Text = "pass,word";
                Assert.Equal(new[] { "Module info can not contain ',' !" }, WithDialogs(() => Call(form, "btnSave_Click")));
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void FrmDevice_Type_ChoosesPanelPortAndVelvitraDriver()
        {
            _ = Xvfb.Value;
            using (var form = new FrmDevice(Catalog()))
            {
                var panel = Field<Panel>(form, "palParam");
                form.DeviceType = "SIEMENS-OPC";
                // Choosing SIEMENS-OPC sets port 4840 and leaves the module info control as the
                // panel's only control.
                Assert.Equal(4840m, form.DevicePort);
                Assert.Same(form.UscModuleInfo, panel.Controls.Cast<Control>().Single());
                form.FtpAccount = "ssh";
                Assert.Equal("ssh", form.UscModuleInfo.FtpAccount);
                // The FTP account passes through to module info, but FTP stays off.
                Assert.False(form.IsFtp);

                // Preset so the test can check that changing the type clears it.
                form.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo = "<PlcMapping />";
                form.DeviceType = "VELVITRA";
                form.Controller = "LSV2 640";
                Assert.Same(form.UscPlcMapping, panel.Controls.Cast<Control>().Single());
                // The controller text "LSV2 640" selects VelvitraType.LSV2_640.
                Assert.Equal(VelvitraType.LSV2_640, form.UscPlcMapping.FrmHeidPlcMapping.ControllerType);
                Assert.Equal("", form.UscPlcMapping.FrmHeidPlcMapping.ModuleInfo);
                Assert.Equal("", form.FtpAccount);
            }
        }

        [Fact]
        public void PlcMapping_ModuleInfo_RoundTrip()
        {
            _ = Xvfb.Value;
            using (var form = new FrmHeidPlcMapping())
            {
                var mapping = new PlcMapping();
                mapping.Alarm.InnerText = "M100";
                mapping.SpindleSpeed.ParType = "2";
                // The mapping is loaded through the serialized XML, just as the device form passes
                // it.
                form.ModuleInfo = XmlParser.Serialize(mapping);

                var grid = Field<DataGridView>(form, "dgvPlcMapping");
                // Rows are found by the name in column 0; column 1 holds the address and column 4
                // the reverse flag.
                DataGridViewRow partCount = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "PartCount");
                partCount.Cells[1].Value = "D200";
                partCount.Cells[4].Value = "True";
                Call(form, "btnSave_Click");

                PlcMapping saved = XmlParser.Deserialize<PlcMapping>(form.ModuleInfo);
                // Emg was never set and reads back as "0".
                Assert.Equal(new[] { "M100", "2", "D200", "True", "0" },
                    new[] { saved.Alarm.InnerText, saved.SpindleSpeed.ParType, saved.PartCount.InnerText, saved.PartCount.DataReverse, saved.Emg.ParValue });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
