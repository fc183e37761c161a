namespace Modbus.RTU
{
    /// <summary>
    /// Modbus RTU Modeswitch
    /// </summary>
    public enum ModeRTU : int
    {
        RTU = 0,
        ASCII = 1,
    }

    /// <summary>
    /// Modbus RTU Parity
    /// </summary>
    public enum ParityRTU : int
    {
        /// <summary>
        /// No explicit values: None is 0, Odd 1, Even 2, so reordering the members changes their
        /// numbers.
        /// </summary>
        None,
        Odd,
        Even
    }

    /// <summary>
    /// Modbus RTU response/error codes
    /// </summary>
    public enum ResultRTU : int
    {
        // Modbus Infos
        SUCCESS = 0x00,
        /// <summary>
        /// 0x01 to 0x08 are the Modbus exception codes; local codes from 0x12C (300) up cannot
        /// overlap them.
        /// </summary>
        ILLEGAL_FUNCTION = 0x01,
        ILLEGAL_DATA_ADDRESS = 0x02,
        ILLEGAL_DATA_VALUE = 0x03,
        SLAVE_DEVICE_FAILURE = 0x04,
        ACKNOWLEDGE = 0x05,
        SLAVE_DEVICE_BUSY = 0x06,
        NEGATIVE_ACKNOWLEDGE = 0x07,
        MEMORY_PARITY_ERROR = 0x08,

        // implementation error codes
        RESPONSE_TIMEOUT = 0x12C,
        ISCLOSED = 0x12D,
        CRC = 0x12E,
        RESPONSE = 0x12F,
        BYTECOUNT = 0x130,
        QUANTITY = 0x131,
        FUNCTION = 0x132,
        NOT_AVAILABLE = 0x190,
        WRITE = 0x191,
        READ = 0x192,
        DEMO_TIMEOUT = 0x3E8
    }
}
