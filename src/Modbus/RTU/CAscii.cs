namespace Modbus.RTU
{
    /// <summary>
    /// Conversions between RTU bytes and the hexadecimal characters of Modbus ASCII frames
    /// (":" + two upper-case characters per byte + LRC + CR LF).
    /// </summary>
    internal static class CAscii
    {
        /// <summary>
        /// Writes two characters per byte of source into destination from index 1; index 0 is
        /// left for the colon.
        /// </summary>
        public static void RTU2ASCII(byte[] source, int length, byte[] destination)
        {
            for (int i = 0; i < length; i++)
            {
                destination[1 + i * 2] = Num2Ascii(ByteAccess.HI4BITS(source[i]));
                destination[2 + i * 2] = Num2Ascii(ByteAccess.LO4BITS(source[i]));
            }
        }

        /// <summary>
        /// Longitudinal redundancy check: the two's complement of the byte sum, so that the sum
        /// of all bytes and the LRC is zero.
        /// </summary>
        public static byte LRC(byte[] buffer, int length)
        {
            byte sum = 0;
            for (int i = 0; i < length; i++)
            {
                sum += buffer[i];
            }
            return (byte)-sum;
        }

        public static byte Num2Ascii(byte nibble)
        {
            return (byte)(nibble < 10 ? '0' + nibble : 'A' + nibble - 10);
        }

        public static byte Ascii2Num(byte character)
        {
            if (character >= '0' && character <= '9') return (byte)(character - '0');
            if (character >= 'A' && character <= 'F') return (byte)(character - 'A' + 10);
            if (character >= 'a' && character <= 'f') return (byte)(character - 'a' + 10);
            // Not a hexadecimal character: the value makes the frame's LRC check fail.
            return 0xFF;
        }

        public static byte HiLo4BitsToByte(byte hi, byte lo)
        {
            return (byte)((hi << 4) | (lo & 0x0F));
        }

        /// <summary>
        /// Checks a received frame of length characters (colon, data and LRC as hexadecimal
        /// characters, CR LF): the sum of the decoded bytes and the LRC must be zero.
        /// </summary>
        public static bool VerifyRespLRC(byte[] frame, int length)
        {
            byte sum = 0;
            for (int i = 1; i + 1 < length - 2; i += 2)
            {
                byte hi = Ascii2Num(frame[i]), lo = Ascii2Num(frame[i + 1]);
                if (hi > 0x0F || lo > 0x0F) return false;
                sum += HiLo4BitsToByte(hi, lo);
            }
            return sum == 0;
        }
    }
}
