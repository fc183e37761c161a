namespace CyleTo {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Windows.Forms.Design", "4.0.0.0")]
    public partial class FrmMain : System.Windows.Forms.Form {

        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.groupBoxCom = new System.Windows.Forms.GroupBox();
			this.btnParamALVAVEL = new System.Windows.Forms.Button();
			this.grpModbusRTU = new System.Windows.Forms.GroupBox();
			this.cbModbusAuto = new System.Windows.Forms.CheckBox();
			this.cbxStopbitsCom = new System.Windows.Forms.ComboBox();
			this.cbxParityCom = new System.Windows.Forms.ComboBox();
			this.cbxBaudrateCom = new System.Windows.Forms.ComboBox();
			this.lblStop = new System.Windows.Forms.Label();
			this.lblPar = new System.Windows.Forms.Label();
			this.lblBaud = new System.Windows.Forms.Label();
			this.lblUnitId = new System.Windows.Forms.Label();
			this.lblComPort = new System.Windows.Forms.Label();
			this.cbxComPort = new System.Windows.Forms.ComboBox();
			this.nudUnitId = new System.Windows.Forms.NumericUpDown();
			this.grpModbusTCP = new System.Windows.Forms.GroupBox();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.txtIpAddress = new System.Windows.Forms.TextBox();
			this.lblIpAddress = new System.Windows.Forms.Label();
			this.lblUnitIdTcp = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.nudUnitIdTcp = new System.Windows.Forms.NumericUpDown();
			this.btnParamIxnono = new System.Windows.Forms.Button();
			this.btnParamJM = new System.Windows.Forms.Button();
			this.btnWriteConfig = new System.Windows.Forms.Button();
			this.lblMBStatus = new System.Windows.Forms.Label();
			this.lblModInfo = new System.Windows.Forms.Label();
			this.tlpModInfo = new System.Windows.Forms.TableLayoutPanel();
			this.lblProdId = new System.Windows.Forms.Label();
			this.lblVProdId = new System.Windows.Forms.Label();
			this.lblVImgCrc = new System.Windows.Forms.Label();
			this.lblImgCrc = new System.Windows.Forms.Label();
			this.lblVFwBslMe = new System.Windows.Forms.Label();
			this.lblFwBslMe = new System.Windows.Forms.Label();
			this.lblVFwAppMe = new System.Windows.Forms.Label();
			this.lblFwAppMe = new System.Windows.Forms.Label();
			this.lblVFwBslCom = new System.Windows.Forms.Label();
			this.lblFwBslCom = new System.Windows.Forms.Label();
			this.lblVFwAppCom = new System.Windows.Forms.Label();
			this.lblFwAppCom = new System.Windows.Forms.Label();
			this.lblVHWvers = new System.Windows.Forms.Label();
			this.lblHWvers = new System.Windows.Forms.Label();
			this.lblVDatecode = new System.Windows.Forms.Label();
			this.lblDatecode = new System.Windows.Forms.Label();
			this.lblVProductioncode = new System.Windows.Forms.Label();
			this.lblProductioncode = new System.Windows.Forms.Label();
			this.lblVOptioncode = new System.Windows.Forms.Label();
			this.lblOptioncode = new System.Windows.Forms.Label();
			this.lblVSerial = new System.Windows.Forms.Label();
			this.lblVModType = new System.Windows.Forms.Label();
			this.lblModType = new System.Windows.Forms.Label();
			this.lblSerial = new System.Windows.Forms.Label();
			this.btnStdConnect = new System.Windows.Forms.Button();
			this.btnReadConfig = new System.Windows.Forms.Button();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabPara = new System.Windows.Forms.TabPage();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblAvgTime = new System.Windows.Forms.Label();
			this.nudAvgTime = new System.Windows.Forms.NumericUpDown();
			this.grpDefault = new System.Windows.Forms.GroupBox();
			this.btnSize3 = new System.Windows.Forms.Button();
			this.btnSize2 = new System.Windows.Forms.Button();
			this.btnParaWrite = new System.Windows.Forms.Button();
			this.btnParaRead = new System.Windows.Forms.Button();
			this.grpVoltage = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblVolL13 = new System.Windows.Forms.Label();
			this.cbxVolPriL1 = new System.Windows.Forms.ComboBox();
			this.lblVolSec = new System.Windows.Forms.Label();
			this.cbxVolSecL13 = new System.Windows.Forms.ComboBox();
			this.lblVolL1 = new System.Windows.Forms.Label();
			this.lblVolPri = new System.Windows.Forms.Label();
			this.lblVolL2 = new System.Windows.Forms.Label();
			this.lblVolL3 = new System.Windows.Forms.Label();
			this.cbxVolPriL2 = new System.Windows.Forms.ComboBox();
			this.cbxVolPriL3 = new System.Windows.Forms.ComboBox();
			this.cbxVolSecL1 = new System.Windows.Forms.ComboBox();
			this.cbxVolSecL2 = new System.Windows.Forms.ComboBox();
			this.cbxVolSecL3 = new System.Windows.Forms.ComboBox();
			this.cbxVolPriL13 = new System.Windows.Forms.ComboBox();
			this.grpCurrent = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblCurL13 = new System.Windows.Forms.Label();
			this.cbxCurPriL1 = new System.Windows.Forms.ComboBox();
			this.lblCurSec = new System.Windows.Forms.Label();
			this.cbxCurSecL13 = new System.Windows.Forms.ComboBox();
			this.lblCurL1 = new System.Windows.Forms.Label();
			this.lblCurPri = new System.Windows.Forms.Label();
			this.lblCurL2 = new System.Windows.Forms.Label();
			this.lblCurL3 = new System.Windows.Forms.Label();
			this.cbxCurPriL2 = new System.Windows.Forms.ComboBox();
			this.cbxCurPriL3 = new System.Windows.Forms.ComboBox();
			this.cbxCurSecL1 = new System.Windows.Forms.ComboBox();
			this.cbxCurSecL2 = new System.Windows.Forms.ComboBox();
			this.cbxCurSecL3 = new System.Windows.Forms.ComboBox();
			this.cbxCurPriL13 = new System.Windows.Forms.ComboBox();
			this.tabCom = new System.Windows.Forms.TabPage();
			this.btnComWrite = new System.Windows.Forms.Button();
			this.btnComRead = new System.Windows.Forms.Button();
			this.nudRspDly = new System.Windows.Forms.NumericUpDown();
			this.lblRspDly = new System.Windows.Forms.Label();
			this.cbxFFormat = new System.Windows.Forms.ComboBox();
			this.lblFFormat = new System.Windows.Forms.Label();
			this.cbxIFormat = new System.Windows.Forms.ComboBox();
			this.lblIFormat = new System.Windows.Forms.Label();
			this.cbxStopbits = new System.Windows.Forms.ComboBox();
			this.lblStopbits = new System.Windows.Forms.Label();
			this.cbxParity = new System.Windows.Forms.ComboBox();
			this.lblParity = new System.Windows.Forms.Label();
			this.cbxBaudrate = new System.Windows.Forms.ComboBox();
			this.lblBaudrate = new System.Windows.Forms.Label();
			this.tabUpdate = new System.Windows.Forms.TabPage();
			this.lblFirmwareInfo = new System.Windows.Forms.Label();
			this.lblFirmwareDelay = new System.Windows.Forms.Label();
			this.nudFirmwareDelay = new System.Windows.Forms.NumericUpDown();
			this.lblImgLoad = new System.Windows.Forms.Label();
			this.prbFlashDownload = new System.Windows.Forms.ProgressBar();
			this.btnFlash = new System.Windows.Forms.Button();
			this.txbFwImage = new System.Windows.Forms.TextBox();
			this.btnBrowseFw = new System.Windows.Forms.Button();
			this.btnFwErase = new System.Windows.Forms.Button();
			this.lblDlFl = new System.Windows.Forms.Label();
			this.lblFwImage = new System.Windows.Forms.Label();
			this.lblFwErase = new System.Windows.Forms.Label();
			this.tabProduction = new System.Windows.Forms.TabPage();
			this.grpDefaultProdModbus = new System.Windows.Forms.GroupBox();
			this.btnModbusALVAVEL = new System.Windows.Forms.Button();
			this.nudProdRspDly = new System.Windows.Forms.NumericUpDown();
			this.cbxProdFFormat = new System.Windows.Forms.ComboBox();
			this.cbxProdIFormat = new System.Windows.Forms.ComboBox();
			this.lblProdRspDly = new System.Windows.Forms.Label();
			this.lblProdFFormat = new System.Windows.Forms.Label();
			this.lblProdIFormat = new System.Windows.Forms.Label();
			this.cbxProdStopbit = new System.Windows.Forms.ComboBox();
			this.lblProdStopbit = new System.Windows.Forms.Label();
			this.cbxProdParity = new System.Windows.Forms.ComboBox();
			this.lblProdParity = new System.Windows.Forms.Label();
			this.cbxProdBaudrate = new System.Windows.Forms.ComboBox();
			this.lblProdBaudrate = new System.Windows.Forms.Label();
			this.btnModbusIxnono = new System.Windows.Forms.Button();
			this.btnModbusJM = new System.Windows.Forms.Button();
			this.grpVoltageProd = new System.Windows.Forms.GroupBox();
			this.lblVolL2ValueProd = new System.Windows.Forms.Label();
			this.lblVolL3ValueProd = new System.Windows.Forms.Label();
			this.lblVolL1Prod = new System.Windows.Forms.Label();
			this.lblVolL2Prod = new System.Windows.Forms.Label();
			this.lblVolL3Prod = new System.Windows.Forms.Label();
			this.lblVolL1ValueProd = new System.Windows.Forms.Label();
			this.btnParaWriteProd = new System.Windows.Forms.Button();
			this.btnParaReadProd = new System.Windows.Forms.Button();
			this.grpDefaultProd = new System.Windows.Forms.GroupBox();
			this.btn600A = new System.Windows.Forms.Button();
			this.btn500A = new System.Windows.Forms.Button();
			this.btn400A = new System.Windows.Forms.Button();
			this.btn300A = new System.Windows.Forms.Button();
			this.btn250A = new System.Windows.Forms.Button();
			this.btn200A = new System.Windows.Forms.Button();
			this.btn150A = new System.Windows.Forms.Button();
			this.btn100A = new System.Windows.Forms.Button();
			this.grpCurProd = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.cbxCurPriL1Prod = new System.Windows.Forms.ComboBox();
			this.lblCurSecProd = new System.Windows.Forms.Label();
			this.lblCurL1Prod = new System.Windows.Forms.Label();
			this.lblCurPriProd = new System.Windows.Forms.Label();
			this.lblCurL2Prod = new System.Windows.Forms.Label();
			this.lblCurL3Prod = new System.Windows.Forms.Label();
			this.cbxCurPriL2Prod = new System.Windows.Forms.ComboBox();
			this.cbxCurPriL3Prod = new System.Windows.Forms.ComboBox();
			this.cbxCurSecL1Prod = new System.Windows.Forms.ComboBox();
			this.cbxCurSecL2Prod = new System.Windows.Forms.ComboBox();
			this.cbxCurSecL3Prod = new System.Windows.Forms.ComboBox();
			this.tabALVAVEL = new System.Windows.Forms.TabPage();
			this.grpLimits = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.txtLimitMB = new System.Windows.Forms.TextBox();
			this.lblMBTimeout = new System.Windows.Forms.Label();
			this.txtLimitIntercom = new System.Windows.Forms.TextBox();
			this.lblIntercom = new System.Windows.Forms.Label();
			this.txtLimitTSync = new System.Windows.Forms.TextBox();
			this.lblTsnyc = new System.Windows.Forms.Label();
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
			this.tabDiag = new System.Windows.Forms.TabPage();
			this.grpALVAVEL = new System.Windows.Forms.GroupBox();
			this.btnResetALVAVEL = new System.Windows.Forms.Button();
			this.btnAddressArea = new System.Windows.Forms.Button();
			this.cbxAddressArea = new System.Windows.Forms.ComboBox();
			this.panelDiagPass = new System.Windows.Forms.Panel();
			this.btnDiagPass = new System.Windows.Forms.Button();
			this.txtbxPass = new System.Windows.Forms.TextBox();
			this.panelDiagOpt = new System.Windows.Forms.Panel();
			this.btnDiagReboot = new System.Windows.Forms.Button();
			this.grpSimulation = new System.Windows.Forms.GroupBox();
			this.btnSimuTest = new System.Windows.Forms.Button();
			this.btnSimuActivation = new System.Windows.Forms.Button();
			this.btnResetAll = new System.Windows.Forms.Button();
			this.grpResetValue = new System.Windows.Forms.GroupBox();
			this.btnResEnergy = new System.Windows.Forms.Button();
			this.btnResAvgMinMax = new System.Windows.Forms.Button();
			this.btnResActMinMax = new System.Windows.Forms.Button();
			this.ofdFwImage = new System.Windows.Forms.OpenFileDialog();
			this.statusStripBottom = new System.Windows.Forms.StatusStrip();
			this.lblStatusConnection = new System.Windows.Forms.ToolStripStatusLabel();
			this.drpDwnLanguage = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuItmGerman = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItmEnglish = new System.Windows.Forms.ToolStripMenuItem();
			this.drpDwnModbus = new System.Windows.Forms.ToolStripDropDownButton();
			this.modbusRTU = new System.Windows.Forms.ToolStripMenuItem();
			this.modbusTCP = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.ctMnuAdmin = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mneItemAdmin = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxCom.SuspendLayout();
			this.grpModbusRTU.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudUnitId)).BeginInit();
			this.grpModbusTCP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudUnitIdTcp)).BeginInit();
			this.tlpModInfo.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tabPara.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAvgTime)).BeginInit();
			this.grpDefault.SuspendLayout();
			this.grpVoltage.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.grpCurrent.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabCom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRspDly)).BeginInit();
			this.tabUpdate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFirmwareDelay)).BeginInit();
			this.tabProduction.SuspendLayout();
			this.grpDefaultProdModbus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudProdRspDly)).BeginInit();
			this.grpVoltageProd.SuspendLayout();
			this.grpDefaultProd.SuspendLayout();
			this.grpCurProd.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tabALVAVEL.SuspendLayout();
			this.grpLimits.SuspendLayout();
			this.grpLimitsI.SuspendLayout();
			this.grpLimitsU.SuspendLayout();
			this.tabDiag.SuspendLayout();
			this.grpALVAVEL.SuspendLayout();
			this.panelDiagPass.SuspendLayout();
			this.panelDiagOpt.SuspendLayout();
			this.grpSimulation.SuspendLayout();
			this.grpResetValue.SuspendLayout();
			this.statusStripBottom.SuspendLayout();
			this.ctMnuAdmin.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCom
			// 
			this.groupBoxCom.Controls.Add(this.btnParamALVAVEL);
			this.groupBoxCom.Controls.Add(this.grpModbusRTU);
			this.groupBoxCom.Controls.Add(this.grpModbusTCP);
			this.groupBoxCom.Controls.Add(this.btnParamIxnono);
			this.groupBoxCom.Controls.Add(this.btnParamJM);
			this.groupBoxCom.Controls.Add(this.btnWriteConfig);
			this.groupBoxCom.Controls.Add(this.lblMBStatus);
			this.groupBoxCom.Controls.Add(this.lblModInfo);
			this.groupBoxCom.Controls.Add(this.tlpModInfo);
			this.groupBoxCom.Controls.Add(this.btnStdConnect);
			this.groupBoxCom.Controls.Add(this.btnReadConfig);
			this.groupBoxCom.Location = new System.Drawing.Point(12, 8);
			this.groupBoxCom.Name = "groupBoxCom";
			this.groupBoxCom.Size = new System.Drawing.Size(223, 599);
			this.groupBoxCom.TabIndex = 0;
			this.groupBoxCom.TabStop = false;
			// 
			// btnParamALVAVEL
			// 
			this.btnParamALVAVEL.BackColor = System.Drawing.Color.Gold;
			this.btnParamALVAVEL.Enabled = false;
			this.btnParamALVAVEL.Location = new System.Drawing.Point(13, 576);
			this.btnParamALVAVEL.Name = "btnParamALVAVEL";
			this.btnParamALVAVEL.Size = new System.Drawing.Size(92, 23);
			this.btnParamALVAVEL.TabIndex = 11;
			this.btnParamALVAVEL.Text = "ALVAVEL";
			this.btnParamALVAVEL.UseVisualStyleBackColor = false;
			this.btnParamALVAVEL.Visible = false;
			this.btnParamALVAVEL.Click += new System.EventHandler(this.btnParamALVAVEL_Click);
			// 
			// grpModbusRTU
			// 
			this.grpModbusRTU.Controls.Add(this.cbModbusAuto);
			this.grpModbusRTU.Controls.Add(this.cbxStopbitsCom);
			this.grpModbusRTU.Controls.Add(this.cbxParityCom);
			this.grpModbusRTU.Controls.Add(this.cbxBaudrateCom);
			this.grpModbusRTU.Controls.Add(this.lblStop);
			this.grpModbusRTU.Controls.Add(this.lblPar);
			this.grpModbusRTU.Controls.Add(this.lblBaud);
			this.grpModbusRTU.Controls.Add(this.lblUnitId);
			this.grpModbusRTU.Controls.Add(this.lblComPort);
			this.grpModbusRTU.Controls.Add(this.cbxComPort);
			this.grpModbusRTU.Controls.Add(this.nudUnitId);
			this.grpModbusRTU.Location = new System.Drawing.Point(13, 9);
			this.grpModbusRTU.Margin = new System.Windows.Forms.Padding(2);
			this.grpModbusRTU.Name = "grpModbusRTU";
			this.grpModbusRTU.Padding = new System.Windows.Forms.Padding(2);
			this.grpModbusRTU.Size = new System.Drawing.Size(196, 165);
			this.grpModbusRTU.TabIndex = 10;
			this.grpModbusRTU.TabStop = false;
			// 
			// cbModbusAuto
			// 
			this.cbModbusAuto.AutoSize = true;
			this.cbModbusAuto.Location = new System.Drawing.Point(6, 63);
			this.cbModbusAuto.Name = "cbModbusAuto";
			this.cbModbusAuto.Size = new System.Drawing.Size(144, 17);
			this.cbModbusAuto.TabIndex = 27;
			this.cbModbusAuto.Text = "automatische Erkennung";
			this.cbModbusAuto.UseVisualStyleBackColor = true;
			// 
			// cbxStopbitsCom
			// 
			this.cbxStopbitsCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStopbitsCom.FormattingEnabled = true;
			this.cbxStopbitsCom.Items.AddRange(new object[] {
            "1 Stopbit",
            "2 Stopbits"});
			this.cbxStopbitsCom.Location = new System.Drawing.Point(82, 137);
			this.cbxStopbitsCom.Name = "cbxStopbitsCom";
			this.cbxStopbitsCom.Size = new System.Drawing.Size(108, 21);
			this.cbxStopbitsCom.TabIndex = 26;
			// 
			// cbxParityCom
			// 
			this.cbxParityCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxParityCom.FormattingEnabled = true;
			this.cbxParityCom.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
			this.cbxParityCom.Location = new System.Drawing.Point(82, 111);
			this.cbxParityCom.Name = "cbxParityCom";
			this.cbxParityCom.Size = new System.Drawing.Size(108, 21);
			this.cbxParityCom.TabIndex = 25;
			// 
			// cbxBaudrateCom
			// 
			this.cbxBaudrateCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBaudrateCom.FormattingEnabled = true;
			this.cbxBaudrateCom.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
			this.cbxBaudrateCom.Location = new System.Drawing.Point(82, 85);
			this.cbxBaudrateCom.Name = "cbxBaudrateCom";
			this.cbxBaudrateCom.Size = new System.Drawing.Size(108, 21);
			this.cbxBaudrateCom.TabIndex = 24;
			// 
			// lblStop
			// 
			this.lblStop.AutoSize = true;
			this.lblStop.Location = new System.Drawing.Point(4, 139);
			this.lblStop.Name = "lblStop";
			this.lblStop.Size = new System.Drawing.Size(45, 13);
			this.lblStop.TabIndex = 23;
			this.lblStop.Text = "Stopbits";
			// 
			// lblPar
			// 
			this.lblPar.AutoSize = true;
			this.lblPar.Location = new System.Drawing.Point(4, 113);
			this.lblPar.Name = "lblPar";
			this.lblPar.Size = new System.Drawing.Size(33, 13);
			this.lblPar.TabIndex = 22;
			this.lblPar.Text = "Parity";
			// 
			// lblBaud
			// 
			this.lblBaud.AutoSize = true;
			this.lblBaud.Location = new System.Drawing.Point(4, 87);
			this.lblBaud.Name = "lblBaud";
			this.lblBaud.Size = new System.Drawing.Size(50, 13);
			this.lblBaud.TabIndex = 21;
			this.lblBaud.Text = "Baudrate";
			// 
			// lblUnitId
			// 
			this.lblUnitId.AutoSize = true;
			this.lblUnitId.Location = new System.Drawing.Point(4, 40);
			this.lblUnitId.Name = "lblUnitId";
			this.lblUnitId.Size = new System.Drawing.Size(75, 13);
			this.lblUnitId.TabIndex = 20;
			this.lblUnitId.Text = "Slave-Adresse";
			// 
			// lblComPort
			// 
			this.lblComPort.AutoSize = true;
			this.lblComPort.Location = new System.Drawing.Point(4, 14);
			this.lblComPort.Name = "lblComPort";
			this.lblComPort.Size = new System.Drawing.Size(53, 13);
			this.lblComPort.TabIndex = 19;
			this.lblComPort.Text = "COM-Port";
			// 
			// cbxComPort
			// 
			this.cbxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxComPort.FormattingEnabled = true;
			this.cbxComPort.Location = new System.Drawing.Point(82, 11);
			this.cbxComPort.Name = "cbxComPort";
			this.cbxComPort.Size = new System.Drawing.Size(108, 21);
			this.cbxComPort.TabIndex = 18;
			// 
			// nudUnitId
			// 
			this.nudUnitId.Location = new System.Drawing.Point(82, 38);
			this.nudUnitId.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
			this.nudUnitId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudUnitId.Name = "nudUnitId";
			this.nudUnitId.Size = new System.Drawing.Size(107, 20);
			this.nudUnitId.TabIndex = 17;
			this.nudUnitId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudUnitId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudUnitId.ValueChanged += new System.EventHandler(this.nudUnitId_ValueChanged);
			// 
			// grpModbusTCP
			// 
			this.grpModbusTCP.Controls.Add(this.txtPort);
			this.grpModbusTCP.Controls.Add(this.txtIpAddress);
			this.grpModbusTCP.Controls.Add(this.lblIpAddress);
			this.grpModbusTCP.Controls.Add(this.lblUnitIdTcp);
			this.grpModbusTCP.Controls.Add(this.lblPort);
			this.grpModbusTCP.Controls.Add(this.nudUnitIdTcp);
			this.grpModbusTCP.Location = new System.Drawing.Point(229, 18);
			this.grpModbusTCP.Margin = new System.Windows.Forms.Padding(2);
			this.grpModbusTCP.Name = "grpModbusTCP";
			this.grpModbusTCP.Padding = new System.Windows.Forms.Padding(2);
			this.grpModbusTCP.Size = new System.Drawing.Size(196, 165);
			this.grpModbusTCP.TabIndex = 4;
			this.grpModbusTCP.TabStop = false;
			// 
			// txtPort
			// 
			this.txtPort.Location = new System.Drawing.Point(84, 38);
			this.txtPort.MaxLength = 10;
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(106, 20);
			this.txtPort.TabIndex = 17;
			this.txtPort.Text = "502";
			this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
			// 
			// txtIpAddress
			// 
			this.txtIpAddress.Location = new System.Drawing.Point(84, 11);
			this.txtIpAddress.MaxLength = 15;
			this.txtIpAddress.Name = "txtIpAddress";
			this.txtIpAddress.Size = new System.Drawing.Size(106, 20);
			this.txtIpAddress.TabIndex = 16;
			this.txtIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIpAddress.TextChanged += new System.EventHandler(this.txtIpAddress_TextChanged);
			// 
			// lblIpAddress
			// 
			this.lblIpAddress.AutoSize = true;
			this.lblIpAddress.Location = new System.Drawing.Point(4, 14);
			this.lblIpAddress.Name = "lblIpAddress";
			this.lblIpAddress.Size = new System.Drawing.Size(58, 13);
			this.lblIpAddress.TabIndex = 15;
			this.lblIpAddress.Text = "IP-Adresse";
			// 
			// lblUnitIdTcp
			// 
			this.lblUnitIdTcp.AutoSize = true;
			this.lblUnitIdTcp.Location = new System.Drawing.Point(4, 66);
			this.lblUnitIdTcp.Name = "lblUnitIdTcp";
			this.lblUnitIdTcp.Size = new System.Drawing.Size(75, 13);
			this.lblUnitIdTcp.TabIndex = 14;
			this.lblUnitIdTcp.Text = "Slave-Adresse";
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(4, 40);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(26, 13);
			this.lblPort.TabIndex = 13;
			this.lblPort.Text = "Port";
			// 
			// nudUnitIdTcp
			// 
			this.nudUnitIdTcp.Location = new System.Drawing.Point(84, 64);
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
			this.nudUnitIdTcp.TabIndex = 12;
			this.nudUnitIdTcp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudUnitIdTcp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudUnitIdTcp.ValueChanged += new System.EventHandler(this.nudUnitIdTcp_ValueChanged);
			// 
			// btnParamIxnono
			// 
			this.btnParamIxnono.BackColor = System.Drawing.Color.Gold;
			this.btnParamIxnono.Enabled = false;
			this.btnParamIxnono.Location = new System.Drawing.Point(116, 554);
			this.btnParamIxnono.Name = "btnParamIxnono";
			this.btnParamIxnono.Size = new System.Drawing.Size(92, 23);
			this.btnParamIxnono.TabIndex = 5;
			this.btnParamIxnono.Text = "Ixnono";
			this.btnParamIxnono.UseVisualStyleBackColor = false;
			this.btnParamIxnono.Visible = false;
			this.btnParamIxnono.Click += new System.EventHandler(this.btnParamIxnono_Click);
			// 
			// btnParamJM
			// 
			this.btnParamJM.BackColor = System.Drawing.Color.Gold;
			this.btnParamJM.Enabled = false;
			this.btnParamJM.Location = new System.Drawing.Point(13, 554);
			this.btnParamJM.Name = "btnParamJM";
			this.btnParamJM.Size = new System.Drawing.Size(92, 23);
			this.btnParamJM.TabIndex = 4;
			this.btnParamJM.Text = "SYNONEX";
			this.btnParamJM.UseVisualStyleBackColor = false;
			this.btnParamJM.Visible = false;
			this.btnParamJM.Click += new System.EventHandler(this.btnParamJM_Click);
			// 
			// btnWriteConfig
			// 
			this.btnWriteConfig.Enabled = false;
			this.btnWriteConfig.Location = new System.Drawing.Point(14, 237);
			this.btnWriteConfig.Name = "btnWriteConfig";
			this.btnWriteConfig.Size = new System.Drawing.Size(195, 23);
			this.btnWriteConfig.TabIndex = 9;
			this.btnWriteConfig.Text = "Konfiguration schreiben";
			this.btnWriteConfig.UseVisualStyleBackColor = true;
			this.btnWriteConfig.Click += new System.EventHandler(this.btnWriteConfig_Click);
			// 
			// lblMBStatus
			// 
			this.lblMBStatus.AutoSize = true;
			this.lblMBStatus.Location = new System.Drawing.Point(113, 269);
			this.lblMBStatus.Name = "lblMBStatus";
			this.lblMBStatus.Size = new System.Drawing.Size(16, 13);
			this.lblMBStatus.TabIndex = 8;
			this.lblMBStatus.Text = "---";
			// 
			// lblModInfo
			// 
			this.lblModInfo.AutoSize = true;
			this.lblModInfo.Location = new System.Drawing.Point(13, 269);
			this.lblModInfo.Name = "lblModInfo";
			this.lblModInfo.Size = new System.Drawing.Size(97, 13);
			this.lblModInfo.TabIndex = 7;
			this.lblModInfo.Text = "Module-Information";
			// 
			// tlpModInfo
			// 
			this.tlpModInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tlpModInfo.ColumnCount = 2;
			this.tlpModInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.17949F));
			this.tlpModInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.82051F));
			this.tlpModInfo.Controls.Add(this.lblProdId, 0, 11);
			this.tlpModInfo.Controls.Add(this.lblVProdId, 0, 11);
			this.tlpModInfo.Controls.Add(this.lblVImgCrc, 1, 10);
			this.tlpModInfo.Controls.Add(this.lblImgCrc, 0, 10);
			this.tlpModInfo.Controls.Add(this.lblVFwBslMe, 1, 9);
			this.tlpModInfo.Controls.Add(this.lblFwBslMe, 0, 9);
			this.tlpModInfo.Controls.Add(this.lblVFwAppMe, 1, 8);
			this.tlpModInfo.Controls.Add(this.lblFwAppMe, 0, 8);
			this.tlpModInfo.Controls.Add(this.lblVFwBslCom, 1, 7);
			this.tlpModInfo.Controls.Add(this.lblFwBslCom, 0, 7);
			this.tlpModInfo.Controls.Add(this.lblVFwAppCom, 1, 6);
			this.tlpModInfo.Controls.Add(this.lblFwAppCom, 0, 6);
			this.tlpModInfo.Controls.Add(this.lblVHWvers, 1, 5);
			this.tlpModInfo.Controls.Add(this.lblHWvers, 0, 5);
			this.tlpModInfo.Controls.Add(this.lblVDatecode, 1, 4);
			this.tlpModInfo.Controls.Add(this.lblDatecode, 0, 4);
			this.tlpModInfo.Controls.Add(this.lblVProductioncode, 1, 3);
			this.tlpModInfo.Controls.Add(this.lblProductioncode, 0, 3);
			this.tlpModInfo.Controls.Add(this.lblVOptioncode, 1, 2);
			this.tlpModInfo.Controls.Add(this.lblOptioncode, 0, 2);
			this.tlpModInfo.Controls.Add(this.lblVSerial, 1, 1);
			this.tlpModInfo.Controls.Add(this.lblVModType, 1, 0);
			this.tlpModInfo.Controls.Add(this.lblModType, 0, 0);
			this.tlpModInfo.Controls.Add(this.lblSerial, 0, 1);
			this.tlpModInfo.Location = new System.Drawing.Point(13, 289);
			this.tlpModInfo.Name = "tlpModInfo";
			this.tlpModInfo.RowCount = 12;
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
			this.tlpModInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpModInfo.Size = new System.Drawing.Size(196, 265);
			this.tlpModInfo.TabIndex = 6;
			// 
			// lblProdId
			// 
			this.lblProdId.AutoSize = true;
			this.lblProdId.Location = new System.Drawing.Point(4, 243);
			this.lblProdId.Name = "lblProdId";
			this.lblProdId.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblProdId.Size = new System.Drawing.Size(58, 16);
			this.lblProdId.TabIndex = 26;
			this.lblProdId.Text = "Produkt-ID";
			// 
			// lblVProdId
			// 
			this.lblVProdId.AutoSize = true;
			this.lblVProdId.Location = new System.Drawing.Point(96, 243);
			this.lblVProdId.Name = "lblVProdId";
			this.lblVProdId.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVProdId.Size = new System.Drawing.Size(16, 16);
			this.lblVProdId.TabIndex = 25;
			this.lblVProdId.Text = "---";
			// 
			// lblVImgCrc
			// 
			this.lblVImgCrc.AutoSize = true;
			this.lblVImgCrc.Location = new System.Drawing.Point(96, 221);
			this.lblVImgCrc.Name = "lblVImgCrc";
			this.lblVImgCrc.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVImgCrc.Size = new System.Drawing.Size(16, 16);
			this.lblVImgCrc.TabIndex = 24;
			this.lblVImgCrc.Text = "---";
			// 
			// lblImgCrc
			// 
			this.lblImgCrc.AutoSize = true;
			this.lblImgCrc.Location = new System.Drawing.Point(4, 221);
			this.lblImgCrc.Name = "lblImgCrc";
			this.lblImgCrc.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblImgCrc.Size = new System.Drawing.Size(61, 16);
			this.lblImgCrc.TabIndex = 23;
			this.lblImgCrc.Text = "Image-CRC";
			// 
			// lblVFwBslMe
			// 
			this.lblVFwBslMe.AutoSize = true;
			this.lblVFwBslMe.Location = new System.Drawing.Point(96, 199);
			this.lblVFwBslMe.Name = "lblVFwBslMe";
			this.lblVFwBslMe.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVFwBslMe.Size = new System.Drawing.Size(16, 16);
			this.lblVFwBslMe.TabIndex = 22;
			this.lblVFwBslMe.Text = "---";
			// 
			// lblFwBslMe
			// 
			this.lblFwBslMe.AutoSize = true;
			this.lblFwBslMe.Location = new System.Drawing.Point(4, 199);
			this.lblFwBslMe.Name = "lblFwBslMe";
			this.lblFwBslMe.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblFwBslMe.Size = new System.Drawing.Size(60, 16);
			this.lblFwBslMe.TabIndex = 21;
			this.lblFwBslMe.Text = "FW-Bsl-ME";
			// 
			// lblVFwAppMe
			// 
			this.lblVFwAppMe.AutoSize = true;
			this.lblVFwAppMe.Location = new System.Drawing.Point(96, 177);
			this.lblVFwAppMe.Name = "lblVFwAppMe";
			this.lblVFwAppMe.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVFwAppMe.Size = new System.Drawing.Size(16, 16);
			this.lblVFwAppMe.TabIndex = 20;
			this.lblVFwAppMe.Text = "---";
			// 
			// lblFwAppMe
			// 
			this.lblFwAppMe.AutoSize = true;
			this.lblFwAppMe.Location = new System.Drawing.Point(4, 177);
			this.lblFwAppMe.Name = "lblFwAppMe";
			this.lblFwAppMe.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblFwAppMe.Size = new System.Drawing.Size(65, 16);
			this.lblFwAppMe.TabIndex = 19;
			this.lblFwAppMe.Text = "FW-App-ME";
			// 
			// lblVFwBslCom
			// 
			this.lblVFwBslCom.AutoSize = true;
			this.lblVFwBslCom.Location = new System.Drawing.Point(96, 155);
			this.lblVFwBslCom.Name = "lblVFwBslCom";
			this.lblVFwBslCom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVFwBslCom.Size = new System.Drawing.Size(16, 16);
			this.lblVFwBslCom.TabIndex = 18;
			this.lblVFwBslCom.Text = "---";
			// 
			// lblFwBslCom
			// 
			this.lblFwBslCom.AutoSize = true;
			this.lblFwBslCom.Location = new System.Drawing.Point(4, 155);
			this.lblFwBslCom.Name = "lblFwBslCom";
			this.lblFwBslCom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblFwBslCom.Size = new System.Drawing.Size(65, 16);
			this.lblFwBslCom.TabIndex = 17;
			this.lblFwBslCom.Text = "FW-Bsl-Com";
			// 
			// lblVFwAppCom
			// 
			this.lblVFwAppCom.AutoSize = true;
			this.lblVFwAppCom.Location = new System.Drawing.Point(96, 133);
			this.lblVFwAppCom.Name = "lblVFwAppCom";
			this.lblVFwAppCom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVFwAppCom.Size = new System.Drawing.Size(16, 16);
			this.lblVFwAppCom.TabIndex = 16;
			this.lblVFwAppCom.Text = "---";
			// 
			// lblFwAppCom
			// 
			this.lblFwAppCom.AutoSize = true;
			this.lblFwAppCom.Location = new System.Drawing.Point(4, 133);
			this.lblFwAppCom.Name = "lblFwAppCom";
			this.lblFwAppCom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblFwAppCom.Size = new System.Drawing.Size(70, 16);
			this.lblFwAppCom.TabIndex = 15;
			this.lblFwAppCom.Text = "FW-App-Com";
			// 
			// lblVHWvers
			// 
			this.lblVHWvers.AutoSize = true;
			this.lblVHWvers.Location = new System.Drawing.Point(96, 111);
			this.lblVHWvers.Name = "lblVHWvers";
			this.lblVHWvers.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVHWvers.Size = new System.Drawing.Size(16, 16);
			this.lblVHWvers.TabIndex = 14;
			this.lblVHWvers.Text = "---";
			// 
			// lblHWvers
			// 
			this.lblHWvers.AutoSize = true;
			this.lblHWvers.Location = new System.Drawing.Point(4, 111);
			this.lblHWvers.Name = "lblHWvers";
			this.lblHWvers.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblHWvers.Size = new System.Drawing.Size(64, 16);
			this.lblHWvers.TabIndex = 13;
			this.lblHWvers.Text = "HW-Version";
			// 
			// lblVDatecode
			// 
			this.lblVDatecode.AutoSize = true;
			this.lblVDatecode.Location = new System.Drawing.Point(96, 89);
			this.lblVDatecode.Name = "lblVDatecode";
			this.lblVDatecode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVDatecode.Size = new System.Drawing.Size(16, 16);
			this.lblVDatecode.TabIndex = 12;
			this.lblVDatecode.Text = "---";
			// 
			// lblDatecode
			// 
			this.lblDatecode.AutoSize = true;
			this.lblDatecode.Location = new System.Drawing.Point(4, 89);
			this.lblDatecode.Name = "lblDatecode";
			this.lblDatecode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblDatecode.Size = new System.Drawing.Size(54, 16);
			this.lblDatecode.TabIndex = 11;
			this.lblDatecode.Text = "Datecode";
			// 
			// lblVProductioncode
			// 
			this.lblVProductioncode.AutoSize = true;
			this.lblVProductioncode.Location = new System.Drawing.Point(96, 67);
			this.lblVProductioncode.Name = "lblVProductioncode";
			this.lblVProductioncode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVProductioncode.Size = new System.Drawing.Size(16, 16);
			this.lblVProductioncode.TabIndex = 10;
			this.lblVProductioncode.Text = "---";
			// 
			// lblProductioncode
			// 
			this.lblProductioncode.AutoSize = true;
			this.lblProductioncode.Location = new System.Drawing.Point(4, 67);
			this.lblProductioncode.Name = "lblProductioncode";
			this.lblProductioncode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblProductioncode.Size = new System.Drawing.Size(82, 16);
			this.lblProductioncode.TabIndex = 9;
			this.lblProductioncode.Text = "Productioncode";
			// 
			// lblVOptioncode
			// 
			this.lblVOptioncode.AutoSize = true;
			this.lblVOptioncode.Location = new System.Drawing.Point(96, 45);
			this.lblVOptioncode.Name = "lblVOptioncode";
			this.lblVOptioncode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVOptioncode.Size = new System.Drawing.Size(16, 16);
			this.lblVOptioncode.TabIndex = 8;
			this.lblVOptioncode.Text = "---";
			// 
			// lblOptioncode
			// 
			this.lblOptioncode.AutoSize = true;
			this.lblOptioncode.Location = new System.Drawing.Point(4, 45);
			this.lblOptioncode.Name = "lblOptioncode";
			this.lblOptioncode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblOptioncode.Size = new System.Drawing.Size(62, 16);
			this.lblOptioncode.TabIndex = 7;
			this.lblOptioncode.Text = "Optioncode";
			// 
			// lblVSerial
			// 
			this.lblVSerial.AutoSize = true;
			this.lblVSerial.Location = new System.Drawing.Point(96, 23);
			this.lblVSerial.Name = "lblVSerial";
			this.lblVSerial.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVSerial.Size = new System.Drawing.Size(16, 16);
			this.lblVSerial.TabIndex = 6;
			this.lblVSerial.Text = "---";
			// 
			// lblVModType
			// 
			this.lblVModType.AutoSize = true;
			this.lblVModType.Location = new System.Drawing.Point(96, 1);
			this.lblVModType.Name = "lblVModType";
			this.lblVModType.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVModType.Size = new System.Drawing.Size(16, 16);
			this.lblVModType.TabIndex = 5;
			this.lblVModType.Text = "---";
			// 
			// lblModType
			// 
			this.lblModType.AutoSize = true;
			this.lblModType.Location = new System.Drawing.Point(4, 1);
			this.lblModType.Name = "lblModType";
			this.lblModType.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblModType.Size = new System.Drawing.Size(57, 16);
			this.lblModType.TabIndex = 0;
			this.lblModType.Text = "Modul Typ";
			// 
			// lblSerial
			// 
			this.lblSerial.AutoSize = true;
			this.lblSerial.Location = new System.Drawing.Point(4, 23);
			this.lblSerial.Name = "lblSerial";
			this.lblSerial.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblSerial.Size = new System.Drawing.Size(74, 16);
			this.lblSerial.TabIndex = 4;
			this.lblSerial.Text = "Seriennummer";
			// 
			// btnStdConnect
			// 
			this.btnStdConnect.Location = new System.Drawing.Point(14, 179);
			this.btnStdConnect.Name = "btnStdConnect";
			this.btnStdConnect.Size = new System.Drawing.Size(195, 23);
			this.btnStdConnect.TabIndex = 3;
			this.btnStdConnect.Text = "verbinden";
			this.btnStdConnect.UseVisualStyleBackColor = true;
			this.btnStdConnect.Click += new System.EventHandler(this.btnStdConnect_Click);
			// 
			// btnReadConfig
			// 
			this.btnReadConfig.Enabled = false;
			this.btnReadConfig.Location = new System.Drawing.Point(14, 208);
			this.btnReadConfig.Name = "btnReadConfig";
			this.btnReadConfig.Size = new System.Drawing.Size(195, 23);
			this.btnReadConfig.TabIndex = 5;
			this.btnReadConfig.Text = "Konfiguration lesen";
			this.btnReadConfig.UseVisualStyleBackColor = true;
			this.btnReadConfig.Click += new System.EventHandler(this.btnReadConfig_Click);
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabPara);
			this.tabMain.Controls.Add(this.tabCom);
			this.tabMain.Controls.Add(this.tabUpdate);
			this.tabMain.Controls.Add(this.tabProduction);
			this.tabMain.Controls.Add(this.tabALVAVEL);
			this.tabMain.Controls.Add(this.tabDiag);
			this.tabMain.Location = new System.Drawing.Point(248, 12);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(604, 595);
			this.tabMain.TabIndex = 0;
			// 
			// tabPara
			// 
			this.tabPara.Controls.Add(this.lblMin);
			this.tabPara.Controls.Add(this.lblAvgTime);
			this.tabPara.Controls.Add(this.nudAvgTime);
			this.tabPara.Controls.Add(this.grpDefault);
			this.tabPara.Controls.Add(this.btnParaWrite);
			this.tabPara.Controls.Add(this.btnParaRead);
			this.tabPara.Controls.Add(this.grpVoltage);
			this.tabPara.Controls.Add(this.grpCurrent);
			this.tabPara.Location = new System.Drawing.Point(4, 22);
			this.tabPara.Name = "tabPara";
			this.tabPara.Size = new System.Drawing.Size(596, 569);
			this.tabPara.TabIndex = 2;
			this.tabPara.Text = "Parameter";
			this.tabPara.UseVisualStyleBackColor = true;
			// 
			// lblMin
			// 
			this.lblMin.AutoSize = true;
			this.lblMin.Location = new System.Drawing.Point(97, 307);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(23, 13);
			this.lblMin.TabIndex = 36;
			this.lblMin.Text = "min";
			// 
			// lblAvgTime
			// 
			this.lblAvgTime.AutoSize = true;
			this.lblAvgTime.Location = new System.Drawing.Point(14, 286);
			this.lblAvgTime.Name = "lblAvgTime";
			this.lblAvgTime.Size = new System.Drawing.Size(65, 13);
			this.lblAvgTime.TabIndex = 35;
			this.lblAvgTime.Text = "Mittlungszeit";
			// 
			// nudAvgTime
			// 
			this.nudAvgTime.Enabled = false;
			this.nudAvgTime.Location = new System.Drawing.Point(13, 305);
			this.nudAvgTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.nudAvgTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudAvgTime.Name = "nudAvgTime";
			this.nudAvgTime.Size = new System.Drawing.Size(79, 20);
			this.nudAvgTime.TabIndex = 34;
			this.nudAvgTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudAvgTime.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			// 
			// grpDefault
			// 
			this.grpDefault.Controls.Add(this.btnSize3);
			this.grpDefault.Controls.Add(this.btnSize2);
			this.grpDefault.Location = new System.Drawing.Point(480, 14);
			this.grpDefault.Name = "grpDefault";
			this.grpDefault.Size = new System.Drawing.Size(107, 121);
			this.grpDefault.TabIndex = 33;
			this.grpDefault.TabStop = false;
			this.grpDefault.Text = "Defaultwerte";
			this.grpDefault.Visible = false;
			// 
			// btnSize3
			// 
			this.btnSize3.Enabled = false;
			this.btnSize3.Location = new System.Drawing.Point(9, 80);
			this.btnSize3.Name = "btnSize3";
			this.btnSize3.Size = new System.Drawing.Size(88, 23);
			this.btnSize3.TabIndex = 38;
			this.btnSize3.Text = "CyleTo Gr.3";
			this.btnSize3.UseVisualStyleBackColor = true;
			this.btnSize3.Click += new System.EventHandler(this.btnSize3_Click);
			// 
			// btnSize2
			// 
			this.btnSize2.Enabled = false;
			this.btnSize2.Location = new System.Drawing.Point(9, 50);
			this.btnSize2.Name = "btnSize2";
			this.btnSize2.Size = new System.Drawing.Size(88, 23);
			this.btnSize2.TabIndex = 37;
			this.btnSize2.Text = "CyleTo Gr.2";
			this.btnSize2.UseVisualStyleBackColor = true;
			this.btnSize2.Click += new System.EventHandler(this.btnSize2_Click);
			// 
			// btnParaWrite
			// 
			this.btnParaWrite.Enabled = false;
			this.btnParaWrite.Location = new System.Drawing.Point(111, 351);
			this.btnParaWrite.Name = "btnParaWrite";
			this.btnParaWrite.Size = new System.Drawing.Size(75, 23);
			this.btnParaWrite.TabIndex = 32;
			this.btnParaWrite.Text = "schreiben";
			this.btnParaWrite.UseVisualStyleBackColor = true;
			this.btnParaWrite.Visible = false;
			this.btnParaWrite.Click += new System.EventHandler(this.btnParaWrite_Click);
			// 
			// btnParaRead
			// 
			this.btnParaRead.Enabled = false;
			this.btnParaRead.Location = new System.Drawing.Point(13, 351);
			this.btnParaRead.Name = "btnParaRead";
			this.btnParaRead.Size = new System.Drawing.Size(75, 23);
			this.btnParaRead.TabIndex = 31;
			this.btnParaRead.Text = "lesen";
			this.btnParaRead.UseVisualStyleBackColor = true;
			this.btnParaRead.Visible = false;
			this.btnParaRead.Click += new System.EventHandler(this.btnParaRead_Click);
			// 
			// grpVoltage
			// 
			this.grpVoltage.Controls.Add(this.tableLayoutPanel2);
			this.grpVoltage.Location = new System.Drawing.Point(11, 147);
			this.grpVoltage.Name = "grpVoltage";
			this.grpVoltage.Size = new System.Drawing.Size(457, 126);
			this.grpVoltage.TabIndex = 30;
			this.grpVoltage.TabStop = false;
			this.grpVoltage.Text = "Spannungswandler";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 5;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.Controls.Add(this.lblVolL13, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolPriL1, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblVolSec, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolSecL13, 4, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblVolL1, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblVolPri, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblVolL2, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblVolL3, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolPriL2, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolPriL3, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolSecL1, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolSecL2, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolSecL3, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbxVolPriL13, 4, 1);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(11, 22);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(434, 92);
			this.tableLayoutPanel2.TabIndex = 7;
			// 
			// lblVolL13
			// 
			this.lblVolL13.AutoSize = true;
			this.lblVolL13.Location = new System.Drawing.Point(347, 0);
			this.lblVolL13.Name = "lblVolL13";
			this.lblVolL13.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolL13.Size = new System.Drawing.Size(28, 16);
			this.lblVolL13.TabIndex = 37;
			this.lblVolL13.Text = "L1-3";
			// 
			// cbxVolPriL1
			// 
			this.cbxVolPriL1.FormattingEnabled = true;
			this.cbxVolPriL1.Items.AddRange(new object[] {
            "400"});
			this.cbxVolPriL1.Location = new System.Drawing.Point(89, 33);
			this.cbxVolPriL1.MaxLength = 6;
			this.cbxVolPriL1.Name = "cbxVolPriL1";
			this.cbxVolPriL1.Size = new System.Drawing.Size(68, 21);
			this.cbxVolPriL1.TabIndex = 8;
			this.cbxVolPriL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// lblVolSec
			// 
			this.lblVolSec.AutoSize = true;
			this.lblVolSec.Location = new System.Drawing.Point(3, 60);
			this.lblVolSec.Name = "lblVolSec";
			this.lblVolSec.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolSec.Size = new System.Drawing.Size(51, 16);
			this.lblVolSec.TabIndex = 7;
			this.lblVolSec.Text = "sekundär";
			// 
			// cbxVolSecL13
			// 
			this.cbxVolSecL13.FormattingEnabled = true;
			this.cbxVolSecL13.Items.AddRange(new object[] {
            "400"});
			this.cbxVolSecL13.Location = new System.Drawing.Point(347, 63);
			this.cbxVolSecL13.MaxLength = 6;
			this.cbxVolSecL13.Name = "cbxVolSecL13";
			this.cbxVolSecL13.Size = new System.Drawing.Size(68, 21);
			this.cbxVolSecL13.TabIndex = 39;
			this.cbxVolSecL13.SelectedIndexChanged += new System.EventHandler(this.cbxVolSecL13_SelectedIndexChanged);
			this.cbxVolSecL13.TextChanged += new System.EventHandler(this.cbxVolSecL13_TextChanged);
			// 
			// lblVolL1
			// 
			this.lblVolL1.AutoSize = true;
			this.lblVolL1.Location = new System.Drawing.Point(89, 0);
			this.lblVolL1.Name = "lblVolL1";
			this.lblVolL1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolL1.Size = new System.Drawing.Size(19, 16);
			this.lblVolL1.TabIndex = 5;
			this.lblVolL1.Text = "L1";
			// 
			// lblVolPri
			// 
			this.lblVolPri.AutoSize = true;
			this.lblVolPri.Location = new System.Drawing.Point(3, 30);
			this.lblVolPri.Name = "lblVolPri";
			this.lblVolPri.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolPri.Size = new System.Drawing.Size(35, 16);
			this.lblVolPri.TabIndex = 4;
			this.lblVolPri.Text = "primär";
			// 
			// lblVolL2
			// 
			this.lblVolL2.AutoSize = true;
			this.lblVolL2.Location = new System.Drawing.Point(175, 0);
			this.lblVolL2.Name = "lblVolL2";
			this.lblVolL2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolL2.Size = new System.Drawing.Size(19, 16);
			this.lblVolL2.TabIndex = 6;
			this.lblVolL2.Text = "L2";
			// 
			// lblVolL3
			// 
			this.lblVolL3.AutoSize = true;
			this.lblVolL3.Location = new System.Drawing.Point(261, 0);
			this.lblVolL3.Name = "lblVolL3";
			this.lblVolL3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolL3.Size = new System.Drawing.Size(19, 16);
			this.lblVolL3.TabIndex = 8;
			this.lblVolL3.Text = "L3";
			// 
			// cbxVolPriL2
			// 
			this.cbxVolPriL2.FormattingEnabled = true;
			this.cbxVolPriL2.Items.AddRange(new object[] {
            "400"});
			this.cbxVolPriL2.Location = new System.Drawing.Point(175, 33);
			this.cbxVolPriL2.MaxLength = 6;
			this.cbxVolPriL2.Name = "cbxVolPriL2";
			this.cbxVolPriL2.Size = new System.Drawing.Size(68, 21);
			this.cbxVolPriL2.TabIndex = 9;
			this.cbxVolPriL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// cbxVolPriL3
			// 
			this.cbxVolPriL3.FormattingEnabled = true;
			this.cbxVolPriL3.Items.AddRange(new object[] {
            "400"});
			this.cbxVolPriL3.Location = new System.Drawing.Point(261, 33);
			this.cbxVolPriL3.MaxLength = 6;
			this.cbxVolPriL3.Name = "cbxVolPriL3";
			this.cbxVolPriL3.Size = new System.Drawing.Size(68, 21);
			this.cbxVolPriL3.TabIndex = 10;
			this.cbxVolPriL3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// cbxVolSecL1
			// 
			this.cbxVolSecL1.FormattingEnabled = true;
			this.cbxVolSecL1.Items.AddRange(new object[] {
            "400"});
			this.cbxVolSecL1.Location = new System.Drawing.Point(89, 63);
			this.cbxVolSecL1.MaxLength = 6;
			this.cbxVolSecL1.Name = "cbxVolSecL1";
			this.cbxVolSecL1.Size = new System.Drawing.Size(68, 21);
			this.cbxVolSecL1.TabIndex = 11;
			this.cbxVolSecL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// cbxVolSecL2
			// 
			this.cbxVolSecL2.FormattingEnabled = true;
			this.cbxVolSecL2.Items.AddRange(new object[] {
            "400"});
			this.cbxVolSecL2.Location = new System.Drawing.Point(175, 63);
			this.cbxVolSecL2.MaxLength = 6;
			this.cbxVolSecL2.Name = "cbxVolSecL2";
			this.cbxVolSecL2.Size = new System.Drawing.Size(68, 21);
			this.cbxVolSecL2.TabIndex = 12;
			this.cbxVolSecL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// cbxVolSecL3
			// 
			this.cbxVolSecL3.FormattingEnabled = true;
			this.cbxVolSecL3.Items.AddRange(new object[] {
            "400"});
			this.cbxVolSecL3.Location = new System.Drawing.Point(261, 63);
			this.cbxVolSecL3.MaxLength = 6;
			this.cbxVolSecL3.Name = "cbxVolSecL3";
			this.cbxVolSecL3.Size = new System.Drawing.Size(68, 21);
			this.cbxVolSecL3.TabIndex = 13;
			this.cbxVolSecL3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// cbxVolPriL13
			// 
			this.cbxVolPriL13.FormattingEnabled = true;
			this.cbxVolPriL13.Items.AddRange(new object[] {
            "400"});
			this.cbxVolPriL13.Location = new System.Drawing.Point(347, 33);
			this.cbxVolPriL13.MaxLength = 6;
			this.cbxVolPriL13.Name = "cbxVolPriL13";
			this.cbxVolPriL13.Size = new System.Drawing.Size(68, 21);
			this.cbxVolPriL13.TabIndex = 38;
			this.cbxVolPriL13.SelectedIndexChanged += new System.EventHandler(this.cbxVolPriL13_SelectedIndexChanged);
			this.cbxVolPriL13.TextChanged += new System.EventHandler(this.cbxVolPriL13_TextChanged);
			// 
			// grpCurrent
			// 
			this.grpCurrent.Controls.Add(this.tableLayoutPanel1);
			this.grpCurrent.Location = new System.Drawing.Point(11, 9);
			this.grpCurrent.Name = "grpCurrent";
			this.grpCurrent.Size = new System.Drawing.Size(457, 126);
			this.grpCurrent.TabIndex = 29;
			this.grpCurrent.TabStop = false;
			this.grpCurrent.Text = "Stromwandler";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.Controls.Add(this.lblCurL13, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurPriL1, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblCurSec, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurSecL13, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblCurL1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblCurPri, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblCurL2, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblCurL3, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurPriL2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurPriL3, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurSecL1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurSecL2, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurSecL3, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbxCurPriL13, 4, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 22);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(434, 92);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// lblCurL13
			// 
			this.lblCurL13.AutoSize = true;
			this.lblCurL13.Location = new System.Drawing.Point(347, 0);
			this.lblCurL13.Name = "lblCurL13";
			this.lblCurL13.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurL13.Size = new System.Drawing.Size(28, 16);
			this.lblCurL13.TabIndex = 37;
			this.lblCurL13.Text = "L1-3";
			// 
			// cbxCurPriL1
			// 
			this.cbxCurPriL1.FormattingEnabled = true;
			this.cbxCurPriL1.Items.AddRange(new object[] {
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "600"});
			this.cbxCurPriL1.Location = new System.Drawing.Point(89, 33);
			this.cbxCurPriL1.MaxLength = 4;
			this.cbxCurPriL1.Name = "cbxCurPriL1";
			this.cbxCurPriL1.Size = new System.Drawing.Size(68, 21);
			this.cbxCurPriL1.TabIndex = 8;
			this.cbxCurPriL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// lblCurSec
			// 
			this.lblCurSec.AutoSize = true;
			this.lblCurSec.Location = new System.Drawing.Point(3, 60);
			this.lblCurSec.Name = "lblCurSec";
			this.lblCurSec.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurSec.Size = new System.Drawing.Size(51, 16);
			this.lblCurSec.TabIndex = 7;
			this.lblCurSec.Text = "sekundär";
			// 
			// cbxCurSecL13
			// 
			this.cbxCurSecL13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurSecL13.FormattingEnabled = true;
			this.cbxCurSecL13.Items.AddRange(new object[] {
            "1"});
			this.cbxCurSecL13.Location = new System.Drawing.Point(347, 63);
			this.cbxCurSecL13.Name = "cbxCurSecL13";
			this.cbxCurSecL13.Size = new System.Drawing.Size(68, 21);
			this.cbxCurSecL13.TabIndex = 39;
			this.cbxCurSecL13.SelectedIndexChanged += new System.EventHandler(this.cbxCurSecL13_SelectedIndexChanged);
			// 
			// lblCurL1
			// 
			this.lblCurL1.AutoSize = true;
			this.lblCurL1.Location = new System.Drawing.Point(89, 0);
			this.lblCurL1.Name = "lblCurL1";
			this.lblCurL1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurL1.Size = new System.Drawing.Size(19, 16);
			this.lblCurL1.TabIndex = 5;
			this.lblCurL1.Text = "L1";
			// 
			// lblCurPri
			// 
			this.lblCurPri.AutoSize = true;
			this.lblCurPri.Location = new System.Drawing.Point(3, 30);
			this.lblCurPri.Name = "lblCurPri";
			this.lblCurPri.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurPri.Size = new System.Drawing.Size(35, 16);
			this.lblCurPri.TabIndex = 4;
			this.lblCurPri.Text = "primär";
			// 
			// lblCurL2
			// 
			this.lblCurL2.AutoSize = true;
			this.lblCurL2.Location = new System.Drawing.Point(175, 0);
			this.lblCurL2.Name = "lblCurL2";
			this.lblCurL2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurL2.Size = new System.Drawing.Size(19, 16);
			this.lblCurL2.TabIndex = 6;
			this.lblCurL2.Text = "L2";
			// 
			// lblCurL3
			// 
			this.lblCurL3.AutoSize = true;
			this.lblCurL3.Location = new System.Drawing.Point(261, 0);
			this.lblCurL3.Name = "lblCurL3";
			this.lblCurL3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurL3.Size = new System.Drawing.Size(19, 16);
			this.lblCurL3.TabIndex = 8;
			this.lblCurL3.Text = "L3";
			// 
			// cbxCurPriL2
			// 
			this.cbxCurPriL2.FormattingEnabled = true;
			this.cbxCurPriL2.Items.AddRange(new object[] {
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "600"});
			this.cbxCurPriL2.Location = new System.Drawing.Point(175, 33);
			this.cbxCurPriL2.MaxLength = 4;
			this.cbxCurPriL2.Name = "cbxCurPriL2";
			this.cbxCurPriL2.Size = new System.Drawing.Size(68, 21);
			this.cbxCurPriL2.TabIndex = 9;
			this.cbxCurPriL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// cbxCurPriL3
			// 
			this.cbxCurPriL3.FormattingEnabled = true;
			this.cbxCurPriL3.Items.AddRange(new object[] {
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "600"});
			this.cbxCurPriL3.Location = new System.Drawing.Point(261, 33);
			this.cbxCurPriL3.MaxLength = 4;
			this.cbxCurPriL3.Name = "cbxCurPriL3";
			this.cbxCurPriL3.Size = new System.Drawing.Size(68, 21);
			this.cbxCurPriL3.TabIndex = 10;
			this.cbxCurPriL3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
			// 
			// cbxCurSecL1
			// 
			this.cbxCurSecL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurSecL1.FormattingEnabled = true;
			this.cbxCurSecL1.Items.AddRange(new object[] {
            "1"});
			this.cbxCurSecL1.Location = new System.Drawing.Point(89, 63);
			this.cbxCurSecL1.Name = "cbxCurSecL1";
			this.cbxCurSecL1.Size = new System.Drawing.Size(68, 21);
			this.cbxCurSecL1.TabIndex = 11;
			// 
			// cbxCurSecL2
			// 
			this.cbxCurSecL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurSecL2.FormattingEnabled = true;
			this.cbxCurSecL2.Items.AddRange(new object[] {
            "1"});
			this.cbxCurSecL2.Location = new System.Drawing.Point(175, 63);
			this.cbxCurSecL2.Name = "cbxCurSecL2";
			this.cbxCurSecL2.Size = new System.Drawing.Size(68, 21);
			this.cbxCurSecL2.TabIndex = 12;
			// 
			// cbxCurSecL3
			// 
			this.cbxCurSecL3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurSecL3.FormattingEnabled = true;
			this.cbxCurSecL3.Items.AddRange(new object[] {
            "1"});
			this.cbxCurSecL3.Location = new System.Drawing.Point(261, 63);
			this.cbxCurSecL3.Name = "cbxCurSecL3";
			this.cbxCurSecL3.Size = new System.Drawing.Size(68, 21);
			this.cbxCurSecL3.TabIndex = 13;
			// 
			// cbxCurPriL13
			// 
			this.cbxCurPriL13.FormattingEnabled = true;
			this.cbxCurPriL13.Items.AddRange(new object[] {
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "600"});
			this.cbxCurPriL13.Location = new System.Drawing.Point(347, 33);
			this.cbxCurPriL13.MaxLength = 4;
			this.cbxCurPriL13.Name = "cbxCurPriL13";
			this.cbxCurPriL13.Size = new System.Drawing.Size(68, 21);
			this.cbxCurPriL13.TabIndex = 38;
			this.cbxCurPriL13.SelectedIndexChanged += new System.EventHandler(this.cbxCurPriL13_SelectedIndexChanged);
			this.cbxCurPriL13.TextChanged += new System.EventHandler(this.cbxCurPriL13_TextChanged);
			// 
			// tabCom
			// 
			this.tabCom.Controls.Add(this.btnComWrite);
			this.tabCom.Controls.Add(this.btnComRead);
			this.tabCom.Controls.Add(this.nudRspDly);
			this.tabCom.Controls.Add(this.lblRspDly);
			this.tabCom.Controls.Add(this.cbxFFormat);
			this.tabCom.Controls.Add(this.lblFFormat);
			this.tabCom.Controls.Add(this.cbxIFormat);
			this.tabCom.Controls.Add(this.lblIFormat);
			this.tabCom.Controls.Add(this.cbxStopbits);
			this.tabCom.Controls.Add(this.lblStopbits);
			this.tabCom.Controls.Add(this.cbxParity);
			this.tabCom.Controls.Add(this.lblParity);
			this.tabCom.Controls.Add(this.cbxBaudrate);
			this.tabCom.Controls.Add(this.lblBaudrate);
			this.tabCom.Location = new System.Drawing.Point(4, 22);
			this.tabCom.Name = "tabCom";
			this.tabCom.Padding = new System.Windows.Forms.Padding(3);
			this.tabCom.Size = new System.Drawing.Size(596, 569);
			this.tabCom.TabIndex = 3;
			this.tabCom.Text = "Kommunikation";
			this.tabCom.UseVisualStyleBackColor = true;
			// 
			// btnComWrite
			// 
			this.btnComWrite.Enabled = false;
			this.btnComWrite.Location = new System.Drawing.Point(413, 18);
			this.btnComWrite.Name = "btnComWrite";
			this.btnComWrite.Size = new System.Drawing.Size(75, 23);
			this.btnComWrite.TabIndex = 14;
			this.btnComWrite.Text = "schreiben";
			this.btnComWrite.UseVisualStyleBackColor = true;
			this.btnComWrite.Visible = false;
			this.btnComWrite.Click += new System.EventHandler(this.btnComWrite_Click);
			// 
			// btnComRead
			// 
			this.btnComRead.Enabled = false;
			this.btnComRead.Location = new System.Drawing.Point(315, 18);
			this.btnComRead.Name = "btnComRead";
			this.btnComRead.Size = new System.Drawing.Size(75, 23);
			this.btnComRead.TabIndex = 13;
			this.btnComRead.Text = "lesen";
			this.btnComRead.UseVisualStyleBackColor = true;
			this.btnComRead.Visible = false;
			this.btnComRead.Click += new System.EventHandler(this.btnComRead_Click);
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
			// cbxFFormat
			// 
			this.cbxFFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFFormat.FormattingEnabled = true;
			this.cbxFFormat.Items.AddRange(new object[] {
            "CDAB (default)",
            "ABCD",
            "BADC",
            "CDAB",
            "DCBA"});
			this.cbxFFormat.Location = new System.Drawing.Point(149, 126);
			this.cbxFFormat.Name = "cbxFFormat";
			this.cbxFFormat.Size = new System.Drawing.Size(121, 21);
			this.cbxFFormat.TabIndex = 10;
			// 
			// lblFFormat
			// 
			this.lblFFormat.AutoSize = true;
			this.lblFFormat.Location = new System.Drawing.Point(16, 130);
			this.lblFFormat.Name = "lblFFormat";
			this.lblFFormat.Size = new System.Drawing.Size(95, 13);
			this.lblFFormat.TabIndex = 9;
			this.lblFFormat.Text = "32-Bit Float Format";
			// 
			// cbxIFormat
			// 
			this.cbxIFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxIFormat.FormattingEnabled = true;
			this.cbxIFormat.Items.AddRange(new object[] {
            "CDAB (default)",
            "ABCD",
            "BADC",
            "CDAB",
            "DCBA"});
			this.cbxIFormat.Location = new System.Drawing.Point(149, 99);
			this.cbxIFormat.Name = "cbxIFormat";
			this.cbxIFormat.Size = new System.Drawing.Size(121, 21);
			this.cbxIFormat.TabIndex = 8;
			// 
			// lblIFormat
			// 
			this.lblIFormat.AutoSize = true;
			this.lblIFormat.Location = new System.Drawing.Point(16, 103);
			this.lblIFormat.Name = "lblIFormat";
			this.lblIFormat.Size = new System.Drawing.Size(105, 13);
			this.lblIFormat.TabIndex = 7;
			this.lblIFormat.Text = "32-Bit Integer Format";
			// 
			// cbxStopbits
			// 
			this.cbxStopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStopbits.FormattingEnabled = true;
			this.cbxStopbits.Items.AddRange(new object[] {
            "1 Stopbit (default)",
            "1 Stopbit",
            "2 Stopbits"});
			this.cbxStopbits.Location = new System.Drawing.Point(149, 72);
			this.cbxStopbits.Name = "cbxStopbits";
			this.cbxStopbits.Size = new System.Drawing.Size(121, 21);
			this.cbxStopbits.TabIndex = 6;
			// 
			// lblStopbits
			// 
			this.lblStopbits.AutoSize = true;
			this.lblStopbits.Location = new System.Drawing.Point(16, 76);
			this.lblStopbits.Name = "lblStopbits";
			this.lblStopbits.Size = new System.Drawing.Size(45, 13);
			this.lblStopbits.TabIndex = 5;
			this.lblStopbits.Text = "Stopbits";
			// 
			// cbxParity
			// 
			this.cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxParity.FormattingEnabled = true;
			this.cbxParity.Items.AddRange(new object[] {
            "None (default)",
            "None",
            "Even",
            "Odd"});
			this.cbxParity.Location = new System.Drawing.Point(149, 45);
			this.cbxParity.Name = "cbxParity";
			this.cbxParity.Size = new System.Drawing.Size(121, 21);
			this.cbxParity.TabIndex = 4;
			// 
			// lblParity
			// 
			this.lblParity.AutoSize = true;
			this.lblParity.Location = new System.Drawing.Point(16, 49);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(33, 13);
			this.lblParity.TabIndex = 3;
			this.lblParity.Text = "Parity";
			// 
			// cbxBaudrate
			// 
			this.cbxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBaudrate.FormattingEnabled = true;
			this.cbxBaudrate.Items.AddRange(new object[] {
            "115200 (default)",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
			this.cbxBaudrate.Location = new System.Drawing.Point(149, 18);
			this.cbxBaudrate.Name = "cbxBaudrate";
			this.cbxBaudrate.Size = new System.Drawing.Size(121, 21);
			this.cbxBaudrate.TabIndex = 2;
			// 
			// lblBaudrate
			// 
			this.lblBaudrate.AutoSize = true;
			this.lblBaudrate.Location = new System.Drawing.Point(16, 22);
			this.lblBaudrate.Name = "lblBaudrate";
			this.lblBaudrate.Size = new System.Drawing.Size(50, 13);
			this.lblBaudrate.TabIndex = 0;
			this.lblBaudrate.Text = "Baudrate";
			// 
			// tabUpdate
			// 
			this.tabUpdate.Controls.Add(this.lblFirmwareInfo);
			this.tabUpdate.Controls.Add(this.lblFirmwareDelay);
			this.tabUpdate.Controls.Add(this.nudFirmwareDelay);
			this.tabUpdate.Controls.Add(this.lblImgLoad);
			this.tabUpdate.Controls.Add(this.prbFlashDownload);
			this.tabUpdate.Controls.Add(this.btnFlash);
			this.tabUpdate.Controls.Add(this.txbFwImage);
			this.tabUpdate.Controls.Add(this.btnBrowseFw);
			this.tabUpdate.Controls.Add(this.btnFwErase);
			this.tabUpdate.Controls.Add(this.lblDlFl);
			this.tabUpdate.Controls.Add(this.lblFwImage);
			this.tabUpdate.Controls.Add(this.lblFwErase);
			this.tabUpdate.Location = new System.Drawing.Point(4, 22);
			this.tabUpdate.Name = "tabUpdate";
			this.tabUpdate.Padding = new System.Windows.Forms.Padding(3);
			this.tabUpdate.Size = new System.Drawing.Size(596, 569);
			this.tabUpdate.TabIndex = 0;
			this.tabUpdate.Text = "Firmware";
			this.tabUpdate.UseVisualStyleBackColor = true;
			// 
			// lblFirmwareInfo
			// 
			this.lblFirmwareInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblFirmwareInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFirmwareInfo.ForeColor = System.Drawing.Color.Gray;
			this.lblFirmwareInfo.Location = new System.Drawing.Point(19, 395);
			this.lblFirmwareInfo.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.lblFirmwareInfo.Name = "lblFirmwareInfo";
			this.lblFirmwareInfo.Size = new System.Drawing.Size(563, 84);
			this.lblFirmwareInfo.TabIndex = 16;
			this.lblFirmwareInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFirmwareDelay
			// 
			this.lblFirmwareDelay.AutoSize = true;
			this.lblFirmwareDelay.Location = new System.Drawing.Point(452, 128);
			this.lblFirmwareDelay.Name = "lblFirmwareDelay";
			this.lblFirmwareDelay.Size = new System.Drawing.Size(88, 13);
			this.lblFirmwareDelay.TabIndex = 13;
			this.lblFirmwareDelay.Text = "Response Delay:";
			// 
			// nudFirmwareDelay
			// 
			this.nudFirmwareDelay.Location = new System.Drawing.Point(543, 124);
			this.nudFirmwareDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudFirmwareDelay.Name = "nudFirmwareDelay";
			this.nudFirmwareDelay.Size = new System.Drawing.Size(39, 20);
			this.nudFirmwareDelay.TabIndex = 12;
			this.nudFirmwareDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudFirmwareDelay.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
			// 
			// lblImgLoad
			// 
			this.lblImgLoad.AutoSize = true;
			this.lblImgLoad.Location = new System.Drawing.Point(457, 75);
			this.lblImgLoad.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblImgLoad.Name = "lblImgLoad";
			this.lblImgLoad.Size = new System.Drawing.Size(0, 13);
			this.lblImgLoad.TabIndex = 11;
			// 
			// prbFlashDownload
			// 
			this.prbFlashDownload.Location = new System.Drawing.Point(164, 125);
			this.prbFlashDownload.Margin = new System.Windows.Forms.Padding(2);
			this.prbFlashDownload.Name = "prbFlashDownload";
			this.prbFlashDownload.Size = new System.Drawing.Size(172, 19);
			this.prbFlashDownload.TabIndex = 9;
			// 
			// btnFlash
			// 
			this.btnFlash.Enabled = false;
			this.btnFlash.Location = new System.Drawing.Point(349, 123);
			this.btnFlash.Margin = new System.Windows.Forms.Padding(2);
			this.btnFlash.Name = "btnFlash";
			this.btnFlash.Size = new System.Drawing.Size(98, 23);
			this.btnFlash.TabIndex = 8;
			this.btnFlash.Text = "Flash";
			this.btnFlash.UseVisualStyleBackColor = true;
			this.btnFlash.Click += new System.EventHandler(this.btnFlash_Click);
			// 
			// txbFwImage
			// 
			this.txbFwImage.Location = new System.Drawing.Point(164, 19);
			this.txbFwImage.Margin = new System.Windows.Forms.Padding(2);
			this.txbFwImage.Name = "txbFwImage";
			this.txbFwImage.Size = new System.Drawing.Size(173, 20);
			this.txbFwImage.TabIndex = 7;
			// 
			// btnBrowseFw
			// 
			this.btnBrowseFw.Enabled = false;
			this.btnBrowseFw.Location = new System.Drawing.Point(349, 17);
			this.btnBrowseFw.Margin = new System.Windows.Forms.Padding(2);
			this.btnBrowseFw.Name = "btnBrowseFw";
			this.btnBrowseFw.Size = new System.Drawing.Size(98, 23);
			this.btnBrowseFw.TabIndex = 6;
			this.btnBrowseFw.Text = "durchsuchen...";
			this.btnBrowseFw.UseVisualStyleBackColor = true;
			this.btnBrowseFw.Click += new System.EventHandler(this.btnBrowseFw_Click);
			// 
			// btnFwErase
			// 
			this.btnFwErase.Enabled = false;
			this.btnFwErase.Location = new System.Drawing.Point(349, 70);
			this.btnFwErase.Margin = new System.Windows.Forms.Padding(2);
			this.btnFwErase.Name = "btnFwErase";
			this.btnFwErase.Size = new System.Drawing.Size(98, 23);
			this.btnFwErase.TabIndex = 5;
			this.btnFwErase.Text = "löschen";
			this.btnFwErase.UseVisualStyleBackColor = true;
			this.btnFwErase.Click += new System.EventHandler(this.btnFwErase_Click);
			// 
			// lblDlFl
			// 
			this.lblDlFl.AutoSize = true;
			this.lblDlFl.Location = new System.Drawing.Point(16, 128);
			this.lblDlFl.Name = "lblDlFl";
			this.lblDlFl.Size = new System.Drawing.Size(116, 13);
			this.lblDlFl.TabIndex = 3;
			this.lblDlFl.Text = "3. Download und Flash";
			// 
			// lblFwImage
			// 
			this.lblFwImage.AutoSize = true;
			this.lblFwImage.Location = new System.Drawing.Point(16, 22);
			this.lblFwImage.Name = "lblFwImage";
			this.lblFwImage.Size = new System.Drawing.Size(136, 13);
			this.lblFwImage.TabIndex = 2;
			this.lblFwImage.Text = "1. Firmware-Image Auswahl";
			// 
			// lblFwErase
			// 
			this.lblFwErase.AutoSize = true;
			this.lblFwErase.Location = new System.Drawing.Point(16, 75);
			this.lblFwErase.Name = "lblFwErase";
			this.lblFwErase.Size = new System.Drawing.Size(101, 13);
			this.lblFwErase.TabIndex = 1;
			this.lblFwErase.Text = "2. Firmware löschen";
			// 
			// tabProduction
			// 
			this.tabProduction.Controls.Add(this.grpDefaultProdModbus);
			this.tabProduction.Controls.Add(this.grpVoltageProd);
			this.tabProduction.Controls.Add(this.btnParaWriteProd);
			this.tabProduction.Controls.Add(this.btnParaReadProd);
			this.tabProduction.Controls.Add(this.grpDefaultProd);
			this.tabProduction.Controls.Add(this.grpCurProd);
			this.tabProduction.Location = new System.Drawing.Point(4, 22);
			this.tabProduction.Name = "tabProduction";
			this.tabProduction.Padding = new System.Windows.Forms.Padding(3);
			this.tabProduction.Size = new System.Drawing.Size(596, 569);
			this.tabProduction.TabIndex = 4;
			this.tabProduction.Text = "Fertigung";
			this.tabProduction.UseVisualStyleBackColor = true;
			// 
			// grpDefaultProdModbus
			// 
			this.grpDefaultProdModbus.Controls.Add(this.btnModbusALVAVEL);
			this.grpDefaultProdModbus.Controls.Add(this.nudProdRspDly);
			this.grpDefaultProdModbus.Controls.Add(this.cbxProdFFormat);
			this.grpDefaultProdModbus.Controls.Add(this.cbxProdIFormat);
			this.grpDefaultProdModbus.Controls.Add(this.lblProdRspDly);
			this.grpDefaultProdModbus.Controls.Add(this.lblProdFFormat);
			this.grpDefaultProdModbus.Controls.Add(this.lblProdIFormat);
			this.grpDefaultProdModbus.Controls.Add(this.cbxProdStopbit);
			this.grpDefaultProdModbus.Controls.Add(this.lblProdStopbit);
			this.grpDefaultProdModbus.Controls.Add(this.cbxProdParity);
			this.grpDefaultProdModbus.Controls.Add(this.lblProdParity);
			this.grpDefaultProdModbus.Controls.Add(this.cbxProdBaudrate);
			this.grpDefaultProdModbus.Controls.Add(this.lblProdBaudrate);
			this.grpDefaultProdModbus.Controls.Add(this.btnModbusIxnono);
			this.grpDefaultProdModbus.Controls.Add(this.btnModbusJM);
			this.grpDefaultProdModbus.Location = new System.Drawing.Point(11, 233);
			this.grpDefaultProdModbus.Name = "grpDefaultProdModbus";
			this.grpDefaultProdModbus.Size = new System.Drawing.Size(457, 108);
			this.grpDefaultProdModbus.TabIndex = 45;
			this.grpDefaultProdModbus.TabStop = false;
			this.grpDefaultProdModbus.Text = "Defaultwerte Modbus";
			// 
			// btnModbusALVAVEL
			// 
			this.btnModbusALVAVEL.Enabled = false;
			this.btnModbusALVAVEL.Location = new System.Drawing.Point(9, 49);
			this.btnModbusALVAVEL.Name = "btnModbusALVAVEL";
			this.btnModbusALVAVEL.Size = new System.Drawing.Size(97, 23);
			this.btnModbusALVAVEL.TabIndex = 51;
			this.btnModbusALVAVEL.Text = "ALVAVEL";
			this.btnModbusALVAVEL.UseVisualStyleBackColor = true;
			this.btnModbusALVAVEL.Click += new System.EventHandler(this.btnModbusALVAVEL_Click);
			// 
			// nudProdRspDly
			// 
			this.nudProdRspDly.Enabled = false;
			this.nudProdRspDly.Location = new System.Drawing.Point(367, 75);
			this.nudProdRspDly.Name = "nudProdRspDly";
			this.nudProdRspDly.Size = new System.Drawing.Size(75, 20);
			this.nudProdRspDly.TabIndex = 50;
			this.nudProdRspDly.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cbxProdFFormat
			// 
			this.cbxProdFFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProdFFormat.Enabled = false;
			this.cbxProdFFormat.FormattingEnabled = true;
			this.cbxProdFFormat.Items.AddRange(new object[] {
            "CDAB (default)",
            "ABCD",
            "BADC",
            "CDAB",
            "DCBA"});
			this.cbxProdFFormat.Location = new System.Drawing.Point(367, 49);
			this.cbxProdFFormat.Name = "cbxProdFFormat";
			this.cbxProdFFormat.Size = new System.Drawing.Size(76, 21);
			this.cbxProdFFormat.TabIndex = 49;
			// 
			// cbxProdIFormat
			// 
			this.cbxProdIFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProdIFormat.Enabled = false;
			this.cbxProdIFormat.FormattingEnabled = true;
			this.cbxProdIFormat.Items.AddRange(new object[] {
            "CDAB (default)",
            "ABCD",
            "BADC",
            "CDAB",
            "DCBA"});
			this.cbxProdIFormat.Location = new System.Drawing.Point(367, 23);
			this.cbxProdIFormat.Name = "cbxProdIFormat";
			this.cbxProdIFormat.Size = new System.Drawing.Size(76, 21);
			this.cbxProdIFormat.TabIndex = 48;
			// 
			// lblProdRspDly
			// 
			this.lblProdRspDly.AutoSize = true;
			this.lblProdRspDly.Location = new System.Drawing.Point(255, 77);
			this.lblProdRspDly.Name = "lblProdRspDly";
			this.lblProdRspDly.Size = new System.Drawing.Size(107, 13);
			this.lblProdRspDly.TabIndex = 47;
			this.lblProdRspDly.Text = "Response Delay [ms]";
			// 
			// lblProdFFormat
			// 
			this.lblProdFFormat.AutoSize = true;
			this.lblProdFFormat.Location = new System.Drawing.Point(255, 53);
			this.lblProdFFormat.Name = "lblProdFFormat";
			this.lblProdFFormat.Size = new System.Drawing.Size(95, 13);
			this.lblProdFFormat.TabIndex = 46;
			this.lblProdFFormat.Text = "32-Bit Float Format";
			// 
			// lblProdIFormat
			// 
			this.lblProdIFormat.AutoSize = true;
			this.lblProdIFormat.Location = new System.Drawing.Point(255, 25);
			this.lblProdIFormat.Name = "lblProdIFormat";
			this.lblProdIFormat.Size = new System.Drawing.Size(105, 13);
			this.lblProdIFormat.TabIndex = 45;
			this.lblProdIFormat.Text = "32-Bit Integer Format";
			// 
			// cbxProdStopbit
			// 
			this.cbxProdStopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProdStopbit.Enabled = false;
			this.cbxProdStopbit.FormattingEnabled = true;
			this.cbxProdStopbit.Items.AddRange(new object[] {
            "1 Stopbit (default)",
            "1 Stopbit",
            "2 Stopbits"});
			this.cbxProdStopbit.Location = new System.Drawing.Point(168, 75);
			this.cbxProdStopbit.Name = "cbxProdStopbit";
			this.cbxProdStopbit.Size = new System.Drawing.Size(76, 21);
			this.cbxProdStopbit.TabIndex = 44;
			// 
			// lblProdStopbit
			// 
			this.lblProdStopbit.AutoSize = true;
			this.lblProdStopbit.Location = new System.Drawing.Point(112, 78);
			this.lblProdStopbit.Name = "lblProdStopbit";
			this.lblProdStopbit.Size = new System.Drawing.Size(45, 13);
			this.lblProdStopbit.TabIndex = 43;
			this.lblProdStopbit.Text = "Stopbits";
			// 
			// cbxProdParity
			// 
			this.cbxProdParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProdParity.Enabled = false;
			this.cbxProdParity.FormattingEnabled = true;
			this.cbxProdParity.Items.AddRange(new object[] {
            "None (default)",
            "None",
            "Even",
            "Odd"});
			this.cbxProdParity.Location = new System.Drawing.Point(168, 49);
			this.cbxProdParity.Name = "cbxProdParity";
			this.cbxProdParity.Size = new System.Drawing.Size(76, 21);
			this.cbxProdParity.TabIndex = 42;
			// 
			// lblProdParity
			// 
			this.lblProdParity.AutoSize = true;
			this.lblProdParity.Location = new System.Drawing.Point(112, 51);
			this.lblProdParity.Name = "lblProdParity";
			this.lblProdParity.Size = new System.Drawing.Size(33, 13);
			this.lblProdParity.TabIndex = 41;
			this.lblProdParity.Text = "Parity";
			// 
			// cbxProdBaudrate
			// 
			this.cbxProdBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProdBaudrate.Enabled = false;
			this.cbxProdBaudrate.FormattingEnabled = true;
			this.cbxProdBaudrate.Items.AddRange(new object[] {
            "115200 (default)",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
			this.cbxProdBaudrate.Location = new System.Drawing.Point(168, 23);
			this.cbxProdBaudrate.Name = "cbxProdBaudrate";
			this.cbxProdBaudrate.Size = new System.Drawing.Size(76, 21);
			this.cbxProdBaudrate.TabIndex = 40;
			// 
			// lblProdBaudrate
			// 
			this.lblProdBaudrate.AutoSize = true;
			this.lblProdBaudrate.Location = new System.Drawing.Point(112, 25);
			this.lblProdBaudrate.Name = "lblProdBaudrate";
			this.lblProdBaudrate.Size = new System.Drawing.Size(50, 13);
			this.lblProdBaudrate.TabIndex = 39;
			this.lblProdBaudrate.Text = "Baudrate";
			// 
			// btnModbusIxnono
			// 
			this.btnModbusIxnono.Enabled = false;
			this.btnModbusIxnono.Location = new System.Drawing.Point(9, 75);
			this.btnModbusIxnono.Name = "btnModbusIxnono";
			this.btnModbusIxnono.Size = new System.Drawing.Size(97, 23);
			this.btnModbusIxnono.TabIndex = 38;
			this.btnModbusIxnono.Text = "Ixnono";
			this.btnModbusIxnono.UseVisualStyleBackColor = true;
			this.btnModbusIxnono.Click += new System.EventHandler(this.btnModbusIxnono_Click);
			// 
			// btnModbusJM
			// 
			this.btnModbusJM.Enabled = false;
			this.btnModbusJM.Location = new System.Drawing.Point(9, 23);
			this.btnModbusJM.Name = "btnModbusJM";
			this.btnModbusJM.Size = new System.Drawing.Size(97, 23);
			this.btnModbusJM.TabIndex = 37;
			this.btnModbusJM.Text = "SYNONEX";
			this.btnModbusJM.UseVisualStyleBackColor = true;
			this.btnModbusJM.Click += new System.EventHandler(this.btnModbusJM_Click);
			// 
			// grpVoltageProd
			// 
			this.grpVoltageProd.Controls.Add(this.lblVolL2ValueProd);
			this.grpVoltageProd.Controls.Add(this.lblVolL3ValueProd);
			this.grpVoltageProd.Controls.Add(this.lblVolL1Prod);
			this.grpVoltageProd.Controls.Add(this.lblVolL2Prod);
			this.grpVoltageProd.Controls.Add(this.lblVolL3Prod);
			this.grpVoltageProd.Controls.Add(this.lblVolL1ValueProd);
			this.grpVoltageProd.Location = new System.Drawing.Point(11, 380);
			this.grpVoltageProd.Name = "grpVoltageProd";
			this.grpVoltageProd.Size = new System.Drawing.Size(457, 104);
			this.grpVoltageProd.TabIndex = 38;
			this.grpVoltageProd.TabStop = false;
			this.grpVoltageProd.Text = "Spannung Momentanwerte";
			// 
			// lblVolL2ValueProd
			// 
			this.lblVolL2ValueProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(153)))));
			this.lblVolL2ValueProd.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVolL2ValueProd.ForeColor = System.Drawing.Color.White;
			this.lblVolL2ValueProd.Location = new System.Drawing.Point(174, 42);
			this.lblVolL2ValueProd.Name = "lblVolL2ValueProd";
			this.lblVolL2ValueProd.Size = new System.Drawing.Size(108, 50);
			this.lblVolL2ValueProd.TabIndex = 13;
			this.lblVolL2ValueProd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVolL3ValueProd
			// 
			this.lblVolL3ValueProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(153)))));
			this.lblVolL3ValueProd.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVolL3ValueProd.ForeColor = System.Drawing.Color.White;
			this.lblVolL3ValueProd.Location = new System.Drawing.Point(333, 42);
			this.lblVolL3ValueProd.Name = "lblVolL3ValueProd";
			this.lblVolL3ValueProd.Size = new System.Drawing.Size(108, 50);
			this.lblVolL3ValueProd.TabIndex = 12;
			this.lblVolL3ValueProd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVolL1Prod
			// 
			this.lblVolL1Prod.AutoSize = true;
			this.lblVolL1Prod.Location = new System.Drawing.Point(57, 20);
			this.lblVolL1Prod.Name = "lblVolL1Prod";
			this.lblVolL1Prod.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolL1Prod.Size = new System.Drawing.Size(19, 16);
			this.lblVolL1Prod.TabIndex = 9;
			this.lblVolL1Prod.Text = "L1";
			// 
			// lblVolL2Prod
			// 
			this.lblVolL2Prod.AutoSize = true;
			this.lblVolL2Prod.Location = new System.Drawing.Point(216, 20);
			this.lblVolL2Prod.Name = "lblVolL2Prod";
			this.lblVolL2Prod.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolL2Prod.Size = new System.Drawing.Size(19, 16);
			this.lblVolL2Prod.TabIndex = 10;
			this.lblVolL2Prod.Text = "L2";
			// 
			// lblVolL3Prod
			// 
			this.lblVolL3Prod.AutoSize = true;
			this.lblVolL3Prod.Location = new System.Drawing.Point(377, 20);
			this.lblVolL3Prod.Name = "lblVolL3Prod";
			this.lblVolL3Prod.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblVolL3Prod.Size = new System.Drawing.Size(19, 16);
			this.lblVolL3Prod.TabIndex = 11;
			this.lblVolL3Prod.Text = "L3";
			// 
			// lblVolL1ValueProd
			// 
			this.lblVolL1ValueProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(74)))), ((int)(((byte)(153)))));
			this.lblVolL1ValueProd.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVolL1ValueProd.ForeColor = System.Drawing.Color.White;
			this.lblVolL1ValueProd.Location = new System.Drawing.Point(12, 42);
			this.lblVolL1ValueProd.Name = "lblVolL1ValueProd";
			this.lblVolL1ValueProd.Size = new System.Drawing.Size(108, 50);
			this.lblVolL1ValueProd.TabIndex = 0;
			this.lblVolL1ValueProd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnParaWriteProd
			// 
			this.btnParaWriteProd.BackColor = System.Drawing.Color.Gold;
			this.btnParaWriteProd.Enabled = false;
			this.btnParaWriteProd.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnParaWriteProd.Location = new System.Drawing.Point(11, 349);
			this.btnParaWriteProd.Name = "btnParaWriteProd";
			this.btnParaWriteProd.Size = new System.Drawing.Size(457, 23);
			this.btnParaWriteProd.TabIndex = 37;
			this.btnParaWriteProd.Text = "Werte schreiben";
			this.btnParaWriteProd.UseVisualStyleBackColor = false;
			this.btnParaWriteProd.Click += new System.EventHandler(this.btnParaWriteProd_Click);
			// 
			// btnParaReadProd
			// 
			this.btnParaReadProd.Enabled = false;
			this.btnParaReadProd.Location = new System.Drawing.Point(492, 396);
			this.btnParaReadProd.Name = "btnParaReadProd";
			this.btnParaReadProd.Size = new System.Drawing.Size(75, 23);
			this.btnParaReadProd.TabIndex = 36;
			this.btnParaReadProd.Text = "lesen";
			this.btnParaReadProd.UseVisualStyleBackColor = true;
			this.btnParaReadProd.Visible = false;
			this.btnParaReadProd.Click += new System.EventHandler(this.btnParaReadProd_Click);
			// 
			// grpDefaultProd
			// 
			this.grpDefaultProd.Controls.Add(this.btn600A);
			this.grpDefaultProd.Controls.Add(this.btn500A);
			this.grpDefaultProd.Controls.Add(this.btn400A);
			this.grpDefaultProd.Controls.Add(this.btn300A);
			this.grpDefaultProd.Controls.Add(this.btn250A);
			this.grpDefaultProd.Controls.Add(this.btn200A);
			this.grpDefaultProd.Controls.Add(this.btn150A);
			this.grpDefaultProd.Controls.Add(this.btn100A);
			this.grpDefaultProd.Location = new System.Drawing.Point(11, 141);
			this.grpDefaultProd.Name = "grpDefaultProd";
			this.grpDefaultProd.Size = new System.Drawing.Size(457, 85);
			this.grpDefaultProd.TabIndex = 35;
			this.grpDefaultProd.TabStop = false;
			this.grpDefaultProd.Text = "Defaultwerte Stromwandler";
			// 
			// btn600A
			// 
			this.btn600A.Enabled = false;
			this.btn600A.Location = new System.Drawing.Point(357, 52);
			this.btn600A.Name = "btn600A";
			this.btn600A.Size = new System.Drawing.Size(88, 23);
			this.btn600A.TabIndex = 44;
			this.btn600A.Text = "600 A";
			this.btn600A.UseVisualStyleBackColor = true;
			this.btn600A.Click += new System.EventHandler(this.btn600A_Click);
			// 
			// btn500A
			// 
			this.btn500A.Enabled = false;
			this.btn500A.Location = new System.Drawing.Point(357, 23);
			this.btn500A.Name = "btn500A";
			this.btn500A.Size = new System.Drawing.Size(88, 23);
			this.btn500A.TabIndex = 43;
			this.btn500A.Text = "500 A";
			this.btn500A.UseVisualStyleBackColor = true;
			this.btn500A.Click += new System.EventHandler(this.btn500A_Click);
			// 
			// btn400A
			// 
			this.btn400A.Enabled = false;
			this.btn400A.Location = new System.Drawing.Point(241, 52);
			this.btn400A.Name = "btn400A";
			this.btn400A.Size = new System.Drawing.Size(88, 23);
			this.btn400A.TabIndex = 42;
			this.btn400A.Text = "400 A";
			this.btn400A.UseVisualStyleBackColor = true;
			this.btn400A.Click += new System.EventHandler(this.btn400A_Click);
			// 
			// btn300A
			// 
			this.btn300A.Enabled = false;
			this.btn300A.Location = new System.Drawing.Point(241, 23);
			this.btn300A.Name = "btn300A";
			this.btn300A.Size = new System.Drawing.Size(88, 23);
			this.btn300A.TabIndex = 41;
			this.btn300A.Text = "300 A";
			this.btn300A.UseVisualStyleBackColor = true;
			this.btn300A.Click += new System.EventHandler(this.btn300A_Click);
			// 
			// btn250A
			// 
			this.btn250A.Enabled = false;
			this.btn250A.Location = new System.Drawing.Point(125, 52);
			this.btn250A.Name = "btn250A";
			this.btn250A.Size = new System.Drawing.Size(88, 23);
			this.btn250A.TabIndex = 40;
			this.btn250A.Text = "250 A";
			this.btn250A.UseVisualStyleBackColor = true;
			this.btn250A.Click += new System.EventHandler(this.btn250A_Click);
			// 
			// btn200A
			// 
			this.btn200A.Enabled = false;
			this.btn200A.Location = new System.Drawing.Point(125, 23);
			this.btn200A.Name = "btn200A";
			this.btn200A.Size = new System.Drawing.Size(88, 23);
			this.btn200A.TabIndex = 39;
			this.btn200A.Text = "200 A";
			this.btn200A.UseVisualStyleBackColor = true;
			this.btn200A.Click += new System.EventHandler(this.btn200A_Click);
			// 
			// btn150A
			// 
			this.btn150A.Enabled = false;
			this.btn150A.Location = new System.Drawing.Point(9, 52);
			this.btn150A.Name = "btn150A";
			this.btn150A.Size = new System.Drawing.Size(88, 23);
			this.btn150A.TabIndex = 38;
			this.btn150A.Text = "150 A";
			this.btn150A.UseVisualStyleBackColor = true;
			this.btn150A.Click += new System.EventHandler(this.btn150A_Click);
			// 
			// btn100A
			// 
			this.btn100A.Enabled = false;
			this.btn100A.Location = new System.Drawing.Point(9, 23);
			this.btn100A.Name = "btn100A";
			this.btn100A.Size = new System.Drawing.Size(88, 23);
			this.btn100A.TabIndex = 37;
			this.btn100A.Text = "100 A";
			this.btn100A.UseVisualStyleBackColor = true;
			this.btn100A.Click += new System.EventHandler(this.btn100A_Click);
			// 
			// grpCurProd
			// 
			this.grpCurProd.Controls.Add(this.tableLayoutPanel3);
			this.grpCurProd.Location = new System.Drawing.Point(11, 9);
			this.grpCurProd.Name = "grpCurProd";
			this.grpCurProd.Size = new System.Drawing.Size(457, 126);
			this.grpCurProd.TabIndex = 34;
			this.grpCurProd.TabStop = false;
			this.grpCurProd.Text = "Stromwandler";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 4;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.Controls.Add(this.cbxCurPriL1Prod, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblCurSecProd, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.lblCurL1Prod, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.lblCurPriProd, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblCurL2Prod, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.lblCurL3Prod, 3, 0);
			this.tableLayoutPanel3.Controls.Add(this.cbxCurPriL2Prod, 2, 1);
			this.tableLayoutPanel3.Controls.Add(this.cbxCurPriL3Prod, 3, 1);
			this.tableLayoutPanel3.Controls.Add(this.cbxCurSecL1Prod, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.cbxCurSecL2Prod, 2, 2);
			this.tableLayoutPanel3.Controls.Add(this.cbxCurSecL3Prod, 3, 2);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(11, 22);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 3;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(434, 92);
			this.tableLayoutPanel3.TabIndex = 7;
			// 
			// cbxCurPriL1Prod
			// 
			this.cbxCurPriL1Prod.FormattingEnabled = true;
			this.cbxCurPriL1Prod.Items.AddRange(new object[] {
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "600"});
			this.cbxCurPriL1Prod.Location = new System.Drawing.Point(111, 33);
			this.cbxCurPriL1Prod.MaxLength = 4;
			this.cbxCurPriL1Prod.Name = "cbxCurPriL1Prod";
			this.cbxCurPriL1Prod.Size = new System.Drawing.Size(102, 21);
			this.cbxCurPriL1Prod.TabIndex = 8;
			// 
			// lblCurSecProd
			// 
			this.lblCurSecProd.AutoSize = true;
			this.lblCurSecProd.Location = new System.Drawing.Point(3, 60);
			this.lblCurSecProd.Name = "lblCurSecProd";
			this.lblCurSecProd.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurSecProd.Size = new System.Drawing.Size(51, 16);
			this.lblCurSecProd.TabIndex = 7;
			this.lblCurSecProd.Text = "sekundär";
			// 
			// lblCurL1Prod
			// 
			this.lblCurL1Prod.AutoSize = true;
			this.lblCurL1Prod.Location = new System.Drawing.Point(111, 0);
			this.lblCurL1Prod.Name = "lblCurL1Prod";
			this.lblCurL1Prod.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurL1Prod.Size = new System.Drawing.Size(19, 16);
			this.lblCurL1Prod.TabIndex = 5;
			this.lblCurL1Prod.Text = "L1";
			// 
			// lblCurPriProd
			// 
			this.lblCurPriProd.AutoSize = true;
			this.lblCurPriProd.Location = new System.Drawing.Point(3, 30);
			this.lblCurPriProd.Name = "lblCurPriProd";
			this.lblCurPriProd.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurPriProd.Size = new System.Drawing.Size(35, 16);
			this.lblCurPriProd.TabIndex = 4;
			this.lblCurPriProd.Text = "primär";
			// 
			// lblCurL2Prod
			// 
			this.lblCurL2Prod.AutoSize = true;
			this.lblCurL2Prod.Location = new System.Drawing.Point(219, 0);
			this.lblCurL2Prod.Name = "lblCurL2Prod";
			this.lblCurL2Prod.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurL2Prod.Size = new System.Drawing.Size(19, 16);
			this.lblCurL2Prod.TabIndex = 6;
			this.lblCurL2Prod.Text = "L2";
			// 
			// lblCurL3Prod
			// 
			this.lblCurL3Prod.AutoSize = true;
			this.lblCurL3Prod.Location = new System.Drawing.Point(327, 0);
			this.lblCurL3Prod.Name = "lblCurL3Prod";
			this.lblCurL3Prod.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblCurL3Prod.Size = new System.Drawing.Size(19, 16);
			this.lblCurL3Prod.TabIndex = 8;
			this.lblCurL3Prod.Text = "L3";
			// 
			// cbxCurPriL2Prod
			// 
			this.cbxCurPriL2Prod.FormattingEnabled = true;
			this.cbxCurPriL2Prod.Items.AddRange(new object[] {
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "600"});
			this.cbxCurPriL2Prod.Location = new System.Drawing.Point(219, 33);
			this.cbxCurPriL2Prod.MaxLength = 4;
			this.cbxCurPriL2Prod.Name = "cbxCurPriL2Prod";
			this.cbxCurPriL2Prod.Size = new System.Drawing.Size(101, 21);
			this.cbxCurPriL2Prod.TabIndex = 9;
			// 
			// cbxCurPriL3Prod
			// 
			this.cbxCurPriL3Prod.FormattingEnabled = true;
			this.cbxCurPriL3Prod.Items.AddRange(new object[] {
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "600"});
			this.cbxCurPriL3Prod.Location = new System.Drawing.Point(327, 33);
			this.cbxCurPriL3Prod.MaxLength = 4;
			this.cbxCurPriL3Prod.Name = "cbxCurPriL3Prod";
			this.cbxCurPriL3Prod.Size = new System.Drawing.Size(101, 21);
			this.cbxCurPriL3Prod.TabIndex = 10;
			// 
			// cbxCurSecL1Prod
			// 
			this.cbxCurSecL1Prod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurSecL1Prod.FormattingEnabled = true;
			this.cbxCurSecL1Prod.Items.AddRange(new object[] {
            "1"});
			this.cbxCurSecL1Prod.Location = new System.Drawing.Point(111, 63);
			this.cbxCurSecL1Prod.Name = "cbxCurSecL1Prod";
			this.cbxCurSecL1Prod.Size = new System.Drawing.Size(101, 21);
			this.cbxCurSecL1Prod.TabIndex = 11;
			// 
			// cbxCurSecL2Prod
			// 
			this.cbxCurSecL2Prod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurSecL2Prod.FormattingEnabled = true;
			this.cbxCurSecL2Prod.Items.AddRange(new object[] {
            "1"});
			this.cbxCurSecL2Prod.Location = new System.Drawing.Point(219, 63);
			this.cbxCurSecL2Prod.Name = "cbxCurSecL2Prod";
			this.cbxCurSecL2Prod.Size = new System.Drawing.Size(101, 21);
			this.cbxCurSecL2Prod.TabIndex = 12;
			// 
			// cbxCurSecL3Prod
			// 
			this.cbxCurSecL3Prod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCurSecL3Prod.FormattingEnabled = true;
			this.cbxCurSecL3Prod.Items.AddRange(new object[] {
            "1"});
			this.cbxCurSecL3Prod.Location = new System.Drawing.Point(327, 63);
			this.cbxCurSecL3Prod.Name = "cbxCurSecL3Prod";
			this.cbxCurSecL3Prod.Size = new System.Drawing.Size(101, 21);
			this.cbxCurSecL3Prod.TabIndex = 13;
			// 
			// tabALVAVEL
			// 
			this.tabALVAVEL.Controls.Add(this.grpLimits);
			this.tabALVAVEL.Controls.Add(this.btnWriteLimits);
			this.tabALVAVEL.Controls.Add(this.btnReadLimits);
			this.tabALVAVEL.Controls.Add(this.grpLimitsI);
			this.tabALVAVEL.Controls.Add(this.grpLimitsU);
			this.tabALVAVEL.Location = new System.Drawing.Point(4, 22);
			this.tabALVAVEL.Margin = new System.Windows.Forms.Padding(2);
			this.tabALVAVEL.Name = "tabALVAVEL";
			this.tabALVAVEL.Padding = new System.Windows.Forms.Padding(2);
			this.tabALVAVEL.Size = new System.Drawing.Size(596, 569);
			this.tabALVAVEL.TabIndex = 5;
			this.tabALVAVEL.Text = "Grenzwerte";
			this.tabALVAVEL.UseVisualStyleBackColor = true;
			// 
			// grpLimits
			// 
			this.grpLimits.Controls.Add(this.label2);
			this.grpLimits.Controls.Add(this.label3);
			this.grpLimits.Controls.Add(this.lbl1);
			this.grpLimits.Controls.Add(this.txtLimitMB);
			this.grpLimits.Controls.Add(this.lblMBTimeout);
			this.grpLimits.Controls.Add(this.txtLimitIntercom);
			this.grpLimits.Controls.Add(this.lblIntercom);
			this.grpLimits.Controls.Add(this.txtLimitTSync);
			this.grpLimits.Controls.Add(this.lblTsnyc);
			this.grpLimits.Location = new System.Drawing.Point(11, 264);
			this.grpLimits.Name = "grpLimits";
			this.grpLimits.Size = new System.Drawing.Size(457, 87);
			this.grpLimits.TabIndex = 4;
			this.grpLimits.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(398, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "ms";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(196, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(20, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "ms";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(196, 30);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(20, 13);
			this.lbl1.TabIndex = 8;
			this.lbl1.Text = "ms";
			// 
			// txtLimitMB
			// 
			this.txtLimitMB.Location = new System.Drawing.Point(292, 27);
			this.txtLimitMB.MaxLength = 4;
			this.txtLimitMB.Name = "txtLimitMB";
			this.txtLimitMB.Size = new System.Drawing.Size(100, 20);
			this.txtLimitMB.TabIndex = 5;
			// 
			// lblMBTimeout
			// 
			this.lblMBTimeout.AutoSize = true;
			this.lblMBTimeout.Location = new System.Drawing.Point(226, 30);
			this.lblMBTimeout.Name = "lblMBTimeout";
			this.lblMBTimeout.Size = new System.Drawing.Size(64, 13);
			this.lblMBTimeout.TabIndex = 4;
			this.lblMBTimeout.Text = "MB-Timeout";
			// 
			// txtLimitIntercom
			// 
			this.txtLimitIntercom.Location = new System.Drawing.Point(90, 53);
			this.txtLimitIntercom.MaxLength = 4;
			this.txtLimitIntercom.Name = "txtLimitIntercom";
			this.txtLimitIntercom.Size = new System.Drawing.Size(100, 20);
			this.txtLimitIntercom.TabIndex = 3;
			// 
			// lblIntercom
			// 
			this.lblIntercom.AutoSize = true;
			this.lblIntercom.Location = new System.Drawing.Point(6, 56);
			this.lblIntercom.Name = "lblIntercom";
			this.lblIntercom.Size = new System.Drawing.Size(77, 13);
			this.lblIntercom.TabIndex = 2;
			this.lblIntercom.Text = "Intercom-Cycle";
			// 
			// txtLimitTSync
			// 
			this.txtLimitTSync.Location = new System.Drawing.Point(90, 27);
			this.txtLimitTSync.MaxLength = 4;
			this.txtLimitTSync.Name = "txtLimitTSync";
			this.txtLimitTSync.Size = new System.Drawing.Size(100, 20);
			this.txtLimitTSync.TabIndex = 1;
			// 
			// lblTsnyc
			// 
			this.lblTsnyc.AutoSize = true;
			this.lblTsnyc.Location = new System.Drawing.Point(6, 30);
			this.lblTsnyc.Name = "lblTsnyc";
			this.lblTsnyc.Size = new System.Drawing.Size(79, 13);
			this.lblTsnyc.TabIndex = 0;
			this.lblTsnyc.Text = "TSync-Timeout";
			// 
			// btnWriteLimits
			// 
			this.btnWriteLimits.Enabled = false;
			this.btnWriteLimits.Location = new System.Drawing.Point(109, 374);
			this.btnWriteLimits.Name = "btnWriteLimits";
			this.btnWriteLimits.Size = new System.Drawing.Size(75, 23);
			this.btnWriteLimits.TabIndex = 3;
			this.btnWriteLimits.Text = "schreiben";
			this.btnWriteLimits.UseVisualStyleBackColor = true;
			this.btnWriteLimits.Click += new System.EventHandler(this.btnWriteLimits_Click);
			// 
			// btnReadLimits
			// 
			this.btnReadLimits.Location = new System.Drawing.Point(11, 374);
			this.btnReadLimits.Name = "btnReadLimits";
			this.btnReadLimits.Size = new System.Drawing.Size(75, 23);
			this.btnReadLimits.TabIndex = 2;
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
			this.grpLimitsI.Location = new System.Drawing.Point(11, 170);
			this.grpLimitsI.Name = "grpLimitsI";
			this.grpLimitsI.Size = new System.Drawing.Size(457, 87);
			this.grpLimitsI.TabIndex = 1;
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
			this.lblI3.Size = new System.Drawing.Size(15, 13);
			this.lblI3.TabIndex = 10;
			this.lblI3.Text = "%";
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
			this.lblI1.Size = new System.Drawing.Size(15, 13);
			this.lblI1.TabIndex = 8;
			this.lblI1.Text = "%";
			// 
			// txtLimitI2highDelay
			// 
			this.txtLimitI2highDelay.Location = new System.Drawing.Point(292, 53);
			this.txtLimitI2highDelay.MaxLength = 4;
			this.txtLimitI2highDelay.Name = "txtLimitI2highDelay";
			this.txtLimitI2highDelay.Size = new System.Drawing.Size(100, 20);
			this.txtLimitI2highDelay.TabIndex = 7;
			this.txtLimitI2highDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
			this.txtLimitI2highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.txtLimitI2high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.txtLimitI1highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.txtLimitI1high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.grpLimitsU.Location = new System.Drawing.Point(11, 9);
			this.grpLimitsU.Name = "grpLimitsU";
			this.grpLimitsU.Size = new System.Drawing.Size(457, 153);
			this.grpLimitsU.TabIndex = 0;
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
			this.lblU7.Size = new System.Drawing.Size(15, 13);
			this.lblU7.TabIndex = 22;
			this.lblU7.Text = "%";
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
			this.txtLimitU2lowDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.lblU5.Size = new System.Drawing.Size(15, 13);
			this.lblU5.TabIndex = 20;
			this.lblU5.Text = "%";
			// 
			// txtLimitU2low
			// 
			this.txtLimitU2low.Location = new System.Drawing.Point(292, 97);
			this.txtLimitU2low.MaxLength = 4;
			this.txtLimitU2low.Name = "txtLimitU2low";
			this.txtLimitU2low.Size = new System.Drawing.Size(100, 20);
			this.txtLimitU2low.TabIndex = 17;
			this.txtLimitU2low.TextChanged += new System.EventHandler(this.Limits_TextChanged);
			this.txtLimitU2low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.txtLimitU2high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.lblU3.Size = new System.Drawing.Size(15, 13);
			this.lblU3.TabIndex = 10;
			this.lblU3.Text = "%";
			// 
			// txtLimitU2highDelay
			// 
			this.txtLimitU2highDelay.Location = new System.Drawing.Point(292, 53);
			this.txtLimitU2highDelay.MaxLength = 4;
			this.txtLimitU2highDelay.Name = "txtLimitU2highDelay";
			this.txtLimitU2highDelay.Size = new System.Drawing.Size(100, 20);
			this.txtLimitU2highDelay.TabIndex = 15;
			this.txtLimitU2highDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
			this.txtLimitU2highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.lblU1.Size = new System.Drawing.Size(15, 13);
			this.lblU1.TabIndex = 8;
			this.lblU1.Text = "%";
			// 
			// txtLimitU1lowDelay
			// 
			this.txtLimitU1lowDelay.Location = new System.Drawing.Point(63, 123);
			this.txtLimitU1lowDelay.MaxLength = 4;
			this.txtLimitU1lowDelay.Name = "txtLimitU1lowDelay";
			this.txtLimitU1lowDelay.Size = new System.Drawing.Size(100, 20);
			this.txtLimitU1lowDelay.TabIndex = 7;
			this.txtLimitU1lowDelay.TextChanged += new System.EventHandler(this.Limits_TextChanged);
			this.txtLimitU1lowDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.txtLimitU1low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.txtLimitU1highDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			this.txtLimitU1high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.allowOnlyDigits);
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
			// tabDiag
			// 
			this.tabDiag.Controls.Add(this.grpALVAVEL);
			this.tabDiag.Controls.Add(this.panelDiagPass);
			this.tabDiag.Controls.Add(this.panelDiagOpt);
			this.tabDiag.Location = new System.Drawing.Point(4, 22);
			this.tabDiag.Name = "tabDiag";
			this.tabDiag.Size = new System.Drawing.Size(596, 569);
			this.tabDiag.TabIndex = 3;
			this.tabDiag.Text = "Diagnose";
			this.tabDiag.UseVisualStyleBackColor = true;
			// 
			// grpALVAVEL
			// 
			this.grpALVAVEL.Controls.Add(this.btnResetALVAVEL);
			this.grpALVAVEL.Controls.Add(this.btnAddressArea);
			this.grpALVAVEL.Controls.Add(this.cbxAddressArea);
			this.grpALVAVEL.Location = new System.Drawing.Point(12, 350);
			this.grpALVAVEL.Name = "grpALVAVEL";
			this.grpALVAVEL.Size = new System.Drawing.Size(223, 128);
			this.grpALVAVEL.TabIndex = 6;
			this.grpALVAVEL.TabStop = false;
			// 
			// btnResetALVAVEL
			// 
			this.btnResetALVAVEL.Location = new System.Drawing.Point(14, 90);
			this.btnResetALVAVEL.Name = "btnResetALVAVEL";
			this.btnResetALVAVEL.Size = new System.Drawing.Size(197, 23);
			this.btnResetALVAVEL.TabIndex = 2;
			this.btnResetALVAVEL.Text = "ALVAVEL Modul zurücksetzen";
			this.btnResetALVAVEL.UseVisualStyleBackColor = true;
			this.btnResetALVAVEL.Click += new System.EventHandler(this.btnResetAllALVAVEL_Click);
			// 
			// btnAddressArea
			// 
			this.btnAddressArea.Enabled = false;
			this.btnAddressArea.Location = new System.Drawing.Point(14, 47);
			this.btnAddressArea.Name = "btnAddressArea";
			this.btnAddressArea.Size = new System.Drawing.Size(197, 23);
			this.btnAddressArea.TabIndex = 1;
			this.btnAddressArea.Text = "Adressbereich setzen";
			this.btnAddressArea.UseVisualStyleBackColor = true;
			this.btnAddressArea.Click += new System.EventHandler(this.btnAddressArea_Click);
			// 
			// cbxAddressArea
			// 
			this.cbxAddressArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxAddressArea.FormattingEnabled = true;
			this.cbxAddressArea.Items.AddRange(new object[] {
            "keine Einstellung möglich",
            "Adressen: 1-63",
            "Adressen: 101-163"});
			this.cbxAddressArea.Location = new System.Drawing.Point(14, 20);
			this.cbxAddressArea.Name = "cbxAddressArea";
			this.cbxAddressArea.Size = new System.Drawing.Size(197, 21);
			this.cbxAddressArea.TabIndex = 0;
			this.cbxAddressArea.SelectedIndexChanged += new System.EventHandler(this.cbxAddressArea_SelectedIndexChanged);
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
			// panelDiagOpt
			// 
			this.panelDiagOpt.Controls.Add(this.btnDiagReboot);
			this.panelDiagOpt.Controls.Add(this.grpSimulation);
			this.panelDiagOpt.Controls.Add(this.btnResetAll);
			this.panelDiagOpt.Controls.Add(this.grpResetValue);
			this.panelDiagOpt.Location = new System.Drawing.Point(12, 9);
			this.panelDiagOpt.Name = "panelDiagOpt";
			this.panelDiagOpt.Size = new System.Drawing.Size(258, 334);
			this.panelDiagOpt.TabIndex = 4;
			// 
			// btnDiagReboot
			// 
			this.btnDiagReboot.Enabled = false;
			this.btnDiagReboot.Location = new System.Drawing.Point(3, 3);
			this.btnDiagReboot.Name = "btnDiagReboot";
			this.btnDiagReboot.Size = new System.Drawing.Size(75, 23);
			this.btnDiagReboot.TabIndex = 0;
			this.btnDiagReboot.Text = "Reboot";
			this.btnDiagReboot.UseVisualStyleBackColor = true;
			this.btnDiagReboot.Click += new System.EventHandler(this.btnDiagReboot_Click);
			// 
			// grpSimulation
			// 
			this.grpSimulation.Controls.Add(this.btnSimuTest);
			this.grpSimulation.Controls.Add(this.btnSimuActivation);
			this.grpSimulation.Location = new System.Drawing.Point(3, 220);
			this.grpSimulation.Name = "grpSimulation";
			this.grpSimulation.Size = new System.Drawing.Size(220, 100);
			this.grpSimulation.TabIndex = 3;
			this.grpSimulation.TabStop = false;
			this.grpSimulation.Text = "Modbus Test";
			// 
			// btnSimuTest
			// 
			this.btnSimuTest.Enabled = false;
			this.btnSimuTest.Location = new System.Drawing.Point(11, 65);
			this.btnSimuTest.Name = "btnSimuTest";
			this.btnSimuTest.Size = new System.Drawing.Size(197, 23);
			this.btnSimuTest.TabIndex = 1;
			this.btnSimuTest.Text = "Modbus Test...";
			this.btnSimuTest.UseVisualStyleBackColor = true;
			this.btnSimuTest.Click += new System.EventHandler(this.btnSimuTest_Click);
			// 
			// btnSimuActivation
			// 
			this.btnSimuActivation.Enabled = false;
			this.btnSimuActivation.Location = new System.Drawing.Point(11, 23);
			this.btnSimuActivation.Name = "btnSimuActivation";
			this.btnSimuActivation.Size = new System.Drawing.Size(197, 23);
			this.btnSimuActivation.TabIndex = 0;
			this.btnSimuActivation.Text = "Simulation aktivieren";
			this.btnSimuActivation.UseVisualStyleBackColor = true;
			this.btnSimuActivation.Click += new System.EventHandler(this.btnSimuActivation_Click);
			// 
			// btnResetAll
			// 
			this.btnResetAll.Enabled = false;
			this.btnResetAll.Location = new System.Drawing.Point(118, 3);
			this.btnResetAll.Name = "btnResetAll";
			this.btnResetAll.Size = new System.Drawing.Size(134, 23);
			this.btnResetAll.TabIndex = 1;
			this.btnResetAll.Text = "Modul zurücksetzen";
			this.btnResetAll.UseVisualStyleBackColor = true;
			this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
			// 
			// grpResetValue
			// 
			this.grpResetValue.Controls.Add(this.btnResEnergy);
			this.grpResetValue.Controls.Add(this.btnResAvgMinMax);
			this.grpResetValue.Controls.Add(this.btnResActMinMax);
			this.grpResetValue.Location = new System.Drawing.Point(3, 54);
			this.grpResetValue.Name = "grpResetValue";
			this.grpResetValue.Size = new System.Drawing.Size(220, 140);
			this.grpResetValue.TabIndex = 2;
			this.grpResetValue.TabStop = false;
			this.grpResetValue.Text = "Werte zurücksetzen";
			// 
			// btnResEnergy
			// 
			this.btnResEnergy.Enabled = false;
			this.btnResEnergy.Location = new System.Drawing.Point(11, 104);
			this.btnResEnergy.Name = "btnResEnergy";
			this.btnResEnergy.Size = new System.Drawing.Size(197, 23);
			this.btnResEnergy.TabIndex = 2;
			this.btnResEnergy.Text = "Energiewerte zurücksetzen";
			this.btnResEnergy.UseVisualStyleBackColor = true;
			this.btnResEnergy.Click += new System.EventHandler(this.btnResEnergy_Click);
			// 
			// btnResAvgMinMax
			// 
			this.btnResAvgMinMax.Enabled = false;
			this.btnResAvgMinMax.Location = new System.Drawing.Point(11, 62);
			this.btnResAvgMinMax.Name = "btnResAvgMinMax";
			this.btnResAvgMinMax.Size = new System.Drawing.Size(197, 23);
			this.btnResAvgMinMax.TabIndex = 1;
			this.btnResAvgMinMax.Text = "Mittelwerte Min/Max zurücksetzen";
			this.btnResAvgMinMax.UseVisualStyleBackColor = true;
			this.btnResAvgMinMax.Click += new System.EventHandler(this.btnResAvgMinMax_Click);
			// 
			// btnResActMinMax
			// 
			this.btnResActMinMax.Enabled = false;
			this.btnResActMinMax.Location = new System.Drawing.Point(11, 20);
			this.btnResActMinMax.Name = "btnResActMinMax";
			this.btnResActMinMax.Size = new System.Drawing.Size(197, 23);
			this.btnResActMinMax.TabIndex = 0;
			this.btnResActMinMax.Text = "Aktualwerte Min/Max zurücksetzen";
			this.btnResActMinMax.UseVisualStyleBackColor = true;
			this.btnResActMinMax.Click += new System.EventHandler(this.btnResActMinMax_Click);
			// 
			// statusStripBottom
			// 
			this.statusStripBottom.BackColor = System.Drawing.Color.Gray;
			this.statusStripBottom.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusConnection,
            this.drpDwnLanguage,
            this.drpDwnModbus});
			this.statusStripBottom.Location = new System.Drawing.Point(0, 615);
			this.statusStripBottom.Name = "statusStripBottom";
			this.statusStripBottom.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.statusStripBottom.Size = new System.Drawing.Size(856, 31);
			this.statusStripBottom.TabIndex = 2;
			// 
			// lblStatusConnection
			// 
			this.lblStatusConnection.ForeColor = System.Drawing.Color.Silver;
			this.lblStatusConnection.Image = global::CyleTo.Properties.Resources.disconnected;
			this.lblStatusConnection.Name = "lblStatusConnection";
			this.lblStatusConnection.Padding = new System.Windows.Forms.Padding(20, 3, 0, 3);
			this.lblStatusConnection.Size = new System.Drawing.Size(92, 26);
			this.lblStatusConnection.Text = "getrennt";
			// 
			// drpDwnLanguage
			// 
			this.drpDwnLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.drpDwnLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItmGerman,
            this.mnuItmEnglish});
			this.drpDwnLanguage.Image = global::CyleTo.Properties.Resources.german_01;
			this.drpDwnLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.drpDwnLanguage.Margin = new System.Windows.Forms.Padding(50, 2, 0, 0);
			this.drpDwnLanguage.Name = "drpDwnLanguage";
			this.drpDwnLanguage.Size = new System.Drawing.Size(33, 29);
			this.drpDwnLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.drpDwnLanguage.Visible = false;
			// 
			// mnuItmGerman
			// 
			this.mnuItmGerman.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mnuItmGerman.Checked = true;
			this.mnuItmGerman.CheckOnClick = true;
			this.mnuItmGerman.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuItmGerman.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mnuItmGerman.Image = global::CyleTo.Properties.Resources.german_01;
			this.mnuItmGerman.Name = "mnuItmGerman";
			this.mnuItmGerman.Size = new System.Drawing.Size(67, 22);
			this.mnuItmGerman.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mnuItmEnglish
			// 
			this.mnuItmEnglish.AutoSize = false;
			this.mnuItmEnglish.CheckOnClick = true;
			this.mnuItmEnglish.Image = global::CyleTo.Properties.Resources.english_01;
			this.mnuItmEnglish.Name = "mnuItmEnglish";
			this.mnuItmEnglish.Size = new System.Drawing.Size(22, 22);
			this.mnuItmEnglish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// drpDwnModbus
			// 
			this.drpDwnModbus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.drpDwnModbus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modbusRTU,
            this.modbusTCP});
			this.drpDwnModbus.ForeColor = System.Drawing.Color.Silver;
			this.drpDwnModbus.Image = ((System.Drawing.Image)(resources.GetObject("drpDwnModbus.Image")));
			this.drpDwnModbus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.drpDwnModbus.Name = "drpDwnModbus";
			this.drpDwnModbus.Size = new System.Drawing.Size(81, 29);
			this.drpDwnModbus.Text = "Verbindung";
			this.drpDwnModbus.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// modbusRTU
			// 
			this.modbusRTU.Name = "modbusRTU";
			this.modbusRTU.Size = new System.Drawing.Size(141, 22);
			this.modbusRTU.Text = "Modbus RTU";
			this.modbusRTU.Click += new System.EventHandler(this.modbusRTU_Click);
			// 
			// modbusTCP
			// 
			this.modbusTCP.Name = "modbusTCP";
			this.modbusTCP.Size = new System.Drawing.Size(141, 22);
			this.modbusTCP.Text = "Modbus TCP";
			this.modbusTCP.Click += new System.EventHandler(this.modbusTCP_Click);
			// 
			// ctMnuAdmin
			// 
			this.ctMnuAdmin.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.ctMnuAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mneItemAdmin});
			this.ctMnuAdmin.Name = "ctMnuAdmin";
			this.ctMnuAdmin.Size = new System.Drawing.Size(137, 30);
			this.ctMnuAdmin.Opening += new System.ComponentModel.CancelEventHandler(this.ctMnuAdmin_Opening);
			// 
			// mneItemAdmin
			// 
			this.mneItemAdmin.Image = global::CyleTo.Properties.Resources.settings;
			this.mneItemAdmin.Name = "mneItemAdmin";
			this.mneItemAdmin.Size = new System.Drawing.Size(136, 26);
			this.mneItemAdmin.Text = "Diagnose...";
			this.mneItemAdmin.Click += new System.EventHandler(this.mneItemAdmin_Click);
			// 
			// FrmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(856, 646);
			this.ContextMenuStrip = this.ctMnuAdmin;
			this.Controls.Add(this.statusStripBottom);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.groupBoxCom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CyleTo Gerätekonfiguration";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.groupBoxCom.ResumeLayout(false);
			this.groupBoxCom.PerformLayout();
			this.grpModbusRTU.ResumeLayout(false);
			this.grpModbusRTU.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudUnitId)).EndInit();
			this.grpModbusTCP.ResumeLayout(false);
			this.grpModbusTCP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudUnitIdTcp)).EndInit();
			this.tlpModInfo.ResumeLayout(false);
			this.tlpModInfo.PerformLayout();
			this.tabMain.ResumeLayout(false);
			this.tabPara.ResumeLayout(false);
			this.tabPara.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAvgTime)).EndInit();
			this.grpDefault.ResumeLayout(false);
			this.grpVoltage.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.grpCurrent.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tabCom.ResumeLayout(false);
			this.tabCom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRspDly)).EndInit();
			this.tabUpdate.ResumeLayout(false);
			this.tabUpdate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFirmwareDelay)).EndInit();
			this.tabProduction.ResumeLayout(false);
			this.grpDefaultProdModbus.ResumeLayout(false);
			this.grpDefaultProdModbus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudProdRspDly)).EndInit();
			this.grpVoltageProd.ResumeLayout(false);
			this.grpVoltageProd.PerformLayout();
			this.grpDefaultProd.ResumeLayout(false);
			this.grpCurProd.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tabALVAVEL.ResumeLayout(false);
			this.grpLimits.ResumeLayout(false);
			this.grpLimits.PerformLayout();
			this.grpLimitsI.ResumeLayout(false);
			this.grpLimitsI.PerformLayout();
			this.grpLimitsU.ResumeLayout(false);
			this.grpLimitsU.PerformLayout();
			this.tabDiag.ResumeLayout(false);
			this.grpALVAVEL.ResumeLayout(false);
			this.panelDiagPass.ResumeLayout(false);
			this.panelDiagPass.PerformLayout();
			this.panelDiagOpt.ResumeLayout(false);
			this.grpSimulation.ResumeLayout(false);
			this.grpResetValue.ResumeLayout(false);
			this.statusStripBottom.ResumeLayout(false);
			this.statusStripBottom.PerformLayout();
			this.ctMnuAdmin.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox groupBoxCom;
        private System.Windows.Forms.Button btnParamALVAVEL;
        private System.Windows.Forms.GroupBox grpModbusRTU;
        private System.Windows.Forms.CheckBox cbModbusAuto;
        private System.Windows.Forms.ComboBox cbxStopbitsCom;
        private System.Windows.Forms.ComboBox cbxParityCom;
        private System.Windows.Forms.ComboBox cbxBaudrateCom;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblPar;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.Label lblUnitId;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.ComboBox cbxComPort;
        private System.Windows.Forms.NumericUpDown nudUnitId;
        private System.Windows.Forms.GroupBox grpModbusTCP;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtIpAddress;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.Label lblUnitIdTcp;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown nudUnitIdTcp;
        private System.Windows.Forms.Button btnParamIxnono;
        private System.Windows.Forms.Button btnParamJM;
        private System.Windows.Forms.Button btnWriteConfig;
        private System.Windows.Forms.Label lblMBStatus;
        private System.Windows.Forms.Label lblModInfo;
        private System.Windows.Forms.TableLayoutPanel tlpModInfo;
        private System.Windows.Forms.Label lblProdId;
        private System.Windows.Forms.Label lblVProdId;
        private System.Windows.Forms.Label lblVImgCrc;
        private System.Windows.Forms.Label lblImgCrc;
        private System.Windows.Forms.Label lblVFwBslMe;
        private System.Windows.Forms.Label lblFwBslMe;
        private System.Windows.Forms.Label lblVFwAppMe;
        private System.Windows.Forms.Label lblFwAppMe;
        private System.Windows.Forms.Label lblVFwBslCom;
        private System.Windows.Forms.Label lblFwBslCom;
        private System.Windows.Forms.Label lblVFwAppCom;
        private System.Windows.Forms.Label lblFwAppCom;
        private System.Windows.Forms.Label lblVHWvers;
        private System.Windows.Forms.Label lblHWvers;
        private System.Windows.Forms.Label lblVDatecode;
        private System.Windows.Forms.Label lblDatecode;
        private System.Windows.Forms.Label lblVProductioncode;
        private System.Windows.Forms.Label lblProductioncode;
        private System.Windows.Forms.Label lblVOptioncode;
        private System.Windows.Forms.Label lblOptioncode;
        private System.Windows.Forms.Label lblVSerial;
        private System.Windows.Forms.Label lblVModType;
        private System.Windows.Forms.Label lblModType;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Button btnStdConnect;
        private System.Windows.Forms.Button btnReadConfig;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPara;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblAvgTime;
        private System.Windows.Forms.NumericUpDown nudAvgTime;
        private System.Windows.Forms.GroupBox grpDefault;
        private System.Windows.Forms.Button btnSize3;
        private System.Windows.Forms.Button btnSize2;
        private System.Windows.Forms.Button btnParaWrite;
        private System.Windows.Forms.Button btnParaRead;
        private System.Windows.Forms.GroupBox grpVoltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblVolL13;
        private System.Windows.Forms.ComboBox cbxVolPriL1;
        private System.Windows.Forms.Label lblVolSec;
        private System.Windows.Forms.ComboBox cbxVolSecL13;
        private System.Windows.Forms.Label lblVolL1;
        private System.Windows.Forms.Label lblVolPri;
        private System.Windows.Forms.Label lblVolL2;
        private System.Windows.Forms.Label lblVolL3;
        private System.Windows.Forms.ComboBox cbxVolPriL2;
        private System.Windows.Forms.ComboBox cbxVolPriL3;
        private System.Windows.Forms.ComboBox cbxVolSecL1;
        private System.Windows.Forms.ComboBox cbxVolSecL2;
        private System.Windows.Forms.ComboBox cbxVolSecL3;
        private System.Windows.Forms.ComboBox cbxVolPriL13;
        private System.Windows.Forms.GroupBox grpCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCurL13;
        private System.Windows.Forms.ComboBox cbxCurPriL1;
        private System.Windows.Forms.Label lblCurSec;
        private System.Windows.Forms.ComboBox cbxCurSecL13;
        private System.Windows.Forms.Label lblCurL1;
        private System.Windows.Forms.Label lblCurPri;
        private System.Windows.Forms.Label lblCurL2;
        private System.Windows.Forms.Label lblCurL3;
        private System.Windows.Forms.ComboBox cbxCurPriL2;
        private System.Windows.Forms.ComboBox cbxCurPriL3;
        private System.Windows.Forms.ComboBox cbxCurSecL1;
        private System.Windows.Forms.ComboBox cbxCurSecL2;
        private System.Windows.Forms.ComboBox cbxCurSecL3;
        private System.Windows.Forms.ComboBox cbxCurPriL13;
        private System.Windows.Forms.TabPage tabCom;
        private System.Windows.Forms.Button btnComWrite;
        private System.Windows.Forms.Button btnComRead;
        private System.Windows.Forms.NumericUpDown nudRspDly;
        private System.Windows.Forms.Label lblRspDly;
        private System.Windows.Forms.ComboBox cbxFFormat;
        private System.Windows.Forms.Label lblFFormat;
        private System.Windows.Forms.ComboBox cbxIFormat;
        private System.Windows.Forms.Label lblIFormat;
        private System.Windows.Forms.ComboBox cbxStopbits;
        private System.Windows.Forms.Label lblStopbits;
        private System.Windows.Forms.ComboBox cbxParity;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cbxBaudrate;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.TabPage tabUpdate;
        private System.Windows.Forms.Label lblFirmwareInfo;
        private System.Windows.Forms.Label lblFirmwareDelay;
        private System.Windows.Forms.NumericUpDown nudFirmwareDelay;
        private System.Windows.Forms.Label lblImgLoad;
        private System.Windows.Forms.ProgressBar prbFlashDownload;
        private System.Windows.Forms.Button btnFlash;
        private System.Windows.Forms.TextBox txbFwImage;
        private System.Windows.Forms.Button btnBrowseFw;
        private System.Windows.Forms.Button btnFwErase;
        private System.Windows.Forms.Label lblDlFl;
        private System.Windows.Forms.Label lblFwImage;
        private System.Windows.Forms.Label lblFwErase;
        private System.Windows.Forms.TabPage tabProduction;
        private System.Windows.Forms.GroupBox grpDefaultProdModbus;
        private System.Windows.Forms.Button btnModbusALVAVEL;
        private System.Windows.Forms.NumericUpDown nudProdRspDly;
        private System.Windows.Forms.ComboBox cbxProdFFormat;
        private System.Windows.Forms.ComboBox cbxProdIFormat;
        private System.Windows.Forms.Label lblProdRspDly;
        private System.Windows.Forms.Label lblProdFFormat;
        private System.Windows.Forms.Label lblProdIFormat;
        private System.Windows.Forms.ComboBox cbxProdStopbit;
        private System.Windows.Forms.Label lblProdStopbit;
        private System.Windows.Forms.ComboBox cbxProdParity;
        private System.Windows.Forms.Label lblProdParity;
        private System.Windows.Forms.ComboBox cbxProdBaudrate;
        private System.Windows.Forms.Label lblProdBaudrate;
        private System.Windows.Forms.Button btnModbusIxnono;
        private System.Windows.Forms.Button btnModbusJM;
        private System.Windows.Forms.GroupBox grpVoltageProd;
        private System.Windows.Forms.Label lblVolL2ValueProd;
        private System.Windows.Forms.Label lblVolL3ValueProd;
        private System.Windows.Forms.Label lblVolL1Prod;
        private System.Windows.Forms.Label lblVolL2Prod;
        private System.Windows.Forms.Label lblVolL3Prod;
        private System.Windows.Forms.Label lblVolL1ValueProd;
        private System.Windows.Forms.Button btnParaWriteProd;
        private System.Windows.Forms.Button btnParaReadProd;
        private System.Windows.Forms.GroupBox grpDefaultProd;
        private System.Windows.Forms.Button btn600A;
        private System.Windows.Forms.Button btn500A;
        private System.Windows.Forms.Button btn400A;
        private System.Windows.Forms.Button btn300A;
        private System.Windows.Forms.Button btn250A;
        private System.Windows.Forms.Button btn200A;
        private System.Windows.Forms.Button btn150A;
        private System.Windows.Forms.Button btn100A;
        private System.Windows.Forms.GroupBox grpCurProd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox cbxCurPriL1Prod;
        private System.Windows.Forms.Label lblCurSecProd;
        private System.Windows.Forms.Label lblCurL1Prod;
        private System.Windows.Forms.Label lblCurPriProd;
        private System.Windows.Forms.Label lblCurL2Prod;
        private System.Windows.Forms.Label lblCurL3Prod;
        private System.Windows.Forms.ComboBox cbxCurPriL2Prod;
        private System.Windows.Forms.ComboBox cbxCurPriL3Prod;
        private System.Windows.Forms.ComboBox cbxCurSecL1Prod;
        private System.Windows.Forms.ComboBox cbxCurSecL2Prod;
        private System.Windows.Forms.ComboBox cbxCurSecL3Prod;
        private System.Windows.Forms.TabPage tabALVAVEL;
        private System.Windows.Forms.GroupBox grpLimits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox txtLimitMB;
        private System.Windows.Forms.Label lblMBTimeout;
        private System.Windows.Forms.TextBox txtLimitIntercom;
        private System.Windows.Forms.Label lblIntercom;
        private System.Windows.Forms.TextBox txtLimitTSync;
        private System.Windows.Forms.Label lblTsnyc;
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
        private System.Windows.Forms.TabPage tabDiag;
        private System.Windows.Forms.GroupBox grpALVAVEL;
        private System.Windows.Forms.Button btnResetALVAVEL;
        private System.Windows.Forms.Button btnAddressArea;
        private System.Windows.Forms.ComboBox cbxAddressArea;
        private System.Windows.Forms.Panel panelDiagPass;
        private System.Windows.Forms.Button btnDiagPass;
        private System.Windows.Forms.TextBox txtbxPass;
        private System.Windows.Forms.Panel panelDiagOpt;
        private System.Windows.Forms.Button btnDiagReboot;
        private System.Windows.Forms.GroupBox grpSimulation;
        private System.Windows.Forms.Button btnSimuTest;
        private System.Windows.Forms.Button btnSimuActivation;
        private System.Windows.Forms.Button btnResetAll;
        private System.Windows.Forms.GroupBox grpResetValue;
        private System.Windows.Forms.Button btnResEnergy;
        private System.Windows.Forms.Button btnResAvgMinMax;
        private System.Windows.Forms.Button btnResActMinMax;
        private System.Windows.Forms.OpenFileDialog ofdFwImage;
        private System.Windows.Forms.StatusStrip statusStripBottom;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusConnection;
        private System.Windows.Forms.ToolStripDropDownButton drpDwnLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuItmGerman;
        private System.Windows.Forms.ToolStripMenuItem mnuItmEnglish;
        private System.Windows.Forms.ToolStripDropDownButton drpDwnModbus;
        private System.Windows.Forms.ToolStripMenuItem modbusRTU;
        private System.Windows.Forms.ToolStripMenuItem modbusTCP;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip ctMnuAdmin;
        private System.Windows.Forms.ToolStripMenuItem mneItemAdmin;
    }
}
