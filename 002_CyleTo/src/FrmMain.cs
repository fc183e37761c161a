using CyleTo.Properties;
using System;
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
        private void btnReadConfig_Click(object sender, EventArgs e)
        {
            lblMBStatus.Text = "";

            if (grpModbusRTU.Visible)
            {
                if (ModbusRTU.connected)
                {
                    // fw_prefix is cleared before the read. If the read fails, it stays empty, and
                    // the firmware section below falls through to errorModbusConnection.
                    fw_prefix = "";
                    try
                    {
                        // default com-para
                        ComRead();

                        // Hide EON tab until check is finished
                        if (tabMain.TabPages.Contains(tabEON))
                            tabMain.TabPages.Remove(tabEON);

                        // Read device info
                        cyleto.getSysInfo(ref mbrtu);
                        cyletoValues = cyleto.GetCyleToValues();
                        // codeToProduct works from the product code that was just read. The values
                        // are fetched again further down, so the labels show the object as it
                        // stands after this call.
                        cyleto.codeToProduct(cyletoValues.infos.productcode);

                        // EON tab
                        if (cyletoValues.infos.productcode == 1351u && !tabMain.TabPages.Contains(tabEON))
                            tabMain.TabPages.Add(tabEON);

                        // This second fetch comes after codeToProduct, so product_string and
                        // product_prefix are read from the updated values.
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
                        if (tabMain.TabPages.Contains(tabEON))
                            tabMain.TabPages.Remove(tabEON);

                        // Read device info
                        cyleto.getSysInfo(ref mbtcp);
                        cyletoValues = cyleto.GetCyleToValues();
                        cyleto.codeToProduct(cyletoValues.infos.productcode);

                        // EON tab
                        if (cyletoValues.infos.productcode == 1351u && !tabMain.TabPages.Contains(tabEON))
                            tabMain.TabPages.Add(tabEON);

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
            btnFlash.Enabled = false;
            prbFlashDownload.Visible = false;
            lblImgLoad.Text = "No image loaded";
            fw_ready = false;

            // An image can only be chosen after a successful device read, because fw_prefix is set
            // only then.
            if (fw_prefix != "")
            {
                ofdFwImage.FileName = "*.FWI";
                if (ofdFwImage.ShowDialog() == DialogResult.OK)
                {
                    if (ofdFwImage.CheckFileExists)
                    {
                        txbFwImage.Text = ofdFwImage.FileName;
                        try
                        {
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
            uint bytes_to_flash = 0;
            // The flash start address is the image target address minus the header address, both
            // taken from the header words parsed in BrowseFw. Example: a target of 0x8000 with a
            // header address of 0x100 gives 0x7F00. This handler needs img_hdr and image to be
            // set, and it is only enabled once a valid image is loaded.
            uint flash_addr = img_hdr[2] - img_hdr[7]; // img_target_addr - img_hdr_addr
            bool last_chunk = false;

            try
            {
                btnFlash.Enabled = false;
                btnBrowseFw.Enabled = false;

                // The header goes to the module before any chunk. The short pause separates it
                // from the first chunk write.
                cyleto.putImgHeader(ref mbrtu, ref image);
                Thread.Sleep(20);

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
                    cyleto.putImgChunk(ref mbrtu, ref image, bytes_to_flash, flash_addr, Convert.ToByte(chunk), last_chunk);
                    // The pause between chunks comes from nudFirmwareDelay, so it can be tuned per
                    // bus without rebuilding.
                    Thread.Sleep((Int32)nudFirmwareDelay.Value);

                    bytes_to_flash = bytes_to_flash + chunk;

                    // Progress is a whole percentage of bytes sent. Example: 400 of 1000 bytes
                    // gives 400 * 100 / 1000 = 40.
                    prbFlashDownload.Value = (int)(bytes_to_flash) * 100 / image.Length;
                    
                    flash_addr = flash_addr + chunk;
                }

                // The tool waits 5 s after the last chunk before reporting success and reading the
                // configuration again.
                Thread.Sleep(5000);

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

        private void btnFwErase_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                cyleto.eraseFirmware(ref mbrtu);

                // The UI thread blocks for 8 s after the erase before the state is read again.
                Thread.Sleep(8000);

                cyletoValues = cyleto.GetCyleToValues();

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
            ComRead();
        }

        private void ComRead()
        {
            try
            {
                cyleto.getCom(ref mbrtu);
                cyletoValues = cyleto.GetCyleToValues();
                // Register values are used directly as list indices. A value outside a list's
                // range makes SelectedIndex throw, which is caught below and reported as a
                // connection error.
                cbxBaudrate.SelectedIndex = (int)cyletoValues.comValues.baudrate;
                cbxParity.SelectedIndex = (int)cyletoValues.comValues.parity;
                cbxStopbits.SelectedIndex = (int)cyletoValues.comValues.stopbits;
                cbxIFormat.SelectedIndex = (int)cyletoValues.comValues.iformat;
                cbxFFormat.SelectedIndex = (int)cyletoValues.comValues.fformat;
                nudRspDly.Value = cyletoValues.comValues.responsedelay;
                // The address area is applied only when it is 0..2. Any other value leaves the
                // previous selection in place instead of throwing.
                if ((cyletoValues.comValues.addressArea >= 0) && (cyletoValues.comValues.addressArea <= 2)) { cbxAddressArea.SelectedIndex = (int)cyletoValues.comValues.addressArea; }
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
                cyleto.getCom(ref mbtcp);
                cyletoValues = cyleto.GetCyleToValues();
                cbxBaudrate.SelectedIndex = (int)cyletoValues.comValues.baudrate;
                cbxParity.SelectedIndex = (int)cyletoValues.comValues.parity;
                cbxStopbits.SelectedIndex = (int)cyletoValues.comValues.stopbits;
                cbxIFormat.SelectedIndex = (int)cyletoValues.comValues.iformat;
                cbxFFormat.SelectedIndex = (int)cyletoValues.comValues.fformat;
                nudRspDly.Value = cyletoValues.comValues.responsedelay;
            }
            catch (Exception ex)
            {
                errorModbusConnection(ex.Message);
            }
        }

        private void btnComWrite_Click(object sender, EventArgs e)
        {
            ComWrite();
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
                cyleto.SetCyleToValues(cyletoValues);
                cyleto.putCom(ref mbrtu);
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
            ParaRead();
        }

        private void btnParaReadProd_Click(object sender, EventArgs e)
        {
            ParaRead();
        }

        private void ParaRead()
        {
            try
            {
                cyleto.getParameter(ref mbrtu);
                cyletoValues = cyleto.GetCyleToValues();

                // A secondary value that is missing from the item list gives IndexOf = -1, which
                // clears the selection.
                cbxCurPriL1.Text = Convert.ToString(cyletoValues.paramValues.curPriL1);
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
            ParaWrite();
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

                cyletoValues.paramValues.avgTime = Convert.ToUInt16(nudAvgTime.Value);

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

        private void btnResetAllEON_Click(object sender, EventArgs e)
        {
            try
            {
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
