namespace Modbus.RTU
{
    /// <summary>
    /// Nibble access for the hexadecimal characters of ASCII frames.
    /// </summary>
    internal static class ByteAccess
    {
        public static byte HI4BITS(byte value)
        {
            return (byte)(value >> 4);
        }

        public static byte LO4BITS(byte value)
        {
            return (byte)(value & 0x0F);
        }
    }
}
