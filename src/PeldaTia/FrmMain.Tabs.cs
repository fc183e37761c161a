/*
 * Moves settings between the main window's tabs and three destinations: a connected device over
 * Modbus RTU or TCP, XML configuration files, and the simulation and diagnostics commands. Which
 * transport a device call uses is decided each time from the visible connection group (grpModRTU
 * or grpModTCP), while ChangeConfigMode switches those groups and the file mode. The shared
 * peldatiaValues snapshot is filled by peldatia.GetPeldaTiaValues, edited from the controls and
 * handed back with SetPeldaTiaValues before a put or setup call. For files, the Tab…ToXml methods
 * fill peldatiaXmlSetting before peldatiaXml.Save, and the XmlToTab… methods read it back after
 * peldatiaXml.Load. Most device calls are wrapped so that any exception ends in
 * errorModbusConnection instead of leaving the handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using CyleTo;

namespace PeldaTia
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Copies one module control into its XML record as text, with no number parsing, so this
        /// step cannot fail on bad input. SaveConfigFile calls it once for each of the three
        /// modules, whether or not the device type shows modules B and C.
        /// </summary>
        private void TabModuleToXml(UCModule ucmodule, ref Module settings, bool ct)
        {
            // Names are URI-escaped so spaces and other reserved characters survive the file; for
            // example "Hall 1" is stored as "Hall%201". XmlToTabModule reverses this with
            // Uri.UnescapeDataString.
            settings.MODULE_NAME = Uri.EscapeUriString(ucmodule.txtModName.Text);
            settings.C1_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL1.Text);
            settings.C2_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL2.Text);
            settings.C3_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL3.Text);
            settings.C4_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL4.Text);

            // With ct false, as for a master file, the transformer fields are not touched, so they
            // keep whatever the record already held from the last load or save.
            if (ct)
            {
                settings.I1_PRI = ucmodule.cbxCurPriL1.Text;
                settings.I2_PRI = ucmodule.cbxCurPriL2.Text;
                settings.I3_PRI = ucmodule.cbxCurPriL3.Text;
                settings.I4_PRI = ucmodule.cbxCurPriL4.Text;

                // SelectedItem is an object and may be null when nothing is selected;
                // Convert.ToString then yields an empty string rather than throwing.
                settings.I1_SEC = Convert.ToString(ucmodule.cbxCurSecL1.SelectedItem);
                settings.I2_SEC = Convert.ToString(ucmodule.cbxCurSecL2.SelectedItem);
                settings.I3_SEC = Convert.ToString(ucmodule.cbxCurSecL3.SelectedItem);
                settings.I4_SEC = Convert.ToString(ucmodule.cbxCurSecL4.SelectedItem);
            }

            // The reference is stored as its combo index translated to text, so index 2 becomes
            // "U3" and no selection (-1) becomes an empty string.
            settings.C1_UREF = GetURefText(ucmodule.cbxURefL1.SelectedIndex);
            settings.C2_UREF = GetURefText(ucmodule.cbxURefL2.SelectedIndex);
            settings.C3_UREF = GetURefText(ucmodule.cbxURefL3.SelectedIndex);
            settings.C4_UREF = GetURefText(ucmodule.cbxURefL4.SelectedIndex);

            // The numeric box's decimal value is written as its plain string form, for example 15
            // becomes "15".
            settings.AVG_TIME = Convert.ToString(ucmodule.nudAverageTime.Value);
            settings.I_LOG = BooleanToString(ucmodule.chkI.Checked);
            settings.U_LOG = BooleanToString(ucmodule.chkU.Checked);
            settings.P_LOG = BooleanToString(ucmodule.chkP.Checked);
            settings.Q_LOG = BooleanToString(ucmodule.chkQ.Checked);
            settings.S_LOG = BooleanToString(ucmodule.chkS.Checked);
            settings.PF_LOG = BooleanToString(ucmodule.chkCosPhi.Checked);
            settings.ENERGY_LOG = BooleanToString(ucmodule.chkW.Checked);
            settings.COUNTER_LOG = BooleanToString(ucmodule.chkCounter.Checked);
            settings.EVENT_LOG = BooleanToString(ucmodule.chkEvent.Checked);
            settings.TEMPERATUR_LOG = BooleanToString(ucmodule.chkTemp.Checked);
            // Both temperature fields receive the same flag; XmlToTabModule reads back only
            // TEMPERATURE_LOG.
            settings.TEMPERATURE_LOG = BooleanToString(ucmodule.chkTemp.Checked);

            // Limits go into the file exactly as typed, so a non-numeric value is saved as is and
            // only fails later when WriteModuleValues converts it for the device.
            settings.I1_HILIMIT = ucmodule.txtCurLimitMaxL1.Text;
            settings.I1_LOLIMIT = ucmodule.txtCurLimitMinL1.Text;
            settings.I1_HYST = ucmodule.txtCurLimitHystL1.Text;
            settings.I2_HILIMIT = ucmodule.txtCurLimitMaxL2.Text;
            settings.I2_LOLIMIT = ucmodule.txtCurLimitMinL2.Text;
            settings.I2_HYST = ucmodule.txtCurLimitHystL2.Text;
            settings.I3_HILIMIT = ucmodule.txtCurLimitMaxL3.Text;
            settings.I3_LOLIMIT = ucmodule.txtCurLimitMinL3.Text;
            settings.I3_HYST = ucmodule.txtCurLimitHystL3.Text;
            settings.I4_HILIMIT = ucmodule.txtCurLimitMaxL4.Text;
            settings.I4_LOLIMIT = ucmodule.txtCurLimitMinL4.Text;
            settings.I4_HYST = ucmodule.txtCurLimitHystL4.Text;
            settings.U1_HILIMIT = ucmodule.txtVolLimitMaxL1.Text;
            settings.U1_LOLIMIT = ucmodule.txtVolLimitMinL1.Text;
            settings.U1_HYST = ucmodule.txtVolLimitHystL1.Text;
            settings.U2_HILIMIT = ucmodule.txtVolLimitMaxL2.Text;
            settings.U2_LOLIMIT = ucmodule.txtVolLimitMinL2.Text;
            settings.U2_HYST = ucmodule.txtVolLimitHystL2.Text;
            settings.U3_HILIMIT = ucmodule.txtVolLimitMaxL3.Text;
            settings.U3_LOLIMIT = ucmodule.txtVolLimitMinL3.Text;
            settings.U3_HYST = ucmodule.txtVolLimitHystL3.Text;
            settings.TEMP_HILIMIT = ucmodule.txtTempLimitMax.Text;
            settings.TEMP_LOLIMIT = ucmodule.txtTempLimitMin.Text;
            settings.TEMP_HYST = ucmodule.txtTempLimitHyst.Text;
        }

        /// <summary>
        /// Maps a stored reference text back to the combo index used by the four cbxURef boxes; any
        /// text not listed, including an empty string or null, falls back to 0, the same as "U1".
        /// </summary>
        private int GetCbxURefIndex(string uRef)
        {
            int index = 0;
            switch (uRef)
            {
                case "U1":
                    index = 0;
                    break;
                case "U2":
                    index = 1;
                    break;
                case "U3":
                    index = 2;
                    break;
                case "NO":
                    index = 3;
                    break;
            }
            return index;
        }

        /// <summary>
        /// The inverse of GetCbxURefIndex for indices 0 to 3; any other index, such as -1 for no
        /// selection, gives an empty string. Reading that back through GetCbxURefIndex yields index
        /// 0, so an empty selection returns as "U1".
        /// </summary>
        private string GetURefText(int index)
        {
            string text = "";
            switch (index)
            {
                case 0:
                    text = "U1";
                    break;
                case 1:
                    text = "U2";
                    break;
                case 2:
                    text = "U3";
                    break;
                case 3:
                    text = "NO";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Only "1" gives true; "0", null, an empty string and every other text give false, so a
        /// missing flag in a file loads as unchecked.
        /// </summary>
        private bool StringToBoolean(string text)
        {
            switch (text)
            {
                case "0":
                    return false;
                case "1":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Produces the "0"/"1" form that StringToBoolean reads back.
        /// </summary>
        private string BooleanToString(bool boolean)
        {
            string text = "";
            if (!boolean)
            {
                text = "0";
                return text;
            }
            text = "1";
            return text;
        }

        /// <summary>
        /// Loads a file onto a connected device's tabs: OpenConfigFile(false) keeps the device
        /// type, address and transformer ratios as read and unlocks the module tabs for writing.
        /// </summary>
        private void btnOpenModValues_Click(object sender, EventArgs e)
        {
            OpenConfigFile(false);
        }

        /// <summary>
        /// Toggles simulation for module 1; flagDemoA records the state that was last requested and
        /// decides whether this click switches it off or on.
        /// </summary>
        private void btnSimuActivationA_Click(object sender, EventArgs e)
        {
            try
            {
                // If DemoModus throws, the flag and the button text stay as they were, because
                // both are changed only after the call returns.
                if (flagDemoA)
                {
                    // Neither branch runs in file mode, where both connection groups are hidden;
                    // the flag and the text still flip in that case.
                    if (grpModRTU.Visible)
                        peldatia.DemoModus(ref mbrtu, 1, false);
                    else if (grpModTCP.Visible)
                        peldatia.DemoModus(ref mbtcp, 1, false);

                    btnSimuActivationA.Text = "Simulation aktivieren";
                    flagDemoA = false;
                }
                else
                {
                    if (grpModRTU.Visible)
                        peldatia.DemoModus(ref mbrtu, 1, true);
                    else if (grpModTCP.Visible)
                        peldatia.DemoModus(ref mbtcp, 1, true);

                    flagDemoA = true;
                    btnSimuActivationA.Text = "Simulation deaktivieren";
                }

                // The new state is stored in the device's non-volatile memory on every click; an
                // exception here comes after the flag has already flipped.
                if (grpModRTU.Visible)
                    peldatia.StoreSettingsNVM(ref mbrtu);
                else if (grpModTCP.Visible)
                    peldatia.StoreSettingsNVM(ref mbtcp);
            }
            catch (Exception ex)
            {
                // Any failure from either call is reported through errorModbusConnection instead
                // of leaving the handler.
                errorModbusConnection(ex.Message);
            }
        }
        /// <summary>
        /// Same toggle as for A, for module 2 and with its own flag flagDemoB.
        /// </summary>
        private void btnSimuActivationB_Click(object sender, EventArgs e)
        {
            try
            {
                if (flagDemoB)
                {
                    if (grpModRTU.Visible)
                        peldatia.DemoModus(ref mbrtu, 2, false);
                    else if (grpModTCP.Visible)
                        peldatia.DemoModus(ref mbtcp, 2, false);

                    btnSimuActivationB.Text = "Simulation aktivieren";
                    flagDemoB = false;
                }
                else
                {
                    if (grpModRTU.Visible)
                        peldatia.DemoModus(ref mbrtu, 2, true);
                    else if (grpModTCP.Visible)
                        peldatia.DemoModus(ref mbtcp, 2, true);

                    flagDemoB = true;
                    btnSimuActivationB.Text = "Simulation deaktivieren";
                }

                if (grpModRTU.Visible)
                    peldatia.StoreSettingsNVM(ref mbrtu);
                else if (grpModTCP.Visible)
                    peldatia.StoreSettingsNVM(ref mbtcp);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }
        /// <summary>
        /// Same toggle as for A, for module 3 and with its own flag flagDemoC.
        /// </summary>
        private void btnSimuActivationC_Click(object sender, EventArgs e)
        {
            try
            {
                if (flagDemoC)
                {
                    if (grpModRTU.Visible)
                        peldatia.DemoModus(ref mbrtu, 3, false);
                    else if (grpModTCP.Visible)
                        peldatia.DemoModus(ref mbtcp, 3, false);

                    btnSimuActivationC.Text = "Simulation aktivieren";
                    flagDemoC = false;
                }
                else
                {
                    if (grpModRTU.Visible)
                        peldatia.DemoModus(ref mbrtu, 3, true);
                    else if (grpModTCP.Visible)
                        peldatia.DemoModus(ref mbtcp, 3, true);

                    flagDemoC = true;
                    btnSimuActivationC.Text = "Simulation deaktivieren";
                }

                if (grpModRTU.Visible)
                    peldatia.StoreSettingsNVM(ref mbrtu);
                else if (grpModTCP.Visible)
                    peldatia.StoreSettingsNVM(ref mbtcp);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Opens the simulation window for module "A" modally; it receives both connections plus a
        /// transport tag, "rtu" or "tcp", chosen from the visible group.
        /// </summary>
        private void btnSimuTestA_Click(object sender, EventArgs e)
        {
            if (grpModRTU.Visible)
            {
                // ShowDialog blocks until the window closes, so Dispose runs only after the user
                // is done with it; nothing opens in file mode.
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "A", "rtu");
                frmSimulation.ShowDialog();
                frmSimulation.Dispose();
            }
            else if (grpModTCP.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "A", "tcp");
                frmSimulation.ShowDialog();
                frmSimulation.Dispose();
            }
        }

        private void btnSimuTestB_Click(object sender, EventArgs e)
        {
            if (grpModRTU.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "B", "rtu");
                frmSimulation.ShowDialog();
                frmSimulation.Dispose();
            }
            else if (grpModTCP.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "B", "tcp");
                frmSimulation.ShowDialog();
                frmSimulation.Dispose();
            }
        }

        private void btnSimuTestC_Click(object sender, EventArgs e)
        {
            if (grpModRTU.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "C", "rtu");
                frmSimulation.ShowDialog();
                frmSimulation.Dispose();
            }
            else if (grpModTCP.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "C", "tcp");
                frmSimulation.ShowDialog();
                frmSimulation.Dispose();
            }
        }

        /// <summary>
        /// Port and address edits share CheckStatusContent, so Connect reacts to either field.
        /// </summary>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            CheckStatusContent();
        }

        private void txtIpAddress_TextChanged(object sender, EventArgs e)
        {
            CheckStatusContent();
        }

        /// <summary>
        /// Only emptiness is checked: any non-empty port and address enable Connect, and a
        /// malformed address is left for the connect attempt to reject.
        /// </summary>
        private void CheckStatusContent()
        {
            if (txtPort.Text.Length > 0 && txtIpAddress.Text.Length > 0)
                btnStdConnect.Enabled = true;
            else
                btnStdConnect.Enabled = false;
        }

        /// <summary>
        /// Reads the limit block from the device over the RTU connection only, whatever transport
        /// group is shown.
        /// </summary>
        private void btnReadLimits_Click(object sender, EventArgs e)
        {
            try
            {
                peldatia.GetLimits(ref mbrtu);
                // GetLimits fills peldatia's internal values; this call takes a fresh snapshot so
                // the twelve fields below show what was just read.
                peldatiaValues = peldatia.GetPeldaTiaValues();
                txtLimitU1high.Text = Convert.ToString(peldatiaValues.limitValues.volHigh1);
                txtLimitU1highDelay.Text = Convert.ToString(peldatiaValues.limitValues.volHighDelay1);
                txtLimitU2high.Text = Convert.ToString(peldatiaValues.limitValues.volHigh2);
                txtLimitU2highDelay.Text = Convert.ToString(peldatiaValues.limitValues.volHighDelay2);
                txtLimitU1low.Text = Convert.ToString(peldatiaValues.limitValues.volLow1);
                txtLimitU1lowDelay.Text = Convert.ToString(peldatiaValues.limitValues.volLowDelay1);
                txtLimitU2low.Text = Convert.ToString(peldatiaValues.limitValues.volLow2);
                txtLimitU2lowDelay.Text = Convert.ToString(peldatiaValues.limitValues.volLowDelay2);
                txtLimitI1high.Text = Convert.ToString(peldatiaValues.limitValues.curHigh1);
                txtLimitI1highDelay.Text = Convert.ToString(peldatiaValues.limitValues.curHighDelay1);
                txtLimitI2high.Text = Convert.ToString(peldatiaValues.limitValues.curHigh2);
                txtLimitI2highDelay.Text = Convert.ToString(peldatiaValues.limitValues.curHighDelay2);
                // Setting the Text properties may already fire Limits_TextChanged if it is wired;
                // the explicit call makes sure the write button matches the filled fields either
                // way.
                CheckLimitsTextChanged();
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Converts the twelve limit fields into peldatiaValues and sends them over the RTU
        /// connection, then stores them in NVM.
        /// </summary>
        private void btnWriteLimits_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty fields fall back to 0 for a limit and 60 for a delay. Non-numeric text, or
                // a value above 65535, makes Convert.ToUInt16 throw, so nothing is sent and the
                // error is reported.
                peldatiaValues.limitValues.volHigh1 = txtLimitU1high.Text.Equals("") ? (ushort)0 : Convert.ToUInt16(txtLimitU1high.Text);
                peldatiaValues.limitValues.volHighDelay1 = txtLimitU1highDelay.Text.Equals("") ? (ushort)60 : Convert.ToUInt16(txtLimitU1highDelay.Text);
                peldatiaValues.limitValues.volHigh2 = txtLimitU2high.Text.Equals("") ? (ushort)0 : Convert.ToUInt16(txtLimitU2high.Text);
                peldatiaValues.limitValues.volHighDelay2 = txtLimitU2highDelay.Text.Equals("") ? (ushort)60 : Convert.ToUInt16(txtLimitU2highDelay.Text);
                peldatiaValues.limitValues.volLow1 = txtLimitU1low.Text.Equals("") ? (ushort)0 : Convert.ToUInt16(txtLimitU1low.Text);
                peldatiaValues.limitValues.volLowDelay1 = txtLimitU1lowDelay.Text.Equals("") ? (ushort)60 : Convert.ToUInt16(txtLimitU1lowDelay.Text);
                peldatiaValues.limitValues.volLow2 = txtLimitU2low.Text.Equals("") ? (ushort)0 : Convert.ToUInt16(txtLimitU2low.Text);
                peldatiaValues.limitValues.volLowDelay2 = txtLimitU2lowDelay.Text.Equals("") ? (ushort)60 : Convert.ToUInt16(txtLimitU2lowDelay.Text);
                peldatiaValues.limitValues.curHigh1 = txtLimitI1high.Text.Equals("") ? (ushort)0 : Convert.ToUInt16(txtLimitI1high.Text);
                peldatiaValues.limitValues.curHighDelay1 = txtLimitI1highDelay.Text.Equals("") ? (ushort)60 : Convert.ToUInt16(txtLimitI1highDelay.Text);
                peldatiaValues.limitValues.curHigh2 = txtLimitI2high.Text.Equals("") ? (ushort)0 : Convert.ToUInt16(txtLimitI2high.Text);
                peldatiaValues.limitValues.curHighDelay2 = txtLimitI2highDelay.Text.Equals("") ? (ushort)60 : Convert.ToUInt16(txtLimitI2highDelay.Text);

                // The edited snapshot must be handed back before PutLimits, which sends from
                // peldatia's own copy.
                peldatia.SetPeldaTiaValues(peldatiaValues);
                peldatia.PutLimits(ref mbrtu);
                peldatia.StoreSettingsNVM(ref mbrtu);

                // The confirmation appears only after the put and the NVM store have both returned
                // without an exception.
                MessageBox.Show("Werte erfolgreich geschrieben.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// All twelve limit fields share this handler.
        /// </summary>
        private void Limits_TextChanged(object sender, EventArgs e)
        {
            CheckLimitsTextChanged();
        }

        /// <summary>
        /// Enables the write button only when all twelve limit fields are non-empty. Despite its
        /// name, flagEnable is true when at least one field is empty and then disables the button.
        /// </summary>
        private void CheckLimitsTextChanged()
        {
            bool flagEnable = true;

            if (txtLimitU1high.Text != "" &&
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
                txtLimitI2highDelay.Text != "")
            {
                flagEnable = false;
            }

            if (flagEnable)
            {
                btnWriteLimits.Enabled = false;
            }
            else
            {
                btnWriteLimits.Enabled = true;
            }
        }
        /// <summary>
        /// Intercepts one window message to react to ports appearing or disappearing: it drops an
        /// RTU connection and rebuilds the COM port list.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // On this message an open RTU link is closed first, and the UI is reset to the
                // disconnected state with the module tabs removed and the read and write controls
                // disabled.
                case 537:
                    // ModbusRTU.connected is read on the type, not on the mbrtu instance.
                    if (ModbusRTU.connected)
                    {
                        mbrtu.disconnect();
                        btnStdConnect.Text = "verbinden";
                        lblStatusConnection.Image = Properties.Resources.disconnected;
                        lblStatusConnection.Text = "getrennt";
                        btnReadModValues.Enabled = false;
                        tabMain.TabPages.Remove(modA);
                        tabMain.TabPages.Remove(modB);
                        tabMain.TabPages.Remove(modC);
                        CheckControlElements(false);
                    }
                    // The list is rebuilt from scratch, so a port that has vanished disappears and
                    // a new one appears.
                    cbxComPort.Items.Clear();
                    foreach (string portName in SerialPort.GetPortNames())
                        cbxComPort.Items.Add(portName);
                    // When ports exist the first one is preselected and Connect is enabled; with
                    // an empty list Connect is disabled.
                    if (cbxComPort.Items.Count > 0)
                    {
                        btnStdConnect.Enabled = true;
                        cbxComPort.SelectedIndex = 0;
                    }
                    else
                        btnStdConnect.Enabled = false;
                    // Over TCP, Connect follows the address fields instead.
                    if (rdbtnModTCP.Checked)
                        CheckStatusContent();
                    break;
            }
            // Every message, handled here or not, still goes to the base window procedure.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Disposes the designer components and the form, then stops the clock timer and
        /// disconnects the RTU link, unconditionally and only on that transport.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            timeClock.Enabled = false;
            timeClock.Stop();
            mbrtu.disconnect();
        }
        /// <summary>
        /// Stops the clock timer before closing the links, then disconnects each transport only if
        /// its connected flag is set, and lets the base class raise Closed last.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            timeClock.Stop();
            timeClock.Enabled = false;
            if (ModbusRTU.connected)
                mbrtu.disconnect();
            if (ModbusTCP.connected)
                mbtcp.disconnect();
            base.OnClosed(e);
        }

        /// <summary>
        /// The three selections share one handler: the transport that is no longer chosen is
        /// disconnected first, while its group is still the visible one, then the groups follow the
        /// radio buttons. The XML and TCP groups lie outside the window in the Designer and take the
        /// place of the RTU group.
        /// </summary>
        private void rdbtnFileConfig_CheckedChanged(object sender, EventArgs e)
        {
            ChangeConfigMode();
        }

        private void rdbtnModRTU_CheckedChanged(object sender, EventArgs e)
        {
            ChangeConfigMode();
        }

        private void rdbtnModTCP_CheckedChanged(object sender, EventArgs e)
        {
            ChangeConfigMode();
        }

        /// <summary>
        /// Brings connection state, group visibility and tab locks in line with whichever radio
        /// button is now checked. It runs once for each radio button whose state changes, so a
        /// switch usually calls it twice.
        /// </summary>
        private void ChangeConfigMode()
        {
            // Calling the Connect handler while a link is open is expected to disconnect it. This
            // happens before the visibility changes, so that handler still sees the old
            // transport's group.
            if ((ModbusRTU.connected && !rdbtnModRTU.Checked) || (ModbusTCP.connected && !rdbtnModTCP.Checked))
                btnStdConnect_Click(this, EventArgs.Empty);

            // The file and TCP groups are moved onto the RTU group's position so that only the
            // visible one occupies that spot.
            grpFileConfig.Location = grpModRTU.Location;
            grpModTCP.Location = grpModRTU.Location;
            grpFileConfig.Visible = rdbtnFileConfig.Checked;
            grpModRTU.Visible = rdbtnModRTU.Checked;
            grpModTCP.Visible = rdbtnModTCP.Checked;
            grpConnect.Visible = !rdbtnFileConfig.Checked;

            // Without a device every setting is edited by hand, the device type too. With a
            // device the tabs wait for a read.
            EnableTab(tabDevice, rdbtnFileConfig.Checked);
            EnableTabModule(ucModuleA, rdbtnFileConfig.Checked);
            EnableTabModule(ucModuleB, rdbtnFileConfig.Checked);
            EnableTabModule(ucModuleC, rdbtnFileConfig.Checked);
            if (rdbtnFileConfig.Checked)
            {
                CheckDeviceType();
            }
            else
            {
                tabMain.TabPages.Remove(modA);
                tabMain.TabPages.Remove(modB);
                tabMain.TabPages.Remove(modC);
            }

            // RTU can connect only if at least one COM port is listed; TCP depends on the port and
            // address fields.
            if (rdbtnModRTU.Checked)
                btnStdConnect.Enabled = cbxComPort.Items.Count > 0;
            else if (rdbtnModTCP.Checked)
                CheckStatusContent();
        }

        /// <summary>
        /// Both unit id fields land here; the value is used by every following request.
        /// </summary>
        private void nudUnitId_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToByte throws if the box allows values above 255. The snapshot is handed
            // back at once so that peldatia uses the new id.
            peldatiaValues.setupValues.unitId = Convert.ToByte(((NumericUpDown)sender).Value);
            peldatia.SetPeldaTiaValues(peldatiaValues);
        }

        /// <summary>
        /// Lets only digits and control keys such as backspace through.
        /// </summary>
        private void AllowOnlyDigits(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled drops it, so pasted text is not filtered by this handler.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Lets only digits, dots and control keys through.
        /// </summary>
        private void AllowOnlyIpAddress(object sender, KeyPressEventArgs e)
        {
            // Only the characters are filtered; a sequence such as "1..2" passes, and the address
            // format is not checked.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// A change of device type rebuilds the module tabs.
        /// </summary>
        private void cbxMainDevTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckDeviceType();
        }

        /// <summary>
        /// Module A is always shown, right after the device tab; the 12-channel types (index 1 and
        /// 3) add modules B and C.
        /// </summary>
        private void CheckDeviceType()
        {
            // The module tabs go right after the device tab: if tabDevice is at position 0, modA
            // lands at 1 and, for a three-module type, modB at 2 and modC at 3. If tabDevice is
            // absent, IndexOf gives -1 and index 0 is used.
            int index = tabMain.TabPages.IndexOf(tabDevice) + 1;
            // All three are removed before inserting so that repeated calls never add a page
            // twice.
            tabMain.TabPages.Remove(modA);
            tabMain.TabPages.Remove(modB);
            tabMain.TabPages.Remove(modC);
            tabMain.TabPages.Insert(index, modA);
            // Any other selection, including -1 for none, shows module A only.
            if (cbxMainDevTyp.SelectedIndex == 1 || cbxMainDevTyp.SelectedIndex == 3)
            {
                tabMain.TabPages.Insert(index + 1, modB);
                tabMain.TabPages.Insert(index + 2, modC);
            }
        }

        /// <summary>
        /// Sets only the tab's direct children. Nested controls are not touched one by one but
        /// follow their parent's Enabled state in WinForms.
        /// </summary>
        private void EnableTab(TabPage tab, bool enable)
        {
            foreach (Control control in tab.Controls)
                control.Enabled = enable;
        }

        /// <summary>
        /// The settings of a module; its read and write buttons are left as they are.
        /// </summary>
        private void EnableTabModule(UCModule ucmodule, bool enable)
        {
            // Applied to every direct child except btnRead and btnWrite, so reading and writing
            // keep their own enabled state.
            foreach (Control control in ucmodule.Controls)
            {
                if (control != ucmodule.btnRead && control != ucmodule.btnWrite)
                    control.Enabled = enable;
            }
        }

        /// <summary>
        /// What needs a device that has been read: the device tab, writing, opening a
        /// configuration file for it, the clock and the diagnostics. Modules B and C only exist on
        /// devices with three modules.
        /// </summary>
        private void CheckControlElements(bool enable)
        {
            // Called with true after a device has been read and with false when the RTU link drops
            // in WndProc.
            EnableTab(tabDevice, enable);
            btnWriteModValues.Enabled = enable;
            btnOpenModValues.Enabled = enable;
            btnSetClock.Enabled = enable;
            EnableControls(grpModA, enable);
            // Groups B and C are enabled only when enable is true and the read device reports
            // deviceModABC; otherwise they stay disabled even for a connected device.
            EnableControls(grpModB, enable && peldatiaValues.infos.deviceModABC);
            EnableControls(grpModC, enable && peldatiaValues.infos.deviceModABC);
            EnableControls(grpModS, enable);
        }

        /// <summary>
        /// Recurses through the whole control tree, setting every descendant explicitly, unlike
        /// EnableTab, which sets only one level.
        /// </summary>
        private void EnableControls(Control parent, bool enable)
        {
            parent.Enabled = enable;
            foreach (Control control in parent.Controls)
                EnableControls(control, enable);
        }

        /// <summary>
        /// Copies the module's values into the control. The logging bits follow the order of the
        /// check boxes, bit 0 for currents.
        /// </summary>
        private void ReadModuleValues(UCModule ucmodule, ModuleParams module)
        {
            // Shows one module's parameters read from the device. Temperature limits are not set
            // here, so their fields keep their previous text.
            ucmodule.txtModName.Text = module.designModule;
            ucmodule.txtChanNameL1.Text = module.desigChannel_1;
            ucmodule.txtChanNameL2.Text = module.desigChannel_2;
            ucmodule.txtChanNameL3.Text = module.desigChannel_3;
            ucmodule.txtChanNameL4.Text = module.desigChannel_4;

            ucmodule.cbxCurPriL1.Text = Convert.ToString(module.currentPri_1);
            ucmodule.cbxCurPriL2.Text = Convert.ToString(module.currentPri_2);
            ucmodule.cbxCurPriL3.Text = Convert.ToString(module.currentPri_3);
            ucmodule.cbxCurPriL4.Text = Convert.ToString(module.currentPri_4);
            // The secondary value must match an item's text exactly; if it is not in the list,
            // IndexOf returns -1 and the box shows no selection.
            ucmodule.cbxCurSecL1.SelectedIndex = ucmodule.cbxCurSecL1.Items.IndexOf(Convert.ToString(module.currentSec_1));
            ucmodule.cbxCurSecL2.SelectedIndex = ucmodule.cbxCurSecL2.Items.IndexOf(Convert.ToString(module.currentSec_2));
            ucmodule.cbxCurSecL3.SelectedIndex = ucmodule.cbxCurSecL3.Items.IndexOf(Convert.ToString(module.currentSec_3));
            ucmodule.cbxCurSecL4.SelectedIndex = ucmodule.cbxCurSecL4.Items.IndexOf(Convert.ToString(module.currentSec_4));
            // The device's reference value is used directly as the combo index, so it must lie
            // within the box's items or setting SelectedIndex throws ArgumentOutOfRangeException.
            ucmodule.cbxURefL1.SelectedIndex = (int)module.volRef_1;
            ucmodule.cbxURefL2.SelectedIndex = (int)module.volRef_2;
            ucmodule.cbxURefL3.SelectedIndex = (int)module.volRef_3;
            ucmodule.cbxURefL4.SelectedIndex = (int)module.volRef_4;

            // Numbers are shown in their plain decimal text so that WriteModuleValues can parse
            // them back with Convert.ToUInt32.
            ucmodule.txtCurLimitMaxL1.Text = Convert.ToString(module.currentLimitMax_1);
            ucmodule.txtCurLimitMinL1.Text = Convert.ToString(module.currentLimitMin_1);
            ucmodule.txtCurLimitHystL1.Text = Convert.ToString(module.currentLimitHyst_1);
            ucmodule.txtCurLimitMaxL2.Text = Convert.ToString(module.currentLimitMax_2);
            ucmodule.txtCurLimitMinL2.Text = Convert.ToString(module.currentLimitMin_2);
            ucmodule.txtCurLimitHystL2.Text = Convert.ToString(module.currentLimitHyst_2);
            ucmodule.txtCurLimitMaxL3.Text = Convert.ToString(module.currentLimitMax_3);
            ucmodule.txtCurLimitMinL3.Text = Convert.ToString(module.currentLimitMin_3);
            ucmodule.txtCurLimitHystL3.Text = Convert.ToString(module.currentLimitHyst_3);
            ucmodule.txtCurLimitMaxL4.Text = Convert.ToString(module.currentLimitMax_4);
            ucmodule.txtCurLimitMinL4.Text = Convert.ToString(module.currentLimitMin_4);
            ucmodule.txtCurLimitHystL4.Text = Convert.ToString(module.currentLimitHyst_4);
            ucmodule.txtVolLimitMaxL1.Text = Convert.ToString(module.voltageLimitMax_1);
            ucmodule.txtVolLimitMinL1.Text = Convert.ToString(module.voltageLimitMin_1);
            ucmodule.txtVolLimitHystL1.Text = Convert.ToString(module.voltageLimitHyst_1);
            ucmodule.txtVolLimitMaxL2.Text = Convert.ToString(module.voltageLimitMax_2);
            ucmodule.txtVolLimitMinL2.Text = Convert.ToString(module.voltageLimitMin_2);
            ucmodule.txtVolLimitHystL2.Text = Convert.ToString(module.voltageLimitHyst_2);
            ucmodule.txtVolLimitMaxL3.Text = Convert.ToString(module.voltageLimitMax_3);
            ucmodule.txtVolLimitMinL3.Text = Convert.ToString(module.voltageLimitMin_3);
            ucmodule.txtVolLimitHystL3.Text = Convert.ToString(module.voltageLimitHyst_3);

            // Setting Value outside the box's minimum and maximum throws
            // ArgumentOutOfRangeException.
            ucmodule.nudAverageTime.Value = module.averageTime;
            // Each box tests one bit; for example logging 0x0005 checks chkI and chkP and clears
            // the other eight.
            ucmodule.chkI.Checked = (module.logging & 0x0001) != 0;
            ucmodule.chkU.Checked = (module.logging & 0x0002) != 0;
            ucmodule.chkP.Checked = (module.logging & 0x0004) != 0;
            ucmodule.chkQ.Checked = (module.logging & 0x0008) != 0;
            ucmodule.chkS.Checked = (module.logging & 0x0010) != 0;
            ucmodule.chkCosPhi.Checked = (module.logging & 0x0020) != 0;
            ucmodule.chkW.Checked = (module.logging & 0x0040) != 0;
            ucmodule.chkCounter.Checked = (module.logging & 0x0080) != 0;
            ucmodule.chkEvent.Checked = (module.logging & 0x0100) != 0;
            ucmodule.chkTemp.Checked = (module.logging & 0x0200) != 0;
        }

        /// <summary>
        /// The inverse of ReadModuleValues. Text that is not a number throws in Convert, before
        /// anything is sent.
        /// </summary>
        private void WriteModuleValues(UCModule ucmodule, ref ModuleParams module)
        {
            // Fills one module's parameters from its control, ready to be sent to the device.
            // Temperature limits and the transformer names are not sent here.
            module.designModule = ucmodule.txtModName.Text;
            module.desigChannel_1 = ucmodule.txtChanNameL1.Text;
            module.desigChannel_2 = ucmodule.txtChanNameL2.Text;
            module.desigChannel_3 = ucmodule.txtChanNameL3.Text;
            module.desigChannel_4 = ucmodule.txtChanNameL4.Text;

            // Empty text throws FormatException, a minus sign or an overlarge value throws
            // OverflowException, so a half-filled tab cannot be sent.
            module.currentPri_1 = Convert.ToUInt32(ucmodule.cbxCurPriL1.Text);
            module.currentPri_2 = Convert.ToUInt32(ucmodule.cbxCurPriL2.Text);
            module.currentPri_3 = Convert.ToUInt32(ucmodule.cbxCurPriL3.Text);
            module.currentPri_4 = Convert.ToUInt32(ucmodule.cbxCurPriL4.Text);
            module.currentSec_1 = Convert.ToUInt32(ucmodule.cbxCurSecL1.Text);
            module.currentSec_2 = Convert.ToUInt32(ucmodule.cbxCurSecL2.Text);
            module.currentSec_3 = Convert.ToUInt32(ucmodule.cbxCurSecL3.Text);
            module.currentSec_4 = Convert.ToUInt32(ucmodule.cbxCurSecL4.Text);
            // The reference combo index goes to the device as is, mirroring ReadModuleValues.
            module.volRef_1 = (uint)ucmodule.cbxURefL1.SelectedIndex;
            module.volRef_2 = (uint)ucmodule.cbxURefL2.SelectedIndex;
            module.volRef_3 = (uint)ucmodule.cbxURefL3.SelectedIndex;
            module.volRef_4 = (uint)ucmodule.cbxURefL4.SelectedIndex;

            module.currentLimitMax_1 = Convert.ToUInt32(ucmodule.txtCurLimitMaxL1.Text);
            module.currentLimitMin_1 = Convert.ToUInt32(ucmodule.txtCurLimitMinL1.Text);
            module.currentLimitHyst_1 = Convert.ToUInt32(ucmodule.txtCurLimitHystL1.Text);
            module.currentLimitMax_2 = Convert.ToUInt32(ucmodule.txtCurLimitMaxL2.Text);
            module.currentLimitMin_2 = Convert.ToUInt32(ucmodule.txtCurLimitMinL2.Text);
            module.currentLimitHyst_2 = Convert.ToUInt32(ucmodule.txtCurLimitHystL2.Text);
            module.currentLimitMax_3 = Convert.ToUInt32(ucmodule.txtCurLimitMaxL3.Text);
            module.currentLimitMin_3 = Convert.ToUInt32(ucmodule.txtCurLimitMinL3.Text);
            module.currentLimitHyst_3 = Convert.ToUInt32(ucmodule.txtCurLimitHystL3.Text);
            module.currentLimitMax_4 = Convert.ToUInt32(ucmodule.txtCurLimitMaxL4.Text);
            module.currentLimitMin_4 = Convert.ToUInt32(ucmodule.txtCurLimitMinL4.Text);
            module.currentLimitHyst_4 = Convert.ToUInt32(ucmodule.txtCurLimitHystL4.Text);
            module.voltageLimitMax_1 = Convert.ToUInt32(ucmodule.txtVolLimitMaxL1.Text);
            module.voltageLimitMin_1 = Convert.ToUInt32(ucmodule.txtVolLimitMinL1.Text);
            module.voltageLimitHyst_1 = Convert.ToUInt32(ucmodule.txtVolLimitHystL1.Text);
            module.voltageLimitMax_2 = Convert.ToUInt32(ucmodule.txtVolLimitMaxL2.Text);
            module.voltageLimitMin_2 = Convert.ToUInt32(ucmodule.txtVolLimitMinL2.Text);
            module.voltageLimitHyst_2 = Convert.ToUInt32(ucmodule.txtVolLimitHystL2.Text);
            module.voltageLimitMax_3 = Convert.ToUInt32(ucmodule.txtVolLimitMaxL3.Text);
            module.voltageLimitMin_3 = Convert.ToUInt32(ucmodule.txtVolLimitMinL3.Text);
            module.voltageLimitHyst_3 = Convert.ToUInt32(ucmodule.txtVolLimitHystL3.Text);

            // The numeric box's decimal is converted to an unsigned whole number for the device.
            module.averageTime = Convert.ToUInt32(ucmodule.nudAverageTime.Value);
            // ORs one bit per checked box; for example chkI, chkU and chkTemp give 0x0001 | 0x0002
            // | 0x0200 = 0x0203.
            module.logging = (ushort)((ucmodule.chkI.Checked ? 0x0001 : 0) | (ucmodule.chkU.Checked ? 0x0002 : 0) |
                (ucmodule.chkP.Checked ? 0x0004 : 0) | (ucmodule.chkQ.Checked ? 0x0008 : 0) |
                (ucmodule.chkS.Checked ? 0x0010 : 0) | (ucmodule.chkCosPhi.Checked ? 0x0020 : 0) |
                (ucmodule.chkW.Checked ? 0x0040 : 0) | (ucmodule.chkCounter.Checked ? 0x0080 : 0) |
                (ucmodule.chkEvent.Checked ? 0x0100 : 0) | (ucmodule.chkTemp.Checked ? 0x0200 : 0));
        }

        /// <summary>
        /// Sends the device tab: the setup block and the texts, then stores them in NVM. The
        /// fields GetSetup filled and this tab does not show go back as they were read.
        /// </summary>
        private void btnWriteModValues_Click(object sender, EventArgs e)
        {
            // The first delegate copies the tab into the snapshot; the other two send the setup
            // over RTU or TCP, and WriteAndStore decides which one runs.
            WriteAndStore(() =>
            {
                peldatiaValues.texteSystem.deviceName = txtMainDevName.Text;
                peldatiaValues.texteSystem.txtPosFlowDirection = txtMainTxtPos.Text;
                peldatiaValues.texteSystem.txtNegFlowDirection = txtMainTxtNeg.Text;
                // Language and default module are stored as their combo indices.
                peldatiaValues.setupValues.language = cbxMainLanguage.SelectedIndex;
                // The password box must hold a number; otherwise Convert throws before anything is
                // sent.
                peldatiaValues.setupValues.password = Convert.ToUInt32(txtMainPass.Text);
                peldatiaValues.setupValues.priVolL1 = Convert.ToUInt32(cbxMainPriU1.Text);
                peldatiaValues.setupValues.priVolL2 = Convert.ToUInt32(cbxMainPriU2.Text);
                peldatiaValues.setupValues.priVolL3 = Convert.ToUInt32(cbxMainPriU3.Text);
                peldatiaValues.setupValues.secVolL1 = Convert.ToUInt32(cbxMainSecU1.Text);
                peldatiaValues.setupValues.secVolL2 = Convert.ToUInt32(cbxMainSecU2.Text);
                peldatiaValues.setupValues.secVolL3 = Convert.ToUInt32(cbxMainSecU3.Text);
                peldatiaValues.setupValues.timeScreenSaver = Convert.ToInt32(txtMainSSaver.Text);
                peldatiaValues.setupValues.timeOutDefPage = Convert.ToInt32(txtMainTimeDialog.Text);
                peldatiaValues.setupValues.idDefPage = Convert.ToInt32(txtMainDefPage.Text);
                peldatiaValues.setupValues.moduleDefPage = cbxMainModule.SelectedIndex;
                peldatiaValues.setupValues.baudrate = Convert.ToUInt32(cbxBaudrate.Text);
                peldatiaValues.setupValues.parity = (uint)cbxParity.SelectedIndex;
                // Stop bits and format are sent as index plus one, so combo index 1 becomes 2;
                // XmlToTabDevice subtracts the one again.
                peldatiaValues.setupValues.stopbits = (uint)cbxStopbits.SelectedIndex + 1;
                peldatiaValues.setupValues.format = (ushort)(cbxFormat.SelectedIndex + 1);
                // PQI combo index 1 sends 7, and every other index, including no selection, sends
                // 0; the XML path uses the same pair.
                peldatiaValues.setupValues.mode = cbxPQIMode.SelectedIndex == 1 ? 7u : 0u;
                peldatiaValues.setupValues.responsedelay = Convert.ToUInt32(nudDelay.Value);
            }, () => peldatia.SetSetup(ref mbrtu), () => peldatia.SetSetup(ref mbtcp));
        }

        /// <summary>
        /// The diagnostics resets and factory defaults send one command each over the visible
        /// transport; modules are numbered 1 to 3 as in PeldaTia.
        /// </summary>
        private void SendToDevice(Action rtu, Action tcp)
        {
            // Exactly one of the two actions runs, chosen by the visible group; in file mode
            // neither runs and nothing is reported.
            try
            {
                if (grpModRTU.Visible)
                    rtu();
                else if (grpModTCP.Visible)
                    tcp();
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Buttons A, B and C differ only in the module number they pass, 1, 2 or 3.
        /// </summary>
        private void btnResEnergyA_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetEnergyCounter(ref mbrtu, 1), () => peldatia.ResetEnergyCounter(ref mbtcp, 1));
        }

        private void btnResEnergyB_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetEnergyCounter(ref mbrtu, 2), () => peldatia.ResetEnergyCounter(ref mbtcp, 2));
        }

        private void btnResEnergyC_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetEnergyCounter(ref mbrtu, 3), () => peldatia.ResetEnergyCounter(ref mbtcp, 3));
        }

        private void btnResLimitA_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetLimitStatus(ref mbrtu, 1), () => peldatia.ResetLimitStatus(ref mbtcp, 1));
        }

        private void btnResLimitB_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetLimitStatus(ref mbrtu, 2), () => peldatia.ResetLimitStatus(ref mbtcp, 2));
        }

        private void btnResLimitC_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetLimitStatus(ref mbrtu, 3), () => peldatia.ResetLimitStatus(ref mbtcp, 3));
        }

        private void btnResMinMaxA_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetMinMax(ref mbrtu, 1), () => peldatia.ResetMinMax(ref mbtcp, 1));
        }

        private void btnResMinMaxB_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetMinMax(ref mbrtu, 2), () => peldatia.ResetMinMax(ref mbtcp, 2));
        }

        private void btnResMinMaxC_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.ResetMinMax(ref mbrtu, 3), () => peldatia.ResetMinMax(ref mbtcp, 3));
        }

        /// <summary>
        /// The factory-default commands take no module number; each letter, A, B, C and S, has its
        /// own call.
        /// </summary>
        private void btnResetDefA_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.SetDefModA(ref mbrtu), () => peldatia.SetDefModA(ref mbtcp));
        }

        private void btnResetDefB_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.SetDefModB(ref mbrtu), () => peldatia.SetDefModB(ref mbtcp));
        }

        private void btnResetDefC_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.SetDefModC(ref mbrtu), () => peldatia.SetDefModC(ref mbtcp));
        }

        private void btnResetDefS_Click(object sender, EventArgs e)
        {
            SendToDevice(() => peldatia.SetDefModS(ref mbrtu), () => peldatia.SetDefModS(ref mbtcp));
        }

        /// <summary>
        /// Sets the device clock to the PC's time and shows it as the device time.
        /// </summary>
        private void btnSetClock_Click(object sender, EventArgs e)
        {
            // The transport is picked from the visible group like every other device command.
            try
            {
                if (grpModRTU.Visible)
                    peldatia.SetTime(ref mbrtu);
                else if (grpModTCP.Visible)
                    peldatia.SetTime(ref mbtcp);
                // The label takes the PC clock after SetTime returns, so it can trail the value
                // sent by the call's duration; if SetTime throws, the label keeps its old text.
                lblClockDevice.Text = Convert.ToString(DateTime.Now);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Once the diagnostics are unlocked the menu has nothing left to offer.
        /// </summary>
        private void ctMnuAdmin_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the opening hides the context menu once tabDiag has been added to the tab
            // control.
            e.Cancel = tabMain.TabPages.Contains(tabDiag);
        }

        private void mneItemAdmin_Click(object sender, EventArgs e)
        {
            // The panel is brought to the front so that it covers the tabs, and the focus goes to
            // the password box so the user can type at once.
            panelDiagPass.Visible = true;
            panelDiagPass.BringToFront();
            txtbxPass.Focus();
        }

        /// <summary>
        /// The service and the user password both unlock the diagnostics tab.
        /// </summary>
        private void btnDiagPass_Click(object sender, EventArgs e)
        {
            // The entered text is compared exactly, so case and spaces count.
            if (txtbxPass.Text == JMPASS_SERVICE || txtbxPass.Text == JMPASS_USER)
            {
                // The diagnostics tab is appended at the end and selected, and this also disables
                // the admin menu through ctMnuAdmin_Opening.
                tabMain.TabPages.Add(tabDiag);
                tabMain.SelectedTab = tabDiag;
                panelDiagPass.Visible = false;
            }
            else
            {
                MessageBox.Show("Passwort falsch.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The box is cleared on success and on failure alike, so the text never lingers in the
            // panel.
            txtbxPass.Text = "";
        }

        /// <summary>
        /// File mode loads everything, including the device type, address and transformer ratios.
        /// </summary>
        private void btnOpenXml_Click(object sender, EventArgs e)
        {
            OpenConfigFile(true);
        }

        /// <summary>
        /// A device's file is proposed under its serial number once a device has been read.
        /// </summary>
        private void btnSaveXml_Click(object sender, EventArgs e)
        {
            // When no file name is known, the dialog keeps whatever name it last showed.
            if (peldatiaXmlSetting.fileName != null)
                saveFileDialog.FileName = peldatiaXmlSetting.fileName;
            SaveConfigFile(true);
        }

        /// <summary>
        /// A master file serves many devices, so the current transformer ratios of this one are
        /// left out.
        /// </summary>
        private void btnSaveMasterXml_Click(object sender, EventArgs e)
        {
            SaveConfigFile(false);
        }

        /// <summary>
        /// With ct true the transformer ratios are written, as for a device's own file; with false
        /// they are left as they were in the record.
        /// </summary>
        private void SaveConfigFile(bool ct)
        {
            // Cancelling the dialog returns before anything is copied, so peldatiaXmlSetting stays
            // unchanged.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // The device tab and all three modules are copied into peldatiaXmlSetting before
            // peldatiaXml.Save is called.
            TabDeviceToXml(ref peldatiaXmlSetting.device);
            TabModuleToXml(ucModuleA, ref peldatiaXmlSetting.moduleA, ct);
            TabModuleToXml(ucModuleB, ref peldatiaXmlSetting.moduleB, ct);
            TabModuleToXml(ucModuleC, ref peldatiaXmlSetting.moduleC, ct);
            try
            {
                // The copy steps above only assign text, so failures reported here come from Save.
                peldatiaXml.Save(saveFileDialog.FileName);
                MessageBox.Show("Konfiguration gespeichert.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Konfigurationsdatei kann nicht gespeichert werden.\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The device reads its configuration files by the name PLM200_SET_..., so no other name is
        /// accepted.
        /// </summary>
        private void CheckConfigFileName_FileOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The name is upper-cased before the test, so the check ignores case.
            string name = System.IO.Path.GetFileName(saveFileDialog.FileName).ToUpper();
            // For example "plm200_set_x.xml" passes, but "config.xml" or "PLM200_SET_x.txt" is
            // rejected.
            if (!name.StartsWith("PLM200_SET_") || !name.EndsWith(".XML"))
            {
                MessageBox.Show("Der Dateiname muss PLM200_SET_xxxxxx.XML lauten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling keeps the dialog open so that the user can correct the name.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Loads a configuration file into the tabs. With fileConfig false a device is connected:
        /// its type, address and current transformer ratios stay as read, and the module tabs are
        /// unlocked for writing.
        /// </summary>
        private void OpenConfigFile(bool fileConfig)
        {
            // Cancelling the dialog returns before anything is loaded, so the tabs stay as they
            // were.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                // Load must come first; the conversions below read peldatiaXmlSetting afterwards.
                peldatiaXml.Load(openFileDialog.FileName);
                // A bad number or an index outside a combo box makes the steps below throw; fields
                // already set before the failure keep their new values.
                XmlToTabDevice(peldatiaXmlSetting.device, fileConfig);
                XmlToTabModule(ucModuleA, peldatiaXmlSetting.moduleA, fileConfig);
                XmlToTabModule(ucModuleB, peldatiaXmlSetting.moduleB, fileConfig);
                XmlToTabModule(ucModuleC, peldatiaXmlSetting.moduleC, fileConfig);
                // For a connected device the module settings become editable and all three write
                // buttons are enabled, whatever EnableTabModule skipped.
                if (!fileConfig)
                {
                    EnableTabModule(ucModuleA, true);
                    EnableTabModule(ucModuleB, true);
                    EnableTabModule(ucModuleC, true);
                    ucModuleA.btnWrite.Enabled = true;
                    ucModuleB.btnWrite.Enabled = true;
                    ucModuleC.btnWrite.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Load and conversion errors are both reported here instead of leaving the
                // handler.
                MessageBox.Show("Die Konfigurationsdatei kann nicht gelesen werden.\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The device tab as text fields, names URI-escaped as in TabModuleToXml. The operating mode
        /// is the device type's index; the stop bits and the format count from 1 as on the device.
        /// </summary>
        private void TabDeviceToXml(ref Device settings)
        {
            // Every value is written as text; combo boxes store their index, text boxes and
            // editable boxes their text as typed.
            settings.SYSTEM_OPMODE = Convert.ToString(cbxMainDevTyp.SelectedIndex);
            settings.SYSTEM_NAME = Uri.EscapeUriString(txtMainDevName.Text);
            settings.DIRTEXT_POS = Uri.EscapeUriString(txtMainTxtPos.Text);
            settings.DIRTEXT_NEG = Uri.EscapeUriString(txtMainTxtNeg.Text);
            settings.U1_PRI = cbxMainPriU1.Text;
            settings.U2_PRI = cbxMainPriU2.Text;
            settings.U3_PRI = cbxMainPriU3.Text;
            settings.U1_SEC = cbxMainSecU1.Text;
            settings.U2_SEC = cbxMainSecU2.Text;
            settings.U3_SEC = cbxMainSecU3.Text;
            settings.RS485_BAUDRATE = cbxBaudrate.Text;
            settings.RS485_PARITY = Convert.ToString(cbxParity.SelectedIndex);
            // For example stop-bit combo index 0 is stored as "1", and format index 1 as "2".
            settings.RS485_STOPBITS = Convert.ToString(cbxStopbits.SelectedIndex + 1);
            settings.MBRTU_ADDRESS = Convert.ToString(nudAddress.Value);
            settings.MBRTU_MODE = Convert.ToString(cbxFormat.SelectedIndex + 1);
            settings.LANGUAGE = Convert.ToString(cbxMainLanguage.SelectedIndex);
            settings.SSAVER_TIMEOUT = txtMainSSaver.Text;
            settings.DLGDEF_TIMEOUT = txtMainTimeDialog.Text;
            settings.DLGDEF_MODULE = Convert.ToString(cbxMainModule.SelectedIndex);
            settings.DLGDEF_PAGE = txtMainDefPage.Text;
            // The same pair as in btnWriteModValues_Click: PQI index 1 is stored as "7", and
            // anything else as "0".
            settings.MBRTU_DMODE = cbxPQIMode.SelectedIndex == 1 ? "7" : "0";
            // The delay box's decimal is written in its plain string form.
            settings.MBRTU_RDELAY = Convert.ToString(nudDelay.Value);
        }

        private void XmlToTabDevice(Device settings, bool fileConfig)
        {
            // The device type and the Modbus address come from the file only in file mode; with a
            // device connected they keep the values read from it.
            if (fileConfig)
            {
                cbxMainDevTyp.SelectedIndex = Convert.ToInt32(settings.SYSTEM_OPMODE);
                nudAddress.Value = Convert.ToDecimal(settings.MBRTU_ADDRESS);
            }
            // Unescaping reverses TabDeviceToXml, so "Hall%201" appears as "Hall 1".
            txtMainDevName.Text = Uri.UnescapeDataString(settings.SYSTEM_NAME);
            txtMainTxtPos.Text = Uri.UnescapeDataString(settings.DIRTEXT_POS);
            txtMainTxtNeg.Text = Uri.UnescapeDataString(settings.DIRTEXT_NEG);
            cbxMainPriU1.Text = settings.U1_PRI;
            cbxMainPriU2.Text = settings.U2_PRI;
            cbxMainPriU3.Text = settings.U3_PRI;
            cbxMainSecU1.Text = settings.U1_SEC;
            cbxMainSecU2.Text = settings.U2_SEC;
            cbxMainSecU3.Text = settings.U3_SEC;
            // The baud rate must match an item's text exactly; otherwise IndexOf returns -1 and
            // the box is cleared.
            cbxBaudrate.SelectedIndex = cbxBaudrate.Items.IndexOf(settings.RS485_BAUDRATE);
            cbxParity.SelectedIndex = Convert.ToInt32(settings.RS485_PARITY);
            // The stored stop bits and format count from 1, so "2" selects index 1; a missing
            // value converts to 0 and gives index -1, which clears the box.
            cbxStopbits.SelectedIndex = Convert.ToInt32(settings.RS485_STOPBITS) - 1;
            cbxFormat.SelectedIndex = Convert.ToInt32(settings.MBRTU_MODE) - 1;
            cbxMainLanguage.SelectedIndex = Convert.ToInt32(settings.LANGUAGE);
            txtMainSSaver.Text = settings.SSAVER_TIMEOUT;
            txtMainTimeDialog.Text = settings.DLGDEF_TIMEOUT;
            cbxMainModule.SelectedIndex = Convert.ToInt32(settings.DLGDEF_MODULE);
            txtMainDefPage.Text = settings.DLGDEF_PAGE;
            // Only "7" selects index 1; any other text selects 0.
            cbxPQIMode.SelectedIndex = settings.MBRTU_DMODE == "7" ? 1 : 0;
            nudDelay.Value = Convert.ToDecimal(settings.MBRTU_RDELAY);
        }

        /// <summary>
        /// The inverse of TabModuleToXml: names are unescaped, and the current transformer ratios
        /// are taken only when ct is true.
        /// </summary>
        private void XmlToTabModule(UCModule ucmodule, Module settings, bool ct)
        {
            // Module names are unescaped the same way as the device texts, so "Hall%201" returns
            // as "Hall 1".
            ucmodule.txtModName.Text = Uri.UnescapeDataString(settings.MODULE_NAME);
            ucmodule.txtChanNameL1.Text = Uri.UnescapeDataString(settings.C1_NAME);
            ucmodule.txtChanNameL2.Text = Uri.UnescapeDataString(settings.C2_NAME);
            ucmodule.txtChanNameL3.Text = Uri.UnescapeDataString(settings.C3_NAME);
            ucmodule.txtChanNameL4.Text = Uri.UnescapeDataString(settings.C4_NAME);

            // With ct false, as when loading onto a connected device, the transformer ratios read
            // from the device stay in place.
            if (ct)
            {
                ucmodule.cbxCurPriL1.Text = settings.I1_PRI;
                ucmodule.cbxCurPriL2.Text = settings.I2_PRI;
                ucmodule.cbxCurPriL3.Text = settings.I3_PRI;
                ucmodule.cbxCurPriL4.Text = settings.I4_PRI;
                // A secondary value not found in the list gives index -1 and clears the box.
                ucmodule.cbxCurSecL1.SelectedIndex = ucmodule.cbxCurSecL1.Items.IndexOf(settings.I1_SEC);
                ucmodule.cbxCurSecL2.SelectedIndex = ucmodule.cbxCurSecL2.Items.IndexOf(settings.I2_SEC);
                ucmodule.cbxCurSecL3.SelectedIndex = ucmodule.cbxCurSecL3.Items.IndexOf(settings.I3_SEC);
                ucmodule.cbxCurSecL4.SelectedIndex = ucmodule.cbxCurSecL4.Items.IndexOf(settings.I4_SEC);
            }

            // Unknown or empty reference texts load as index 0 through GetCbxURefIndex.
            ucmodule.cbxURefL1.SelectedIndex = GetCbxURefIndex(settings.C1_UREF);
            ucmodule.cbxURefL2.SelectedIndex = GetCbxURefIndex(settings.C2_UREF);
            ucmodule.cbxURefL3.SelectedIndex = GetCbxURefIndex(settings.C3_UREF);
            ucmodule.cbxURefL4.SelectedIndex = GetCbxURefIndex(settings.C4_UREF);

            // A missing average time converts to 0; a value outside the box's range throws and
            // aborts the rest of the load.
            ucmodule.nudAverageTime.Value = Convert.ToDecimal(settings.AVG_TIME);
            // Only "1" checks a box, so a missing flag leaves it unchecked.
            ucmodule.chkI.Checked = StringToBoolean(settings.I_LOG);
            ucmodule.chkU.Checked = StringToBoolean(settings.U_LOG);
            ucmodule.chkP.Checked = StringToBoolean(settings.P_LOG);
            ucmodule.chkQ.Checked = StringToBoolean(settings.Q_LOG);
            ucmodule.chkS.Checked = StringToBoolean(settings.S_LOG);
            ucmodule.chkCosPhi.Checked = StringToBoolean(settings.PF_LOG);
            ucmodule.chkW.Checked = StringToBoolean(settings.ENERGY_LOG);
            ucmodule.chkCounter.Checked = StringToBoolean(settings.COUNTER_LOG);
            ucmodule.chkEvent.Checked = StringToBoolean(settings.EVENT_LOG);
            // The temperature flag is read from TEMPERATURE_LOG only, even though TabModuleToXml
            // writes both spellings.
            ucmodule.chkTemp.Checked = StringToBoolean(settings.TEMPERATURE_LOG);

            // Limits are copied as text without checks; a non-numeric value loads fine and fails
            // only when WriteModuleValues converts it.
            ucmodule.txtCurLimitMaxL1.Text = settings.I1_HILIMIT;
            ucmodule.txtCurLimitMinL1.Text = settings.I1_LOLIMIT;
            ucmodule.txtCurLimitHystL1.Text = settings.I1_HYST;
            ucmodule.txtCurLimitMaxL2.Text = settings.I2_HILIMIT;
            ucmodule.txtCurLimitMinL2.Text = settings.I2_LOLIMIT;
            ucmodule.txtCurLimitHystL2.Text = settings.I2_HYST;
            ucmodule.txtCurLimitMaxL3.Text = settings.I3_HILIMIT;
            ucmodule.txtCurLimitMinL3.Text = settings.I3_LOLIMIT;
            ucmodule.txtCurLimitHystL3.Text = settings.I3_HYST;
            ucmodule.txtCurLimitMaxL4.Text = settings.I4_HILIMIT;
            ucmodule.txtCurLimitMinL4.Text = settings.I4_LOLIMIT;
            ucmodule.txtCurLimitHystL4.Text = settings.I4_HYST;
            ucmodule.txtVolLimitMaxL1.Text = settings.U1_HILIMIT;
            ucmodule.txtVolLimitMinL1.Text = settings.U1_LOLIMIT;
            ucmodule.txtVolLimitHystL1.Text = settings.U1_HYST;
            ucmodule.txtVolLimitMaxL2.Text = settings.U2_HILIMIT;
            ucmodule.txtVolLimitMinL2.Text = settings.U2_LOLIMIT;
            ucmodule.txtVolLimitHystL2.Text = settings.U2_HYST;
            ucmodule.txtVolLimitMaxL3.Text = settings.U3_HILIMIT;
            ucmodule.txtVolLimitMinL3.Text = settings.U3_LOLIMIT;
            ucmodule.txtVolLimitHystL3.Text = settings.U3_HYST;
            ucmodule.txtTempLimitMax.Text = settings.TEMP_HILIMIT;
            ucmodule.txtTempLimitMin.Text = settings.TEMP_LOLIMIT;
            ucmodule.txtTempLimitHyst.Text = settings.TEMP_HYST;
        }
    }
}
