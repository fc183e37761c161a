/*
 * A Windows Forms window for reading and writing the settings of a device over Modbus, either
 * serially (RTU) or over the network (TCP). The constructor sets the culture, hides the optional
 * tabs, lists the serial ports and creates one device object and one object per transport;
 * StartConfig then makes one connection group visible. Every later handler picks RTU or TCP by
 * checking which group is visible. The connect button opens or closes the bus, and the read button
 * fills the device controls from GetModInfo. The per-module read and write buttons go through
 * ReadModule and WriteAndStore. Each device call is followed by fetching peldatiaValues again from
 * peldatia, and values are handed back with SetPeldaTiaValues before any write, so both objects
 * must stay in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using CyleTo;

namespace PeldaTia
{
    public partial class FrmMain : Form
    {
        private String JMPASS_SERVICE = "<SERVICE_PASSWORD>";
        private String JMPASS_USER = "<USER_PASSWORD>";

        /// <summary>
        /// peldatia performs the device requests and holds their results. peldatiaValues is
        /// reassigned from GetPeldaTiaValues after each request, so the form always works on the
        /// values peldatia last produced.
        /// </summary>
        private PeldaTia peldatia;
        /// <summary>
        /// This first instance exists only to carry the startup unit id into peldatia; it is
        /// replaced by the first read.
        /// </summary>
        private PeldaTiaValues peldatiaValues = new PeldaTiaValues();

        /// <summary>
        /// One object per transport is kept for the form's lifetime and passed by ref into every
        /// peldatia call. Whether a bus is open is read from the static connected flag of each
        /// class.
        /// </summary>
        private ModbusRTU mbrtu;
        private ModbusTCP mbtcp;

        /// <summary>
        /// These flags are set from DemoModusActivated on every successful read of a non-EON
        /// device, one per module A, B and C.
        /// </summary>
        private bool flagDemoA = false;
        private bool flagDemoB = false;
        private bool flagDemoC = false;

        /// <summary>
        /// Drives the once-per-second refresh of the computer clock label.
        /// </summary>
        private System.Windows.Forms.Timer timeClock;

        /// <summary>
        /// peldatiaXml is created in the constructor after StartConfig; peldatiaXmlSetting points
        /// into it and receives the serial number and file name on each non-EON read.
        /// </summary>
        private PeldaTiaXml peldatiaXml;
        private PeldaTiaXmlSetting peldatiaXmlSetting;

        /// <summary>
        /// The stored culture from these settings is applied to both thread cultures before the
        /// controls are built.
        /// </summary>
        private Properties.Settings settings = Properties.Settings.Default;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The Visible state of grpModRTU and grpModTCP is checked by connect, read and module
        /// handlers; RTU is tested first, so if both were visible RTU would win.
        /// </summary>
        private System.Windows.Forms.GroupBox grpModRTU;
        private System.Windows.Forms.Label lblUnitIdRtu;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.ComboBox cbxComPort;
        private System.Windows.Forms.NumericUpDown nudUnitIdRtu;
        private System.Windows.Forms.StatusStrip statusStripBottom;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusConnection;
        private System.Windows.Forms.NumericUpDown nudRspDly;
        private System.Windows.Forms.Label lblRspDly;
        private System.Windows.Forms.Panel panelDiagPass;
        private System.Windows.Forms.Button btnDiagPass;
        private System.Windows.Forms.TextBox txtbxPass;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabDiag;
        private System.Windows.Forms.GroupBox grpSimulationA;
        private System.Windows.Forms.Button btnSimuTestA;
        private System.Windows.Forms.Button btnSimuActivationA;
        private System.Windows.Forms.Button btnResetDefA;
        private System.Windows.Forms.GroupBox grpResetValueA;
        private System.Windows.Forms.Button btnResEnergyA;
        private System.Windows.Forms.Button btnResLimitA;
        private System.Windows.Forms.Button btnResMinMaxA;
        private System.Windows.Forms.ContextMenuStrip ctMnuAdmin;
        private System.Windows.Forms.ToolStripMenuItem mneItemAdmin;
        private System.Windows.Forms.GroupBox grpSelection;
        private System.Windows.Forms.RadioButton rdbtnModTCP;
        private System.Windows.Forms.RadioButton rdbtnModRTU;
        private System.Windows.Forms.RadioButton rdbtnFileConfig;
        private System.Windows.Forms.GroupBox grpFileConfig;
        private System.Windows.Forms.GroupBox grpModTCP;
        private System.Windows.Forms.Button btnSaveMasterXml;
        private System.Windows.Forms.Button btnSaveXml;
        private System.Windows.Forms.Button btnOpenXml;
        private System.Windows.Forms.ComboBox cbxModRTUBaud;
        private System.Windows.Forms.ComboBox cbxModRTUPar;
        private System.Windows.Forms.ComboBox cbxModRTUStop;
        private System.Windows.Forms.GroupBox grpModA;
        private System.Windows.Forms.GroupBox grpModC;
        private System.Windows.Forms.Button btnResetDefC;
        private System.Windows.Forms.GroupBox grpSimulationC;
        private System.Windows.Forms.Button btnSimuTestC;
        private System.Windows.Forms.Button btnSimuActivationC;
        private System.Windows.Forms.GroupBox grpResetValueC;
        private System.Windows.Forms.Button btnResEnergyC;
        private System.Windows.Forms.Button btnResLimitC;
        private System.Windows.Forms.Button btnResMinMaxC;
        private System.Windows.Forms.GroupBox grpModB;
        private System.Windows.Forms.Button btnResetDefB;
        private System.Windows.Forms.GroupBox grpSimulationB;
        private System.Windows.Forms.Button btnSimuTestB;
        private System.Windows.Forms.Button btnSimuActivationB;
        private System.Windows.Forms.GroupBox grpResetValueB;
        private System.Windows.Forms.Button btnResEnergyB;
        private System.Windows.Forms.Button btnResLimitB;
        private System.Windows.Forms.Button btnResMinMaxB;
        private System.Windows.Forms.GroupBox grpModS;
        private System.Windows.Forms.Button btnResetDefS;
        private System.Windows.Forms.Label lblBaudrate1;
        private System.Windows.Forms.Label lblParity1;
        private System.Windows.Forms.Label lblStopits1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox grpClock;
        private System.Windows.Forms.Button btnSetClock;
        private System.Windows.Forms.Label lblTime2;
        private System.Windows.Forms.Label lblClockComp;
        private System.Windows.Forms.Label lblTime1;
        private System.Windows.Forms.Label lblClockDevice;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TabPage modA;
        private System.Windows.Forms.TabPage modB;
        private System.Windows.Forms.TabPage modC;
        private System.Windows.Forms.TabPage tabDevice;
        private System.Windows.Forms.GroupBox grpMainDisplay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxMainModule;
        private System.Windows.Forms.Label lblMainModule;
        private System.Windows.Forms.TextBox txtMainDefPage;
        private System.Windows.Forms.Label lblMainDefPage;
        private System.Windows.Forms.TextBox txtMainTimeDialog;
        private System.Windows.Forms.Label lblMainTimeDialog;
        private System.Windows.Forms.GroupBox grpMainSSaver;
        private System.Windows.Forms.TextBox txtMainSSaver;
        private System.Windows.Forms.Label lblMainSSaver;
        private System.Windows.Forms.ComboBox cbxMainDevTyp;
        private System.Windows.Forms.Label lblMainDevTyp;
        private System.Windows.Forms.GroupBox grpMainGeneral;
        private System.Windows.Forms.TextBox txtMainTxtNeg;
        private System.Windows.Forms.Label lblMainTxtNeg;
        private System.Windows.Forms.ComboBox cbxMainLanguage;
        private System.Windows.Forms.Label lblMainLanguage;
        private System.Windows.Forms.TextBox txtMainTxtPos;
        private System.Windows.Forms.Label lblMainTxtPos;
        private System.Windows.Forms.TextBox txtMainPass;
        private System.Windows.Forms.Label lblMainPass;
        private System.Windows.Forms.TextBox txtMainDevName;
        private System.Windows.Forms.Label lblMainDevName;
        private System.Windows.Forms.GroupBox grpMainVol;
        private System.Windows.Forms.ComboBox cbxMainSecU3;
        private System.Windows.Forms.Label lblMainSecU3;
        private System.Windows.Forms.ComboBox cbxMainSecU2;
        private System.Windows.Forms.Label lblMainSecU2;
        private System.Windows.Forms.ComboBox cbxMainSecU1;
        private System.Windows.Forms.Label lblMainSecU1;
        private System.Windows.Forms.ComboBox cbxMainPriU3;
        private System.Windows.Forms.Label lblMainPriU3;
        private System.Windows.Forms.ComboBox cbxMainPriU2;
        private System.Windows.Forms.Label lblMainPriU2;
        private System.Windows.Forms.ComboBox cbxMainPriU1;
        private System.Windows.Forms.Label lblMainPriU1;
        private System.Windows.Forms.GroupBox grpMainModbus;
        private System.Windows.Forms.NumericUpDown nudAddress;
        private System.Windows.Forms.Label lblBaudrate2;
        private System.Windows.Forms.Label lblAddresse;
        private System.Windows.Forms.ComboBox cbxBaudrate;
        private System.Windows.Forms.Label lblParity2;
        private System.Windows.Forms.ComboBox cbxParity;
        private System.Windows.Forms.NumericUpDown nudDelay;
        private System.Windows.Forms.Label lblStopits2;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.ComboBox cbxStopbits;
        private System.Windows.Forms.ComboBox cbxPQIMode;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblPQIMode;
        private System.Windows.Forms.ComboBox cbxFormat;
        private System.Windows.Forms.Panel panelModA;
        private System.Windows.Forms.Panel panelModB;
        private System.Windows.Forms.Panel panelModC;
        /// <summary>
        /// The three module controls share one type; the constructor names them and routes their
        /// BtnRead and BtnWrite events to the module handlers at the end of this class.
        /// </summary>
        private UCModule ucModuleA;
        private UCModule ucModuleB;
        private UCModule ucModuleC;
        private System.Windows.Forms.Label lblUnitIdTcp;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown nudUnitIdTcp;
        private System.Windows.Forms.GroupBox grpConnect;
        private System.Windows.Forms.Button btnOpenModValues;
        private System.Windows.Forms.Label lblMBStatus;
        private System.Windows.Forms.Label lblModInfo;
        private System.Windows.Forms.Button btnReadModValues;
        private System.Windows.Forms.Button btnWriteModValues;
        private System.Windows.Forms.TableLayoutPanel tlpModInfo;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblVSerial;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Label lblVFirmware;
        /// <summary>
        /// Enabled only when at least one serial port exists; the click toggles between connect and
        /// disconnect.
        /// </summary>
        private System.Windows.Forms.Button btnStdConnect;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtIpAddress;
        /// <summary>
        /// Shown only while the last read found an EON device.
        /// </summary>
        private System.Windows.Forms.TabPage tabEON;
        private System.Windows.Forms.Button btnWriteLimits;
        private System.Windows.Forms.Button btnReadLimits;
        private System.Windows.Forms.GroupBox grpLimitsI;
        private System.Windows.Forms.Label lblI4;
        private System.Windows.Forms.Label lblI3;
        private System.Windows.Forms.Label lblI2;
        private System.Windows.Forms.Label lblI1;
        private System.Windows.Forms.TextBox txtLimitI2highDelay;
        private System.Windows.Forms.Label lblLimitI2highDelay;
        private System.Windows.Forms.TextBox txtLimitI2high;
        private System.Windows.Forms.Label lblLimitI2high;
        private System.Windows.Forms.TextBox txtLimitI1highDelay;
        private System.Windows.Forms.Label lblLimitI1highDelay;
        private System.Windows.Forms.TextBox txtLimitI1high;
        private System.Windows.Forms.Label lblLimitI1high;
        private System.Windows.Forms.GroupBox grpLimitsU;
        private System.Windows.Forms.Label lblU8;
        private System.Windows.Forms.Label lblU7;
        private System.Windows.Forms.Label lblU6;
        private System.Windows.Forms.TextBox txtLimitU2lowDelay;
        private System.Windows.Forms.Label lblLimitU2lowDelay;
        private System.Windows.Forms.Label lblU5;
        private System.Windows.Forms.TextBox txtLimitU2low;
        private System.Windows.Forms.Label lblLimitU2low;
        private System.Windows.Forms.TextBox txtLimitU2high;
        private System.Windows.Forms.Label lblLimitU2high;
        private System.Windows.Forms.Label lblU4;
        private System.Windows.Forms.Label lblLimitU2highDelay;
        private System.Windows.Forms.Label lblU3;
        private System.Windows.Forms.TextBox txtLimitU2highDelay;
        private System.Windows.Forms.Label lblU2;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.TextBox txtLimitU1lowDelay;
        private System.Windows.Forms.Label lblLimitU1lowDelay;
        private System.Windows.Forms.TextBox txtLimitU1low;
        private System.Windows.Forms.Label lblLimitU1low;
        private System.Windows.Forms.TextBox txtLimitU1highDelay;
        private System.Windows.Forms.Label lblLimitU1highDelay;
        private System.Windows.Forms.TextBox txtLimitU1high;
        private System.Windows.Forms.Label lblLimitU1high;


        /// <summary>
        /// The constructor's order matters: the culture is set first, the controls are built next,
        /// and only then are tabs removed, lists preselected and transports created.
        /// </summary>
        public FrmMain()
        {
            // The culture is set before InitializeComponent so that localized form resources load
            // in the configured culture; setting it afterwards would not change texts that are
            // already built.
            System.Threading.Thread.CurrentThread.CurrentCulture = settings.currentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = settings.currentCulture;

            InitializeComponent();

            // The diagnostics and EON tabs start hidden. The EON tab is added again only after a
            // successful read on an EON device.
            tabMain.TabPages.Remove(tabDiag);
            tabMain.TabPages.Remove(tabEON);
            // The box and its label get the same tooltip text about what a zero value means, so
            // hovering either one shows it.
            toolTip.SetToolTip(txtMainTimeDialog,"0: keine Standardseite");
            toolTip.SetToolTip(lblMainTimeDialog, "0: keine Standardseite");

            // Device settings stay disabled until a read from the device has filled them in.
            EnableTab(tabDevice, false);

            // The connect button stays disabled unless at least one serial port is found below.
            btnStdConnect.Enabled = false;

            // The IP box is prefilled with a default address that the user can overwrite before
            // connecting over TCP.
            txtIpAddress.Text = "192.168.0.200";
            // peldatia and both transports exist before any handler can run, so later handlers
            // never see them as null.
            peldatia = new PeldaTia();
            mbrtu = new ModbusRTU();
            mbtcp = new ModbusTCP();

            //serielle Schnittstellen im System suchen
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
                cbxComPort.Items.Add(s);

            //auf vorhandene serielle Schnittstelle prüfen
            if (cbxComPort.Items.Count > 0)
            {
                // The first port is preselected so the connect handler always has a port name when
                // the list is not empty.
                btnStdConnect.Enabled = true;
                cbxComPort.SelectedIndex = 0;
            }

            // PeldaTia in PeldaTiaSerial setzen
            peldatiaValues.setupValues.unitId = Convert.ToByte(nudUnitIdRtu.Value);
            // peldatia gets the values object here so its first request already has a unit id.
            peldatia.SetPeldaTiaValues(peldatiaValues);

            //Comboboxen initialisieren
            cbxMainDevTyp.SelectedIndex = 0;
            cbxMainLanguage.SelectedIndex = 0;
            cbxMainPriU1.SelectedIndex = 0;
            cbxMainPriU2.SelectedIndex = 0;
            cbxMainPriU3.SelectedIndex = 0;
            cbxMainSecU1.SelectedIndex = 0;
            cbxMainSecU2.SelectedIndex = 0;
            cbxMainSecU3.SelectedIndex = 0;
            // Index 0 selects the first entry of every list, so each list must contain at least
            // one item or this line throws.
            cbxMainModule.SelectedIndex = 0;
            // Index 5 is used both here and for the RTU baud list below, so both lists must keep
            // the same entry order.
            cbxBaudrate.SelectedIndex = 5;
            cbxParity.SelectedIndex = 0;
            cbxStopbits.SelectedIndex = 0;
            cbxFormat.SelectedIndex = 0;
            cbxPQIMode.SelectedIndex = 0;
            cbxModRTUBaud.SelectedIndex = 5;
            cbxModRTUPar.SelectedIndex = 0;
            cbxModRTUStop.SelectedIndex = 0;

            //UC initialisieren
            ucModuleA.txtModName.Text = "Modul A";
            ucModuleB.txtModName.Text = "Modul B";
            ucModuleC.txtModName.Text = "Modul C";

            // wird vom Host aufgerufen, wenn der Taster "Liste einlesen" gedrückt wird
            // Delegate zuweisen        
            ucModuleA.BtnRead += new System.EventHandler(this.ModuleABtnRead_Click);
            ucModuleA.BtnWrite += new System.EventHandler(this.ModuleABtnWrite_Click);

            ucModuleB.BtnRead += new System.EventHandler(this.ModuleBBtnRead_Click);
            ucModuleB.BtnWrite += new System.EventHandler(this.ModuleBBtnWrite_Click);

            ucModuleC.BtnRead += new System.EventHandler(this.ModuleCBtnRead_Click);
            ucModuleC.BtnWrite += new System.EventHandler(this.ModuleCBtnWrite_Click);

            // Only module A's tab is shown at first. The B and C tabs are not added back anywhere
            // in this file.
            tabMain.TabPages.Remove(modB);
            tabMain.TabPages.Remove(modC);

            // StartConfig decides which connection group is visible. Connect, read and module
            // access all branch on that visibility, so it acts as the transport selector.
            StartConfig("XML");     // hier die Variable "XML" oder "RTU" oder "TCP" eingeben
            // peldatiaXmlSetting refers to the object owned by peldatiaXml, so changes made during a
            // read go into that same settings object.
            peldatiaXml = new PeldaTiaXml();
            peldatiaXmlSetting = peldatiaXml.peldatiaXmlSetting;

            //Uhr
            timeClock = new System.Windows.Forms.Timer();
            // A Windows Forms timer raises Tick on the UI thread, so UpdateClock can set the label
            // directly. The 1000 ms interval refreshes the displayed computer time once per
            // second.
            timeClock.Interval = 1000;
            timeClock.Tick += new EventHandler(UpdateClock);
            timeClock.Enabled = true;
            // The clock runs for the whole life of the form and is independent of any connection.
            timeClock.Start();
        }

        /// <summary>
        /// Convert.ToString on a DateTime formats with the current culture, which the constructor
        /// set from the settings, so the clock follows the configured language.
        /// </summary>
        private void UpdateClock(Object Sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            lblClockComp.Text = Convert.ToString(dt);
        }

        /// <summary>
        /// StartConfig only ever shows one group and checks its radio button; it never hides the
        /// others.
        /// </summary>
        private void StartConfig(string configMode)
        {
            // The mode is matched without regard to case. An unknown mode matches no case and
            // leaves every group in its designer state, and a null mode throws.
            switch (configMode.ToUpper())
            {
                // In XML mode no transport group is made visible here, so the transport groups
                // keep whatever visibility the designer gave them.
                case "XML":
                    grpFileConfig.Visible = true;
                    rdbtnFileConfig.Checked = true;
                    break;
                case "RTU":
                    grpModRTU.Visible = true;
                    rdbtnModRTU.Checked = true;
                    break;
                case "TCP":
                    grpModTCP.Visible = true;
                    rdbtnModTCP.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The button toggles the connection. The static connected flag of the active transport
        /// decides whether this click connects or disconnects.
        /// </summary>
        private void btnStdConnect_Click(object sender, EventArgs e)
        {
            // When neither transport group is visible, no branch runs, but the info labels at the
            // end are still reset.
            if (grpModRTU.Visible)
            {
                if (ModbusRTU.connected)
                {
                    // On disconnect, all module tabs are removed and the controls are locked, so
                    // nothing can send requests over a closed bus.
                    mbrtu.disconnect();
                    // After a disconnect the read button is locked, so GetModInfo cannot be
                    // started until the bus is opened again.
                    btnStdConnect.Text = "verbinden";
                    lblStatusConnection.Image = Properties.Resources.disconnected;
                    lblStatusConnection.Text = "getrennt";
                    btnReadModValues.Enabled = false;
                    // All three module tabs are removed even if some of them were never shown.
                    tabMain.TabPages.Remove(modA);
                    tabMain.TabPages.Remove(modB);
                    tabMain.TabPages.Remove(modC);
                    CheckControlElements(false);
                }
                else
                {
                    // The stop-bit index is shifted by one, so index 0 is passed as 1, while the
                    // parity index is passed unchanged. The list orders must match those codes.
                    // The last argument, 1000, is the timeout.
                    if (!mbrtu.connect(Convert.ToString(cbxComPort.SelectedItem), Convert.ToInt32(cbxModRTUBaud.SelectedItem),
                        Convert.ToInt16(cbxModRTUStop.SelectedIndex + 1), (Modbus.RTU.ParityRTU)cbxModRTUPar.SelectedIndex, 1000))
                        return;

                    // These lines run only after connect returned true. A failed connect returns
                    // early, which also skips the label reset at the end.
                    btnStdConnect.Text = "trennen";
                    lblStatusConnection.Image = Properties.Resources.connected;
                    // The status bar shows the selected port name so the user can see which bus is
                    // open.
                    lblStatusConnection.Text = "verbunden: " + cbxComPort.Text;
                    btnReadModValues.Enabled = true;
                }
            }
            else if (grpModTCP.Visible)
            {
                // The TCP branch mirrors the RTU branch step for step; a change to one usually
                // needs the same change in the other.
                if (ModbusTCP.connected)
                {
                    mbtcp.disconnect();
                    btnStdConnect.Text = "verbinden";
                    lblStatusConnection.Image = Properties.Resources.disconnected;
                    lblStatusConnection.Text = "getrennt";
                    btnReadModValues.Enabled = false;
                    tabMain.TabPages.Remove(modA);
                    tabMain.TabPages.Remove(modB);
                    tabMain.TabPages.Remove(modC);
                    CheckControlElements(false);
                }
                else
                {
                    // Convert.ToUInt16 throws on a port text that is not a number or is above
                    // 65535. Nothing here catches that exception.
                    if (!mbtcp.connect(txtIpAddress.Text, Convert.ToUInt16(txtPort.Text), 1000))
                        return;

                    // Reached only after a successful TCP connect with the address and port from
                    // the text boxes.
                    btnStdConnect.Text = "trennen";
                    lblStatusConnection.Image = Properties.Resources.connected;
                    lblStatusConnection.Text = "verbunden: " + txtIpAddress.Text;
                    btnReadModValues.Enabled = true;
                }
            }

            // login info reset
            lblVSerial.Text = "---";
            // This reset runs after both connect and disconnect, so serial, firmware and status
            // from an earlier device are not shown for the new bus.
            lblVFirmware.Text  = "---";
            lblMBStatus.Text = "---";

            // reset Uhr
            lblClockDevice.Text = "";
        }

        /// <summary>
        /// The blank line is added only when there is extra text. A null argument would throw on
        /// Length.
        /// </summary>
        private void errorModbusConnection(string additionalError)
        {
            if (additionalError.Length > 0)
            {
                additionalError = "\n\n" + additionalError;
            }

            // With an empty extra text only the fixed message appears; otherwise the exception
            // text follows after a blank line.
            MessageBox.Show("Keine Verbindung zum PeldaTia über Modbus.\nÜberprüfen Sie die Slave-Adresse und die anderen Verbindungsparameter." + additionalError, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Werte einlesen
        private void btnReadModValues_Click(object sender, EventArgs e)
        {
            // read sys info
            if (GetModInfo())
            {
                // TAB EON ermöglichen
                if (peldatia.isEON)
                {
                    // The Contains checks keep repeated reads from adding the same tab twice or
                    // removing one that is not there.
                    if (!tabMain.TabPages.Contains(tabEON))
                    {
                        // An EON device gets the EON tab, and none of the non-EON unlocking below
                        // is done.
                        tabMain.TabPages.Add(tabEON);
                    }
                }
                // wenn nicht EON alles freigeben
                else
                {
                    if (tabMain.TabPages.Contains(tabEON))
                    {
                        tabMain.TabPages.Remove(tabEON);
                    }

                    // Controls are unlocked only for a non-EON device after a successful read.
                    CheckControlElements(true);

                    // Each module control is passed false here, the opposite of what ReadModule
                    // passes after a successful module read, so a module must be read again before
                    // it can be written.
                    EnableTabModule(ucModuleA, false);
                    EnableTabModule(ucModuleB, false);
                    EnableTabModule(ucModuleC, false);

                    // The device type comes from the device and is locked against editing.
                    cbxMainDevTyp.Enabled = false;
                }
            }
        }

        // wird bei einem Lesevorgang aufgerufen
        private bool GetModInfo()
        {
            // The status is cleared first so that a message from an earlier attempt does not
            // remain. The method returns true only after a complete read; it returns false when
            // the bus is closed, when a request or control update throws, or when no transport
            // group is visible.
            lblMBStatus.Text = "";

            if (grpModRTU.Visible)
            {
                if (!ModbusRTU.connected)
                {
                    lblMBStatus.Text = "Bus nicht verbunden";
                    return false;
                }

                try
                {
                    // isEON is checked right after GetSysInfo, so the EON and non-EON paths follow
                    // what peldatia holds after this call.
                    peldatia.GetSysInfo(ref mbrtu);
                    // The values are fetched again because GetSysInfo changes what peldatia holds.
                    peldatiaValues = peldatia.GetPeldaTiaValues();
                    if (!peldatia.isEON)
                    {
                        lblVSerial.Text = peldatiaValues.infos.serialnumber.ToString();
                        // The firmware number gets a dot after its first digit, so 123 becomes
                        // "1.23". A single digit is not shown and leaves the previous text in
                        // place.
                        if (peldatiaValues.infos.firmware.ToString().Length > 1)
                            lblVFirmware.Text = peldatiaValues.infos.firmware.ToString().Insert(1, ".");
                        // The status says the read worked even though the simulation and setup
                        // requests below can still fail and replace it with an error text.
                        lblMBStatus.Text = "lesen ok";
                        // Simulation auslesen
                        if (peldatia.DemoModusActivated(ref mbrtu, 1))
                        {
                            btnSimuActivationA.Text = "Simulation deaktivieren";
                            flagDemoA = true;
                        }
                        else
                        {
                            btnSimuActivationA.Text = "Simulation aktivieren";
                            flagDemoA = false;
                        }

                        // Modules B and C are queried only when the device reports them; otherwise
                        // their flags and button texts keep their previous state.
                        if (peldatiaValues.infos.deviceModABC)
                        {
                            if (peldatia.DemoModusActivated(ref mbrtu, 2))
                            {
                                btnSimuActivationB.Text = "Simulation deaktivieren";
                                flagDemoB = true;
                            }
                            else
                            {
                                btnSimuActivationB.Text = "Simulation aktivieren";
                                flagDemoB = false;
                            }

                            if (peldatia.DemoModusActivated(ref mbrtu, 3))
                            {
                                btnSimuActivationC.Text = "Simulation deaktivieren";
                                flagDemoC = true;
                            }
                            else
                            {
                                btnSimuActivationC.Text = "Simulation aktivieren";
                                flagDemoC = false;
                            }
                        }
                        // The read button stays enabled after a non-EON system read so the user
                        // can read again.
                        btnReadModValues.Enabled = true;
                    }

                    // read setup
                    peldatia.GetSetup(ref mbrtu);
                    // Fetched again after GetSetup so the controls below show the setup values,
                    // not those from the system info read.
                    peldatiaValues = peldatia.GetPeldaTiaValues();

                    if (peldatia.isEON)
                    {
                        // For an EON device the setup is still read, but the device tab is removed
                        // and the clock button locked; the method still returns true.
                        if (tabMain.TabPages.Contains(tabDevice))
                        {
                            tabMain.TabPages.Remove(tabDevice);
                        }

                        btnSetClock.Enabled = false;
                    }
                    else
                    {
                        if (!tabMain.TabPages.Contains(tabDevice))
                        {
                            tabMain.TabPages.Add(tabDevice);
                        }

                        // Daten in XML speichern
                        peldatiaXmlSetting.serial = Convert.ToString(peldatiaValues.infos.serialnumber);
                        // The file name carries the serial number, so a serial of 1234 gives a
                        // name with 1234 right before the .XML extension and each device gets its
                        // own file.
                        peldatiaXmlSetting.fileName = "PLM200_SET_" + peldatiaXmlSetting.serial + ".XML";

                        // Setting a SelectedIndex outside a list's range throws. The catch below
                        // then reports the whole read as failed.
                        cbxMainDevTyp.SelectedIndex = peldatiaValues.setupValues.deviceType;
                        cbxMainLanguage.SelectedIndex = peldatiaValues.setupValues.language;
                        txtMainDevName.Text = peldatiaValues.texteSystem.deviceName;
                        txtMainTxtPos.Text = peldatiaValues.texteSystem.txtPosFlowDirection;
                        txtMainTxtNeg.Text = peldatiaValues.texteSystem.txtNegFlowDirection;
                        // The password is shown as plain digits in an editable box.
                        txtMainPass.Text = Convert.ToString(peldatiaValues.setupValues.password);

                        // The voltage boxes are set through Text, so a value that is not in the
                        // list still appears as free text.
                        cbxMainPriU1.Text = Convert.ToString(peldatiaValues.setupValues.priVolL1);
                        cbxMainPriU2.Text = Convert.ToString(peldatiaValues.setupValues.priVolL2);
                        cbxMainPriU3.Text = Convert.ToString(peldatiaValues.setupValues.priVolL3);
                        cbxMainSecU1.Text = Convert.ToString(peldatiaValues.setupValues.secVolL1);
                        cbxMainSecU2.Text = Convert.ToString(peldatiaValues.setupValues.secVolL2);
                        cbxMainSecU3.Text = Convert.ToString(peldatiaValues.setupValues.secVolL3);

                        txtMainSSaver.Text = Convert.ToString(peldatiaValues.setupValues.timeScreenSaver);
                        txtMainTimeDialog.Text = Convert.ToString(peldatiaValues.setupValues.timeOutDefPage);
                        txtMainDefPage.Text = Convert.ToString(peldatiaValues.setupValues.idDefPage);
                        // The module index comes straight from the device and is subject to the
                        // same range rule as the device type above.
                        cbxMainModule.SelectedIndex = peldatiaValues.setupValues.moduleDefPage;

                        // The unit id is subject to the same Minimum and Maximum rule as the delay
                        // box below.
                        nudAddress.Value = peldatiaValues.setupValues.unitId;
                        // IndexOf returns -1 for a baud rate that is not in the list, and -1
                        // clears the selection instead of throwing.
                        cbxBaudrate.SelectedIndex = cbxBaudrate.Items.IndexOf(Convert.ToString(peldatiaValues.setupValues.baudrate));
                        // The parity value is cast straight to an index, so the list order must
                        // follow the numeric values of the parity type.
                        cbxParity.SelectedIndex = (int)peldatiaValues.setupValues.parity;
                        // The stop bits and format are stored starting at 1, so the device value 1
                        // maps to index 0. A value of 0 gives -1, which clears the selection.
                        cbxStopbits.SelectedIndex = (int)peldatiaValues.setupValues.stopbits - 1;
                        cbxFormat.SelectedIndex = peldatiaValues.setupValues.format - 1;
                        // Only modes 0 and 7 are mapped. Any other mode keeps the previous
                        // selection.
                        switch (peldatiaValues.setupValues.mode)
                        {
                            case 0:
                                cbxPQIMode.SelectedIndex = 0;
                                break;
                            case 7:
                                cbxPQIMode.SelectedIndex = 1;
                                break;
                        }
                        // A NumericUpDown throws when the value lies outside its Minimum or
                        // Maximum, and that counts as a failed read.
                        nudDelay.Value = peldatiaValues.setupValues.responsedelay;

                        // The device type is checked only after all setup values have been loaded,
                        // so it works on the complete setup.
                        CheckDeviceType();

                        // Controls are unlocked only after every setup value has been placed, so a
                        // failed read leaves them locked if they were locked before.
                        CheckControlElements(true);

                        // The device time is shown in the current culture format, like the
                        // computer clock, so both can be compared side by side.
                        lblClockDevice.Text = Convert.ToString(peldatiaValues.infos.deviceTime);

                        cbxMainDevTyp.Enabled = false;
                    }

                    // Reached for both EON and non-EON devices once all requests succeeded.
                    return true;
                }
                catch (Exception ex)
                {
                    // Controls filled before the exception keep their new values; only these three
                    // labels are reset.
                    lblVSerial.Text = "---";
                    lblVFirmware.Text = "---";
                    lblMBStatus.Text = ex.Message;
                    // The exception text goes to the status label, while the dialog shows only a
                    // fixed message.
                    MessageBox.Show("Keine Kommunikaton zum PeldaTia-II möglich.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }

            else if (grpModTCP.Visible)
            {
                // The TCP read repeats the RTU read with mbtcp; the comments on the RTU branch
                // apply here in the same order.
                if (!ModbusTCP.connected)
                {
                    lblMBStatus.Text = "Bus nicht verbunden";
                    return false;
                }

                try
                {
                    // Same request sequence as RTU: system info, simulation states, then setup.
                    peldatia.GetSysInfo(ref mbtcp);
                    peldatiaValues = peldatia.GetPeldaTiaValues();
                    if (!peldatia.isEON)
                    {
                        lblVSerial.Text = peldatiaValues.infos.serialnumber.ToString();
                        if (peldatiaValues.infos.firmware.ToString().Length > 1)
                            lblVFirmware.Text = peldatiaValues.infos.firmware.ToString().Insert(1, ".");
                        lblMBStatus.Text = "lesen ok";
                        // Simulation auslesen
                        if (peldatia.DemoModusActivated(ref mbtcp, 1))
                        {
                            btnSimuActivationA.Text = "Simulation deaktivieren";
                            flagDemoA = true;
                        }
                        else
                        {
                            btnSimuActivationA.Text = "Simulation aktivieren";
                            flagDemoA = false;
                        }

                        if (peldatiaValues.infos.deviceModABC)
                        {
                            if (peldatia.DemoModusActivated(ref mbtcp, 2))
                            {
                                btnSimuActivationB.Text = "Simulation deaktivieren";
                                flagDemoB = true;
                            }
                            else
                            {
                                btnSimuActivationB.Text = "Simulation aktivieren";
                                flagDemoB = false;
                            }

                            if (peldatia.DemoModusActivated(ref mbtcp, 3))
                            {
                                btnSimuActivationC.Text = "Simulation deaktivieren";
                                flagDemoC = true;
                            }
                            else
                            {
                                btnSimuActivationC.Text = "Simulation aktivieren";
                                flagDemoC = false;
                            }
                        }
                        btnReadModValues.Enabled = true;
                    }

                    // read setup
                    peldatia.GetSetup(ref mbtcp);
                    peldatiaValues = peldatia.GetPeldaTiaValues();

                    if (peldatia.isEON)
                    {
                        if (tabMain.TabPages.Contains(tabDevice))
                        {
                            tabMain.TabPages.Remove(tabDevice);
                        }

                        btnSetClock.Enabled = false;
                    }
                    else
                    {
                        if (!tabMain.TabPages.Contains(tabDevice))
                        {
                            tabMain.TabPages.Add(tabDevice);
                        }

                        // Daten in XML speichern
                        peldatiaXmlSetting.serial = Convert.ToString(peldatiaValues.infos.serialnumber);
                        peldatiaXmlSetting.fileName = "PLM200_SET_" + peldatiaXmlSetting.serial + ".XML";

                        // The same index ranges as in the RTU branch apply; an out-of-range value
                        // throws and the read counts as failed.
                        cbxMainDevTyp.SelectedIndex = peldatiaValues.setupValues.deviceType;
                        cbxMainLanguage.SelectedIndex = peldatiaValues.setupValues.language;
                        txtMainDevName.Text = peldatiaValues.texteSystem.deviceName;
                        txtMainTxtPos.Text = peldatiaValues.texteSystem.txtPosFlowDirection;
                        txtMainTxtNeg.Text = peldatiaValues.texteSystem.txtNegFlowDirection;
                        txtMainPass.Text = Convert.ToString(peldatiaValues.setupValues.password);

                        cbxMainPriU1.Text = Convert.ToString(peldatiaValues.setupValues.priVolL1);
                        cbxMainPriU2.Text = Convert.ToString(peldatiaValues.setupValues.priVolL2);
                        cbxMainPriU3.Text = Convert.ToString(peldatiaValues.setupValues.priVolL3);
                        cbxMainSecU1.Text = Convert.ToString(peldatiaValues.setupValues.secVolL1);
                        cbxMainSecU2.Text = Convert.ToString(peldatiaValues.setupValues.secVolL2);
                        cbxMainSecU3.Text = Convert.ToString(peldatiaValues.setupValues.secVolL3);

                        txtMainSSaver.Text = Convert.ToString(peldatiaValues.setupValues.timeScreenSaver);
                        txtMainTimeDialog.Text = Convert.ToString(peldatiaValues.setupValues.timeOutDefPage);
                        txtMainDefPage.Text = Convert.ToString(peldatiaValues.setupValues.idDefPage);
                        cbxMainModule.SelectedIndex = peldatiaValues.setupValues.moduleDefPage;

                        nudAddress.Value = peldatiaValues.setupValues.unitId;
                        cbxBaudrate.SelectedIndex = cbxBaudrate.Items.IndexOf(Convert.ToString(peldatiaValues.setupValues.baudrate));
                        cbxParity.SelectedIndex = (int)peldatiaValues.setupValues.parity;
                        cbxStopbits.SelectedIndex = (int)peldatiaValues.setupValues.stopbits - 1;
                        cbxFormat.SelectedIndex = peldatiaValues.setupValues.format - 1;
                        switch (peldatiaValues.setupValues.mode)
                        {
                            case 0:
                                cbxPQIMode.SelectedIndex = 0;
                                break;
                            case 7:
                                cbxPQIMode.SelectedIndex = 1;
                                break;
                        }
                        nudDelay.Value = peldatiaValues.setupValues.responsedelay;

                        // As in the RTU branch, the device type is checked after all setup values
                        // are in place.
                        CheckDeviceType();

                        CheckControlElements(true);

                        lblClockDevice.Text = Convert.ToString(peldatiaValues.infos.deviceTime);

                        cbxMainDevTyp.Enabled = false;
                    }

                    // Reached for both EON and non-EON devices once all requests succeeded.
                    return true;
                }
                catch (Exception ex)
                {
                    lblVSerial.Text = "---";
                    lblVFirmware.Text = "---";
                    lblMBStatus.Text = ex.Message;
                    MessageBox.Show("Keine Kommunikaton zum PeldaTia-II möglich.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// The module data is read over whichever transport group is visible. It is then copied
        /// into the control, and writing is unlocked only after a successful read.
        /// </summary>
        private void ReadModule(UCModule ucmodule, Func<ModuleParams> module, Action overRtu, Action overTcp)
        {
            // The catch covers both the bus request and the copying into the control, so either
            // failure shows the connection error and leaves the write button unchanged. If neither
            // group is visible, no request is sent and the module data peldatia already holds is
            // shown.
            try
            {
                if (grpModRTU.Visible)
                    overRtu();
                else if (grpModTCP.Visible)
                    overTcp();

                // module is a Func so that it reads the module field of this freshly fetched
                // peldatiaValues; passing the field at call time would hand over the object from
                // before the read.
                peldatiaValues = peldatia.GetPeldaTiaValues();
                ReadModuleValues(ucmodule, module());
                // The module is unlocked only after its values are in the control, so the user
                // never edits fields that were not read.
                EnableTabModule(ucmodule, true);
                ucmodule.btnWrite.Enabled = true;
            }
            catch (Exception ex)
            {
                // The exception text is shown below the fixed connection message.
                errorModbusConnection(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Takes the values from the window into peldatiaValues (setValues), sends them over
        /// whichever transport group is visible and stores them in NVM.
        /// </summary>
        private void WriteAndStore(Action setValues, Action overRtu, Action overTcp)
        {
            // setValues, overRtu and overTcp are run in that order; an exception in any of them
            // skips the rest and the success message.
            try
            {
                // The values are handed to peldatia before sending, because the Set methods send
                // what peldatia holds.
                setValues();
                // Without this call, the Set methods would send the values peldatia held before
                // the user's edits.
                peldatia.SetPeldaTiaValues(peldatiaValues);
                if (grpModRTU.Visible)
                {
                    overRtu();
                    // The settings are stored to non-volatile memory only after the data has been
                    // written. If the store fails, the values sent may already be active on the
                    // device without being saved.
                    peldatia.StoreSettingsNVM(ref mbrtu);
                }
                else if (grpModTCP.Visible)
                {
                    // The TCP path follows the same write-then-store order as RTU.
                    overTcp();
                    peldatia.StoreSettingsNVM(ref mbtcp);
                }

                // The success message appears only if no exception was thrown while writing and
                // storing.
                MessageBox.Show("Werte erfolgreich geschrieben.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                // The exception text is shown below the fixed connection message; values already
                // sent stay on the device.
                errorModbusConnection(ex.Message);
                return;
            }
        }

        /// <summary>
        /// The lambdas pass the form's transport fields by ref, so the same mbrtu and mbtcp objects
        /// are used for every request.
        /// </summary>
        private void ModuleABtnRead_Click(object sender, EventArgs e)
        {
            ReadModule(ucModuleA, () => peldatiaValues.moduleA, () => peldatia.GetModuleDataA(ref mbrtu), () => peldatia.GetModuleDataA(ref mbtcp));
        }

        private void ModuleABtnWrite_Click(object sender, EventArgs e)
        {
            // WriteModuleValues writes through a ref into the moduleA field of the form's current
            // peldatiaValues, which WriteAndStore then hands to peldatia before sending.
            WriteAndStore(() => WriteModuleValues(ucModuleA, ref peldatiaValues.moduleA), () => peldatia.SetModuleDataA(ref mbrtu), () => peldatia.SetModuleDataA(ref mbtcp));
        }

        private void ModuleBBtnRead_Click(object sender, EventArgs e)
        {
            // Same read path as module A, using moduleB and the B request.
            ReadModule(ucModuleB, () => peldatiaValues.moduleB, () => peldatia.GetModuleDataB(ref mbrtu), () => peldatia.GetModuleDataB(ref mbtcp));
        }

        private void ModuleBBtnWrite_Click(object sender, EventArgs e)
        {
            // Same write path as module A, using moduleB and the B request.
            WriteAndStore(() => WriteModuleValues(ucModuleB, ref peldatiaValues.moduleB), () => peldatia.SetModuleDataB(ref mbrtu), () => peldatia.SetModuleDataB(ref mbtcp));
        }

        private void ModuleCBtnRead_Click(object sender, EventArgs e)
        {
            // Same read path as module A, using moduleC and the C request.
            ReadModule(ucModuleC, () => peldatiaValues.moduleC, () => peldatia.GetModuleDataC(ref mbrtu), () => peldatia.GetModuleDataC(ref mbtcp));
        }

        private void ModuleCBtnWrite_Click(object sender, EventArgs e)
        {
            // Same write path as module A, using moduleC and the C request.
            WriteAndStore(() => WriteModuleValues(ucModuleC, ref peldatiaValues.moduleC), () => peldatia.SetModuleDataC(ref mbrtu), () => peldatia.SetModuleDataC(ref mbtcp));
        }
    }
}
