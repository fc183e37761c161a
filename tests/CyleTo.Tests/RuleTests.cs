/*
 * Checks the CyleTo byte-order, product and image-chunk rules by calling the program's non-public
 * methods through reflection on one CyleTo object per test. Call finds a method by name, or by
 * name and parameter types where the name is overloaded or takes arguments by reference, and
 * invokes it through Ui.Run. Values reads the CyleTo value set and writes it back whole, so a test
 * changes one field by reading, editing and setting it. Connect opens the program's ModbusTCP
 * wrapper to a local device on its TCP port and stores unit id 1; the serial-number and image
 * tests then pass that wrapper to the methods they check.
 */
using System;
using System.Linq;
using System.Reflection;
using Tests.Shared;
using Xunit;

namespace CyleTo.Tests
{
    /// <summary>
    /// The rules the jobs rest on, through the CyleTo class (internal to the program, so reached
    /// by reflection) and the program's ModbusTCP wrapper.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// FrmMain is reachable from the test project, so its assembly is where the internal types
        /// are looked up by full name; Assembly.GetType returns null for a name it doesn't know,
        /// and every Call then fails.
        /// </summary>
        private static readonly Assembly App = typeof(FrmMain).Assembly;
        private static readonly Type Logic = App.GetType("CyleTo.CyleTo");
        private static readonly Type Tcp = App.GetType("CyleTo.ModbusTCP");
        /// <summary>
        /// Parameter list of the decoding overloads (registers, start index, format), which tells
        /// them apart from the (uint, int) overload that encodes a value.
        /// </summary>
        private static readonly Type[] Registers16 = { typeof(short[]), typeof(int), typeof(int) };
        /// <summary>
        /// Instance members of any visibility; static methods are not found with these flags.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// xUnit builds a new RuleTests for each test, so every test starts from a fresh CyleTo;
        /// true lets Activator use a non-public constructor.
        /// </summary>
        private readonly object cyleto = Activator.CreateInstance(Logic, true);

        /// <summary>
        /// Needed where GetMethod by name alone would be ambiguous between overloads, or where a
        /// parameter is by reference.
        /// </summary>
        private object Call(string method, Type[] types, params object[] args)
        {
            return Ui.Run(() => Logic.GetMethod(method, Any, null, types, null).Invoke(cyleto, args));
        }

        /// <summary>
        /// Only for names with a single method; with overloads, GetMethod(name, flags) throws
        /// AmbiguousMatchException.
        /// </summary>
        private object Call(string method, params object[] args)
        {
            return Ui.Run(() => Logic.GetMethod(method, Any).Invoke(cyleto, args));
        }

        private CyleToValues Values
        {
            get { return (CyleToValues)Call("GetCyleToValues"); }
            set { Call("SetCyleToValues", value); }
        }

        /// <summary>The program's TCP wrapper connected to device, for unit 1.</summary>
        private object Connect(DeviceStandIn device)
        {
            object tcp = Ui.Run(() => Activator.CreateInstance(Tcp, true));
            Assert.True((bool)Ui.Run(() => Tcp.GetMethod("connect").Invoke(tcp, new object[] { "127.0.0.1", device.TcpPort, 1000 })));
            // The unit id is part of the CyleTo values, not of the wrapper, so it is read, changed
            // and written back through SetCyleToValues.
            CyleToValues values = Values;
            values.comValues.unitId = 1;
            Values = values;
            return tcp;
        }

        private static void Disconnect(object tcp)
        {
            Ui.Run(() => Tcp.GetMethod("disconnect").Invoke(tcp, null));
        }

        private static ushort Swap(ushort word)
        {
            // Exchanges the two bytes of a word: 0x1234 << 8 is 0x123400, OR 0x12 gives 0x123412,
            // and the cast keeps 0x3412.
            return (ushort)(word << 8 | word >> 8);
        }

        [Fact]
        public void ByteSwapDecodesAndEncodesTheFourFormats()
        {
            // Formats by number: 1 keeps words and bytes, 2 swaps the bytes inside each word, 3
            // swaps the words, 4 does both; format 0 decodes as format 3.
            short[] registers = { 0x1234, 0x5678 };
            Assert.Equal(0x12345678u, Call("ByteSwapToUint", Registers16, registers, 0, 1)); // ABCD
            Assert.Equal(0x34127856u, Call("ByteSwapToUint", Registers16, registers, 0, 2)); // BADC
            Assert.Equal(0x56781234u, Call("ByteSwapToUint", Registers16, registers, 0, 3)); // CDAB
            Assert.Equal(0x56781234u, Call("ByteSwapToUint", Registers16, registers, 0, 0));
            Assert.Equal(0x78563412u, Call("ByteSwapToUint", Registers16, registers, 0, 4)); // DCBA

            // A command encoded for a format and written low word first (write_mb_hreg_32) is the
            // command again when the module decodes it in that format.
            const uint command = 0xCDAA0099;
            // 0xCDAA0099 has four different bytes, so any swap on which the encoder and decoder
            // disagree changes the value.
            for (int format = 1; format <= 4; format++)
            {
                uint encoded = (uint)Call("ByteSwapToUint", new[] { typeof(uint), typeof(int) }, command, format);
                // Low word first: sent[0] holds bits 0 to 15 and sent[1] bits 16 to 31 of the
                // encoded value.
                short[] sent = { (short)encoded, (short)(encoded >> 16) };
                Assert.Equal(command, Call("ByteSwapToUint", Registers16, sent, 0, format));
            }

            // Floats, the negative one with its sign in the high byte; ByteSwapToFloat needs the
            // ModbusRTU the program creates.
            Ui.Run(() => Activator.CreateInstance(App.GetType("CyleTo.ModbusRTU"), true));
            foreach (float value in new[] { 230.1f, -1.5f })
            {
                // IEEE bits split into the high word ab and the low word cd; for -1.5f
                // (0xBFC00000) ab is 0xBFC0, which becomes a negative short when sent.
                uint bits = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
                ushort ab = (ushort)(bits >> 16), cd = (ushort)bits;
                // Expected registers per format, indexed by the format number, so slot 0 stays
                // null; for -1.5f, format 2 sends 0xC0BF then 0x0000.
                ushort[][] layouts = { null, new[] { ab, cd }, new[] { Swap(ab), Swap(cd) }, new[] { cd, ab }, new[] { Swap(cd), Swap(ab) } };
                for (int format = 1; format <= 4; format++)
                    Assert.Equal(value, Call("ByteSwapToFloat", Registers16, Array.ConvertAll(layouts[format], w => (short)w), 0, format));
            }
        }

        [Fact]
        public void ByteOrderIsDetectedFromTheSerialNumber()
        {
            // Product code 0x547 and serial number 123456 (0x0001E240) as the module sends them in
            // formats 1 to 4; then a serial number of five digits, which keeps the format found.
            string[] sysInfo =
            {
                "0 0x0547 0x0001 0xE240", "0 0x4705 0x0100 0x40E2", "0x0547 0 0xE240 0x0001",
                "0x4705 0 0x40E2 0x0100", "0x4705 0 0x3930 0",
            };
            for (int format = 1; format <= 5; format++)
            {
                using (var device = new DeviceStandIn(Registers.File("format.regs", "ir 0 " + sysInfo[format - 1]), 98))
                {
                    object tcp = Connect(device);
                    // getCom and getSysInfo take the wrapper by reference, hence MakeByRefType;
                    // both run before the device is disconnected.
                    Call("getCom", new[] { Tcp.MakeByRefType() }, tcp);
                    Call("getSysInfo", new[] { Tcp.MakeByRefType() }, tcp);
                    Disconnect(tcp);
                }
                CyleToValues values = Values;
                // Row 5 expects 4 because the same cyleto object keeps the format the fourth row
                // set; its serial words 0x3930, 0 decode in format 4 to 0x3039, which is 12345.
                int expected = Math.Min(format, 4);
                Assert.Equal(expected, values.comValues.iformatConnection);
                Assert.Equal(expected, values.comValues.fformatConnection);
                Assert.Equal(format < 5 ? 123456u : 12345u, values.infos.serialnumber);
                Assert.Equal(0x547u, values.infos.productcode);
            }
        }

        [Fact]
        public void CodeToProductKnowsEachProduct()
        {
            // Columns: product code, then the expected product_string, product_prefix,
            // product_image_id and active_firmware name.
            object[][] products =
            {
                new object[] { 0x532u, "CyleTo-MB", "PLV2EM300MB", 0x4302u, "APP" },
                new object[] { 0x546u, "CyleTo-MB", "PLV2EM310MB", 0x4303u, "APP" },
                new object[] { 0x547u, "CyleTo-MB-EO", "PLV2EM310EO", 0x4304u, "APP" },
                new object[] { 0x2C42u, "CyleTo-MB/BSL", "PLV2EM300MB", 0x4302u, "BSL" },
                new object[] { 0x2C56u, "CyleTo-MB/BSL", "PLV2EM310MB", 0x4303u, "BSL" },
                new object[] { 0x2C57u, "CyleTo-EO/BSL", "PLV2EM310EO", 0x4304u, "BSL" },
                new object[] { 0x528u, "UNKNOWN", "PLV2EM300MB", 0x4302u, "APP" },
            };
            // The two ends of 100000 to 199999 and one value just outside each end; outside the
            // range every product field is cleared and active_firmware is NONE for each code
            // listed.
            foreach (uint serial in new uint[] { 100000, 199999, 99999, 200000 })
            {
                foreach (object[] product in products)
                {
                    CyleToValues values = Values;
                    values.infos.serialnumber = serial;
                    Values = values;
                    Call("codeToProduct", product[0]);
                    values = Values;
                    bool valid = serial >= 100000 && serial <= 199999;
                    // Boxed values compare with Equals, which is false between int and uint, so
                    // the image ids are written as uint.
                    Assert.Equal(valid ? product.Skip(1) : new object[] { "", "", 0u, "NONE" },
                        new object[] { values.infos.product_string, values.infos.product_prefix, values.infos.product_image_id, Logic.GetField("active_firmware").GetValue(cyleto).ToString() });
                }
            }
        }

        [Fact]
        public void ImageChunksCarryAddressLengthLastFlagAndData()
        {
            // Byte i is i * 7 + 1, so neighbouring bytes differ and a wrong byte order or offset
            // shows.
            byte[] image = Enumerable.Range(0, 300).Select(i => (byte)(i * 7 + 1)).ToArray();
            // putImgChunk's parameters: wrapper and image by reference, offset into the image,
            // address, length in bytes and the last-chunk flag.
            Type[] types = { Tcp.MakeByRefType(), typeof(byte[]).MakeByRefType(), typeof(uint), typeof(uint), typeof(byte), typeof(bool) };
            using (var device = new DeviceStandIn("cyleto.regs", 98))
            {
                object tcp = Connect(device);
                Call("putImgChunk", types, tcp, image, 100u, 0x00012345u, (byte)100, false);
                // 53 registers: three header words and 50 data words. For address 0x00012345 the
                // low half 0x2345 becomes 0x4523, the high half 0x0001 becomes 0x0100, and length
                // 100 (0x64) in the high byte with last flag 0 in the low byte gives 0x6400.
                ushort[] chunk = Registers.Holding(device, 10200, 53);
                // Address with the bytes of each half exchanged, then length and last flag.
                Assert.Equal(new ushort[] { 0x4523, 0x0100, 0x6400 }, chunk.Take(3));
                // Data words are big-endian byte pairs taken from the offset: the first is
                // image[100] << 8 | image[101].
                Assert.Equal(Enumerable.Range(0, 50).Select(i => (ushort)(image[100 + 2 * i] << 8 | image[101 + 2 * i])), chunk.Skip(3));

                // An odd length drops its last byte; registers after the chunk keep their values.
                Call("putImgChunk", types, tcp, image, 200u, 0x12345678u, (byte)7, true);
                // Seven bytes at offset 200 fill three words (bytes 200 to 205); byte 206 is not
                // sent, and the seventh register still holds chunk[6], image[106] and image[107]
                // from the first call.
                ushort[] last = Registers.Holding(device, 10200, 7);
                Disconnect(tcp);
                Assert.Equal(new ushort[] { 0x7856, 0x3412, 0x0701 }, last.Take(3));
                Assert.Equal(new[] { image[200] << 8 | image[201], image[202] << 8 | image[203], image[204] << 8 | image[205], chunk[6] }, last.Skip(3).Select(r => (int)r));
            }
        }
    }
}
