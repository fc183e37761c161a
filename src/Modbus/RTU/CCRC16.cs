namespace Modbus.RTU
{
    /// <summary>
    /// CRC-16/Modbus (polynomial 0xA001 reflected, start value 0xFFFF) of RTU frames.
    /// </summary>
    internal static class CCRC16
    {
        /// <summary>
        /// Returns the CRC of the first length bytes, low byte first, the order in which it is
        /// sent. Run over a frame that ends in its own CRC, it gives 0x0000.
        /// </summary>
        public static byte[] CRC16(byte[] buffer, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= buffer[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }
    }
}
