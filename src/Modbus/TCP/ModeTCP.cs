namespace Modbus.TCP
{
    /// <summary>
    /// Modbus TCP Modeswitch
    /// </summary>
    public enum ModeTCP : int
    {
        /// <summary>
        /// Values are explicit, so reordering the members keeps each number.
        /// </summary>
        TCP_IP = 0,
        RTU_OVER_TCP_IP = 1,
        ASCII_OVER_TCP_IP = 2,
        UDP_IP = 3,
    }
}
