/*
 * Reads and writes a multi-module meter's settings over Modbus through fixed register blocks, and
 * sends single command words. GetSysInfo runs first: it probes which register layout answers and
 * sets isEON and deviceModABC. GetSetup turns those and the status word into deviceType 0 to 3 and
 * decodes unitId and the word-order format. The module, NVM, limit and demo-value methods then
 * depend on that state. The block readers fill a fixed-size array and copy fixed slots into
 * peldatiaValues, and the writers pack the same slots back and write the whole array. Texts travel
 * two characters per register, high byte first, padded with NUL.
 */
using System;
using CyleTo;

namespace PeldaTia
{
    /// <summary>
    /// Holds one meter's register images and the decoded values in peldatiaValues, and reads and
    /// writes them over ModbusRTU or ModbusTCP. Each operation exists once per transport with the
    /// same register logic, so a change to one overload has to be made in the other. Buffers are
    /// reused between reads and writes, so a write sends back whatever the last read left in slots
    /// that are not mapped to a field.
    /// </summary>
    class PeldaTia
    {
        #region Constants 
        /// <summary>
        /// Base of the 12-word limit block that GetLimits reads and PutLimits writes as one piece.
        /// </summary>
        private const UInt16 HR_LIMITS = 20000;

        // registers

        private const Int16 CMD_MBTM_SET = 0x2000;

        /// <summary>
        /// SetTime writes CMD_MBTM_SET; the command words below are written to HR_NVM by the store,
        /// default and reset methods.
        /// </summary>
        private const Int16 CMD_SAVE_XSET = 0x1000;
        private const Int16 CMD_LOAD_XSET = 0x1100;
        private const Int16 CMD_SAVE_XACC = 0x02000;
        private const Int16 CMD_LOAD_XACC = 0x02100;

        /// <summary>
        /// Default-set commands; SetDefModA, B, C and S each write exactly one of these four to
        /// HR_NVM.
        /// </summary>
        private const Int16 CMD_DEFAULT_SET_A = 0x0300;
        private const Int16 CMD_DEFAULT_SET_B = 0x0301;
        private const Int16 CMD_DEFAULT_SET_C = 0x0302;
        private const Int16 CMD_DEFAULT_SET_S = 0x0303;

        /// <summary>
        /// Store commands sent by StoreSettingsNVM in the order A, B, C, S, with B and C only for
        /// three-module device types.
        /// </summary>
        private const Int16 CMD_WRITE_SET_A = 0x0200;
        private const Int16 CMD_WRITE_SET_B = 0x0201;
        private const Int16 CMD_WRITE_SET_C = 0x0202;
        private const Int16 CMD_WRITE_SET_S = 0x0203;

        /// <summary>
        /// Energy clear commands for modules A to C, chosen by indexMod 1 to 3 in
        /// ResetEnergyCounter.
        /// </summary>
        private const Int16 CMD_CLR_ENERGY_A = 0x1100;
        private const Int16 CMD_CLR_ENERGY_B = 0x1101;                              // 4353
        private const Int16 CMD_CLR_ENERGY_C = 0x1102;

        /// <summary>
        /// Min/max clear commands, chosen by indexMod 1 to 3 in ResetMinMax.
        /// </summary>
        private const Int16 CMD_CLR_MINMAX_A = 0x1200;
        private const Int16 CMD_CLR_MINMAX_B = 0x1201;                              // 4609
        private const Int16 CMD_CLR_MINMAX_C = 0x1202;

        /// <summary>
        /// Limit-state clear commands, chosen by indexMod 1 to 3 in ResetLimitStatus.
        /// </summary>
        private const Int16 CMD_CLR_LIMITSTATE_A = 0x1300;
        private const Int16 CMD_CLR_LIMITSTATE_B = 0x1301;                          // 4865
        private const Int16 CMD_CLR_LIMITSTATE_C = 0x1302;
        #endregion

        #region Attributes

        // variables for the registers
        private short[] SysInfo_Registers = new short[6];
        private ushort[] Para_Registers = new ushort[15];
        /// <summary>
        /// 21 words from HR_SETUP; indexes 0, 1 and 16 are never decoded or set, and index 15 holds
        /// the format byte low and the unit ID high.
        /// </summary>
        private ushort[] Setup_Registers = new ushort[21];
        /// <summary>
        /// 26 words: 0-15 hold the device name (32 characters), 16-20 and 21-25 the two
        /// flow-direction texts (10 characters each).
        /// </summary>
        private ushort[] Txt_System_Registers = new ushort[26];
        /// <summary>
        /// Six value/delay pairs in the order GetLimits decodes them.
        /// </summary>
        private ushort[] Limit_Registers = new ushort[12];

        /// <summary>
        /// 36 words per module: index 0 is the word DemoModus writes and reads, 1-35 are the fields
        /// ReadModuleData decodes.
        /// </summary>
        private ushort[] Module_A_Registers = new ushort[36];
        private ushort[] Module_B_Registers = new ushort[36];
        private ushort[] Module_C_Registers = new ushort[36];

        /// <summary>
        /// 80 words per module: five texts of 16 registers, up to 32 characters each.
        /// </summary>
        private ushort[] Module_A_Texte = new ushort[80];
        private ushort[] Module_B_Texte = new ushort[80];
        private ushort[] Module_C_Texte = new ushort[80];

        // holding registers
        private ushort HR_STATUS_DEVICE = 0x00;

        /// <summary>
        /// Read as a single input register; GetDemoValues uses the stored firmware number to pick
        /// 48 or 66 registers.
        /// </summary>
        private ushort HR_FIRMWARE = 0x36;
        /// <summary>
        /// The clock is read as a 32-bit value at HR_GET_TIME, but SetTime writes it at HR_SET_TIME
        /// and then sends a command to HR_SAVE_TIME.
        /// </summary>
        private ushort HR_GET_TIME = 0xD0;
        private ushort HR_SET_TIME = 0x6C;
        private ushort HR_SAVE_TIME = 0xEA64;
        /// <summary>
        /// HR_SETUP + 15 is also read alone in GetSysInfo, because the format byte is needed before
        /// GetSetup fills Setup_Registers.
        /// </summary>
        private ushort HR_SETUP = 400;
        private ushort HR_TXT_SYSTEM = 500;
        /// <summary>
        /// Input-register bases of each module's live values, used only by GetDemoValues, which
        /// also builds the register labels from them.
        /// </summary>
        private ushort HR_ACT_VALUES_A = 1000;
        private ushort HR_ACT_VALUES_B = 2000;
        private ushort HR_ACT_VALUES_C = 3000;

        /// <summary>
        /// Read as input registers first, and as holding registers when anything in the
        /// input-register path throws.
        /// </summary>
        private ushort HR_SYSINFO = 50000;
        /// <summary>
        /// Each module's data block starts at its base, and its text block starts 100 registers
        /// further on.
        /// </summary>
        private ushort HR_MODULE_A = 21000;
        private ushort HR_MODULE_A_TEXTE = 21100;
        /// <summary>
        /// HR_MODULE_B + 34 is also the address CheckNumOfModules probes.
        /// </summary>
        private ushort HR_MODULE_B = 22000;
        private ushort HR_MODULE_B_TEXTE = 22100;
        private ushort HR_MODULE_C = 23000;
        private ushort HR_MODULE_C_TEXTE = 23100;

        /// <summary>
        /// Target of every store, default and reset command word in this class.
        /// </summary>
        private ushort HR_NVM = 0xEA65;

        /// <summary>
        /// Shared decoded state that every read fills and every write encodes from; its unitId
        /// addresses every transaction.
        /// </summary>
        private PeldaTiaValues peldatiaValues = new PeldaTiaValues();

        /// <summary>
        /// Set by GetSysInfo: false once the whole input-register path succeeds, true after the
        /// holding-register fallback. GetSetup skips all its reads while it is true.
        /// </summary>
        public bool isEON = false;
        #endregion



        #region ModbusRTU

        /// <summary>
        /// Must run before GetSetup, whose deviceType is built from deviceModABC set here. Uses
        /// setupValues.unitId as it stands, because GetSetup has not read the device's own ID yet.
        /// On success it fills serial number, hardware revision, product code, module mode, device
        /// time and firmware, and clears isEON. On any exception it retries the SysInfo block as
        /// holding registers.
        /// </summary>
        public void GetSysInfo(ref ModbusRTU mb)
        {

            try
            {
                /***********************
                 * device informations *
                 ***********************/
                mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref SysInfo_Registers);
                // The low byte of setup word 15 is the word-order format, read on its own because
                // Setup_Registers is only filled later by GetSetup; ByteSwapToUint uses it for the
                // three 32-bit values below.
                byte bformat = BitConverter.GetBytes(mb.read_mb_hreg(peldatiaValues.setupValues.unitId, (ushort)(HR_SETUP + 15)))[0];
                // Words 0-1, 2-3 and 4-5 each form one 32-bit value; with format 1 and words
                // 0x1234, 0x5678, serialnumber becomes 0x12345678.
                peldatiaValues.infos.serialnumber = ByteSwapToUint(SysInfo_Registers, 0, bformat);
                peldatiaValues.infos.hw_revision = ByteSwapToUint(SysInfo_Registers, 2, bformat);
                peldatiaValues.infos.productcode = ByteSwapToUint(SysInfo_Registers, 4, bformat);

                // check if module mode is available
                if (CheckNumOfModules(ref mb)== true)
                {
                    // A readable module B probe register marks a three-module device, and GetSetup
                    // then adds 1 to deviceType.
                    peldatiaValues.infos.deviceModABC = true;
                }
                else
                {
                    peldatiaValues.infos.deviceModABC = false;
                }

                // The device clock arrives as 32-bit seconds; this first conversion only serves to
                // find the local UTC offset at that instant.
                UInt32 unixTime = mb.read_mb_hreg_32(peldatiaValues.setupValues.unitId, HR_GET_TIME);
                peldatiaValues.infos.deviceTime = UnixTimeStampToDateTime(unixTime);
                // remove UTC offset
                unixTime -= (UInt32)System.TimeZone.CurrentTimeZone.GetUtcOffset(peldatiaValues.infos.deviceTime).TotalSeconds;
                // Subtracting the offset cancels ToLocalTime, so deviceTime shows the device
                // seconds as wall-clock time. Example: device value 3600 in a UTC+1 zone gives
                // 02:00 first, an offset of 3600, unixTime 0, and 01:00 here. This matches
                // SetTime, which sends local wall-clock seconds.
                peldatiaValues.infos.deviceTime = UnixTimeStampToDateTime(unixTime);

                /* read firmware, is it EON503 or PL503 */
                Int16[] hlpFirmware = new Int16[1];
                
                // Convert.ToUInt16 on the Int16 result throws OverflowException for a negative
                // value, and that also lands in the catch below.
                mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_FIRMWARE, 1, ref hlpFirmware);
                peldatiaValues.infos.firmware = Convert.ToUInt16(hlpFirmware[0]);
                // isEON is cleared only after every read and conversion in this block has
                // succeeded.
                isEON = false;
            }
            catch
            {
                /* read sysinfo as holding registers if connected with EON502 */
                try
                {
                    // hlpSysInfo is the same array object as SysInfo_Registers, seen as ushort[].
                    // The runtime allows this for same-size integer arrays, though C# rejects a
                    // direct cast, so words placed in it show up in SysInfo_Registers.
                    UInt16[] hlpSysInfo = (UInt16[])(object)SysInfo_Registers;
                    // Any failure above leads here, even one after serialnumber or deviceTime were
                    // decoded, and fields set before that failure keep their new values.
                    mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref hlpSysInfo);
                    // The fallback device is treated as single-module, so GetSetup and the module
                    // methods use module A only.
                    peldatiaValues.infos.deviceModABC = false;
                    isEON = true;
                }
                catch
                {
                    // If the fallback read also fails, its error goes to the caller, and isEON
                    // stays as it was.
                    throw;
                }


            }

        }
        /// <summary>
        /// Builds deviceType as a two-bit code: 2 when HR_STATUS_DEVICE reads 3, plus 1 for a
        /// three-module device, giving 0 to 3. Example: status 3 with module B present gives 3. It
        /// then decodes the setup block and the system texts. When isEON is set, nothing is read
        /// and deviceType is forced to 0.
        /// </summary>
        public void GetSetup(ref ModbusRTU mb)
        {
            if (isEON == false)
            {
                /***********************
                * base setup and texts *
                ***********************/
                peldatiaValues.setupValues.deviceType = 0;
                if (mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_STATUS_DEVICE) == 3)
                {
                    peldatiaValues.setupValues.deviceType = 2;
                }
                else
                {
                    peldatiaValues.setupValues.deviceType = 0;
                }

                if (peldatiaValues.infos.deviceModABC == true)
                {
                    peldatiaValues.setupValues.deviceType += 1;
                }

                // This read is addressed with the unit ID held so far. Word 15 of the result then
                // replaces that ID, and the text read below already uses the new one.
                mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_SETUP, Convert.ToUInt16(Setup_Registers.GetLength(0)), ref Setup_Registers);
                peldatiaValues.setupValues.priVolL1 = Setup_Registers[2];
                peldatiaValues.setupValues.priVolL2 = Setup_Registers[3];
                peldatiaValues.setupValues.priVolL3 = Setup_Registers[4];
                peldatiaValues.setupValues.secVolL1 = Setup_Registers[5];
                peldatiaValues.setupValues.secVolL2 = Setup_Registers[6];
                peldatiaValues.setupValues.secVolL3 = Setup_Registers[7];
                // Word 9 is passed first and word 8 second, mirroring SetSetup, which stores the
                // low 16 bits in word 8 and the high 16 bits in word 9. Convert.ToUInt32 throws
                // OverflowException if the Int32 it receives is negative.
                peldatiaValues.setupValues.password = Convert.ToUInt32(ModbusRTU.wsmbs.RegistersToInt32((short)Setup_Registers[9], (short)Setup_Registers[8]));
                // On a little-endian machine, BitConverter.GetBytes gives the low byte at [0] and
                // the high byte at [1]. So summerTime is the low byte and language the high byte,
                // the same split SetSetup packs back.
                peldatiaValues.setupValues.summerTime = BitConverter.GetBytes(Setup_Registers[10])[0];
                peldatiaValues.setupValues.language = BitConverter.GetBytes(Setup_Registers[10])[1];
                peldatiaValues.setupValues.mode = BitConverter.GetBytes(Setup_Registers[11])[0];
                peldatiaValues.setupValues.responsedelay = BitConverter.GetBytes(Setup_Registers[11])[1];
                // Baud rate is split like the password: 115200 (0x0001C200) sits as word 12 =
                // 0xC200 and word 13 = 0x0001.
                peldatiaValues.setupValues.baudrate = Convert.ToUInt32(ModbusRTU.wsmbs.RegistersToInt32((short)Setup_Registers[13], (short)Setup_Registers[12]));
                peldatiaValues.setupValues.parity = BitConverter.GetBytes(Setup_Registers[14])[0];
                peldatiaValues.setupValues.stopbits = BitConverter.GetBytes(Setup_Registers[14])[1];
                // This is the same byte GetSysInfo read directly; ByteSwapToFloat in GetDemoValues
                // uses this stored copy.
                peldatiaValues.setupValues.format = BitConverter.GetBytes(Setup_Registers[15])[0];
                // unitId is overwritten from the device here, so every later call on this object
                // addresses the ID the device reports.
                peldatiaValues.setupValues.unitId = BitConverter.GetBytes(Setup_Registers[15])[1];
                peldatiaValues.setupValues.timeScreenSaver = Setup_Registers[17];
                peldatiaValues.setupValues.timeOutDefPage = Setup_Registers[18];
                peldatiaValues.setupValues.moduleDefPage = Setup_Registers[19];
                peldatiaValues.setupValues.idDefPage = Setup_Registers[20];

                mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_TXT_SYSTEM, Convert.ToUInt16(Txt_System_Registers.GetLength(0)), ref Txt_System_Registers);

                // The three strings are reset first because the loop below only appends to them.
                peldatiaValues.texteSystem.deviceName = "";
                peldatiaValues.texteSystem.txtPosFlowDirection = "";
                peldatiaValues.texteSystem.txtNegFlowDirection = "";

                // Each register yields two characters, high byte first: 0x4142 gives A then B, and
                // 0x4300 gives C then a NUL. Convert.ToChar maps each byte to the character with
                // that code, 0 to 255.
                for (int i = 0; i < Txt_System_Registers.GetLength(0); i++)
                {
                    // Indexes 0-15 build deviceName, 16-20 the positive flow text and 21-25 the
                    // negative flow text.
                    if (i < 16)
                    {
                        peldatiaValues.texteSystem.deviceName = peldatiaValues.texteSystem.deviceName + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[1]));
                        peldatiaValues.texteSystem.deviceName = peldatiaValues.texteSystem.deviceName + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[0]));
                    }
                    if (i > 15 && i < 21)
                    {
                        peldatiaValues.texteSystem.txtPosFlowDirection = peldatiaValues.texteSystem.txtPosFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[1]));
                        peldatiaValues.texteSystem.txtPosFlowDirection = peldatiaValues.texteSystem.txtPosFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[0]));
                    }
                    if (i > 20)
                    {
                        peldatiaValues.texteSystem.txtNegFlowDirection = peldatiaValues.texteSystem.txtNegFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[1]));
                        peldatiaValues.texteSystem.txtNegFlowDirection = peldatiaValues.texteSystem.txtNegFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[0]));
                    }
                }

                // CleanText drops every NUL, so both trailing padding and any NUL inside a text
                // disappear.
                peldatiaValues.texteSystem.deviceName = CleanText(peldatiaValues.texteSystem.deviceName);
                peldatiaValues.texteSystem.txtPosFlowDirection = CleanText(peldatiaValues.texteSystem.txtPosFlowDirection);
                peldatiaValues.texteSystem.txtNegFlowDirection = CleanText(peldatiaValues.texteSystem.txtNegFlowDirection);
            }
            else
            {
                // deviceType 0 selects the module A branch in GetModuleData and SetModuleData, and
                // leaves out B and C in StoreSettingsNVM.
                peldatiaValues.setupValues.deviceType = 0;
            }
        }
        /// <summary>
        /// Probes the word 34 places into module B's block, which is the averageTime slot in
        /// ReadModuleData's layout. The value read is discarded, and any exception from the read
        /// counts as no module B.
        /// </summary>
        private bool CheckNumOfModules(ref ModbusRTU mb)
        {
            try
            {
                // test sequenz to check if it is EON580, module B doesnt exists on this device
                mb.read_mb_hreg(peldatiaValues.setupValues.unitId, (ushort)(HR_MODULE_B + 34));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Packs setupValues into Setup_Registers and writes all 21 words, then rebuilds and writes
        /// the text block. Words 0, 1 and 16 are never set here and go out as GetSetup last read
        /// them, so GetSetup should run first. The two writes are separate, so a failing text write
        /// leaves the setup block already written.
        /// </summary>
        public void SetSetup(ref ModbusRTU mb)
        {
            /***********************
            * base setup and texts *
            ***********************/
            Setup_Registers[2] = Convert.ToUInt16(peldatiaValues.setupValues.priVolL1);
            // For a numeric value outside 0 to 65535, Convert.ToUInt16 throws OverflowException
            // instead of wrapping, which stops the method before anything is written.
            Setup_Registers[3] = Convert.ToUInt16(peldatiaValues.setupValues.priVolL2);
            Setup_Registers[4] = Convert.ToUInt16(peldatiaValues.setupValues.priVolL3);
            Setup_Registers[5] = Convert.ToUInt16(peldatiaValues.setupValues.secVolL1);
            Setup_Registers[6] = Convert.ToUInt16(peldatiaValues.setupValues.secVolL2);
            Setup_Registers[7] = Convert.ToUInt16(peldatiaValues.setupValues.secVolL3);
            // BitConverter.GetBytes gives the uint's bytes from low to high on a little-endian
            // machine, so word 8 gets bits 0-15 and word 9 bits 16-31. Example: 123456 =
            // 0x0001E240 gives word 8 = 0xE240 and word 9 = 0x0001.
            Setup_Registers[8] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.password)[1] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.password)[0]);
            Setup_Registers[9] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.password)[3] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.password)[2]);
            // The shifted byte is the high one, which reverses how GetSetup splits words 10, 11,
            // 14 and 15.
            Setup_Registers[10] = (ushort)((peldatiaValues.setupValues.language << 8) + peldatiaValues.setupValues.summerTime);
            Setup_Registers[11] = (ushort)((peldatiaValues.setupValues.responsedelay << 8) + peldatiaValues.setupValues.mode);
            Setup_Registers[12] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[1] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[0]);
            Setup_Registers[13] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[3] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[2]);
            Setup_Registers[14] = (ushort)((peldatiaValues.setupValues.stopbits << 8) + peldatiaValues.setupValues.parity);
            Setup_Registers[15] = (ushort)((peldatiaValues.setupValues.unitId << 8) + peldatiaValues.setupValues.format);
            Setup_Registers[17] = Convert.ToUInt16(peldatiaValues.setupValues.timeScreenSaver);
            Setup_Registers[18] = Convert.ToUInt16(peldatiaValues.setupValues.timeOutDefPage);
            Setup_Registers[19] = Convert.ToUInt16(peldatiaValues.setupValues.moduleDefPage);
            Setup_Registers[20] = Convert.ToUInt16(peldatiaValues.setupValues.idDefPage);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_SETUP, Convert.ToUInt16(Setup_Registers.GetLength(0)), ref Setup_Registers);

            // Clearing first leaves zero bytes after each shorter text, which GetSetup later
            // strips as NUL padding; without it, tail characters of an older, longer text would be
            // sent again.
            Array.Clear(Txt_System_Registers, 0, Txt_System_Registers.GetLength(0));

            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later, so a character outside ASCII may take more than one byte.
            byte[] buffer = System.Text.Encoding.Default.GetBytes(peldatiaValues.texteSystem.deviceName);
            byte[] buffer1 = System.Text.Encoding.Default.GetBytes(peldatiaValues.texteSystem.txtPosFlowDirection);
            byte[] buffer2 = System.Text.Encoding.Default.GetBytes(peldatiaValues.texteSystem.txtNegFlowDirection);
            // The slots start at words 0, 16 and 21. Nothing limits the byte count: a name over 32
            // bytes runs into slot 16, where the next call overwrites it only as far as that text
            // reaches. Bytes beyond word 25 throw IndexOutOfRangeException.
            WriteByteArrayToRegister(buffer, Txt_System_Registers, 0);
            WriteByteArrayToRegister(buffer1, Txt_System_Registers, 16);
            WriteByteArrayToRegister(buffer2, Txt_System_Registers, 21);

            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_TXT_SYSTEM, Convert.ToUInt16(Txt_System_Registers.GetLength(0)), ref Txt_System_Registers);
        }

        /// <summary>
        /// Reads module data and texts into peldatiaValues. The module count follows deviceType from
        /// GetSetup. Any other deviceType reads nothing.
        /// </summary>
        public void GetModuleData(ref ModbusRTU mb)
        {
            // deviceType 0 or 2 reads module A only, and 1 or 3 reads modules A, B and C.
            switch (peldatiaValues.setupValues.deviceType)
            {
                case 0:
                case 2:
                    {
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        ReadModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        ReadModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
                        break;
                    }
                case 1:
                case 3:
                    {
                        // All three data blocks are read before any is decoded. So a failed read
                        // of B or C leaves every ModuleParams unchanged, while Module_A_Registers
                        // already holds the new words.
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
                        ReadModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        ReadModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
                        ReadModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
                        // Texts are read only after all data blocks are decoded, so a failed text
                        // read still leaves the new data fields in place.
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
                        ReadModuleText(ref peldatiaValues.moduleA, Module_A_Texte);                        
                        ReadModuleText(ref peldatiaValues.moduleB, Module_B_Texte);                       
                        ReadModuleText(ref peldatiaValues.moduleC, Module_C_Texte);                       
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads module A without checking deviceType, data block first and text block second.
        /// </summary>
        public void GetModuleDataA(ref ModbusRTU mb)
        {
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
            ReadModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
            ReadModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
        }
        /// <summary>
        /// Does not check deviceType, so the caller decides whether module B exists on the device.
        /// </summary>
        public void GetModuleDataB(ref ModbusRTU mb)
        {
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
            ReadModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
            ReadModuleText(ref peldatiaValues.moduleB, Module_B_Texte);
        }
        /// <summary>
        /// Does not check deviceType, so the caller decides whether module C exists on the device.
        /// </summary>
        public void GetModuleDataC(ref ModbusRTU mb)
        {
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
            ReadModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
            ReadModuleText(ref peldatiaValues.moduleC, Module_C_Texte);
        }

        /// <summary>
        /// Encodes from peldatiaValues and writes the data and text blocks. Index 0 of each data
        /// block is not encoded and goes out as last read, so GetModuleData must run first.
        /// </summary>
        public void SetModuleData(ref ModbusRTU mb)
        {
            // For 1 or 3, all three data blocks are encoded before the first write. Each write is
            // its own transaction, so a failure partway leaves earlier blocks already written on
            // the device.
            switch (peldatiaValues.setupValues.deviceType)
            {
                case 0:
                case 2:
                    {
                        WriteModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        // WriteModuleText clears the whole text buffer first, so unlike the data
                        // block, no word of the old texts is sent back.
                        WriteModuleText(ref peldatiaValues.moduleA, Module_A_Texte); 
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        break;
                    }
                case 1:
                case 3:
                    {
                        WriteModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        WriteModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
                        WriteModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
                        WriteModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
                        WriteModuleText(ref peldatiaValues.moduleB, Module_B_Texte);
                        WriteModuleText(ref peldatiaValues.moduleC, Module_C_Texte);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
                        
                        break;
                    }
            }
        }
        /// <summary>
        /// Writes module A without checking deviceType, data block before text block; word 0 of the
        /// data block goes out as last read.
        /// </summary>
        public void SetModuleDataA(ref ModbusRTU mb)
        {
            WriteModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
            WriteModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
        }
        public void SetModuleDataB(ref ModbusRTU mb)
        {
            WriteModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
            WriteModuleText(ref peldatiaValues.moduleB, Module_B_Texte);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
        }
        public void SetModuleDataC(ref ModbusRTU mb)
        {
            WriteModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
            WriteModuleText(ref peldatiaValues.moduleC, Module_C_Texte);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
        }
        
        /// <summary>
        /// Maps words 1-35 of a 36-word block. Words 1-24 hold four channels each of volRef,
        /// currentPri, currentSec, currentLimitMax, currentLimitMin and currentLimitHyst, and words
        /// 25-33 three each of voltageLimitMax, voltageLimitMin and voltageLimitHyst. Word 34 is
        /// averageTime and word 35 logging, while word 0 is skipped. ref lets the assignments reach
        /// the field inside peldatiaValues even if ModuleParams is a value type.
        /// </summary>
        private void ReadModuleData(ref ModuleParams moduleParams, UInt16[] Module_Registers)
        {
            moduleParams.volRef_1 = Module_Registers[1];
            moduleParams.volRef_2 = Module_Registers[2];
            moduleParams.volRef_3 = Module_Registers[3];
            moduleParams.volRef_4 = Module_Registers[4];

            moduleParams.currentPri_1 = Module_Registers[5];
            moduleParams.currentPri_2 = Module_Registers[6];
            moduleParams.currentPri_3 = Module_Registers[7];
            moduleParams.currentPri_4 = Module_Registers[8];

            moduleParams.currentSec_1 = Module_Registers[9];
            moduleParams.currentSec_2 = Module_Registers[10];
            moduleParams.currentSec_3 = Module_Registers[11];
            moduleParams.currentSec_4 = Module_Registers[12];

            moduleParams.currentLimitMax_1 = Module_Registers[13];
            moduleParams.currentLimitMax_2 = Module_Registers[14];
            moduleParams.currentLimitMax_3 = Module_Registers[15];
            moduleParams.currentLimitMax_4 = Module_Registers[16];

            moduleParams.currentLimitMin_1 = Module_Registers[17];
            moduleParams.currentLimitMin_2 = Module_Registers[18];
            moduleParams.currentLimitMin_3 = Module_Registers[19];
            moduleParams.currentLimitMin_4 = Module_Registers[20];

            moduleParams.currentLimitHyst_1 = Module_Registers[21];
            moduleParams.currentLimitHyst_2 = Module_Registers[22];
            moduleParams.currentLimitHyst_3 = Module_Registers[23];
            moduleParams.currentLimitHyst_4 = Module_Registers[24];

            moduleParams.voltageLimitMax_1 = Module_Registers[25];
            moduleParams.voltageLimitMax_2 = Module_Registers[26];
            moduleParams.voltageLimitMax_3 = Module_Registers[27];

            moduleParams.voltageLimitMin_1 = Module_Registers[28];
            moduleParams.voltageLimitMin_2 = Module_Registers[29];
            moduleParams.voltageLimitMin_3 = Module_Registers[30];

            moduleParams.voltageLimitHyst_1 = Module_Registers[31];
            moduleParams.voltageLimitHyst_2 = Module_Registers[32];
            moduleParams.voltageLimitHyst_3 = Module_Registers[33];

            moduleParams.averageTime = Module_Registers[34];
            moduleParams.logging = Module_Registers[35];
        }       
        /// <summary>
        /// Exact mirror of ReadModuleData's layout; word 0 is left untouched, so it keeps the
        /// demo-mode word last read. These explicit casts do no range check of their own in an
        /// unchecked context.
        /// </summary>
        private void WriteModuleData(ref ModuleParams moduleParams, UInt16[] Module_Registers)
        {
            Module_Registers[1] = (UInt16)moduleParams.volRef_1;
            Module_Registers[2] = (UInt16)moduleParams.volRef_2;
            Module_Registers[3] = (UInt16)moduleParams.volRef_3;
            Module_Registers[4] = (UInt16)moduleParams.volRef_4;
                               
            Module_Registers[5] = (UInt16)moduleParams.currentPri_1;
            Module_Registers[6] = (UInt16)moduleParams.currentPri_2;
            Module_Registers[7] = (UInt16)moduleParams.currentPri_3;
            Module_Registers[8] = (UInt16)moduleParams.currentPri_4;

            Module_Registers[9] = (UInt16)moduleParams.currentSec_1;
            Module_Registers[10] = (UInt16)moduleParams.currentSec_2;
            Module_Registers[11] = (UInt16)moduleParams.currentSec_3;
            Module_Registers[12] = (UInt16)moduleParams.currentSec_4;

            Module_Registers[13] = (UInt16)moduleParams.currentLimitMax_1;
            Module_Registers[14] = (UInt16)moduleParams.currentLimitMax_2;
            Module_Registers[15] = (UInt16)moduleParams.currentLimitMax_3;
            Module_Registers[16] = (UInt16)moduleParams.currentLimitMax_4;

            Module_Registers[17] = (UInt16)moduleParams.currentLimitMin_1;
            Module_Registers[18] = (UInt16)moduleParams.currentLimitMin_2;
            Module_Registers[19] = (UInt16)moduleParams.currentLimitMin_3;
            Module_Registers[20] = (UInt16)moduleParams.currentLimitMin_4;

            Module_Registers[21] = (UInt16)moduleParams.currentLimitHyst_1;
            Module_Registers[22] = (UInt16)moduleParams.currentLimitHyst_2;
            Module_Registers[23] = (UInt16)moduleParams.currentLimitHyst_3;
            Module_Registers[24] = (UInt16)moduleParams.currentLimitHyst_4;

            Module_Registers[25] = (UInt16)moduleParams.voltageLimitMax_1;
            Module_Registers[26] = (UInt16)moduleParams.voltageLimitMax_2;
            Module_Registers[27] = (UInt16)moduleParams.voltageLimitMax_3;

            Module_Registers[28] = (UInt16)moduleParams.voltageLimitMin_1;
            Module_Registers[29] = (UInt16)moduleParams.voltageLimitMin_2;
            Module_Registers[30] = (UInt16)moduleParams.voltageLimitMin_3;

            Module_Registers[31] = (UInt16)moduleParams.voltageLimitHyst_1;
            Module_Registers[32] = (UInt16)moduleParams.voltageLimitHyst_2;
            Module_Registers[33] = (UInt16)moduleParams.voltageLimitHyst_3;

            Module_Registers[34] = (UInt16)moduleParams.averageTime;
            // logging is assigned without a cast, so its type must already convert implicitly to
            // UInt16.
            Module_Registers[35] = moduleParams.logging;

        }

        /// <summary>
        /// Splits 80 words into five texts of 16 words (32 characters) each. designModule comes
        /// from words 0-15, and desigChannel_1 to desigChannel_4 from 16-31, 32-47, 48-63 and
        /// 64-79. Each word gives its high byte first, and NULs are removed at the end.
        /// </summary>
        private void ReadModuleText(ref ModuleParams moduleParams, UInt16[] Module_Registers)
        {
            // Reset because the loop below only appends.
            moduleParams.designModule = "";
            moduleParams.desigChannel_1 = "";
            moduleParams.desigChannel_2 = "";
            moduleParams.desigChannel_3 = "";
            moduleParams.desigChannel_4 = "";

            for (int i = 0; i < Module_Registers.GetLength(0); i++)
            {
                if (i < 16)
                {
                    moduleParams.designModule = moduleParams.designModule + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[1]));
                    moduleParams.designModule = moduleParams.designModule + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[0]));
                }

                if (i > 15 && i < 32)
                {
                    moduleParams.desigChannel_1 = moduleParams.desigChannel_1 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[1]));
                    moduleParams.desigChannel_1 = moduleParams.desigChannel_1 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[0]));
                }

                if (i > 31 && i < 48)
                {
                    moduleParams.desigChannel_2 = moduleParams.desigChannel_2 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[1]));
                    moduleParams.desigChannel_2 = moduleParams.desigChannel_2 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[0]));
                }

                if (i > 47 && i < 64)
                {
                    moduleParams.desigChannel_3 = moduleParams.desigChannel_3 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[1]));
                    moduleParams.desigChannel_3 = moduleParams.desigChannel_3 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[0]));
                }

                if (i > 63)
                {
                    moduleParams.desigChannel_4 = moduleParams.desigChannel_4 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[1]));
                    moduleParams.desigChannel_4 = moduleParams.desigChannel_4 + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Module_Registers[i])[0]));
                }
            }
            moduleParams.designModule = CleanText(moduleParams.designModule);
            moduleParams.desigChannel_1 = CleanText(moduleParams.desigChannel_1);
            moduleParams.desigChannel_2 = CleanText (moduleParams.desigChannel_2);
            moduleParams.desigChannel_3 = CleanText(moduleParams.desigChannel_3);
            moduleParams.desigChannel_4 = CleanText(moduleParams.desigChannel_4);            
            
        }
        /// <summary>
        /// Clears all 80 words so shorter texts end in NUL padding, then packs the five strings at
        /// 16-word steps in order. A string over 32 bytes spills into the next slot, where the
        /// following call overwrites it only as far as that text reaches. A desigChannel_4 spill
        /// past word 79 throws IndexOutOfRangeException.
        /// </summary>
        private void WriteModuleText(ref ModuleParams moduleParams, UInt16[] Module_Registers)
        {
            Array.Clear(Module_Registers, 0, Module_Registers.GetLength(0));
            byte[] buffer = System.Text.Encoding.Default.GetBytes(moduleParams.designModule);
            byte[] buffer1 = System.Text.Encoding.Default.GetBytes(moduleParams.desigChannel_1);
            byte[] buffer2 = System.Text.Encoding.Default.GetBytes(moduleParams.desigChannel_2);
            byte[] buffer3 = System.Text.Encoding.Default.GetBytes(moduleParams.desigChannel_3);
            byte[] buffer4 = System.Text.Encoding.Default.GetBytes(moduleParams.desigChannel_4);
            WriteByteArrayToRegister(buffer, Module_Registers, 0);
            WriteByteArrayToRegister(buffer1, Module_Registers, 16);
            WriteByteArrayToRegister(buffer2, Module_Registers, 32);
            WriteByteArrayToRegister(buffer3, Module_Registers, 48);
            WriteByteArrayToRegister(buffer4, Module_Registers, 64);
        }
        /// <summary>
        /// Packs bytes two per register from startIndex, with the first byte of each pair in the
        /// high byte. An odd final byte goes in the high byte with a zero low byte, so "ABC" gives
        /// 0x4142 then 0x4300. An empty array writes nothing. No end index is checked, so the
        /// caller's slot size is not enforced here.
        /// </summary>
        private void WriteByteArrayToRegister(byte[] byteArray, UInt16[] registerToWrite, int startIndex)
        {
            int regindex = startIndex;
            for (int i = 0; i < byteArray.GetLength(0); i = i + 2)
            {
                // True only on the last pass over an odd-length array, where there is no byte i +
                // 1 to pair with.
                if (i == byteArray.GetLength(0) - 1)
                {
                    registerToWrite[regindex] = System.Convert.ToUInt16(System.Convert.ToUInt16(byteArray[i]) << 8);
                }
                else
                {
                    // On a little-endian machine, BitConverter.ToUInt16 takes element [0] as the
                    // low byte, so putting byteArray[i + 1] there leaves byteArray[i] in the high
                    // byte.
                    registerToWrite[regindex] = BitConverter.ToUInt16(new byte[2] { byteArray[i + 1], byteArray[i] }, 0);                    
                }
                regindex++;
            }
        }
        
        /// <summary>
        /// Reads the 12-word block at HR_LIMITS into six pairs: volHigh1, volHigh2, volLow1,
        /// volLow2, curHigh1 and curHigh2, each followed by its delay word.
        /// </summary>
        public void GetLimits(ref ModbusRTU mbrtu)
        {
            mbrtu.readHoldingRegisters(peldatiaValues.setupValues.unitId,HR_LIMITS , Convert.ToUInt16(Limit_Registers.GetLength(0)), ref Limit_Registers);
            peldatiaValues.limitValues.volHigh1 = Limit_Registers[0];
            peldatiaValues.limitValues.volHighDelay1 = Limit_Registers[1];
            peldatiaValues.limitValues.volHigh2 = Limit_Registers[2];
            peldatiaValues.limitValues.volHighDelay2 = Limit_Registers[3];
            peldatiaValues.limitValues.volLow1 = Limit_Registers[4];
            peldatiaValues.limitValues.volLowDelay1 = Limit_Registers[5];
            peldatiaValues.limitValues.volLow2 = Limit_Registers[6];
            peldatiaValues.limitValues.volLowDelay2 = Limit_Registers[7];
            peldatiaValues.limitValues.curHigh1 = Limit_Registers[8];
            peldatiaValues.limitValues.curHighDelay1 = Limit_Registers[9];
            peldatiaValues.limitValues.curHigh2 = Limit_Registers[10];
            peldatiaValues.limitValues.curHighDelay2 = Limit_Registers[11];
            
        }
        /// <summary>
        /// Fills all 12 words from limitValues before the single block write, so unlike the setup
        /// and module blocks, no word goes out as last read.
        /// </summary>
        public void PutLimits(ref ModbusRTU mbrtu)
        {
            Limit_Registers[0]= peldatiaValues.limitValues.volHigh1;
            Limit_Registers[1] = peldatiaValues.limitValues.volHighDelay1;
            Limit_Registers[2] = peldatiaValues.limitValues.volHigh2;
            Limit_Registers[3] = peldatiaValues.limitValues.volHighDelay2;
            Limit_Registers[4] = peldatiaValues.limitValues.volLow1;
            Limit_Registers[5] = peldatiaValues.limitValues.volLowDelay1;
            Limit_Registers[6] = peldatiaValues.limitValues.volLow2;
            Limit_Registers[7] = peldatiaValues.limitValues.volLowDelay2;
            Limit_Registers[8] = peldatiaValues.limitValues.curHigh1;
            Limit_Registers[9] = peldatiaValues.limitValues.curHighDelay1;
            Limit_Registers[10] = peldatiaValues.limitValues.curHigh2;
            Limit_Registers[11] = peldatiaValues.limitValues.curHighDelay2;

            mbrtu.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_LIMITS,Convert.ToUInt16(Limit_Registers.GetLength(0)), ref  Limit_Registers);
        }

        #endregion


        #region ModbusTCP
        /// <summary>
        /// Same probe-and-fallback sequence as the RTU GetSysInfo. isEON and deviceModABC set here
        /// drive GetSetup and the module methods for either transport.
        /// </summary>
        public void GetSysInfo(ref ModbusTCP mb)
        {
            try
            {
                /***********************
                 * device informations *
                 ***********************/
                mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref SysInfo_Registers);
                byte bformat = BitConverter.GetBytes(mb.read_mb_hreg(peldatiaValues.setupValues.unitId, (ushort)(HR_SETUP + 15)))[0];
                peldatiaValues.infos.serialnumber = ByteSwapToUint(SysInfo_Registers, 0, bformat);
                peldatiaValues.infos.hw_revision = ByteSwapToUint(SysInfo_Registers, 2, bformat);
                peldatiaValues.infos.productcode = ByteSwapToUint(SysInfo_Registers, 4, bformat);
                // check if module mode is available
                if (CheckNumOfModules(ref mb) == true)
                {
                    peldatiaValues.infos.deviceModABC = true;
                }
                else
                {
                    peldatiaValues.infos.deviceModABC = false;
                }

                UInt32 unixTime = mb.read_mb_hreg_32(peldatiaValues.setupValues.unitId, HR_GET_TIME);
                peldatiaValues.infos.deviceTime = UnixTimeStampToDateTime(unixTime);
                // remove UTC offset
                unixTime -= (UInt32)System.TimeZone.CurrentTimeZone.GetUtcOffset(peldatiaValues.infos.deviceTime).TotalSeconds;
                peldatiaValues.infos.deviceTime = UnixTimeStampToDateTime(unixTime);

                /* read firmware, is it EON503 or PL503 */
                Int16[] hlpFirmware = new Int16[1];
                
                mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_FIRMWARE, 1, ref hlpFirmware);
                peldatiaValues.infos.firmware = Convert.ToUInt16(hlpFirmware[0]);
                isEON = false;
            }
            catch
            {
                /* read sysinfo as holding registers if connected with EON502 */
                try
                {
                    UInt16[] hlpSysInfo = (UInt16[])(object)SysInfo_Registers;
                    mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_SYSINFO, Convert.ToUInt16(SysInfo_Registers.GetLength(0)), ref hlpSysInfo);
                    peldatiaValues.infos.deviceModABC = false;
                    isEON = true;
                }
                catch
                {
                    // throw; rethrows the original exception with its stack trace intact.
                    throw;
                }
                
                
            }

        }
        /// <summary>
        /// Same decoding as the RTU GetSetup, including the unit ID update from word 15 before the
        /// text read.
        /// </summary>
        public void GetSetup(ref ModbusTCP mb)
        {
            if (isEON == false)
            {
                /***********************
* base setup and texts *
***********************/
                peldatiaValues.setupValues.deviceType = 0;
                if (mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_STATUS_DEVICE) == 3)
                {
                    peldatiaValues.setupValues.deviceType = 2;
                }
                else
                {
                    peldatiaValues.setupValues.deviceType = 0;
                }

                if (peldatiaValues.infos.deviceModABC == true)
                {
                    peldatiaValues.setupValues.deviceType += 1;
                }

                mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_SETUP, Convert.ToUInt16(Setup_Registers.GetLength(0)), ref Setup_Registers);
                peldatiaValues.setupValues.priVolL1 = Setup_Registers[2];
                peldatiaValues.setupValues.priVolL2 = Setup_Registers[3];
                peldatiaValues.setupValues.priVolL3 = Setup_Registers[4];
                peldatiaValues.setupValues.secVolL1 = Setup_Registers[5];
                peldatiaValues.setupValues.secVolL2 = Setup_Registers[6];
                peldatiaValues.setupValues.secVolL3 = Setup_Registers[7];
                // The TCP path also calls ModbusRTU.wsmbs to join the two password words and the
                // two baud-rate words.
                peldatiaValues.setupValues.password = Convert.ToUInt32(ModbusRTU.wsmbs.RegistersToInt32((short)Setup_Registers[9], (short)Setup_Registers[8]));
                peldatiaValues.setupValues.summerTime = BitConverter.GetBytes(Setup_Registers[10])[0];
                peldatiaValues.setupValues.language = BitConverter.GetBytes(Setup_Registers[10])[1];
                peldatiaValues.setupValues.mode = BitConverter.GetBytes(Setup_Registers[11])[0];
                peldatiaValues.setupValues.responsedelay = BitConverter.GetBytes(Setup_Registers[11])[1];
                peldatiaValues.setupValues.baudrate = Convert.ToUInt32(ModbusRTU.wsmbs.RegistersToInt32((short)Setup_Registers[13], (short)Setup_Registers[12]));
                peldatiaValues.setupValues.parity = BitConverter.GetBytes(Setup_Registers[14])[0];
                peldatiaValues.setupValues.stopbits = BitConverter.GetBytes(Setup_Registers[14])[1];
                peldatiaValues.setupValues.format = BitConverter.GetBytes(Setup_Registers[15])[0];
                peldatiaValues.setupValues.unitId = BitConverter.GetBytes(Setup_Registers[15])[1];
                peldatiaValues.setupValues.timeScreenSaver = Setup_Registers[17];
                peldatiaValues.setupValues.timeOutDefPage = Setup_Registers[18];
                peldatiaValues.setupValues.moduleDefPage = Setup_Registers[19];
                peldatiaValues.setupValues.idDefPage = Setup_Registers[20];

                mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_TXT_SYSTEM, Convert.ToUInt16(Txt_System_Registers.GetLength(0)), ref Txt_System_Registers);

                peldatiaValues.texteSystem.deviceName = "";
                peldatiaValues.texteSystem.txtPosFlowDirection = "";
                peldatiaValues.texteSystem.txtNegFlowDirection = "";

                for (int i = 0; i < Txt_System_Registers.GetLength(0); i++)
                {
                    if (i < 16)
                    {
                        peldatiaValues.texteSystem.deviceName = peldatiaValues.texteSystem.deviceName + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[1]));
                        peldatiaValues.texteSystem.deviceName = peldatiaValues.texteSystem.deviceName + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[0]));
                    }
                    if (i > 15 && i < 21)
                    {
                        peldatiaValues.texteSystem.txtPosFlowDirection = peldatiaValues.texteSystem.txtPosFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[1]));
                        peldatiaValues.texteSystem.txtPosFlowDirection = peldatiaValues.texteSystem.txtPosFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[0]));
                    }
                    if (i > 20)
                    {
                        peldatiaValues.texteSystem.txtNegFlowDirection = peldatiaValues.texteSystem.txtNegFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[1]));
                        peldatiaValues.texteSystem.txtNegFlowDirection = peldatiaValues.texteSystem.txtNegFlowDirection + System.Convert.ToString(Convert.ToChar(BitConverter.GetBytes(Txt_System_Registers[i])[0]));
                    }
                }

                peldatiaValues.texteSystem.deviceName = CleanText(peldatiaValues.texteSystem.deviceName);
                peldatiaValues.texteSystem.txtPosFlowDirection = CleanText(peldatiaValues.texteSystem.txtPosFlowDirection);
                peldatiaValues.texteSystem.txtNegFlowDirection = CleanText(peldatiaValues.texteSystem.txtNegFlowDirection);
            }
            else
            {
                peldatiaValues.setupValues.deviceType = 0;
            }
        }
        /// <summary>
        /// Same module B probe as the RTU version, sent over TCP; any exception counts as no module
        /// B.
        /// </summary>
        private bool CheckNumOfModules(ref ModbusTCP mb)
        {
            try
            {
                // test sequenz to check if it is EON580, module B doesnt exists on this device
                mb.read_mb_hreg(peldatiaValues.setupValues.unitId, (ushort)(HR_MODULE_B + 34));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mirror of the RTU SetSetup: words 0, 1 and 16 are sent back as last read, and the
        /// Array.Clear below NUL-pads the texts.
        /// </summary>
        public void SetSetup(ref ModbusTCP mb)
        {
            /***********************
            * base setup and texts *
            ***********************/
            Setup_Registers[2] = Convert.ToUInt16(peldatiaValues.setupValues.priVolL1);
            Setup_Registers[3] = Convert.ToUInt16(peldatiaValues.setupValues.priVolL2);
            Setup_Registers[4] = Convert.ToUInt16(peldatiaValues.setupValues.priVolL3);
            Setup_Registers[5] = Convert.ToUInt16(peldatiaValues.setupValues.secVolL1);
            Setup_Registers[6] = Convert.ToUInt16(peldatiaValues.setupValues.secVolL2);
            Setup_Registers[7] = Convert.ToUInt16(peldatiaValues.setupValues.secVolL3);
            Setup_Registers[8] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.password)[1] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.password)[0]);
            Setup_Registers[9] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.password)[3] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.password)[2]);
            Setup_Registers[10] = (ushort)((peldatiaValues.setupValues.language << 8) + peldatiaValues.setupValues.summerTime);
            Setup_Registers[11] = (ushort)((peldatiaValues.setupValues.responsedelay << 8) + peldatiaValues.setupValues.mode);
            Setup_Registers[12] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[1] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[0]);
            Setup_Registers[13] = (ushort)((BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[3] << 8) + BitConverter.GetBytes(peldatiaValues.setupValues.baudrate)[2]);
            Setup_Registers[14] = (ushort)((peldatiaValues.setupValues.stopbits << 8) + peldatiaValues.setupValues.parity);
            Setup_Registers[15] = (ushort)((peldatiaValues.setupValues.unitId << 8) + peldatiaValues.setupValues.format);
            Setup_Registers[17] = Convert.ToUInt16(peldatiaValues.setupValues.timeScreenSaver);
            Setup_Registers[18] = Convert.ToUInt16(peldatiaValues.setupValues.timeOutDefPage);
            Setup_Registers[19] = Convert.ToUInt16(peldatiaValues.setupValues.moduleDefPage);
            Setup_Registers[20] = Convert.ToUInt16(peldatiaValues.setupValues.idDefPage);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_SETUP, Convert.ToUInt16(Setup_Registers.GetLength(0)), ref Setup_Registers);

            Array.Clear(Txt_System_Registers, 0, Txt_System_Registers.GetLength(0));

            byte[] buffer = System.Text.Encoding.Default.GetBytes(peldatiaValues.texteSystem.deviceName);
            byte[] buffer1 = System.Text.Encoding.Default.GetBytes(peldatiaValues.texteSystem.txtPosFlowDirection);
            byte[] buffer2 = System.Text.Encoding.Default.GetBytes(peldatiaValues.texteSystem.txtNegFlowDirection);
            WriteByteArrayToRegister(buffer, Txt_System_Registers, 0);
            WriteByteArrayToRegister(buffer1, Txt_System_Registers, 16);
            WriteByteArrayToRegister(buffer2, Txt_System_Registers, 21);

            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_TXT_SYSTEM, Convert.ToUInt16(Txt_System_Registers.GetLength(0)), ref Txt_System_Registers);
        }

        /// <summary>
        /// Same deviceType branching and read-then-decode order as the RTU GetModuleData.
        /// </summary>
        public void GetModuleData(ref ModbusTCP mb)
        {
            switch (peldatiaValues.setupValues.deviceType)
            {
                case 0:
                case 2:
                    {
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        ReadModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        ReadModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
                        break;
                    }
                case 1:
                case 3:
                    {
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
                        ReadModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        ReadModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
                        ReadModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
                        mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
                        ReadModuleText(ref peldatiaValues.moduleA, Module_A_Texte);                        
                        ReadModuleText(ref peldatiaValues.moduleB, Module_B_Texte);                       
                        ReadModuleText(ref peldatiaValues.moduleC, Module_C_Texte);                       
                        break;
                    }
            }
        }
        public void GetModuleDataA(ref ModbusTCP mb)
        {
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
            ReadModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
            ReadModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
        }
        public void GetModuleDataB(ref ModbusTCP mb)
        {
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
            ReadModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
            ReadModuleText(ref peldatiaValues.moduleB, Module_B_Texte);
        }
        public void GetModuleDataC(ref ModbusTCP mb)
        {
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
            ReadModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
            mb.readHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
            ReadModuleText(ref peldatiaValues.moduleC, Module_C_Texte);
        }

        /// <summary>
        /// Same encode-then-write order as the RTU SetModuleData; index 0 of each data block still
        /// goes out as last read.
        /// </summary>
        public void SetModuleData(ref ModbusTCP mb)
        {
            switch (peldatiaValues.setupValues.deviceType)
            {
                case 0:
                case 2:
                    {
                        WriteModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        WriteModuleText(ref peldatiaValues.moduleA, Module_A_Texte); 
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        break;
                    }
                case 1:
                case 3:
                    {
                        WriteModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
                        WriteModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
                        WriteModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
                        WriteModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
                        WriteModuleText(ref peldatiaValues.moduleB, Module_B_Texte);
                        WriteModuleText(ref peldatiaValues.moduleC, Module_C_Texte);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
                        mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
                        
                        break;
                    }
            }
        }
        /// <summary>
        /// Writes module A over TCP without checking deviceType, data block before text block.
        /// </summary>
        public void SetModuleDataA(ref ModbusTCP mb)
        {
            WriteModuleData(ref peldatiaValues.moduleA, Module_A_Registers);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A, Convert.ToUInt16(Module_A_Registers.GetLength(0)), ref Module_A_Registers);
            WriteModuleText(ref peldatiaValues.moduleA, Module_A_Texte);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_A_TEXTE, Convert.ToUInt16(Module_A_Texte.GetLength(0)), ref Module_A_Texte);
        }
        public void SetModuleDataB(ref ModbusTCP mb)
        {
            WriteModuleData(ref peldatiaValues.moduleB, Module_B_Registers);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B, Convert.ToUInt16(Module_B_Registers.GetLength(0)), ref Module_B_Registers);
            WriteModuleText(ref peldatiaValues.moduleB, Module_B_Texte);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_B_TEXTE, Convert.ToUInt16(Module_B_Texte.GetLength(0)), ref Module_B_Texte);
        }
        public void SetModuleDataC(ref ModbusTCP mb)
        {
            WriteModuleData(ref peldatiaValues.moduleC, Module_C_Registers);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C, Convert.ToUInt16(Module_C_Registers.GetLength(0)), ref Module_C_Registers);
            WriteModuleText(ref peldatiaValues.moduleC, Module_C_Texte);
            mb.writeHoldingRegisters(peldatiaValues.setupValues.unitId, HR_MODULE_C_TEXTE, Convert.ToUInt16(Module_C_Texte.GetLength(0)), ref Module_C_Texte);
        }

        #endregion

        /// <summary>
        /// Builds a 32-bit value from register[index] and register[index + 1] in the word and byte
        /// order that format selects. helpIndex0 picks the word for the top 16 bits, and
        /// helpInnerIndex0 the byte taken first from each word. With words 0x1234, 0x5678 on a
        /// little-endian machine, format 1 gives 0x12345678, 2 gives 0x34127856, 3 gives 0x56781234
        /// and 4 gives 0x78563412.
        /// </summary>
        private UInt32 ByteSwapToUint(short[] register, int index, int format)
        {
            UInt32 value = 0;
            int helpIndex0 = 0;
            int helpIndex2 = 0;
            int helpInnerIndex0 = 0;
            int helpInnerIndex2 = 0;

            // Any other format, including 0, leaves all four selectors at 0, so every byte of the
            // result is the low byte of register[index]; 0x1234 gives 0x34343434.
            switch (format)
            {
                case 1:
                    {
                        helpIndex0 = 0;
                        helpIndex2 = 1;
                        helpInnerIndex0 = 1;
                        helpInnerIndex2 = 0;
                        break;
                    }
                case 2:
                    {
                        helpIndex0 = 0;
                        helpIndex2 = 1;
                        helpInnerIndex0 = 0;
                        helpInnerIndex2 = 1;
                        break;
                    }
                case 3:
                    {
                        helpIndex0 = 1;
                        helpIndex2 = 0;
                        helpInnerIndex0 = 1;
                        helpInnerIndex2 = 0;
                        break;
                    }
                case 4:
                    {
                        helpIndex0 = 1;
                        helpIndex2 = 0;
                        helpInnerIndex0 = 0;
                        helpInnerIndex2 = 1;
                        break;
                    }

            }


            // Each byte is widened to UInt32 before shifting, so the byte moved into the top
            // position cannot make the sum negative.
            value = (UInt32)(((UInt32)BitConverter.GetBytes(register[index + helpIndex0])[helpInnerIndex0] << 24) +
                           ((UInt32)BitConverter.GetBytes(register[index + helpIndex0])[helpInnerIndex2] << 16) +
                           ((UInt32)BitConverter.GetBytes(register[index + helpIndex2])[helpInnerIndex0] << 8) +
                           BitConverter.GetBytes(register[index + helpIndex2])[helpInnerIndex2]);

            return value;
        }
        /// <summary>
        /// Uses the same word and byte selection as ByteSwapToUint, but rebuilds two 16-bit words:
        /// hiReg from the word helpIndex0 picks and loReg from the other. Each word takes the byte
        /// order helpInnerIndex0 picks, and the pair goes to ModbusRTU.wsmbs.RegistersToFloat.
        /// Format 1 passes both words through unchanged, 2 swaps the bytes in each, 3 swaps the
        /// words and 4 does both.
        /// </summary>
        private float ByteSwapToFloat(short[] register, int index, int format)
        {
            Int16 hiReg = 0;
            Int16 loReg = 0;

            int helpIndex0 = 0;
            int helpIndex2 = 0;
            int helpInnerIndex0 = 0;
            int helpInnerIndex2 = 0;

            switch (format)
            {
                case 1:
                    {
                        helpIndex0 = 0;
                        helpIndex2 = 1;
                        helpInnerIndex0 = 1;
                        helpInnerIndex2 = 0;
                        break;
                    }
                case 2:
                    {
                        helpIndex0 = 0;
                        helpIndex2 = 1;
                        helpInnerIndex0 = 0;
                        helpInnerIndex2 = 1;
                        break;
                    }
                case 3:
                    {
                        helpIndex0 = 1;
                        helpIndex2 = 0;
                        helpInnerIndex0 = 1;
                        helpInnerIndex2 = 0;
                        break;
                    }
                case 4:
                    {
                        helpIndex0 = 1;
                        helpIndex2 = 0;
                        helpInnerIndex0 = 0;
                        helpInnerIndex2 = 1;
                        break;
                    }

            }


            // The sum reaches at most 0xFFFF; in an unchecked context, the (Int16) cast maps
            // values above 0x7FFF to negative numbers, which Convert.ToInt16 then passes through.
            hiReg = Convert.ToInt16((Int16)(((UInt16)BitConverter.GetBytes(register[index + helpIndex0])[helpInnerIndex0] << 8) +
                BitConverter.GetBytes(register[index + helpIndex0])[helpInnerIndex2]));

            loReg = Convert.ToInt16((Int16)(((UInt16)BitConverter.GetBytes(register[index + helpIndex2])[helpInnerIndex0] << 8) +
            BitConverter.GetBytes(register[index + helpIndex2])[helpInnerIndex2]));

            return ModbusRTU.wsmbs.RegistersToFloat(hiReg, loReg);
        }

        /// <summary>
        /// Writes 1 or 0 to the first word of the selected module block, the index 0 word that
        /// ReadModuleData skips and SetModuleData sends back as last read. indexMod 1, 2 and 3
        /// select A, B and C. Any other value leaves hr at 0, the same address as HR_STATUS_DEVICE,
        /// and the write goes there.
        /// </summary>
        public void DemoModus(ref ModbusRTU mb, int indexMod, bool activation)
        {
            ushort hr = 0;
            switch (indexMod)
            {
                case 1:
                    {
                        hr = HR_MODULE_A;
                        break;
                    }
                case 2:
                    {
                        hr = HR_MODULE_B;
                        break;
                    }
                case 3:
                    {
                        hr = HR_MODULE_C;
                        break;
                    }
            }
            if (activation)
            {
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, hr, 1);                
            }
            else
            {
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, hr, 0);                
            }           
        }
        /// <summary>
        /// Reads the same word DemoModus writes and reports true only for a positive value, so a
        /// word with the top bit set counts as off. An indexMod outside 1 to 3 reads nothing and
        /// returns false.
        /// </summary>
        public bool DemoModusActivated(ref ModbusRTU mb, int indexMod)
        {
            short value = 0;
            switch (indexMod)
            {
                case 1:
                    {
                        value = mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_MODULE_A);
                        break;
                    }
                case 2:
                    {
                        value = mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_MODULE_B);
                        break;
                    }
                case 3:
                    {
                        value = mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_MODULE_C);
                        break;
                    }
            }
            if (value > 0)
            {
                return true;
            }
            else return false;
        }      
        /// <summary>
        /// TCP twin of DemoModus, which also writes to address 0 when indexMod is outside 1 to 3.
        /// </summary>
        public void DemoModus(ref ModbusTCP mb, int indexMod, bool activation)
        {
            ushort hr = 0;
            switch (indexMod)
            {
                case 1:
                    {
                        hr = HR_MODULE_A;
                        break;
                    }
                case 2:
                    {
                        hr = HR_MODULE_B;
                        break;
                    }
                case 3:
                    {
                        hr = HR_MODULE_C;
                        break;
                    }
            }
            if (activation)
            {
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, hr, 1);
            }
            else
            {
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, hr, 0);
            }
        }
        /// <summary>
        /// TCP twin of DemoModusActivated: only a positive word counts as active, and an unknown
        /// indexMod returns false without a read.
        /// </summary>
        public bool DemoModusActivated(ref ModbusTCP mb, int indexMod)
        {
            short value = 0;
            switch (indexMod)
            {
                case 1:
                    {
                        value = mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_MODULE_A);
                        break;
                    }
                case 2:
                    {
                        value = mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_MODULE_B);
                        break;
                    }
                case 3:
                    {
                        value = mb.read_mb_hreg(peldatiaValues.setupValues.unitId, HR_MODULE_C);
                        break;
                    }
            }
            if (value > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Stores hi in the upper and lo in the lower byte of ru16[index]; hi 0x12 and lo 0x34 give
        /// 0x1234. The sum never exceeds 0xFFFF, so Convert.ToUInt16 cannot throw here, but an
        /// index past the end of the array throws IndexOutOfRangeException.
        /// </summary>
        public void BytesToRegisters(ref UInt16[] ru16, UInt32 index, byte hi, byte lo)
        {
            ru16[index] = System.Convert.ToUInt16((hi << 8) + lo);
        }

        /// <summary>
        /// Returns a DataSimulation whose arrays initialData has already created, which
        /// GetDemoValues needs before it stores anything.
        /// </summary>
        public DataSimulation GetDataSimulation()
        {
            DataSimulation dataSimulation = new DataSimulation();
            dataSimulation.initialData();
            return dataSimulation;
        }
        /// <summary>
        /// Reads the live values of module A, B or C, matched without regard to case, as pairs of
        /// input registers, and converts each pair to a float using the setup word order. Needs
        /// firmware from GetSysInfo, format from GetSetup and a dataSimulation prepared by
        /// initialData. Without initialData, value is null and the first store throws
        /// NullReferenceException. ref makes the no_reg update reach the caller's struct.
        /// </summary>
        public void GetDemoValues(ref ModbusRTU mb, ref DataSimulation dataSimulation, string module)
        {
            ushort registerCount;
            // Firmware above 1252 gives 66 registers, enough for all 33 designations. Otherwise 48
            // registers fill the first 24 entries and leave the rest as they were.
            if (peldatiaValues.infos.firmware > 1252)
                registerCount = 66;
            else registerCount = 48;
            Int16[] demoValues = new Int16[registerCount]; // two registers per value
            dataSimulation.no_reg = (ushort)(registerCount / 2);

            // An unknown module name reads nothing, so the loop below decodes the zero-filled
            // demoValues array.
            switch (module.ToUpper())
            {
                case "A":
                    {
                        mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_ACT_VALUES_A, (UInt16)demoValues.Length, ref demoValues);
                        break;
                    }
                case "B":
                    {
                        mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_ACT_VALUES_B, (UInt16)demoValues.Length, ref demoValues);
                        break;
                    }
                case "C":
                    {
                        mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_ACT_VALUES_C, (UInt16)demoValues.Length, ref demoValues);
                        break;
                    }
            }

            for (int i = 0; i < demoValues.Length; i = i + 2)
            {
                dataSimulation.value[i / 2] = ByteSwapToFloat(demoValues, i, peldatiaValues.setupValues.format);
                // The label is the base address plus the register offset, so it steps by two:
                // module B gives 2000, 2002, 2004 and so on. Any name other than B or C is
                // labelled from HR_ACT_VALUES_A.
                dataSimulation.register[i / 2] = Convert.ToString((module.ToUpper() == "B" ? HR_ACT_VALUES_B : module.ToUpper() == "C" ? HR_ACT_VALUES_C : HR_ACT_VALUES_A) + i);
            }

        }
        /// <summary>
        /// TCP twin of GetDemoValues, with the same register count, labels and preconditions.
        /// </summary>
        public void GetDemoValues(ref ModbusTCP mb, ref DataSimulation dataSimulation, string module)
        {
            ushort registerCount;
            if (peldatiaValues.infos.firmware > 1252)
                registerCount = 66;
            else registerCount = 48;
            Int16[] demoValues = new Int16[registerCount]; // two registers per value
            dataSimulation.no_reg = (ushort)(registerCount / 2);
            switch (module.ToUpper())
            {
                case "A":
                    {
                        mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_ACT_VALUES_A, (UInt16)demoValues.Length, ref demoValues);
                        break;
                    }
                case "B":
                    {
                        mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_ACT_VALUES_B, (UInt16)demoValues.Length, ref demoValues);
                        break;
                    }
                case "C":
                    {
                        mb.readInputRegisters(peldatiaValues.setupValues.unitId, HR_ACT_VALUES_C, (UInt16)demoValues.Length, ref demoValues);
                        break;
                    }
            }

            for (int i = 0; i < demoValues.Length; i = i + 2)
            {
                dataSimulation.value[i / 2] = ByteSwapToFloat(demoValues, i, peldatiaValues.setupValues.format);
                dataSimulation.register[i / 2] = Convert.ToString((module.ToUpper() == "B" ? HR_ACT_VALUES_B : module.ToUpper() == "C" ? HR_ACT_VALUES_C : HR_ACT_VALUES_A) + i);
            }


        }

        public PeldaTiaValues GetPeldaTiaValues()
        {
            return this.peldatiaValues;
        }
        /// <summary>
        /// Replaces all decoded state at once, including unitId, format and deviceType, which every
        /// later read, write and command then uses.
        /// </summary>
        public void SetPeldaTiaValues(PeldaTiaValues m_peldaTiaValues)
        {
            this.peldatiaValues = m_peldaTiaValues;
        }

        /// <summary>
        /// One demo reading as parallel arrays holding a designation, unit, value and register
        /// label per entry, plus a count of filled values.
        /// </summary>
        public struct DataSimulation
        {
            public string[] designation;
            public string[] unit;
            public float[] value;
            public string[] register;
            /// <summary>
            /// Set by GetDemoValues to 24 or 33; entries at or past that index are not refreshed by
            /// the call.
            /// </summary>
            public UInt16 no_reg;

            /// <summary>
            /// designation and unit are parallel arrays of 33 entries in the order the device
            /// returns values. value and register take their length from designation.
            /// </summary>
            public void initialData()
            {
                designation = new string[]{"Spannung L1-N", "Spannung L2-N", "Spannung L3-N", "Frequenz", "Strom L1", "Strom L2",
                "Strom L3", "Strom L4", "Wirkleistung P1", "Wirkleistung P2", "Wirkleistung P3", "Wirkleistung P4",
                "Blindleistung Q1", "Blindleistung Q2", "Blindleistung Q3", "Blindleistung Q4", "Scheinleistung S1",
                "Scheinleistung S2", "Scheinleistung S3", "Scheinleistung S4", "Leistungsfaktor PF1",
                "Leistungsfaktor PF2", "Leistungsfaktor PF3", "Leistungsfaktor PF4", "Temperatur", "Spannung L1-2",
                "Spannung L2-3", "Spannung L3-1", "Strom gesamt", "Wirkleistung gesamt", "Blindleistung gesamt",
                 "Scheinleistung gesamt", "Leistungsfaktor gesamt"};

                // Power-factor entries and the last entry have an empty unit; the index of each
                // unit must stay aligned with designation.
                unit = new string[]{"V", "V", "V", "Hz", "A", "A", "A", "A", "kW", "kW", "kW", "kW", "kVar", "kVar",
                    "kVar", "kVar", "kVA", "kVA", "kVA", "kVA", "", "", "", "", "°C", "V", "V", "V", "A", "kW", "kVar", "kVA", ""};
                // Sizing from designation keeps value and register at 33 entries, the most
                // GetDemoValues writes.
                this.value = new float[this.designation.GetLength(0)];
                this.register = new string[this.designation.GetLength(0)];

            }

        }

        /// <summary>
        /// Sends the store command for module A, then B and C only for device types 1 and 3, and
        /// finally S. Each is a separate write to HR_NVM, so a failing write stops the sequence
        /// after the earlier commands have already gone out.
        /// </summary>
        public void StoreSettingsNVM(ref ModbusRTU mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_A);
            if (peldatiaValues.setupValues.deviceType == 1 || peldatiaValues.setupValues.deviceType == 3)
            {
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_B);
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_C);
            }
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_S);
        }
        /// <summary>
        /// TCP twin of StoreSettingsNVM, with the same command order and the same deviceType test
        /// for B and C.
        /// </summary>
        public void StoreSettingsNVM(ref ModbusTCP mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_A);
            if (peldatiaValues.setupValues.deviceType == 1 || peldatiaValues.setupValues.deviceType == 3)
            {
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_B);
                mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_C);
            }
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_WRITE_SET_S);
        }

        /// <summary>
        /// Writes one default-set command word to HR_NVM; the B, C and S variants differ only in
        /// the command they send.
        /// </summary>
        public void SetDefModA(ref ModbusRTU mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_A);
        }

        public void SetDefModB(ref ModbusRTU mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_B);
        }

        public void SetDefModC(ref ModbusRTU mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_C);

        }

        public void SetDefModS(ref ModbusRTU mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_S);
        }

        /// <summary>
        /// TCP variant; like the RTU ones, it sends a single command word and reads nothing back.
        /// </summary>
        public void SetDefModA(ref ModbusTCP mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_A);
        }

        public void SetDefModB(ref ModbusTCP mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_B);
        }

        public void SetDefModC(ref ModbusTCP mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_C);

        }

        public void SetDefModS(ref ModbusTCP mb)
        {
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_DEFAULT_SET_S);
        }

        /// <summary>
        /// indexMod 1 to 3 picks the command for module A to C; any other value sends nothing.
        /// </summary>
        public void ResetMinMax(ref ModbusRTU mb, int indexMod)
        {
            switch (indexMod)
            {
                case 1:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_MINMAX_A);
                    break;
                case 2:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_MINMAX_B);
                    break;
                case 3:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_MINMAX_C);
                    break;
            }
        }
        /// <summary>
        /// TCP twin of ResetMinMax; an indexMod outside 1 to 3 sends nothing.
        /// </summary>
        public void ResetMinMax(ref ModbusTCP mb, int indexMod)
        {
            switch (indexMod)
            {
                case 1:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_MINMAX_A);
                    break;
                case 2:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_MINMAX_B);
                    break;
                case 3:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_MINMAX_C);
                    break;
            }
        }

        /// <summary>
        /// indexMod 1 to 3 picks module A to C; any other value sends nothing.
        /// </summary>
        public void ResetLimitStatus(ref ModbusRTU mb, int indexMod)
        {
            switch (indexMod)
            {
                case 1:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_LIMITSTATE_A);
                    break;
                case 2:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_LIMITSTATE_B);
                    break;
                case 3:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_LIMITSTATE_C);
                    break;
            }
        }
        /// <summary>
        /// TCP twin of ResetLimitStatus, with the same silent no-op for an unknown indexMod.
        /// </summary>
        public void ResetLimitStatus(ref ModbusTCP mb, int indexMod)
        {
            switch (indexMod)
            {
                case 1:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_LIMITSTATE_A);
                    break;
                case 2:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_LIMITSTATE_B);
                    break;
                case 3:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_LIMITSTATE_C);
                    break;
            }
        }

        /// <summary>
        /// indexMod 1 to 3 picks module A to C; any other value sends nothing.
        /// </summary>
        public void ResetEnergyCounter(ref ModbusRTU mb, int indexMod)
        {
            switch (indexMod)
            {                
                case 1:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_ENERGY_A);
                    break;
                case 2:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_ENERGY_B);
                    break;
                case 3:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_ENERGY_C);
                    break;
            }
        }
        /// <summary>
        /// TCP twin of ResetEnergyCounter, with the same silent no-op for an unknown indexMod.
        /// </summary>
        public void ResetEnergyCounter(ref ModbusTCP mb, int indexMod)
        {
            switch (indexMod)
            {                
                case 1:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_ENERGY_A);
                    break;
                case 2:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_ENERGY_B);
                    break;
                case 3:
                    mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_NVM, CMD_CLR_ENERGY_C);
                    break;
            }
        }

        /// <summary>
        /// Sends the current local time as 32-bit seconds, then writes CMD_MBTM_SET to
        /// HR_SAVE_TIME. The command goes out only after the time write has returned without
        /// throwing.
        /// </summary>
        public void SetTime(ref ModbusRTU mb)
        {
            mb.write_mb_hreg_32(peldatiaValues.setupValues.unitId, HR_SET_TIME,DateTimeToUnixTimeStamp());
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_SAVE_TIME, CMD_MBTM_SET);
         
        }
        /// <summary>
        /// TCP twin of SetTime, with the same two writes in the same order.
        /// </summary>
        public void SetTime(ref ModbusTCP mb)
        {
            mb.write_mb_hreg_32(peldatiaValues.setupValues.unitId, HR_SET_TIME , DateTimeToUnixTimeStamp());
            mb.write_mb_hreg(peldatiaValues.setupValues.unitId, HR_SAVE_TIME, CMD_MBTM_SET);            
        }

        /// <summary>
        /// Treats the value as seconds after 1970-01-01 UTC and returns it as local time; both
        /// callers pass a UInt32, which limits the range to 2^32 - 1 seconds.
        /// </summary>
        private static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }
        /// <summary>
        /// Subtracts the ticks of an unspecified-kind 1970-01-01 from DateTime.Now, so the result
        /// counts local wall-clock seconds with no UTC conversion; GetSysInfo removes the offset
        /// again when reading. Example: local 1970-01-02 00:00:00 gives 86400. Convert.ToUInt32
        /// rounds TotalSeconds to the nearest whole second, with ties going to the even number.
        /// </summary>
        private UInt32 DateTimeToUnixTimeStamp()
        {
            System.DateTime dtDateTime = new DateTime(1970, 1, 1);
            System.DateTime currentTime = DateTime.Now; 
            TimeSpan currentSpan = new TimeSpan(currentTime.Ticks - dtDateTime.Ticks);
            return System.Convert.ToUInt32(currentSpan.TotalSeconds);
        }

        /// <summary>
        /// Removes every NUL anywhere in the text, not only trailing padding, and leaves spaces
        /// untouched.
        /// </summary>
        string CleanText(string text)
        {
            return text.Replace("\0", string.Empty);
        }

    }
}
