namespace Modbus.TCP
{
    /// <summary>
    /// Modbus TCP response/error codes
    /// </summary>
    public enum ResultTCP : int
    {
        SUCCESS = 0x00,
        // Modbus exception codes, as the device sends them
        ILLEGAL_FUNCTION = 0x01,
        ILLEGAL_DATA_ADDRESS = 0x02,
        ILLEGAL_DATA_VALUE = 0x03,
        SLAVE_DEVICE_FAILURE = 0x04,
        ACKNOWLEDGE = 0x05,
        SLAVE_DEVICE_BUSY = 0x06,
        NEGATIVE_ACKNOWLEDGE = 0x07,
        MEMORY_PARITY_ERROR = 0x08,
        GATEWAY_PATH_UNAVAILABLE = 0x0A,
        GATEWAY_TARGET_FAILED = 0x0B,

        // implementation error codes, numbered as in ResultRTU
        RESPONSE_TIMEOUT = 0x12C,
        ISCLOSED = 0x12D,
        RESPONSE = 0x12F,
        BYTECOUNT = 0x130,
        QUANTITY = 0x131,
        NOT_AVAILABLE = 0x190,
        WRITE = 0x191,
        READ = 0x192
    }
}
