/*
 * Drives ModbusRTUControl through a pseudo-terminal and checks each request kind, the framing
 * options and the error results. Most tests open a control at 115200 baud on the port of a device
 * that serves device.regs, write or read through it and compare with the file's values. xUnit
 * builds a new class instance per test, so each test gets its own device, which Dispose ends.
 * Tests that need broken or unusual replies end that device, open a SerialLine and answer the
 * request themselves through Answer. Transfers that talk to the device run through Ui.Run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Modbus.RTU;
using Modbus.TCP;
using Tests.Shared;
using Xunit;

namespace Modbus.Tests
{
    /// <summary>
    /// ModbusRTUControl over a pseudo-terminal, against the device stand-in (device.regs) or a
    /// test that answers on the device side itself. Each control's first transfer shows the
    /// evaluation notice, which Ui answers.
    /// </summary>
    public class ModbusRTUControlTests : IDisposable
    {
        /// <summary>
        /// Tests that answer the line themselves dispose this early, and Dispose disposes it again
        /// at the end.
        /// </summary>
        private readonly DeviceStandIn device = new DeviceStandIn("device.regs");

        public void Dispose()
        {
            device.Dispose();
        }

        private static ModbusRTUControl Open(string portName, ModeRTU mode = ModeRTU.RTU, bool removeEcho = false)
        {
            var control = new ModbusRTUControl { PortName = portName, BaudRate = 115200, Mode = mode, RemoveEcho = removeEcho, ResponseTimeout = 300 };
            // The control's last error text is the assertion message, so a failed open says why.
            Assert.True(ResultRTU.SUCCESS == Ui.Run(() => control.Open()), control.GetLastErrorString());
            return control;
        }

        // Answers one request of requestLength bytes on the device side of the line with what
        // reply makes of it.
        private static Task Answer(SerialLine line, int requestLength, Func<byte[], byte[]> reply)
        {
            // Opened on the calling thread, before the request is sent, so the device side is open
            // when the control writes; a buffer size of 1 makes the FileStream pass reads and
            // writes straight through.
            var stream = new FileStream(line.DeviceSide, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            return Task.Run(() =>
            {
                using (stream)
                {
                    byte[] request = new byte[requestLength];
                    // Read can return fewer bytes than asked, so it loops until the whole request
                    // has arrived before replying.
                    for (int n = 0; n < requestLength; ) n += stream.Read(request, n, requestLength - n);
                    byte[] answer = reply(request);
                    // Flush pushes the answer out while the control is still waiting for it.
                    stream.Write(answer, 0, answer.Length);
                    stream.Flush();
                }
            });
        }

        // A request to read one register: 8 bytes in RTU, 17 characters in ASCII.
        private const int RtuRequest = 8, AsciiRequest = 17;

        /// <summary>
        /// Reply from unit 1 to function 3: byte count 2, the value 42 (0x002A), then the two CRC
        /// bytes.
        /// </summary>
        private static readonly byte[] OneRegisterReply = { 0x01, 0x03, 0x02, 0x00, 0x2A, 0x39, 0x9B };

        [Fact]
        public void OpenReadsAndCloseEndsTheConnection()
        {
            var control = Open(device.PortName);
            short[] registers = new short[1];
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
            Assert.Contains("evaluation mode", Ui.TakeMessages());
            control.Close();
            Assert.Equal(ResultRTU.ISCLOSED, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
            Assert.Equal("Port not open.", control.GetLastErrorString());

            // A port that doesn't exist makes Open return NOT_AVAILABLE and leaves a non-empty
            // error text.
            var missing = new ModbusRTUControl { PortName = "/dev/ttyUSB89" };
            Assert.Equal(ResultRTU.NOT_AVAILABLE, missing.Open());
            Assert.NotEqual("", missing.GetLastErrorString());
        }

        // What a command prints.
        private static string Output(string command, string arguments)
        {
            // ReadToEnd returns once the command closes its output, so the whole listing is read
            // before the process is disposed.
            using (Process process = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
                return process.StandardOutput.ReadToEnd();
        }

        [Fact]
        public void DisposingAControlClosesItsOpenPortOrConnection()
        {
            // readlink -f resolves the port name through any links to the terminal path and keeps
            // its trailing newline; in ls -l of /proc/<pid>/fd each descriptor's line ends with
            // its target and a newline, so the path is found while the control holds the port and
            // gone after Dispose.
            string terminal = Output("readlink", "-f " + device.PortName);
            string openFiles = "-l /proc/" + Process.GetCurrentProcess().Id + "/fd";
            var control = Open(device.PortName);
            Assert.Contains(terminal, Output("ls", openFiles));
            control.Dispose();
            Assert.DoesNotContain(terminal, Output("ls", openFiles));

            // For the TCP control the check is on behaviour: after Dispose a read returns
            // ISCLOSED.
            var tcp = new ModbusTCPControl();
            Assert.Equal(ResultTCP.SUCCESS, tcp.Connect("127.0.0.1", device.TcpPort));
            tcp.Dispose();
            Assert.Equal(ResultTCP.ISCLOSED, tcp.ReadHoldingRegisters(1, 100, 1, new short[1]));
        }

        [Fact]
        public void ReadsCoilsAndDiscreteInputs()
        {
            var control = Open(device.PortName);
            bool[] coils = new bool[10], inputs = new bool[4];
            // The trailing 1 is the start index in coils: the nine coils from address 0 land in
            // coils[1] to coils[9], so coils[0] stays false.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadCoils(1, 0, 9, coils, 1)));
            Assert.Equal(new[] { false, true, false, true, true, false, false, false, false, true }, coils);
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadDiscreteInputs(1, 0, 4, inputs)));
            Assert.Equal(new[] { false, true, true, false }, inputs);
        }

        [Fact]
        public void ReadsHoldingAndInputRegisters()
        {
            var control = Open(device.PortName);
            short[] holding = new short[5], input = new short[4];
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 5, holding)));
            // Register 104 holds 0xFFFF, which comes back as the signed short -1.
            Assert.Equal(new short[] { 1, 2, 3, 0x1234, -1 }, holding);
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadInputRegisters(1, 0, 4, input)));
            Assert.Equal(new short[] { 11, 22, 33, -2 }, input);
        }

        [Fact]
        public void WritesSingleCoilAndRegister()
        {
            var control = Open(device.PortName);
            bool[] coils = new bool[2];
            short[] registers = new short[1];
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteSingleCoil(1, 1, true)));
            // Coil 1 on and coil 0 off, read back together, shows each write landed on its own
            // address.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteSingleCoil(1, 0, false)));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadCoils(1, 0, 2, coils)));
            Assert.Equal(new[] { false, true }, coils);
            // -300 goes out as the 16-bit pattern 0xFED4 and reads back signed.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteSingleRegister(1, 105, -300)));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 105, 1, registers)));
            Assert.Equal(-300, registers[0]);
        }

        [Fact]
        public void WritesMultipleCoilsAndRegisters()
        {
            var control = Open(device.PortName);
            bool[] written = { true, true, false, false, true, true, true, true, false, true }, coils = new bool[10];
            short[] registers = new short[3];
            // Array offset 1 again: written[1] to written[9] go to coils 0 to 8, so the ten coils
            // read are written shifted by one, with coil 9, never written, reading false.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteMultipleCoils(1, 0, 9, written, 1)));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadCoils(1, 0, 10, coils)));
            Assert.Equal(written.Skip(1).Concat(new[] { false }), coils);
            // Only 7 and -8 go out, to registers 106 and 107; register 105 is not written, and the
            // 0 read back there is the device's own value.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteMultipleRegisters(1, 106, 2, new short[] { 0, 7, -8 }, 1)));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 105, 3, registers)));
            Assert.Equal(new short[] { 0, 7, -8 }, registers);
        }

        [Fact]
        public void ReadWritesMultipleRegistersAndMaskWrites()
        {
            var control = Open(device.PortName);
            short[] read = new short[4];
            // Writes 99 to register 101 and reads 101 to 104 in one request; the read returns 99,
            // so the write is applied before the read.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadWriteMultipleRegisters(1, 101, 4, read, 101, 1, new short[] { 99 })));
            Assert.Equal(new short[] { 99, 3, 0x1234, -1 }, read);
            // (0x1234 AND 0x00F2) OR (0x0025 AND NOT 0x00F2) = 0x0035
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.MaskWriteRegister(1, 103, 0x00F2, 0x0025)));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 103, 1, read)));
            // 0x1234 AND 0x00F2 is 0x0030, and 0x0025 AND 0xFF0D (NOT 0x00F2) is 0x0005; together
            // they give 0x35.
            Assert.Equal(0x35, read[0]);
        }

        [Fact]
        public void ReportsSlaveId()
        {
            var control = Open(device.PortName);
            byte byteCount = 0;
            byte[] data = new byte[64];
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReportSlaveID(1, out byteCount, data)));
            // 24 bytes: one id byte, the run indicator 0xFF, then 22 ASCII characters; data has
            // room to spare, and only byteCount tells how much of it is filled.
            Assert.Equal(24, byteCount);
            Assert.Equal(new byte[] { 1, 0xFF }, data.Take(2));
            Assert.Equal("Modbus device stand-in", Encoding.ASCII.GetString(data, 2, 22));
        }

        [Fact]
        public void UserDefinedFunctionCodesGoOutAsGivenWithinOneTo127()
        {
            var control = Open(device.PortName);
            short[] registers = new short[2];
            bool[] coils = new bool[1];
            // Function 4 through the user-defined read returns input registers 0 and 1, the same
            // 11 and 22 that ReadInputRegisters gives, so the code goes out unchanged.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadUserDefinedRegisters(1, 4, 0, 2, registers)));
            Assert.Equal(new short[] { 11, 22 }, registers);
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteUserDefinedRegisters(1, 16, 100, 1, new short[] { 5 })));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteUserDefinedCoils(1, 15, 9, 1, new[] { false })));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadUserDefinedCoils(1, 1, 9, 1, coils)));
            Assert.False(coils[0]);
            // 128 and 0 fall outside 1 to 127 and come back as FUNCTION; Modbus uses codes of 128
            // and above to mark exception replies, and the error text is from the second of the
            // two calls.
            Assert.Equal(ResultRTU.FUNCTION, Ui.Run(() => control.ReadUserDefinedRegisters(1, 128, 0, 1, registers)));
            Assert.Equal(ResultRTU.FUNCTION, Ui.Run(() => control.WriteUserDefinedCoils(1, 0, 0, 1, coils)));
            Assert.Equal("Modbus function code out of range. 1 - 127.", control.GetLastErrorString());
        }

        [Fact]
        public void AsciiFramingReadsAndWrites()
        {
            using (var ascii = new DeviceStandIn("device.regs", 91, "--ascii"))
            {
                var control = Open(ascii.PortName, ModeRTU.ASCII);
                short[] registers = new short[2];
                Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteMultipleRegisters(1, 100, 2, new short[] { 0x0A0B, -2 })));
                Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 2, registers)));
                Assert.Equal(new short[] { 0x0A0B, -2 }, registers);
                byte[] frame = new byte[64];
                // GetTxBuffer copies the last frame sent, the two-register read, and returns its
                // length: ':' then unit 01, function 03, address 0064 (100) and count 0002 in hex,
                // with the LRC and the closing CR LF after.
                int length = control.GetTxBuffer(frame);
                Assert.Equal(":010300640002", Encoding.ASCII.GetString(frame, 0, 13));
                Assert.Equal("\r\n", Encoding.ASCII.GetString(frame, length - 2, 2));
                // Exception replies are decoded in ASCII framing as well; this device refuses
                // register 0.
                Assert.Equal(ResultRTU.ILLEGAL_DATA_ADDRESS, Ui.Run(() => control.ReadHoldingRegisters(1, 0, 1, registers)));
            }
        }

        [Fact]
        public async Task RemovesTheEchoOfTheRequest()
        {
            // Ended so that only Answer replies, on a line of its own.
            device.Dispose();
            using (var line = new SerialLine(92))
            {
                var control = Open(line.PortName, removeEcho: true);
                short[] registers = new short[1];
                // The answer starts with the eight request bytes, as an echoing line returns them;
                // with RemoveEcho the control skips them and decodes 42 from the reply that
                // follows.
                Task answered = Answer(line, RtuRequest, request => request.Concat(OneRegisterReply).ToArray());
                Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
                Assert.Equal(42, registers[0]);
                // Awaiting the answer task raises any error it met on the device side.
                await answered;
            }
        }

        [Fact]
        public void KeepsTheLastFramesSentAndReceived()
        {
            var control = Open(device.PortName);
            short[] registers = new short[1];
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
            byte[] frame = new byte[16];
            // Eight bytes: unit 01, function 03, address 0x0064, count 0x0001, then the two CRC
            // bytes.
            Assert.Equal(8, control.GetTxBuffer(frame));
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x64, 0x00, 0x01, 0xC5, 0xD5 }, frame.Take(8));
            // Seven bytes in the reply; register 100 holds 1 in device.regs.
            Assert.Equal(7, control.GetRxBuffer(frame));
            Assert.Equal(new byte[] { 0x01, 0x03, 0x02, 0x00, 0x01 }, frame.Take(5));
            // A buffer too small for the seven-byte frame gets a result of 0.
            Assert.Equal(0, control.GetRxBuffer(new byte[3]));
        }

        [Fact]
        public void ConvertsBetweenRegistersAndNumbers()
        {
            // The converters need no open port; words are ordered high first: 0x12345678 splits
            // into 0x1234, 0x5678, and 1.0f (bits 0x3F800000) into 0x3F80, 0.
            var control = new ModbusRTUControl();
            Assert.Equal(new short[] { 0x1234, 0x5678 }, control.Int32ToRegisters(0x12345678));
            Assert.Equal(0x12345678, control.RegistersToInt32(0x1234, 0x5678));
            Assert.Equal(new short[] { -1, 1 }, control.UInt32ToRegisters(0xFFFF0001));
            Assert.Equal(4294967295u, control.RegistersToUInt32(-1, -1));
            Assert.Equal(new short[] { 0x3F80, 0 }, control.FloatToRegisters(1.0f));
            Assert.Equal(1.0f, control.RegistersToFloat(0x3F80, 0));
            // 65535 and -1 are the same 16 bits read unsigned and signed.
            Assert.Equal(65535, control.RegisterToUInt16(-1));
            Assert.Equal(-1, control.UInt16ToRegister(65535));
        }

        [Fact]
        public void ExceptionRepliesReturnTheDevicesCode()
        {
            var control = Open(device.PortName);
            short[] registers = new short[2];
            // The two registers from 109 are refused by the device, and the exception code it
            // sends becomes the result.
            Assert.Equal(ResultRTU.ILLEGAL_DATA_ADDRESS, Ui.Run(() => control.ReadHoldingRegisters(1, 109, 2, registers)));
            Assert.Equal("Illegal data address.", control.GetLastErrorString());
            // 65 is inside the range the control accepts, so it goes out and the device answers
            // illegal function.
            Assert.Equal(ResultRTU.ILLEGAL_FUNCTION, Ui.Run(() => control.ReadUserDefinedRegisters(1, 65, 0, 1, registers)));
            Assert.Equal("Illegal function.", control.GetLastErrorString());
        }

        [Fact]
        public void NoReplyIsAResponseTimeoutAndABroadcastWaitsForNone()
        {
            var control = Open(device.PortName);
            short[] registers = new short[1];
            // No device answers unit 7, so the read waits out ResponseTimeout.
            Assert.Equal(ResultRTU.RESPONSE_TIMEOUT, Ui.Run(() => control.ReadHoldingRegisters(7, 100, 1, registers)));
            Assert.Equal("Response timeout.", control.GetLastErrorString());
            // Unit 0 is the Modbus broadcast address: the write returns SUCCESS with no reply, and
            // the read after it shows the device applied it.
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.WriteSingleRegister(0, 100, 77)));
            Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
            Assert.Equal(77, registers[0]);
        }

        [Fact]
        public void QuantitiesOutOfRangeAreRefusedBeforeSending()
        {
            var control = Open(device.PortName);
            // Each quantity is one past the Modbus limit for its function: at most 125 registers
            // to read, at least one coil, at most 123 registers and 1968 coils to write; each is
            // refused with QUANTITY.
            Assert.Equal(ResultRTU.QUANTITY, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 126, new short[126])));
            Assert.Equal(ResultRTU.QUANTITY, Ui.Run(() => control.ReadCoils(1, 0, 0, new bool[1])));
            Assert.Equal(ResultRTU.QUANTITY, Ui.Run(() => control.WriteMultipleRegisters(1, 100, 124, new short[124])));
            Assert.Equal(ResultRTU.QUANTITY, Ui.Run(() => control.WriteMultipleCoils(1, 0, 1969, new bool[1969])));
            Assert.Equal("Quantity is out of range.", control.GetLastErrorString());
            Assert.Equal(0, control.GetTxBuffer(new byte[0]));
        }

        [Fact]
        public async Task CorruptRepliesAreCrcLrcByteCountOrResponseErrors()
        {
            device.Dispose();
            using (var line = new SerialLine(92))
            {
                var control = Open(line.PortName);
                short[] registers = new short[1];
                // A copy, so the shared OneRegisterReply stays intact for the later answers; XOR
                // 0xFF changes the last CRC byte.
                byte[] badCrc = OneRegisterReply.ToArray();
                badCrc[6] ^= 0xFF;
                Task answered = Answer(line, RtuRequest, request => badCrc);
                Assert.Equal(ResultRTU.CRC, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
                await answered;
                Assert.Equal("CRC Error.", control.GetLastErrorString());

                // Byte count 4 for a request of one register; the result is BYTECOUNT, not CRC.
                answered = Answer(line, RtuRequest, request => new byte[] { 0x01, 0x03, 0x04, 0x00, 0x2A, 0xD9, 0x9A });
                Assert.Equal(ResultRTU.BYTECOUNT, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
                await answered;

                // The same reply, but from unit 2 to a request for unit 1, gives RESPONSE.
                answered = Answer(line, RtuRequest, request => new byte[] { 0x02, 0x03, 0x02, 0x00, 0x2A, 0x7D, 0x9B });
                Assert.Equal(ResultRTU.RESPONSE, Ui.Run(() => control.ReadHoldingRegisters(1, 100, 1, registers)));
                await answered;
            }
            // A pseudo-terminal that was opened before keeps 8 data bits, so ASCII gets a new one.
            using (var line = new SerialLine(93))
            {
                var ascii = Open(line.PortName, ModeRTU.ASCII);
                short[] registers = new short[1];
                Task answered;
                // LRC trace: 0x01 + 0x03 + 0x02 + 0x00 + 0x2A is 0x30, and its two's complement is
                // 0xD0, so D1 is wrong; a wrong LRC also comes back as CRC.
                answered = Answer(line, AsciiRequest, request => Encoding.ASCII.GetBytes(":010302002AD1\r\n"));
                Assert.Equal(ResultRTU.CRC, Ui.Run(() => ascii.ReadHoldingRegisters(1, 100, 1, registers)));
                await answered;
                answered = Answer(line, AsciiRequest, request => Encoding.ASCII.GetBytes(":010302002AD0\r\n"));
                Assert.Equal(ResultRTU.SUCCESS, Ui.Run(() => ascii.ReadHoldingRegisters(1, 100, 1, registers)));
                Assert.Equal(42, registers[0]);
                await answered;
            }
        }
    }
}
