/*
 * Gives the program Modbus RTU access through one shared ModbusRTUControl. A connect overload
 * applies serial settings and opens the port, and the register helpers read or write holding and
 * input registers by device id and address. The control, the connection flag and the mutex are
 * static, so a new instance or a disconnect affects every caller. Each bus call holds the mutex,
 * and a failed call throws an Exception with the library's last error text.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Modbus.RTU;

namespace CyleTo
{
    /// <summary>
    /// Wraps a ModbusRTUControl for Modbus RTU on a serial port. All members work on static state, so
    /// every instance shares one port and one connection flag.
    /// </summary>
    class ModbusRTU
    {
        /// <summary>
        /// The mutex is unnamed, so it only orders register calls among threads of this process.
        /// Being static, it is shared by all instances. It must be released by the same thread that
        /// waited on it.
        /// </summary>
        private static Mutex mtx_mb = new Mutex(initiallyOwned: false);

        /// <summary>
        /// Only a successful Open sets this flag, and disconnect clears it. The register helpers
        /// never read it.
        /// </summary>
        public static bool connected = false;

        public static ModbusRTUControl wsmbs;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ModbusRTU()
        {
            // Each new instance replaces the shared control for every existing instance, after
            // closing the port that the replaced control holds open.
            if (connected) disconnect();
            wsmbs = new ModbusRTUControl();
        }

        /// <summary>
        /// Opens the port in RTU mode with fixed settings: 115200 baud, one stop bit, no parity and
        /// a response timeout of 1000. If the port is already open, it only closes the port and
        /// returns false, so a call on an open port acts as a disconnect.
        /// </summary>
        public bool connect(string port)
        {
            if (connected == true)
            {
                this.disconnect();
            }
            else
            {
                wsmbs.Mode = ModeRTU.RTU;
                wsmbs.PortName = port;
                wsmbs.BaudRate = 115200;
                wsmbs.StopBits = 1;
                wsmbs.Parity = ParityRTU.None;
                wsmbs.ResponseTimeout = 1000;

                ResultRTU opened = wsmbs.Open();

                if (opened != ResultRTU.SUCCESS)
                {
                    // A failed open is shown to the user instead of thrown, and the method returns
                    // false because the flag is still clear.
                    MessageBox.Show(wsmbs.GetLastErrorString());
                }
                else
                {
                    connected = true;
                }
            }

            return connected;
        }

        /// <summary>
        /// Unlike the other overload, this one does not check the flag first and takes every
        /// setting from the caller. On failure the flag keeps its previous value, and that value is
        /// returned.
        /// </summary>
        public bool connect(string port, int baudrate, Int16 stopbits, ParityRTU parity, int response_timeout)
        {
            wsmbs.Mode = ModeRTU.RTU;
            wsmbs.PortName = port;
            wsmbs.BaudRate = baudrate;
            wsmbs.StopBits = stopbits;
            wsmbs.Parity = parity;
            wsmbs.ResponseTimeout = response_timeout;

            ResultRTU opened = wsmbs.Open();

            if (opened != ResultRTU.SUCCESS)
            {
                MessageBox.Show(wsmbs.GetLastErrorString());
            }
            else
            {
                connected = true;
            }

            return connected;
        }


        public void disconnect()
        {
            wsmbs.Close();
            connected = false;
        }

        public short read_mb_hreg(byte mb_id, UInt16 addr)
        {
            // Two slots are allocated but only one register is requested, so only regs[0] is used.
            // The 16-bit value comes back as a signed short.
            short[] regs = new short[2];

            mtx_mb.WaitOne();
            ResultRTU modbus_op = wsmbs.ReadHoldingRegisters(mb_id, addr, 1, regs);
            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultRTU.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }

            return regs[0];
        }

        public void write_mb_hreg(byte mb_id, UInt16 addr, Int16 value)
        {
            short[] regs = new short[2];
            regs[0] = value; regs[1] = 0;

            mtx_mb.WaitOne();
            ResultRTU modbus_op = wsmbs.WriteMultipleRegisters(mb_id, addr, 1, regs);
            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultRTU.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public UInt32 read_mb_hreg_32(byte mb_id, UInt16 addr)
        {
            short[] regs = new short[2];

            mtx_mb.WaitOne();
            ResultRTU modbus_op = wsmbs.ReadHoldingRegisters(mb_id, addr, 2, regs);
            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultRTU.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }

            // The higher-index register is passed first. The cast keeps the bit pattern, so an
            // Int32 of -1 is returned as 4294967295.
            return (UInt32)wsmbs.RegistersToInt32(regs[1], regs[0]);
        }

        public void write_mb_hreg_32(byte mb_id, UInt16 addr, UInt32 value)
        {
            short[] regs = new short[2];

            // The two words from Int32ToRegisters are swapped before writing, which mirrors the
            // argument order in read_mb_hreg_32. The cast keeps the bits, so 3000000000 is
            // converted as -1294967296.
            short[] in_regs = wsmbs.Int32ToRegisters((Int32)value);
            regs[0] = in_regs[1];
            regs[1] = in_regs[0];

            mtx_mb.WaitOne();

            ResultRTU modbus_op = wsmbs.WriteMultipleRegisters(mb_id, addr, 2, regs);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultRTU.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public void readInputRegisters(byte mb_id, UInt16 addr,
            UInt16 no_reg, ref short[] registers)
        {
            mtx_mb.WaitOne();

            ResultRTU modbus_op = wsmbs.ReadInputRegisters(
                mb_id, addr, no_reg, registers);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultRTU.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public void readHoldingRegisters(byte mb_id, UInt16 addr,
            UInt16 no_reg, ref UInt16[] registers)
        {
            // The CLR lets a ushort[] be viewed as short[] through object, so regs is the caller's
            // own array and the library fills it in place. A register holding 0xFFFF then reads as
            // 65535 in registers.
            short[] regs = (short[])(object)registers;

            mtx_mb.WaitOne();

            ResultRTU modbus_op = wsmbs.ReadHoldingRegisters(
                mb_id, addr, no_reg, regs);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultRTU.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public void writeHoldingRegisters(byte mb_id, UInt16 addr,
            UInt16 no_reg, ref UInt16[] registers)
        {
            short[] regs = (short[])(object)registers;

            mtx_mb.WaitOne();

            ResultRTU modbus_op = wsmbs.WriteMultipleRegisters(mb_id, addr, no_reg, regs);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultRTU.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }
    }
}
