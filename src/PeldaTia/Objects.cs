/*
 * Plain value-type records with public fields and no methods hold device data: Device and Module
 * keep every setting as a string, while PeldaTiaValues gathers the typed records (device infos,
 * setup values, system texts, three ModuleParams and limit values) into one struct. Because all of
 * them are structs, assigning or passing a PeldaTiaValues copies every nested record field by
 * field, so a change made through the copy never reaches the original. A default instance has null
 * strings, zero numbers, false and the default DateTime.
 */
using System;

namespace PeldaTia
{
    /// <summary>
    /// Every setting is a string, so nothing here parses or range-checks it; the code that fills
    /// the struct decides the text format, and any field left unset is null.
    /// </summary>
    public struct Device
    {
        public string SYSTEM_OPMODE;
        public string SYSTEM_NAME;
        public string DIRTEXT_POS;
        public string DIRTEXT_NEG;
        public string U1_PRI;
        public string U2_PRI;
        public string U3_PRI;
        public string U1_SEC;
        public string U2_SEC;
        public string U3_SEC;
        public string AUTO_DLS;
        public string RS485_BAUDRATE;
        public string RS485_PARITY;
        public string RS485_STOPBITS;
        public string MBRTU_ADDRESS;
        public string MBRTU_MODE;
        public string LIMIT_HOLDTIME;
        public string LANGUAGE;
        public string SSAVER_TIMEOUT;
        public string DLGDEF_TIMEOUT;
        public string DLGDEF_MODULE;
        public string DLGDEF_PAGE;
        public string MBRTU_DMODE;
        public string MBRTU_RDELAY;
    }
    /// <summary>
    /// Each threshold is followed by its own delay field; as ushort, every value is limited to 0
    /// through 65535, and a larger number must be narrowed before it can be stored.
    /// </summary>
    public struct LimitValues
    {
        public ushort curHigh1;
        public ushort curHighDelay1;
        public ushort curHigh2;
        public ushort curHighDelay2;
        public ushort volHigh1;
        public ushort volHighDelay1;
        public ushort volLow1;
        public ushort volLowDelay1;
        public ushort volHigh2;
        public ushort volHighDelay2;
        public ushort volLow2;
        public ushort volLowDelay2;
    }
    /// <summary>
    /// Like Device, all fields are strings with no validation; TEMPERATUR_LOG and TEMPERATURE_LOG
    /// are two separate fields, so setting one leaves the other unchanged.
    /// </summary>
    public struct Module
    {
        public string MODULE_NAME;
        public string MODULE_OPMODE;
        public string C1_NAME;
        public string C2_NAME;
        public string C3_NAME;
        public string C4_NAME;
        public string C1_UREF;
        public string C2_UREF;
        public string C3_UREF;
        public string C4_UREF;
        public string I1_PRI;
        public string I2_PRI;
        public string I3_PRI;
        public string I4_PRI;
        public string I1_SEC;
        public string I2_SEC;
        public string I3_SEC;
        public string I4_SEC;
        public string I1_HILIMIT;
        public string I2_HILIMIT;
        public string I3_HILIMIT;
        public string I4_HILIMIT;
        public string I1_LOLIMIT;
        public string I2_LOLIMIT;
        public string I3_LOLIMIT;
        public string I4_LOLIMIT;
        public string I1_HYST;
        public string I2_HYST;
        public string I3_HYST;
        public string I4_HYST;
        public string U1_HILIMIT;
        public string U2_HILIMIT;
        public string U3_HILIMIT;
        public string U1_LOLIMIT;
        public string U2_LOLIMIT;
        public string U3_LOLIMIT;
        public string U1_HYST;
        public string U2_HYST;
        public string U3_HYST;
        public string AVG_TIME;
        public string I_LOG;
        public string U_LOG;
        public string P_LOG;
        public string Q_LOG;
        public string S_LOG;
        public string PF_LOG;
        public string ENERGY_LOG;
        public string COUNTER_LOG;
        public string EVENT_LOG;
        public string TEMPERATUR_LOG;
        public string TEMPERATURE_LOG;
        public string DINCOUNTER_LOG;
        public string TEMP_HILIMIT;
        public string TEMP_LOLIMIT;
        public string TEMP_HYST;
    }
    /// <summary>
    /// Fields are numbered per channel, 1 to 4, for each quantity; the uint fields cannot hold
    /// negative values, while logging is a single ushort for the whole module.
    /// </summary>
    public struct ModuleParams
    {
        public string designModule;
        public string desigChannel_1;
        public string desigChannel_2;
        public string desigChannel_3;
        public string desigChannel_4;
        public uint currentPri_1;
        public uint currentPri_2;
        public uint currentPri_3;
        public uint currentPri_4;
        public uint currentSec_1;
        public uint currentSec_2;
        public uint currentSec_3;
        public uint currentSec_4;
        public uint volRef_1;
        public uint volRef_2;
        public uint volRef_3;
        public uint volRef_4;
        public uint currentLimitMax_1;
        public uint currentLimitMax_2;
        public uint currentLimitMax_3;
        public uint currentLimitMax_4;
        public uint currentLimitMin_1;
        public uint currentLimitMin_2;
        public uint currentLimitMin_3;
        public uint currentLimitMin_4;
        public uint currentLimitHyst_1;
        public uint currentLimitHyst_2;
        public uint currentLimitHyst_3;
        public uint currentLimitHyst_4;
        public uint voltageLimitMax_1;
        public uint voltageLimitMax_2;
        public uint voltageLimitMax_3;
        public uint voltageLimitMax_4;
        public uint voltageLimitMin_1;
        public uint voltageLimitMin_2;
        public uint voltageLimitMin_3;
        public uint voltageLimitMin_4;
        public uint voltageLimitHyst_1;
        public uint voltageLimitHyst_2;
        public uint voltageLimitHyst_3;
        public uint voltageLimitHyst_4;
        public uint averageTime;
        public ushort logging;
    }
    /// <summary>
    /// deviceTime is the reason for the System import; the other fields are unsigned numbers plus a
    /// single flag.
    /// </summary>
    public struct PeldaTiaInfos
    {
        public uint firmware;
        public uint serialnumber;
        public uint hw_revision;
        public uint productcode;
        public bool deviceModABC;
        public DateTime deviceTime;
    }
    /// <summary>
    /// Nested members are structs, so values.moduleA.averageTime = 5 works on a local variable or
    /// field, but the same assignment through a property that returns PeldaTiaValues does not
    /// compile, since it would only change a temporary copy.
    /// </summary>
    public struct PeldaTiaValues
    {
        public PeldaTiaInfos infos;
        public SetupValues setupValues;
        public TexteSystem texteSystem;
        public ModuleParams moduleA;
        public ModuleParams moduleB;
        public ModuleParams moduleC;
        public LimitValues limitValues;
    }
    /// <summary>
    /// The types mix signed int and uint; unitId is a byte, so it holds 0 to 255, whereas port is a
    /// uint and its type alone does not keep it within 0 to 65535.
    /// </summary>
    public struct SetupValues
    {
        public int deviceType;
        public uint password;
        public uint priVolL1;
        public uint priVolL2;
        public uint priVolL3;
        public uint secVolL1;
        public uint secVolL2;
        public uint secVolL3;
        public int summerTime;
        public int language;
        public int timeScreenSaver;
        public int timeOutDefPage;
        public int moduleDefPage;
        public int idDefPage;
        public byte unitId;
        public uint baudrate;
        public uint parity;
        public uint stopbits;
        public ushort format;
        public uint mode;
        public uint responsedelay;
        public string ipaddress;
        public uint port;
    }
    /// <summary>
    /// The three texts are independent strings and default to null until assigned.
    /// </summary>
    public struct TexteSystem
    {
        public string deviceName;
        public string txtPosFlowDirection;
        public string txtNegFlowDirection;
    }
}
