/*
 * Checks PeldaTia's internal rules by reaching its non-public types and members through reflection
 * on the program's assembly. It covers the byte-order conversions, saving and loading the XML
 * configuration, the key filters and file-name check, and the messages for bad input and failed
 * reads. Non-public methods run through Invoke inside Ui.Run. The last two tests use a Window and
 * a DeviceStandIn to see what reaches the device's registers.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Tests.Shared;
using Xunit;

namespace PeldaTia.Tests
{
    /// <summary>
    /// The rules PeldaTia's jobs rest on: the device's byte orders, the configuration file, the
    /// input filters and the messages for mistakes and failed reads.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// FrmMain serves only to locate the program's assembly for the reflection below.
        /// </summary>
        private static readonly Assembly program = typeof(FrmMain).Assembly;

        private static object Invoke(object owner, string method, params object[] arguments)
        {
            // Looks up an instance method by name whatever its access and runs it through Ui.Run,
            // returning the result boxed. An overloaded name would make GetMethod throw.
            return Ui.Run(() => owner.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments));
        }

        [Fact]
        public void ByteSwapReadsTheFourByteOrdersOfTheDevice()
        {
            // The true argument lets Activator use a non-public constructor.
            object peldatia = Activator.CreateInstance(program.GetType("PeldaTia.PeldaTia"), true);
            // ByteSwapToFloat converts through the serial wrapper's control.
            Ui.Run(() => Activator.CreateInstance(program.GetType("CyleTo.ModbusRTU"), true));
            short[] registers = { 0x1234, 0x5678 };
            // Order 1 keeps 0x1234 then 0x5678. Order 2 swaps the bytes in each word, giving
            // 0x3412 and 0x7856. Order 3 swaps the words, and order 4 does both, giving
            // 0x78563412.
            Assert.Equal(0x12345678u, Invoke(peldatia, "ByteSwapToUint", registers, 0, 1));
            Assert.Equal(0x34127856u, Invoke(peldatia, "ByteSwapToUint", registers, 0, 2));
            Assert.Equal(0x56781234u, Invoke(peldatia, "ByteSwapToUint", registers, 0, 3));
            Assert.Equal(0x78563412u, Invoke(peldatia, "ByteSwapToUint", registers, 0, 4));

            // 1.5f is 0x3FC00000: ABCD, BADC, CDAB and DCBA.
            Assert.Equal(1.5f, Invoke(peldatia, "ByteSwapToFloat", new short[] { 0x3FC0, 0 }, 0, 1));
            Assert.Equal(1.5f, Invoke(peldatia, "ByteSwapToFloat", new short[] { unchecked((short)0xC03F), 0 }, 0, 2));
            // Start index 1 skips the leading 7, so the words read are 0 and 0x3FC0, which order 3
            // swaps back.
            Assert.Equal(1.5f, Invoke(peldatia, "ByteSwapToFloat", new short[] { 7, 0, 0x3FC0 }, 1, 3));
            Assert.Equal(1.5f, Invoke(peldatia, "ByteSwapToFloat", new short[] { 0, unchecked((short)0xC03F) }, 0, 4));
        }

        [Fact]
        public void AConfigurationFileKeepsEveryFieldAndTheSettingsObject()
        {
            object xml = Activator.CreateInstance(program.GetType("PeldaTia.PeldaTiaXml"), true);
            PeldaTiaXmlSetting setting = (PeldaTiaXmlSetting)Ui.Field(xml, "peldatiaXmlSetting");
            // Copying to object boxes the members when they are value types. SetValue then changes
            // the boxed copy, which is why the values are assigned back to the setting below.
            object device = setting.device, module = setting.moduleB;
            // Every public field gets text containing angle brackets, an ampersand, quotes and a
            // non-ASCII letter, so saving must encode them for the values to survive the round
            // trip.
            foreach (FieldInfo field in typeof(Device).GetFields()) field.SetValue(device, field.Name + " <&> 1");
            foreach (FieldInfo field in typeof(Module).GetFields()) field.SetValue(module, field.Name + " \"ü\"");
            setting.device = (Device)device;
            setting.moduleB = (Module)module;
            setting.serial = "123456";
            string file = Path.Combine(Path.GetTempPath(), "PLM200_SET_" + Guid.NewGuid().ToString("N") + ".XML");
            try
            {
                Invoke(xml, "Save", file);
                object loaded = Activator.CreateInstance(program.GetType("PeldaTia.PeldaTiaXml"), true);
                PeldaTiaXmlSetting same = (PeldaTiaXmlSetting)Ui.Field(loaded, "peldatiaXmlSetting");
                Invoke(loaded, "Load", file);
                // Load must fill the settings object the instance already holds instead of
                // replacing it.
                Assert.Same(same, Ui.Field(loaded, "peldatiaXmlSetting"));
                Assert.Equal(setting.device, same.device);
                Assert.Equal(setting.moduleB, same.moduleB);
                // Module A was never set, so it must load back equal to a new Module.
                Assert.Equal(new Module(), same.moduleA);
                Assert.Equal("123456", same.serial);
                // The stored file name is the bare name without its folder.
                Assert.Equal(Path.GetFileName(file), same.fileName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheInputFiltersAndTheFileNameCheckRefuseWhatTheDeviceCannotTake()
        {
            using (Window window = new Window())
            {
                // A filter refuses a key by setting Handled on the event args.
                Func<string, char, bool> refused = (filter, key) =>
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    window.Call(filter, window.Get<TextBox>("txtPort"), press);
                    return press.Handled;
                };
                Assert.True(refused("AllowOnlyDigits", 'a'));
                Assert.True(refused("AllowOnlyDigits", '.'));
                Assert.False(refused("AllowOnlyDigits", '7'));
                // Backspace passes the digit filter, so digits can still be deleted.
                Assert.False(refused("AllowOnlyDigits", '\b'));
                Assert.True(refused("AllowOnlyIpAddress", 'x'));
                Assert.False(refused("AllowOnlyIpAddress", '.'));
                Assert.False(refused("AllowOnlyIpAddress", '1'));

                // No port, no connection.
                window.Choose("rdbtnModTCP");
                window.SetText("txtPort", "");
                Assert.False(Ui.Run(() => window.Get<Button>("btnStdConnect").Enabled));
                window.SetText("txtPort", "502");
                Assert.True(Ui.Run(() => window.Get<Button>("btnStdConnect").Enabled));

                CancelEventArgs ok = new CancelEventArgs();
                Ui.Run(() => window.Get<SaveFileDialog>("saveFileDialog").FileName = "/tmp/konfiguration.xml");
                // A name outside the PLM200_SET_ pattern cancels the dialog and shows the naming
                // rule.
                window.Call("CheckConfigFileName_FileOK", window.Get<SaveFileDialog>("saveFileDialog"), ok);
                Assert.True(ok.Cancel);
                Assert.Equal("Fehler: Der Dateiname muss PLM200_SET_xxxxxx.XML lauten.\n", Ui.TakeMessages());
                // The same args are reused, so Cancel is reset before the second check.
                ok.Cancel = false;
                // A lower-case name is accepted, so the check ignores case.
                Ui.Run(() => window.Get<SaveFileDialog>("saveFileDialog").FileName = "/tmp/plm200_set_000002.xml");
                window.Call("CheckConfigFileName_FileOK", window.Get<SaveFileDialog>("saveFileDialog"), ok);
                Assert.False(ok.Cancel);
            }
        }

        [Fact]
        public void LettersInADigitFieldGiveTheWriteErrorAndSendNothing()
        {
            using (DeviceStandIn device = new DeviceStandIn("peldatia.regs", 94, "--rtu", 10))
            using (Window window = new Window())
            {
                window.ConnectTcp(device);
                window.Click("btnReadModValues");
                window.SetText("txtMainDevName", "Neu");
                // "3O" ends in the letter O, which makes the value unusable as a number.
                window.SetText("txtMainSSaver", "3O");
                window.Click("btnWriteModValues");
                string message = Ui.TakeMessages();
                Assert.StartsWith("Fehler: Keine Verbindung zum PeldaTia über Modbus.", message);
                // Register 60005 still reads 0, so no write reached the device. The following read
                // shows the old name, so none of the fields was written.
                Assert.Equal(0, window.ReadRegister("mbtcp", 60005));
                window.Click("btnReadModValues");
                Assert.Equal("PeldaTia Stand-in", window.Text("txtMainDevName"));
            }
        }

        [Fact]
        public void AReadAtAnotherUnitIdShowsItsErrorAndTheDevicesUnitIdReads()
        {
            using (DeviceStandIn device = new DeviceStandIn("peldatia.regs", 94, "--rtu", 10))
            using (Window window = new Window())
            {
                window.ConnectTcp(device);
                // The device answers at unit id 10, so unit id 11 makes the read fail.
                Ui.Run(() => window.Get<NumericUpDown>("nudUnitIdTcp").Value = 11);
                window.Click("btnReadModValues");
                Assert.Equal("Fehler: Keine Kommunikaton zum PeldaTia-II möglich.\n", Ui.TakeMessages());
                Assert.Equal("---", window.Text("lblVSerial"));
                // The status label shows the gateway exception's text.
                Assert.Equal("Gateway target device failed to respond.", window.Text("lblMBStatus"));

                Ui.Run(() => window.Get<NumericUpDown>("nudUnitIdTcp").Value = 10);
                window.Click("btnReadModValues");
                Assert.Equal("", Ui.TakeMessages());
                Assert.Equal("123456", window.Text("lblVSerial"));
            }
        }
    }
}
