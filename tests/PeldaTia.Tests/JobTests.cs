/*
 * Drives PeldaTia's main window through a Window helper, with one test per job, against a
 * DeviceStandIn loaded with peldatia.regs. Tests click buttons, set text and choose radio buttons
 * by control name. They then check labels, tab lists and the text Ui.TakeMessages returns, and
 * they confirm writes by reading registers back over the window's mbtcp connection. Most tests
 * first connect over TCP and read the device so the window holds its values. The diagnostics tests
 * then unlock the administrator panel with the service password. Dispose closes the window before
 * the device.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.Shared;
using Xunit;

namespace PeldaTia.Tests
{
    /// <summary>
    /// One test per job of PeldaTia's window, against the device stand-in holding peldatia.regs (a
    /// device with modules A, B and C at unit id 10) on /dev/ttyUSB94 and a TCP port.
    /// </summary>
    public class JobTests : IDisposable
    {
        private readonly DeviceStandIn device = new DeviceStandIn("peldatia.regs", 94, "--rtu", 10);
        private readonly Window window = new Window();

        public void Dispose()
        {
            window.Dispose();
            device.Dispose();
        }

        /// <summary>
        /// Connects over TCP and reads the device. It fails at once unless the status label reports
        /// a good read, so later checks never run on an unread window.
        /// </summary>
        private void ConnectTcpAndRead()
        {
            window.ConnectTcp(device);
            window.Click("btnReadModValues");
            Assert.Equal("lesen ok", window.Text("lblMBStatus"));
        }

        /// <summary>
        /// Opens the password panel from the administrator menu item and enters the window's own
        /// JMPASS_SERVICE value, so the diagnostics tests can reach their buttons.
        /// </summary>
        private void UnlockDiagnostics()
        {
            Ui.Run(() => window.Get<ToolStripMenuItem>("mneItemAdmin").PerformClick());
            window.SetText("txtbxPass", window.Get<string>("JMPASS_SERVICE"));
            window.Click("btnDiagPass");
        }

        [Fact]
        public void StartsWithTheXmlFileSelectionAndTheDeviceAndModuleATabs()
        {
            Ui.Run(() =>
            {
                Assert.True(window.Get<RadioButton>("rdbtnFileConfig").Checked);
                Assert.True(window.Get<GroupBox>("grpFileConfig").Visible);
                Assert.False(window.Get<GroupBox>("grpConnect").Visible);
                Assert.NotNull(window.Get<ToolStripStatusLabel>("lblStatusConnection").Image);
                // The device's serial port must appear among the ports the window lists.
                Assert.Contains(device.PortName, window.Get<ComboBox>("cbxComPort").Items.Cast<string>());
            });
            // At start only module A's tab shows beside the device tab.
            Assert.Equal(new[] { "Gerät", "Modul A" }, window.Tabs());
        }

        [Fact]
        public void ChoosingXmlRtuOrTcpShowsItsGroupInThePlaceOfTheRtuGroup()
        {
            // Connecting first shows that choosing the file configuration also disconnects, as the
            // button text and status label then report.
            window.ConnectTcp(device);
            window.Choose("rdbtnFileConfig");
            window.Choose("rdbtnModTCP");
            Assert.Equal("verbinden", window.Text("btnStdConnect"));
            Assert.Equal("getrennt", Ui.Run(() => window.Get<ToolStripStatusLabel>("lblStatusConnection").Text));
            Ui.Run(() =>
            {
                Assert.True(window.Get<GroupBox>("grpModTCP").Visible);
                // The TCP group takes the RTU group's place on the form, so both sit at one
                // location and only one of them is visible.
                Assert.Equal(window.Get<GroupBox>("grpModRTU").Location, window.Get<GroupBox>("grpModTCP").Location);
                Assert.False(window.Get<GroupBox>("grpModRTU").Visible || window.Get<GroupBox>("grpFileConfig").Visible);
                Assert.True(window.Get<GroupBox>("grpConnect").Visible);
                // The device name is locked while a connection mode is chosen and becomes editable
                // again in file mode.
                Assert.False(window.Get<TextBox>("txtMainDevName").Enabled);
            });
            // In a connection mode, before any read, only the device tab shows.
            Assert.Equal(new[] { "Gerät" }, window.Tabs());

            window.Choose("rdbtnModRTU");
            Ui.Run(() =>
            {
                Assert.True(window.Get<GroupBox>("grpModRTU").Visible);
                Assert.False(window.Get<GroupBox>("grpModTCP").Visible);
                Assert.True(window.Get<Button>("btnStdConnect").Enabled);
            });

            window.Choose("rdbtnFileConfig");
            Ui.Run(() =>
            {
                Assert.True(window.Get<GroupBox>("grpFileConfig").Visible);
                Assert.False(window.Get<GroupBox>("grpModRTU").Visible || window.Get<GroupBox>("grpConnect").Visible);
                Assert.True(window.Get<TextBox>("txtMainDevName").Enabled);
            });
            Assert.Equal(new[] { "Gerät", "Modul A" }, window.Tabs());
        }

        [Fact]
        public void ConnectsAndDisconnectsOverTcp()
        {
            window.ConnectTcp(device);
            Assert.Equal("trennen", window.Text("btnStdConnect"));
            Assert.Equal("verbunden: 127.0.0.1", Ui.Run(() => window.Get<ToolStripStatusLabel>("lblStatusConnection").Text));
            Assert.True(Ui.Run(() => window.Get<Button>("btnReadModValues").Enabled));
            // A serial adapter plugged in or out (WM_DEVICECHANGE) leaves Connect to the address fields.
            Message deviceChange = Ui.Run(() => Message.Create(window.Form.Handle, 537, IntPtr.Zero, IntPtr.Zero));
            // Call invokes the form's WndProc directly with the device-change message.
            window.Call("WndProc", deviceChange);
            Assert.True(Ui.Run(() => window.Get<Button>("btnStdConnect").Enabled));

            window.Click("btnStdConnect");
            Assert.Equal("verbinden", window.Text("btnStdConnect"));
            Assert.Equal("getrennt", Ui.Run(() => window.Get<ToolStripStatusLabel>("lblStatusConnection").Text));
            Assert.False(Ui.Run(() => window.Get<Button>("btnReadModValues").Enabled));
            // With the port field empty, the next device change must leave Connect disabled, so
            // the button follows the address fields and not the connection.
            window.SetText("txtPort", "");
            window.Call("WndProc", deviceChange);
            Assert.False(Ui.Run(() => window.Get<Button>("btnStdConnect").Enabled));
        }

        [Fact]
        public void ConnectsReadsAndDisconnectsOverTheSerialLine()
        {
            window.ConnectRtu(device);
            Assert.Equal("verbunden: " + device.PortName, Ui.Run(() => window.Get<ToolStripStatusLabel>("lblStatusConnection").Text));

            window.Click("btnReadModValues");
            // The serial read shows a message that names the serial component, and the test takes
            // and checks it.
            Assert.Contains("WSMBS Modbus Master RTU/ASCII Component", Ui.TakeMessages());
            Assert.Equal("123456", window.Text("lblVSerial"));
            Assert.Equal("1.253", window.Text("lblVFirmware"));

            window.Click("btnStdConnect");
            Assert.Equal("verbinden", window.Text("btnStdConnect"));
            // After disconnecting, only the device tab remains.
            Assert.Equal(new[] { "Gerät" }, window.Tabs());
        }

        [Fact]
        public void ReadsTheDeviceConfigurationIntoTheWindow()
        {
            ConnectTcpAndRead();
            Assert.Equal("123456", window.Text("lblVSerial"));
            Assert.Equal("PeldaTia Stand-in", window.Text("txtMainDevName"));
            Assert.Equal("Bezug", window.Text("txtMainTxtPos"));
            Assert.Equal("100", window.Text("cbxMainSecU2"));
            Assert.Equal("115200", window.Text("cbxBaudrate"));
            Assert.Equal("30", window.Text("txtMainSSaver"));
            Assert.Equal("1010", window.Text("txtMainDefPage"));
            // Convert.ToString formats with the current culture, so the expected text matches the
            // label under any culture the tests run in.
            Assert.Equal(Convert.ToString(new DateTime(2024, 3, 1, 12, 0, 0)), window.Text("lblClockDevice"));
            Ui.Run(() =>
            {
                // The read selects device type index 1 and locks the type combo box.
                Assert.Equal(1, window.Get<ComboBox>("cbxMainDevTyp").SelectedIndex);
                Assert.False(window.Get<ComboBox>("cbxMainDevTyp").Enabled);
                Assert.Equal(5, window.Get<NumericUpDown>("nudDelay").Value);
                Assert.True(window.Get<Button>("btnWriteModValues").Enabled);
            });
            // The device type that was read brings in the tabs of modules B and C.
            Assert.Equal(new[] { "Gerät", "Modul A", "Modul B", "Modul C" }, window.Tabs());
        }

        [Fact]
        public void WritesTheDeviceConfigurationAndStoresIt()
        {
            ConnectTcpAndRead();
            window.SetText("txtMainDevName", "Halle 2");
            window.SetText("txtMainSSaver", "15");
            window.SetText("cbxMainPriU1", "20000");
            // Parity index 2 is read back below as "Odd".
            Ui.Run(() => window.Get<ComboBox>("cbxParity").SelectedIndex = 2);
            window.Click("btnWriteModValues");
            Assert.Equal("Information: Werte erfolgreich geschrieben.\n", Ui.TakeMessages());
            // Register 60005 must hold 0x0203 after a successful write.
            Assert.Equal(0x0203, window.ReadRegister("mbtcp", 60005));

            // Clearing the name before reading again proves the values come back from the device
            // and not from the text boxes.
            window.SetText("txtMainDevName", "");
            window.Click("btnReadModValues");
            Assert.Equal("Halle 2", window.Text("txtMainDevName"));
            Assert.Equal("15", window.Text("txtMainSSaver"));
            Assert.Equal("20000", window.Text("cbxMainPriU1"));
            Assert.Equal("Odd", window.Text("cbxParity"));
        }

        [Fact]
        public void TheDeviceTypeShowsModulesBAndCForTwelveChannels()
        {
            // Changing the device type alone, with no connection, adds or removes the B and C
            // tabs.
            Ui.Run(() => window.Get<ComboBox>("cbxMainDevTyp").SelectedIndex = 3);
            Assert.Equal(new[] { "Gerät", "Modul A", "Modul B", "Modul C" }, window.Tabs());
            Ui.Run(() => window.Get<ComboBox>("cbxMainDevTyp").SelectedIndex = 2);
            Assert.Equal(new[] { "Gerät", "Modul A" }, window.Tabs());
        }

        [Fact]
        public void ReadsAndWritesModulesABAndC()
        {
            ConnectTcpAndRead();
            foreach (string module in new[] { "A", "B", "C" })
            {
                UCModule uc = window.Get<UCModule>("ucModule" + module);
                // A module's fields stay locked until that module has been read.
                Assert.False(Ui.Run(() => uc.txtModName.Enabled));
                window.Click(uc.btnRead);
                Ui.Run(() =>
                {
                    // Each module holds the same values apart from its name and its L4 channel
                    // name.
                    Assert.Equal("Modul " + module, uc.txtModName.Text);
                    Assert.Equal(module + "-L4", uc.txtChanNameL4.Text);
                    Assert.Equal("200", uc.cbxCurPriL2.Text);
                    Assert.Equal("1", uc.cbxCurSecL3.Text);
                    Assert.Equal(3, uc.cbxURefL4.SelectedIndex);
                    Assert.Equal("140", uc.txtCurLimitMaxL4.Text);
                    Assert.Equal("207", uc.txtVolLimitMinL2.Text);
                    Assert.Equal(60, uc.nudAverageTime.Value);
                    Assert.True(uc.chkI.Checked && uc.chkW.Checked && !uc.chkU.Checked);
                    Assert.True(uc.txtModName.Enabled && uc.btnWrite.Enabled);

                    uc.txtModName.Text = "Einspeisung " + module;
                    uc.txtCurLimitMaxL1.Text = "99";
                    uc.cbxURefL1.SelectedIndex = 3;
                    uc.chkU.Checked = true;
                });
                window.Click(uc.btnWrite);
                Assert.Equal("Information: Werte erfolgreich geschrieben.\n", Ui.TakeMessages());

                // Emptying the name before the read shows the written values came back from the
                // device.
                Ui.Run(() => uc.txtModName.Text = "");
                window.Click(uc.btnRead);
                Ui.Run(() =>
                {
                    Assert.Equal("Einspeisung " + module, uc.txtModName.Text);
                    Assert.Equal("99", uc.txtCurLimitMaxL1.Text);
                    Assert.Equal(3, uc.cbxURefL1.SelectedIndex);
                    Assert.True(uc.chkU.Checked);
                });
            }
        }

        [Fact]
        public void SavesSavesAsMasterAndOpensConfigurationFiles()
        {
            // A GUID in N format makes the folder unique, and the finally block deletes it with
            // its contents.
            string folder = Path.Combine(Path.GetTempPath(), "peldatia-xml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                UCModule uc = window.Get<UCModule>("ucModuleA");
                Ui.Run(() =>
                {
                    window.Get<TextBox>("txtMainDevName").Text = "Halle 2";
                    uc.txtChanNameL1.Text = "Kühlung 1";
                    uc.cbxCurPriL1.Text = "250";
                });
                // The name follows the PLM200_SET_xxxxxx.XML form that the save dialog's file
                // check demands.
                string file = Path.Combine(folder, "PLM200_SET_000001.XML");
                window.AnswerFileDialog(file);
                window.Click("btnSaveXml");
                Assert.Equal("Information: Konfiguration gespeichert.\n", Ui.TakeMessages());
                string xml = File.ReadAllText(file);
                // Text values are stored percent-encoded: the space in "Halle 2" becomes %20, and
                // below, "ü" becomes its UTF-8 bytes %C3%BC.
                Assert.Contains("<SYSTEM_NAME>Halle%202</SYSTEM_NAME>", xml);
                Assert.Contains("<I1_PRI>250</I1_PRI>", xml);

                // A master file keeps the transformer ratios it had, not this device's.
                Ui.Run(() => uc.cbxCurPriL1.Text = "500");
                string master = Path.Combine(folder, "PLM200_SET_MASTER.XML");
                window.AnswerFileDialog(master);
                window.Click("btnSaveMasterXml");
                Assert.Equal("Information: Konfiguration gespeichert.\n", Ui.TakeMessages());
                Assert.Contains("<C1_NAME>K%C3%BChlung%201</C1_NAME>", File.ReadAllText(master));
                Assert.Contains("<I1_PRI>250</I1_PRI>", File.ReadAllText(master));

                Ui.Run(() =>
                {
                    window.Get<TextBox>("txtMainDevName").Text = "";
                    uc.txtChanNameL1.Text = "";
                    uc.cbxCurPriL1.Text = "";
                });
                window.AnswerFileDialog(file);
                window.Click("btnOpenXml");
                // Opening must raise no message at all.
                Assert.Equal("", Ui.TakeMessages());
                Assert.Equal("Halle 2", window.Text("txtMainDevName"));
                Assert.Equal("Kühlung 1", Ui.Run(() => uc.txtChanNameL1.Text));
                Assert.Equal("250", Ui.Run(() => uc.cbxCurPriL1.Text));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void OpensAConfigurationFileWhileConnectedKeepingTheDevicesTransformers()
        {
            string file = Path.Combine(Path.GetTempPath(), "PLM200_SET_" + Guid.NewGuid().ToString("N") + ".XML");
            UCModule uc = window.Get<UCModule>("ucModuleB");
            // Reading module B from the device gives it the device's primary current, 200.
            ConnectTcpAndRead();
            window.Click(uc.btnRead);
            // Switching to the file configuration drops the connection before the edited values
            // are saved.
            window.Choose("rdbtnFileConfig");
            Ui.Run(() => { uc.txtChanNameL2.Text = "Lueftung"; uc.cbxCurPriL2.Text = "1000"; });
            window.AnswerFileDialog(file);
            window.Click("btnSaveXml");
            // The save message is taken but not checked here.
            Ui.TakeMessages();
            try
            {
                // Reconnecting and re-reading restore the device's values, so the file's 1000 can
                // be told apart from the device's 200.
                ConnectTcpAndRead();
                window.Click(uc.btnRead);
                window.AnswerFileDialog(file);
                // btnOpenModValues loads the file into the connected window. The channel name
                // comes from the file, while the primary current stays the device's 200 and the
                // device type is unchanged.
                window.Click("btnOpenModValues");
                Ui.Run(() =>
                {
                    Assert.Equal("Lueftung", uc.txtChanNameL2.Text);
                    Assert.Equal("200", uc.cbxCurPriL2.Text);
                    Assert.Equal(1, window.Get<ComboBox>("cbxMainDevTyp").SelectedIndex);
                });
                // Writing and then re-reading shows that the name taken from the file reached the
                // device.
                window.Click(uc.btnWrite);
                Assert.Equal("Information: Werte erfolgreich geschrieben.\n", Ui.TakeMessages());
                Ui.Run(() => uc.txtChanNameL2.Text = "");
                window.Click(uc.btnRead);
                Assert.Equal("Lueftung", Ui.Run(() => uc.txtChanNameL2.Text));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SwitchesSimulationOnAndOffPerModuleWithoutTouchingTheNextRegister()
        {
            ConnectTcpAndRead();
            UnlockDiagnostics();
            // Each module's simulation switch has its own base register: A at 21000, B at 22000, C
            // at 23000.
            foreach (var module in new[] { Tuple.Create("A", (ushort)21000), Tuple.Create("B", (ushort)22000), Tuple.Create("C", (ushort)23000) })
            {
                window.Click("btnSimuActivation" + module.Item1);
                Assert.Equal("Simulation deaktivieren", window.Text("btnSimuActivation" + module.Item1));
                Assert.Equal(1, window.ReadRegister("mbtcp", module.Item2));
                // Switching on also leaves 0x0203 in register 60005, the same value a
                // configuration write leaves.
                Assert.Equal(0x0203, window.ReadRegister("mbtcp", 60005));

                window.Click("btnSimuActivation" + module.Item1);
                Assert.Equal("Simulation aktivieren", window.Text("btnSimuActivation" + module.Item1));
                Assert.Equal(0, window.ReadRegister("mbtcp", module.Item2));
                // Switching off writes 0 to the base register only; base + 1 still reads 1, which
                // for module A is register 21001.
                Assert.Equal(1, window.ReadRegister("mbtcp", (ushort)(module.Item2 + 1)));
            }
            // No message may appear during any switch.
            Assert.Equal("", Ui.TakeMessages());
        }

        [Fact]
        public void TheModbusTestDialogShowsTheModulesValuesWithTheirRegisters()
        {
            ConnectTcpAndRead();
            UnlockDiagnostics();
            string[][] rows = null;
            // Handles the dialog the test button opens. It reads only the first appearance and
            // copies the rows as text before the dialog closes.
            Ui.OnDialog = form =>
            {
                if (rows != null) return;
                rows = ((ListView)form.Controls.Find("lvValues", true)[0]).Items.Cast<ListViewItem>()
                    .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
                // BeginInvoke queues Close to run after the handler returns, rather than closing
                // the form from inside the handler.
                form.BeginInvoke((Action)form.Close);
            };
            window.Click("btnSimuTestB");
            // Each row is one value, with registers two apart: row 4 is 2000 + 4 × 2 = 2008 and
            // row 32 is 2000 + 32 × 2 = 2064, so 33 rows span 2000 to 2064.
            Assert.Equal(33, rows.Length);
            // Expected numbers go through Convert.ToString so the decimal separator follows the
            // current culture.
            Assert.Equal(new[] { "2000", "Spannung L1-N", Convert.ToString(230.1f), "V" }, rows[0]);
            Assert.Equal(new[] { "2008", "Strom L1", Convert.ToString(21f), "A" }, rows[4]);
            Assert.Equal(new[] { "2064", "Leistungsfaktor gesamt", Convert.ToString(0.98f), "" }, rows[32]);
        }

        [Fact]
        public void ResetButtonsAndFactoryDefaultsSendTheirCommands()
        {
            ConnectTcpAndRead();
            UnlockDiagnostics();
            // Pairs each button with the value it must leave in register 60005. Within a group the
            // low byte runs 00, 01, 02 for modules A, B and C, and the S button in the last group
            // takes 03.
            var commands = new[]
            {
                Tuple.Create("btnResEnergyA", 0x1100), Tuple.Create("btnResEnergyB", 0x1101), Tuple.Create("btnResEnergyC", 0x1102),
                Tuple.Create("btnResMinMaxA", 0x1200), Tuple.Create("btnResMinMaxB", 0x1201), Tuple.Create("btnResMinMaxC", 0x1202),
                Tuple.Create("btnResLimitA", 0x1300), Tuple.Create("btnResLimitB", 0x1301), Tuple.Create("btnResLimitC", 0x1302),
                Tuple.Create("btnResetDefA", 0x0300), Tuple.Create("btnResetDefB", 0x0301), Tuple.Create("btnResetDefC", 0x0302),
                Tuple.Create("btnResetDefS", 0x0303),
            };
            foreach (var command in commands)
            {
                window.Click(command.Item1);
                // Each click must overwrite 60005, so a button that sent nothing would leave the
                // previous value in place and fail the check.
                Assert.Equal(command.Item2, window.ReadRegister("mbtcp", 60005));
            }
            Assert.Equal("", Ui.TakeMessages());
        }

        [Fact]
        public void SetsTheDeviceClockToThePcsTime()
        {
            ConnectTcpAndRead();
            // Seconds since 1970 from the local clock, taken before the click so the value set can
            // only be equal or later.
            uint before = (uint)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
            window.Click("btnSetClock");
            // Registers 108 and 109 hold the time low word first, and each is cut to its 16 bits
            // before combining. For example, 0x5678 in 108 and 0x1234 in 109 give 0x12345678.
            uint set = (ushort)window.ReadRegister("mbtcp", 108) | (uint)(ushort)window.ReadRegister("mbtcp", 109) << 16;
            // Allows five seconds between taking the PC time and the device receiving it.
            Assert.InRange(set, before, before + 5);
            // Setting the clock also leaves 0x2000 in register 60004.
            Assert.Equal(0x2000, window.ReadRegister("mbtcp", 60004));
            Assert.NotEqual(Convert.ToString(new DateTime(2024, 3, 1, 12, 0, 0)), window.Text("lblClockDevice"));
        }

        [Fact]
        public void TheAdministratorMenuUnlocksTheDiagnosticsWithItsPassword()
        {
            var opening = new System.ComponentModel.CancelEventArgs();
            // Calls the menu's Opening handler directly with a fresh CancelEventArgs; before
            // unlocking, the handler lets the menu open.
            window.Call("ctMnuAdmin_Opening", window.Get<ContextMenuStrip>("ctMnuAdmin"), opening);
            Assert.False(opening.Cancel);
            Ui.Run(() => window.Get<ToolStripMenuItem>("mneItemAdmin").PerformClick());
            Assert.True(Ui.Run(() => window.Get<Panel>("panelDiagPass").Visible));

            window.SetText("txtbxPass", "falsch");
            window.Click("btnDiagPass");
            // A wrong password gives an error message and adds no diagnostics tab.
            Assert.Equal("Fehler: Passwort falsch.\n", Ui.TakeMessages());
            Assert.DoesNotContain("Diagnose", window.Tabs());

            // The user password also unlocks: the diagnostics tab is appended last and the
            // password panel hides.
            window.SetText("txtbxPass", window.Get<string>("JMPASS_USER"));
            window.Click("btnDiagPass");
            Assert.Equal("Diagnose", window.Tabs().Last());
            Assert.False(Ui.Run(() => window.Get<Panel>("panelDiagPass").Visible));
            // Reuses the same args object; once unlocked, the handler sets Cancel, so the menu no
            // longer opens.
            window.Call("ctMnuAdmin_Opening", window.Get<ContextMenuStrip>("ctMnuAdmin"), opening);
            Assert.True(opening.Cancel);
        }
    }
}
