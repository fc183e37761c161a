using System;
using Modbus.RTU;

namespace CyleTo
{
    /// <summary>
    /// The register values of the COM block (HR 100..105) as list indices, the unit id, the byte
    /// formats found on the connection and the address area (HR_OPT_CODE).
    /// </summary>
    public struct ComValues
    {
        public byte unitId;
        public ushort baudrate;
        public ushort parity;
        public ushort stopbits;
        public ushort iformat;
        public ushort fformat;
        public ushort responsedelay;
        /// <summary>
        /// 0 until getByteSwapConnection finds the format; 0 is decoded as 3.
        /// </summary>
        public ushort iformatConnection;
        public ushort fformatConnection;
        public bool defaultConnection;
        public ushort addressArea;
    }
    /// <summary>
    /// The serial settings the host connected with.
    /// </summary>
    public struct ConnectingParams
    {
        public int baudrate;
        public Int16 stopbits;
        public ParityRTU parity;
    }
    /// <summary>
    /// System information and what codeToProduct derives from the product code.
    /// </summary>
    public struct CyleToInfos
    {
        public UInt32 productcode;
        public UInt32 serialnumber;
        public UInt32 optioncode;
        public UInt32 productioncode;
        public UInt32 datecode;
        public UInt32 hw_revision;
        public UInt32 fwversion_app_com;
        public UInt32 fwversion_bsl_com;
        public UInt32 fwversion_app_me;
        public UInt32 fwversion_bsl_me;
        public UInt32 img_crc32;
        public string product_string;
        public string product_prefix;
        public UInt32 product_image_id;
    }
    /// <summary>
    /// Transformer ratios (primary/secondary) for L1..L3 and the averaging time.
    /// </summary>
    public struct ParamValues
    {
        public ushort curPriL1;
        public ushort curSecL1;
        public ushort curPriL2;
        public ushort curSecL2;
        public ushort curPriL3;
        public ushort curSecL3;
        public ushort volPriL1;
        public ushort volSecL1;
        public ushort volPriL2;
        public ushort volSecL2;
        public ushort volPriL3;
        public ushort volSecL3;
        public ushort avgTime;
    }
    /// <summary>
    /// Each threshold with its delay, then the three timing values of HR_LIMITS.
    /// </summary>
    public struct LimitValues
    {
        public ushort volHigh1;
        public ushort volHighDelay1;
        public ushort volHigh2;
        public ushort volHighDelay2;
        public ushort volLow1;
        public ushort volLowDelay1;
        public ushort volLow2;
        public ushort volLowDelay2;
        public ushort curHigh1;
        public ushort curHighDelay1;
        public ushort curHigh2;
        public ushort curHighDelay2;
        public ushort tsyncTimeout;
        public ushort mbTimeout;
        public ushort intercomCycle;
    }
    /// <summary>
    /// All members are structs, so assigning or passing this copies every nested value.
    /// </summary>
    public struct CyleToValues
    {
        public ComValues comValues;
        public ConnectingParams connectingParams;
        public CyleToInfos infos;
        public ParamValues paramValues;
        public LimitValues limitValues;
    }
}
