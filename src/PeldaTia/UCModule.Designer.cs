namespace PeldaTia
{
    partial class UCModule
    {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpModule = new System.Windows.Forms.GroupBox();
            this.grpChannels = new System.Windows.Forms.GroupBox();
            this.grpLimits = new System.Windows.Forms.GroupBox();
            this.grpLogging = new System.Windows.Forms.GroupBox();
            this.lblModName = new System.Windows.Forms.Label();
            this.txtModName = new System.Windows.Forms.TextBox();
            this.lblChanName = new System.Windows.Forms.Label();
            this.lblCurPri = new System.Windows.Forms.Label();
            this.lblCurSec = new System.Windows.Forms.Label();
            this.lblURef = new System.Windows.Forms.Label();
            this.lblChanL1 = new System.Windows.Forms.Label();
            this.txtChanNameL1 = new System.Windows.Forms.TextBox();
            this.cbxCurPriL1 = new System.Windows.Forms.ComboBox();
            this.cbxCurSecL1 = new System.Windows.Forms.ComboBox();
            this.cbxURefL1 = new System.Windows.Forms.ComboBox();
            this.lblChanL2 = new System.Windows.Forms.Label();
            this.txtChanNameL2 = new System.Windows.Forms.TextBox();
            this.cbxCurPriL2 = new System.Windows.Forms.ComboBox();
            this.cbxCurSecL2 = new System.Windows.Forms.ComboBox();
            this.cbxURefL2 = new System.Windows.Forms.ComboBox();
            this.lblChanL3 = new System.Windows.Forms.Label();
            this.txtChanNameL3 = new System.Windows.Forms.TextBox();
            this.cbxCurPriL3 = new System.Windows.Forms.ComboBox();
            this.cbxCurSecL3 = new System.Windows.Forms.ComboBox();
            this.cbxURefL3 = new System.Windows.Forms.ComboBox();
            this.lblChanL4 = new System.Windows.Forms.Label();
            this.txtChanNameL4 = new System.Windows.Forms.TextBox();
            this.cbxCurPriL4 = new System.Windows.Forms.ComboBox();
            this.cbxCurSecL4 = new System.Windows.Forms.ComboBox();
            this.cbxURefL4 = new System.Windows.Forms.ComboBox();
            this.lblLimitMax = new System.Windows.Forms.Label();
            this.lblLimitMin = new System.Windows.Forms.Label();
            this.lblLimitHyst = new System.Windows.Forms.Label();
            this.lblCurLimitL1 = new System.Windows.Forms.Label();
            this.txtCurLimitMaxL1 = new System.Windows.Forms.TextBox();
            this.txtCurLimitMinL1 = new System.Windows.Forms.TextBox();
            this.txtCurLimitHystL1 = new System.Windows.Forms.TextBox();
            this.lblCurLimitL2 = new System.Windows.Forms.Label();
            this.txtCurLimitMaxL2 = new System.Windows.Forms.TextBox();
            this.txtCurLimitMinL2 = new System.Windows.Forms.TextBox();
            this.txtCurLimitHystL2 = new System.Windows.Forms.TextBox();
            this.lblCurLimitL3 = new System.Windows.Forms.Label();
            this.txtCurLimitMaxL3 = new System.Windows.Forms.TextBox();
            this.txtCurLimitMinL3 = new System.Windows.Forms.TextBox();
            this.txtCurLimitHystL3 = new System.Windows.Forms.TextBox();
            this.lblCurLimitL4 = new System.Windows.Forms.Label();
            this.txtCurLimitMaxL4 = new System.Windows.Forms.TextBox();
            this.txtCurLimitMinL4 = new System.Windows.Forms.TextBox();
            this.txtCurLimitHystL4 = new System.Windows.Forms.TextBox();
            this.lblVolLimitL1 = new System.Windows.Forms.Label();
            this.txtVolLimitMaxL1 = new System.Windows.Forms.TextBox();
            this.txtVolLimitMinL1 = new System.Windows.Forms.TextBox();
            this.txtVolLimitHystL1 = new System.Windows.Forms.TextBox();
            this.lblVolLimitL2 = new System.Windows.Forms.Label();
            this.txtVolLimitMaxL2 = new System.Windows.Forms.TextBox();
            this.txtVolLimitMinL2 = new System.Windows.Forms.TextBox();
            this.txtVolLimitHystL2 = new System.Windows.Forms.TextBox();
            this.lblVolLimitL3 = new System.Windows.Forms.Label();
            this.txtVolLimitMaxL3 = new System.Windows.Forms.TextBox();
            this.txtVolLimitMinL3 = new System.Windows.Forms.TextBox();
            this.txtVolLimitHystL3 = new System.Windows.Forms.TextBox();
            this.lblTempLimit = new System.Windows.Forms.Label();
            this.txtTempLimitMax = new System.Windows.Forms.TextBox();
            this.txtTempLimitMin = new System.Windows.Forms.TextBox();
            this.txtTempLimitHyst = new System.Windows.Forms.TextBox();
            this.lblAverageTime = new System.Windows.Forms.Label();
            this.nudAverageTime = new System.Windows.Forms.NumericUpDown();
            this.chkI = new System.Windows.Forms.CheckBox();
            this.chkU = new System.Windows.Forms.CheckBox();
            this.chkP = new System.Windows.Forms.CheckBox();
            this.chkQ = new System.Windows.Forms.CheckBox();
            this.chkS = new System.Windows.Forms.CheckBox();
            this.chkCosPhi = new System.Windows.Forms.CheckBox();
            this.chkW = new System.Windows.Forms.CheckBox();
            this.chkCounter = new System.Windows.Forms.CheckBox();
            this.chkEvent = new System.Windows.Forms.CheckBox();
            this.chkTemp = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.grpModule.SuspendLayout();
            this.grpChannels.SuspendLayout();
            this.grpLimits.SuspendLayout();
            this.grpLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAverageTime)).BeginInit();
            this.SuspendLayout();
            // 
            // grpModule
            // 
            this.grpModule.Controls.Add(this.lblModName);
            this.grpModule.Controls.Add(this.txtModName);
            this.grpModule.Location = new System.Drawing.Point(3, 3);
            this.grpModule.Name = "grpModule";
            this.grpModule.Size = new System.Drawing.Size(577, 50);
            this.grpModule.TabIndex = 0;
            this.grpModule.TabStop = false;
            this.grpModule.Text = "Modul";
            // 
            // grpChannels
            // 
            this.grpChannels.Controls.Add(this.lblChanName);
            this.grpChannels.Controls.Add(this.lblCurPri);
            this.grpChannels.Controls.Add(this.lblCurSec);
            this.grpChannels.Controls.Add(this.lblURef);
            this.grpChannels.Controls.Add(this.lblChanL1);
            this.grpChannels.Controls.Add(this.txtChanNameL1);
            this.grpChannels.Controls.Add(this.cbxCurPriL1);
            this.grpChannels.Controls.Add(this.cbxCurSecL1);
            this.grpChannels.Controls.Add(this.cbxURefL1);
            this.grpChannels.Controls.Add(this.lblChanL2);
            this.grpChannels.Controls.Add(this.txtChanNameL2);
            this.grpChannels.Controls.Add(this.cbxCurPriL2);
            this.grpChannels.Controls.Add(this.cbxCurSecL2);
            this.grpChannels.Controls.Add(this.cbxURefL2);
            this.grpChannels.Controls.Add(this.lblChanL3);
            this.grpChannels.Controls.Add(this.txtChanNameL3);
            this.grpChannels.Controls.Add(this.cbxCurPriL3);
            this.grpChannels.Controls.Add(this.cbxCurSecL3);
            this.grpChannels.Controls.Add(this.cbxURefL3);
            this.grpChannels.Controls.Add(this.lblChanL4);
            this.grpChannels.Controls.Add(this.txtChanNameL4);
            this.grpChannels.Controls.Add(this.cbxCurPriL4);
            this.grpChannels.Controls.Add(this.cbxCurSecL4);
            this.grpChannels.Controls.Add(this.cbxURefL4);
            this.grpChannels.Location = new System.Drawing.Point(3, 56);
            this.grpChannels.Name = "grpChannels";
            this.grpChannels.Size = new System.Drawing.Size(577, 140);
            this.grpChannels.TabIndex = 1;
            this.grpChannels.TabStop = false;
            this.grpChannels.Text = "Kanäle";
            // 
            // grpLimits
            // 
            this.grpLimits.Controls.Add(this.lblLimitMax);
            this.grpLimits.Controls.Add(this.lblLimitMin);
            this.grpLimits.Controls.Add(this.lblLimitHyst);
            this.grpLimits.Controls.Add(this.lblCurLimitL1);
            this.grpLimits.Controls.Add(this.txtCurLimitMaxL1);
            this.grpLimits.Controls.Add(this.txtCurLimitMinL1);
            this.grpLimits.Controls.Add(this.txtCurLimitHystL1);
            this.grpLimits.Controls.Add(this.lblCurLimitL2);
            this.grpLimits.Controls.Add(this.txtCurLimitMaxL2);
            this.grpLimits.Controls.Add(this.txtCurLimitMinL2);
            this.grpLimits.Controls.Add(this.txtCurLimitHystL2);
            this.grpLimits.Controls.Add(this.lblCurLimitL3);
            this.grpLimits.Controls.Add(this.txtCurLimitMaxL3);
            this.grpLimits.Controls.Add(this.txtCurLimitMinL3);
            this.grpLimits.Controls.Add(this.txtCurLimitHystL3);
            this.grpLimits.Controls.Add(this.lblCurLimitL4);
            this.grpLimits.Controls.Add(this.txtCurLimitMaxL4);
            this.grpLimits.Controls.Add(this.txtCurLimitMinL4);
            this.grpLimits.Controls.Add(this.txtCurLimitHystL4);
            this.grpLimits.Controls.Add(this.lblVolLimitL1);
            this.grpLimits.Controls.Add(this.txtVolLimitMaxL1);
            this.grpLimits.Controls.Add(this.txtVolLimitMinL1);
            this.grpLimits.Controls.Add(this.txtVolLimitHystL1);
            this.grpLimits.Controls.Add(this.lblVolLimitL2);
            this.grpLimits.Controls.Add(this.txtVolLimitMaxL2);
            this.grpLimits.Controls.Add(this.txtVolLimitMinL2);
            this.grpLimits.Controls.Add(this.txtVolLimitHystL2);
            this.grpLimits.Controls.Add(this.lblVolLimitL3);
            this.grpLimits.Controls.Add(this.txtVolLimitMaxL3);
            this.grpLimits.Controls.Add(this.txtVolLimitMinL3);
            this.grpLimits.Controls.Add(this.txtVolLimitHystL3);
            this.grpLimits.Controls.Add(this.lblTempLimit);
            this.grpLimits.Controls.Add(this.txtTempLimitMax);
            this.grpLimits.Controls.Add(this.txtTempLimitMin);
            this.grpLimits.Controls.Add(this.txtTempLimitHyst);
            this.grpLimits.Location = new System.Drawing.Point(3, 199);
            this.grpLimits.Name = "grpLimits";
            this.grpLimits.Size = new System.Drawing.Size(577, 213);
            this.grpLimits.TabIndex = 2;
            this.grpLimits.TabStop = false;
            this.grpLimits.Text = "Grenzwerte";
            // 
            // grpLogging
            // 
            this.grpLogging.Controls.Add(this.lblAverageTime);
            this.grpLogging.Controls.Add(this.nudAverageTime);
            this.grpLogging.Controls.Add(this.chkI);
            this.grpLogging.Controls.Add(this.chkU);
            this.grpLogging.Controls.Add(this.chkP);
            this.grpLogging.Controls.Add(this.chkQ);
            this.grpLogging.Controls.Add(this.chkS);
            this.grpLogging.Controls.Add(this.chkCosPhi);
            this.grpLogging.Controls.Add(this.chkW);
            this.grpLogging.Controls.Add(this.chkCounter);
            this.grpLogging.Controls.Add(this.chkEvent);
            this.grpLogging.Controls.Add(this.chkTemp);
            this.grpLogging.Location = new System.Drawing.Point(3, 415);
            this.grpLogging.Name = "grpLogging";
            this.grpLogging.Size = new System.Drawing.Size(577, 90);
            this.grpLogging.TabIndex = 3;
            this.grpLogging.TabStop = false;
            this.grpLogging.Text = "Aufzeichnung";
            // 
            // lblModName
            // 
            this.lblModName.AutoSize = true;
            this.lblModName.Location = new System.Drawing.Point(6, 22);
            this.lblModName.Name = "lblModName";
            this.lblModName.Text = "Bezeichnung";
            // 
            // txtModName
            // 
            this.txtModName.Location = new System.Drawing.Point(110, 19);
            this.txtModName.Name = "txtModName";
            this.txtModName.MaxLength = 32;
            this.txtModName.Size = new System.Drawing.Size(200, 20);
            this.txtModName.TabIndex = 4;
            // 
            // lblChanName
            // 
            this.lblChanName.AutoSize = true;
            this.lblChanName.Location = new System.Drawing.Point(57, 18);
            this.lblChanName.Name = "lblChanName";
            this.lblChanName.Text = "Bezeichnung";
            // 
            // lblCurPri
            // 
            this.lblCurPri.AutoSize = true;
            this.lblCurPri.Location = new System.Drawing.Point(237, 18);
            this.lblCurPri.Name = "lblCurPri";
            this.lblCurPri.Text = "Primärstrom [A]";
            // 
            // lblCurSec
            // 
            this.lblCurSec.AutoSize = true;
            this.lblCurSec.Location = new System.Drawing.Point(337, 18);
            this.lblCurSec.Name = "lblCurSec";
            this.lblCurSec.Text = "Sekundärstrom [A]";
            // 
            // lblURef
            // 
            this.lblURef.AutoSize = true;
            this.lblURef.Location = new System.Drawing.Point(447, 18);
            this.lblURef.Name = "lblURef";
            this.lblURef.Text = "Spannungsreferenz";
            // 
            // lblChanL1
            // 
            this.lblChanL1.AutoSize = true;
            this.lblChanL1.Location = new System.Drawing.Point(6, 39);
            this.lblChanL1.Name = "lblChanL1";
            this.lblChanL1.Text = "Kanal 1";
            // 
            // txtChanNameL1
            // 
            this.txtChanNameL1.Location = new System.Drawing.Point(60, 36);
            this.txtChanNameL1.Name = "txtChanNameL1";
            this.txtChanNameL1.MaxLength = 32;
            this.txtChanNameL1.Size = new System.Drawing.Size(170, 20);
            this.txtChanNameL1.TabIndex = 5;
            // 
            // cbxCurPriL1
            // 
            this.cbxCurPriL1.FormattingEnabled = true;
            this.cbxCurPriL1.Items.AddRange(new object[] {
            "5",
            "10",
            "50",
            "100",
            "250",
            "500",
            "1000"});
            this.cbxCurPriL1.Location = new System.Drawing.Point(240, 36);
            this.cbxCurPriL1.Name = "cbxCurPriL1";
            this.cbxCurPriL1.Size = new System.Drawing.Size(90, 21);
            this.cbxCurPriL1.TabIndex = 6;
            // 
            // cbxCurSecL1
            // 
            this.cbxCurSecL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurSecL1.FormattingEnabled = true;
            this.cbxCurSecL1.Items.AddRange(new object[] {
            "1",
            "5"});
            this.cbxCurSecL1.Location = new System.Drawing.Point(340, 36);
            this.cbxCurSecL1.Name = "cbxCurSecL1";
            this.cbxCurSecL1.Size = new System.Drawing.Size(90, 21);
            this.cbxCurSecL1.TabIndex = 7;
            // 
            // cbxURefL1
            // 
            this.cbxURefL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxURefL1.FormattingEnabled = true;
            this.cbxURefL1.Items.AddRange(new object[] {
            "U1",
            "U2",
            "U3",
            "keine"});
            this.cbxURefL1.Location = new System.Drawing.Point(450, 36);
            this.cbxURefL1.Name = "cbxURefL1";
            this.cbxURefL1.Size = new System.Drawing.Size(110, 21);
            this.cbxURefL1.TabIndex = 8;
            // 
            // lblChanL2
            // 
            this.lblChanL2.AutoSize = true;
            this.lblChanL2.Location = new System.Drawing.Point(6, 64);
            this.lblChanL2.Name = "lblChanL2";
            this.lblChanL2.Text = "Kanal 2";
            // 
            // txtChanNameL2
            // 
            this.txtChanNameL2.Location = new System.Drawing.Point(60, 61);
            this.txtChanNameL2.Name = "txtChanNameL2";
            this.txtChanNameL2.MaxLength = 32;
            this.txtChanNameL2.Size = new System.Drawing.Size(170, 20);
            this.txtChanNameL2.TabIndex = 9;
            // 
            // cbxCurPriL2
            // 
            this.cbxCurPriL2.FormattingEnabled = true;
            this.cbxCurPriL2.Items.AddRange(new object[] {
            "5",
            "10",
            "50",
            "100",
            "250",
            "500",
            "1000"});
            this.cbxCurPriL2.Location = new System.Drawing.Point(240, 61);
            this.cbxCurPriL2.Name = "cbxCurPriL2";
            this.cbxCurPriL2.Size = new System.Drawing.Size(90, 21);
            this.cbxCurPriL2.TabIndex = 10;
            // 
            // cbxCurSecL2
            // 
            this.cbxCurSecL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurSecL2.FormattingEnabled = true;
            this.cbxCurSecL2.Items.AddRange(new object[] {
            "1",
            "5"});
            this.cbxCurSecL2.Location = new System.Drawing.Point(340, 61);
            this.cbxCurSecL2.Name = "cbxCurSecL2";
            this.cbxCurSecL2.Size = new System.Drawing.Size(90, 21);
            this.cbxCurSecL2.TabIndex = 11;
            // 
            // cbxURefL2
            // 
            this.cbxURefL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxURefL2.FormattingEnabled = true;
            this.cbxURefL2.Items.AddRange(new object[] {
            "U1",
            "U2",
            "U3",
            "keine"});
            this.cbxURefL2.Location = new System.Drawing.Point(450, 61);
            this.cbxURefL2.Name = "cbxURefL2";
            this.cbxURefL2.Size = new System.Drawing.Size(110, 21);
            this.cbxURefL2.TabIndex = 12;
            // 
            // lblChanL3
            // 
            this.lblChanL3.AutoSize = true;
            this.lblChanL3.Location = new System.Drawing.Point(6, 89);
            this.lblChanL3.Name = "lblChanL3";
            this.lblChanL3.Text = "Kanal 3";
            // 
            // txtChanNameL3
            // 
            this.txtChanNameL3.Location = new System.Drawing.Point(60, 86);
            this.txtChanNameL3.Name = "txtChanNameL3";
            this.txtChanNameL3.MaxLength = 32;
            this.txtChanNameL3.Size = new System.Drawing.Size(170, 20);
            this.txtChanNameL3.TabIndex = 13;
            // 
            // cbxCurPriL3
            // 
            this.cbxCurPriL3.FormattingEnabled = true;
            this.cbxCurPriL3.Items.AddRange(new object[] {
            "5",
            "10",
            "50",
            "100",
            "250",
            "500",
            "1000"});
            this.cbxCurPriL3.Location = new System.Drawing.Point(240, 86);
            this.cbxCurPriL3.Name = "cbxCurPriL3";
            this.cbxCurPriL3.Size = new System.Drawing.Size(90, 21);
            this.cbxCurPriL3.TabIndex = 14;
            // 
            // cbxCurSecL3
            // 
            this.cbxCurSecL3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurSecL3.FormattingEnabled = true;
            this.cbxCurSecL3.Items.AddRange(new object[] {
            "1",
            "5"});
            this.cbxCurSecL3.Location = new System.Drawing.Point(340, 86);
            this.cbxCurSecL3.Name = "cbxCurSecL3";
            this.cbxCurSecL3.Size = new System.Drawing.Size(90, 21);
            this.cbxCurSecL3.TabIndex = 15;
            // 
            // cbxURefL3
            // 
            this.cbxURefL3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxURefL3.FormattingEnabled = true;
            this.cbxURefL3.Items.AddRange(new object[] {
            "U1",
            "U2",
            "U3",
            "keine"});
            this.cbxURefL3.Location = new System.Drawing.Point(450, 86);
            this.cbxURefL3.Name = "cbxURefL3";
            this.cbxURefL3.Size = new System.Drawing.Size(110, 21);
            this.cbxURefL3.TabIndex = 16;
            // 
            // lblChanL4
            // 
            this.lblChanL4.AutoSize = true;
            this.lblChanL4.Location = new System.Drawing.Point(6, 114);
            this.lblChanL4.Name = "lblChanL4";
            this.lblChanL4.Text = "Kanal 4";
            // 
            // txtChanNameL4
            // 
            this.txtChanNameL4.Location = new System.Drawing.Point(60, 111);
            this.txtChanNameL4.Name = "txtChanNameL4";
            this.txtChanNameL4.MaxLength = 32;
            this.txtChanNameL4.Size = new System.Drawing.Size(170, 20);
            this.txtChanNameL4.TabIndex = 17;
            // 
            // cbxCurPriL4
            // 
            this.cbxCurPriL4.FormattingEnabled = true;
            this.cbxCurPriL4.Items.AddRange(new object[] {
            "5",
            "10",
            "50",
            "100",
            "250",
            "500",
            "1000"});
            this.cbxCurPriL4.Location = new System.Drawing.Point(240, 111);
            this.cbxCurPriL4.Name = "cbxCurPriL4";
            this.cbxCurPriL4.Size = new System.Drawing.Size(90, 21);
            this.cbxCurPriL4.TabIndex = 18;
            // 
            // cbxCurSecL4
            // 
            this.cbxCurSecL4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCurSecL4.FormattingEnabled = true;
            this.cbxCurSecL4.Items.AddRange(new object[] {
            "1",
            "5"});
            this.cbxCurSecL4.Location = new System.Drawing.Point(340, 111);
            this.cbxCurSecL4.Name = "cbxCurSecL4";
            this.cbxCurSecL4.Size = new System.Drawing.Size(90, 21);
            this.cbxCurSecL4.TabIndex = 19;
            // 
            // cbxURefL4
            // 
            this.cbxURefL4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxURefL4.FormattingEnabled = true;
            this.cbxURefL4.Items.AddRange(new object[] {
            "U1",
            "U2",
            "U3",
            "keine"});
            this.cbxURefL4.Location = new System.Drawing.Point(450, 111);
            this.cbxURefL4.Name = "cbxURefL4";
            this.cbxURefL4.Size = new System.Drawing.Size(110, 21);
            this.cbxURefL4.TabIndex = 20;
            // 
            // lblLimitMax
            // 
            this.lblLimitMax.AutoSize = true;
            this.lblLimitMax.Location = new System.Drawing.Point(117, 16);
            this.lblLimitMax.Name = "lblLimitMax";
            this.lblLimitMax.Text = "Max";
            // 
            // lblLimitMin
            // 
            this.lblLimitMin.AutoSize = true;
            this.lblLimitMin.Location = new System.Drawing.Point(207, 16);
            this.lblLimitMin.Name = "lblLimitMin";
            this.lblLimitMin.Text = "Min";
            // 
            // lblLimitHyst
            // 
            this.lblLimitHyst.AutoSize = true;
            this.lblLimitHyst.Location = new System.Drawing.Point(297, 16);
            this.lblLimitHyst.Name = "lblLimitHyst";
            this.lblLimitHyst.Text = "Hysterese";
            // 
            // lblCurLimitL1
            // 
            this.lblCurLimitL1.AutoSize = true;
            this.lblCurLimitL1.Location = new System.Drawing.Point(6, 35);
            this.lblCurLimitL1.Name = "lblCurLimitL1";
            this.lblCurLimitL1.Text = "Strom L1";
            // 
            // txtCurLimitMaxL1
            // 
            this.txtCurLimitMaxL1.Location = new System.Drawing.Point(120, 32);
            this.txtCurLimitMaxL1.Name = "txtCurLimitMaxL1";
            this.txtCurLimitMaxL1.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMaxL1.TabIndex = 21;
            // 
            // txtCurLimitMinL1
            // 
            this.txtCurLimitMinL1.Location = new System.Drawing.Point(210, 32);
            this.txtCurLimitMinL1.Name = "txtCurLimitMinL1";
            this.txtCurLimitMinL1.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMinL1.TabIndex = 22;
            // 
            // txtCurLimitHystL1
            // 
            this.txtCurLimitHystL1.Location = new System.Drawing.Point(300, 32);
            this.txtCurLimitHystL1.Name = "txtCurLimitHystL1";
            this.txtCurLimitHystL1.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitHystL1.TabIndex = 23;
            // 
            // lblCurLimitL2
            // 
            this.lblCurLimitL2.AutoSize = true;
            this.lblCurLimitL2.Location = new System.Drawing.Point(6, 57);
            this.lblCurLimitL2.Name = "lblCurLimitL2";
            this.lblCurLimitL2.Text = "Strom L2";
            // 
            // txtCurLimitMaxL2
            // 
            this.txtCurLimitMaxL2.Location = new System.Drawing.Point(120, 54);
            this.txtCurLimitMaxL2.Name = "txtCurLimitMaxL2";
            this.txtCurLimitMaxL2.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMaxL2.TabIndex = 24;
            // 
            // txtCurLimitMinL2
            // 
            this.txtCurLimitMinL2.Location = new System.Drawing.Point(210, 54);
            this.txtCurLimitMinL2.Name = "txtCurLimitMinL2";
            this.txtCurLimitMinL2.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMinL2.TabIndex = 25;
            // 
            // txtCurLimitHystL2
            // 
            this.txtCurLimitHystL2.Location = new System.Drawing.Point(300, 54);
            this.txtCurLimitHystL2.Name = "txtCurLimitHystL2";
            this.txtCurLimitHystL2.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitHystL2.TabIndex = 26;
            // 
            // lblCurLimitL3
            // 
            this.lblCurLimitL3.AutoSize = true;
            this.lblCurLimitL3.Location = new System.Drawing.Point(6, 79);
            this.lblCurLimitL3.Name = "lblCurLimitL3";
            this.lblCurLimitL3.Text = "Strom L3";
            // 
            // txtCurLimitMaxL3
            // 
            this.txtCurLimitMaxL3.Location = new System.Drawing.Point(120, 76);
            this.txtCurLimitMaxL3.Name = "txtCurLimitMaxL3";
            this.txtCurLimitMaxL3.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMaxL3.TabIndex = 27;
            // 
            // txtCurLimitMinL3
            // 
            this.txtCurLimitMinL3.Location = new System.Drawing.Point(210, 76);
            this.txtCurLimitMinL3.Name = "txtCurLimitMinL3";
            this.txtCurLimitMinL3.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMinL3.TabIndex = 28;
            // 
            // txtCurLimitHystL3
            // 
            this.txtCurLimitHystL3.Location = new System.Drawing.Point(300, 76);
            this.txtCurLimitHystL3.Name = "txtCurLimitHystL3";
            this.txtCurLimitHystL3.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitHystL3.TabIndex = 29;
            // 
            // lblCurLimitL4
            // 
            this.lblCurLimitL4.AutoSize = true;
            this.lblCurLimitL4.Location = new System.Drawing.Point(6, 101);
            this.lblCurLimitL4.Name = "lblCurLimitL4";
            this.lblCurLimitL4.Text = "Strom L4";
            // 
            // txtCurLimitMaxL4
            // 
            this.txtCurLimitMaxL4.Location = new System.Drawing.Point(120, 98);
            this.txtCurLimitMaxL4.Name = "txtCurLimitMaxL4";
            this.txtCurLimitMaxL4.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMaxL4.TabIndex = 30;
            // 
            // txtCurLimitMinL4
            // 
            this.txtCurLimitMinL4.Location = new System.Drawing.Point(210, 98);
            this.txtCurLimitMinL4.Name = "txtCurLimitMinL4";
            this.txtCurLimitMinL4.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitMinL4.TabIndex = 31;
            // 
            // txtCurLimitHystL4
            // 
            this.txtCurLimitHystL4.Location = new System.Drawing.Point(300, 98);
            this.txtCurLimitHystL4.Name = "txtCurLimitHystL4";
            this.txtCurLimitHystL4.Size = new System.Drawing.Size(80, 20);
            this.txtCurLimitHystL4.TabIndex = 32;
            // 
            // lblVolLimitL1
            // 
            this.lblVolLimitL1.AutoSize = true;
            this.lblVolLimitL1.Location = new System.Drawing.Point(6, 123);
            this.lblVolLimitL1.Name = "lblVolLimitL1";
            this.lblVolLimitL1.Text = "Spannung L1";
            // 
            // txtVolLimitMaxL1
            // 
            this.txtVolLimitMaxL1.Location = new System.Drawing.Point(120, 120);
            this.txtVolLimitMaxL1.Name = "txtVolLimitMaxL1";
            this.txtVolLimitMaxL1.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitMaxL1.TabIndex = 33;
            // 
            // txtVolLimitMinL1
            // 
            this.txtVolLimitMinL1.Location = new System.Drawing.Point(210, 120);
            this.txtVolLimitMinL1.Name = "txtVolLimitMinL1";
            this.txtVolLimitMinL1.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitMinL1.TabIndex = 34;
            // 
            // txtVolLimitHystL1
            // 
            this.txtVolLimitHystL1.Location = new System.Drawing.Point(300, 120);
            this.txtVolLimitHystL1.Name = "txtVolLimitHystL1";
            this.txtVolLimitHystL1.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitHystL1.TabIndex = 35;
            // 
            // lblVolLimitL2
            // 
            this.lblVolLimitL2.AutoSize = true;
            this.lblVolLimitL2.Location = new System.Drawing.Point(6, 145);
            this.lblVolLimitL2.Name = "lblVolLimitL2";
            this.lblVolLimitL2.Text = "Spannung L2";
            // 
            // txtVolLimitMaxL2
            // 
            this.txtVolLimitMaxL2.Location = new System.Drawing.Point(120, 142);
            this.txtVolLimitMaxL2.Name = "txtVolLimitMaxL2";
            this.txtVolLimitMaxL2.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitMaxL2.TabIndex = 36;
            // 
            // txtVolLimitMinL2
            // 
            this.txtVolLimitMinL2.Location = new System.Drawing.Point(210, 142);
            this.txtVolLimitMinL2.Name = "txtVolLimitMinL2";
            this.txtVolLimitMinL2.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitMinL2.TabIndex = 37;
            // 
            // txtVolLimitHystL2
            // 
            this.txtVolLimitHystL2.Location = new System.Drawing.Point(300, 142);
            this.txtVolLimitHystL2.Name = "txtVolLimitHystL2";
            this.txtVolLimitHystL2.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitHystL2.TabIndex = 38;
            // 
            // lblVolLimitL3
            // 
            this.lblVolLimitL3.AutoSize = true;
            this.lblVolLimitL3.Location = new System.Drawing.Point(6, 167);
            this.lblVolLimitL3.Name = "lblVolLimitL3";
            this.lblVolLimitL3.Text = "Spannung L3";
            // 
            // txtVolLimitMaxL3
            // 
            this.txtVolLimitMaxL3.Location = new System.Drawing.Point(120, 164);
            this.txtVolLimitMaxL3.Name = "txtVolLimitMaxL3";
            this.txtVolLimitMaxL3.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitMaxL3.TabIndex = 39;
            // 
            // txtVolLimitMinL3
            // 
            this.txtVolLimitMinL3.Location = new System.Drawing.Point(210, 164);
            this.txtVolLimitMinL3.Name = "txtVolLimitMinL3";
            this.txtVolLimitMinL3.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitMinL3.TabIndex = 40;
            // 
            // txtVolLimitHystL3
            // 
            this.txtVolLimitHystL3.Location = new System.Drawing.Point(300, 164);
            this.txtVolLimitHystL3.Name = "txtVolLimitHystL3";
            this.txtVolLimitHystL3.Size = new System.Drawing.Size(80, 20);
            this.txtVolLimitHystL3.TabIndex = 41;
            // 
            // lblTempLimit
            // 
            this.lblTempLimit.AutoSize = true;
            this.lblTempLimit.Location = new System.Drawing.Point(6, 189);
            this.lblTempLimit.Name = "lblTempLimit";
            this.lblTempLimit.Text = "Temperatur";
            // 
            // txtTempLimitMax
            // 
            this.txtTempLimitMax.Location = new System.Drawing.Point(120, 186);
            this.txtTempLimitMax.Name = "txtTempLimitMax";
            this.txtTempLimitMax.Size = new System.Drawing.Size(80, 20);
            this.txtTempLimitMax.TabIndex = 42;
            // 
            // txtTempLimitMin
            // 
            this.txtTempLimitMin.Location = new System.Drawing.Point(210, 186);
            this.txtTempLimitMin.Name = "txtTempLimitMin";
            this.txtTempLimitMin.Size = new System.Drawing.Size(80, 20);
            this.txtTempLimitMin.TabIndex = 43;
            // 
            // txtTempLimitHyst
            // 
            this.txtTempLimitHyst.Location = new System.Drawing.Point(300, 186);
            this.txtTempLimitHyst.Name = "txtTempLimitHyst";
            this.txtTempLimitHyst.Size = new System.Drawing.Size(80, 20);
            this.txtTempLimitHyst.TabIndex = 44;
            // 
            // lblAverageTime
            // 
            this.lblAverageTime.AutoSize = true;
            this.lblAverageTime.Location = new System.Drawing.Point(6, 22);
            this.lblAverageTime.Name = "lblAverageTime";
            this.lblAverageTime.Text = "Mittelungszeit";
            // 
            // nudAverageTime
            // 
            this.nudAverageTime.Location = new System.Drawing.Point(110, 19);
            this.nudAverageTime.Name = "nudAverageTime";
            this.nudAverageTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAverageTime.Size = new System.Drawing.Size(80, 20);
            this.nudAverageTime.TabIndex = 45;
            this.nudAverageTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkI
            // 
            this.chkI.AutoSize = true;
            this.chkI.Location = new System.Drawing.Point(9, 45);
            this.chkI.Name = "chkI";
            this.chkI.TabIndex = 46;
            this.chkI.Text = "Strom";
            this.chkI.UseVisualStyleBackColor = true;
            // 
            // chkU
            // 
            this.chkU.AutoSize = true;
            this.chkU.Location = new System.Drawing.Point(121, 45);
            this.chkU.Name = "chkU";
            this.chkU.TabIndex = 47;
            this.chkU.Text = "Spannung";
            this.chkU.UseVisualStyleBackColor = true;
            // 
            // chkP
            // 
            this.chkP.AutoSize = true;
            this.chkP.Location = new System.Drawing.Point(233, 45);
            this.chkP.Name = "chkP";
            this.chkP.TabIndex = 48;
            this.chkP.Text = "Wirkleistung";
            this.chkP.UseVisualStyleBackColor = true;
            // 
            // chkQ
            // 
            this.chkQ.AutoSize = true;
            this.chkQ.Location = new System.Drawing.Point(345, 45);
            this.chkQ.Name = "chkQ";
            this.chkQ.TabIndex = 49;
            this.chkQ.Text = "Blindleistung";
            this.chkQ.UseVisualStyleBackColor = true;
            // 
            // chkS
            // 
            this.chkS.AutoSize = true;
            this.chkS.Location = new System.Drawing.Point(457, 45);
            this.chkS.Name = "chkS";
            this.chkS.TabIndex = 50;
            this.chkS.Text = "Scheinleistung";
            this.chkS.UseVisualStyleBackColor = true;
            // 
            // chkCosPhi
            // 
            this.chkCosPhi.AutoSize = true;
            this.chkCosPhi.Location = new System.Drawing.Point(9, 65);
            this.chkCosPhi.Name = "chkCosPhi";
            this.chkCosPhi.TabIndex = 51;
            this.chkCosPhi.Text = "cos phi";
            this.chkCosPhi.UseVisualStyleBackColor = true;
            // 
            // chkW
            // 
            this.chkW.AutoSize = true;
            this.chkW.Location = new System.Drawing.Point(121, 65);
            this.chkW.Name = "chkW";
            this.chkW.TabIndex = 52;
            this.chkW.Text = "Energie";
            this.chkW.UseVisualStyleBackColor = true;
            // 
            // chkCounter
            // 
            this.chkCounter.AutoSize = true;
            this.chkCounter.Location = new System.Drawing.Point(233, 65);
            this.chkCounter.Name = "chkCounter";
            this.chkCounter.TabIndex = 53;
            this.chkCounter.Text = "Zähler";
            this.chkCounter.UseVisualStyleBackColor = true;
            // 
            // chkEvent
            // 
            this.chkEvent.AutoSize = true;
            this.chkEvent.Location = new System.Drawing.Point(345, 65);
            this.chkEvent.Name = "chkEvent";
            this.chkEvent.TabIndex = 54;
            this.chkEvent.Text = "Ereignisse";
            this.chkEvent.UseVisualStyleBackColor = true;
            // 
            // chkTemp
            // 
            this.chkTemp.AutoSize = true;
            this.chkTemp.Location = new System.Drawing.Point(457, 65);
            this.chkTemp.Name = "chkTemp";
            this.chkTemp.TabIndex = 55;
            this.chkTemp.Text = "Temperatur";
            this.chkTemp.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(3, 510);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(120, 23);
            this.btnRead.TabIndex = 56;
            this.btnRead.Text = "lesen";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Enabled = false;
            this.btnWrite.Location = new System.Drawing.Point(129, 510);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(120, 23);
            this.btnWrite.TabIndex = 57;
            this.btnWrite.Text = "schreiben";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // UCModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpModule);
            this.Controls.Add(this.grpChannels);
            this.Controls.Add(this.grpLimits);
            this.Controls.Add(this.grpLogging);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Name = "UCModule";
            this.Size = new System.Drawing.Size(583, 539);
            this.grpModule.ResumeLayout(false);
            this.grpModule.PerformLayout();
            this.grpChannels.ResumeLayout(false);
            this.grpChannels.PerformLayout();
            this.grpLimits.ResumeLayout(false);
            this.grpLimits.PerformLayout();
            this.grpLogging.ResumeLayout(false);
            this.grpLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAverageTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpModule;
        private System.Windows.Forms.GroupBox grpChannels;
        private System.Windows.Forms.GroupBox grpLimits;
        private System.Windows.Forms.GroupBox grpLogging;
        private System.Windows.Forms.Label lblModName;
        public System.Windows.Forms.TextBox txtModName;
        private System.Windows.Forms.Label lblChanName;
        private System.Windows.Forms.Label lblCurPri;
        private System.Windows.Forms.Label lblCurSec;
        private System.Windows.Forms.Label lblURef;
        private System.Windows.Forms.Label lblChanL1;
        public System.Windows.Forms.TextBox txtChanNameL1;
        public System.Windows.Forms.ComboBox cbxCurPriL1;
        public System.Windows.Forms.ComboBox cbxCurSecL1;
        public System.Windows.Forms.ComboBox cbxURefL1;
        private System.Windows.Forms.Label lblChanL2;
        public System.Windows.Forms.TextBox txtChanNameL2;
        public System.Windows.Forms.ComboBox cbxCurPriL2;
        public System.Windows.Forms.ComboBox cbxCurSecL2;
        public System.Windows.Forms.ComboBox cbxURefL2;
        private System.Windows.Forms.Label lblChanL3;
        public System.Windows.Forms.TextBox txtChanNameL3;
        public System.Windows.Forms.ComboBox cbxCurPriL3;
        public System.Windows.Forms.ComboBox cbxCurSecL3;
        public System.Windows.Forms.ComboBox cbxURefL3;
        private System.Windows.Forms.Label lblChanL4;
        public System.Windows.Forms.TextBox txtChanNameL4;
        public System.Windows.Forms.ComboBox cbxCurPriL4;
        public System.Windows.Forms.ComboBox cbxCurSecL4;
        public System.Windows.Forms.ComboBox cbxURefL4;
        private System.Windows.Forms.Label lblLimitMax;
        private System.Windows.Forms.Label lblLimitMin;
        private System.Windows.Forms.Label lblLimitHyst;
        private System.Windows.Forms.Label lblCurLimitL1;
        public System.Windows.Forms.TextBox txtCurLimitMaxL1;
        public System.Windows.Forms.TextBox txtCurLimitMinL1;
        public System.Windows.Forms.TextBox txtCurLimitHystL1;
        private System.Windows.Forms.Label lblCurLimitL2;
        public System.Windows.Forms.TextBox txtCurLimitMaxL2;
        public System.Windows.Forms.TextBox txtCurLimitMinL2;
        public System.Windows.Forms.TextBox txtCurLimitHystL2;
        private System.Windows.Forms.Label lblCurLimitL3;
        public System.Windows.Forms.TextBox txtCurLimitMaxL3;
        public System.Windows.Forms.TextBox txtCurLimitMinL3;
        public System.Windows.Forms.TextBox txtCurLimitHystL3;
        private System.Windows.Forms.Label lblCurLimitL4;
        public System.Windows.Forms.TextBox txtCurLimitMaxL4;
        public System.Windows.Forms.TextBox txtCurLimitMinL4;
        public System.Windows.Forms.TextBox txtCurLimitHystL4;
        private System.Windows.Forms.Label lblVolLimitL1;
        public System.Windows.Forms.TextBox txtVolLimitMaxL1;
        public System.Windows.Forms.TextBox txtVolLimitMinL1;
        public System.Windows.Forms.TextBox txtVolLimitHystL1;
        private System.Windows.Forms.Label lblVolLimitL2;
        public System.Windows.Forms.TextBox txtVolLimitMaxL2;
        public System.Windows.Forms.TextBox txtVolLimitMinL2;
        public System.Windows.Forms.TextBox txtVolLimitHystL2;
        private System.Windows.Forms.Label lblVolLimitL3;
        public System.Windows.Forms.TextBox txtVolLimitMaxL3;
        public System.Windows.Forms.TextBox txtVolLimitMinL3;
        public System.Windows.Forms.TextBox txtVolLimitHystL3;
        private System.Windows.Forms.Label lblTempLimit;
        public System.Windows.Forms.TextBox txtTempLimitMax;
        public System.Windows.Forms.TextBox txtTempLimitMin;
        public System.Windows.Forms.TextBox txtTempLimitHyst;
        private System.Windows.Forms.Label lblAverageTime;
        public System.Windows.Forms.NumericUpDown nudAverageTime;
        public System.Windows.Forms.CheckBox chkI;
        public System.Windows.Forms.CheckBox chkU;
        public System.Windows.Forms.CheckBox chkP;
        public System.Windows.Forms.CheckBox chkQ;
        public System.Windows.Forms.CheckBox chkS;
        public System.Windows.Forms.CheckBox chkCosPhi;
        public System.Windows.Forms.CheckBox chkW;
        public System.Windows.Forms.CheckBox chkCounter;
        public System.Windows.Forms.CheckBox chkEvent;
        public System.Windows.Forms.CheckBox chkTemp;
        public System.Windows.Forms.Button btnRead;
        public System.Windows.Forms.Button btnWrite;
    }
}
