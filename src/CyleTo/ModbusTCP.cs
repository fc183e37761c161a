/*
 * Gives the program Modbus TCP access through one shared ModbusTCPControl. It uses the same
 * register helpers, word swapping, mutex locking and throw-on-failure handling as the serial
 * wrapper. The control, the connection flag and the mutex are static, so every instance shares
 * them. connect reports failure only through its return value and shows no message.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Modbus.TCP;

namespace CyleTo
{
    /// <summary>
    /// Every member works on static state, so all instances share one connection and one connection
    /// flag.
    /// </summary>
    class ModbusTCP
    {
        /// <summary>
        /// The mutex is static and unnamed, so it orders register calls from any thread of this
        /// process across all instances.
        /// </summary>
        private static Mutex mtx_mb = new Mutex(initiallyOwned: false);

        public static bool connected = false;

        public static ModbusTCPControl wsmbs;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ModbusTCP()
        {
            // The connection of the control that is replaced is closed first.
            if (connected) disconnect();
            wsmbs = new ModbusTCPControl();
        }

        /// <summary>
        /// When already connected, this does nothing and returns true, so changing the address or
        /// port needs a disconnect first. The mode is always TCP_IP, and the timeout goes straight
        /// to the control.
        /// </summary>
        public bool connect(string ipAddress, int port, int responseTimeout)
        {
            if (connected == false)
            {
                wsmbs.Mode = ModeTCP.TCP_IP;
                wsmbs.ResponseTimeout = responseTimeout;

                ResultTCP result = wsmbs.Connect(ipAddress, port);
                
                // A failed Connect leaves the flag false, and nothing is shown or thrown.
                if (result == ResultTCP.SUCCESS)
                {
                    connected = true;
                }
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
            // The one-register read fills only regs[0], so the second slot stays unused.
            short[] regs = new short[2];

            mtx_mb.WaitOne();
            ResultTCP modbus_op = wsmbs.ReadHoldingRegisters(mb_id, addr, 1, regs);
            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultTCP.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }

            return regs[0];
        }

        public void write_mb_hreg(byte mb_id, UInt16 addr, Int16 value)
        {
            short[] regs = new short[2];
            // Only regs[0] is sent, because the register count is 1.
            regs[0] = value; regs[1] = 0;

            mtx_mb.WaitOne();
            ResultTCP modbus_op = wsmbs.WriteMultipleRegisters(mb_id, addr, 1, regs);
            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultTCP.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public UInt32 read_mb_hreg_32(byte mb_id, UInt16 addr)
        {
            short[] regs = new short[2];

            mtx_mb.WaitOne();
            ResultTCP modbus_op = wsmbs.ReadHoldingRegisters(mb_id, addr, 2, regs);
            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultTCP.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }

            // The swapped argument order matches the word swap in write_mb_hreg_32.
            return (UInt32)wsmbs.RegistersToInt32(regs[1], regs[0]);
        }

        public void write_mb_hreg_32(byte mb_id, UInt16 addr, UInt32 value)
        {
            short[] regs = new short[2];

            short[] in_regs = wsmbs.Int32ToRegisters((Int32)value);
            regs[0] = in_regs[1];
            regs[1] = in_regs[0];

            mtx_mb.WaitOne();

            ResultTCP modbus_op = wsmbs.WriteMultipleRegisters(mb_id, addr, 2, regs);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultTCP.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public void readInputRegisters(byte mb_id, UInt16 addr,
            UInt16 no_reg, ref short[] registers)
        {
            // The library writes into the caller's array. The ref is never reassigned, so the
            // caller gets the same array back.
            mtx_mb.WaitOne();

            ResultTCP modbus_op = wsmbs.ReadInputRegisters(
                mb_id, addr, no_reg, registers);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultTCP.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public void readHoldingRegisters(byte mb_id, UInt16 addr,
            UInt16 no_reg, ref UInt16[] registers)
        {
            // Reinterprets the caller's ushort[] as short[] without copying, so the values read
            // land directly in registers.
            short[] regs = (short[])(object)registers;

            mtx_mb.WaitOne();

            ResultTCP modbus_op = wsmbs.ReadHoldingRegisters(
                mb_id, addr, no_reg, regs);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultTCP.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }

        public void writeHoldingRegisters(byte mb_id, UInt16 addr,
            UInt16 no_reg, ref UInt16[] registers)
        {
            // Uses the same array view, so values above 32767 are sent with their bits unchanged;
            // for example, 40000 is sent as -25536.
            short[] regs = (short[])(object)registers;

            mtx_mb.WaitOne();

            ResultTCP modbus_op = wsmbs.WriteMultipleRegisters(mb_id, addr, no_reg, regs);

            mtx_mb.ReleaseMutex();

            if (modbus_op != ResultTCP.SUCCESS)
            {
                throw new Exception(wsmbs.GetLastErrorString());
            }
        }
    }
}
