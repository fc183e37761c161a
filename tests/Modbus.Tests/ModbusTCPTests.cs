/*
 * Exercises the ModbusTCP wrapper against a DeviceStandIn listening on the loopback address. Each
 * test connects, calls the wrapper through Ui.Run, and compares results with the registers the
 * device holds: signed and unsigned views of a register, 32-bit values split over two registers,
 * Modbus exception replies raised as exceptions, and a call made from a pool thread. The last test
 * repeats the thread check with the ModbusRTU wrapper on the device's serial port. Dispose
 * disconnects before disposing the device.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CyleTo;
using Modbus.RTU;
using Tests.Shared;
using Xunit;

namespace Modbus.Tests
{
    /// <summary>
    /// The programs' ModbusTCP wrapper over ModbusTCPControl, against the device stand-in on
    /// 127.0.0.1, and what it shares with the ModbusRTU wrapper.
    /// </summary>
    public class ModbusTCPTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own device and
        /// wrapper.
        /// </summary>
        private readonly DeviceStandIn device = new DeviceStandIn("device.regs");
        private readonly ModbusTCP modbus = Ui.Run(() => new ModbusTCP());

        public void Dispose()
        {
            // Runs after every test, including tests that never connected or already disconnected.
            Ui.Run(() => modbus.disconnect());
            device.Dispose();
        }

        [Fact]
        public void ConnectsAndReadsHoldingAndInputRegisters()
        {
            Assert.True(Ui.Run(() => modbus.connect("127.0.0.1", device.TcpPort, 500)));
            ushort[] holding = new ushort[4];
            short[] input = new short[4];
            Ui.Run(() => modbus.readHoldingRegisters(1, 100, 4, ref holding));
            Ui.Run(() => modbus.readInputRegisters(1, 0, 4, ref input));
            Assert.Equal(new ushort[] { 1, 2, 3, 0x1234 }, holding);
            Assert.Equal(new short[] { 11, 22, 33, -2 }, input);
            Assert.Equal(-1, Ui.Run(() => modbus.read_mb_hreg(1, 104)));
        }

        [Fact]
        public void WritesRegistersAndThirtyTwoBitValues()
        {
            Assert.True(Ui.Run(() => modbus.connect("127.0.0.1", device.TcpPort, 500)));
            ushort[] written = { 40000, 7 }, read = new ushort[3];
            Ui.Run(() => modbus.writeHoldingRegisters(1, 105, 2, ref written));
            // -5 is written as one register and read back unsigned: 65536 - 5 = 65531.
            Ui.Run(() => modbus.write_mb_hreg(1, 107, -5));
            Ui.Run(() => modbus.readHoldingRegisters(1, 105, 3, ref read));
            Assert.Equal(new ushort[] { 40000, 7, 65531 }, read);

            // 0x12345678 spans registers 108 and 109, and read_mb_hreg_32 must put the words back
            // together in the order write_mb_hreg_32 used.
            Ui.Run(() => modbus.write_mb_hreg_32(1, 108, 0x12345678));
            Assert.Equal(0x12345678u, Ui.Run(() => modbus.read_mb_hreg_32(1, 108)));
            // The wrapper sends the low word first.
            Assert.Equal(0x5678, Ui.Run(() => modbus.read_mb_hreg(1, 108)));
        }

        [Fact]
        public void ConnectWithoutListenerFailsWithItsError()
        {
            // Disposing the device first leaves its TCP port without a listener, so connect must
            // return false.
            device.Dispose();
            Assert.False(Ui.Run(() => modbus.connect("127.0.0.1", device.TcpPort, 500)));
            Assert.NotEqual("", ModbusTCP.wsmbs.GetLastErrorString());
        }

        [Fact]
        public void ExceptionRepliesAndSilenceAreThrownWithTheirText()
        {
            Assert.True(Ui.Run(() => modbus.connect("127.0.0.1", device.TcpPort, 500)));
            // The device answers address 5000 with an exception reply, which surfaces as a plain
            // Exception carrying the reply's text.
            var error = Assert.Throws<Exception>(() => Ui.Run(() => modbus.read_mb_hreg(1, 5000)));
            Assert.Equal("Illegal data address.", error.Message);
            // The same address answers at unit 1 but returns the gateway exception at unit 2.
            error = Assert.Throws<Exception>(() => Ui.Run(() => modbus.read_mb_hreg(2, 100)));
            Assert.Equal("Gateway target device failed to respond.", error.Message);
            Ui.Run(() => modbus.disconnect());

            // Port 0 lets the system pick a free port. The listener never accepts or answers, so
            // the TCP connect completes through the listen backlog but no Modbus reply ever
            // arrives.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                Assert.True(Ui.Run(() => modbus.connect("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port, 300)));
                error = Assert.Throws<Exception>(() => Ui.Run(() => modbus.read_mb_hreg(1, 100)));
                Assert.Equal("Response timeout.", error.Message);
            }
            finally
            {
                // Runs even when an assertion fails, so the port is released.
                silent.Stop();
            }
        }

        [Fact]
        public void BothWrappersServeACallFromAnotherThreadAfterTheUiThread()
        {
            Assert.True(Ui.Run(() => modbus.connect("127.0.0.1", device.TcpPort, 500)));
            Assert.Equal(1, Ui.Run(() => modbus.read_mb_hreg(1, 100)));
            // Task.Run makes the same call from a pool thread, and Wait(5000) fails the test
            // instead of letting it hang if the call never completes.
            Task<short> tcp = Task.Run(() => modbus.read_mb_hreg(1, 100));
            Assert.True(tcp.Wait(5000), "the TCP call from another thread waits for the Ui thread");
            Assert.Equal(1, tcp.Result);

            var serial = Ui.Run(() => new ModbusRTU());
            Assert.True(Ui.Run(() => serial.connect(device.PortName, 115200, 1, ParityRTU.None, 500)));
            try
            {
                Assert.Equal(1, Ui.Run(() => serial.read_mb_hreg(1, 100)));
                Task<short> rtu = Task.Run(() => serial.read_mb_hreg(1, 100));
                Assert.True(rtu.Wait(5000), "the RTU call from another thread waits for the Ui thread");
                Assert.Equal(1, rtu.Result);
            }
            finally
            {
                Ui.Run(() => serial.disconnect());
                // Takes any messages the serial session raised, whether or not the assertions
                // passed.
                Ui.TakeMessages();
            }
        }
    }
}
