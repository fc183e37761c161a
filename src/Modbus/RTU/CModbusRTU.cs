/*
 * Turns each Modbus request into a frame in the shared Tx buffer, passes it to CTxRxRTU and checks
 * the reply it leaves in Rx. Every public method first checks its quantity (and its function,
 * where one is passed in). It then builds the data bytes with Header and PutRegisters and calls
 * Transfer, which checks the unit and function echoed in the reply. Reads go on to check the
 * reply's byte count and unpack Rx, while writes go through WriteEchoed or WriteAcknowledged.
 * Because Tx and Rx are reused, calls must not overlap.
 */
namespace Modbus.RTU
{
    using System;

    /// <summary>
    /// Builds the Modbus requests of ModbusRTUControl, hands them to the transport and checks the
    /// replies. Frames are [unit, function, data...]; the transport adds and checks CRC or LRC.
    /// </summary>
    internal class CModbusRTU
    {
        // The largest request (123 registers written) is 253 bytes, plus two for the CRC.
        private const int BUFFER_SIZE = 300;

        /// <summary>
        /// Transport that exchanges the frames; only Transfer uses it.
        /// </summary>
        private readonly CTxRxRTU TxRx;
        /// <summary>
        /// Request and reply buffers shared by every call; each reply is unpacked before its method
        /// returns, and the next call overwrites both.
        /// </summary>
        private readonly byte[] Tx = new byte[BUFFER_SIZE];
        private readonly byte[] Rx = new byte[BUFFER_SIZE];

        public CModbusRTU(CTxRxRTU txRx)
        {
            TxRx = txRx;
        }

        /// <summary>
        /// Reads quantity bit values with the given function code into flags from offset. Example:
        /// quantity 10 gives byteCount (10 + 7) / 8 = 2 and an expected reply of 3 + 2 = 5 bytes:
        /// unit, function, byte count and two data bytes.
        /// </summary>
        public ResultRTU ReadFlags(byte unitId, byte function, ushort address, ushort quantity, bool[] flags, int offset)
        {
            if (function < 1 || function > 127) return ResultRTU.FUNCTION;
            if (quantity < 1 || quantity > 2000) return ResultRTU.QUANTITY;
            int byteCount = (quantity + 7) / 8;
            ResultRTU result = Transfer(unitId, function, Header(address, quantity), 3 + byteCount);
            // A broadcast (unit 0) gets no reply, so there is nothing in Rx to check or unpack.
            if (result != ResultRTU.SUCCESS || unitId == 0) return result;
            if (Rx[2] != byteCount) return ResultRTU.BYTECOUNT;
            for (int i = 0; i < quantity; i++)
            {
                // Bits are packed low bit first: flag i is bit i % 8 of data byte i / 8, so flag 9
                // is bit 1 of Rx[4].
                flags[offset + i] = (Rx[3 + i / 8] & (1 << (i % 8))) != 0;
            }
            return ResultRTU.SUCCESS;
        }

        public ResultRTU ReadRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers, int offset)
        {
            if (function < 1 || function > 127) return ResultRTU.FUNCTION;
            // 125 registers give a 250-byte payload and a 253-byte reply.
            if (quantity < 1 || quantity > 125) return ResultRTU.QUANTITY;
            ResultRTU result = Transfer(unitId, function, Header(address, quantity), 3 + quantity * 2);
            if (result != ResultRTU.SUCCESS || unitId == 0) return result;
            if (Rx[2] != quantity * 2) return ResultRTU.BYTECOUNT;
            CopyRegisters(Rx, 3, registers, offset, quantity);
            return ResultRTU.SUCCESS;
        }

        public ResultRTU WriteSingleCoil(byte unitId, ushort address, bool coil)
        {
            // Function 5 encodes on as 0xFF00 and off as 0x0000 in the value word, and the reply
            // must repeat all four data bytes.
            return WriteEchoed(unitId, 5, Header(address, (ushort)(coil ? 0xFF00 : 0x0000)));
        }

        public ResultRTU WriteSingleRegister(byte unitId, ushort address, short register)
        {
            // The cast keeps the bit pattern, so -1 is sent as 0xFFFF.
            return WriteEchoed(unitId, 6, Header(address, (ushort)register));
        }

        public ResultRTU WriteFlags(byte unitId, byte function, ushort address, ushort quantity, bool[] flags, int offset)
        {
            if (function < 1 || function > 127) return ResultRTU.FUNCTION;
            // 1968 flags pack into 246 bytes, which keeps the request inside the buffer.
            if (quantity < 1 || quantity > 1968) return ResultRTU.QUANTITY;
            int byteCount = (quantity + 7) / 8;
            // Layout: address, quantity, byte count, then the packed bits; for quantity 10 the
            // array is 7 bytes long and data[4] = 2.
            byte[] data = new byte[5 + byteCount];
            Array.Copy(Header(address, quantity), data, 4);
            data[4] = (byte)byteCount;
            for (int i = 0; i < quantity; i++)
            {
                // The new array starts zeroed, so only true flags need a bit set.
                if (flags[offset + i]) data[5 + i / 8] |= (byte)(1 << (i % 8));
            }
            return WriteAcknowledged(unitId, function, data, address, quantity);
        }

        public ResultRTU WriteRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers, int offset)
        {
            if (function < 1 || function > 127) return ResultRTU.FUNCTION;
            // 123 registers give 5 + 246 = 251 data bytes, or 253 bytes with unit and function.
            if (quantity < 1 || quantity > 123) return ResultRTU.QUANTITY;
            byte[] data = new byte[5 + quantity * 2];
            Array.Copy(Header(address, quantity), data, 4);
            data[4] = (byte)(quantity * 2);
            PutRegisters(registers, offset, quantity, data, 5);
            return WriteAcknowledged(unitId, function, data, address, quantity);
        }

        /// <summary>
        /// Function 23 writes writeRegisters and reads readRegisters in one exchange; both arrays
        /// are used from index 0.
        /// </summary>
        public ResultRTU ReadWriteMultipleRegisters(byte unitId, ushort readAddress, ushort readQuantity, short[] readRegisters, ushort writeAddress, ushort writeQuantity, short[] writeRegisters)
        {
            if (readQuantity < 1 || readQuantity > 125 || writeQuantity < 1 || writeQuantity > 121) return ResultRTU.QUANTITY;
            // Layout: read address, read quantity, write address, write quantity, byte count, then
            // the values; 121 values give 9 + 242 = 251 bytes.
            byte[] data = new byte[9 + writeQuantity * 2];
            Array.Copy(Header(readAddress, readQuantity), data, 4);
            Array.Copy(Header(writeAddress, writeQuantity), 0, data, 4, 4);
            data[8] = (byte)(writeQuantity * 2);
            PutRegisters(writeRegisters, 0, writeQuantity, data, 9);
            ResultRTU result = Transfer(unitId, 23, data, 3 + readQuantity * 2);
            if (result != ResultRTU.SUCCESS || unitId == 0) return result;
            if (Rx[2] != readQuantity * 2) return ResultRTU.BYTECOUNT;
            CopyRegisters(Rx, 3, readRegisters, 0, readQuantity);
            return ResultRTU.SUCCESS;
        }

        public ResultRTU ReportSlaveID(byte unitId, out byte byteCount, byte[] deviceSpecific)
        {
            // Set first, so a failed call or a broadcast leaves it 0.
            byteCount = 0;
            // The reply's length is only known from its byte count, which the transport reads.
            ResultRTU result = Transfer(unitId, 17, new byte[0], Int32.MaxValue);
            if (result != ResultRTU.SUCCESS || unitId == 0) return result;
            byteCount = Rx[2];
            // byteCount reports the device's full count, but only as many bytes as deviceSpecific
            // holds are copied, so a short array cuts the data off.
            Array.Copy(Rx, 3, deviceSpecific, 0, Math.Min(byteCount, deviceSpecific.Length));
            return ResultRTU.SUCCESS;
        }

        public ResultRTU MaskWriteRegister(byte unitId, ushort address, ushort andMask, ushort orMask)
        {
            // Function 22 sends the address, the AND mask and the OR mask as three big-endian
            // words and expects all of them back.
            byte[] data = new byte[6];
            Array.Copy(Header(address, andMask), data, 4);
            data[4] = (byte)(orMask >> 8);
            data[5] = (byte)orMask;
            return WriteEchoed(unitId, 22, data);
        }

        // Two big-endian words, such as an address and a quantity.
        private static byte[] Header(ushort first, ushort second)
        {
            // Example: Header(0x1234, 10) gives 0x12, 0x34, 0x00, 0x0A.
            return new byte[] { (byte)(first >> 8), (byte)first, (byte)(second >> 8), (byte)second };
        }

        /// <summary>
        /// Writes each register high byte first, starting at data[index].
        /// </summary>
        private static void PutRegisters(short[] registers, int offset, int quantity, byte[] data, int index)
        {
            for (int i = 0; i < quantity; i++)
            {
                data[index + i * 2] = (byte)(registers[offset + i] >> 8);
                data[index + i * 2 + 1] = (byte)registers[offset + i];
            }
        }

        private static void CopyRegisters(byte[] data, int index, short[] registers, int offset, int quantity)
        {
            for (int i = 0; i < quantity; i++)
            {
                // The bytes 0xFF, 0xFE give 0xFFFE, which the short cast turns into -2.
                registers[offset + i] = (short)((data[index + i * 2] << 8) | data[index + i * 2 + 1]);
            }
        }

        // Writes whose reply repeats the request (functions 5, 6 and 22).
        private ResultRTU WriteEchoed(byte unitId, byte function, byte[] data)
        {
            // The expected length covers the unit, the function and the repeated data.
            ResultRTU result = Transfer(unitId, function, data, 2 + data.Length);
            if (result != ResultRTU.SUCCESS || unitId == 0) return result;
            for (int i = 0; i < data.Length; i++)
            {
                // The comparison starts at Rx[2], after the unit and function that Transfer has
                // already checked.
                if (Rx[2 + i] != data[i]) return ResultRTU.RESPONSE;
            }
            return ResultRTU.SUCCESS;
        }

        // Writes whose reply repeats the start address and the quantity (functions 15 and 16).
        private ResultRTU WriteAcknowledged(byte unitId, byte function, byte[] data, ushort address, ushort quantity)
        {
            // Six bytes: unit, function, start address and quantity.
            ResultRTU result = Transfer(unitId, function, data, 6);
            if (result != ResultRTU.SUCCESS || unitId == 0) return result;
            if (((Rx[2] << 8) | Rx[3]) != address || ((Rx[4] << 8) | Rx[5]) != quantity) return ResultRTU.RESPONSE;
            return ResultRTU.SUCCESS;
        }

        /// <summary>
        /// Sends [unit, function, data] and receives responseLength bytes (address, function and
        /// data, without CRC). A broadcast (unit 0) gets no reply. A reply from another unit or
        /// for another function is a RESPONSE error.
        /// </summary>
        private ResultRTU Transfer(byte unitId, byte function, byte[] data, int responseLength)
        {
            Tx[0] = unitId;
            Tx[1] = function;
            // The data goes after the two header bytes; only 2 + data.Length bytes are handed to
            // the transport, so older bytes further on in Tx are not sent.
            Array.Copy(data, 0, Tx, 2, data.Length);
            ResultRTU result = TxRx.TxRx(Tx, 2 + data.Length, Rx, responseLength);
            // A transport error is passed on unchanged; for a broadcast Rx holds no reply, so it
            // is not inspected.
            if (result != ResultRTU.SUCCESS || unitId == 0) return result;
            if (Rx[0] != unitId || Rx[1] != function) return ResultRTU.RESPONSE;
            return ResultRTU.SUCCESS;
        }
    }
}
