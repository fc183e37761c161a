using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Tests.Shared;
using Xunit;

namespace CyleTo.Tests
{
    /// <summary>
    /// Each job of the CyleTo window, through FrmMain as Program builds it, against the device
    /// stand-in holding cyleto.regs (CyleTo-MB-EO, serial number 123456, format CDAB).
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Click returns the text of the messages a click produced, so comparing against this plus
        /// one newline means a successful write gave exactly this one message and nothing else.
        /// </summary>
        private const string Written = "Information: Werte erfolgreich geschrieben.";
        /// <summary>
        /// Failures can come with other text, so tests look for this message with Contains or count
        /// its occurrences rather than comparing whole outputs.
        /// </summary>
        private const string Error = "Fehler: Keine Verbindung zum CyleTo über Modbus.";

        private readonly DeviceStandIn device;
        private readonly Window window;

        public JobTests() : this("cyleto.regs")
        {
        }

        /// <summary>
        /// xUnit calls only the public constructor; this one lets FromTheBootloader build the same
        /// fixture on another register file.
        /// </summary>
        private JobTests(string registerFile)
        {
            device = new DeviceStandIn(registerFile, 97);
            window = new Window();
        }

        public void Dispose()
        {
            window.Dispose();
            device.Dispose();
        }

        /// <summary>
        /// Shared first step. Asserting the read status here makes a later failure point at the job
        /// under test rather than at the connection.
        /// </summary>
        private void ConnectAndRead()
        {
            window.ConnectSerial(device);
            window.Click("btnReadConfig");
            Assert.Equal("lesen ok", window.Text("lblMBStatus"));
        }

        private ushort[] Holding(ushort address, ushort count)
        {
            return Registers.Holding(device, address, count);
        }

        [Fact]
        public void StartsOnSerialWithTheDefaultConnectionAndSwitchesToTcp()
        {
            Assert.True(window.Shown("grpModbusRTU"));
            Assert.False(window.Shown("grpModbusTCP"));
            Assert.Contains(device.PortName, Ui.Run(() => window.Get<ComboBox>("cbxComPort").Items.Cast<string>().ToArray()));
            Assert.Equal(new[] { "115200", "Even", "1 Stopbit" }, new[] { window.Text("cbxBaudrateCom"), window.Text("cbxParityCom"), window.Text("cbxStopbitsCom") });
            Assert.Equal(new[] { "Parameter", "Kommunikation", "Firmware" }, window.Tabs());
            Assert.True(window.Enabled("btnStdConnect"));
            Assert.False(window.Enabled("btnReadConfig"));

            window.Click("modbusTCP");
            Assert.False(window.Shown("grpModbusRTU"));
            Assert.True(window.Shown("grpModbusTCP"));
            // Both groups occupy the same location, so the radio buttons only switch which one is
            // visible.
            Assert.Equal(Ui.Run(() => window.Get<GroupBox>("grpModbusRTU").Location), Ui.Run(() => window.Get<GroupBox>("grpModbusTCP").Location));
            Assert.False(window.Enabled("btnStdConnect"));
            window.SetText("txtIpAddress", "127.0.0.1");
            Assert.True(window.Enabled("btnStdConnect"));

            window.Click("modbusRTU");
            Assert.True(window.Shown("grpModbusRTU"));
            Assert.False(window.Shown("grpModbusTCP"));
        }

        [Fact]
        public void ConnectsReadsAndDisconnectsOverSerial()
        {
            window.ConnectSerial(device);
            Assert.Equal("trennen", window.Text("btnStdConnect"));
            Assert.Equal("verbunden: " + device.PortName, Ui.Run(() => window.Get<ToolStripStatusLabel>("lblStatusConnection").Text));

            // On cyleto.regs the read reports an evaluation-mode message, yet the status label
            // still shows a successful read.
            Assert.Contains("evaluation mode", window.Click("btnReadConfig"));
            Assert.Equal("lesen ok", window.Text("lblMBStatus"));
            Assert.Equal(new[] { "CyleTo-MB-EO", "123456", "4711", "105", "305441741", "1351" },
                new[] { "lblVModType", "lblVSerial", "lblVProductioncode", "lblVFwAppCom", "lblVImgCrc", "lblVProdId" }.Select(window.Text));
            Assert.Equal(new[] { "115200", "Even", "1 Stopbit", "CDAB", "CDAB", "10", "Adressen: 1-63" },
                new[] { "cbxBaudrate", "cbxParity", "cbxStopbits", "cbxIFormat", "cbxFFormat", "nudRspDly", "cbxAddressArea" }.Select(window.Text));
            Assert.Equal(new[] { "400", "1", "400", "400", "15" },
                new[] { "cbxCurPriL1", "cbxCurSecL3", "cbxVolPriL2", "cbxVolSecL3", "nudAvgTime" }.Select(window.Text));
            Assert.Contains("Grenzwerte", window.Tabs());
            Assert.True(window.Enabled("btnWriteConfig"));
            Assert.True(window.Enabled("btnSimuActivation"));
            // Application firmware over the default connection: only an image can be chosen.
            Assert.Equal(new[] { true, false, false }, new[] { "btnBrowseFw", "btnFwErase", "btnFlash" }.Select(window.Enabled));

            // The same button disconnects, because while connected its caption is trennen.
            window.Click("btnStdConnect");
            Assert.Equal("verbinden", window.Text("btnStdConnect"));
            Assert.Equal("getrennt", Ui.Run(() => window.Get<ToolStripStatusLabel>("lblStatusConnection").Text));
            Assert.False(window.Enabled("btnReadConfig"));
            Assert.False(window.Enabled("btnWriteConfig"));

            // The port, opened with even parity, opens again and reads.
            Registers.Write(device, 100, 4);
            window.ConnectSerial(device);
            Assert.Equal("trennen", window.Text("btnStdConnect"));
            window.Click("btnReadConfig");
            // HR 100 now holds 4 instead of the register file's value, which showed as 115200;
            // seeing 38400 therefore proves that this is a fresh read, not the form's earlier
            // contents.
            Assert.Equal("38400", window.Text("cbxBaudrate"));
        }

        [Fact]
        public void AutomaticDetectionConnectsWithTheFirstSettingThatAnswers()
        {
            // Odd parity and the second stop-bit entry differ from the setting the search ends on
            // (4800, None, 1 Stopbit), so the assertions show that the search replaced all three
            // fields.
            Ui.Run(() =>
            {
                window.Get<CheckBox>("cbModbusAuto").Checked = true;
                window.Get<ComboBox>("cbxParityCom").SelectedItem = "Odd";
                window.Get<ComboBox>("cbxStopbitsCom").SelectedIndex = 1;
            });
            window.ConnectSerial(device);
            Assert.Equal("trennen", window.Text("btnStdConnect"));
            Assert.Equal(new[] { "4800", "None", "1 Stopbit" }, new[] { "cbxBaudrateCom", "cbxParityCom", "cbxStopbitsCom" }.Select(window.Text));
            // The baud rate that answered is also kept in CyleToValues.connectingParams, reached
            // through the component named cyletoValues.
            Assert.Equal(4800, window.Get<CyleToValues>("cyletoValues").connectingParams.baudrate);
            window.Click("btnReadConfig");
            Assert.Equal("lesen ok", window.Text("lblMBStatus"));
        }

        [Fact]
        public void ConnectsReadsAndDisconnectsOverTcpAtTheTypedAddress()
        {
            window.ConnectTcp(device);
            Assert.Equal("verbunden: 127.0.0.1", Ui.Run(() => window.Get<ToolStripStatusLabel>("lblStatusConnection").Text));
            window.Click("btnReadConfig");
            Assert.Equal("lesen ok", window.Text("lblMBStatus"));
            Assert.Equal("123456", window.Text("lblVSerial"));
            Assert.Equal("400", window.Text("cbxCurPriL1"));
            window.Click("btnStdConnect");
            Assert.Equal("verbinden", window.Text("btnStdConnect"));
        }

        [Fact]
        public void UnitIdAddressesTheModule()
        {
            window.ConnectSerial(device);
            // Over serial, a request to unit 2 ends in a response timeout, and the serial-number
            // label falls back to ---; putting unit 1 back makes the next read succeed again on
            // the same connection.
            Ui.Run(() => { window.Get<NumericUpDown>("nudUnitId").Value = 2; });
            Assert.Contains(Error, window.Click("btnReadConfig"));
            Assert.Equal("Response timeout.", window.Text("lblMBStatus"));
            Assert.Equal("---", window.Text("lblVSerial"));
            Ui.Run(() => { window.Get<NumericUpDown>("nudUnitId").Value = 1; });
            window.Click("btnReadConfig");
            Assert.Equal("123456", window.Text("lblVSerial"));
            window.Click("btnStdConnect");

            window.ConnectTcp(device);
            // TCP has its own unit id control, nudUnitIdTcp. A wrong unit there gives the
            // gateway-target message instead of a timeout, so the two transports report an unknown
            // unit differently.
            Ui.Run(() => { window.Get<NumericUpDown>("nudUnitIdTcp").Value = 3; });
            Assert.Contains(Error, window.Click("btnReadConfig"));
            Assert.Equal("Gateway target device failed to respond.", window.Text("lblMBStatus"));
            Ui.Run(() => { window.Get<NumericUpDown>("nudUnitIdTcp").Value = 1; });
            window.Click("btnReadConfig");
            Assert.Equal("lesen ok", window.Text("lblMBStatus"));
        }

        [Fact]
        public void WritesTheConfiguration()
        {
            ConnectAndRead();
            window.SetText("cbxCurPriL1", "250");
            window.SetText("cbxVolSecL2", "100");
            Ui.Run(() => { window.Get<NumericUpDown>("nudAvgTime").Value = 30; });
            window.SetText("cbxBaudrate", "19200");
            window.SetText("cbxParity", "Odd");
            Assert.Equal(Written + "\n", window.Click("btnWriteConfig"));
            // From HR 1008, primary and secondary current alternate for L1 to L3 (1008 to 1013),
            // then come two registers holding 100 and 1, then primary and secondary voltage per
            // phase (1016 to 1021), then the averaging time at 1022. So 250 lands in 1008,
            // VolSecL2's 100 in 1019 and the 30 in 1022.
            Assert.Equal(new ushort[] { 250, 1, 400, 1, 400, 1, 100, 1, 400, 400, 400, 100, 400, 400, 30 }, Holding(1008, 15));
            // HR 100 to 105 hold the communication settings as codes. 19200 baud becomes 3, Odd
            // parity 3 and 1 stop bit 1. The CDAB integer and float formats are 3 each, and the
            // response delay is 10.
            Assert.Equal(new ushort[] { 3, 3, 1, 3, 3, 10 }, Holding(100, 6));
            // The last command stores the COM settings (0xEE010003, low word first).
            Assert.Equal(new ushort[] { 0x0003, 0xEE01 }, Holding(10002, 2));
        }

        [Fact]
        public void CommunicationSettingsAreReadAndWrittenOnTheirTab()
        {
            ConnectAndRead();
            // Unlock is what makes the admin-only buttons visible (btnParaRead stays hidden until
            // then, as the admin-menu test checks), so it comes before any of them is clicked.
            window.Unlock();
            // Codes 4, 3 and 2 in HR 100 to 102 must come back through btnComRead as 38400, Odd
            // and 2 Stopbits.
            Registers.Write(device, 100, 4, 3, 2);
            window.Click("btnComRead");
            Assert.Equal(new[] { "38400", "Odd", "2 Stopbits" }, new[] { "cbxBaudrate", "cbxParity", "cbxStopbits" }.Select(window.Text));
            window.SetText("cbxIFormat", "ABCD");
            Ui.Run(() => { window.Get<NumericUpDown>("nudRspDly").Value = 20; });
            Assert.Equal(Written + "\n", window.Click("btnComWrite"));
            // ABCD is code 1 in HR 103. The float format keeps CDAB as 3, and the response delay
            // of 20 lands in HR 105.
            Assert.Equal(new ushort[] { 4, 3, 2, 1, 3, 20 }, Holding(100, 6));
        }

        [Fact]
        public void CommunicationAndParameterButtonsGoOverTcp()
        {
            window.ConnectTcp(device);
            window.Click("btnReadConfig");
            window.Unlock();
            Registers.Write(device, 100, 4, 3, 2);
            Registers.Write(device, 1010, 150, 1, 500);
            window.Click("btnComRead");
            window.Click("btnParaRead");
            Assert.Equal(new[] { "38400", "Odd", "2 Stopbits", "150" }, new[] { "cbxBaudrate", "cbxParity", "cbxStopbits", "cbxCurPriL2" }.Select(window.Text));
            window.Click("btnParaReadProd");
            Assert.Equal("500", window.Text("cbxCurPriL3Prod"));

            window.SetText("cbxCurPriL1", "250");
            window.SetText("cbxStopbits", "1 Stopbit");
            // The parameter write reports nothing on success, unlike btnComWrite, so an empty
            // string is the passing result here.
            Assert.Equal("", window.Click("btnParaWrite"));
            Assert.Equal(Written + "\n", window.Click("btnComWrite"));
            Assert.Equal(new ushort[] { 250 }, Holding(1008, 1));
            // Only the stop bits changed: 1 Stopbit gives 1 in HR 102, while HR 100 and 101 keep
            // the 4 and 3 that were written directly.
            Assert.Equal(new ushort[] { 4, 3, 1 }, Holding(100, 3));
        }

        [Fact]
        public void AddressAreaIsWritten()
        {
            ConnectAndRead();
            window.Unlock();
            // The list index is written as it is: index 2 arrives as 2 in HR 11008, with 0 in the
            // register after it.
            Ui.Run(() => { window.Get<ComboBox>("cbxAddressArea").SelectedIndex = 2; });
            Assert.Equal(Written + "\n", window.Click("btnAddressArea"));
            Assert.Equal(new ushort[] { 2, 0 }, Holding(11008, 2));
        }

        [Fact]
        public void ParametersAreReadAndWrittenOnTheParameterTabWithItsPresets()
        {
            ConnectAndRead();
            window.Unlock();
            window.Click("btnSize2");
            Assert.Equal(new[] { "250", "250", "250", "1" }, new[] { "cbxCurPriL1", "cbxCurPriL2", "cbxCurPriL3", "cbxCurSecL2" }.Select(window.Text));
            // The L13 fields fan out to every phase. The write shows 230 and 100 in all three
            // voltage pairs, HR 1016 to 1021, not only in the L1 and L3 fields checked first.
            window.SetText("cbxVolPriL13", "230");
            window.SetText("cbxVolSecL13", "100");
            Assert.Equal(new[] { "230", "230", "100", "100" }, new[] { "cbxVolPriL1", "cbxVolPriL3", "cbxVolSecL1", "cbxVolSecL3" }.Select(window.Text));
            window.Click("btnParaWrite");
            Assert.Equal(new ushort[] { 250, 1, 250, 1, 250, 1, 100, 1, 230, 100, 230, 100, 230, 100, 15 }, Holding(1008, 15));

            // btnSize3 changes only the form. The read after it replaces the values with the
            // device's own: 150 for L2 from the direct write, and 250 for L1 and L3 from the
            // earlier parameter write.
            window.Click("btnSize3");
            Assert.Equal("600", window.Text("cbxCurPriL2"));
            Registers.Write(device, 1010, 150);
            window.Click("btnParaRead");
            Assert.Equal(new[] { "250", "150", "250" }, new[] { "cbxCurPriL1", "cbxCurPriL2", "cbxCurPriL3" }.Select(window.Text));
        }

        [Fact]
        public void ProductionTabWritesCurrentAndCustomerPresets()
        {
            ConnectAndRead();
            window.Unlock();
            Registers.Write(device, 1012, 500);
            window.Click("btnParaReadProd");
            Assert.Equal("500", window.Text("cbxCurPriL3Prod"));

            window.Click("btn300A");
            Assert.Equal(new[] { "300", "300", "300", "1" }, new[] { "cbxCurPriL1Prod", "cbxCurPriL2Prod", "cbxCurPriL3Prod", "cbxCurSecL3Prod" }.Select(window.Text));
            // btnModbusIxnono fills the production communication fields, which btnParaWriteProd
            // writes together with the current ratios.
            window.Click("btnModbusIxnono");
            Assert.Equal(new[] { "19200", "Even", "ABCD" }, new[] { "cbxProdBaudrate", "cbxProdParity", "cbxProdIFormat" }.Select(window.Text));
            Assert.Equal(Written + "\n", window.Click("btnParaWriteProd"));
            Assert.Equal(new ushort[] { 300, 1, 300, 1, 300, 1 }, Holding(1008, 6));
            // 19200, Even and ABCD become 3, 2 and 1 in HR 100 to 103. The float format is 1 and
            // the response delay 0.
            Assert.Equal(new ushort[] { 3, 2, 1, 1, 1, 0 }, Holding(100, 6));

            // A customer's parameter preset writes the whole configuration with its settings.
            Assert.Equal(Written + "\n", window.Click("btnParamJM"));
            // The preset puts 0 into every communication register, overwriting what
            // btnParaWriteProd had just stored.
            Assert.Equal(new ushort[] { 0, 0, 0, 0, 0, 0 }, Holding(100, 6));
        }

        [Fact]
        public void ProductionValuesAreRefreshedUntilTheModuleIsGone()
        {
            window.Unlock();
            ConnectAndRead();
            // Window.Until polls for the L3 value to appear, because the production values arrive
            // by a periodic refresh rather than by the click.
            Assert.True(Window.Until(() => window.Get<Label>("lblVolL3ValueProd").Text == "230.3 V"));
            Assert.Equal("230.1 V", window.Text("lblVolL1ValueProd"));

            device.Dispose();
            // Waiting 3.5 s after the device is gone gives a repeating refresh time to fail more
            // than once.
            Thread.Sleep(3500);
            // One message, then the refresh stops.
            string messages = Ui.TakeMessages();
            // Splitting on Error and skipping the text before the first match leaves one piece per
            // occurrence, so Single means that exactly one error message was shown.
            Assert.Single(messages.Split(new[] { Error }, StringSplitOptions.None).Skip(1));
        }

        [Fact]
        public void LimitsAreReadAndWritten()
        {
            ConnectAndRead();
            window.Click("btnReadLimits");
            Assert.Equal(new[] { "110", "2", "150", "1000", "500", "100" },
                new[] { "txtLimitU1high", "txtLimitU2lowDelay", "txtLimitI2high", "txtLimitTSync", "txtLimitMB", "txtLimitIntercom" }.Select(window.Text));
            window.SetText("txtLimitU1high", "115");
            window.SetText("txtLimitMB", "600");
            Assert.Equal(Written + "\n", window.Click("btnWriteLimits"));
            // The typed 115 lands in HR 20000 and the 600 in HR 20013. The last three registers,
            // 20012 to 20014, hold TSync, MB and Intercom in the order the fields were read.
            Assert.Equal(new ushort[] { 115, 5, 120, 2, 90, 5, 80, 2, 120, 5, 150, 2, 1000, 600, 100 }, Holding(20000, 15));

            // An empty limit field disables the write, so nothing can be sent with a missing
            // value.
            window.SetText("txtLimitI1highDelay", "");
            Assert.False(window.Enabled("btnWriteLimits"));
        }

        /// <summary>A firmware image: 512-byte header (image id, target address at word 2, header
        /// address at word 7) and its data.</summary>
        private static string Image(string name, int length, uint imageId)
        {
            byte[] image = new byte[length];
            // The image id goes in the machine's byte order, little-endian where
            // BitConverter.IsLittleEndian is true; the flash test reads 0x4304 back as the first
            // word on that basis.
            BitConverter.GetBytes(imageId).CopyTo(image, 0);
            // Header words are four bytes wide, so word 2 starts at byte 8 and word 7 at byte 28.
            // Every other header byte stays 0.
            BitConverter.GetBytes(0x8000u).CopyTo(image, 8);
            BitConverter.GetBytes(0x100u).CopyTo(image, 28);
            // Each data byte is its own offset modulo 256, so a chunk read back can be checked
            // against the file byte for byte.
            for (int i = 512; i < length; i++) image[i] = (byte)i;
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            File.WriteAllBytes(path, image);
            return path;
        }

        [Fact]
        public void FirmwareImagesAreCheckedAndTheApplicationErased()
        {
            ConnectAndRead();
            // 1000 bytes and 192 KiB plus one are refused while 1024 is accepted, so the size
            // check sits between them. 0x4303 differs only in the id, with a valid size, so that
            // case shows the id check.
            Assert.Equal("Image-Validation: invalid image size\n", window.ClickAndChoose("btnBrowseFw", Image("small.FWI", 1000, 0x4304)));
            Assert.Equal("Image-Validation: invalid image size\n", window.ClickAndChoose("btnBrowseFw", Image("large.FWI", 192 * 1024 + 1, 0x4304)));
            Assert.Equal("Image-Validation: invalid image identification\n", window.ClickAndChoose("btnBrowseFw", Image("other.FWI", 1024, 0x4303)));
            Assert.Equal("No image loaded", window.Text("lblImgLoad"));
            Assert.False(window.Enabled("btnFwErase"));

            Assert.Equal("", window.ClickAndChoose("btnBrowseFw", Image("good.FWI", 1024, 0x4304)));
            Assert.Equal("valid image ready", window.Text("lblImgLoad"));
            Assert.True(window.Enabled("btnFwErase"));
            window.Click("btnFwErase");
            // The running application takes the module erase command 0xCDAA0099.
            Assert.Equal(new ushort[] { 0x0099, 0xCDAA }, Holding(10000, 2));
            // After the erase, Flash stays disabled on the running application.
            Assert.False(window.Enabled("btnFlash"));
        }

        /// <summary>
        /// Its own xUnit class, so each of its tests gets a JobTests built on the bootloader file
        /// and disposed with it. Being nested, it may use the outer class's private members. 0x2C57
        /// is 11351, which is 10000 (0x2710) plus the product id 1351 that the main file shows.
        /// </summary>
        public class FromTheBootloader : IDisposable
        {
            // The module reports its product code plus 0x2710 while its bootloader runs.
            private readonly JobTests run = new JobTests(Registers.File("bootloader.regs", "ir 0 0x2C57 0"));

            public void Dispose()
            {
                run.Dispose();
            }

            [Fact]
            public void FirmwareIsFlashed()
            {
                run.ConnectAndRead();
                Assert.Equal("CyleTo-EO/BSL", run.window.Text("lblVModType"));
                Assert.Equal(new[] { true, true, false }, new[] { "btnBrowseFw", "btnFwErase", "btnFlash" }.Select(run.window.Enabled));
                string file = Image("flash.FWI", 1024, 0x4304);
                run.window.ClickAndChoose("btnBrowseFw", file);
                // The configuration is read again after the image is chosen, and only after that
                // read is Flash expected to be enabled.
                run.window.Click("btnReadConfig");
                Assert.True(run.window.Enabled("btnFlash"));

                Assert.Contains("Information: Firmware-Update erfolgreich", run.window.Click("btnFlash"));
                byte[] image = File.ReadAllBytes(file);
                // The header: the first 64 bytes, little-endian words.
                Assert.Equal(new ushort[] { 0x4304, 0, 0, 0, 0x8000 }, run.Holding(10100, 5));
                // The last chunk: 24 bytes to 0x7F00 + 1000, with the last flag.
                ushort[] chunk = run.Holding(10200, 15);
                // 0x7F00 + 1000 is 0x82E8; sent as little-endian bytes E8 82, it forms the Modbus
                // word 0xE882, followed by a zero high word. The third word packs the length 24 in
                // its high byte and the last flag 1 in its low byte, giving 0x1801. 1024 - 1000
                // leaves exactly those 24 bytes.
                Assert.Equal(new ushort[] { 0xE882, 0x0000, 24 << 8 | 1 }, chunk.Take(3));
                // The 12 data words carry file bytes 1000 to 1023 in pairs, first byte high, so
                // word i is image[1000 + 2i] << 8 | image[1001 + 2i].
                Assert.Equal(Enumerable.Range(0, 12).Select(i => (ushort)(image[1000 + 2 * i] << 8 | image[1001 + 2 * i])), chunk.Skip(3));
            }

            [Fact]
            public void FirmwareIsErasedAndFlashedOverTcpAfterASerialConnectionWithTheDefaultSettings()
            {
                run.ConnectAndRead();
                run.window.Click("btnStdConnect");
                run.window.ConnectTcp(run.device);
                run.window.Click("btnReadConfig");
                Assert.Equal(new[] { true, true }, new[] { "btnBrowseFw", "btnFwErase" }.Select(run.window.Enabled));
                // From the bootloader the erase shows no message, and its command lands in HR
                // 10004 to 10005 rather than in the 10000 pair the running application used.
                Assert.Equal("", run.window.Click("btnFwErase"));
                // The bootloader takes the maintenance erase command 0xAAAA0099.
                Assert.Equal(new ushort[] { 0x0099, 0xAAAA }, run.Holding(10004, 2));

                run.window.ClickAndChoose("btnBrowseFw", Image("tcp.FWI", 1024, 0x4304));
                run.window.Click("btnReadConfig");
                Assert.Contains("Information: Firmware-Update erfolgreich", run.window.Click("btnFlash"));
                Assert.Equal(new ushort[] { 0x4304, 0, 0, 0, 0x8000 }, run.Holding(10100, 5));
            }
        }

        /// <summary>Clicks on another thread and records what HR 10000..10001 hold meanwhile.</summary>
        private List<uint> Commands(string button)
        {
            var seen = new List<uint>();
            ushort[] before = Holding(10000, 2);
            // HR 10001 is the upper half, so registers {0x0000, 0xCDAA} give 0xCDAA0000. The
            // starting value is recorded so that the first change has something to differ from.
            seen.Add((uint)before[1] << 16 | before[0]);
            Task click = Task.Run(() => window.Click(button));
            while (!click.IsCompleted)
            {
                ushort[] command = Holding(10000, 2);
                uint value = (uint)command[1] << 16 | command[0];
                // Only changes are recorded, and only as often as the 20 ms poll samples, so a
                // value replaced between two polls does not appear.
                if (seen.Last() != value) seen.Add(value);
                Thread.Sleep(20);
            }
            // Wait rethrows any exception from the click as an AggregateException; checking
            // IsCompleted alone would let it pass.
            click.Wait();
            return seen;
        }

        [Fact]
        public void RebootAndModuleResetsReachTheModule()
        {
            ConnectAndRead();
            window.Unlock();
            Assert.Equal(new uint[] { 0, 0xCDAA0000 }, Commands("btnDiagReboot"));
            // Each reset writes its own command and then 0xCDAA0000 again, so the list starts and
            // ends with that value. The reset-all and ALVAVEL commands differ only by 0xF000 in
            // the low word.
            Assert.Equal(new uint[] { 0xCDAA0000, 0xCD080000, 0xCDAA0000 }, Commands("btnResetAll"));
            Assert.Equal(new uint[] { 0xCDAA0000, 0xCD08F000, 0xCDAA0000 }, Commands("btnResetALVAVEL"));
            Assert.Equal("lesen ok", window.Text("lblMBStatus"));
        }

        [Fact]
        public void EnergyAndMinMaxResetsReachTheModule()
        {
            ConnectAndRead();
            window.Unlock();
            Assert.Equal("Information: Energiewerte zurückgesetzt.\n", window.Click("btnResEnergy"));
            // The three resets share the high word 0xCD00 and differ in the low word, 0x1001 to
            // 0x1003, so each assertion shows which reset arrived last.
            Assert.Equal(new ushort[] { 0x1001, 0xCD00 }, Holding(10000, 2));
            window.Click("btnResActMinMax");
            Assert.Equal(new ushort[] { 0x1002, 0xCD00 }, Holding(10000, 2));
            window.Click("btnResAvgMinMax");
            Assert.Equal(new ushort[] { 0x1003, 0xCD00 }, Holding(10000, 2));
        }

        [Fact]
        public void SimulationIsSwitchedAndItsValuesShown()
        {
            ConnectAndRead();
            window.Unlock();
            Assert.Equal("Simulation aktivieren", window.Text("btnSimuActivation"));
            window.Click("btnSimuActivation");
            // Activation writes 0x4000 to HR 1000 and then command 0xEE010004, the value after the
            // COM-settings command 0xEE010003 seen in the configuration write.
            Assert.Equal(new ushort[] { 0x4000, 0 }, Holding(1000, 2));
            Assert.Equal(new ushort[] { 0x0004, 0xEE01 }, Holding(10002, 2));
            Assert.Equal("Simulation deaktivieren", window.Text("btnSimuActivation"));

            string shown = window.Click("btnSimuTest");
            // Each line gives a register address (1006, 1008 and so on, in steps of two), a name,
            // and the value with two decimals. The text ends with an empty line.
            Assert.StartsWith("Modbus Test: 1006  Spannung L1-N: 230.10 V\n1008  Spannung L2-N: 230.20 V\n", shown);
            Assert.Contains("\n1026  Strom gesamt: 34.50 A\n", shown);
            Assert.EndsWith("\n1068  Frequenz: 50.00 Hz\n1070  Temperatur: 35.50 °C\n\n", shown);

            window.Click("btnSimuActivation");
            Assert.Equal(new ushort[] { 0, 0 }, Holding(1000, 2));
            Assert.Equal("Simulation aktivieren", window.Text("btnSimuActivation"));
        }

        [Fact]
        public void AdminMenuAndPasswordUnlockTheDiagnosticsAndProduction()
        {
            Assert.False(window.Shown("btnParaRead"));
            window.Click("mneItemAdmin");
            // The admin menu item switches to the Diagnose tab, where only the password panel is
            // shown until a password is accepted.
            Assert.Equal("Diagnose", Ui.Run(() => window.Get<TabControl>("tabMain").SelectedTab.Text));
            Assert.True(window.Shown("panelDiagPass"));
            Assert.False(window.Shown("panelDiagOpt"));

            window.SetText("txtbxPass", "guess");
            Assert.Equal("Diagnose: Falsches Passwort.\n", window.Click("btnDiagPass"));
            Assert.False(window.Shown("panelDiagOpt"));

            // A correct password produces no message, unlike the wrong guess above. It swaps the
            // panels and adds the Diagnose and Fertigung tabs.
            Assert.Equal("", window.Unlock());
            Assert.False(window.Shown("panelDiagPass"));
            Assert.True(window.Shown("panelDiagOpt"));
            Assert.Equal(new[] { "Parameter", "Kommunikation", "Firmware", "Diagnose", "Fertigung" }, window.Tabs());
            Ui.Run(() => { window.Get<TabControl>("tabMain").SelectedTab = window.Get<TabPage>("tabPara"); });
            Assert.True(window.Shown("grpDefault"));
            Assert.True(window.Shown("btnParaRead"));
            // The menu does not open again.
            Ui.Run(() => window.Get<ContextMenuStrip>("ctMnuAdmin").Show(window.Form, 10, 10));
            Assert.False(Ui.Run(() => window.Get<ContextMenuStrip>("ctMnuAdmin").Visible));
        }

        [Fact]
        public void MistakesGiveTheirMessageNotACrash()
        {
            // Letters typed into a digit field are dropped.
            Ui.Run(() =>
            {
                window.Get<ComboBox>("cbxCurPriL1").Focus();
                Thread.Sleep(100);
            });
            // Real key presses go through xdotool, because setting Text directly would not raise
            // the key events the filter works on. Of 4a0x, only the digits 4 and 0 remain.
            System.Diagnostics.Process.Start("xdotool", "windowfocus --sync " + Ui.Run(() => window.Form.Handle) + " type --delay 20 4a0x").WaitForExit();
            Assert.True(Window.Until(() => window.Get<ComboBox>("cbxCurPriL1").Text == "40"));

            // No port chosen: the port does not open.
            Ui.Run(() => { window.Get<ComboBox>("cbxComPort").SelectedIndex = -1; });
            // With no port selected, the click must produce some message and leave the button as
            // verbinden.
            Assert.NotEqual("", window.Click("btnStdConnect"));
            Assert.Equal("verbinden", window.Text("btnStdConnect"));

            // Letters in the TCP port.
            window.Click("modbusTCP");
            window.SetText("txtIpAddress", "127.0.0.1");
            window.SetText("txtPort", "50x");
            // A port number with letters in it is reported as the connection error, and no
            // connection is made.
            Assert.Contains(Error, window.Click("btnStdConnect"));
            Assert.Equal("verbinden", window.Text("btnStdConnect"));

            // Letters in the L1-3 field, which has no filter, reach the write: the ratios are not sent
            // (the communication settings are, after them).
            window.ConnectTcp(device);
            window.Click("btnReadConfig");
            window.SetText("cbxCurPriL13", "abc");
            Assert.Contains("Input string was not in a correct format.", window.Click("btnWriteConfig"));
            // HR 1008 still holds the 400 from the register file, showing that the parse failure
            // stopped the ratios before they were sent.
            Assert.Equal(new ushort[] { 400 }, Holding(1008, 1));
        }
    }
}
