using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace PeldaTia
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Names are URI-escaped so spaces and reserved characters survive export. For example,
        /// "Hall 1" becomes "Hall%201". Current transformer ratios are copied only when ct is true;
        /// otherwise those fields keep their previous values. Limit fields are copied as raw text,
        /// with no validation.
        /// </summary>
        private void TabModuleToXml(UCModule ucmodule, ref Module settings, bool ct)
        {
            settings.MODULE_NAME = Uri.EscapeUriString(ucmodule.txtModName.Text);
            settings.C1_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL1.Text);
            settings.C2_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL2.Text);
            settings.C3_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL3.Text);
            settings.C4_NAME = Uri.EscapeUriString(ucmodule.txtChanNameL4.Text);

            if (ct)
            {
                settings.I1_PRI = ucmodule.cbxCurPriL1.Text;
                settings.I2_PRI = ucmodule.cbxCurPriL2.Text;
                settings.I3_PRI = ucmodule.cbxCurPriL3.Text;
                settings.I4_PRI = ucmodule.cbxCurPriL4.Text;

                // Convert.ToString turns a null SelectedItem (nothing chosen) into an empty string
                // rather than throwing.
                settings.I1_SEC = Convert.ToString(ucmodule.cbxCurSecL1.SelectedItem);
                settings.I2_SEC = Convert.ToString(ucmodule.cbxCurSecL2.SelectedItem);
                settings.I3_SEC = Convert.ToString(ucmodule.cbxCurSecL3.SelectedItem);
                settings.I4_SEC = Convert.ToString(ucmodule.cbxCurSecL4.SelectedItem);
            }

            settings.C1_UREF = GetURefText(ucmodule.cbxURefL1.SelectedIndex);
            settings.C2_UREF = GetURefText(ucmodule.cbxURefL2.SelectedIndex);
            settings.C3_UREF = GetURefText(ucmodule.cbxURefL3.SelectedIndex);
            settings.C4_UREF = GetURefText(ucmodule.cbxURefL4.SelectedIndex);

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
            // The same checkbox fills both temperature log fields, so the two spellings always
            // carry the same value.
            settings.TEMPERATUR_LOG = BooleanToString(ucmodule.chkTemp.Checked);
            settings.TEMPERATURE_LOG = BooleanToString(ucmodule.chkTemp.Checked);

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
        /// This is the inverse of GetURefText. Any unknown or null reference maps to index 0
        /// ("U1"), so a bad stored value silently selects U1.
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
        /// Indices 0..3 map to U1, U2, U3 and NO. Any other index, such as -1 when nothing is
        /// selected, yields an empty string.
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
        /// Only "1" is true. Anything else, including null or "true", reads as false.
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

        private void btnOpenModValues_Click(object sender, EventArgs e)
        {
            OpenConfigFile(false);
        }

        /// <summary>
        /// This toggles simulation for module 1 and flips the flag only after the device call
        /// succeeds. If DemoModus throws, the flag and button text keep their old state. The
        /// settings are then saved to NVM, so the mode survives a power cycle. If neither transport
        /// group is visible, only the local flag and text change.
        /// </summary>
        private void btnSimuActivationA_Click(object sender, EventArgs e)
        {
            try
            {
                if (flagDemoA)
                {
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
        /// This is the same toggle as module A, applied to module 2.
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
        /// This is the same toggle as module A, applied to module 3.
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
        /// The dialog gets both connections plus a transport tag. It takes "rtu" or "tcp" from
        /// whichever group is visible. If neither is visible, no dialog opens.
        /// </summary>
        private void btnSimuTestA_Click(object sender, EventArgs e)
        {
            if (grpModRTU.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "A", "rtu");
                DialogResult dialogResult = frmSimulation.ShowDialog();
            }
            else if (grpModTCP.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "A", "tcp");
                DialogResult dialogResult = frmSimulation.ShowDialog();
            }
        }

        private void btnSimuTestB_Click(object sender, EventArgs e)
        {
            if (grpModRTU.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "B", "rtu");
                DialogResult dialogResult = frmSimulation.ShowDialog();
            }
            else if (grpModTCP.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "B", "tcp");
                DialogResult dialogResult = frmSimulation.ShowDialog();
            }
        }

        private void btnSimuTestC_Click(object sender, EventArgs e)
        {
            if (grpModRTU.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "C", "rtu");
                DialogResult dialogResult = frmSimulation.ShowDialog();
            }
            else if (grpModTCP.Visible)
            {
                FrmSimulation frmSimulation = new FrmSimulation(peldatia, mbrtu, mbtcp, "C", "tcp");
                DialogResult dialogResult = frmSimulation.ShowDialog();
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
        /// Connect is enabled only when both port and IP address are non-empty. Their content is
        /// not validated here.
        /// </summary>
        private void CheckStatusContent()
        {
            if (txtPort.Text.Length > 0 && txtIpAddress.Text.Length > 0)
                btnStdConnect.Enabled = true;
            else
                btnStdConnect.Enabled = false;
        }

        /// <summary>
        /// Limits are read only over the RTU connection, whichever transport group is visible. The
        /// Write button state is recomputed afterwards, because filling the fields programmatically
        /// may leave all of them non-empty.
        /// </summary>
        private void btnReadLimits_Click(object sender, EventArgs e)
        {
            try
            {
                peldatia.GetLimits(ref mbrtu);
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
                CheckLimitsTextChanged();
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        /// <summary>
        /// Empty fields fall back to fixed values: 0 for a limit and 60 for a delay. So an empty U1
        /// high delay is written as 60. Text that is not a number, or that lies outside 0..65535,
        /// throws in Convert.ToUInt16. The catch then reports it as a connection error, and nothing
        /// is sent. The order matters: set the values, push the limits, then store them in NVM, so
        /// the stored settings include the new limits. This path always uses the RTU connection.
        /// </summary>
        private void btnWriteLimits_Click(object sender, EventArgs e)
        {
            try
            {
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

                peldatia.SetPeldaTiaValues(peldatiaValues);
                peldatia.PutLimits(ref mbrtu);
                peldatia.StoreSettingsNVM(ref mbrtu);

                MessageBox.Show("Werte erfolgreich geschrieben.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void Limits_TextChanged(object sender, EventArgs e)
        {
            CheckLimitsTextChanged();
        }

        /// <summary>
        /// Write is enabled only when all twelve limit and delay fields are non-empty. One blank
        /// field disables it, so the empty-field defaults in the write handler are reached only
        /// through other paths.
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
        /// Message 537 (0x0219, WM_DEVICECHANGE) arrives when devices such as serial adapters are
        /// plugged in or removed. An open RTU link is dropped first, because its port may be gone.
        /// The module tabs are hidden until the user reconnects. The port list is then rebuilt from
        /// the ports present now.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // This case runs on every device change, not just serial ones. So any plug event,
                // even an unrelated one, closes an open RTU connection.
                case 537:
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
                    // The port list is cleared before it is refilled. Without this, ports that
                    // were removed would stay selectable and present ones would appear twice.
                    cbxComPort.Items.Clear();
                    foreach (string portName in SerialPort.GetPortNames())
                        cbxComPort.Items.Add(portName);
                    // The first port is auto-selected, so Connect is only enabled when a port is
                    // actually chosen. With no ports, Connect stays disabled.
                    if (cbxComPort.Items.Count > 0)
                    {
                        btnStdConnect.Enabled = true;
                        cbxComPort.SelectedIndex = 0;
                        break;
                    }
                    btnStdConnect.Enabled = false;
                    break;
            }
            // The base handler must still run for every message, including 537, or normal window
            // processing would stop.
            base.WndProc(ref m);
        }
        /// <summary>
        /// The timer is stopped and RTU disconnected even after base disposal, so the link is
        /// released when the form is disposed without closing.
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
        /// Stopping the timer before disconnecting keeps ticks from using a link that is being
        /// closed. Each transport is disconnected only if its static connected flag is set.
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
    }
}
