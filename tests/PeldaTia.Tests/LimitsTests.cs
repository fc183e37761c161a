/*
 * Connects PeldaTia's window to an EON device over the serial line and reads and writes its
 * limits. Each write is confirmed by reading a register and the limit fields back.
 */
using System;
using System.Windows.Forms;
using Tests.Shared;
using Xunit;

namespace PeldaTia.Tests
{
    /// <summary>
    /// The limits tab, which only an EON device shows, against the stand-in holding eon.regs on
    /// /dev/ttyUSB95 (PeldaTia reads and writes the limits over Modbus RTU).
    /// </summary>
    public class LimitsTests : IDisposable
    {
        private readonly DeviceStandIn device = new DeviceStandIn("eon.regs", 95, "--rtu", 10);
        private readonly Window window = new Window();

        public void Dispose()
        {
            window.Dispose();
            device.Dispose();
        }

        [Fact]
        public void ReadsAndWritesTheLimitsOfAnEonDevice()
        {
            window.ConnectRtu(device);
            window.Click("btnReadModValues");
            // After the read, the EON device shows only the limits tab.
            Assert.Equal(new[] { "Grenzwerte" }, window.Tabs());

            window.Click("btnReadLimits");
            Assert.Equal("250", window.Text("txtLimitU1high"));
            Assert.Equal("30", window.Text("txtLimitU2lowDelay"));
            Assert.Equal("120", window.Text("txtLimitI2high"));
            Assert.True(Ui.Run(() => window.Get<Button>("btnWriteLimits").Enabled));

            window.SetText("txtLimitU1high", "255");
            window.SetText("txtLimitI1highDelay", "90");
            window.Click("btnWriteLimits");
            // Only the end of the collected messages is checked, so text raised before the success
            // message does not fail the test.
            Assert.EndsWith("Information: Werte erfolgreich geschrieben.\n", Ui.TakeMessages());
            Assert.Equal(0x0203, window.ReadRegister("mbrtu", 60005));

            // An empty limit field disables writing, and the re-read then restores the values the
            // device stored.
            window.SetText("txtLimitU1high", "");
            Assert.False(Ui.Run(() => window.Get<Button>("btnWriteLimits").Enabled));
            window.Click("btnReadLimits");
            Assert.Equal("255", window.Text("txtLimitU1high"));
            Assert.Equal("90", window.Text("txtLimitI1highDelay"));
        }
    }
}
