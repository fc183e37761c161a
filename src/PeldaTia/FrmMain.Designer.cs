namespace PeldaTia
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.grpModRTU = new System.Windows.Forms.GroupBox();
            this.lblBaudrate1 = new System.Windows.Forms.Label();
            this.lblParity1 = new System.Windows.Forms.Label();
            this.lblStopits1 = new System.Windows.Forms.Label();
            this.cbxModRTUBaud = new System.Windows.Forms.ComboBox();
            this.cbxModRTUPar = new System.Windows.Forms.ComboBox();
            this.cbxModRTUStop = new System.Windows.Forms.ComboBox();
            this.lblUnitIdRtu = new System.Windows.Forms.Label();
            this.lblComPort = new System.Windows.Forms.Label();
            this.cbxComPort = new System.Windows.Forms.ComboBox();
            this.nudUnitIdRtu = new System.Windows.Forms.NumericUpDown();
            this.panelDiagPass = new System.Windows.Forms.Panel();
            this.btnDiagPass = new System.Windows.Forms.Button();
            this.txtbxPass = new System.Windows.Forms.TextBox();
            this.nudRspDly = new System.Windows.Forms.NumericUpDown();
            this.lblRspDly = new System.Windows.Forms.Label();
            this.statusStripBottom = new System.Windows.Forms.StatusStrip();
            this.lblStatusConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabDevice = new System.Windows.Forms.TabPage();
            this.grpMainDisplay = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxMainModule = new System.Windows.Forms.ComboBox();
            this.lblMainModule = new System.Windows.Forms.Label();
            this.txtMainDefPage = new System.Windows.Forms.TextBox();
            this.lblMainDefPage = new System.Windows.Forms.Label();
            this.txtMainTimeDialog = new System.Windows.Forms.TextBox();
            this.lblMainTimeDialog = new System.Windows.Forms.Label();
            this.grpMainSSaver = new System.Windows.Forms.GroupBox();
            this.txtMainSSaver = new System.Windows.Forms.TextBox();
            this.lblMainSSaver = new System.Windows.Forms.Label();
            this.cbxMainDevTyp = new System.Windows.Forms.ComboBox();
            this.lblMainDevTyp = new System.Windows.Forms.Label();
            this.grpMainGeneral = new System.Windows.Forms.GroupBox();
            this.txtMainTxtNeg = new System.Windows.Forms.TextBox();
            this.lblMainTxtNeg = new System.Windows.Forms.Label();
            this.cbxMainLanguage = new System.Windows.Forms.ComboBox();
            this.lblMainLanguage = new System.Windows.Forms.Label();
            this.txtMainTxtPos = new System.Windows.Forms.TextBox();
            this.lblMainTxtPos = new System.Windows.Forms.Label();
            this.txtMainPass = new System.Windows.Forms.TextBox();
            this.lblMainPass = new System.Windows.Forms.Label();
            this.txtMainDevName = new System.Windows.Forms.TextBox();
            this.lblMainDevName = new System.Windows.Forms.Label();
            this.grpMainVol = new System.Windows.Forms.GroupBox();
            this.cbxMainSecU3 = new System.Windows.Forms.ComboBox();
            this.lblMainSecU3 = new System.Windows.Forms.Label();
            this.cbxMainSecU2 = new System.Windows.Forms.ComboBox();
            this.lblMainSecU2 = new System.Windows.Forms.Label();
            this.cbxMainSecU1 = new System.Windows.Forms.ComboBox();
            this.lblMainSecU1 = new System.Windows.Forms.Label();
            this.cbxMainPriU3 = new System.Windows.Forms.ComboBox();
            this.lblMainPriU3 = new System.Windows.Forms.Label();
            this.cbxMainPriU2 = new System.Windows.Forms.ComboBox();
            this.lblMainPriU2 = new System.Windows.Forms.Label();
            this.cbxMainPriU1 = new System.Windows.Forms.ComboBox();
            this.lblMainPriU1 = new System.Windows.Forms.Label();
            this.grpMainModbus = new System.Windows.Forms.GroupBox();
            this.nudAddress = new System.Windows.Forms.NumericUpDown();
            this.lblBaudrate2 = new System.Windows.Forms.Label();
            this.lblAddresse = new System.Windows.Forms.Label();
            this.cbxBaudrate = new System.Windows.Forms.ComboBox();
            this.lblParity2 = new System.Windows.Forms.Label();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.nudDelay = new System.Windows.Forms.NumericUpDown();
            this.lblStopits2 = new System.Windows.Forms.Label();
            this.lblDelay = new System.Windows.Forms.Label();
            this.cbxStopbits = new System.Windows.Forms.ComboBox();
            this.cbxPQIMode = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblPQIMode = new System.Windows.Forms.Label();
            this.cbxFormat = new System.Windows.Forms.ComboBox();
            this.modA = new System.Windows.Forms.TabPage();
            this.panelModA = new System.Windows.Forms.Panel();
            this.ucModuleA = new global::PeldaTia.UCModule();
            this.modB = new System.Windows.Forms.TabPage();
            this.panelModB = new System.Windows.Forms.Panel();
            this.ucModuleB = new global::PeldaTia.UCModule();
            this.modC = new System.Windows.Forms.TabPage();
            this.panelModC = new System.Windows.Forms.Panel();
            this.ucModuleC = new global::PeldaTia.UCModule();
            this.tabDiag = new System.Windows.Forms.TabPage();
            this.grpModS = new System.Windows.Forms.GroupBox();
            this.btnResetDefS = new System.Windows.Forms.Button();
            this.grpModC = new System.Windows.Forms.GroupBox();
            this.btnResetDefC = new System.Windows.Forms.Button();
            this.grpSimulationC = new System.Windows.Forms.GroupBox();
            this.btnSimuTestC = new System.Windows.Forms.Button();
            this.btnSimuActivationC = new System.Windows.Forms.Button();
            this.grpResetValueC = new System.Windows.Forms.GroupBox();
            this.btnResEnergyC = new System.Windows.Forms.Button();
            this.btnResLimitC = new System.Windows.Forms.Button();
            this.btnResMinMaxC = new System.Windows.Forms.Button();
            this.grpModB = new System.Windows.Forms.GroupBox();
            this.btnResetDefB = new System.Windows.Forms.Button();
            this.grpSimulationB = new System.Windows.Forms.GroupBox();
            this.btnSimuTestB = new System.Windows.Forms.Button();
            this.btnSimuActivationB = new System.Windows.Forms.Button();
            this.grpResetValueB = new System.Windows.Forms.GroupBox();
            this.btnResEnergyB = new System.Windows.Forms.Button();
            this.btnResLimitB = new System.Windows.Forms.Button();
            this.btnResMinMaxB = new System.Windows.Forms.Button();
            this.grpModA = new System.Windows.Forms.GroupBox();
            this.btnResetDefA = new System.Windows.Forms.Button();
            this.grpSimulationA = new System.Windows.Forms.GroupBox();
            this.btnSimuTestA = new System.Windows.Forms.Button();
            this.btnSimuActivationA = new System.Windows.Forms.Button();
            this.grpResetValueA = new System.Windows.Forms.GroupBox();
            this.btnResEnergyA = new System.Windows.Forms.Button();
            this.btnResLimitA = new System.Windows.Forms.Button();
            this.btnResMinMaxA = new System.Windows.Forms.Button();
            this.tabEON = new System.Windows.Forms.TabPage();
            this.btnWriteLimits = new System.Windows.Forms.Button();
            this.btnReadLimits = new System.Windows.Forms.Button();
            this.grpLimitsI = new System.Windows.Forms.GroupBox();
            this.lblI4 = new System.Windows.Forms.Label();
            this.lblI3 = new System.Windows.Forms.Label();
            this.lblI2 = new System.Windows.Forms.Label();
            this.lblI1 = new System.Windows.Forms.Label();
            this.txtLimitI2highDelay = new System.Windows.Forms.TextBox();
            this.lblLimitI2highDelay = new System.Windows.Forms.Label();
            this.txtLimitI2high = new System.Windows.Forms.TextBox();
            this.lblLimitI2high = new System.Windows.Forms.Label();
            this.txtLimitI1highDelay = new System.Windows.Forms.TextBox();
            this.lblLimitI1highDelay = new System.Windows.Forms.Label();
            this.txtLimitI1high = new System.Windows.Forms.TextBox();
            this.lblLimitI1high = new System.Windows.Forms.Label();
            this.grpLimitsU = new System.Windows.Forms.GroupBox();
            this.lblU8 = new System.Windows.Forms.Label();
            this.lblU7 = new System.Windows.Forms.Label();
            this.lblU6 = new System.Windows.Forms.Label();
            this.txtLimitU2lowDelay = new System.Windows.Forms.TextBox();
            this.lblLimitU2lowDelay = new System.Windows.Forms.Label();
            this.lblU5 = new System.Windows.Forms.Label();
            this.txtLimitU2low = new System.Windows.Forms.TextBox();
            this.lblLimitU2low = new System.Windows.Forms.Label();
            this.txtLimitU2high = new System.Windows.Forms.TextBox();
            this.lblLimitU2high = new System.Windows.Forms.Label();
            this.lblU4 = new System.Windows.Forms.Label();
            this.lblLimitU2highDelay = new System.Windows.Forms.Label();
            this.lblU3 = new System.Windows.Forms.Label();
            this.txtLimitU2highDelay = new System.Windows.Forms.TextBox();
            this.lblU2 = new System.Windows.Forms.Label();
            this.lblU1 = new System.Windows.Forms.Label();
            this.txtLimitU1lowDelay = new System.Windows.Forms.TextBox();
            this.lblLimitU1lowDelay = new System.Windows.Forms.Label();
            this.txtLimitU1low = new System.Windows.Forms.TextBox();
            this.lblLimitU1low = new System.Windows.Forms.Label();
            this.txtLimitU1highDelay = new System.Windows.Forms.TextBox();
            this.lblLimitU1highDelay = new System.Windows.Forms.Label();
            this.txtLimitU1high = new System.Windows.Forms.TextBox();
            this.lblLimitU1high = new System.Windows.Forms.Label();
            this.ctMnuAdmin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mneItemAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSelection = new System.Windows.Forms.GroupBox();
            this.rdbtnModTCP = new System.Windows.Forms.RadioButton();
            this.rdbtnModRTU = new System.Windows.Forms.RadioButton();
            this.rdbtnFileConfig = new System.Windows.Forms.RadioButton();
            this.grpFileConfig = new System.Windows.Forms.GroupBox();
            this.btnSaveMasterXml = new System.Windows.Forms.Button();
            this.btnSaveXml = new System.Windows.Forms.Button();
            this.btnOpenXml = new System.Windows.Forms.Button();
            this.grpModTCP = new System.Windows.Forms.GroupBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.lblUnitIdTcp = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.nudUnitIdTcp = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpClock = new System.Windows.Forms.GroupBox();
            this.btnSetClock = new System.Windows.Forms.Button();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblClockComp = new System.Windows.Forms.Label();
            this.lblTime1 = new System.Windows.Forms.Label();
            this.lblClockDevice = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.grpConnect = new System.Windows.Forms.GroupBox();
            this.btnOpenModValues = new System.Windows.Forms.Button();
            this.lblMBStatus = new System.Windows.Forms.Label();
            this.lblModInfo = new System.Windows.Forms.Label();
            this.btnReadModValues = new System.Windows.Forms.Button();
            this.btnWriteModValues = new System.Windows.Forms.Button();
            this.tlpModInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblVSerial = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblVFirmware = new System.Windows.Forms.Label();
            this.btnStdConnect = new System.Windows.Forms.Button();
            this.grpModRTU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnitIdRtu)).BeginInit();
            this.panelDiagPass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRspDly)).BeginInit();
            this.statusStripBottom.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabDevice.SuspendLayout();
            this.grpMainDisplay.SuspendLayout();
            this.grpMainSSaver.SuspendLayout();
            this.grpMainGeneral.SuspendLayout();
            this.grpMainVol.SuspendLayout();
            this.grpMainModbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
            this.modA.SuspendLayout();
            this.panelModA.SuspendLayout();
            this.modB.SuspendLayout();
            this.panelModB.SuspendLayout();
            this.modC.SuspendLayout();
            this.panelModC.SuspendLayout();
            this.tabDiag.SuspendLayout();
            this.grpModS.SuspendLayout();
            this.grpModC.SuspendLayout();
            this.grpSimulationC.SuspendLayout();
            this.grpResetValueC.SuspendLayout();
            this.grpModB.SuspendLayout();
            this.grpSimulationB.SuspendLayout();
            this.grpResetValueB.SuspendLayout();
            this.grpModA.SuspendLayout();
            this.grpSimulationA.SuspendLayout();
            this.grpResetValueA.SuspendLayout();
            this.tabEON.SuspendLayout();
            this.grpLimitsI.SuspendLayout();
            this.grpLimitsU.SuspendLayout();
            this.ctMnuAdmin.SuspendLayout();
            this.grpSelection.SuspendLayout();
            this.grpFileConfig.SuspendLayout();
            this.grpModTCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnitIdTcp)).BeginInit();
            this.grpClock.SuspendLayout();
            this.grpConnect.SuspendLayout();
            this.tlpModInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpModRTU
            // 
            this.grpModRTU.Controls.Add(this.lblBaudrate1);
            this.grpModRTU.Controls.Add(this.lblParity1);
            this.grpModRTU.Controls.Add(this.lblStopits1);
            this.grpModRTU.Controls.Add(this.cbxModRTUBaud);
            this.grpModRTU.Controls.Add(this.cbxModRTUPar);
            this.grpModRTU.Controls.Add(this.cbxModRTUStop);
            this.grpModRTU.Controls.Add(this.lblUnitIdRtu);
            this.grpModRTU.Controls.Add(this.lblComPort);
            this.grpModRTU.Controls.Add(this.cbxComPort);
            this.grpModRTU.Controls.Add(this.nudUnitIdRtu);
            this.grpModRTU.Location = new System.Drawing.Point(10, 105);
            this.grpModRTU.Name = "grpModRTU";
            this.grpModRTU.Size = new System.Drawing.Size(224, 154);
            this.grpModRTU.TabIndex = 1;
            this.grpModRTU.TabStop = false;
            this.grpModRTU.Text = "Modbus RTU";
            this.grpModRTU.Visible = false;
            // 
            // lblBaudrate1
            // 
            this.lblBaudrate1.AutoSize = true;
            this.lblBaudrate1.Location = new System.Drawing.Point(14, 73);
            this.lblBaudrate1.Name = "lblBaudrate1";
            this.lblBaudrate1.Size = new System.Drawing.Size(50, 13);
            this.lblBaudrate1.TabIndex = 18;
            this.lblBaudrate1.Text = "Baudrate";
            // 
            // lblParity1
            // 
            this.lblParity1.AutoSize = true;
            this.lblParity1.Location = new System.Drawing.Point(14, 100);
            this.lblParity1.Name = "lblParity1";
            this.lblParity1.Size = new System.Drawing.Size(33, 13);
            this.lblParity1.TabIndex = 19;
            this.lblParity1.Text = "Parity";
            // 
            // lblStopits1
            // 
            this.lblStopits1.AutoSize = true;
            this.lblStopits1.Location = new System.Drawing.Point(13, 127);
            this.lblStopits1.Name = "lblStopits1";
            this.lblStopits1.Size = new System.Drawing.Size(45, 13);
            this.lblStopits1.TabIndex = 20;
            this.lblStopits1.Text = "Stopbits";
            // 
            // cbxModRTUBaud
            // 
            this.cbxModRTUBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModRTUBaud.FormattingEnabled = true;
            this.cbxModRTUBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbxModRTUBaud.Location = new System.Drawing.Point(104, 70);
            this.cbxModRTUBaud.Name = "cbxModRTUBaud";
            this.cbxModRTUBaud.Size = new System.Drawing.Size(107, 21);
            this.cbxModRTUBaud.TabIndex = 15;
            // 
            // cbxModRTUPar
            // 
            this.cbxModRTUPar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModRTUPar.FormattingEnabled = true;
            this.cbxModRTUPar.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cbxModRTUPar.Location = new System.Drawing.Point(104, 97);
            this.cbxModRTUPar.Name = "cbxModRTUPar";
            this.cbxModRTUPar.Size = new System.Drawing.Size(107, 21);
            this.cbxModRTUPar.TabIndex = 16;
            // 
            // cbxModRTUStop
            // 
            this.cbxModRTUStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModRTUStop.FormattingEnabled = true;
            this.cbxModRTUStop.Items.AddRange(new object[] {
            "1 Stopbit",
            "2 Stopbits"});
            this.cbxModRTUStop.Location = new System.Drawing.Point(104, 124);
            this.cbxModRTUStop.Name = "cbxModRTUStop";
            this.cbxModRTUStop.Size = new System.Drawing.Size(107, 21);
            this.cbxModRTUStop.TabIndex = 17;
            // 
            // lblUnitIdRtu
            // 
            this.lblUnitIdRtu.AutoSize = true;
            this.lblUnitIdRtu.Location = new System.Drawing.Point(14, 46);
            this.lblUnitIdRtu.Name = "lblUnitIdRtu";
            this.lblUnitIdRtu.Size = new System.Drawing.Size(75, 13);
            this.lblUnitIdRtu.TabIndex = 4;
            this.lblUnitIdRtu.Text = "Slave-Adresse";
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(14, 20);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(53, 13);
            this.lblComPort.TabIndex = 2;
            this.lblComPort.Text = "COM-Port";
            // 
            // cbxComPort
            // 
            this.cbxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxComPort.FormattingEnabled = true;
            this.cbxComPort.Location = new System.Drawing.Point(104, 17);
            this.cbxComPort.Name = "cbxComPort";
            this.cbxComPort.Size = new System.Drawing.Size(107, 21);
            this.cbxComPort.TabIndex = 1;
            // 
            // nudUnitIdRtu
            // 
            this.nudUnitIdRtu.Location = new System.Drawing.Point(104, 44);
            this.nudUnitIdRtu.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudUnitIdRtu.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUnitIdRtu.Name = "nudUnitIdRtu";
            this.nudUnitIdRtu.Size = new System.Drawing.Size(106, 20);
            this.nudUnitIdRtu.TabIndex = 0;
            this.nudUnitIdRtu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudUnitIdRtu.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudUnitIdRtu.ValueChanged += new System.EventHandler(this.nudUnitId_ValueChanged);
            // 
            // panelDiagPass
            // 
            this.panelDiagPass.Controls.Add(this.btnDiagPass);
            this.panelDiagPass.Controls.Add(this.txtbxPass);
            this.panelDiagPass.Location = new System.Drawing.Point(276, 9);
            this.panelDiagPass.Name = "panelDiagPass";
            this.panelDiagPass.Size = new System.Drawing.Size(258, 334);
            this.panelDiagPass.TabIndex = 5;
            this.panelDiagPass.Visible = false;
            // 
            // btnDiagPass
            // 
            this.btnDiagPass.Location = new System.Drawing.Point(119, 4);
            this.btnDiagPass.Name = "btnDiagPass";
            this.btnDiagPass.Size = new System.Drawing.Size(136, 23);
            this.btnDiagPass.TabIndex = 1;
            this.btnDiagPass.Text = "Diagnose freischalten...";
            this.btnDiagPass.UseVisualStyleBackColor = true;
            this.btnDiagPass.Click += new System.EventHandler(this.btnDiagPass_Click);
            // 
            // txtbxPass
            // 
            this.txtbxPass.Location = new System.Drawing.Point(3, 6);
            this.txtbxPass.Name = "txtbxPass";
            this.txtbxPass.Size = new System.Drawing.Size(100, 20);
            this.txtbxPass.TabIndex = 0;
            this.txtbxPass.UseSystemPasswordChar = true;
            // 
            // nudRspDly
            // 
            this.nudRspDly.Location = new System.Drawing.Point(149, 154);
            this.nudRspDly.Name = "nudRspDly";
            this.nudRspDly.Size = new System.Drawing.Size(120, 20);
            this.nudRspDly.TabIndex = 12;
            this.nudRspDly.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRspDly
            // 
            this.lblRspDly.AutoSize = true;
            this.lblRspDly.Location = new System.Drawing.Point(16, 157);
            this.lblRspDly.Name = "lblRspDly";
            this.lblRspDly.Size = new System.Drawing.Size(107, 13);
            this.lblRspDly.TabIndex = 11;
            this.lblRspDly.Text = "Response Delay [ms]";
            // 
            // statusStripBottom
            // 
            this.statusStripBottom.BackColor = System.Drawing.Color.Gray;
            this.statusStripBottom.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusConnection});
            this.statusStripBottom.Location = new System.Drawing.Point(0, 597);
            this.statusStripBottom.Name = "statusStripBottom";
            this.statusStripBottom.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStripBottom.Size = new System.Drawing.Size(844, 31);
            this.statusStripBottom.TabIndex = 3;
            // 
            // lblStatusConnection
            // 
            this.lblStatusConnection.ForeColor = System.Drawing.Color.Silver;
            this.lblStatusConnection.Image = global::PeldaTia.Properties.Resources.disconnected;
            this.lblStatusConnection.Name = "lblStatusConnection";
            this.lblStatusConnection.Padding = new System.Windows.Forms.Padding(20, 3, 0, 3);
            this.lblStatusConnection.Size = new System.Drawing.Size(92, 26);
            this.lblStatusConnection.Text = "getrennt";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabDevice);
            this.tabMain.Controls.Add(this.modA);
            this.tabMain.Controls.Add(this.modB);
            this.tabMain.Controls.Add(this.modC);
            this.tabMain.Controls.Add(this.tabDiag);
            this.tabMain.Controls.Add(this.tabEON);
            this.tabMain.Location = new System.Drawing.Point(244, 11);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(597, 571);
            this.tabMain.TabIndex = 4;
            // 
            // tabDevice
            // 
            this.tabDevice.Controls.Add(this.grpMainDisplay);
            this.tabDevice.Controls.Add(this.grpMainSSaver);
            this.tabDevice.Controls.Add(this.cbxMainDevTyp);
            this.tabDevice.Controls.Add(this.lblMainDevTyp);
            this.tabDevice.Controls.Add(this.grpMainGeneral);
            this.tabDevice.Controls.Add(this.grpMainVol);
            this.tabDevice.Controls.Add(this.grpMainModbus);
            this.tabDevice.Location = new System.Drawing.Point(4, 22);
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tabDevice.Size = new System.Drawing.Size(589, 545);
            this.tabDevice.TabIndex = 3;
            this.tabDevice.Text = "Gerät";
            this.tabDevice.UseVisualStyleBackColor = true;
            // 
            // grpMainDisplay
            // 
            this.grpMainDisplay.Controls.Add(this.label1);
            this.grpMainDisplay.Controls.Add(this.cbxMainModule);
            this.grpMainDisplay.Controls.Add(this.lblMainModule);
            this.grpMainDisplay.Controls.Add(this.txtMainDefPage);
            this.grpMainDisplay.Controls.Add(this.lblMainDefPage);
            this.grpMainDisplay.Controls.Add(this.txtMainTimeDialog);
            this.grpMainDisplay.Controls.Add(this.lblMainTimeDialog);
            this.grpMainDisplay.Location = new System.Drawing.Point(306, 418);
            this.grpMainDisplay.Name = "grpMainDisplay";
            this.grpMainDisplay.Size = new System.Drawing.Size(261, 107);
            this.grpMainDisplay.TabIndex = 23;
            this.grpMainDisplay.TabStop = false;
            this.grpMainDisplay.Text = "Anzeigerücksprung";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "0: keine Standardseite";
            // 
            // cbxMainModule
            // 
            this.cbxMainModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMainModule.FormattingEnabled = true;
            this.cbxMainModule.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "S"});
            this.cbxMainModule.Location = new System.Drawing.Point(129, 75);
            this.cbxMainModule.Name = "cbxMainModule";
            this.cbxMainModule.Size = new System.Drawing.Size(121, 21);
            this.cbxMainModule.TabIndex = 9;
            // 
            // lblMainModule
            // 
            this.lblMainModule.AutoSize = true;
            this.lblMainModule.Location = new System.Drawing.Point(6, 78);
            this.lblMainModule.Name = "lblMainModule";
            this.lblMainModule.Size = new System.Drawing.Size(72, 13);
            this.lblMainModule.TabIndex = 8;
            this.lblMainModule.Text = "Standardseite";
            // 
            // txtMainDefPage
            // 
            this.txtMainDefPage.Location = new System.Drawing.Point(129, 49);
            this.txtMainDefPage.MaxLength = 4;
            this.txtMainDefPage.Name = "txtMainDefPage";
            this.txtMainDefPage.Size = new System.Drawing.Size(121, 20);
            this.txtMainDefPage.TabIndex = 7;
            this.txtMainDefPage.Text = "1010";
            this.txtMainDefPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainDefPage
            // 
            this.lblMainDefPage.AutoSize = true;
            this.lblMainDefPage.Location = new System.Drawing.Point(6, 52);
            this.lblMainDefPage.Name = "lblMainDefPage";
            this.lblMainDefPage.Size = new System.Drawing.Size(72, 13);
            this.lblMainDefPage.TabIndex = 6;
            this.lblMainDefPage.Text = "Standardseite";
            // 
            // txtMainTimeDialog
            // 
            this.txtMainTimeDialog.Location = new System.Drawing.Point(129, 23);
            this.txtMainTimeDialog.MaxLength = 2;
            this.txtMainTimeDialog.Name = "txtMainTimeDialog";
            this.txtMainTimeDialog.Size = new System.Drawing.Size(121, 20);
            this.txtMainTimeDialog.TabIndex = 5;
            this.txtMainTimeDialog.Text = "10";
            this.txtMainTimeDialog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainTimeDialog
            // 
            this.lblMainTimeDialog.AutoSize = true;
            this.lblMainTimeDialog.Location = new System.Drawing.Point(6, 26);
            this.lblMainTimeDialog.Name = "lblMainTimeDialog";
            this.lblMainTimeDialog.Size = new System.Drawing.Size(77, 13);
            this.lblMainTimeDialog.TabIndex = 4;
            this.lblMainTimeDialog.Text = "Wartezeit [min]";
            // 
            // grpMainSSaver
            // 
            this.grpMainSSaver.Controls.Add(this.txtMainSSaver);
            this.grpMainSSaver.Controls.Add(this.lblMainSSaver);
            this.grpMainSSaver.Location = new System.Drawing.Point(22, 418);
            this.grpMainSSaver.Name = "grpMainSSaver";
            this.grpMainSSaver.Size = new System.Drawing.Size(261, 107);
            this.grpMainSSaver.TabIndex = 22;
            this.grpMainSSaver.TabStop = false;
            this.grpMainSSaver.Text = "Ruhemodus";
            // 
            // txtMainSSaver
            // 
            this.txtMainSSaver.Location = new System.Drawing.Point(128, 23);
            this.txtMainSSaver.MaxLength = 2;
            this.txtMainSSaver.Name = "txtMainSSaver";
            this.txtMainSSaver.Size = new System.Drawing.Size(121, 20);
            this.txtMainSSaver.TabIndex = 3;
            this.txtMainSSaver.Text = "30";
            this.txtMainSSaver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainSSaver
            // 
            this.lblMainSSaver.AutoSize = true;
            this.lblMainSSaver.Location = new System.Drawing.Point(6, 26);
            this.lblMainSSaver.Name = "lblMainSSaver";
            this.lblMainSSaver.Size = new System.Drawing.Size(77, 13);
            this.lblMainSSaver.TabIndex = 2;
            this.lblMainSSaver.Text = "Wartezeit [min]";
            // 
            // cbxMainDevTyp
            // 
            this.cbxMainDevTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMainDevTyp.FormattingEnabled = true;
            this.cbxMainDevTyp.Items.AddRange(new object[] {
            "E5020004 PeldaTia-II - 3xU + 4xI (Stromwandler)",
            "E5020012 PeldaTia-II - 3xU + 12xI (Stromwandler)",
            "E5020005 PeldaTia-II - 3xU + 4xI (Rogowski-Spulen)",
            "E5020006 PeldaTia-II - 3xU + 12xI (Rogowski-Spulen)"});
            this.cbxMainDevTyp.Location = new System.Drawing.Point(108, 25);
            this.cbxMainDevTyp.Name = "cbxMainDevTyp";
            this.cbxMainDevTyp.Size = new System.Drawing.Size(449, 21);
            this.cbxMainDevTyp.TabIndex = 21;
            this.cbxMainDevTyp.SelectedIndexChanged += new System.EventHandler(this.cbxMainDevTyp_SelectedIndexChanged);
            // 
            // lblMainDevTyp
            // 
            this.lblMainDevTyp.AutoSize = true;
            this.lblMainDevTyp.Location = new System.Drawing.Point(28, 28);
            this.lblMainDevTyp.Name = "lblMainDevTyp";
            this.lblMainDevTyp.Size = new System.Drawing.Size(53, 13);
            this.lblMainDevTyp.TabIndex = 20;
            this.lblMainDevTyp.Text = "Gerätetyp";
            // 
            // grpMainGeneral
            // 
            this.grpMainGeneral.Controls.Add(this.txtMainTxtNeg);
            this.grpMainGeneral.Controls.Add(this.lblMainTxtNeg);
            this.grpMainGeneral.Controls.Add(this.cbxMainLanguage);
            this.grpMainGeneral.Controls.Add(this.lblMainLanguage);
            this.grpMainGeneral.Controls.Add(this.txtMainTxtPos);
            this.grpMainGeneral.Controls.Add(this.lblMainTxtPos);
            this.grpMainGeneral.Controls.Add(this.txtMainPass);
            this.grpMainGeneral.Controls.Add(this.lblMainPass);
            this.grpMainGeneral.Controls.Add(this.txtMainDevName);
            this.grpMainGeneral.Controls.Add(this.lblMainDevName);
            this.grpMainGeneral.Location = new System.Drawing.Point(22, 62);
            this.grpMainGeneral.Name = "grpMainGeneral";
            this.grpMainGeneral.Size = new System.Drawing.Size(545, 108);
            this.grpMainGeneral.TabIndex = 19;
            this.grpMainGeneral.TabStop = false;
            this.grpMainGeneral.Text = "Allgemein";
            // 
            // txtMainTxtNeg
            // 
            this.txtMainTxtNeg.Location = new System.Drawing.Point(413, 49);
            this.txtMainTxtNeg.MaxLength = 8;
            this.txtMainTxtNeg.Name = "txtMainTxtNeg";
            this.txtMainTxtNeg.Size = new System.Drawing.Size(121, 20);
            this.txtMainTxtNeg.TabIndex = 9;
            this.txtMainTxtNeg.Text = "neg";
            // 
            // lblMainTxtNeg
            // 
            this.lblMainTxtNeg.AutoSize = true;
            this.lblMainTxtNeg.Location = new System.Drawing.Point(251, 52);
            this.lblMainTxtNeg.Name = "lblMainTxtNeg";
            this.lblMainTxtNeg.Size = new System.Drawing.Size(152, 13);
            this.lblMainTxtNeg.TabIndex = 8;
            this.lblMainTxtNeg.Text = "Text für negative Flussrichtung";
            // 
            // cbxMainLanguage
            // 
            this.cbxMainLanguage.FormattingEnabled = true;
            this.cbxMainLanguage.Items.AddRange(new object[] {
            "Deutsch",
            "English"});
            this.cbxMainLanguage.Location = new System.Drawing.Point(86, 75);
            this.cbxMainLanguage.Name = "cbxMainLanguage";
            this.cbxMainLanguage.Size = new System.Drawing.Size(121, 21);
            this.cbxMainLanguage.TabIndex = 7;
            // 
            // lblMainLanguage
            // 
            this.lblMainLanguage.AutoSize = true;
            this.lblMainLanguage.Location = new System.Drawing.Point(6, 78);
            this.lblMainLanguage.Name = "lblMainLanguage";
            this.lblMainLanguage.Size = new System.Drawing.Size(47, 13);
            this.lblMainLanguage.TabIndex = 6;
            this.lblMainLanguage.Text = "Sprache";
            // 
            // txtMainTxtPos
            // 
            this.txtMainTxtPos.Location = new System.Drawing.Point(413, 23);
            this.txtMainTxtPos.MaxLength = 8;
            this.txtMainTxtPos.Name = "txtMainTxtPos";
            this.txtMainTxtPos.Size = new System.Drawing.Size(121, 20);
            this.txtMainTxtPos.TabIndex = 5;
            this.txtMainTxtPos.Text = "pos";
            // 
            // lblMainTxtPos
            // 
            this.lblMainTxtPos.AutoSize = true;
            this.lblMainTxtPos.Location = new System.Drawing.Point(251, 26);
            this.lblMainTxtPos.Name = "lblMainTxtPos";
            this.lblMainTxtPos.Size = new System.Drawing.Size(147, 13);
            this.lblMainTxtPos.TabIndex = 4;
            this.lblMainTxtPos.Text = "Text für positive Flussrichtung";
            // 
            // txtMainPass
            // 
            this.txtMainPass.Location = new System.Drawing.Point(86, 49);
            this.txtMainPass.MaxLength = 4;
            this.txtMainPass.Name = "txtMainPass";
            this.txtMainPass.Size = new System.Drawing.Size(121, 20);
            this.txtMainPass.TabIndex = 3;
            this.txtMainPass.Text = "1111";
            this.txtMainPass.UseSystemPasswordChar = true;
            // 
            // lblMainPass
            // 
            this.lblMainPass.AutoSize = true;
            this.lblMainPass.Location = new System.Drawing.Point(6, 52);
            this.lblMainPass.Name = "lblMainPass";
            this.lblMainPass.Size = new System.Drawing.Size(50, 13);
            this.lblMainPass.TabIndex = 2;
            this.lblMainPass.Text = "Passwort";
            // 
            // txtMainDevName
            // 
            this.txtMainDevName.Location = new System.Drawing.Point(86, 23);
            this.txtMainDevName.MaxLength = 19;
            this.txtMainDevName.Name = "txtMainDevName";
            this.txtMainDevName.Size = new System.Drawing.Size(121, 20);
            this.txtMainDevName.TabIndex = 1;
            this.txtMainDevName.Text = "PeldaTia-II (System)";
            // 
            // lblMainDevName
            // 
            this.lblMainDevName.AutoSize = true;
            this.lblMainDevName.Location = new System.Drawing.Point(6, 26);
            this.lblMainDevName.Name = "lblMainDevName";
            this.lblMainDevName.Size = new System.Drawing.Size(65, 13);
            this.lblMainDevName.TabIndex = 0;
            this.lblMainDevName.Text = "Gerätename";
            // 
            // grpMainVol
            // 
            this.grpMainVol.Controls.Add(this.cbxMainSecU3);
            this.grpMainVol.Controls.Add(this.lblMainSecU3);
            this.grpMainVol.Controls.Add(this.cbxMainSecU2);
            this.grpMainVol.Controls.Add(this.lblMainSecU2);
            this.grpMainVol.Controls.Add(this.cbxMainSecU1);
            this.grpMainVol.Controls.Add(this.lblMainSecU1);
            this.grpMainVol.Controls.Add(this.cbxMainPriU3);
            this.grpMainVol.Controls.Add(this.lblMainPriU3);
            this.grpMainVol.Controls.Add(this.cbxMainPriU2);
            this.grpMainVol.Controls.Add(this.lblMainPriU2);
            this.grpMainVol.Controls.Add(this.cbxMainPriU1);
            this.grpMainVol.Controls.Add(this.lblMainPriU1);
            this.grpMainVol.Location = new System.Drawing.Point(22, 185);
            this.grpMainVol.Name = "grpMainVol";
            this.grpMainVol.Size = new System.Drawing.Size(261, 217);
            this.grpMainVol.TabIndex = 18;
            this.grpMainVol.TabStop = false;
            this.grpMainVol.Text = "Spannungswandler";
            // 
            // cbxMainSecU3
            // 
            this.cbxMainSecU3.FormattingEnabled = true;
            this.cbxMainSecU3.Items.AddRange(new object[] {
            "400",
            "10000",
            "20000",
            "30000"});
            this.cbxMainSecU3.Location = new System.Drawing.Point(128, 183);
            this.cbxMainSecU3.MaxLength = 6;
            this.cbxMainSecU3.Name = "cbxMainSecU3";
            this.cbxMainSecU3.Size = new System.Drawing.Size(121, 21);
            this.cbxMainSecU3.TabIndex = 11;
            this.cbxMainSecU3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainSecU3
            // 
            this.lblMainSecU3.AutoSize = true;
            this.lblMainSecU3.Location = new System.Drawing.Point(6, 186);
            this.lblMainSecU3.Name = "lblMainSecU3";
            this.lblMainSecU3.Size = new System.Drawing.Size(117, 13);
            this.lblMainSecU3.TabIndex = 10;
            this.lblMainSecU3.Text = "Sekundärspannung U3";
            // 
            // cbxMainSecU2
            // 
            this.cbxMainSecU2.FormattingEnabled = true;
            this.cbxMainSecU2.Items.AddRange(new object[] {
            "400",
            "10000",
            "20000",
            "30000"});
            this.cbxMainSecU2.Location = new System.Drawing.Point(128, 156);
            this.cbxMainSecU2.MaxLength = 6;
            this.cbxMainSecU2.Name = "cbxMainSecU2";
            this.cbxMainSecU2.Size = new System.Drawing.Size(121, 21);
            this.cbxMainSecU2.TabIndex = 9;
            this.cbxMainSecU2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainSecU2
            // 
            this.lblMainSecU2.AutoSize = true;
            this.lblMainSecU2.Location = new System.Drawing.Point(6, 159);
            this.lblMainSecU2.Name = "lblMainSecU2";
            this.lblMainSecU2.Size = new System.Drawing.Size(117, 13);
            this.lblMainSecU2.TabIndex = 8;
            this.lblMainSecU2.Text = "Sekundärspannung U2";
            // 
            // cbxMainSecU1
            // 
            this.cbxMainSecU1.FormattingEnabled = true;
            this.cbxMainSecU1.Items.AddRange(new object[] {
            "400",
            "10000",
            "20000",
            "30000"});
            this.cbxMainSecU1.Location = new System.Drawing.Point(128, 129);
            this.cbxMainSecU1.MaxLength = 6;
            this.cbxMainSecU1.Name = "cbxMainSecU1";
            this.cbxMainSecU1.Size = new System.Drawing.Size(121, 21);
            this.cbxMainSecU1.TabIndex = 7;
            this.cbxMainSecU1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainSecU1
            // 
            this.lblMainSecU1.AutoSize = true;
            this.lblMainSecU1.Location = new System.Drawing.Point(6, 132);
            this.lblMainSecU1.Name = "lblMainSecU1";
            this.lblMainSecU1.Size = new System.Drawing.Size(117, 13);
            this.lblMainSecU1.TabIndex = 6;
            this.lblMainSecU1.Text = "Sekundärspannung U1";
            // 
            // cbxMainPriU3
            // 
            this.cbxMainPriU3.FormattingEnabled = true;
            this.cbxMainPriU3.Items.AddRange(new object[] {
            "400",
            "10000",
            "20000",
            "30000"});
            this.cbxMainPriU3.Location = new System.Drawing.Point(128, 77);
            this.cbxMainPriU3.MaxLength = 6;
            this.cbxMainPriU3.Name = "cbxMainPriU3";
            this.cbxMainPriU3.Size = new System.Drawing.Size(121, 21);
            this.cbxMainPriU3.TabIndex = 5;
            this.cbxMainPriU3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainPriU3
            // 
            this.lblMainPriU3.AutoSize = true;
            this.lblMainPriU3.Location = new System.Drawing.Point(6, 80);
            this.lblMainPriU3.Name = "lblMainPriU3";
            this.lblMainPriU3.Size = new System.Drawing.Size(100, 13);
            this.lblMainPriU3.TabIndex = 4;
            this.lblMainPriU3.Text = "Primärspannung U3";
            // 
            // cbxMainPriU2
            // 
            this.cbxMainPriU2.FormattingEnabled = true;
            this.cbxMainPriU2.Items.AddRange(new object[] {
            "400",
            "10000",
            "20000",
            "30000"});
            this.cbxMainPriU2.Location = new System.Drawing.Point(128, 50);
            this.cbxMainPriU2.MaxLength = 6;
            this.cbxMainPriU2.Name = "cbxMainPriU2";
            this.cbxMainPriU2.Size = new System.Drawing.Size(121, 21);
            this.cbxMainPriU2.TabIndex = 3;
            this.cbxMainPriU2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainPriU2
            // 
            this.lblMainPriU2.AutoSize = true;
            this.lblMainPriU2.Location = new System.Drawing.Point(6, 53);
            this.lblMainPriU2.Name = "lblMainPriU2";
            this.lblMainPriU2.Size = new System.Drawing.Size(100, 13);
            this.lblMainPriU2.TabIndex = 2;
            this.lblMainPriU2.Text = "Primärspannung U2";
            // 
            // cbxMainPriU1
            // 
            this.cbxMainPriU1.FormattingEnabled = true;
            this.cbxMainPriU1.Items.AddRange(new object[] {
            "400",
            "10000",
            "20000",
            "30000"});
            this.cbxMainPriU1.Location = new System.Drawing.Point(128, 23);
            this.cbxMainPriU1.MaxLength = 6;
            this.cbxMainPriU1.Name = "cbxMainPriU1";
            this.cbxMainPriU1.Size = new System.Drawing.Size(121, 21);
            this.cbxMainPriU1.TabIndex = 1;
            this.cbxMainPriU1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblMainPriU1
            // 
            this.lblMainPriU1.AutoSize = true;
            this.lblMainPriU1.Location = new System.Drawing.Point(6, 26);
            this.lblMainPriU1.Name = "lblMainPriU1";
            this.lblMainPriU1.Size = new System.Drawing.Size(100, 13);
            this.lblMainPriU1.TabIndex = 0;
            this.lblMainPriU1.Text = "Primärspannung U1";
            // 
            // grpMainModbus
            // 
            this.grpMainModbus.Controls.Add(this.nudAddress);
            this.grpMainModbus.Controls.Add(this.lblBaudrate2);
            this.grpMainModbus.Controls.Add(this.lblAddresse);
            this.grpMainModbus.Controls.Add(this.cbxBaudrate);
            this.grpMainModbus.Controls.Add(this.lblParity2);
            this.grpMainModbus.Controls.Add(this.cbxParity);
            this.grpMainModbus.Controls.Add(this.nudDelay);
            this.grpMainModbus.Controls.Add(this.lblStopits2);
            this.grpMainModbus.Controls.Add(this.lblDelay);
            this.grpMainModbus.Controls.Add(this.cbxStopbits);
            this.grpMainModbus.Controls.Add(this.cbxPQIMode);
            this.grpMainModbus.Controls.Add(this.lblFormat);
            this.grpMainModbus.Controls.Add(this.lblPQIMode);
            this.grpMainModbus.Controls.Add(this.cbxFormat);
            this.grpMainModbus.Location = new System.Drawing.Point(306, 186);
            this.grpMainModbus.Name = "grpMainModbus";
            this.grpMainModbus.Size = new System.Drawing.Size(261, 217);
            this.grpMainModbus.TabIndex = 17;
            this.grpMainModbus.TabStop = false;
            this.grpMainModbus.Text = "Modbus RTU Schnittstelle";
            // 
            // nudAddress
            // 
            this.nudAddress.Enabled = false;
            this.nudAddress.Location = new System.Drawing.Point(130, 22);
            this.nudAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddress.Name = "nudAddress";
            this.nudAddress.Size = new System.Drawing.Size(120, 20);
            this.nudAddress.TabIndex = 16;
            this.nudAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAddress.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblBaudrate2
            // 
            this.lblBaudrate2.AutoSize = true;
            this.lblBaudrate2.Location = new System.Drawing.Point(6, 53);
            this.lblBaudrate2.Name = "lblBaudrate2";
            this.lblBaudrate2.Size = new System.Drawing.Size(50, 13);
            this.lblBaudrate2.TabIndex = 0;
            this.lblBaudrate2.Text = "Baudrate";
            // 
            // lblAddresse
            // 
            this.lblAddresse.AutoSize = true;
            this.lblAddresse.Location = new System.Drawing.Point(6, 26);
            this.lblAddresse.Name = "lblAddresse";
            this.lblAddresse.Size = new System.Drawing.Size(75, 13);
            this.lblAddresse.TabIndex = 15;
            this.lblAddresse.Text = "Slave-Adresse";
            // 
            // cbxBaudrate
            // 
            this.cbxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaudrate.FormattingEnabled = true;
            this.cbxBaudrate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbxBaudrate.Location = new System.Drawing.Point(130, 49);
            this.cbxBaudrate.Name = "cbxBaudrate";
            this.cbxBaudrate.Size = new System.Drawing.Size(121, 21);
            this.cbxBaudrate.TabIndex = 2;
            // 
            // lblParity2
            // 
            this.lblParity2.AutoSize = true;
            this.lblParity2.Location = new System.Drawing.Point(6, 80);
            this.lblParity2.Name = "lblParity2";
            this.lblParity2.Size = new System.Drawing.Size(33, 13);
            this.lblParity2.TabIndex = 3;
            this.lblParity2.Text = "Parity";
            // 
            // cbxParity
            // 
            this.cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParity.FormattingEnabled = true;
            this.cbxParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.cbxParity.Location = new System.Drawing.Point(130, 76);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new System.Drawing.Size(121, 21);
            this.cbxParity.TabIndex = 4;
            // 
            // nudDelay
            // 
            this.nudDelay.Location = new System.Drawing.Point(130, 185);
            this.nudDelay.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new System.Drawing.Size(120, 20);
            this.nudDelay.TabIndex = 12;
            this.nudDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStopits2
            // 
            this.lblStopits2.AutoSize = true;
            this.lblStopits2.Location = new System.Drawing.Point(6, 107);
            this.lblStopits2.Name = "lblStopits2";
            this.lblStopits2.Size = new System.Drawing.Size(45, 13);
            this.lblStopits2.TabIndex = 5;
            this.lblStopits2.Text = "Stopbits";
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(6, 188);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(56, 13);
            this.lblDelay.TabIndex = 11;
            this.lblDelay.Text = "Delay [ms]";
            // 
            // cbxStopbits
            // 
            this.cbxStopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStopbits.FormattingEnabled = true;
            this.cbxStopbits.Items.AddRange(new object[] {
            "1 Stopbit",
            "2 Stopbits"});
            this.cbxStopbits.Location = new System.Drawing.Point(130, 103);
            this.cbxStopbits.Name = "cbxStopbits";
            this.cbxStopbits.Size = new System.Drawing.Size(121, 21);
            this.cbxStopbits.TabIndex = 6;
            // 
            // cbxPQIMode
            // 
            this.cbxPQIMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPQIMode.FormattingEnabled = true;
            this.cbxPQIMode.Items.AddRange(new object[] {
            "Betrag",
            "Vorzeichen"});
            this.cbxPQIMode.Location = new System.Drawing.Point(130, 157);
            this.cbxPQIMode.Name = "cbxPQIMode";
            this.cbxPQIMode.Size = new System.Drawing.Size(121, 21);
            this.cbxPQIMode.TabIndex = 10;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(6, 134);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(69, 13);
            this.lblFormat.TabIndex = 7;
            this.lblFormat.Text = "32-Bit Format";
            // 
            // lblPQIMode
            // 
            this.lblPQIMode.AutoSize = true;
            this.lblPQIMode.Location = new System.Drawing.Point(6, 161);
            this.lblPQIMode.Name = "lblPQIMode";
            this.lblPQIMode.Size = new System.Drawing.Size(70, 13);
            this.lblPQIMode.TabIndex = 9;
            this.lblPQIMode.Text = "P/Q/I Modus";
            // 
            // cbxFormat
            // 
            this.cbxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFormat.FormattingEnabled = true;
            this.cbxFormat.Items.AddRange(new object[] {
            "ABCD",
            "BADC",
            "CDAB",
            "DCBA"});
            this.cbxFormat.Location = new System.Drawing.Point(130, 130);
            this.cbxFormat.Name = "cbxFormat";
            this.cbxFormat.Size = new System.Drawing.Size(121, 21);
            this.cbxFormat.TabIndex = 8;
            // 
            // modA
            // 
            this.modA.Controls.Add(this.panelModA);
            this.modA.Location = new System.Drawing.Point(4, 22);
            this.modA.Name = "modA";
            this.modA.Padding = new System.Windows.Forms.Padding(3);
            this.modA.Size = new System.Drawing.Size(589, 545);
            this.modA.TabIndex = 4;
            this.modA.Text = "Modul A";
            this.modA.UseVisualStyleBackColor = true;
            // 
            // panelModA
            // 
            this.panelModA.Controls.Add(this.ucModuleA);
            this.panelModA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModA.Location = new System.Drawing.Point(3, 3);
            this.panelModA.Name = "panelModA";
            this.panelModA.Size = new System.Drawing.Size(583, 539);
            this.panelModA.TabIndex = 0;
            // 
            // ucModuleA
            // 
            this.ucModuleA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucModuleA.Location = new System.Drawing.Point(0, 0);
            this.ucModuleA.Name = "ucModuleA";
            this.ucModuleA.Size = new System.Drawing.Size(583, 539);
            this.ucModuleA.TabIndex = 0;
            // 
            // modB
            // 
            this.modB.Controls.Add(this.panelModB);
            this.modB.Location = new System.Drawing.Point(4, 22);
            this.modB.Name = "modB";
            this.modB.Padding = new System.Windows.Forms.Padding(3);
            this.modB.Size = new System.Drawing.Size(589, 545);
            this.modB.TabIndex = 5;
            this.modB.Text = "Modul B";
            this.modB.UseVisualStyleBackColor = true;
            // 
            // panelModB
            // 
            this.panelModB.Controls.Add(this.ucModuleB);
            this.panelModB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModB.Location = new System.Drawing.Point(3, 3);
            this.panelModB.Name = "panelModB";
            this.panelModB.Size = new System.Drawing.Size(583, 539);
            this.panelModB.TabIndex = 1;
            // 
            // ucModuleB
            // 
            this.ucModuleB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucModuleB.Location = new System.Drawing.Point(0, 0);
            this.ucModuleB.Name = "ucModuleB";
            this.ucModuleB.Size = new System.Drawing.Size(583, 539);
            this.ucModuleB.TabIndex = 0;
            // 
            // modC
            // 
            this.modC.Controls.Add(this.panelModC);
            this.modC.Location = new System.Drawing.Point(4, 22);
            this.modC.Name = "modC";
            this.modC.Padding = new System.Windows.Forms.Padding(3);
            this.modC.Size = new System.Drawing.Size(589, 545);
            this.modC.TabIndex = 6;
            this.modC.Text = "Modul C";
            this.modC.UseVisualStyleBackColor = true;
            // 
            // panelModC
            // 
            this.panelModC.Controls.Add(this.ucModuleC);
            this.panelModC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModC.Location = new System.Drawing.Point(3, 3);
            this.panelModC.Name = "panelModC";
            this.panelModC.Size = new System.Drawing.Size(583, 539);
            this.panelModC.TabIndex = 1;
            // 
            // ucModuleC
            // 
            this.ucModuleC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucModuleC.Location = new System.Drawing.Point(0, 0);
            this.ucModuleC.Name = "ucModuleC";
            this.ucModuleC.Size = new System.Drawing.Size(583, 539);
            this.ucModuleC.TabIndex = 0;
            // 
            // tabDiag
            // 
            this.tabDiag.Controls.Add(this.grpModS);
            this.tabDiag.Controls.Add(this.grpModC);
            this.tabDiag.Controls.Add(this.grpModB);
            this.tabDiag.Controls.Add(this.grpModA);
            this.tabDiag.Location = new System.Drawing.Point(4, 22);
            this.tabDiag.Name = "tabDiag";
            this.tabDiag.Size = new System.Drawing.Size(589, 545);
            this.tabDiag.TabIndex = 3;
            this.tabDiag.Text = "Diagnose";
            this.tabDiag.UseVisualStyleBackColor = true;
            // 
            // grpModS
            // 
            this.grpModS.Controls.Add(this.btnResetDefS);
            this.grpModS.Enabled = false;
            this.grpModS.Location = new System.Drawing.Point(13, 473);
            this.grpModS.Name = "grpModS";
            this.grpModS.Size = new System.Drawing.Size(559, 64);
            this.grpModS.TabIndex = 7;
            this.grpModS.TabStop = false;
            this.grpModS.Text = "Modul S";
            // 
            // btnResetDefS
            // 
            this.btnResetDefS.Enabled = false;
            this.btnResetDefS.Location = new System.Drawing.Point(12, 25);
            this.btnResetDefS.Name = "btnResetDefS";
            this.btnResetDefS.Size = new System.Drawing.Size(155, 23);
            this.btnResetDefS.TabIndex = 4;
            this.btnResetDefS.Text = "Werkseinstellungen Modul  S";
            this.btnResetDefS.UseVisualStyleBackColor = true;
            this.btnResetDefS.Click += new System.EventHandler(this.btnResetDefS_Click);
            // 
            // grpModC
            // 
            this.grpModC.Controls.Add(this.btnResetDefC);
            this.grpModC.Controls.Add(this.grpSimulationC);
            this.grpModC.Controls.Add(this.grpResetValueC);
            this.grpModC.Enabled = false;
            this.grpModC.Location = new System.Drawing.Point(13, 318);
            this.grpModC.Name = "grpModC";
            this.grpModC.Size = new System.Drawing.Size(559, 149);
            this.grpModC.TabIndex = 6;
            this.grpModC.TabStop = false;
            this.grpModC.Text = "Modul C";
            // 
            // btnResetDefC
            // 
            this.btnResetDefC.Enabled = false;
            this.btnResetDefC.Location = new System.Drawing.Point(12, 28);
            this.btnResetDefC.Name = "btnResetDefC";
            this.btnResetDefC.Size = new System.Drawing.Size(155, 23);
            this.btnResetDefC.TabIndex = 1;
            this.btnResetDefC.Text = "Werkseinstellungen Modul  C";
            this.btnResetDefC.UseVisualStyleBackColor = true;
            this.btnResetDefC.Click += new System.EventHandler(this.btnResetDefC_Click);
            // 
            // grpSimulationC
            // 
            this.grpSimulationC.Controls.Add(this.btnSimuTestC);
            this.grpSimulationC.Controls.Add(this.btnSimuActivationC);
            this.grpSimulationC.Location = new System.Drawing.Point(371, 22);
            this.grpSimulationC.Name = "grpSimulationC";
            this.grpSimulationC.Size = new System.Drawing.Size(175, 114);
            this.grpSimulationC.TabIndex = 3;
            this.grpSimulationC.TabStop = false;
            this.grpSimulationC.Text = "Modbus";
            // 
            // btnSimuTestC
            // 
            this.btnSimuTestC.Enabled = false;
            this.btnSimuTestC.Location = new System.Drawing.Point(11, 70);
            this.btnSimuTestC.Name = "btnSimuTestC";
            this.btnSimuTestC.Size = new System.Drawing.Size(153, 23);
            this.btnSimuTestC.TabIndex = 1;
            this.btnSimuTestC.Text = "Modbus Test...";
            this.btnSimuTestC.UseVisualStyleBackColor = true;
            this.btnSimuTestC.Click += new System.EventHandler(this.btnSimuTestC_Click);
            // 
            // btnSimuActivationC
            // 
            this.btnSimuActivationC.Enabled = false;
            this.btnSimuActivationC.Location = new System.Drawing.Point(11, 28);
            this.btnSimuActivationC.Name = "btnSimuActivationC";
            this.btnSimuActivationC.Size = new System.Drawing.Size(153, 23);
            this.btnSimuActivationC.TabIndex = 0;
            this.btnSimuActivationC.Text = "Simulation aktivieren";
            this.btnSimuActivationC.UseVisualStyleBackColor = true;
            this.btnSimuActivationC.Click += new System.EventHandler(this.btnSimuActivationC_Click);
            // 
            // grpResetValueC
            // 
            this.grpResetValueC.Controls.Add(this.btnResEnergyC);
            this.grpResetValueC.Controls.Add(this.btnResLimitC);
            this.grpResetValueC.Controls.Add(this.btnResMinMaxC);
            this.grpResetValueC.Location = new System.Drawing.Point(183, 22);
            this.grpResetValueC.Name = "grpResetValueC";
            this.grpResetValueC.Size = new System.Drawing.Size(175, 114);
            this.grpResetValueC.TabIndex = 2;
            this.grpResetValueC.TabStop = false;
            this.grpResetValueC.Text = "Werte zurücksetzen";
            // 
            // btnResEnergyC
            // 
            this.btnResEnergyC.Enabled = false;
            this.btnResEnergyC.Location = new System.Drawing.Point(11, 80);
            this.btnResEnergyC.Name = "btnResEnergyC";
            this.btnResEnergyC.Size = new System.Drawing.Size(153, 23);
            this.btnResEnergyC.TabIndex = 2;
            this.btnResEnergyC.Text = "Energiezähler zurücksetzen";
            this.btnResEnergyC.UseVisualStyleBackColor = true;
            this.btnResEnergyC.Click += new System.EventHandler(this.btnResEnergyC_Click);
            // 
            // btnResLimitC
            // 
            this.btnResLimitC.Enabled = false;
            this.btnResLimitC.Location = new System.Drawing.Point(11, 49);
            this.btnResLimitC.Name = "btnResLimitC";
            this.btnResLimitC.Size = new System.Drawing.Size(153, 23);
            this.btnResLimitC.TabIndex = 1;
            this.btnResLimitC.Text = "Limit-Status zurücksetzen";
            this.btnResLimitC.UseVisualStyleBackColor = true;
            this.btnResLimitC.Click += new System.EventHandler(this.btnResLimitC_Click);
            // 
            // btnResMinMaxC
            // 
            this.btnResMinMaxC.Enabled = false;
            this.btnResMinMaxC.Location = new System.Drawing.Point(11, 18);
            this.btnResMinMaxC.Name = "btnResMinMaxC";
            this.btnResMinMaxC.Size = new System.Drawing.Size(153, 23);
            this.btnResMinMaxC.TabIndex = 0;
            this.btnResMinMaxC.Text = "Min/Max zurücksetzen";
            this.btnResMinMaxC.UseVisualStyleBackColor = true;
            this.btnResMinMaxC.Click += new System.EventHandler(this.btnResMinMaxC_Click);
            // 
            // grpModB
            // 
            this.grpModB.Controls.Add(this.btnResetDefB);
            this.grpModB.Controls.Add(this.grpSimulationB);
            this.grpModB.Controls.Add(this.grpResetValueB);
            this.grpModB.Enabled = false;
            this.grpModB.Location = new System.Drawing.Point(13, 163);
            this.grpModB.Name = "grpModB";
            this.grpModB.Size = new System.Drawing.Size(559, 149);
            this.grpModB.TabIndex = 5;
            this.grpModB.TabStop = false;
            this.grpModB.Text = "Modul B";
            // 
            // btnResetDefB
            // 
            this.btnResetDefB.Enabled = false;
            this.btnResetDefB.Location = new System.Drawing.Point(12, 28);
            this.btnResetDefB.Name = "btnResetDefB";
            this.btnResetDefB.Size = new System.Drawing.Size(155, 23);
            this.btnResetDefB.TabIndex = 1;
            this.btnResetDefB.Text = "Werkseinstellungen Modul B";
            this.btnResetDefB.UseVisualStyleBackColor = true;
            this.btnResetDefB.Click += new System.EventHandler(this.btnResetDefB_Click);
            // 
            // grpSimulationB
            // 
            this.grpSimulationB.Controls.Add(this.btnSimuTestB);
            this.grpSimulationB.Controls.Add(this.btnSimuActivationB);
            this.grpSimulationB.Location = new System.Drawing.Point(371, 22);
            this.grpSimulationB.Name = "grpSimulationB";
            this.grpSimulationB.Size = new System.Drawing.Size(175, 114);
            this.grpSimulationB.TabIndex = 3;
            this.grpSimulationB.TabStop = false;
            this.grpSimulationB.Text = "Modbus";
            // 
            // btnSimuTestB
            // 
            this.btnSimuTestB.Enabled = false;
            this.btnSimuTestB.Location = new System.Drawing.Point(11, 70);
            this.btnSimuTestB.Name = "btnSimuTestB";
            this.btnSimuTestB.Size = new System.Drawing.Size(153, 23);
            this.btnSimuTestB.TabIndex = 1;
            this.btnSimuTestB.Text = "Modbus Test...";
            this.btnSimuTestB.UseVisualStyleBackColor = true;
            this.btnSimuTestB.Click += new System.EventHandler(this.btnSimuTestB_Click);
            // 
            // btnSimuActivationB
            // 
            this.btnSimuActivationB.Enabled = false;
            this.btnSimuActivationB.Location = new System.Drawing.Point(11, 28);
            this.btnSimuActivationB.Name = "btnSimuActivationB";
            this.btnSimuActivationB.Size = new System.Drawing.Size(153, 23);
            this.btnSimuActivationB.TabIndex = 0;
            this.btnSimuActivationB.Text = "Simulation aktivieren";
            this.btnSimuActivationB.UseVisualStyleBackColor = true;
            this.btnSimuActivationB.Click += new System.EventHandler(this.btnSimuActivationB_Click);
            // 
            // grpResetValueB
            // 
            this.grpResetValueB.Controls.Add(this.btnResEnergyB);
            this.grpResetValueB.Controls.Add(this.btnResLimitB);
            this.grpResetValueB.Controls.Add(this.btnResMinMaxB);
            this.grpResetValueB.Location = new System.Drawing.Point(183, 22);
            this.grpResetValueB.Name = "grpResetValueB";
            this.grpResetValueB.Size = new System.Drawing.Size(175, 114);
            this.grpResetValueB.TabIndex = 2;
            this.grpResetValueB.TabStop = false;
            this.grpResetValueB.Text = "Werte zurücksetzen";
            // 
            // btnResEnergyB
            // 
            this.btnResEnergyB.Enabled = false;
            this.btnResEnergyB.Location = new System.Drawing.Point(11, 80);
            this.btnResEnergyB.Name = "btnResEnergyB";
            this.btnResEnergyB.Size = new System.Drawing.Size(153, 23);
            this.btnResEnergyB.TabIndex = 2;
            this.btnResEnergyB.Text = "Energiezähler zurücksetzen";
            this.btnResEnergyB.UseVisualStyleBackColor = true;
            this.btnResEnergyB.Click += new System.EventHandler(this.btnResEnergyB_Click);
            // 
            // btnResLimitB
            // 
            this.btnResLimitB.Enabled = false;
            this.btnResLimitB.Location = new System.Drawing.Point(11, 49);
            this.btnResLimitB.Name = "btnResLimitB";
            this.btnResLimitB.Size = new System.Drawing.Size(153, 23);
            this.btnResLimitB.TabIndex = 1;
            this.btnResLimitB.Text = "Limit-Status zurücksetzen";
            this.btnResLimitB.UseVisualStyleBackColor = true;
            this.btnResLimitB.Click += new System.EventHandler(this.btnResLimitB_Click);
            // 
            // btnResMinMaxB
            // 
            this.btnResMinMaxB.Enabled = false;
            this.btnResMinMaxB.Location = new System.Drawing.Point(11, 18);
            this.btnResMinMaxB.Name = "btnResMinMaxB";
            this.btnResMinMaxB.Size = new System.Drawing.Size(153, 23);
            this.btnResMinMaxB.TabIndex = 0;
            this.btnResMinMaxB.Text = "Min/Max zurücksetzen";
            this.btnResMinMaxB.UseVisualStyleBackColor = true;
            this.btnResMinMaxB.Click += new System.EventHandler(this.btnResMinMaxB_Click);
            // 
            // grpModA
            // 
            this.grpModA.Controls.Add(this.btnResetDefA);
            this.grpModA.Controls.Add(this.grpSimulationA);
            this.grpModA.Controls.Add(this.grpResetValueA);
            this.grpModA.Enabled = false;
            this.grpModA.Location = new System.Drawing.Point(13, 8);
            this.grpModA.Name = "grpModA";
            this.grpModA.Size = new System.Drawing.Size(559, 149);
            this.grpModA.TabIndex = 4;
            this.grpModA.TabStop = false;
            this.grpModA.Text = "Modul A";
            // 
            // btnResetDefA
            // 
            this.btnResetDefA.Enabled = false;
            this.btnResetDefA.Location = new System.Drawing.Point(12, 28);
            this.btnResetDefA.Name = "btnResetDefA";
            this.btnResetDefA.Size = new System.Drawing.Size(155, 23);
            this.btnResetDefA.TabIndex = 1;
            this.btnResetDefA.Text = "Werkseinstellungen Modul A";
            this.btnResetDefA.UseVisualStyleBackColor = true;
            this.btnResetDefA.Click += new System.EventHandler(this.btnResetDefA_Click);
            // 
            // grpSimulationA
            // 
            this.grpSimulationA.Controls.Add(this.btnSimuTestA);
            this.grpSimulationA.Controls.Add(this.btnSimuActivationA);
            this.grpSimulationA.Location = new System.Drawing.Point(371, 22);
            this.grpSimulationA.Name = "grpSimulationA";
            this.grpSimulationA.Size = new System.Drawing.Size(175, 114);
            this.grpSimulationA.TabIndex = 3;
            this.grpSimulationA.TabStop = false;
            this.grpSimulationA.Text = "Modbus";
            // 
            // btnSimuTestA
            // 
            this.btnSimuTestA.Enabled = false;
            this.btnSimuTestA.Location = new System.Drawing.Point(11, 70);
            this.btnSimuTestA.Name = "btnSimuTestA";
            this.btnSimuTestA.Size = new System.Drawing.Size(153, 23);
            this.btnSimuTestA.TabIndex = 1;
            this.btnSimuTestA.Text = "Modbus Test...";
            this.btnSimuTestA.UseVisualStyleBackColor = true;
            this.btnSimuTestA.Click += new System.EventHandler(this.btnSimuTestA_Click);
            // 
            // btnSimuActivationA
            // 
            this.btnSimuActivationA.Enabled = false;
            this.btnSimuActivationA.Location = new System.Drawing.Point(11, 28);
            this.btnSimuActivationA.Name = "btnSimuActivationA";
            this.btnSimuActivationA.Size = new System.Drawing.Size(153, 23);
            this.btnSimuActivationA.TabIndex = 0;
            this.btnSimuActivationA.Text = "Simulation aktivieren";
            this.btnSimuActivationA.UseVisualStyleBackColor = true;
            this.btnSimuActivationA.Click += new System.EventHandler(this.btnSimuActivationA_Click);
            // 
            // grpResetValueA
            // 
            this.grpResetValueA.Controls.Add(this.btnResEnergyA);
            this.grpResetValueA.Controls.Add(this.btnResLimitA);
            this.grpResetValueA.Controls.Add(this.btnResMinMaxA);
            this.grpResetValueA.Location = new System.Drawing.Point(183, 22);
            this.grpResetValueA.Name = "grpResetValueA";
            this.grpResetValueA.Size = new System.Drawing.Size(175, 114);
            this.grpResetValueA.TabIndex = 2;
            this.grpResetValueA.TabStop = false;
            this.grpResetValueA.Text = "Werte zurücksetzen";
            // 
            // btnResEnergyA
            // 
            this.btnResEnergyA.Enabled = false;
            this.btnResEnergyA.Location = new System.Drawing.Point(11, 80);
            this.btnResEnergyA.Name = "btnResEnergyA";
            this.btnResEnergyA.Size = new System.Drawing.Size(153, 23);
            this.btnResEnergyA.TabIndex = 2;
            this.btnResEnergyA.Text = "Energiezähler zurücksetzen";
            this.btnResEnergyA.UseVisualStyleBackColor = true;
            this.btnResEnergyA.Click += new System.EventHandler(this.btnResEnergyA_Click);
            // 
            // btnResLimitA
            // 
            this.btnResLimitA.Enabled = false;
            this.btnResLimitA.Location = new System.Drawing.Point(11, 49);
            this.btnResLimitA.Name = "btnResLimitA";
            this.btnResLimitA.Size = new System.Drawing.Size(153, 23);
            this.btnResLimitA.TabIndex = 1;
            this.btnResLimitA.Text = "Limit-Status zurücksetzen";
            this.btnResLimitA.UseVisualStyleBackColor = true;
            this.btnResLimitA.Click += new System.EventHandler(this.btnResLimitA_Click);
            // 
            // btnResMinMaxA
            // 
            this.btnResMinMaxA.Enabled = false;
            this.btnResMinMaxA.Location = new System.Drawing.Point(11, 18);
            this.btnResMinMaxA.Name = "btnResMinMaxA";
            this.btnResMinMaxA.Size = new System.Drawing.Size(153, 23);
            this.btnResMinMaxA.TabIndex = 0;
            this.btnResMinMaxA.Text = "Min/Max zurücksetzen";
            this.btnResMinMaxA.UseVisualStyleBackColor = true;
            this.btnResMinMaxA.Click += new System.EventHandler(this.btnResMinMaxA_Click);
            // 
            // tabEON
            // 
            this.tabEON.Controls.Add(this.btnWriteLimits);
            this.tabEON.Controls.Add(this.btnReadLimits);
            this.tabEON.Controls.Add(this.grpLimitsI);
            this.tabEON.Controls.Add(this.grpLimitsU);
            this.tabEON.Location = new System.Drawing.Point(4, 22);
            this.tabEON.Name = "tabEON";
            this.tabEON.Padding = new System.Windows.Forms.Padding(3);
            this.tabEON.Size = new System.Drawing.Size(589, 545);
            this.tabEON.TabIndex = 7;
            this.tabEON.Text = "Grenzwerte";
            this.tabEON.UseVisualStyleBackColor = true;
            // 
            // btnWriteLimits
            // 
            this.btnWriteLimits.Enabled = false;
            this.btnWriteLimits.Location = new System.Drawing.Point(111, 284);
            this.btnWriteLimits.Name = "btnWriteLimits";
            this.btnWriteLimits.Size = new System.Drawing.Size(75, 23);
            this.btnWriteLimits.TabIndex = 7;
            this.btnWriteLimits.Text = "schreiben";
            this.btnWriteLimits.UseVisualStyleBackColor = true;
            this.btnWriteLimits.Click += new System.EventHandler(this.btnWriteLimits_Click);
            // 
            // btnReadLimits
            // 
            this.btnReadLimits.Location = new System.Drawing.Point(13, 284);
            this.btnReadLimits.Name = "btnReadLimits";
            this.btnReadLimits.Size = new System.Drawing.Size(75, 23);
            this.btnReadLimits.TabIndex = 6;
            this.btnReadLimits.Text = "lesen";
            this.btnReadLimits.UseVisualStyleBackColor = true;
            this.btnReadLimits.Click += new System.EventHandler(this.btnReadLimits_Click);
            // 
            // grpLimitsI
            // 
            this.grpLimitsI.Controls.Add(this.lblI4);
            this.grpLimitsI.Controls.Add(this.lblI3);
            this.grpLimitsI.Controls.Add(this.lblI2);
            this.grpLimitsI.Controls.Add(this.lblI1);
            this.grpLimitsI.Controls.Add(this.txtLimitI2highDelay);
            this.grpLimitsI.Controls.Add(this.lblLimitI2highDelay);
            this.grpLimitsI.Controls.Add(this.txtLimitI2high);
            this.grpLimitsI.Controls.Add(this.lblLimitI2high);
            this.grpLimitsI.Controls.Add(this.txtLimitI1highDelay);
            this.grpLimitsI.Controls.Add(this.lblLimitI1highDelay);
            this.grpLimitsI.Controls.Add(this.txtLimitI1high);
            this.grpLimitsI.Controls.Add(this.lblLimitI1high);
            this.grpLimitsI.Location = new System.Drawing.Point(13, 174);
            this.grpLimitsI.Name = "grpLimitsI";
            this.grpLimitsI.Size = new System.Drawing.Size(457, 87);
            this.grpLimitsI.TabIndex = 5;
            this.grpLimitsI.TabStop = false;
            this.grpLimitsI.Text = "Stromgrenzen";
            // 
            // lblI4
            // 
            this.lblI4.AutoSize = true;
            this.lblI4.Location = new System.Drawing.Point(398, 56);
            this.lblI4.Name = "lblI4";
            this.lblI4.Size = new System.Drawing.Size(12, 13);
            this.lblI4.TabIndex = 11;
            this.lblI4.Text = "s";
            // 
            // lblI3
            // 
            this.lblI3.AutoSize = true;
            this.lblI3.Location = new System.Drawing.Point(398, 30);
            this.lblI3.Name = "lblI3";
            this.lblI3.Size = new System.Drawing.Size(14, 13);
            this.lblI3.TabIndex = 10;
            this.lblI3.Text = "A";
            // 
            // lblI2
            // 
            this.lblI2.AutoSize = true;
            this.lblI2.Location = new System.Drawing.Point(169, 56);
            this.lblI2.Name = "lblI2";
            this.lblI2.Size = new System.Drawing.Size(12, 13);
            this.lblI2.TabIndex = 9;
            this.lblI2.Text = "s";
            // 
            // lblI1
            // 
            this.lblI1.AutoSize = true;
            this.lblI1.Location = new System.Drawing.Point(169, 30);
            this.lblI1.Name = "lblI1";
            this.lblI1.Size = new System.Drawing.Size(14, 13);
            this.lblI1.TabIndex = 8;
            this.lblI1.Text = "A";
            // 
            // txtLimitI2highDelay
            // 
            this.txtLimitI2highDelay.Location = new System.Drawing.Point(292, 53);
            this.txtLimitI2highDelay.MaxLength = 4;
            this.txtLimitI2highDelay.Name = "txtLimitI2highDelay";
            this.txtLimitI2highDelay.Size = new System.Drawing.Size(100, 20);
            this.txtLimitI2highDelay.TabIndex = 7;
            this.txtLimitI2highDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitI2highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitI2highDelay
            // 
            this.lblLimitI2highDelay.AutoSize = true;
            this.lblLimitI2highDelay.Location = new System.Drawing.Point(226, 56);
            this.lblLimitI2highDelay.Name = "lblLimitI2highDelay";
            this.lblLimitI2highDelay.Size = new System.Drawing.Size(52, 13);
            this.lblLimitI2highDelay.TabIndex = 6;
            this.lblLimitI2highDelay.Text = "I>> Delay";
            // 
            // txtLimitI2high
            // 
            this.txtLimitI2high.Location = new System.Drawing.Point(292, 27);
            this.txtLimitI2high.MaxLength = 4;
            this.txtLimitI2high.Name = "txtLimitI2high";
            this.txtLimitI2high.Size = new System.Drawing.Size(100, 20);
            this.txtLimitI2high.TabIndex = 5;
            this.txtLimitI2high.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitI2high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitI2high
            // 
            this.lblLimitI2high.AutoSize = true;
            this.lblLimitI2high.Location = new System.Drawing.Point(226, 30);
            this.lblLimitI2high.Name = "lblLimitI2high";
            this.lblLimitI2high.Size = new System.Drawing.Size(22, 13);
            this.lblLimitI2high.TabIndex = 4;
            this.lblLimitI2high.Text = "I>>";
            // 
            // txtLimitI1highDelay
            // 
            this.txtLimitI1highDelay.Location = new System.Drawing.Point(63, 53);
            this.txtLimitI1highDelay.MaxLength = 4;
            this.txtLimitI1highDelay.Name = "txtLimitI1highDelay";
            this.txtLimitI1highDelay.Size = new System.Drawing.Size(100, 20);
            this.txtLimitI1highDelay.TabIndex = 3;
            this.txtLimitI1highDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitI1highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitI1highDelay
            // 
            this.lblLimitI1highDelay.AutoSize = true;
            this.lblLimitI1highDelay.Location = new System.Drawing.Point(6, 56);
            this.lblLimitI1highDelay.Name = "lblLimitI1highDelay";
            this.lblLimitI1highDelay.Size = new System.Drawing.Size(46, 13);
            this.lblLimitI1highDelay.TabIndex = 2;
            this.lblLimitI1highDelay.Text = "I> Delay";
            // 
            // txtLimitI1high
            // 
            this.txtLimitI1high.Location = new System.Drawing.Point(63, 27);
            this.txtLimitI1high.MaxLength = 4;
            this.txtLimitI1high.Name = "txtLimitI1high";
            this.txtLimitI1high.Size = new System.Drawing.Size(100, 20);
            this.txtLimitI1high.TabIndex = 1;
            this.txtLimitI1high.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitI1high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitI1high
            // 
            this.lblLimitI1high.AutoSize = true;
            this.lblLimitI1high.Location = new System.Drawing.Point(6, 30);
            this.lblLimitI1high.Name = "lblLimitI1high";
            this.lblLimitI1high.Size = new System.Drawing.Size(16, 13);
            this.lblLimitI1high.TabIndex = 0;
            this.lblLimitI1high.Text = "I>";
            // 
            // grpLimitsU
            // 
            this.grpLimitsU.Controls.Add(this.lblU8);
            this.grpLimitsU.Controls.Add(this.lblU7);
            this.grpLimitsU.Controls.Add(this.lblU6);
            this.grpLimitsU.Controls.Add(this.txtLimitU2lowDelay);
            this.grpLimitsU.Controls.Add(this.lblLimitU2lowDelay);
            this.grpLimitsU.Controls.Add(this.lblU5);
            this.grpLimitsU.Controls.Add(this.txtLimitU2low);
            this.grpLimitsU.Controls.Add(this.lblLimitU2low);
            this.grpLimitsU.Controls.Add(this.txtLimitU2high);
            this.grpLimitsU.Controls.Add(this.lblLimitU2high);
            this.grpLimitsU.Controls.Add(this.lblU4);
            this.grpLimitsU.Controls.Add(this.lblLimitU2highDelay);
            this.grpLimitsU.Controls.Add(this.lblU3);
            this.grpLimitsU.Controls.Add(this.txtLimitU2highDelay);
            this.grpLimitsU.Controls.Add(this.lblU2);
            this.grpLimitsU.Controls.Add(this.lblU1);
            this.grpLimitsU.Controls.Add(this.txtLimitU1lowDelay);
            this.grpLimitsU.Controls.Add(this.lblLimitU1lowDelay);
            this.grpLimitsU.Controls.Add(this.txtLimitU1low);
            this.grpLimitsU.Controls.Add(this.lblLimitU1low);
            this.grpLimitsU.Controls.Add(this.txtLimitU1highDelay);
            this.grpLimitsU.Controls.Add(this.lblLimitU1highDelay);
            this.grpLimitsU.Controls.Add(this.txtLimitU1high);
            this.grpLimitsU.Controls.Add(this.lblLimitU1high);
            this.grpLimitsU.Location = new System.Drawing.Point(13, 8);
            this.grpLimitsU.Name = "grpLimitsU";
            this.grpLimitsU.Size = new System.Drawing.Size(457, 153);
            this.grpLimitsU.TabIndex = 4;
            this.grpLimitsU.TabStop = false;
            this.grpLimitsU.Text = "Spannungsgrenzen";
            // 
            // lblU8
            // 
            this.lblU8.AutoSize = true;
            this.lblU8.Location = new System.Drawing.Point(398, 126);
            this.lblU8.Name = "lblU8";
            this.lblU8.Size = new System.Drawing.Size(12, 13);
            this.lblU8.TabIndex = 23;
            this.lblU8.Text = "s";
            // 
            // lblU7
            // 
            this.lblU7.AutoSize = true;
            this.lblU7.Location = new System.Drawing.Point(398, 100);
            this.lblU7.Name = "lblU7";
            this.lblU7.Size = new System.Drawing.Size(14, 13);
            this.lblU7.TabIndex = 22;
            this.lblU7.Text = "V";
            // 
            // lblU6
            // 
            this.lblU6.AutoSize = true;
            this.lblU6.Location = new System.Drawing.Point(398, 56);
            this.lblU6.Name = "lblU6";
            this.lblU6.Size = new System.Drawing.Size(12, 13);
            this.lblU6.TabIndex = 21;
            this.lblU6.Text = "s";
            // 
            // txtLimitU2lowDelay
            // 
            this.txtLimitU2lowDelay.Location = new System.Drawing.Point(292, 123);
            this.txtLimitU2lowDelay.MaxLength = 4;
            this.txtLimitU2lowDelay.Name = "txtLimitU2lowDelay";
            this.txtLimitU2lowDelay.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU2lowDelay.TabIndex = 19;
            this.txtLimitU2lowDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU2lowDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitU2lowDelay
            // 
            this.lblLimitU2lowDelay.AutoSize = true;
            this.lblLimitU2lowDelay.Location = new System.Drawing.Point(226, 126);
            this.lblLimitU2lowDelay.Name = "lblLimitU2lowDelay";
            this.lblLimitU2lowDelay.Size = new System.Drawing.Size(57, 13);
            this.lblLimitU2lowDelay.TabIndex = 18;
            this.lblLimitU2lowDelay.Text = "U<< Delay";
            // 
            // lblU5
            // 
            this.lblU5.AutoSize = true;
            this.lblU5.Location = new System.Drawing.Point(398, 30);
            this.lblU5.Name = "lblU5";
            this.lblU5.Size = new System.Drawing.Size(14, 13);
            this.lblU5.TabIndex = 20;
            this.lblU5.Text = "V";
            // 
            // txtLimitU2low
            // 
            this.txtLimitU2low.Location = new System.Drawing.Point(292, 97);
            this.txtLimitU2low.MaxLength = 4;
            this.txtLimitU2low.Name = "txtLimitU2low";
            this.txtLimitU2low.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU2low.TabIndex = 17;
            this.txtLimitU2low.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU2low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitU2low
            // 
            this.lblLimitU2low.AutoSize = true;
            this.lblLimitU2low.Location = new System.Drawing.Point(226, 100);
            this.lblLimitU2low.Name = "lblLimitU2low";
            this.lblLimitU2low.Size = new System.Drawing.Size(27, 13);
            this.lblLimitU2low.TabIndex = 16;
            this.lblLimitU2low.Text = "U<<";
            // 
            // txtLimitU2high
            // 
            this.txtLimitU2high.Location = new System.Drawing.Point(292, 27);
            this.txtLimitU2high.MaxLength = 4;
            this.txtLimitU2high.Name = "txtLimitU2high";
            this.txtLimitU2high.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU2high.TabIndex = 13;
            this.txtLimitU2high.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU2high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitU2high
            // 
            this.lblLimitU2high.AutoSize = true;
            this.lblLimitU2high.Location = new System.Drawing.Point(226, 30);
            this.lblLimitU2high.Name = "lblLimitU2high";
            this.lblLimitU2high.Size = new System.Drawing.Size(27, 13);
            this.lblLimitU2high.TabIndex = 12;
            this.lblLimitU2high.Text = "U>>";
            // 
            // lblU4
            // 
            this.lblU4.AutoSize = true;
            this.lblU4.Location = new System.Drawing.Point(169, 126);
            this.lblU4.Name = "lblU4";
            this.lblU4.Size = new System.Drawing.Size(12, 13);
            this.lblU4.TabIndex = 11;
            this.lblU4.Text = "s";
            // 
            // lblLimitU2highDelay
            // 
            this.lblLimitU2highDelay.AutoSize = true;
            this.lblLimitU2highDelay.Location = new System.Drawing.Point(226, 56);
            this.lblLimitU2highDelay.Name = "lblLimitU2highDelay";
            this.lblLimitU2highDelay.Size = new System.Drawing.Size(57, 13);
            this.lblLimitU2highDelay.TabIndex = 14;
            this.lblLimitU2highDelay.Text = "U>> Delay";
            // 
            // lblU3
            // 
            this.lblU3.AutoSize = true;
            this.lblU3.Location = new System.Drawing.Point(169, 100);
            this.lblU3.Name = "lblU3";
            this.lblU3.Size = new System.Drawing.Size(14, 13);
            this.lblU3.TabIndex = 10;
            this.lblU3.Text = "V";
            // 
            // txtLimitU2highDelay
            // 
            this.txtLimitU2highDelay.Location = new System.Drawing.Point(292, 53);
            this.txtLimitU2highDelay.MaxLength = 4;
            this.txtLimitU2highDelay.Name = "txtLimitU2highDelay";
            this.txtLimitU2highDelay.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU2highDelay.TabIndex = 15;
            this.txtLimitU2highDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU2highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblU2
            // 
            this.lblU2.AutoSize = true;
            this.lblU2.Location = new System.Drawing.Point(169, 56);
            this.lblU2.Name = "lblU2";
            this.lblU2.Size = new System.Drawing.Size(12, 13);
            this.lblU2.TabIndex = 9;
            this.lblU2.Text = "s";
            // 
            // lblU1
            // 
            this.lblU1.AutoSize = true;
            this.lblU1.Location = new System.Drawing.Point(169, 30);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(14, 13);
            this.lblU1.TabIndex = 8;
            this.lblU1.Text = "V";
            // 
            // txtLimitU1lowDelay
            // 
            this.txtLimitU1lowDelay.Location = new System.Drawing.Point(63, 123);
            this.txtLimitU1lowDelay.MaxLength = 4;
            this.txtLimitU1lowDelay.Name = "txtLimitU1lowDelay";
            this.txtLimitU1lowDelay.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU1lowDelay.TabIndex = 7;
            this.txtLimitU1lowDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU1lowDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitU1lowDelay
            // 
            this.lblLimitU1lowDelay.AutoSize = true;
            this.lblLimitU1lowDelay.Location = new System.Drawing.Point(6, 126);
            this.lblLimitU1lowDelay.Name = "lblLimitU1lowDelay";
            this.lblLimitU1lowDelay.Size = new System.Drawing.Size(51, 13);
            this.lblLimitU1lowDelay.TabIndex = 6;
            this.lblLimitU1lowDelay.Text = "U< Delay";
            // 
            // txtLimitU1low
            // 
            this.txtLimitU1low.Location = new System.Drawing.Point(63, 97);
            this.txtLimitU1low.MaxLength = 4;
            this.txtLimitU1low.Name = "txtLimitU1low";
            this.txtLimitU1low.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU1low.TabIndex = 5;
            this.txtLimitU1low.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU1low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitU1low
            // 
            this.lblLimitU1low.AutoSize = true;
            this.lblLimitU1low.Location = new System.Drawing.Point(6, 100);
            this.lblLimitU1low.Name = "lblLimitU1low";
            this.lblLimitU1low.Size = new System.Drawing.Size(21, 13);
            this.lblLimitU1low.TabIndex = 4;
            this.lblLimitU1low.Text = "U<";
            // 
            // txtLimitU1highDelay
            // 
            this.txtLimitU1highDelay.Location = new System.Drawing.Point(63, 53);
            this.txtLimitU1highDelay.MaxLength = 4;
            this.txtLimitU1highDelay.Name = "txtLimitU1highDelay";
            this.txtLimitU1highDelay.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU1highDelay.TabIndex = 3;
            this.txtLimitU1highDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU1highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitU1highDelay
            // 
            this.lblLimitU1highDelay.AutoSize = true;
            this.lblLimitU1highDelay.Location = new System.Drawing.Point(6, 56);
            this.lblLimitU1highDelay.Name = "lblLimitU1highDelay";
            this.lblLimitU1highDelay.Size = new System.Drawing.Size(51, 13);
            this.lblLimitU1highDelay.TabIndex = 2;
            this.lblLimitU1highDelay.Text = "U> Delay";
            // 
            // txtLimitU1high
            // 
            this.txtLimitU1high.Location = new System.Drawing.Point(63, 27);
            this.txtLimitU1high.MaxLength = 4;
            this.txtLimitU1high.Name = "txtLimitU1high";
            this.txtLimitU1high.Size = new System.Drawing.Size(100, 20);
            this.txtLimitU1high.TabIndex = 1;
            this.txtLimitU1high.TextChanged += new System.EventHandler(this.Limits_TextChanged);
            this.txtLimitU1high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // lblLimitU1high
            // 
            this.lblLimitU1high.AutoSize = true;
            this.lblLimitU1high.Location = new System.Drawing.Point(6, 30);
            this.lblLimitU1high.Name = "lblLimitU1high";
            this.lblLimitU1high.Size = new System.Drawing.Size(21, 13);
            this.lblLimitU1high.TabIndex = 0;
            this.lblLimitU1high.Text = "U>";
            // 
            // ctMnuAdmin
            // 
            this.ctMnuAdmin.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctMnuAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mneItemAdmin});
            this.ctMnuAdmin.Name = "ctMnuAdmin";
            this.ctMnuAdmin.Size = new System.Drawing.Size(161, 30);
            this.ctMnuAdmin.Opening += new System.ComponentModel.CancelEventHandler(this.ctMnuAdmin_Opening);
            // 
            // mneItemAdmin
            // 
            this.mneItemAdmin.Image = global::PeldaTia.Properties.Resources.settings;
            this.mneItemAdmin.Name = "mneItemAdmin";
            this.mneItemAdmin.Size = new System.Drawing.Size(160, 26);
            this.mneItemAdmin.Text = "Administrator...";
            this.mneItemAdmin.Click += new System.EventHandler(this.mneItemAdmin_Click);
            // 
            // grpSelection
            // 
            this.grpSelection.Controls.Add(this.rdbtnModTCP);
            this.grpSelection.Controls.Add(this.rdbtnModRTU);
            this.grpSelection.Controls.Add(this.rdbtnFileConfig);
            this.grpSelection.Location = new System.Drawing.Point(10, 10);
            this.grpSelection.Margin = new System.Windows.Forms.Padding(2);
            this.grpSelection.Name = "grpSelection";
            this.grpSelection.Padding = new System.Windows.Forms.Padding(2);
            this.grpSelection.Size = new System.Drawing.Size(224, 95);
            this.grpSelection.TabIndex = 5;
            this.grpSelection.TabStop = false;
            this.grpSelection.Text = "Auswahl Konfiguration";
            // 
            // rdbtnModTCP
            // 
            this.rdbtnModTCP.AutoSize = true;
            this.rdbtnModTCP.Location = new System.Drawing.Point(14, 66);
            this.rdbtnModTCP.Margin = new System.Windows.Forms.Padding(2);
            this.rdbtnModTCP.Name = "rdbtnModTCP";
            this.rdbtnModTCP.Size = new System.Drawing.Size(152, 17);
            this.rdbtnModTCP.TabIndex = 2;
            this.rdbtnModTCP.Text = "Konfiguration Modbus TCP";
            this.rdbtnModTCP.UseVisualStyleBackColor = true;
            this.rdbtnModTCP.CheckedChanged += new System.EventHandler(this.rdbtnModTCP_CheckedChanged);
            // 
            // rdbtnModRTU
            // 
            this.rdbtnModRTU.AutoSize = true;
            this.rdbtnModRTU.Location = new System.Drawing.Point(14, 44);
            this.rdbtnModRTU.Margin = new System.Windows.Forms.Padding(2);
            this.rdbtnModRTU.Name = "rdbtnModRTU";
            this.rdbtnModRTU.Size = new System.Drawing.Size(154, 17);
            this.rdbtnModRTU.TabIndex = 1;
            this.rdbtnModRTU.Text = "Konfiguration Modbus RTU";
            this.rdbtnModRTU.UseVisualStyleBackColor = true;
            this.rdbtnModRTU.CheckedChanged += new System.EventHandler(this.rdbtnModRTU_CheckedChanged);
            // 
            // rdbtnFileConfig
            // 
            this.rdbtnFileConfig.AutoSize = true;
            this.rdbtnFileConfig.Location = new System.Drawing.Point(14, 22);
            this.rdbtnFileConfig.Margin = new System.Windows.Forms.Padding(2);
            this.rdbtnFileConfig.Name = "rdbtnFileConfig";
            this.rdbtnFileConfig.Size = new System.Drawing.Size(140, 17);
            this.rdbtnFileConfig.TabIndex = 0;
            this.rdbtnFileConfig.Text = "Konfiguration XML-Datei";
            this.rdbtnFileConfig.UseVisualStyleBackColor = true;
            this.rdbtnFileConfig.CheckedChanged += new System.EventHandler(this.rdbtnFileConfig_CheckedChanged);
            // 
            // grpFileConfig
            // 
            this.grpFileConfig.Controls.Add(this.btnSaveMasterXml);
            this.grpFileConfig.Controls.Add(this.btnSaveXml);
            this.grpFileConfig.Controls.Add(this.btnOpenXml);
            this.grpFileConfig.Location = new System.Drawing.Point(846, 31);
            this.grpFileConfig.Margin = new System.Windows.Forms.Padding(2);
            this.grpFileConfig.Name = "grpFileConfig";
            this.grpFileConfig.Padding = new System.Windows.Forms.Padding(2);
            this.grpFileConfig.Size = new System.Drawing.Size(224, 154);
            this.grpFileConfig.TabIndex = 6;
            this.grpFileConfig.TabStop = false;
            this.grpFileConfig.Text = "XML-Datei";
            this.grpFileConfig.Visible = false;
            // 
            // btnSaveMasterXml
            // 
            this.btnSaveMasterXml.Location = new System.Drawing.Point(14, 97);
            this.btnSaveMasterXml.Name = "btnSaveMasterXml";
            this.btnSaveMasterXml.Size = new System.Drawing.Size(197, 23);
            this.btnSaveMasterXml.TabIndex = 16;
            this.btnSaveMasterXml.Text = "Speichern als Masterdatei";
            this.btnSaveMasterXml.UseVisualStyleBackColor = true;
            this.btnSaveMasterXml.Click += new System.EventHandler(this.btnSaveMasterXml_Click);
            // 
            // btnSaveXml
            // 
            this.btnSaveXml.Location = new System.Drawing.Point(14, 59);
            this.btnSaveXml.Name = "btnSaveXml";
            this.btnSaveXml.Size = new System.Drawing.Size(197, 23);
            this.btnSaveXml.TabIndex = 15;
            this.btnSaveXml.Text = "Speichern";
            this.btnSaveXml.UseVisualStyleBackColor = true;
            this.btnSaveXml.Click += new System.EventHandler(this.btnSaveXml_Click);
            // 
            // btnOpenXml
            // 
            this.btnOpenXml.Location = new System.Drawing.Point(14, 22);
            this.btnOpenXml.Name = "btnOpenXml";
            this.btnOpenXml.Size = new System.Drawing.Size(197, 23);
            this.btnOpenXml.TabIndex = 14;
            this.btnOpenXml.Text = "Öffnen";
            this.btnOpenXml.UseVisualStyleBackColor = true;
            this.btnOpenXml.Click += new System.EventHandler(this.btnOpenXml_Click);
            // 
            // grpModTCP
            // 
            this.grpModTCP.Controls.Add(this.txtPort);
            this.grpModTCP.Controls.Add(this.txtIpAddress);
            this.grpModTCP.Controls.Add(this.lblIpAddress);
            this.grpModTCP.Controls.Add(this.lblUnitIdTcp);
            this.grpModTCP.Controls.Add(this.lblPort);
            this.grpModTCP.Controls.Add(this.nudUnitIdTcp);
            this.grpModTCP.Location = new System.Drawing.Point(846, 189);
            this.grpModTCP.Margin = new System.Windows.Forms.Padding(2);
            this.grpModTCP.Name = "grpModTCP";
            this.grpModTCP.Padding = new System.Windows.Forms.Padding(2);
            this.grpModTCP.Size = new System.Drawing.Size(224, 154);
            this.grpModTCP.TabIndex = 7;
            this.grpModTCP.TabStop = false;
            this.grpModTCP.Text = "Modbus TCP";
            this.grpModTCP.Visible = false;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(104, 44);
            this.txtPort.MaxLength = 10;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(106, 20);
            this.txtPort.TabIndex = 11;
            this.txtPort.Text = "502";
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyDigits);
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.Location = new System.Drawing.Point(104, 17);
            this.txtIpAddress.MaxLength = 15;
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.Size = new System.Drawing.Size(106, 20);
            this.txtIpAddress.TabIndex = 10;
            this.txtIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIpAddress.TextChanged += new System.EventHandler(this.txtIpAddress_TextChanged);
            this.txtIpAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowOnlyIpAddress);
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.AutoSize = true;
            this.lblIpAddress.Location = new System.Drawing.Point(14, 20);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Size = new System.Drawing.Size(58, 13);
            this.lblIpAddress.TabIndex = 9;
            this.lblIpAddress.Text = "IP-Adresse";
            // 
            // lblUnitIdTcp
            // 
            this.lblUnitIdTcp.AutoSize = true;
            this.lblUnitIdTcp.Location = new System.Drawing.Point(14, 72);
            this.lblUnitIdTcp.Name = "lblUnitIdTcp";
            this.lblUnitIdTcp.Size = new System.Drawing.Size(75, 13);
            this.lblUnitIdTcp.TabIndex = 8;
            this.lblUnitIdTcp.Text = "Slave-Adresse";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(14, 46);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(26, 13);
            this.lblPort.TabIndex = 7;
            this.lblPort.Text = "Port";
            // 
            // nudUnitIdTcp
            // 
            this.nudUnitIdTcp.Location = new System.Drawing.Point(104, 70);
            this.nudUnitIdTcp.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudUnitIdTcp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUnitIdTcp.Name = "nudUnitIdTcp";
            this.nudUnitIdTcp.Size = new System.Drawing.Size(106, 20);
            this.nudUnitIdTcp.TabIndex = 5;
            this.nudUnitIdTcp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudUnitIdTcp.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudUnitIdTcp.ValueChanged += new System.EventHandler(this.nudUnitId_ValueChanged);
            // 
            // grpClock
            // 
            this.grpClock.Controls.Add(this.btnSetClock);
            this.grpClock.Controls.Add(this.lblTime2);
            this.grpClock.Controls.Add(this.lblClockComp);
            this.grpClock.Controls.Add(this.lblTime1);
            this.grpClock.Controls.Add(this.lblClockDevice);
            this.grpClock.Location = new System.Drawing.Point(10, 492);
            this.grpClock.Name = "grpClock";
            this.grpClock.Size = new System.Drawing.Size(224, 90);
            this.grpClock.TabIndex = 8;
            this.grpClock.TabStop = false;
            this.grpClock.Text = "Uhrzeit";
            // 
            // btnSetClock
            // 
            this.btnSetClock.Enabled = false;
            this.btnSetClock.Location = new System.Drawing.Point(14, 56);
            this.btnSetClock.Name = "btnSetClock";
            this.btnSetClock.Size = new System.Drawing.Size(197, 23);
            this.btnSetClock.TabIndex = 14;
            this.btnSetClock.Text = "aktuelle Zeit setzen";
            this.btnSetClock.UseVisualStyleBackColor = true;
            this.btnSetClock.Click += new System.EventHandler(this.btnSetClock_Click);
            // 
            // lblTime2
            // 
            this.lblTime2.AutoSize = true;
            this.lblTime2.Location = new System.Drawing.Point(11, 36);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(42, 13);
            this.lblTime2.TabIndex = 3;
            this.lblTime2.Text = "PC Zeit";
            // 
            // lblClockComp
            // 
            this.lblClockComp.AutoSize = true;
            this.lblClockComp.Location = new System.Drawing.Point(105, 36);
            this.lblClockComp.Name = "lblClockComp";
            this.lblClockComp.Size = new System.Drawing.Size(106, 13);
            this.lblClockComp.TabIndex = 2;
            this.lblClockComp.Text = "09.04.2020 10:44:19";
            // 
            // lblTime1
            // 
            this.lblTime1.AutoSize = true;
            this.lblTime1.Location = new System.Drawing.Point(11, 16);
            this.lblTime1.Name = "lblTime1";
            this.lblTime1.Size = new System.Drawing.Size(60, 13);
            this.lblTime1.TabIndex = 1;
            this.lblTime1.Text = "Geräte Zeit";
            // 
            // lblClockDevice
            // 
            this.lblClockDevice.AutoSize = true;
            this.lblClockDevice.Location = new System.Drawing.Point(105, 16);
            this.lblClockDevice.Name = "lblClockDevice";
            this.lblClockDevice.Size = new System.Drawing.Size(0, 13);
            this.lblClockDevice.TabIndex = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "PeldaTia-II Konfiguration (*.xml)|*.xml";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "PLM200_SET_000001.XML";
            this.saveFileDialog.Filter = "PeldaTia-II Konfiguration (*.xml)|*.xml";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.CheckConfigFileName_FileOK);
            // 
            // grpConnect
            // 
            this.grpConnect.Controls.Add(this.btnOpenModValues);
            this.grpConnect.Controls.Add(this.lblMBStatus);
            this.grpConnect.Controls.Add(this.lblModInfo);
            this.grpConnect.Controls.Add(this.btnReadModValues);
            this.grpConnect.Controls.Add(this.btnWriteModValues);
            this.grpConnect.Controls.Add(this.tlpModInfo);
            this.grpConnect.Controls.Add(this.btnStdConnect);
            this.grpConnect.Location = new System.Drawing.Point(10, 260);
            this.grpConnect.Name = "grpConnect";
            this.grpConnect.Size = new System.Drawing.Size(224, 229);
            this.grpConnect.TabIndex = 9;
            this.grpConnect.TabStop = false;
            this.grpConnect.Visible = false;
            // 
            // btnOpenModValues
            // 
            this.btnOpenModValues.Enabled = false;
            this.btnOpenModValues.Location = new System.Drawing.Point(14, 171);
            this.btnOpenModValues.Name = "btnOpenModValues";
            this.btnOpenModValues.Size = new System.Drawing.Size(197, 23);
            this.btnOpenModValues.TabIndex = 28;
            this.btnOpenModValues.Text = "Konfigurationsdatei öffnen...";
            this.btnOpenModValues.UseVisualStyleBackColor = true;
            this.btnOpenModValues.Click += new System.EventHandler(this.btnOpenModValues_Click);
            // 
            // lblMBStatus
            // 
            this.lblMBStatus.AutoSize = true;
            this.lblMBStatus.Location = new System.Drawing.Point(114, 43);
            this.lblMBStatus.Name = "lblMBStatus";
            this.lblMBStatus.Size = new System.Drawing.Size(16, 13);
            this.lblMBStatus.TabIndex = 25;
            this.lblMBStatus.Text = "---";
            // 
            // lblModInfo
            // 
            this.lblModInfo.AutoSize = true;
            this.lblModInfo.Location = new System.Drawing.Point(14, 43);
            this.lblModInfo.Name = "lblModInfo";
            this.lblModInfo.Size = new System.Drawing.Size(97, 13);
            this.lblModInfo.TabIndex = 24;
            this.lblModInfo.Text = "Module-Information";
            // 
            // btnReadModValues
            // 
            this.btnReadModValues.Enabled = false;
            this.btnReadModValues.Location = new System.Drawing.Point(14, 142);
            this.btnReadModValues.Name = "btnReadModValues";
            this.btnReadModValues.Size = new System.Drawing.Size(197, 23);
            this.btnReadModValues.TabIndex = 26;
            this.btnReadModValues.Text = "Konfiguration Gerät lesen";
            this.btnReadModValues.UseVisualStyleBackColor = true;
            this.btnReadModValues.Click += new System.EventHandler(this.btnReadModValues_Click);
            // 
            // btnWriteModValues
            // 
            this.btnWriteModValues.Enabled = false;
            this.btnWriteModValues.Location = new System.Drawing.Point(14, 200);
            this.btnWriteModValues.Name = "btnWriteModValues";
            this.btnWriteModValues.Size = new System.Drawing.Size(197, 23);
            this.btnWriteModValues.TabIndex = 27;
            this.btnWriteModValues.Text = "Konfiguration Gerät schreiben";
            this.btnWriteModValues.UseVisualStyleBackColor = true;
            this.btnWriteModValues.Click += new System.EventHandler(this.btnWriteModValues_Click);
            // 
            // tlpModInfo
            // 
            this.tlpModInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpModInfo.ColumnCount = 2;
            this.tlpModInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.17949F));
            this.tlpModInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.82051F));
            this.tlpModInfo.Controls.Add(this.lblSerial, 0, 0);
            this.tlpModInfo.Controls.Add(this.lblVSerial, 1, 0);
            this.tlpModInfo.Controls.Add(this.lblFirmware, 0, 1);
            this.tlpModInfo.Controls.Add(this.lblVFirmware, 1, 1);
            this.tlpModInfo.Location = new System.Drawing.Point(14, 63);
            this.tlpModInfo.Name = "tlpModInfo";
            this.tlpModInfo.RowCount = 2;
            this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpModInfo.Size = new System.Drawing.Size(197, 47);
            this.tlpModInfo.TabIndex = 23;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(4, 1);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblSerial.Size = new System.Drawing.Size(74, 16);
            this.lblSerial.TabIndex = 4;
            this.lblSerial.Text = "Seriennummer";
            // 
            // lblVSerial
            // 
            this.lblVSerial.AutoSize = true;
            this.lblVSerial.Location = new System.Drawing.Point(96, 1);
            this.lblVSerial.Name = "lblVSerial";
            this.lblVSerial.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblVSerial.Size = new System.Drawing.Size(16, 16);
            this.lblVSerial.TabIndex = 6;
            this.lblVSerial.Text = "---";
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Location = new System.Drawing.Point(4, 24);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblFirmware.Size = new System.Drawing.Size(49, 16);
            this.lblFirmware.TabIndex = 13;
            this.lblFirmware.Text = "Firmware";
            // 
            // lblVFirmware
            // 
            this.lblVFirmware.AutoSize = true;
            this.lblVFirmware.Location = new System.Drawing.Point(96, 24);
            this.lblVFirmware.Name = "lblVFirmware";
            this.lblVFirmware.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblVFirmware.Size = new System.Drawing.Size(16, 16);
            this.lblVFirmware.TabIndex = 14;
            this.lblVFirmware.Text = "---";
            // 
            // btnStdConnect
            // 
            this.btnStdConnect.Location = new System.Drawing.Point(14, 12);
            this.btnStdConnect.Name = "btnStdConnect";
            this.btnStdConnect.Size = new System.Drawing.Size(197, 23);
            this.btnStdConnect.TabIndex = 22;
            this.btnStdConnect.Text = "verbinden";
            this.btnStdConnect.UseVisualStyleBackColor = true;
            this.btnStdConnect.Click += new System.EventHandler(this.btnStdConnect_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 628);
            this.ContextMenuStrip = this.ctMnuAdmin;
            this.Controls.Add(this.grpConnect);
            this.Controls.Add(this.grpClock);
            this.Controls.Add(this.grpModTCP);
            this.Controls.Add(this.grpFileConfig);
            this.Controls.Add(this.grpSelection);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.statusStripBottom);
            this.Controls.Add(this.grpModRTU);
            this.Controls.Add(this.panelDiagPass);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PeldaTia-II Gerätekonfiguration";
            this.grpModRTU.ResumeLayout(false);
            this.grpModRTU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnitIdRtu)).EndInit();
            this.panelDiagPass.ResumeLayout(false);
            this.panelDiagPass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRspDly)).EndInit();
            this.statusStripBottom.ResumeLayout(false);
            this.statusStripBottom.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabDevice.ResumeLayout(false);
            this.tabDevice.PerformLayout();
            this.grpMainDisplay.ResumeLayout(false);
            this.grpMainDisplay.PerformLayout();
            this.grpMainSSaver.ResumeLayout(false);
            this.grpMainSSaver.PerformLayout();
            this.grpMainGeneral.ResumeLayout(false);
            this.grpMainGeneral.PerformLayout();
            this.grpMainVol.ResumeLayout(false);
            this.grpMainVol.PerformLayout();
            this.grpMainModbus.ResumeLayout(false);
            this.grpMainModbus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
            this.modA.ResumeLayout(false);
            this.panelModA.ResumeLayout(false);
            this.modB.ResumeLayout(false);
            this.panelModB.ResumeLayout(false);
            this.modC.ResumeLayout(false);
            this.panelModC.ResumeLayout(false);
            this.tabDiag.ResumeLayout(false);
            this.grpModS.ResumeLayout(false);
            this.grpModC.ResumeLayout(false);
            this.grpSimulationC.ResumeLayout(false);
            this.grpResetValueC.ResumeLayout(false);
            this.grpModB.ResumeLayout(false);
            this.grpSimulationB.ResumeLayout(false);
            this.grpResetValueB.ResumeLayout(false);
            this.grpModA.ResumeLayout(false);
            this.grpSimulationA.ResumeLayout(false);
            this.grpResetValueA.ResumeLayout(false);
            this.tabEON.ResumeLayout(false);
            this.grpLimitsI.ResumeLayout(false);
            this.grpLimitsI.PerformLayout();
            this.grpLimitsU.ResumeLayout(false);
            this.grpLimitsU.PerformLayout();
            this.ctMnuAdmin.ResumeLayout(false);
            this.grpSelection.ResumeLayout(false);
            this.grpSelection.PerformLayout();
            this.grpFileConfig.ResumeLayout(false);
            this.grpModTCP.ResumeLayout(false);
            this.grpModTCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnitIdTcp)).EndInit();
            this.grpClock.ResumeLayout(false);
            this.grpClock.PerformLayout();
            this.grpConnect.ResumeLayout(false);
            this.grpConnect.PerformLayout();
            this.tlpModInfo.ResumeLayout(false);
            this.tlpModInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
