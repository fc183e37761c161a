/*
 * Drives a metering module over Modbus, with each operation written twice, once for a ModbusRTU
 * link and once for a ModbusTCP link, making the same register calls. All settings and results
 * pass through the cyletoValues object: get methods read register blocks into shared buffers and
 * copy them into it, while put methods copy from it into the buffers, write them and usually
 * follow with a store command. Most 32-bit commands and decoded integers depend on
 * comValues.iformatConnection, and floats depend on fformatConnection; getCom sets both by probing
 * the serial number. codeToProduct needs the serial number from getSysInfo and sets
 * active_firmware, which eraseFirmware reads. The class does not enforce any order among erase,
 * header and chunk uploads.
 */
using System;


namespace CyleTo
{
    class CyleTo
    {
        /// <summary>
        /// Holds the settings, device information and connection parameters that every method reads
        /// or fills. SetCyleToValues replaces it and GetCyleToValues returns it, so callers see the
        /// results of get calls only through this object.
        /// </summary>
        private CyleToValues cyletoValues;
        /// <summary>
        /// Within this class it is set only by codeToProduct and read only by eraseFirmware. It
        /// starts as NONE, the enum's zero value, so an erase before codeToProduct sends nothing.
        /// </summary>
        public activeFirmware active_firmware;

        // Module EEPROM defines
        const UInt32 PRD_SL300CO = 0x528;
        /// <summary>
        /// Product codes compared in codeToProduct, which also accepts the MB and EO codes plus
        /// PRD_BSL as bootloader codes. PRD_SL300CO and PRD_SL310CO have no case there, so they
        /// reach the default branch.
        /// </summary>
        const UInt32 PRD_SL300MB = 0x532;
        const UInt32 PRD_SL310CO = 0x53C;
        const UInt32 PRD_SL310MB = 0x546;
        const UInt32 PRD_SL310EO = 0x547;
        const UInt32 PRD_BSL = 0x2710;

        /// <summary>
        /// Inclusive bounds on infos.serialnumber. For example, 99999 and 200000 both fail and
        /// leave every product field cleared, while 100000 and 199999 pass.
        /// </summary>
        const UInt32 SERIAL_MIN = 100000;
        const UInt32 SERIAL_MAX = 199999;


        /// <summary>
        /// Image ids copied into infos.product_image_id by codeToProduct. A bootloader code
        /// receives the same id as its application code.
        /// </summary>
        const UInt32 PLV2SL300CO_IMG_ID = 0x4202;
        const UInt32 PLV2SL300MB_IMG_ID = 0x4302;
        const UInt32 PLV2SL310MB_IMG_ID = 0x4303;
        const UInt32 PLV2SL310EO_IMG_ID = 0x4304;



        /// <summary>
        /// Firmware image sizes in bytes, declared as public mutable fields unlike the constants
        /// around them. putImgChunk takes its chunk length as a byte, so a chunk cannot exceed 255
        /// bytes; a chunk of 100 bytes is sent as 53 registers.
        /// </summary>
        public UInt32 CHUNKSIZE = 100;
        public UInt32 IMG_HDR_SIZE = 512;
        public UInt32 MIN_FWI_SIZE = 1024;
        public UInt32 MAX_FWI_SIZE = (192 * 1024);



        //Input Register Map
        const ushort IR_SYSINFO = 0;
        const ushort IR_ACT = 1000;
        const ushort IR_AVG = 1100;
        const ushort IR_ACC = 1200;
        const ushort IR_ACM = 1300;
        const ushort IR_AVM = 1600;
        const ushort IR_UHARM = 2000;
        const ushort IR_IHARM = 2100;

        //Holding Register Map

        const ushort HR_COM = 100; 

        /// <summary>
        /// HR_SET1 is also the demo-mode register: demoModus writes a 32-bit value here, and
        /// demoActivationReg holds the same address 1000 for reading it back.
        /// </summary>
        const ushort HR_SET1 = 1000;
        const ushort HR_CHNL_SETUP = 1004;
        /// <summary>
        /// Start of the 15-register block that getParameter and putParameter transfer, covering
        /// registers 1008 to 1022.
        /// </summary>
        const ushort HR_RATIO = 1008;

        const ushort HR_SET2 = 1100;



        /// <summary>
        /// HR_BASE_SYSCMD and HR_CONTROL share address 10000. Each command is a 32-bit value spread
        /// over two registers, so HR_MEMORY at 10002 and HR_MAINTAINANCE at 10004 sit directly
        /// after the previous command pair.
        /// </summary>
        const ushort HR_BASE_SYSCMD = 10000;
        const ushort HR_CONTROL = 10000;
        const ushort HR_MEMORY = 10002;
        const ushort HR_MAINTAINANCE = 10004;

        /// <summary>
        /// Firmware upload targets. putImgHeader writes 32 registers starting at HR_FWHDR, which
        /// ends at 10131, below HR_FWCHUNK, where putImgChunk writes a block of variable length.
        /// </summary>
        const ushort HR_FWHDR = 10100;
        const ushort HR_FWCHUNK = 10200;


        /// <summary>
        /// HR_PID and HR_PRD_SERIAL both name address 11000.
        /// </summary>
        const ushort HR_PID = 11000;
        const ushort HR_PRD_SERIAL = 11000;
        const ushort HR_PRD_HWREV = 11002;
        const ushort HR_DATE_CODE = 11004;
        const ushort HR_PRD_CODE = 11006;
        /// <summary>
        /// getCom reads two registers here and keeps only the first as comValues.addressArea.
        /// putAdressArea writes it back together with a zero second register.
        /// </summary>
        const ushort HR_OPT_CODE = 11008;
        const ushort HR_BRAND_CODE = 11016;
        const ushort HR_NID = 11050;
        const ushort HR_CALCORR = 11100;
        /// <summary>
        /// Used as the starting input register for the demo and production value reads, even though
        /// it sits between HR_CHNL_SETUP and HR_RATIO in the holding map.
        /// </summary>
        const ushort HR_DEMO_DATA = 1006;

        /// <summary>
        /// First of the 15 limit registers, 20000 to 20014.
        /// </summary>
        const ushort HR_LIMITS = 20000;

        /// <summary>
        /// Non-constant copy of HR_SET1's address, used by demoModusActivated. It has to stay equal
        /// to HR_SET1, where demoModus writes, or the read-back would check a different register
        /// from the one written.
        /// </summary>
        ushort demoActivationReg = 1000;

        //Module Commads
        const UInt32 MODCMD_REBOOT = 0xCDAA0000;
        /// <summary>
        /// Module commands, written to HR_CONTROL after ByteSwapToUint has converted them into the
        /// device format. MODCMD_FWERASE is sent only when active_firmware is APP.
        /// </summary>
        const UInt32 MODCMD_FWERASE = 0xCDAA0099;
        const UInt32 MODCMD_RESENERGY = 0xCD001001;
        const UInt32 MODCMD_RESACTMINMAX = 0xCD001002;
        const UInt32 MODCMD_RESAVGMINMAX  = 0xCD001003;
        const UInt32 MODCMD_CLRMODULE = 0xCD080001;
        const UInt32 MODCMD_DEFALL = 0xCD080000;
        const UInt32 MODCMD_DEFMFT = 0xCD08F000;

        /// <summary>
        /// Memory commands for HR_MEMORY. Each LOAD code differs from its STORE code only in the
        /// third byte, 0x00 versus 0x01. The put methods send STORE_COM or STORE_SET after writing.
        /// </summary>
        const UInt32 MEMCMD_LOAD_PID = 0xEE000001;
        const UInt32 MEMCMD_LOAD_NID = 0xEE000002;
        const UInt32 MEMCMD_LOAD_COM = 0xEE000003;
        const UInt32 MEMCMD_LOAD_SET = 0xEE000004;
        const UInt32 MEMCMD_LOAD_ACC = 0xEE000005;

        const UInt32 MEMCMD_STORE_PID = 0xEE010001;
        const UInt32 MEMCMD_STORE_NID = 0xEE010002;
        const UInt32 MEMCMD_STORE_COM = 0xEE010003;
        const UInt32 MEMCMD_STORE_SET = 0xEE010004;
        const UInt32 MEMCMD_STORE_ACC = 0xEE010005;

        //Maintenance commands

        const UInt32 MNTCMD_REBOOT = 0xAAAA0000;
        /// <summary>
        /// Maintenance commands for HR_MAINTAINANCE. eraseFirmware sends MNTCMD_FWERASE here when
        /// active_firmware is BSL.
        /// </summary>
        const UInt32 MNTCMD_FWERASE = 0xAAAA0099;
        const UInt32 MNTCMD_CALDEF = 0xAA012000;
        const UInt32 MNTCMD_CALFREQ = 0xAA012001;
        const UInt32 MNTCMD_CALUI = 0xAA012002;
        const UInt32 MNTCMD_CALIOFFS = 0xAA012003;
        const UInt32 MNTCMD_RESIOFFS = 0xAA012004;

        /// <summary>
        /// Reusable transfer buffers shared by the RTU and TCP overloads. Each get call overwrites
        /// its buffer through the ref argument, and each put call fills the entries it writes from
        /// cyletoValues first, so values are not carried from one call to the next.
        /// </summary>
        short[] SysInfo_Registers = new short[32]; /*System Information (program ID)*/
        ushort[] Com_Registers = new ushort[8]; /*COM Parameters */
        ushort[] Para_Registers = new ushort[15]; /*SETUP Parameters */
        ushort[] Limit_Registers = new ushort[15];
        ushort[] Registers2Byte = new ushort[2];

        /// <summary>
        /// Tests the link by reading the 32 system-information registers. Any exception from the
        /// read yields false rather than propagating. The buffer is refreshed as a side effect, but
        /// nothing is decoded into cyletoValues.
        /// </summary>
        public bool CheckConnection(ref ModbusRTU mbrtu)
        {
            try
            {
                mbrtu.readInputRegisters(cyletoValues.comValues.unitId, IR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref SysInfo_Registers);
                return true;
            }
            catch(Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// TCP counterpart, with the same probe and the same catch-all false result.
        /// </summary>
        public bool CheckConnection(ref ModbusTCP mbtcp)
        {
            try
            {
                mbtcp.readInputRegisters(cyletoValues.comValues.unitId, IR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref SysInfo_Registers);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }


        /// <summary>
        /// Reads 32 input registers of system information and decodes eleven 32-bit fields, two
        /// registers each, at even offsets. The current iformatConnection must already be correct,
        /// otherwise every field comes out byte-scrambled.
        /// </summary>
        public void getSysInfo(ref ModbusRTU mbrtu)
        {
            // The whole 32-register block is read in a single request into SysInfo_Registers
            // before any decoding.
            mbrtu.readInputRegisters(cyletoValues.comValues.unitId, IR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref SysInfo_Registers);

            // Field k sits at register offset 2k, so productcode uses registers 0 and 1 and
            // img_crc32 uses 20 and 21, while 22 to 31 are read but not decoded. The serial number
            // at offsets 2 and 3 is the same pair that getByteSwapConnection probes.
            cyletoValues.infos.productcode = ByteSwapToUint(SysInfo_Registers, 0, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.serialnumber = ByteSwapToUint(SysInfo_Registers, 2, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.optioncode = ByteSwapToUint(SysInfo_Registers, 4, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.productioncode = ByteSwapToUint(SysInfo_Registers, 6, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.datecode = ByteSwapToUint(SysInfo_Registers, 8, cyletoValues.comValues.iformatConnection);

            cyletoValues.infos.hw_revision = ByteSwapToUint(SysInfo_Registers, 10, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_app_com = ByteSwapToUint(SysInfo_Registers, 12, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_bsl_com = ByteSwapToUint(SysInfo_Registers, 14, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_app_me = ByteSwapToUint(SysInfo_Registers, 16, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_bsl_me = ByteSwapToUint(SysInfo_Registers, 18, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.img_crc32 = ByteSwapToUint(SysInfo_Registers, 20, cyletoValues.comValues.iformatConnection);
        }

        public void getSysInfo(ref ModbusTCP mbtcp)
        {
            // Same read and decoding as the RTU overload, through the TCP link.
            mbtcp.readInputRegisters(cyletoValues.comValues.unitId, IR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref SysInfo_Registers);

            cyletoValues.infos.productcode = ByteSwapToUint(SysInfo_Registers, 0, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.serialnumber = ByteSwapToUint(SysInfo_Registers, 2, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.optioncode = ByteSwapToUint(SysInfo_Registers, 4, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.productioncode = ByteSwapToUint(SysInfo_Registers, 6, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.datecode = ByteSwapToUint(SysInfo_Registers, 8, cyletoValues.comValues.iformatConnection);

            cyletoValues.infos.hw_revision = ByteSwapToUint(SysInfo_Registers, 10, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_app_com = ByteSwapToUint(SysInfo_Registers, 12, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_bsl_com = ByteSwapToUint(SysInfo_Registers, 14, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_app_me = ByteSwapToUint(SysInfo_Registers, 16, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.fwversion_bsl_me = ByteSwapToUint(SysInfo_Registers, 18, cyletoValues.comValues.iformatConnection);
            cyletoValues.infos.img_crc32 = ByteSwapToUint(SysInfo_Registers, 20, cyletoValues.comValues.iformatConnection);
        }

        /// <summary>
        /// Reads the COM settings. Registers 6..7 of the 8-register block are read but not used.
        /// Afterwards it detects the byte format again and reads the address area from HR_OPT_CODE.
        /// </summary>
        public void getCom(ref ModbusRTU mbrtu)
        {
            mbrtu.readHoldingRegisters(cyletoValues.comValues.unitId, HR_COM, Convert.ToUInt16(Com_Registers.GetLength(0)), ref Com_Registers);

            // Each COM value is one 16-bit register copied without any byte-format conversion, in
            // the order baudrate, parity, stopbits, iformat, fformat, responsedelay.
            cyletoValues.comValues.baudrate = Com_Registers[0];
            cyletoValues.comValues.parity = Com_Registers[1];
            cyletoValues.comValues.stopbits = Com_Registers[2];
            cyletoValues.comValues.iformat = Com_Registers[3];
            cyletoValues.comValues.fformat = Com_Registers[4];
            cyletoValues.comValues.responsedelay = Com_Registers[5];

            // defaultConnection describes the host's connecting parameters (115200, 1 stop bit,
            // even parity), not the values just read from the device.
            if (cyletoValues.connectingParams.baudrate == 115200
                && cyletoValues.connectingParams.stopbits == 1
                && cyletoValues.connectingParams.parity == Modbus.RTU.ParityRTU.Even)
            {
                cyletoValues.comValues.defaultConnection = true;
            }
            else
            {
                cyletoValues.comValues.defaultConnection = false;
            }


            // Must run before any 32-bit command is encoded with iformatConnection, because later
            // ByteSwapToUint calls depend on it.
            getByteSwapConnection(ref mbrtu);

            // Only the first of the two registers is kept, and Registers2Byte[1] is discarded.
            mbrtu.readHoldingRegisters(cyletoValues.comValues.unitId, HR_OPT_CODE, Convert.ToUInt16(Registers2Byte.GetLength(0)), ref Registers2Byte);
            cyletoValues.comValues.addressArea = Registers2Byte[0];
        }
        
        public void getCom(ref ModbusTCP mbtcp)
        {
            // TCP counterpart, with the same register order and the same format probe afterwards.
            mbtcp.readHoldingRegisters(cyletoValues.comValues.unitId, HR_COM, Convert.ToUInt16(Com_Registers.GetLength(0)), ref Com_Registers);

            cyletoValues.comValues.baudrate = Com_Registers[0];
            cyletoValues.comValues.parity = Com_Registers[1];
            cyletoValues.comValues.stopbits = Com_Registers[2];
            cyletoValues.comValues.iformat = Com_Registers[3];
            cyletoValues.comValues.fformat = Com_Registers[4];
            cyletoValues.comValues.responsedelay = Com_Registers[5];

            // The TCP path also tests the serial connectingParams, so its result depends on
            // whatever serial settings were last set.
            if (cyletoValues.connectingParams.baudrate == 115200
                && cyletoValues.connectingParams.stopbits == 1
                && cyletoValues.connectingParams.parity == Modbus.RTU.ParityRTU.Even)
            {
                cyletoValues.comValues.defaultConnection = true;
            }
            else
            {
                cyletoValues.comValues.defaultConnection = false;
            }


            // Sets iformatConnection and fformatConnection before the address-area read, in the
            // same order as the RTU overload.
            getByteSwapConnection(ref mbtcp);

            mbtcp.readHoldingRegisters(cyletoValues.comValues.unitId, HR_OPT_CODE, Convert.ToUInt16(Registers2Byte.GetLength(0)), ref Registers2Byte);
            cyletoValues.comValues.addressArea = Registers2Byte[0];
        }

        /// <summary>
        /// Returns true only when connected at 115200 baud, 8E1 and the serial number decodes as 6
        /// digits in format 3 alone, where formats 1 and 2 are tested first. Every other case
        /// returns false.
        /// </summary>
        private bool checkConnectionDefault(ref ModbusRTU mbrtu)
        {
            if (cyletoValues.connectingParams.baudrate == 115200
                && cyletoValues.connectingParams.stopbits == 1
                && cyletoValues.connectingParams.parity == Modbus.RTU.ParityRTU.Even)
            {
                short[] swFormat = new short[2];
                // Registers 2 and 3 hold the serial number pair, the same two registers that
                // getSysInfo decodes at offset 2.
                mbrtu.readInputRegisters(cyletoValues.comValues.unitId, 2, 2, ref swFormat);

                // All four decodings are computed before any test, and the tests run in order 1 to
                // 4. A six-digit result under format 1 or 2 therefore returns false even when
                // format 3 would also give six digits.
                char[] pid1 = Convert.ToString(ByteSwapToUint(swFormat, 0, 1)).ToCharArray();
                char[] pid2 = Convert.ToString(ByteSwapToUint(swFormat, 0, 2)).ToCharArray();
                char[] pid3 = Convert.ToString(ByteSwapToUint(swFormat, 0, 3)).ToCharArray();
                char[] pid4 = Convert.ToString(ByteSwapToUint(swFormat, 0, 4)).ToCharArray();
                if (pid1.Length == 6)
                    return false;
                if (pid2.Length == 6)
                    return false;
                if (pid3.Length == 6)
                    return true;
                if (pid4.Length == 6)
                    return false;
            }
            return false;
        }

        private bool checkConnectionDefault(ref ModbusTCP mbtcp)
        {
            if (cyletoValues.connectingParams.baudrate == 115200
                && cyletoValues.connectingParams.stopbits == 1
                && cyletoValues.connectingParams.parity == Modbus.RTU.ParityRTU.Even)
            {

                short[] swFormat = new short[2];
                // Same four-way test over TCP, returning true only for a format-3 match.
                mbtcp.readInputRegisters(cyletoValues.comValues.unitId, 2, 2, ref swFormat);

                char[] pid1 = Convert.ToString(ByteSwapToUint(swFormat, 0, 1)).ToCharArray();
                char[] pid2 = Convert.ToString(ByteSwapToUint(swFormat, 0, 2)).ToCharArray();
                char[] pid3 = Convert.ToString(ByteSwapToUint(swFormat, 0, 3)).ToCharArray();
                char[] pid4 = Convert.ToString(ByteSwapToUint(swFormat, 0, 4)).ToCharArray();
                if (pid1.Length == 6)
                    return false;
                if (pid2.Length == 6)
                    return false;
                if (pid3.Length == 6)
                    return true;
                if (pid4.Length == 6)
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Finds the device's integer/float byte format by reading input registers 2..3 and
        /// decoding them in each of the four formats. The first decoding that gives a 6-digit
        /// number is taken as correct, which matches the SERIAL_MIN..SERIAL_MAX range that
        /// codeToProduct checks. If none of them gives 6 digits, the previous iformatConnection and
        /// fformatConnection stay in place.
        /// </summary>
        private void getByteSwapConnection(ref ModbusRTU mbrtu)
        {
            short[] swFormat = new short[2];
            // Example: serial 100000 is 0x000186A0. A device that sends the high word second
            // returns {0x86A0, 0x0001}. Format 1 decodes this as 0x86A00001 = 2258632705 and
            // format 2 as 0xA0860100 = 2693136640, both ten digits, while format 3 decodes 100000,
            // which has six digits, so format 3 is chosen.
            mbrtu.readInputRegisters(cyletoValues.comValues.unitId, 2, 2, ref swFormat);

            // The order matters: if more than one format decodes to 6 digits, the lowest-numbered
            // format wins.
            char[] pid1 = Convert.ToString(ByteSwapToUint(swFormat, 0, 1)).ToCharArray();
            char[] pid2 = Convert.ToString(ByteSwapToUint(swFormat, 0, 2)).ToCharArray();
            char[] pid3 = Convert.ToString(ByteSwapToUint(swFormat, 0, 3)).ToCharArray();
            char[] pid4 = Convert.ToString(ByteSwapToUint(swFormat, 0, 4)).ToCharArray();
            // Six decimal digits means 100000 to 999999, a wider range than
            // SERIAL_MIN..SERIAL_MAX, so a serial number such as 250000 still fixes the format
            // here.
            if (pid1.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 1;
                cyletoValues.comValues.fformatConnection = 1;
            }
            else if (pid2.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 2;
                cyletoValues.comValues.fformatConnection = 2;
            }
            else if (pid3.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 3;
                cyletoValues.comValues.fformatConnection = 3;
            }
            else if (pid4.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 4;
                cyletoValues.comValues.fformatConnection = 4;
            }
        }

        private void getByteSwapConnection(ref ModbusTCP mbtcp)
        {
            short[] swFormat = new short[2];
            // TCP counterpart, with the same probing order and results.
            mbtcp.readInputRegisters(cyletoValues.comValues.unitId, 2, 2, ref swFormat);

            char[] pid1 = Convert.ToString(ByteSwapToUint(swFormat, 0, 1)).ToCharArray();
            char[] pid2 = Convert.ToString(ByteSwapToUint(swFormat, 0, 2)).ToCharArray();
            char[] pid3 = Convert.ToString(ByteSwapToUint(swFormat, 0, 3)).ToCharArray();
            char[] pid4 = Convert.ToString(ByteSwapToUint(swFormat, 0, 4)).ToCharArray();
            if (pid1.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 1;
                cyletoValues.comValues.fformatConnection = 1;
            }
            else if (pid2.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 2;
                cyletoValues.comValues.fformatConnection = 2;
            }
            else if (pid3.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 3;
                cyletoValues.comValues.fformatConnection = 3;
            }
            else if (pid4.Length == 6)
            {
                cyletoValues.comValues.iformatConnection = 4;
                cyletoValues.comValues.fformatConnection = 4;
            }
        }

        /// <summary>
        /// Writes only the first 6 COM registers, then sends STORE_COM so the module keeps them.
        /// Without the store command the new settings are not made permanent.
        /// </summary>
        public void putCom(ref ModbusRTU mbrtu)
        {
            // Only entries 0 to 5 are filled. Com_Registers[6] and [7] are neither copied nor
            // written, because the write count is 6.
            Com_Registers[0] = cyletoValues.comValues.baudrate;
            Com_Registers[1] = cyletoValues.comValues.parity;
            Com_Registers[2] = cyletoValues.comValues.stopbits;
            Com_Registers[3] = cyletoValues.comValues.iformat;
            Com_Registers[4] = cyletoValues.comValues.fformat;
            Com_Registers[5] = cyletoValues.comValues.responsedelay;
            // If the new baud rate, parity or stop bits differ from the current ones, later
            // requests must use the new settings.
            mbrtu.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_COM, 6, ref Com_Registers);
            // STORE_COM is encoded with iformatConnection. For example, with format 1 the value
            // 0xEE010003 is sent as 0x0003EE01.
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_COM, cyletoValues.comValues.iformatConnection));
        }
        
        public void putCom(ref ModbusTCP mbtcp)
        {
            Com_Registers[0] = cyletoValues.comValues.baudrate;
            Com_Registers[1] = cyletoValues.comValues.parity;
            Com_Registers[2] = cyletoValues.comValues.stopbits;
            Com_Registers[3] = cyletoValues.comValues.iformat;
            Com_Registers[4] = cyletoValues.comValues.fformat;
            Com_Registers[5] = cyletoValues.comValues.responsedelay;
            // Same six-register write and STORE_COM as the RTU overload.
            mbtcp.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_COM, 6, ref Com_Registers);
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_COM, cyletoValues.comValues.iformatConnection));
        }

        /// <summary>
        /// Writes the address area together with a zero second register into HR_OPT_CODE. No store
        /// command follows here.
        /// </summary>
        public void putAdressArea(ref ModbusRTU mbrtu)
        {
            Registers2Byte[0] = cyletoValues.comValues.addressArea;
            Registers2Byte[1] = 0x00;
            // Any second word that getCom read into Registers2Byte is replaced by 0 on this write.
            mbrtu.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_OPT_CODE, 2, ref Registers2Byte);
        }

        public void putAdressArea(ref ModbusTCP mbtcp)
        {
            Registers2Byte[0] = cyletoValues.comValues.addressArea;
            Registers2Byte[1] = 0x00;
            mbtcp.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_OPT_CODE, 2, ref Registers2Byte);
        }


        /// <summary>
        /// Reads 15 holding registers from HR_RATIO, the transformer ratios for L1..L3 plus the
        /// averaging time. Registers 6 and 7 are skipped here because putParameter always writes
        /// fixed values into them.
        /// </summary>
        public void getParameter(ref ModbusRTU mbrtu)
        {
            // Register layout: 0 to 5 are primary and secondary current pairs for L1 to L3, 8 to
            // 13 are the same for voltage, and 14 is avgTime. After this read, Para_Registers[6]
            // and [7] hold the device's values until putParameter overwrites them.
            mbrtu.readHoldingRegisters(cyletoValues.comValues.unitId, HR_RATIO, Convert.ToUInt16(Para_Registers.GetLength(0)), ref Para_Registers);

            cyletoValues.paramValues.curPriL1 = Para_Registers[0];
            cyletoValues.paramValues.curSecL1 = Para_Registers[1];

            cyletoValues.paramValues.curPriL2 = Para_Registers[2];
            cyletoValues.paramValues.curSecL2 = Para_Registers[3];

            cyletoValues.paramValues.curPriL3 = Para_Registers[4];
            cyletoValues.paramValues.curSecL3 = Para_Registers[5];

            cyletoValues.paramValues.volPriL1 = Para_Registers[8];
            cyletoValues.paramValues.volSecL1 = Para_Registers[9];

            cyletoValues.paramValues.volPriL2 = Para_Registers[10];
            cyletoValues.paramValues.volSecL2 = Para_Registers[11];

            cyletoValues.paramValues.volPriL3 = Para_Registers[12];
            cyletoValues.paramValues.volSecL3 = Para_Registers[13];

            cyletoValues.paramValues.avgTime = Para_Registers[14];
        }

        public void getParameter(ref ModbusTCP mbtcp)
        {
            // TCP counterpart, with the same index mapping.
            mbtcp.readHoldingRegisters(cyletoValues.comValues.unitId, HR_RATIO, Convert.ToUInt16(Para_Registers.GetLength(0)), ref Para_Registers);

            cyletoValues.paramValues.curPriL1 = Para_Registers[0];
            cyletoValues.paramValues.curSecL1 = Para_Registers[1];

            cyletoValues.paramValues.curPriL2 = Para_Registers[2];
            cyletoValues.paramValues.curSecL2 = Para_Registers[3];

            cyletoValues.paramValues.curPriL3 = Para_Registers[4];
            cyletoValues.paramValues.curSecL3 = Para_Registers[5];

            cyletoValues.paramValues.volPriL1 = Para_Registers[8];
            cyletoValues.paramValues.volSecL1 = Para_Registers[9];

            cyletoValues.paramValues.volPriL2 = Para_Registers[10];
            cyletoValues.paramValues.volSecL2 = Para_Registers[11];

            cyletoValues.paramValues.volPriL3 = Para_Registers[12];
            cyletoValues.paramValues.volSecL3 = Para_Registers[13];

            cyletoValues.paramValues.avgTime = Para_Registers[14];
        }


        /// <summary>
        /// Writes all 15 ratio registers starting at HR_RATIO, then STORE_SET. Any value loaded in
        /// registers 6 and 7 is replaced with the constants below.
        /// </summary>
        public void putParameter(ref ModbusRTU mbrtu)
        {
            Para_Registers[0] = cyletoValues.paramValues.curPriL1;
            Para_Registers[1] = cyletoValues.paramValues.curSecL1;
            Para_Registers[2] = cyletoValues.paramValues.curPriL2;
            Para_Registers[3] = cyletoValues.paramValues.curSecL2;
            Para_Registers[4] = cyletoValues.paramValues.curPriL3;
            Para_Registers[5] = cyletoValues.paramValues.curSecL3;
            Para_Registers[6] = 100; // Netzfrequenz
            Para_Registers[7] = 1; // Messdatenmanager aktiv
            Para_Registers[8] = cyletoValues.paramValues.volPriL1;
            Para_Registers[9] = cyletoValues.paramValues.volSecL1;
            Para_Registers[10] = cyletoValues.paramValues.volPriL2;
            Para_Registers[11] = cyletoValues.paramValues.volSecL2;
            Para_Registers[12] = cyletoValues.paramValues.volPriL3;
            Para_Registers[13] = cyletoValues.paramValues.volSecL3;
            Para_Registers[14] = cyletoValues.paramValues.avgTime;

            // The whole range 1008 to 1022 is written in one request before STORE_SET. PutLimits
            // and demoModus send the same STORE_SET command.
            mbrtu.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_RATIO, 15, ref Para_Registers);
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
        }

        public void putParameter(ref ModbusTCP mbtcp)
        {
            Para_Registers[0] = cyletoValues.paramValues.curPriL1;
            Para_Registers[1] = cyletoValues.paramValues.curSecL1;
            Para_Registers[2] = cyletoValues.paramValues.curPriL2;
            Para_Registers[3] = cyletoValues.paramValues.curSecL2;
            Para_Registers[4] = cyletoValues.paramValues.curPriL3;
            Para_Registers[5] = cyletoValues.paramValues.curSecL3;
            Para_Registers[6] = 100; // Netzfrequenz
            Para_Registers[7] = 1; // Messdatenmanager aktiv
            Para_Registers[8] = cyletoValues.paramValues.volPriL1;
            Para_Registers[9] = cyletoValues.paramValues.volSecL1;
            Para_Registers[10] = cyletoValues.paramValues.volPriL2;
            Para_Registers[11] = cyletoValues.paramValues.volSecL2;
            Para_Registers[12] = cyletoValues.paramValues.volPriL3;
            Para_Registers[13] = cyletoValues.paramValues.volSecL3;
            Para_Registers[14] = cyletoValues.paramValues.avgTime;

            // Same single write and STORE_SET as the RTU overload.
            mbtcp.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_RATIO, 15, ref Para_Registers);
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
        }

        /// <summary>
        /// Limits use register pairs (value, delay) in 0..11, followed by three timing values in
        /// 12..14. The block is 15 registers starting at HR_LIMITS.
        /// </summary>
        public void GetLimits(ref ModbusRTU mbrtu)
        {
            // The count comes from the buffer length, 15, which matches the 15 fields copied
            // below.
            mbrtu.readHoldingRegisters(cyletoValues.comValues.unitId, HR_LIMITS, Convert.ToUInt16(Limit_Registers.GetLength(0)), ref Limit_Registers);

            cyletoValues.limitValues.volHigh1 = Limit_Registers[0];
            cyletoValues.limitValues.volHighDelay1 = Limit_Registers[1];

            cyletoValues.limitValues.volHigh2 = Limit_Registers[2];
            cyletoValues.limitValues.volHighDelay2 = Limit_Registers[3];

            cyletoValues.limitValues.volLow1 = Limit_Registers[4];
            cyletoValues.limitValues.volLowDelay1 = Limit_Registers[5];

            cyletoValues.limitValues.volLow2 = Limit_Registers[6];
            cyletoValues.limitValues.volLowDelay2 = Limit_Registers[7];

            cyletoValues.limitValues.curHigh1 = Limit_Registers[8];
            cyletoValues.limitValues.curHighDelay1 = Limit_Registers[9];

            cyletoValues.limitValues.curHigh2 = Limit_Registers[10];
            cyletoValues.limitValues.curHighDelay2 = Limit_Registers[11];

            cyletoValues.limitValues.tsyncTimeout = Limit_Registers[12];
            cyletoValues.limitValues.mbTimeout = Limit_Registers[13];
            cyletoValues.limitValues.intercomCycle = Limit_Registers[14];
        }


        public void GetLimits(ref ModbusTCP mbtcp)
        {
            // TCP counterpart, with the same index mapping.
            mbtcp.readHoldingRegisters(cyletoValues.comValues.unitId, HR_LIMITS, Convert.ToUInt16(Limit_Registers.GetLength(0)), ref Limit_Registers);

            cyletoValues.limitValues.volHigh1 = Limit_Registers[0];
            cyletoValues.limitValues.volHighDelay1 = Limit_Registers[1];

            cyletoValues.limitValues.volHigh2 = Limit_Registers[2];
            cyletoValues.limitValues.volHighDelay2 = Limit_Registers[3];

            cyletoValues.limitValues.volLow1 = Limit_Registers[4];
            cyletoValues.limitValues.volLowDelay1 = Limit_Registers[5];

            cyletoValues.limitValues.volLow2 = Limit_Registers[6];
            cyletoValues.limitValues.volLowDelay2 = Limit_Registers[7];

            cyletoValues.limitValues.curHigh1 = Limit_Registers[8];
            cyletoValues.limitValues.curHighDelay1 = Limit_Registers[9];

            cyletoValues.limitValues.curHigh2 = Limit_Registers[10];
            cyletoValues.limitValues.curHighDelay2 = Limit_Registers[11];

            cyletoValues.limitValues.tsyncTimeout = Limit_Registers[12];
            cyletoValues.limitValues.mbTimeout = Limit_Registers[13];
            cyletoValues.limitValues.intercomCycle = Limit_Registers[14];
        }


        /// <summary>
        /// Writes the 15 limit registers and then issues STORE_SET, so limits are stored through
        /// the same settings command as the ratios.
        /// </summary>
        public void PutLimits(ref ModbusRTU mbrtu)
        {
            Limit_Registers[0] = cyletoValues.limitValues.volHigh1;
            Limit_Registers[1] = cyletoValues.limitValues.volHighDelay1;

            Limit_Registers[2] = cyletoValues.limitValues.volHigh2;
            Limit_Registers[3] = cyletoValues.limitValues.volHighDelay2;

            Limit_Registers[4] = cyletoValues.limitValues.volLow1;
            Limit_Registers[5] = cyletoValues.limitValues.volLowDelay1;

            Limit_Registers[6] = cyletoValues.limitValues.volLow2;
            Limit_Registers[7] = cyletoValues.limitValues.volLowDelay2;

            Limit_Registers[8] = cyletoValues.limitValues.curHigh1;
            Limit_Registers[9] = cyletoValues.limitValues.curHighDelay1;

            Limit_Registers[10] = cyletoValues.limitValues.curHigh2;
            Limit_Registers[11] = cyletoValues.limitValues.curHighDelay2;

            Limit_Registers[12] = cyletoValues.limitValues.tsyncTimeout;
            Limit_Registers[13] = cyletoValues.limitValues.mbTimeout;
            Limit_Registers[14] = cyletoValues.limitValues.intercomCycle;


            // The write count again comes from Limit_Registers' length, so enlarging that buffer
            // would also write any extra registers past 20014.
            mbrtu.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_LIMITS, Convert.ToUInt16(Limit_Registers.GetLength(0)), ref Limit_Registers);
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
        }


        public void PutLimits(ref ModbusTCP mbtcp)
        {
            Limit_Registers[0] = cyletoValues.limitValues.volHigh1;
            Limit_Registers[1] = cyletoValues.limitValues.volHighDelay1;

            Limit_Registers[2] = cyletoValues.limitValues.volHigh2;
            Limit_Registers[3] = cyletoValues.limitValues.volHighDelay2;

            Limit_Registers[4] = cyletoValues.limitValues.volLow1;
            Limit_Registers[5] = cyletoValues.limitValues.volLowDelay1;

            Limit_Registers[6] = cyletoValues.limitValues.volLow2;
            Limit_Registers[7] = cyletoValues.limitValues.volLowDelay2;

            Limit_Registers[8] = cyletoValues.limitValues.curHigh1;
            Limit_Registers[9] = cyletoValues.limitValues.curHighDelay1;

            Limit_Registers[10] = cyletoValues.limitValues.curHigh2;
            Limit_Registers[11] = cyletoValues.limitValues.curHighDelay2;

            Limit_Registers[12] = cyletoValues.limitValues.tsyncTimeout;
            Limit_Registers[13] = cyletoValues.limitValues.mbTimeout;
            Limit_Registers[14] = cyletoValues.limitValues.intercomCycle;

            // Same write and STORE_SET as the RTU overload.
            mbtcp.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_LIMITS, Convert.ToUInt16(Limit_Registers.GetLength(0)), ref Limit_Registers);
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
        }

        public void reboot(ref ModbusRTU mbrtu)
        {
            // The command is encoded before it is written. 0xCDAA0000 is sent as 0x0000CDAA with
            // format 1, as 0x0000AACD with format 2, as 0xAACD0000 with format 4, and unchanged
            // with format 0 or 3.
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_REBOOT, cyletoValues.comValues.iformatConnection));
        }

        public void reboot(ref ModbusTCP mbtcp)
        {
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_REBOOT, cyletoValues.comValues.iformatConnection));
        }

        public void resetAll(ref ModbusRTU mbrtu)
        {
            // Sends MODCMD_DEFALL to HR_CONTROL in the device format. No store command follows.
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_DEFALL, cyletoValues.comValues.iformatConnection));
        }

        public void resetAll(ref ModbusTCP mbtcp)
        {
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_DEFALL, cyletoValues.comValues.iformatConnection));
        }

        public void resetAllEON(ref ModbusRTU mbrtu)
        {
            // Sends MODCMD_DEFMFT to HR_CONTROL in the device format, with no store command.
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_DEFMFT, cyletoValues.comValues.iformatConnection));
        }

        public void resetAllEON(ref ModbusTCP mbtcp)
        {
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_DEFMFT, cyletoValues.comValues.iformatConnection));
        }

        public void resetActMinMax(ref ModbusRTU mbrtu)
        {
            // Each reset method below writes one module command to HR_CONTROL and nothing else, so
            // none of them is followed by a store command.
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_RESACTMINMAX, cyletoValues.comValues.iformatConnection));
        }

        public void resetActMinMax(ref ModbusTCP mbtcp)
        {
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_RESACTMINMAX, cyletoValues.comValues.iformatConnection));
        }

        public void resetAvgMinMax(ref ModbusRTU mbrtu)
        {
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_RESAVGMINMAX, cyletoValues.comValues.iformatConnection));
        }

        public void resetAvgMinMax(ref ModbusTCP mbtcp)
        {
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_RESAVGMINMAX, cyletoValues.comValues.iformatConnection));
        }

        public void resetEnergy(ref ModbusRTU mbrtu)
        {
            mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_RESENERGY, cyletoValues.comValues.iformatConnection));
        }

        public void resetEnergy(ref ModbusTCP mbtcp)
        {
            mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_RESENERGY, cyletoValues.comValues.iformatConnection));
        }


        /// <summary>
        /// Writes 0x00004000 to HR_SET1 to turn demo mode on, or 0 to turn it off. This value is
        /// not passed through ByteSwapToUint, unlike the commands. Activation is stored only when
        /// permanent is set, while deactivation is always stored.
        /// </summary>
        public void demoModus(ref ModbusRTU mbrtu, bool activation, bool permanent)
        {
            if (activation)
            {
                // 0x00004000 is written as it is. Under formats 0 and 3 this matches the encoded
                // form, because ByteSwapToUint leaves values unchanged for those formats.
                mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_SET1, 0x00004000);
                if (permanent)
                    mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
            }
            else
            {
                // Writing zero clears all 32 bits across HR_SET1 and the register after it, not
                // only the demo flag.
                mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_SET1, 0x00000000);
                mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
            }
        }


        public void demoModus(ref ModbusTCP mbtcp, bool activation, bool permanent)
        {
            if (activation)
            {
                mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_SET1, 0x00004000);
                if (permanent)
                    mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
            }
            else
            {
                mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_SET1, 0x00000000);
                mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MEMORY, ByteSwapToUint(MEMCMD_STORE_SET, cyletoValues.comValues.iformatConnection));
            }
        }


        /// <summary>
        /// Reads 32 bits at register 1000 (HR_SET1). Any nonzero value counts as active, not only
        /// the demo flag.
        /// </summary>
        public bool demoModusActivated(ref ModbusRTU mbrtu)
        {
            // Reads demoActivationReg rather than HR_SET1, although both are 1000. The value is
            // compared without decoding through ByteSwapToUint.
            if (mbrtu.read_mb_hreg_32(cyletoValues.comValues.unitId, demoActivationReg) > 0)
                return true;
            else
                return false;
        }


        public bool demoModusActivated(ref ModbusTCP mbtcp)
        {
            if (mbtcp.read_mb_hreg_32(cyletoValues.comValues.unitId, demoActivationReg) > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// BSL firmware takes the maintenance erase at HR_MAINTAINANCE, and APP takes the module
        /// erase at HR_CONTROL. When active_firmware is NONE nothing is sent, so codeToProduct must
        /// run first.
        /// </summary>
        public void eraseFirmware(ref ModbusRTU mbrtu)
        {
            // The format is read once into a local, so whichever branch runs encodes with the same
            // value.
            var iformat = cyletoValues.comValues.iformatConnection;
            switch (active_firmware)
            {
                case activeFirmware.BSL:
                    mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MAINTAINANCE, ByteSwapToUint(MNTCMD_FWERASE, iformat));
                    break;
                case activeFirmware.APP:
                    mbrtu.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_FWERASE, iformat));
                    break;
            }
        }

        public void eraseFirmware(ref ModbusTCP mbtcp)
        {
            var iformat = cyletoValues.comValues.iformatConnection;
            switch (active_firmware)
            {
                case activeFirmware.BSL:
                    mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_MAINTAINANCE, ByteSwapToUint(MNTCMD_FWERASE, iformat));
                    break;
                case activeFirmware.APP:
                    mbtcp.write_mb_hreg_32(cyletoValues.comValues.unitId, HR_CONTROL, ByteSwapToUint(MODCMD_FWERASE, iformat));
                    break;
            }
        }

        /// <summary>
        /// Sends the first 64 bytes of the image as 32 registers to HR_FWHDR, in little-endian word
        /// order. The image must hold at least 64 bytes, otherwise BitConverter throws.
        /// </summary>
        public void putImgHeader(ref ModbusRTU mbrtu, ref byte[] image)
        {
            // BitConverter.ToUInt16 reads bytes little-endian on a little-endian host, so image
            // bytes 0x12, 0x34 become register 0x3412, whereas putImgChunk packs the same pair as
            // 0x1234.
            ushort[] uns_header = new ushort[32];
            for (int i = 0; i < uns_header.Length; i++)
            {
                uns_header[i] = BitConverter.ToUInt16(image, i * 2);
            }
            mbrtu.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_FWHDR, Convert.ToUInt16(uns_header.GetLength(0)), ref uns_header);
        }

        public void putImgHeader(ref ModbusTCP mbtcp, ref byte[] image)
        {
            ushort[] uns_header = new ushort[32];
            for (int i = 0; i < uns_header.Length; i++)
            {
                uns_header[i] = BitConverter.ToUInt16(image, i * 2);
            }
            mbtcp.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_FWHDR, Convert.ToUInt16(uns_header.GetLength(0)), ref uns_header);
        }

        /// <summary>
        /// Stores u32 in two registers with the bytes of each 16-bit half exchanged. For example,
        /// 0x00012345 becomes ru16[index]=0x4523 and ru16[index+1]=0x0100.
        /// </summary>
        public void UInt32ToRegisters(ref ushort[] ru16, UInt32 index, UInt32 u32)
        {
            ru16[index] = Convert.ToUInt16(((u32 & 0xFF) << 8) + ((u32 & 0xFF00) >> 8));
            ru16[index + 1] = Convert.ToUInt16(((u32 & 0xFF0000) >> 8) + ((u32 & 0xFF000000) >> 24));
        }

        public void BytesToRegisters(ref ushort[] ru16, UInt32 index, byte hi, byte lo)
        {
            ru16[index] = Convert.ToUInt16((hi << 8) + lo);
        }


        /// <summary>
        /// Chunk layout: two registers hold the address, one register holds noBytes as the high
        /// byte and the last flag as the low byte, followed by the data. For example, noBytes=100
        /// gives 53 registers. An odd noBytes drops its final byte, and actual+noBytes must not go
        /// past the end of the image.
        /// </summary>
        public void putImgChunk(ref ModbusRTU mbrtu, ref byte[] image, UInt32 actual, UInt32 addr, byte noBytes, bool last)
        {
            // Example: actual=512, noBytes=100 and last=false build 53 registers. The first two
            // come from UInt32ToRegisters(addr), the third is 0x6400 (0x6401 when last is true),
            // and image[512..611] fills the remaining 50 registers.
            ushort[] uns_chunk = new ushort[noBytes / 2 + 3];
            // The address uses UInt32ToRegisters' fixed byte layout, not iformatConnection, so it
            // is the same under every detected format.
            UInt32ToRegisters(ref uns_chunk, 0, addr);
            BytesToRegisters(ref uns_chunk, 2, noBytes, Convert.ToByte(last));

            for (UInt32 i = 0; i < noBytes / 2; i++)
            {
                // actual is the byte offset into image and moves forward by 2 per register. addr
                // is only written into the chunk and plays no part in indexing.
                UInt32 index = actual + i * 2;
                // Each data register holds image[index] as the high byte and image[index+1] as the
                // low byte, the opposite of the header's order.
                BytesToRegisters(ref uns_chunk, i + 3, image[index], image[index + 1]);
            }

            mbrtu.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_FWCHUNK, Convert.ToUInt16(uns_chunk.GetLength(0)), ref uns_chunk);
        }

        public void putImgChunk(ref ModbusTCP mbtcp, ref byte[] image, UInt32 actual, UInt32 addr, byte noBytes, bool last)
        {
            // TCP counterpart, with the same register layout.
            ushort[] uns_chunk = new ushort[noBytes / 2 + 3];
            UInt32ToRegisters(ref uns_chunk, 0, addr);
            BytesToRegisters(ref uns_chunk, 2, noBytes, Convert.ToByte(last));

            for (UInt32 i = 0; i < noBytes / 2; i++)
            {
                UInt32 index = actual + i * 2;
                BytesToRegisters(ref uns_chunk, i + 3, image[index], image[index + 1]);
            }

            mbtcp.writeHoldingRegisters(cyletoValues.comValues.unitId, HR_FWCHUNK, Convert.ToUInt16(uns_chunk.GetLength(0)), ref uns_chunk);
        }



        /// <summary>
        /// Sets the product name, file prefix, image id and active firmware from the product code.
        /// When the serial number is outside 100000..199999, everything stays cleared and
        /// active_firmware is NONE.
        /// </summary>
        public void codeToProduct(UInt32 productcode)
        {
            // Fields are cleared first, so a failed serial check does not keep a product from an
            // earlier call.
            cyletoValues.infos.product_string = "";
            cyletoValues.infos.product_prefix = "";
            cyletoValues.infos.product_image_id = 0;
            active_firmware = activeFirmware.NONE;

            // serialnumber is taken from cyletoValues rather than from a parameter, so getSysInfo
            // must have filled it, while productcode is passed in separately.
            if (cyletoValues.infos.serialnumber >= SERIAL_MIN &&
                cyletoValues.infos.serialnumber <= SERIAL_MAX)
            {
                switch (productcode)
                {

                    case PRD_SL300MB:
                        cyletoValues.infos.product_string = "CyleTo-MB";
                        cyletoValues.infos.product_prefix = "PLV2EM300MB";
                        cyletoValues.infos.product_image_id = PLV2SL300MB_IMG_ID;
                        active_firmware = activeFirmware.APP;
                        break;

                    case PRD_SL310MB:
                        cyletoValues.infos.product_string = "CyleTo-MB";
                        cyletoValues.infos.product_prefix = "PLV2EM310MB";
                        cyletoValues.infos.product_image_id = PLV2SL310MB_IMG_ID;
                        active_firmware = activeFirmware.APP;
                        break;

                    case PRD_SL310EO:
                        cyletoValues.infos.product_string = "CyleTo-MB-EO";
                        cyletoValues.infos.product_prefix = "PLV2EM310EO";
                        cyletoValues.infos.product_image_id = PLV2SL310EO_IMG_ID;
                        active_firmware = activeFirmware.APP;
                        break;


                    // A bootloader reports its product code plus PRD_BSL. For example,
                    // 0x2710+0x532 = 0x2C42.
                    case PRD_BSL + PRD_SL300MB:
                        cyletoValues.infos.product_string = "CyleTo-MB/BSL";
                        cyletoValues.infos.product_prefix = "PLV2EM300MB";
                        cyletoValues.infos.product_image_id = PLV2SL300MB_IMG_ID;
                        active_firmware = activeFirmware.BSL;
                        break;

                    case PRD_BSL + PRD_SL310MB:
                        cyletoValues.infos.product_string = "CyleTo-MB/BSL";
                        cyletoValues.infos.product_prefix = "PLV2EM310MB";
                        cyletoValues.infos.product_image_id = PLV2SL310MB_IMG_ID;
                        active_firmware = activeFirmware.BSL;
                        break;

                    // 0x2710 + 0x547 = 0x2C57 selects the EO bootloader. The case labels are
                    // constant sums, and the compiler requires all of them to be distinct.
                    case PRD_BSL + PRD_SL310EO:
                        cyletoValues.infos.product_string = "CyleTo-EO/BSL";
                        cyletoValues.infos.product_prefix = "PLV2EM310EO";
                        cyletoValues.infos.product_image_id = PLV2SL310EO_IMG_ID;
                        active_firmware = activeFirmware.BSL;
                        break;

                    // Unknown codes fall back to the 300MB image id and APP erase.
                    default:
                        cyletoValues.infos.product_string = "UNKNOWN";
                        cyletoValues.infos.product_prefix = "PLV2EM300MB";
                        cyletoValues.infos.product_image_id = PLV2SL300MB_IMG_ID;
                        active_firmware = activeFirmware.APP;
                        break;
                }

            }

        }

        /// <summary>
        /// Decodes two registers starting at index into a UInt32 using one of the four word/byte
        /// orders 1..4, where 0 is treated as 3. Reads register[index] and register[index+1], so
        /// the array needs at least index+2 entries.
        /// </summary>
        private UInt32 ByteSwapToUint(Int16[] register, int index, int format)
        {
            int lo = 0, lsb_lo = 0, hi = 0, lsb_hi = 0;
            // Traced on a little-endian host with registers {0x0001, 0x86A0}: format 1 gives
            // 0x000186A0 (100000), format 2 gives 0x0100A086, format 3 gives 0x86A00001, and
            // format 4 gives 0xA0860100.
            switch (format)
            {
                case 1:
                    lo = 0;
                    lsb_lo = 1;
                    hi = 1;
                    lsb_hi = 0;
                    break;
                case 2:
                    lo = 0;
                    lsb_lo = 1;
                    hi = 0;
                    lsb_hi = 1;
                    break;
                case 0:
                case 3:
                    lo = 1;
                    lsb_lo = 0;
                    hi = 1;
                    lsb_hi = 0;
                    break;
                case 4:
                    lo = 1;
                    lsb_lo = 0;
                    hi = 0;
                    lsb_hi = 1;
                    break;
            }

            // Builds the 32-bit value from two 16-bit registers. lo and lsb_lo pick which register
            // holds the high word, and hi and lsb_hi pick which byte of each register (in
            // BitConverter's little-endian order) is more significant. For format 1,
            // register[index+0] supplies bits 31..16 with its bytes exchanged, and
            // register[index+1] supplies bits 15..0, also byte-exchanged. Formats 0 and 3 share
            // one layout, and any other format value leaves all four selectors at 0.
            return (UInt32)(BitConverter.GetBytes(register[(index + lo)])[hi] << 24)       /* byte-swapped, MSB first, regular Intel */
                        + (((UInt32)(BitConverter.GetBytes(register[(index + lo)])[lsb_hi]) << 16))
                        + ((UInt32)(BitConverter.GetBytes(register[(index + lsb_lo)])[hi]) << 8)
                        + (BitConverter.GetBytes(register[(index + lsb_lo)])[lsb_hi]);

        }


        /// <summary>
        /// Reorders the bytes of a command word into the device's configured format before it is
        /// written with write_mb_hreg_32. Each input byte, taken in little-endian order, is shifted
        /// to the bit position given by first..fourth. For example, format 2 reverses all four
        /// bytes, format 1 swaps the two 16-bit halves, and formats 0 and 3 return the value
        /// unchanged.
        /// </summary>
        private UInt32 ByteSwapToUint(UInt32 value, int format)
        {
            // Example with 0x12345678, whose little-endian bytes are 78 56 34 12: format 1 gives
            // 0x56781234, format 2 gives 0x78563412, and format 4 gives 0x34127856. Applying each
            // of these mappings twice returns the original value.
            byte[] bysValue = BitConverter.GetBytes(value);
            int first = 0, second = 0, third = 0, fourth = 0;
            switch (format)
            {
                case 1:
                    first = 8 * 2;
                    second = 8 * 3;
                    third = 8 * 0;
                    fourth = 8 * 1;
                    break;

                case 2:
                    first = 8 * 3;
                    second = 8 * 2;
                    third = 8 * 1;
                    fourth = 8 * 0;
                    break;

                case 0:
                case 3:
                    first = 8 * 0;
                    second = 8 * 1;
                    third = 8 * 2;
                    fourth = 8 * 3;
                    break;

                case 4:
                    first = 8 * 1;
                    second = 8 * 0;
                    third = 8 * 3;
                    fourth = 8 * 2;
                    break;
            };

            // If the format is not 0..4, all four shifts are 0 and the bytes are added together
            // instead of placed, so the result is no longer a valid command.
            return
                 (((UInt32)bysValue[0]) << first)
               + (((UInt32)bysValue[1]) << second)
               + (((UInt32)bysValue[2]) << third)
               + (((UInt32)bysValue[3]) << fourth);
        }


        /// <summary>
        /// Decodes two registers into a float using the same word/byte selection as ByteSwapToUint.
        /// The two 16-bit words are rebuilt in order and then passed to RegistersToFloat.
        /// </summary>
        private float ByteSwapToFloat(Int16[] register, int index, int format)
        {
            // a is rebuilt from the register chosen by lo and b from the register chosen by
            // lsb_lo, each as (byte[hi] << 8) + byte[lsb_hi]. For example, format 1 with registers
            // {0x4120, 0x0000} gives a = 0x4120 and b = 0x0000.
            Int16 a = 0, b = 0;
            int lo = 0, lsb_lo = 0, hi = 0, lsb_hi = 0;
            switch (format)
            {
                case 1:
                    lo = 0;
                    lsb_lo = 1;
                    hi = 1;
                    lsb_hi = 0;
                    break;
                case 2:
                    lo = 0;
                    lsb_lo = 1;
                    hi = 0;
                    lsb_hi = 1;
                    break;
                case 0:
                case 3:
                    lo = 1;
                    lsb_lo = 0;
                    hi = 1;
                    lsb_hi = 0;
                    break;
                case 4:
                    lo = 1;
                    lsb_lo = 0;
                    hi = 0;
                    lsb_hi = 1;
                    break;
            }
            // Convert.ToInt16 throws OverflowException when the rebuilt word is above 32767, for
            // example when the high byte is 0x80 or more.
            a = Convert.ToInt16(((Int16)(BitConverter.GetBytes(register[index + lo])[hi] << 8)) + (BitConverter.GetBytes(register[index + lo])[lsb_hi]));
            b = Convert.ToInt16(((Int16)(BitConverter.GetBytes(register[index + lsb_lo])[hi] << 8)) + (BitConverter.GetBytes(register[index + lsb_lo])[lsb_hi]));

            // a is passed first and b second, and RegistersToFloat decides how they combine into
            // the float.
            return ModbusRTU.wsmbs.RegistersToFloat(a, b);
        }


        /// <summary>
        /// Value, register and designation arrays run in parallel and share the same index.
        /// initialData must run before any of them is used.
        /// </summary>
        public struct DataSimulation
        {
            /// <summary>
            /// designation and unit are fixed label tables of 28 entries filled by initialData. The
            /// arrays are references, so copies of this struct share them.
            /// </summary>
            public string[] designation;
            public string[] unit;

            /// <summary>
            /// value and register receive one entry per designation from GetDemoValues.
            /// </summary>
            public float[] value;
            public string[] register;

            public void initialData()
            {
                designation = new string[] { "Spannung L1-N", "Spannung L2-N" , "Spannung L3-N" , "Spannung L1-2" ,  "Spannung L2-3" ,  "Spannung L3-1" , "Strom L1" , "Strom L2" , "Strom L3" , "Strom gesamt" , "Wirkleistung P1" , "Wirkleistung P2" , "Wirkleistung P3" , "Wirkleistung gesamt" , "Blindleistung Q1" , "Blindleistung Q2" , "Blindleistung Q3" , "Blindleistung gesamt" , "Scheinleistung S1" , "Scheinleistung S2" , "Scheinleistung S3" , "Scheinleistung gesamt" , "Leistungsfaktor PF1" , "Leistungsfaktor PF2" , "Leistungsfaktor PF3" , "Leistungsfaktor gesamt" , "Frequenz" , "Temperatur" };
                unit = new string[] { "V", "V", "V", "V", "V", "V", "A", "A", "A", "A", "kW", "kW", "kW", "kW", "kVar", "kVar", "kVar", "kVar", "kVA", "kVA", "kVA", "kVA", "", "", "", "", "Hz", "°C" };

                // Sizing from designation keeps value and register at 28, the count GetDemoValues
                // fills. A designation added without a matching register pair would keep its value
                // at 0.
                value = new float[designation.GetLength(0)];
                register = new string[designation.GetLength(0)];
            }
        }

        /// <summary>
        /// NONE is the zero default of a new field. It means either that codeToProduct has not run
        /// or that the serial number was out of range.
        /// </summary>
        public enum activeFirmware : int
        {
            NONE = 0,
            BSL = 1,
            APP = 2,
        }


        /// <summary>
        /// Returns a new struct with its arrays allocated, which GetDemoValues needs in order to
        /// index value and register.
        /// </summary>
        public DataSimulation getDataSimulation()
        {
            DataSimulation dataSimulation = new DataSimulation();
            dataSimulation.initialData();
            return dataSimulation;
        }

        /// <summary>
        /// Reads 66 input registers from 1006, which gives 33 floats. The five pairs 9, 14, 19, 24
        /// and 29 are skipped, leaving 28 floats that map onto the 28 designations. dataSimulation
        /// must come from getDataSimulation so that value and register are sized 28.
        /// </summary>
        public void GetDemoValues(ref ModbusRTU mbrtu, ref DataSimulation dataSimulation)
        {
            // The 66 registers are 33 float pairs read from input register 1006 up to 1071.
            short[] demoReg = new short[66];
            mbrtu.readInputRegisters(cyletoValues.comValues.unitId, HR_DEMO_DATA, (ushort)demoReg.Length, ref demoReg);

            int j = 0;
            for (int i = 0; i < demoReg.Length; i += 2)
            {
                // The skipped pairs shift the rest down. Pairs 0 to 8 fill entries 0 to 8, pair 10
                // fills entry 9 (Strom gesamt), pair 15 fills entry 13 (Wirkleistung gesamt), and
                // pairs 30 to 32 fill entries 25 to 27, ending at Temperatur.
                if (i / 2 != 9 && i / 2 != 14 && i / 2 != 19 && i / 2 != 24 && i / 2 != 29)
                {
                    dataSimulation.value[j] = (ByteSwapToFloat(demoReg, i, cyletoValues.comValues.fformatConnection));
                    // The register label is 1006 plus the register offset. For example, pair 10
                    // gives "1026".
                    dataSimulation.register[j] = Convert.ToString(HR_DEMO_DATA + i);
                    j++;
                }
            }
        }

        public void GetDemoValues(ref ModbusTCP mbtcp, ref DataSimulation dataSimulation)
        {
            short[] demoReg = new short[66];
            // TCP counterpart, reading the same 66 registers and applying the same skips.
            mbtcp.readInputRegisters(cyletoValues.comValues.unitId, HR_DEMO_DATA, (ushort)demoReg.Length, ref demoReg);

            int j = 0;
            for (int i = 0; i < demoReg.Length; i += 2)
            {
                if (i / 2 != 9 && i / 2 != 14 && i / 2 != 19 && i / 2 != 24 && i / 2 != 29)
                {
                    dataSimulation.value[j] = (ByteSwapToFloat(demoReg, i, cyletoValues.comValues.fformatConnection));
                    dataSimulation.register[j] = Convert.ToString(HR_DEMO_DATA + i);
                    j++;
                }
            }
        }

        /// <summary>
        /// Reads the first three floats from 1006, which is 6 registers, using the float byte
        /// format.
        /// </summary>
        public float[] GetProductionValues(ref ModbusRTU mbrtu)
        {
            // These are the first three pairs of the demo block, so values 0 to 2 correspond to
            // the first three designations, Spannung L1-N to L3-N.
            short[] demoReg = new short[6];
            float[] values = new float[3];
            mbrtu.readInputRegisters(cyletoValues.comValues.unitId, HR_DEMO_DATA, (ushort)demoReg.Length, ref demoReg);

            int j = 0;
            for (int i = 0; i < demoReg.Length; i += 2)
            {
                values[j] = (ByteSwapToFloat(demoReg, i, cyletoValues.comValues.fformatConnection));
                j++;
            }
            return values;
        }

        public float[] GetProductionValues(ref ModbusTCP mbtcp)
        {
            // Same three-float read over TCP.
            short[] demoReg = new short[6];
            float[] values = new float[3];
            mbtcp.readInputRegisters(cyletoValues.comValues.unitId, HR_DEMO_DATA, (ushort)demoReg.Length, ref demoReg);

            int j = 0;
            for (int i = 0; i < demoReg.Length; i += 2)
            {
                values[j] = (ByteSwapToFloat(demoReg, i, cyletoValues.comValues.fformatConnection));
                j++;
            }
            return values;
        }

        /// <summary>
        /// Returns the current cyletoValues, the object that every get method fills.
        /// </summary>
        public CyleToValues GetCyleToValues()
        {
            return cyletoValues;
        }

        /// <summary>
        /// Replaces cyletoValues, including comValues.iformatConnection and fformatConnection. The
        /// replacement's format fields are used by every later command and decode until getCom
        /// probes again.
        /// </summary>
        public void SetCyleToValues(CyleToValues m_cyleToValues)
        {
            cyletoValues = m_cyleToValues;
        }
    }
}
