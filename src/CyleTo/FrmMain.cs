/*
 * Runs the main window of a configuration tool that talks Modbus to a CyleTo module over a serial
 * (RTU) link or a TCP link. Each handler picks its transport by checking which connection group
 * box is visible, so most actions come as an RTU variant and a TCP variant. Values flow through
 * cyletoValues: a read calls a cyleto get method and then GetCyleToValues, and a write fills
 * cyletoValues from the controls, passes it on with SetCyleToValues and then calls a put method.
 * After connecting, btnReadConfig_Click does the central work: it reads the settings and device
 * info, enables the controls and sets the firmware buttons that BrowseFw, btnFwErase_Click and
 * btnFlash_Click then use in turn. A service password adds the diagnostics options and the
 * production tab.
 */
using CyleTo.Properties;
using Modbus.RTU;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace CyleTo
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// btnDiagPass_Click compares the password box with this field, and only an exact,
        /// case-sensitive match unlocks the diagnostics options and production mode.
        /// </summary>
        private String JMPASS_SERVICE = "<SERVICE_PASSWORD>";

        /// <summary>
        /// Module object shared by all handlers. It receives cyletoValues through SetCyleToValues
        /// before writes and returns read results through GetCyleToValues. It also holds
        /// active_firmware and the image size constants that the firmware handlers use.
        /// </summary>
        private CyleTo cyleto;
        /// <summary>
        /// Working copy of the module values, used to fill the controls and written back from them.
        /// Reads replace it with GetCyleToValues. Writes fill its fields from the controls and then
        /// pass it on, so every field a write should send must be set before SetCyleToValues is
        /// called.
        /// </summary>
        private CyleToValues cyletoValues = new CyleToValues();

        /// <summary>
        /// Serial transport. The handlers test the static ModbusRTU.connected flag, not this
        /// instance, to learn whether a serial link is open.
        /// </summary>
        private ModbusRTU mbrtu;
        /// <summary>
        /// TCP transport, tested through the static ModbusTCP.connected flag. The connect branch of
        /// btnStdConnect_Click only runs when neither link is open, and switching transports closes
        /// the other one first, so at most one link is open.
        /// </summary>
        private ModbusTCP mbtcp;

        // Firmware-Image
        private string fw_prefix = "";
        /// <summary>
        /// Cleared at the start of every BrowseFw call and set only after an image passes the size
        /// and id checks. btnReadConfig_Click enables Flash only while it is true.
        /// </summary>
        private bool fw_ready = false;
        /// <summary>
        /// The whole firmware file as read from disk, header included. btnFlash_Click sends it
        /// starting at offset 0.
        /// </summary>
        private byte[] image;
        /// <summary>
        /// Header of image split into 32-bit words by BrowseFw. Word 0 is compared with the
        /// device's image id, and words 2 and 7 give the flash start address.
        /// </summary>
        private UInt32[] img_hdr;

        /// <summary>
        /// Mirrors the module's simulation state. Each configuration read sets it from
        /// demoModusActivated, and each successful toggle flips it, so the next toggle always sends
        /// its negation.
        /// </summary>
        private bool flagDemo = false;
        /// <summary>
        /// Set by the service password. From then on, btnReadConfig_Click starts the measuring
        /// timer after each read.
        /// </summary>
        private bool flagProduction = false;
        /// <summary>
        /// Read together with flagProduction to decide whether the measuring timer starts after a
        /// configuration read.
        /// </summary>
        private bool flagOnlyReadable = false;

        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and can set labels directly. It also
        /// means a slow Modbus read in Tick holds up the window for that time.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Creates the controls, the module object and both transports, and prepares the one-second
        /// measuring timer without starting it. No link is opened until btnStdConnect_Click.
        /// </summary>
        public FrmMain()
        {
            // Must come first, because the lines below use the controls and the components
            // container it creates, and the timer is registered in that container.
            InitializeComponent();

            cyleto = new CyleTo();
            mbrtu = new ModbusRTU();
            mbtcp = new ModbusTCP();

            // Messwerte in der Fertigung zyklisch lesen
            timer = new System.Windows.Forms.Timer(components);
            // One read per second. The timer is created stopped, is started only by
            // btnReadConfig_Click in production or read-only mode, and is stopped on disconnect or
            // on a failed read.
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Sets up the start view: hides the product, production and diagnostics tabs, lists the
        /// serial ports, selects the default serial settings and then switches to RTU mode.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The limits tab appears after reading an EON module, production and diagnostics
            // after the unlock.
            tabMain.TabPages.Remove(tabALVAVEL);
            tabMain.TabPages.Remove(tabProduction);
            tabMain.TabPages.Remove(tabDiag);

            //serielle Schnittstellen im System suchen
            foreach (string s in SerialPort.GetPortNames())
                cbxComPort.Items.Add(s);

            // When no port is found, nothing is selected, and modbusRTU_Click below then leaves
            // the connect button disabled.
            if (cbxComPort.Items.Count > 0)
                cbxComPort.SelectedIndex = 0;

            // Standardverbindung: 115200 Baud, Even, 1 Stopbit
            cbxBaudrateCom.SelectedIndex = 5;
            cbxParityCom.SelectedIndex = 1;
            cbxStopbitsCom.SelectedIndex = 0;

            // Reuses the RTU option handler, so the start state matches a click on that option:
            // the RTU group is shown, the unit id is pushed to cyleto, and Connect is enabled only
            // when a port exists.
            modbusRTU_Click(sender, e);
        }

        /// <summary>
        /// Switches the window to RTU: closes an open TCP link, shows the RTU group and takes the
        /// unit id from the RTU field.
        /// </summary>
        private void modbusRTU_Click(object sender, EventArgs e)
        {
            // While TCP is connected, btnStdConnect_Click takes its disconnect branch, so this
            // call closes the link instead of opening one.
            if (ModbusTCP.connected)
                btnStdConnect_Click(sender, e);

            grpModbusTCP.Visible = false;
            grpModbusRTU.Visible = true;
            modbusRTU.Checked = true;
            modbusTCP.Checked = false;

            // RTU and TCP each have their own unit id field. Switching copies the one now shown
            // into the shared values, so the next request goes to that unit.
            cyletoValues.comValues.unitId = Convert.ToByte(nudUnitId.Value);
            cyleto.SetCyleToValues(cyletoValues);

            // Connect needs a port to open, so with an empty port list the button stays disabled.
            btnStdConnect.Enabled = cbxComPort.Items.Count > 0;
        }

        /// <summary>
        /// Mirror of modbusRTU_Click for TCP: closes an open serial link, shows the TCP group and
        /// takes the TCP unit id.
        /// </summary>
        private void modbusTCP_Click(object sender, EventArgs e)
        {
            if (ModbusRTU.connected)
                btnStdConnect_Click(sender, e);

            grpModbusRTU.Visible = false;
            // The TCP group moves to the RTU group's position, so both groups appear in the same
            // place.
            grpModbusTCP.Location = grpModbusRTU.Location;
            grpModbusTCP.Visible = true;
            modbusRTU.Checked = false;
            modbusTCP.Checked = true;

            cyletoValues.comValues.unitId = Convert.ToByte(nudUnitIdTcp.Value);
            cyleto.SetCyleToValues(cyletoValues);

            // For TCP, the IP and port fields decide whether Connect is enabled, not the serial
            // port list.
            CheckStatusContent();
        }

        /// <summary>
        /// Connects over the visible transport, or disconnects when connected. The serial settings
        /// are kept in connectingParams, which getCom tests for the default connection.
        /// </summary>
        private void btnStdConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // An open link of either kind makes this click a disconnect. Only when both are
                // closed does the click open a link for the visible transport.
                if (ModbusRTU.connected || ModbusTCP.connected)
                {
                    // The timer stops before the disconnect, so no tick reads over a link that is
                    // being closed.
                    timer.Stop();
                    if (ModbusRTU.connected)
                        mbrtu.disconnect();
                    if (ModbusTCP.connected)
                        mbtcp.disconnect();

                    btnStdConnect.Text = "verbinden";
                    lblStatusConnection.Image = Resources.disconnected;
                    lblStatusConnection.Text = "getrennt";
                    // After a disconnect, every control that needs the module is disabled and can
                    // only come back through a new configuration read.
                    btnReadConfig.Enabled = false;
                    checkControlElements(false);
                    btnSimuActivation.Enabled = false;
                    btnSimuTest.Enabled = false;
                    btnFwErase.Enabled = false;
                    btnBrowseFw.Enabled = false;
                    btnFlash.Enabled = false;
                }
                else if (grpModbusRTU.Visible)
                {
                    // With automatic detection ticked, FindSerialSettings first searches for a
                    // setting the module answers to and selects it in the lists. A false result
                    // ends the click without connecting.
                    if (cbModbusAuto.Checked && !FindSerialSettings())
                        return;

                    // The baud rate list items are the numbers themselves, so the selected item is
                    // converted directly. Stop bits are stored as list index plus one: index 0
                    // gives 1 and index 1 gives 2.
                    cyletoValues.connectingParams.baudrate = Convert.ToInt32(cbxBaudrateCom.SelectedItem);
                    cyletoValues.connectingParams.stopbits = Convert.ToInt16(cbxStopbitsCom.SelectedIndex + 1);
                    // The list holds None, Even, Odd: the parity is taken by its name.
                    cyletoValues.connectingParams.parity = (ParityRTU)Enum.Parse(typeof(ParityRTU), Convert.ToString(cbxParityCom.SelectedItem));
                    // The settings go to cyleto before the port opens, so they are in place for
                    // the reads that follow a successful connect.
                    cyleto.SetCyleToValues(cyletoValues);

                    // The port opens with a timeout of 1000. If connect returns false, the handler
                    // returns before the button caption and status label change, so both still
                    // show the disconnected state.
                    if (!mbrtu.connect(Convert.ToString(cbxComPort.SelectedItem), cyletoValues.connectingParams.baudrate,
                        cyletoValues.connectingParams.stopbits, cyletoValues.connectingParams.parity, 1000))
                        return;

                    btnStdConnect.Text = "trennen";
                    lblStatusConnection.Image = Resources.connected;
                    lblStatusConnection.Text = "verbunden: " + cbxComPort.Text;
                    btnReadConfig.Enabled = true;
                }
                else if (grpModbusTCP.Visible)
                {
                    // Port text that is too large for an int makes Convert.ToInt32 throw, and the
                    // catch below reports it like a failed connect. A connect that returns false
                    // is reported with the library's last error text.
                    if (!mbtcp.connect(txtIpAddress.Text, Convert.ToInt32(txtPort.Text), 1000))
                    {
                        errorModbusConnection(ModbusTCP.wsmbs.GetLastErrorString());
                        return;
                    }

                    btnStdConnect.Text = "trennen";
                    lblStatusConnection.Image = Resources.connected;
                    lblStatusConnection.Text = "verbunden: " + txtIpAddress.Text;
                    btnReadConfig.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing the settings or opening the link ends up here. Status
                // and button changes after the failing call are not reached.
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Automatic detection: tries in turn the baud rates, parities and stop bits that the
        /// serial lists offer, and shows the first setting with which the module answers in the
        /// lists. The port is closed again; false when no setting answers.
        /// </summary>
        private bool FindSerialSettings()
        {
            // The nesting tries every stop bit count for one parity, then every parity for one
            // baud rate, so the baud rate changes slowest. For example, 6 baud rates, 3 parities
            // and 2 stop bit entries give up to 36 settings, each opened with a timeout of 1000.
            Cursor.Current = Cursors.WaitCursor;
            foreach (object baudrate in cbxBaudrateCom.Items)
                foreach (object parity in cbxParityCom.Items)
                    for (short stopbits = 1; stopbits <= cbxStopbitsCom.Items.Count; stopbits++)
                    {
                        // A port that cannot be opened ends the whole search with false at once,
                        // and the remaining settings are not tried.
                        if (!mbrtu.connect(Convert.ToString(cbxComPort.SelectedItem), Convert.ToInt32(baudrate), stopbits,
                            (ParityRTU)Enum.Parse(typeof(ParityRTU), Convert.ToString(parity)), 1000))
                            return false;
                        // CheckConnection probes the module over the port just opened with the
                        // current setting.
                        bool answered = cyleto.CheckConnection(ref mbrtu);
                        // The port is closed whether the module answered or not, so
                        // btnStdConnect_Click can open it again with the chosen values.
                        mbrtu.disconnect();
                        if (answered)
                        {
                            // Selecting the found values in the lists is how the result is passed
                            // on: btnStdConnect_Click reads these same lists right after this
                            // method returns true.
                            cbxBaudrateCom.SelectedItem = baudrate;
                            cbxParityCom.SelectedItem = parity;
                            // Stop bits count from 1, so the list index is one less.
                            cbxStopbitsCom.SelectedIndex = stopbits - 1;
                            Cursor.Current = Cursors.Default;
                            return true;
                        }
                    }
            Cursor.Current = Cursors.Default;
            // Reached only after every combination was tried without an answer. The message shows
            // the library's last error text.
            errorModbusConnection(ModbusRTU.wsmbs.GetLastErrorString());
            return false;
        }

        /// <summary>
        /// Acts only while TCP is shown, so the hidden field cannot change the unit id of the
        /// active transport. After a change, the module controls stay disabled until the
        /// configuration is read from the new unit.
        /// </summary>
        private void nudUnitIdTcp_ValueChanged(object sender, EventArgs e)
        {
            if (grpModbusTCP.Visible)
            {
                cyletoValues.comValues.unitId = Convert.ToByte(nudUnitIdTcp.Value);
                cyleto.SetCyleToValues(cyletoValues);
                checkControlElements(false);
                btnSimuActivation.Enabled = false;
                btnSimuTest.Enabled = false;
            }
        }

        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            CheckStatusContent();
        }

        private void txtIpAddress_TextChanged(object sender, EventArgs e)
        {
            CheckStatusContent();
        }

        /// <summary>
        /// Connect is enabled only when both port and IP address are non-empty.
        /// </summary>
        private void CheckStatusContent()
        {
            if (txtPort.Text.Length > 0 && txtIpAddress.Text.Length > 0)
                btnStdConnect.Enabled = true;
            else
                btnStdConnect.Enabled = false;
        }

        /// <summary>
        /// KeyPress handler. Marking a key as handled drops it, so only digits and control keys
        /// such as backspace reach the box. Pasted text does not pass through KeyPress.
        /// </summary>
        private void allowOnlyDigits(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Shows the standard connection hint. Non-empty text is appended after a blank line, and
        /// an empty string shows the standard text alone.
        /// </summary>
        private void errorModbusConnection(string additionalError)
        {
            if (additionalError.Length > 0)
            {
                additionalError = "\n\n" + additionalError;
            }

            MessageBox.Show("Keine Verbindung zum CyleTo über Modbus.\nÜberprüfen Sie die Slave-Adresse und die anderen Verbindungsparameter." + additionalError, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Enables the elements that need a module read before, or disables them.
        /// </summary>
        private void checkControlElements(bool enable)
        {
            // The simulation and firmware buttons are not part of this set, so callers enable or
            // disable them separately.
            btnWriteConfig.Enabled = enable;
            btnParamJM.Enabled = enable;
            btnParamIxnono.Enabled = enable;
            btnParamALVAVEL.Enabled = enable;

            // Parameter
            btnParaRead.Enabled = enable;
            btnParaWrite.Enabled = enable;
            nudAvgTime.Enabled = enable;
            btnSize2.Enabled = enable;
            btnSize3.Enabled = enable;

            // Kommunikation
            btnComRead.Enabled = enable;
            btnComWrite.Enabled = enable;

            // Fertigung
            btnParaReadProd.Enabled = enable;
            btnParaWriteProd.Enabled = enable;
            btn100A.Enabled = enable;
            btn150A.Enabled = enable;
            btn200A.Enabled = enable;
            btn250A.Enabled = enable;
            btn300A.Enabled = enable;
            btn400A.Enabled = enable;
            btn500A.Enabled = enable;
            btn600A.Enabled = enable;
            btnModbusJM.Enabled = enable;
            btnModbusIxnono.Enabled = enable;
            btnModbusALVAVEL.Enabled = enable;

            // Diagnose
            btnAddressArea.Enabled = enable;
            btnDiagReboot.Enabled = enable;
            btnResetAll.Enabled = enable;
            btnResEnergy.Enabled = enable;
            btnResActMinMax.Enabled = enable;
            btnResAvgMinMax.Enabled = enable;
        }

        private void btnWriteConfig_Click(object sender, EventArgs e)
        {
            // As on the production tab: the ratios first, the communication settings after a
            // pause.
            Cursor.Current = Cursors.WaitCursor;
            // With neither group visible, nothing is written and only the cursor changes.
            if (grpModbusRTU.Visible)
            {
                // ParaWrite and ComWrite each catch their own exceptions, so a failed parameter
                // write still leads to the pause and the communication write. The 3 s pause blocks
                // the UI thread, and the wait cursor is the only sign of it.
                ParaWrite();
                System.Threading.Thread.Sleep(3000);
                ComWrite();
            }
            else if (grpModbusTCP.Visible)
            {
                ParaWriteTCP();
                System.Threading.Thread.Sleep(3000);
                ComWriteTCP();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the first three measured values (voltages L1..L3) on the production tab. A failed
        /// read stops the refresh.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // values stays null only in the return branch, so the indexing below always works
                // on a result of GetProductionValues.
                float[] values = null;
                if (grpModbusRTU.Visible)
                    values = cyleto.GetProductionValues(ref mbrtu);
                else if (grpModbusTCP.Visible)
                    values = cyleto.GetProductionValues(ref mbtcp);
                else
                    return;

                // If fewer than three values come back, the indexing throws, and the catch treats
                // that like a failed read and stops the timer.
                lblVolL1ValueProd.Text = values[0].ToString("0.0") + " V";
                lblVolL2ValueProd.Text = values[1].ToString("0.0") + " V";
                lblVolL3ValueProd.Text = values[2].ToString("0.0") + " V";
            }
            catch (Exception ex)
            {
                // The timer stops before the message box opens, because a WinForms timer keeps
                // ticking while a modal box is shown and would open further boxes.
                timer.Stop();
                errorModbusConnection(ex.Message);
            }
        }

        // Stromwandler L1-3 auf L1, L2 und L3 übertragen
        private void cbxCurPriL13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking an item in the common L1-3 box and typing into it both copy the same text
            // into L1, L2 and L3.
            cbxCurPriL1.Text = cbxCurPriL2.Text = cbxCurPriL3.Text = Convert.ToString(cbxCurPriL13.SelectedItem);
        }

        private void cbxCurPriL13_TextChanged(object sender, EventArgs e)
        {
            // Covers typed values that are not in the list. The SelectedIndexChanged handler above
            // covers picks from the list.
            cbxCurPriL1.Text = cbxCurPriL2.Text = cbxCurPriL3.Text = cbxCurPriL13.Text;
        }

        private void cbxCurSecL13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Secondary currents are copied by index, not by text, so the four lists must hold the
            // same items in the same order.
            cbxCurSecL1.SelectedIndex = cbxCurSecL2.SelectedIndex = cbxCurSecL3.SelectedIndex = cbxCurSecL13.SelectedIndex;
        }

        // Spannungswandler L1-3 auf L1, L2 und L3 übertragen
        private void cbxVolPriL13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Voltage values are copied as text on a pick and on typing, so values that are not in
            // the list also reach the per-phase fields.
            cbxVolPriL1.Text = cbxVolPriL2.Text = cbxVolPriL3.Text = Convert.ToString(cbxVolPriL13.SelectedItem);
        }

        private void cbxVolPriL13_TextChanged(object sender, EventArgs e)
        {
            cbxVolPriL1.Text = cbxVolPriL2.Text = cbxVolPriL3.Text = cbxVolPriL13.Text;
        }

        private void cbxVolSecL13_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxVolSecL1.Text = cbxVolSecL2.Text = cbxVolSecL3.Text = Convert.ToString(cbxVolSecL13.SelectedItem);
        }

        private void cbxVolSecL13_TextChanged(object sender, EventArgs e)
        {
            cbxVolSecL1.Text = cbxVolSecL2.Text = cbxVolSecL3.Text = cbxVolSecL13.Text;
        }

        // Defaultwerte Stromwandler nach Baugröße
        private void btnSize2_Click(object sender, EventArgs e)
        {
            // Setting Text raises cbxCurPriL13_TextChanged, which copies 250 into all three
            // phases. Index 0 reaches the phase secondaries through SelectedIndexChanged only when
            // the index actually changes.
            cbxCurPriL13.Text = "250";
            cbxCurSecL13.SelectedIndex = 0;
        }

        private void btnSize3_Click(object sender, EventArgs e)
        {
            // Same as btnSize2_Click, with 600 as the primary current.
            cbxCurPriL13.Text = "600";
            cbxCurSecL13.SelectedIndex = 0;
        }

        // Defaultwerte Stromwandler in der Fertigung
        private void SetProdCurrent(string primary)
        {
            // Fills only the production-tab fields, which ParaWriteProd sends. The normal
            // parameter fields are left unchanged. Secondary index 0 is the first entry of each
            // list.
            cbxCurPriL1Prod.Text = primary;
            cbxCurPriL2Prod.Text = primary;
            cbxCurPriL3Prod.Text = primary;
            cbxCurSecL1Prod.SelectedIndex = 0;
            cbxCurSecL2Prod.SelectedIndex = 0;
            cbxCurSecL3Prod.SelectedIndex = 0;
        }

        private void btn100A_Click(object sender, EventArgs e)
        {
            // Each of the eight buttons passes its primary current as text. For example, this one
            // puts 100 into all three production primary fields.
            SetProdCurrent("100");
        }

        private void btn150A_Click(object sender, EventArgs e)
        {
            SetProdCurrent("150");
        }

        private void btn200A_Click(object sender, EventArgs e)
        {
            SetProdCurrent("200");
        }

        private void btn250A_Click(object sender, EventArgs e)
        {
            SetProdCurrent("250");
        }

        private void btn300A_Click(object sender, EventArgs e)
        {
            SetProdCurrent("300");
        }

        private void btn400A_Click(object sender, EventArgs e)
        {
            SetProdCurrent("400");
        }

        private void btn500A_Click(object sender, EventArgs e)
        {
            SetProdCurrent("500");
        }

        private void btn600A_Click(object sender, EventArgs e)
        {
            SetProdCurrent("600");
        }

        /// <summary>
        /// Selects a customer's Modbus settings on the production tab and on the communication
        /// tab, from which ComWrite writes them. The values are list indices (register values):
        /// baud rate, parity, stop bits, integer and float format, and the response delay in ms.
        /// </summary>
        private void SetProdModbus(string customer)
        {
            int[] preset;
            // Any name other than Ixnono or ALVAVEL, JM included, falls to the default of all
            // zeros. For Ixnono, the lists get indices 3, 2, 1, 1, 1 and the delay becomes 0.
            switch (customer)
            {
                case "Ixnono":
                    preset = new int[] { 3, 2, 1, 1, 1, 0 };
                    break;
                case "ALVAVEL":
                    preset = new int[] { 2, 1, 2, 1, 1, 0 };
                    break;
                default:
                    // JM: the module's defaults
                    preset = new int[] { 0, 0, 0, 0, 0, 0 };
                    break;
            }

            // Each chained assignment sets the communication-tab control first and then gives the
            // same value to the production control, so both tabs show one preset. An index beyond
            // a list's item count throws ArgumentOutOfRangeException, and this method does not
            // catch it.
            cbxProdBaudrate.SelectedIndex = cbxBaudrate.SelectedIndex = preset[0];
            cbxProdParity.SelectedIndex = cbxParity.SelectedIndex = preset[1];
            cbxProdStopbit.SelectedIndex = cbxStopbits.SelectedIndex = preset[2];
            cbxProdIFormat.SelectedIndex = cbxIFormat.SelectedIndex = preset[3];
            cbxProdFFormat.SelectedIndex = cbxFFormat.SelectedIndex = preset[4];
            // The int converts to decimal, and the value must lie inside both NumericUpDown ranges
            // or the assignment throws.
            nudProdRspDly.Value = nudRspDly.Value = preset[5];
        }

        private void btnModbusJM_Click(object sender, EventArgs e)
        {
            SetProdModbus("JM");
        }

        private void btnModbusIxnono_Click(object sender, EventArgs e)
        {
            SetProdModbus("Ixnono");
        }

        private void btnModbusALVAVEL_Click(object sender, EventArgs e)
        {
            SetProdModbus("ALVAVEL");
        }

        // Kundeneinstellung wählen und die Konfiguration schreiben
        private void btnParamJM_Click(object sender, EventArgs e)
        {
            SetProdModbus("JM");
            // The write sends the normal parameter fields together with the communication lists
            // that SetProdModbus has just set, using btnWriteConfig_Click's order of ratios,
            // pause, then communication.
            btnWriteConfig_Click(sender, e);
        }

        private void btnParamIxnono_Click(object sender, EventArgs e)
        {
            SetProdModbus("Ixnono");
            btnWriteConfig_Click(sender, e);
        }

        private void btnParamALVAVEL_Click(object sender, EventArgs e)
        {
            SetProdModbus("ALVAVEL");
            btnWriteConfig_Click(sender, e);
        }

        /// <summary>
        /// Reads the limit block into cyleto, then fills the fifteen text boxes from the returned
        /// values.
        /// </summary>
        private void btnReadLimits_Click(object sender, EventArgs e)
        {
            try
            {
                // With neither group visible, no read happens, and the boxes are filled from
                // whatever cyleto holds.
                if (grpModbusRTU.Visible)
                    cyleto.GetLimits(ref mbrtu);
                else if (grpModbusTCP.Visible)
                    cyleto.GetLimits(ref mbtcp);
                cyletoValues = cyleto.GetCyleToValues();

                txtLimitU1high.Text = Convert.ToString(cyletoValues.limitValues.volHigh1);
                txtLimitU1highDelay.Text = Convert.ToString(cyletoValues.limitValues.volHighDelay1);
                txtLimitU2high.Text = Convert.ToString(cyletoValues.limitValues.volHigh2);
                txtLimitU2highDelay.Text = Convert.ToString(cyletoValues.limitValues.volHighDelay2);
                txtLimitU1low.Text = Convert.ToString(cyletoValues.limitValues.volLow1);
                txtLimitU1lowDelay.Text = Convert.ToString(cyletoValues.limitValues.volLowDelay1);
                txtLimitU2low.Text = Convert.ToString(cyletoValues.limitValues.volLow2);
                txtLimitU2lowDelay.Text = Convert.ToString(cyletoValues.limitValues.volLowDelay2);
                txtLimitI1high.Text = Convert.ToString(cyletoValues.limitValues.curHigh1);
                txtLimitI1highDelay.Text = Convert.ToString(cyletoValues.limitValues.curHighDelay1);
                txtLimitI2high.Text = Convert.ToString(cyletoValues.limitValues.curHigh2);
                txtLimitI2highDelay.Text = Convert.ToString(cyletoValues.limitValues.curHighDelay2);
                txtLimitTSync.Text = Convert.ToString(cyletoValues.limitValues.tsyncTimeout);
                txtLimitMB.Text = Convert.ToString(cyletoValues.limitValues.mbTimeout);
                txtLimitIntercom.Text = Convert.ToString(cyletoValues.limitValues.intercomCycle);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Text that is not a number, or lies outside 0..65535, throws in Convert.ToUInt16 and
        /// nothing is sent. PutLimits stores the limits itself.
        /// </summary>
        private void btnWriteLimits_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are parsed in order directly into cyletoValues. When one fails, the
                // fields before it are already changed there, but SetCyleToValues and PutLimits
                // are not reached.
                cyletoValues.limitValues.volHigh1 = Convert.ToUInt16(txtLimitU1high.Text);
                cyletoValues.limitValues.volHighDelay1 = Convert.ToUInt16(txtLimitU1highDelay.Text);
                cyletoValues.limitValues.volHigh2 = Convert.ToUInt16(txtLimitU2high.Text);
                cyletoValues.limitValues.volHighDelay2 = Convert.ToUInt16(txtLimitU2highDelay.Text);
                cyletoValues.limitValues.volLow1 = Convert.ToUInt16(txtLimitU1low.Text);
                cyletoValues.limitValues.volLowDelay1 = Convert.ToUInt16(txtLimitU1lowDelay.Text);
                cyletoValues.limitValues.volLow2 = Convert.ToUInt16(txtLimitU2low.Text);
                cyletoValues.limitValues.volLowDelay2 = Convert.ToUInt16(txtLimitU2lowDelay.Text);
                cyletoValues.limitValues.curHigh1 = Convert.ToUInt16(txtLimitI1high.Text);
                cyletoValues.limitValues.curHighDelay1 = Convert.ToUInt16(txtLimitI1highDelay.Text);
                cyletoValues.limitValues.curHigh2 = Convert.ToUInt16(txtLimitI2high.Text);
                cyletoValues.limitValues.curHighDelay2 = Convert.ToUInt16(txtLimitI2highDelay.Text);
                // The timeout and cycle fields are parsed like the rest, but Limits_TextChanged
                // does not check them, so an empty one only surfaces here as a format error.
                cyletoValues.limitValues.tsyncTimeout = Convert.ToUInt16(txtLimitTSync.Text);
                cyletoValues.limitValues.mbTimeout = Convert.ToUInt16(txtLimitMB.Text);
                cyletoValues.limitValues.intercomCycle = Convert.ToUInt16(txtLimitIntercom.Text);

                cyleto.SetCyleToValues(cyletoValues);
                if (grpModbusRTU.Visible)
                    cyleto.PutLimits(ref mbrtu);
                else if (grpModbusTCP.Visible)
                    cyleto.PutLimits(ref mbtcp);

                // Shown only when every conversion and the write finished without an exception.
                MessageBox.Show("Werte erfolgreich geschrieben.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Write is enabled only when all twelve limit and delay fields are non-empty.
        /// </summary>
        private void Limits_TextChanged(object sender, EventArgs e)
        {
            btnWriteLimits.Enabled = txtLimitU1high.Text != "" &&
                txtLimitU1highDelay.Text != "" &&
                txtLimitU2high.Text != "" &&
                txtLimitU2highDelay.Text != "" &&
                txtLimitU1low.Text != "" &&
                txtLimitU1lowDelay.Text != "" &&
                txtLimitU2low.Text != "" &&
                txtLimitU2lowDelay.Text != "" &&
                txtLimitI1high.Text != "" &&
                txtLimitI1highDelay.Text != "" &&
                txtLimitI2high.Text != "" &&
                txtLimitI2highDelay.Text != "";
        }

        private void cbxAddressArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the list index as the address area code. It reaches the module only when
            // btnAddressArea_Click passes cyletoValues on and writes it. ComRead also sets this
            // list after a read, which runs this handler as well.
            cyletoValues.comValues.addressArea = Convert.ToUInt16(cbxAddressArea.SelectedIndex);
        }

        /// <summary>
        /// Sends a command over the visible transport and confirms it with the text done.
        /// </summary>
        private void SendToDevice(Action rtu, Action tcp, string done)
        {
            // Only the delegate for the visible transport runs. An exception from it skips the
            // confirmation and shows the connection error with its message.
            try
            {
                if (grpModbusRTU.Visible)
                    rtu();
                else if (grpModbusTCP.Visible)
                    tcp();

                MessageBox.Show(done, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnAddressArea_Click(object sender, EventArgs e)
        {
            // The address area picked in the list exists only in cyletoValues until this call
            // hands it to cyleto.
            cyleto.SetCyleToValues(cyletoValues);
            SendToDevice(() => cyleto.putAdressArea(ref mbrtu), () => cyleto.putAdressArea(ref mbtcp), "Werte erfolgreich geschrieben.");
        }

        private void btnResEnergy_Click(object sender, EventArgs e)
        {
            // The three reset handlers share SendToDevice and differ only in the cyleto call and
            // the confirmation text.
            SendToDevice(() => cyleto.resetEnergy(ref mbrtu), () => cyleto.resetEnergy(ref mbtcp), "Energiewerte zurückgesetzt.");
        }

        private void btnResActMinMax_Click(object sender, EventArgs e)
        {
            SendToDevice(() => cyleto.resetActMinMax(ref mbrtu), () => cyleto.resetActMinMax(ref mbtcp), "Aktualwerte Min/Max zurückgesetzt.");
        }

        private void btnResAvgMinMax_Click(object sender, EventArgs e)
        {
            SendToDevice(() => cyleto.resetAvgMinMax(ref mbrtu), () => cyleto.resetAvgMinMax(ref mbtcp), "Mittelwerte Min/Max zurückgesetzt.");
        }

        /// <summary>
        /// Switches the simulation on or off and keeps it in the module.
        /// </summary>
        private void btnSimuActivation_Click(object sender, EventArgs e)
        {
            try
            {
                // The negated flag is sent first. flagDemo and the caption change only after the
                // call returns, so a failed call leaves both as they were.
                if (grpModbusRTU.Visible)
                    cyleto.demoModus(ref mbrtu, !flagDemo, true);
                else if (grpModbusTCP.Visible)
                    cyleto.demoModus(ref mbtcp, !flagDemo, true);

                flagDemo = !flagDemo;
                if (flagDemo)
                    btnSimuActivation.Text = "Simulation deaktivieren";
                else
                    btnSimuActivation.Text = "Simulation aktivieren";
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Reads the simulated values and lists them with their registers.
        /// </summary>
        private void btnSimuTest_Click(object sender, EventArgs e)
        {
            try
            {
                // getDataSimulation supplies the structure that GetDemoValues fills through ref.
                // Its arrays are then read by a shared index below.
                CyleTo.DataSimulation dataSimulation = cyleto.getDataSimulation();
                if (grpModbusRTU.Visible)
                    cyleto.GetDemoValues(ref mbrtu, ref dataSimulation);
                else if (grpModbusTCP.Visible)
                    cyleto.GetDemoValues(ref mbtcp, ref dataSimulation);

                string text = "";
                // value.Length sets the number of rows, and register, designation and unit are
                // read with the same index, so they need at least as many entries. Each row holds
                // the register, two spaces, the designation, a colon, the value with two decimals
                // such as 12.50, and the unit.
                for (int i = 0; i < dataSimulation.value.Length; i++)
                {
                    text += dataSimulation.register[i] + "  " + dataSimulation.designation[i] + ": "
                        + dataSimulation.value[i].ToString("0.00") + " " + dataSimulation.unit[i] + "\n";
                }
                MessageBox.Show(text, "Modbus Test", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void ctMnuAdmin_Opening(object sender, CancelEventArgs e)
        {
            // Only while the diagnostics are hidden
            e.Cancel = tabMain.TabPages.Contains(tabDiag);
        }

        /// <summary>
        /// Opens the diagnostics tab in its locked state: only the password panel shows, while the
        /// options and the product group stay hidden until btnDiagPass_Click. Because the tab is
        /// now present, ctMnuAdmin_Opening cancels the menu from then on.
        /// </summary>
        private void mneItemAdmin_Click(object sender, EventArgs e)
        {
            // Diagnose-Seite mit Passwortabfrage zeigen
            panelDiagOpt.Visible = false;
            grpALVAVEL.Visible = false;
            panelDiagPass.Visible = true;
            if (!tabMain.TabPages.Contains(tabDiag))
                tabMain.TabPages.Add(tabDiag);
            tabMain.SelectedTab = tabDiag;
        }

        /// <summary>
        /// The service password unlocks the diagnostics and the production mode: the production
        /// tab with its measured values and the service buttons.
        /// </summary>
        private void btnDiagPass_Click(object sender, EventArgs e)
        {
            // The box is cleared on both outcomes, so a typed password never stays in it.
            if (txtbxPass.Text != JMPASS_SERVICE)
            {
                txtbxPass.Text = "";
                MessageBox.Show("Falsches Passwort.", "Diagnose", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            txtbxPass.Text = "";
            panelDiagPass.Visible = false;
            panelDiagOpt.Visible = true;
            grpALVAVEL.Visible = true;

            // The timer is not started here. The next btnReadConfig_Click starts it because this
            // flag is set.
            flagProduction = true;
            if (!tabMain.TabPages.Contains(tabProduction))
                tabMain.TabPages.Add(tabProduction);
            grpDefault.Visible = true;
            // These buttons only become visible here. Whether they can be used still depends on
            // checkControlElements after a read.
            btnParaRead.Visible = true;
            btnParaWrite.Visible = true;
            btnComRead.Visible = true;
            btnComWrite.Visible = true;
            btnParaReadProd.Visible = true;
            btnParamJM.Visible = true;
            btnParamIxnono.Visible = true;
            btnParamALVAVEL.Visible = true;
        }

        private void btnReadConfig_Click(object sender, EventArgs e)
        {
            // Cleared first so that no old status stays beside new values. The RTU and TCP
            // branches below run the same sequence, each with its own transport and read helpers.
            lblMBStatus.Text = "";

            if (grpModbusRTU.Visible)
            {
                if (ModbusRTU.connected)
                {
                    // fw_prefix is cleared before the read. If the read fails, it stays empty, and
                    // the firmware section below falls through to errorModbusConnection.
                    fw_prefix = "";
                    // ComRead and ParaRead catch and report their own errors, so a failure in them
                    // shows a message box without reaching the catch below. Only getSysInfo,
                    // demoModusActivated and the label steps can end there.
                    try
                    {
                        // default com-para
                        ComRead();

                        // Hide EON tab until check is finished
                        if (tabMain.TabPages.Contains(tabALVAVEL))
                            tabMain.TabPages.Remove(tabALVAVEL);

                        // Read device info
                        cyleto.getSysInfo(ref mbrtu);
                        cyletoValues = cyleto.GetCyleToValues();
                        // codeToProduct works from the product code that was just read. The values
                        // are fetched again further down, so the labels show the object as it
                        // stands after this call.
                        cyleto.codeToProduct(cyletoValues.infos.productcode);

                        // EON tab
                        if (cyletoValues.infos.productcode == 1351u && !tabMain.TabPages.Contains(tabALVAVEL))
                            tabMain.TabPages.Add(tabALVAVEL);

                        // This second fetch comes after codeToProduct, so product_string and
                        // product_prefix are read from the updated values.
                        cyletoValues = cyleto.GetCyleToValues();

                        // The labels are filled only after the info reads succeed. An exception on
                        // the way goes to the catch, which sets them all to ---.
                        lblVModType.Text = cyletoValues.infos.product_string;
                        lblVSerial.Text = cyletoValues.infos.serialnumber.ToString();
                        lblVOptioncode.Text = cyletoValues.infos.optioncode.ToString();
                        lblVProductioncode.Text = cyletoValues.infos.productioncode.ToString();
                        lblVDatecode.Text = cyletoValues.infos.datecode.ToString();
                        lblVHWvers.Text = cyletoValues.infos.hw_revision.ToString();
                        lblVFwAppCom.Text = cyletoValues.infos.fwversion_app_com.ToString();
                        lblVFwBslCom.Text = cyletoValues.infos.fwversion_bsl_com.ToString();
                        lblVFwAppMe.Text = cyletoValues.infos.fwversion_app_me.ToString();
                        lblVFwBslMe.Text = cyletoValues.infos.fwversion_bsl_me.ToString();
                        lblVImgCrc.Text = cyletoValues.infos.img_crc32.ToString();
                        lblVProdId.Text = cyletoValues.infos.productcode.ToString();
                        lblMBStatus.Text = "lesen ok";

                        // Set only here, after the steps above succeeded. If product_prefix is
                        // empty, the firmware block below treats the read as failed and shows the
                        // connection hint.
                        fw_prefix = cyletoValues.infos.product_prefix;

                        // Device valid?
                        if (cyletoValues.infos.fwversion_app_com > 0)
                        {
                            // The caption and flagDemo follow the module's own state, so the
                            // toggle button sends the opposite of what the module reports.
                            if (cyleto.demoModusActivated(ref mbrtu))
                            {
                                btnSimuActivation.Text = "Simulation deaktivieren";
                                flagDemo = true;
                            }
                            else
                            {
                                btnSimuActivation.Text = "Simulation aktivieren";
                                flagDemo = false;
                            }
                            // With an application version of zero, these buttons, the module
                            // controls and the parameter read are all skipped, so they keep their
                            // earlier enabled state.
                            btnSimuActivation.Enabled = true;
                            btnSimuTest.Enabled = true;

                            checkControlElements(true);

                            //Parameter lesen
                            ParaRead();
                        }

                        // If production mode, start timer
                        if (flagProduction || flagOnlyReadable)
                        {
                            timer.Enabled = true;  // Refresh measuring values
                            timer.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed read resets every info label to --- and shows the exception
                        // text as the status. fw_prefix stays empty, so the connection hint also
                        // appears from the firmware block below.
                        lblVModType.Text = "---";
                        lblVSerial.Text = "---";
                        lblVOptioncode.Text = "---";
                        lblVProductioncode.Text = "---";
                        lblVDatecode.Text = "---";
                        lblVHWvers.Text = "---";
                        lblVFwAppCom.Text = "---";
                        lblVFwBslCom.Text = "---";
                        lblVFwAppMe.Text = "---";
                        lblVFwBslMe.Text = "---";
                        lblVImgCrc.Text = "---";
                        lblVProdId.Text = "---";
                        lblMBStatus.Text = ex.Message;
                    }
                }
                else
                {
                    lblMBStatus.Text = "Bus nicht verbunden";
                }

                //Firmware-Image von PC laden
                if (fw_prefix != "")
                {
                    // The firmware button state depends on which firmware is running. NONE
                    // disables everything. BSL with the default connection allows erase, browse
                    // and, once an image is validated, flash. APP allows only browsing, and only
                    // with the default connection.
                    switch (cyleto.active_firmware)
                    {
                        case CyleTo.activeFirmware.NONE:
                            btnFwErase.Enabled = false;
                            btnBrowseFw.Enabled = false;
                            btnFlash.Enabled = false;
                            break;
                        case CyleTo.activeFirmware.BSL:
                            // Outside the default connection settings, erase, browse and flash are
                            // all disabled.
                            if (cyletoValues.comValues.defaultConnection == true)
                            {
                                btnFwErase.Enabled = true;
                                btnBrowseFw.Enabled = true;
                                // Flash also needs a validated image, so a read that comes after a
                                // successful BrowseFw keeps Flash enabled.
                                if (fw_ready)
                                {
                                    btnFlash.Enabled = true;
                                }
                                else
                                {
                                    btnFlash.Enabled = false;
                                }
                            }
                            else
                            {
                                btnFwErase.Enabled = false;
                                btnBrowseFw.Enabled = false;
                                btnFlash.Enabled = false;
                            }
                            break;
                        case CyleTo.activeFirmware.APP:
                            if (cyletoValues.comValues.defaultConnection == true)
                            {
                                btnBrowseFw.Enabled = true;
                            }
                            else
                            {
                                btnBrowseFw.Enabled = false;
                            }
                            btnFwErase.Enabled = false;
                            btnFlash.Enabled = false;
                            break;
                    }
                }
                else
                {
                    // Called with empty text, so only the standard connection hint appears.
                    errorModbusConnection("");
                }
            }
            else if (grpModbusTCP.Visible)
            {
                if (ModbusTCP.connected)
                {
                    // This is the TCP path. It mirrors the RTU path above but uses mbtcp and the
                    // TCP read helpers.
                    fw_prefix = "";
                    try
                    {
                        // default com-para
                        ComReadTCP();

                        // Hide EON tab until check is finished
                        if (tabMain.TabPages.Contains(tabALVAVEL))
                            tabMain.TabPages.Remove(tabALVAVEL);

                        // Read device info
                        cyleto.getSysInfo(ref mbtcp);
                        cyletoValues = cyleto.GetCyleToValues();
                        // Same order as in the RTU branch: codeToProduct runs between the two
                        // GetCyleToValues calls, so the second call picks up the product string
                        // and prefix.
                        cyleto.codeToProduct(cyletoValues.infos.productcode);

                        // EON tab
                        if (cyletoValues.infos.productcode == 1351u && !tabMain.TabPages.Contains(tabALVAVEL))
                            tabMain.TabPages.Add(tabALVAVEL);

                        cyletoValues = cyleto.GetCyleToValues();

                        lblVModType.Text = cyletoValues.infos.product_string;
                        lblVSerial.Text = cyletoValues.infos.serialnumber.ToString();
                        lblVOptioncode.Text = cyletoValues.infos.optioncode.ToString();
                        lblVProductioncode.Text = cyletoValues.infos.productioncode.ToString();
                        lblVDatecode.Text = cyletoValues.infos.datecode.ToString();
                        lblVHWvers.Text = cyletoValues.infos.hw_revision.ToString();
                        lblVFwAppCom.Text = cyletoValues.infos.fwversion_app_com.ToString();
                        lblVFwBslCom.Text = cyletoValues.infos.fwversion_bsl_com.ToString();
                        lblVFwAppMe.Text = cyletoValues.infos.fwversion_app_me.ToString();
                        lblVFwBslMe.Text = cyletoValues.infos.fwversion_bsl_me.ToString();
                        lblVImgCrc.Text = cyletoValues.infos.img_crc32.ToString();
                        lblVProdId.Text = cyletoValues.infos.productcode.ToString();
                        lblMBStatus.Text = "lesen ok";

                        fw_prefix = cyletoValues.infos.product_prefix;

                        // Device valid?
                        if (cyletoValues.infos.fwversion_app_com > 0)
                        {
                            if (cyleto.demoModusActivated(ref mbtcp))
                            {
                                btnSimuActivation.Text = "Simulation deaktivieren";
                                flagDemo = true;
                            }
                            else
                            {
                                btnSimuActivation.Text = "Simulation aktivieren";
                                flagDemo = false;
                            }

                            btnSimuActivation.Enabled = true;
                            btnSimuTest.Enabled = true;

                            checkControlElements(true);

                            //Parameter lesen
                            ParaReadTCP();
                        }

                        // If production mode, start timer
                        if (flagProduction || flagOnlyReadable)
                        {
                            timer.Enabled = true;  // Refresh measuring values
                            timer.Start();
                            // Only the TCP path calls SetProdModbus here, and only in production
                            // or read-only mode.
                            SetProdModbus("JM");
                        }
                    }
                    catch (Exception ex)
                    {
                        lblVModType.Text = "---";
                        lblVSerial.Text = "---";
                        lblVOptioncode.Text = "---";
                        lblVProductioncode.Text = "---";
                        lblVDatecode.Text = "---";
                        lblVHWvers.Text = "---";
                        lblVFwAppCom.Text = "---";
                        lblVFwBslCom.Text = "---";
                        lblVFwAppMe.Text = "---";
                        lblVFwBslMe.Text = "---";
                        lblVImgCrc.Text = "---";
                        lblVProdId.Text = "---";
                        lblMBStatus.Text = ex.Message;
                    }
                }
                else
                {
                    lblMBStatus.Text = "Bus nicht verbunden";
                }

                //Firmware-Image von PC laden
                if (fw_prefix != "")
                {
                    // Same firmware button rules as in the RTU branch, using the defaultConnection
                    // value from this read.
                    switch (cyleto.active_firmware)
                    {
                        case CyleTo.activeFirmware.NONE:
                            btnFwErase.Enabled = false;
                            btnBrowseFw.Enabled = false;
                            btnFlash.Enabled = false;
                            break;
                        case CyleTo.activeFirmware.BSL:
                            if (cyletoValues.comValues.defaultConnection == true)
                            {
                                btnFwErase.Enabled = true;
                                btnBrowseFw.Enabled = true;
                                if (fw_ready)
                                {
                                    btnFlash.Enabled = true;
                                }
                                else
                                {
                                    btnFlash.Enabled = false;
                                }
                            }
                            else
                            {
                                btnFwErase.Enabled = false;
                                btnBrowseFw.Enabled = false;
                                btnFlash.Enabled = false;
                            }
                            break;
                        case CyleTo.activeFirmware.APP:
                            if (cyletoValues.comValues.defaultConnection == true)
                            {
                                btnBrowseFw.Enabled = true;
                            }
                            else
                            {
                                btnBrowseFw.Enabled = false;
                            }
                            btnFwErase.Enabled = false;
                            btnFlash.Enabled = false;
                            break;
                    }
                }
                else
                {
                    errorModbusConnection("");
                }
            }
        }

        private void nudUnitId_ValueChanged(object sender, EventArgs e)
        {
            // The unit id is applied only on the serial or USB transport.
            if (grpModbusRTU.Visible)  // Nur für USB bzw. Serial-Übertragung
            {
                cyletoValues.comValues.unitId = Convert.ToByte(nudUnitId.Value);
                // The new unit id is pushed into the shared values so that the next request
                // addresses that unit.
                cyleto.SetCyleToValues(cyletoValues);  //activate global interface
                // Controls stay disabled after an address change until the configuration has been
                // read again from the new unit.
                checkControlElements(false);
                btnSimuActivation.Enabled = false;
                btnSimuTest.Enabled = false;
            }
        }

        private void btnBrowseFw_Click(object sender, EventArgs e)
        {
            BrowseFw();
        }

        private void BrowseFw()
        {
            // Clearing fw_ready and disabling Flash first means a cancelled, unreadable or
            // rejected file never leaves an earlier image armed for flashing.
            cyletoValues = cyleto.GetCyleToValues();
            btnFlash.Enabled = false;
            prbFlashDownload.Visible = false;
            lblImgLoad.Text = "No image loaded";
            fw_ready = false;

            // An image can only be chosen after a successful device read, because fw_prefix is set
            // only then.
            if (fw_prefix != "")
            {
                // Presets the file name box with *.FWI so the dialog opens with that pattern.
                ofdFwImage.FileName = "*.FWI";
                if (ofdFwImage.ShowDialog() == DialogResult.OK)
                {
                    // CheckFileExists is the dialog's own setting that makes it refuse names of
                    // missing files. When it is false, the chosen name is not used at all.
                    if (ofdFwImage.CheckFileExists)
                    {
                        // The path is shown before the file is read, so it stays visible even when
                        // the file is rejected afterwards.
                        txbFwImage.Text = ofdFwImage.FileName;
                        try
                        {
                            // Read errors, such as a locked or missing file, throw here and end in
                            // the Open File Error box, with fw_ready still false.
                            image = File.ReadAllBytes(txbFwImage.Text);
                            // The size window is checked before any header word is parsed. An
                            // image outside MIN_FWI_SIZE..MAX_FWI_SIZE is rejected and nothing is
                            // flashed.
                            if (image.Length >= cyleto.MIN_FWI_SIZE && image.Length <= cyleto.MAX_FWI_SIZE)
                            {
                                // The header is IMG_HDR_SIZE bytes read as 32-bit words.
                                // BitConverter uses the byte order of the machine, which is
                                // little-endian on x86 Windows. Word 0 is the image id, and words
                                // 2 and 7 are used by btnFlash_Click.
                                img_hdr = new UInt32[cyleto.IMG_HDR_SIZE / 4];
                                int ix;
                                for (ix = 0; ix < img_hdr.Length; ix++)
                                {
                                    // Word ix comes from bytes ix*4 to ix*4+3. A 32-byte header,
                                    // for example, gives 8 words at offsets 0, 4, ..., 28.
                                    // btnFlash_Click reads word 7, so the header must yield at
                                    // least 8 words.
                                    img_hdr[ix] = System.BitConverter.ToUInt32(image, (ix * 4));
                                }
                                // The image is accepted only when its id word equals the
                                // product_image_id of the device that was read, which ties the
                                // file to the connected product.
                                if (cyletoValues.infos.product_image_id != img_hdr[0])
                                {
                                    MessageBox.Show("invalid image identification", "Image-Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    fw_ready = true;
                                    // Only Erase is enabled here. Flash waits for
                                    // btnReadConfig_Click, which enables it when the module runs
                                    // BSL with the default connection and fw_ready is set, as
                                    // happens when the erase handler reads the configuration
                                    // again.
                                    btnFwErase.Enabled = true;
                                    lblImgLoad.Text = "valid image ready";
                                }
                            }
                            else
                            {
                                MessageBox.Show("invalid image size", "Image-Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Open File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void btnFlash_Click(object sender, EventArgs e)
        {
            // Offset into image of the next byte to send. It also serves as the running total for
            // the progress bar.
            uint bytes_to_flash = 0;
            // The flash start address is the image target address minus the header address, both
            // taken from the header words parsed in BrowseFw. Example: a target of 0x8000 with a
            // header address of 0x100 gives 0x7F00. This handler needs img_hdr and image to be
            // set, and it is only enabled once a valid image is loaded.
            uint flash_addr = img_hdr[2] - img_hdr[7]; // img_target_addr - img_hdr_addr
            bool last_chunk = false;

            try
            {
                // Flash and Browse stay disabled for the whole transfer, so the image cannot be
                // replaced or sent twice. They are not enabled again here, only by a later
                // configuration read.
                btnFlash.Enabled = false;
                btnBrowseFw.Enabled = false;

                // The header goes to the module before any chunk. The short pause separates it
                // from the first chunk write.
                if (grpModbusTCP.Visible)
                    cyleto.putImgHeader(ref mbtcp, ref image);
                else
                    cyleto.putImgHeader(ref mbrtu, ref image);
                Thread.Sleep(20);

                // The progress bar appears here and stays visible until the next BrowseFw hides
                // it.
                prbFlashDownload.Visible = true;
                // The loop sends the whole image, header bytes included, from offset 0 in pieces
                // of at most CHUNKSIZE bytes. Example: 1000 bytes with a CHUNKSIZE of 200 gives
                // five chunks, and only the fifth one carries last_chunk = true.
                while (bytes_to_flash < image.Length)
                {
                    uint chunk;
                    // When the remainder fits in one chunk, it becomes the final, possibly shorter
                    // chunk, and last_chunk tells the module the transfer is complete.
                    if ((image.Length - bytes_to_flash) <= cyleto.CHUNKSIZE)
                    {
                        // Example: with 1050 bytes and a CHUNKSIZE of 200, five full chunks reach
                        // offset 1000, and the sixth chunk carries the remaining 50 bytes with
                        // last_chunk set.
                        chunk = (uint)(image.Length) - bytes_to_flash;
                        last_chunk = true;
                    }
                    else
                    {
                        chunk = cyleto.CHUNKSIZE;
                    }

                    // Convert.ToByte throws OverflowException for values above 255, so CHUNKSIZE
                    // must stay at or below 255. The source offset and the target address advance
                    // by the same amount after each chunk.
                    if (grpModbusTCP.Visible)
                        cyleto.putImgChunk(ref mbtcp, ref image, bytes_to_flash, flash_addr, Convert.ToByte(chunk), last_chunk);
                    else
                        cyleto.putImgChunk(ref mbrtu, ref image, bytes_to_flash, flash_addr, Convert.ToByte(chunk), last_chunk);
                    // The pause between chunks comes from nudFirmwareDelay, so it can be tuned per
                    // bus without rebuilding.
                    Thread.Sleep((Int32)nudFirmwareDelay.Value);

                    bytes_to_flash = bytes_to_flash + chunk;

                    // Progress is a whole percentage of bytes sent. Example: 400 of 1000 bytes
                    // gives 400 * 100 / 1000 = 40.
                    prbFlashDownload.Value = (int)(bytes_to_flash) * 100 / image.Length;
                    
                    // Because offset and address grow together, each chunk lands at the start
                    // address plus its own offset in image. With a start of 0x7F00, the chunk at
                    // offset 200 goes to 0x7FC8.
                    flash_addr = flash_addr + chunk;
                }

                // The tool waits 5 s after the last chunk before reporting success and reading the
                // configuration again.
                Thread.Sleep(5000);

                // Shown only when every chunk was sent without an exception. An exception stops
                // the loop at that chunk and shows Flash-Error instead.
                MessageBox.Show("Firmware-Update erfolgreich", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reading the configuration again refreshes the firmware versions and the state of
                // the firmware buttons.
                btnReadConfig.PerformClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Flash-Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the erase over TCP when that group is shown and over the serial link otherwise,
        /// waits, then reads the configuration again so the firmware buttons follow the module's
        /// new state.
        /// </summary>
        private void btnFwErase_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (grpModbusTCP.Visible)
                    cyleto.eraseFirmware(ref mbtcp);
                else
                    cyleto.eraseFirmware(ref mbrtu);

                // The UI thread blocks for 8 s after the erase before the state is read again.
                Thread.Sleep(8000);

                // Takes the values from cyleto before the configuration read, which replaces them
                // again when it succeeds.
                cyletoValues = cyleto.GetCyleToValues();

                // PerformClick only runs when the read button can be selected, meaning visible and
                // enabled, so after a disconnect it does nothing.
                btnReadConfig.PerformClick();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnComRead_Click(object sender, EventArgs e)
        {
            if (grpModbusRTU.Visible)
                ComRead();
            else if (grpModbusTCP.Visible)
                ComReadTCP();
        }

        private void ComRead()
        {
            try
            {
                // Reads the module's communication settings into cyleto, and GetCyleToValues then
                // hands them to the lists.
                cyleto.getCom(ref mbrtu);
                cyletoValues = cyleto.GetCyleToValues();
                // Register values are used directly as list indices. A value outside a list's
                // range makes SelectedIndex throw, which is caught below and reported as a
                // connection error.
                cbxBaudrate.SelectedIndex = cyletoValues.comValues.baudrate;
                cbxParity.SelectedIndex = cyletoValues.comValues.parity;
                cbxStopbits.SelectedIndex = cyletoValues.comValues.stopbits;
                cbxIFormat.SelectedIndex = cyletoValues.comValues.iformat;
                cbxFFormat.SelectedIndex = cyletoValues.comValues.fformat;
                // responsedelay must fit nudRspDly's range, otherwise Value throws and the catch
                // reports it.
                nudRspDly.Value = cyletoValues.comValues.responsedelay;
                // The address area is applied only when it is 0..2. Any other value leaves the
                // previous selection in place instead of throwing.
                if ((cyletoValues.comValues.addressArea >= 0) && (cyletoValues.comValues.addressArea <= 2)) { cbxAddressArea.SelectedIndex = cyletoValues.comValues.addressArea; }
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void ComReadTCP()
        {
            try
            {
                // Same as ComRead over TCP, except that the address area list is not set here and
                // keeps its earlier selection.
                cyleto.getCom(ref mbtcp);
                cyletoValues = cyleto.GetCyleToValues();
                cbxBaudrate.SelectedIndex = cyletoValues.comValues.baudrate;
                cbxParity.SelectedIndex = cyletoValues.comValues.parity;
                cbxStopbits.SelectedIndex = cyletoValues.comValues.stopbits;
                cbxIFormat.SelectedIndex = cyletoValues.comValues.iformat;
                cbxFFormat.SelectedIndex = cyletoValues.comValues.fformat;
                nudRspDly.Value = cyletoValues.comValues.responsedelay;
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnComWrite_Click(object sender, EventArgs e)
        {
            if (grpModbusRTU.Visible)
                ComWrite();
            else if (grpModbusTCP.Visible)
                ComWriteTCP();
        }

        private void ComWrite()
        {
            //Com-Parameter schreiben
            try
            {
                // The list indices are written back as raw register values, so each combo box must
                // keep its items in register order.
                cyletoValues.comValues.baudrate = Convert.ToUInt16(cbxBaudrate.SelectedIndex);
                cyletoValues.comValues.parity = Convert.ToUInt16(cbxParity.SelectedIndex);
                cyletoValues.comValues.stopbits = Convert.ToUInt16(cbxStopbits.SelectedIndex);
                cyletoValues.comValues.iformat = Convert.ToUInt16(cbxIFormat.SelectedIndex);
                cyletoValues.comValues.fformat = Convert.ToUInt16(cbxFFormat.SelectedIndex);
                cyletoValues.comValues.responsedelay = Convert.ToUInt16(nudRspDly.Value);
                // The other comValues fields, such as unitId and addressArea, go along with
                // whatever cyletoValues already holds.
                cyleto.SetCyleToValues(cyletoValues);
                cyleto.putCom(ref mbrtu);
                // Only the communication writes show a confirmation, so btnWriteConfig_Click and
                // btnParaWriteProd_Click report success once, after their second step.
                MessageBox.Show("Werte erfolgreich geschrieben.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void ComWriteTCP()
        {
            //Com-Parameter schreiben
            try
            {
                cyletoValues.comValues.baudrate = Convert.ToUInt16(cbxBaudrate.SelectedIndex);
                cyletoValues.comValues.parity = Convert.ToUInt16(cbxParity.SelectedIndex);
                cyletoValues.comValues.stopbits = Convert.ToUInt16(cbxStopbits.SelectedIndex);
                cyletoValues.comValues.iformat = Convert.ToUInt16(cbxIFormat.SelectedIndex);
                cyletoValues.comValues.fformat = Convert.ToUInt16(cbxFFormat.SelectedIndex);
                cyletoValues.comValues.responsedelay = Convert.ToUInt16(nudRspDly.Value);
                cyleto.SetCyleToValues(cyletoValues);
                cyleto.putCom(ref mbtcp);
                MessageBox.Show("Werte erfolgreich geschrieben.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void SetTextsInCurrentLanguage()
        {

        }

        private void btnParaRead_Click(object sender, EventArgs e)
        {
            if (grpModbusRTU.Visible)
                ParaRead();
            else if (grpModbusTCP.Visible)
                ParaReadTCP();
        }

        private void btnParaReadProd_Click(object sender, EventArgs e)
        {
            // Identical to btnParaRead_Click. ParaRead fills the production fields as well as the
            // normal ones.
            if (grpModbusRTU.Visible)
                ParaRead();
            else if (grpModbusTCP.Visible)
                ParaReadTCP();
        }

        private void ParaRead()
        {
            try
            {
                // getParameter fills the parameter block in cyleto, and GetCyleToValues hands it
                // back for the controls.
                cyleto.getParameter(ref mbrtu);
                cyletoValues = cyleto.GetCyleToValues();

                // A secondary value that is missing from the item list gives IndexOf = -1, which
                // clears the selection.
                cbxCurPriL1.Text = Convert.ToString(cyletoValues.paramValues.curPriL1);
                // Example: a stored secondary of 5 selects the item whose text is 5.
                cbxCurSecL1.SelectedIndex = cbxCurSecL1.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL1));

                cbxCurPriL1Prod.Text = Convert.ToString(cyletoValues.paramValues.curPriL1);
                // The Prod combo boxes take their index from the non-Prod lists, so both lists
                // must hold the same items in the same order.
                cbxCurSecL1Prod.SelectedIndex = cbxCurSecL1.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL1));

                cbxCurPriL2.Text = Convert.ToString(cyletoValues.paramValues.curPriL2);
                cbxCurSecL2.SelectedIndex = cbxCurSecL2.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL2));

                cbxCurPriL2Prod.Text = Convert.ToString(cyletoValues.paramValues.curPriL2);
                cbxCurSecL2Prod.SelectedIndex = cbxCurSecL2.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL2));

                cbxCurPriL3.Text = Convert.ToString(cyletoValues.paramValues.curPriL3);
                cbxCurSecL3.SelectedIndex = cbxCurSecL3.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL3));

                cbxCurPriL3Prod.Text = Convert.ToString(cyletoValues.paramValues.curPriL3);
                cbxCurSecL3Prod.SelectedIndex = cbxCurSecL3.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL3));

                // Voltage values are set as text, so values that are not in the lists still show.
                cbxVolPriL1.Text = Convert.ToString(cyletoValues.paramValues.volPriL1);
                cbxVolSecL1.Text = Convert.ToString(cyletoValues.paramValues.volSecL1);
                cbxVolPriL2.Text = Convert.ToString(cyletoValues.paramValues.volPriL2);
                cbxVolSecL2.Text = Convert.ToString(cyletoValues.paramValues.volSecL2);
                cbxVolPriL3.Text = Convert.ToString(cyletoValues.paramValues.volPriL3);
                cbxVolSecL3.Text = Convert.ToString(cyletoValues.paramValues.volSecL3);
                // NumericUpDown.Value throws if avgTime lies outside the control's
                // Minimum..Maximum range. That exception is caught below.
                nudAvgTime.Value = cyletoValues.paramValues.avgTime;
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void ParaReadTCP()
        {
            try
            {
                // The TCP twin of ParaRead. When fields are added, both readers must get them in
                // the same way.
                cyleto.getParameter(ref mbtcp);
                cyletoValues = cyleto.GetCyleToValues();

                cbxCurPriL1.Text = Convert.ToString(cyletoValues.paramValues.curPriL1);
                cbxCurSecL1.SelectedIndex = cbxCurSecL1.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL1));

                cbxCurPriL1Prod.Text = Convert.ToString(cyletoValues.paramValues.curPriL1);
                cbxCurSecL1Prod.SelectedIndex = cbxCurSecL1.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL1));

                cbxCurPriL2.Text = Convert.ToString(cyletoValues.paramValues.curPriL2);
                cbxCurSecL2.SelectedIndex = cbxCurSecL2.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL2));

                cbxCurPriL2Prod.Text = Convert.ToString(cyletoValues.paramValues.curPriL2);
                cbxCurSecL2Prod.SelectedIndex = cbxCurSecL2.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL2));

                cbxCurPriL3.Text = Convert.ToString(cyletoValues.paramValues.curPriL3);
                cbxCurSecL3.SelectedIndex = cbxCurSecL3.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL3));

                cbxCurPriL3Prod.Text = Convert.ToString(cyletoValues.paramValues.curPriL3);
                cbxCurSecL3Prod.SelectedIndex = cbxCurSecL3.Items.IndexOf(Convert.ToString(cyletoValues.paramValues.curSecL3));

                cbxVolPriL1.Text = Convert.ToString(cyletoValues.paramValues.volPriL1);
                cbxVolSecL1.Text = Convert.ToString(cyletoValues.paramValues.volSecL1);
                cbxVolPriL2.Text = Convert.ToString(cyletoValues.paramValues.volPriL2);
                cbxVolSecL2.Text = Convert.ToString(cyletoValues.paramValues.volSecL2);
                cbxVolPriL3.Text = Convert.ToString(cyletoValues.paramValues.volPriL3);
                cbxVolSecL3.Text = Convert.ToString(cyletoValues.paramValues.volSecL3);
                nudAvgTime.Value = cyletoValues.paramValues.avgTime;
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnParaWrite_Click(object sender, EventArgs e)
        {
            if (grpModbusRTU.Visible)
                ParaWrite();
            else if (grpModbusTCP.Visible)
                ParaWriteTCP();
        }

        private void btnParaWriteProd_Click(object sender, EventArgs e)
        {
            // Transformer ratios are written first. After a 3 s pause the communication settings
            // are written too. Both run on the RTU connection, and the UI thread is blocked during
            // the pause.
            Cursor.Current = Cursors.WaitCursor;
            ParaWriteProd();
            Thread.Sleep(3000);
            ComWrite();
            Cursor.Current = Cursors.Default;
        }

        private void ParaWrite()
        {
            try
            {
                // Convert.ToUInt16 throws on non-numeric text or values above 65535. The module
                // then receives no write, and the error is reported.
                cyletoValues.paramValues.curPriL1 = Convert.ToUInt16(cbxCurPriL1.Text);
                // If no item is selected, SelectedItem is null, and Convert.ToUInt16(null) returns
                // 0, which is written as is.
                cyletoValues.paramValues.curSecL1 = Convert.ToUInt16(cbxCurSecL1.SelectedItem);
                cyletoValues.paramValues.curPriL2 = Convert.ToUInt16(cbxCurPriL2.Text);
                cyletoValues.paramValues.curSecL2 = Convert.ToUInt16(cbxCurSecL2.SelectedItem);
                cyletoValues.paramValues.curPriL3 = Convert.ToUInt16(cbxCurPriL3.Text);
                cyletoValues.paramValues.curSecL3 = Convert.ToUInt16(cbxCurSecL3.SelectedItem);

                cyletoValues.paramValues.volPriL1 = Convert.ToUInt16(cbxVolPriL1.Text);
                cyletoValues.paramValues.volSecL1 = Convert.ToUInt16(cbxVolSecL1.Text);
                cyletoValues.paramValues.volPriL2 = Convert.ToUInt16(cbxVolPriL2.Text);
                cyletoValues.paramValues.volSecL2 = Convert.ToUInt16(cbxVolSecL2.Text);
                cyletoValues.paramValues.volPriL3 = Convert.ToUInt16(cbxVolPriL3.Text);
                cyletoValues.paramValues.volSecL3 = Convert.ToUInt16(cbxVolSecL3.Text);

                // Convert.ToUInt16 rounds a fractional decimal to the nearest whole number with
                // halves to even, so 2.5 gives 2 and 3.5 gives 4.
                cyletoValues.paramValues.avgTime = Convert.ToUInt16(nudAvgTime.Value);

                // Any paramValues fields not set above go to putParameter with their last read
                // values.
                cyleto.SetCyleToValues(cyletoValues);
                cyleto.putParameter(ref mbrtu);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void ParaWriteTCP()
        {
            try
            {
                // The TCP twin of ParaWrite, with the same conversions and the same rules for
                // empty or non-numeric fields.
                cyletoValues.paramValues.curPriL1 = Convert.ToUInt16(cbxCurPriL1.Text);
                cyletoValues.paramValues.curSecL1 = Convert.ToUInt16(cbxCurSecL1.SelectedItem);
                cyletoValues.paramValues.curPriL2 = Convert.ToUInt16(cbxCurPriL2.Text);
                cyletoValues.paramValues.curSecL2 = Convert.ToUInt16(cbxCurSecL2.SelectedItem);
                cyletoValues.paramValues.curPriL3 = Convert.ToUInt16(cbxCurPriL3.Text);
                cyletoValues.paramValues.curSecL3 = Convert.ToUInt16(cbxCurSecL3.SelectedItem);

                cyletoValues.paramValues.volPriL1 = Convert.ToUInt16(cbxVolPriL1.Text);
                cyletoValues.paramValues.volSecL1 = Convert.ToUInt16(cbxVolSecL1.Text);
                cyletoValues.paramValues.volPriL2 = Convert.ToUInt16(cbxVolPriL2.Text);
                cyletoValues.paramValues.volSecL2 = Convert.ToUInt16(cbxVolSecL2.Text);
                cyletoValues.paramValues.volPriL3 = Convert.ToUInt16(cbxVolPriL3.Text);
                cyletoValues.paramValues.volSecL3 = Convert.ToUInt16(cbxVolSecL3.Text);

                cyletoValues.paramValues.avgTime = Convert.ToUInt16(nudAvgTime.Value);

                cyleto.SetCyleToValues(cyletoValues);
                cyleto.putParameter(ref mbtcp);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void ParaWriteProd()
        {
            try
            {
                // Only the current ratios are taken from the Prod fields. Voltage ratios and the
                // averaging time keep their last read values.
                cyletoValues.paramValues.curPriL1 = Convert.ToUInt16(cbxCurPriL1Prod.Text);
                cyletoValues.paramValues.curSecL1 = Convert.ToUInt16(cbxCurSecL1Prod.SelectedItem);
                cyletoValues.paramValues.curPriL2 = Convert.ToUInt16(cbxCurPriL2Prod.Text);
                cyletoValues.paramValues.curSecL2 = Convert.ToUInt16(cbxCurSecL2Prod.SelectedItem);
                cyletoValues.paramValues.curPriL3 = Convert.ToUInt16(cbxCurPriL3Prod.Text);
                cyletoValues.paramValues.curSecL3 = Convert.ToUInt16(cbxCurSecL3Prod.SelectedItem);

                cyleto.SetCyleToValues(cyletoValues);
                cyleto.putParameter(ref mbrtu);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnDiagReboot_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the reboot over the visible transport, disables the module controls,
                // waits, and then reads the configuration again.
                Cursor.Current = Cursors.WaitCursor;
                if (grpModbusRTU.Visible)
                {
                    cyleto.reboot(ref mbrtu);
                }
                else if (grpModbusTCP.Visible)
                {
                    cyleto.reboot(ref mbtcp);
                }
                // Controls are disabled before the wait, so nothing is sent while the module
                // restarts.
                checkControlElements(false);
                btnSimuActivation.Enabled = false;
                btnSimuTest.Enabled = false;
                // The UI thread blocks for 8 s to give the module time to restart. After that the
                // configuration is read again.
                Thread.Sleep(8000);
                // The read refreshes all values, and it turns the module controls back on only
                // when the module answers with a non-zero application version.
                btnReadConfig.PerformClick();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnResetAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is reset unless the user confirms with OK.
                if (MessageBox.Show("Modul auf Standardeinstellungen zurücksetzen?", "Reset", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    if (grpModbusRTU.Visible)
                    {
                        cyleto.resetAll(ref mbrtu);
                    }
                    else if (grpModbusTCP.Visible)
                    {
                        cyleto.resetAll(ref mbtcp);
                    }
                    // The message box appears before the reboot is sent. The reboot only follows
                    // once the user closes it.
                    MessageBox.Show("Modul zurückgesetzt. Neustart erfolgt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor.Current = Cursors.WaitCursor;
                    checkControlElements(false);
                    btnSimuActivation.Enabled = false;
                    btnSimuTest.Enabled = false;
                    // After the reset the module is rebooted explicitly, then read again after 8
                    // s.
                    if (grpModbusRTU.Visible)
                    {
                        cyleto.reboot(ref mbrtu);
                    }
                    else if (grpModbusTCP.Visible)
                    {
                        cyleto.reboot(ref mbtcp);
                    }
                    Thread.Sleep(8000);
                    btnReadConfig.PerformClick();
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnResetAllALVAVEL_Click(object sender, EventArgs e)
        {
            try
            {
                // Same confirm, reset, reboot and reread sequence as btnResetAll_Click, with
                // resetAllEON in place of resetAll.
                if (MessageBox.Show("Modul auf Standardeinstellungen zurücksetzen?", "Reset", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    if (grpModbusRTU.Visible)
                    {
                        // This uses the EON-specific reset command. The tab is only present when
                        // product code 1351 was read.
                        cyleto.resetAllEON(ref mbrtu);
                    }
                    else if (grpModbusTCP.Visible)
                    {
                        cyleto.resetAllEON(ref mbtcp);
                    }
                    MessageBox.Show("Modul zurückgesetzt. Neustart erfolgt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor.Current = Cursors.WaitCursor;
                    checkControlElements(false);
                    btnSimuActivation.Enabled = false;
                    btnSimuTest.Enabled = false;
                    if (grpModbusRTU.Visible)
                    {
                        cyleto.reboot(ref mbrtu);
                    }
                    else if (grpModbusTCP.Visible)
                    {
                        cyleto.reboot(ref mbtcp);
                    }
                    // The 8 s wait blocks the UI thread. The reread after it finds the module
                    // answering only if the module has restarted within that time.
                    Thread.Sleep(8000);
                    btnReadConfig.PerformClick();
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }
    }
}
