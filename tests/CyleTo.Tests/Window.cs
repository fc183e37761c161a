using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Modbus.TCP;
using Tests.Shared;

namespace CyleTo.Tests
{
    /// <summary>
    /// FrmMain as Program starts it, shown on the Ui thread. Its controls are reached through the
    /// fields the Designer assigns; buttons are clicked on their tab, as a user would.
    /// </summary>
    internal sealed class Window : IDisposable
    {
        public readonly FrmMain Form;

        public Window()
        {
            Ui.TakeMessages();
            Form = Ui.Run(() => { var form = new FrmMain(); form.Show(); return form; });
        }

        public T Get<T>(string field)
        {
            return (T)Ui.Field(Form, field);
        }

        public string Text(string control)
        {
            return Ui.Run(() => Get<object>(control) is NumericUpDown ? Get<NumericUpDown>(control).Value.ToString() : Get<Control>(control).Text);
        }

        public void SetText(string control, string text)
        {
            Ui.Run(() => { Get<Control>(control).Text = text; });
        }

        public bool Enabled(string control)
        {
            return Ui.Run(() => Get<Control>(control).Enabled);
        }

        public bool Shown(string control)
        {
            return Ui.Run(() => Get<Control>(control).Visible);
        }

        public string[] Tabs()
        {
            return Ui.Run(() => Get<TabControl>("tabMain").TabPages.Cast<TabPage>().Select(page => page.Text).ToArray());
        }

        /// <summary>Clicks a button on its tab, or a menu item, and returns the messages shown.</summary>
        public string Click(string control)
        {
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                object item = Get<object>(control);
                if (item is ToolStripItem)
                {
                    ((ToolStripItem)item).PerformClick();
                    return;
                }
                Ui.PressOnItsTab((Button)item);
            });
            return Ui.TakeMessages();
        }

        public void ConnectSerial(DeviceStandIn device)
        {
            Ui.Run(() => { Get<ComboBox>("cbxComPort").SelectedItem = device.PortName; });
            Click("btnStdConnect");
        }

        public void ConnectTcp(DeviceStandIn device)
        {
            Click("modbusTCP");
            SetText("txtIpAddress", "127.0.0.1");
            SetText("txtPort", device.TcpPort.ToString());
            Click("btnStdConnect");
        }

        /// <summary>Unlocks the diagnostics with the service password the program holds.</summary>
        public string Unlock()
        {
            Click("mneItemAdmin");
            SetText("txtbxPass", Get<string>("JMPASS_SERVICE"));
            return Click("btnDiagPass");
        }

        /// <summary>Chooses file in the file dialog that the click opens.</summary>
        public string ClickAndChoose(string control, string file)
        {
            Ui.AnswerFileDialog(file, Get<FileDialog>("ofdFwImage"));
            return Click(control);
        }

        public void Dispose()
        {
            if (Text("btnStdConnect") == "trennen") Click("btnStdConnect");
            Ui.Run(() => Form.Dispose());
            Ui.TakeMessages();
        }

        /// <summary>Waits up to seconds for condition, checked on the Ui thread.</summary>
        public static bool Until(Func<bool> condition, int seconds = 5)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (Ui.Run(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }

    /// <summary>The stand-in's registers, read and written over its own TCP connection.</summary>
    internal static class Registers
    {
        private static T With<T>(DeviceStandIn device, Func<ModbusTCPControl, T> use)
        {
            var modbus = new ModbusTCPControl { Mode = ModeTCP.TCP_IP, ResponseTimeout = 1000 };
            if (modbus.Connect("127.0.0.1", device.TcpPort) != ResultTCP.SUCCESS) throw new InvalidOperationException(modbus.GetLastErrorString());
            try
            {
                return use(modbus);
            }
            finally
            {
                modbus.Close();
            }
        }

        public static ushort[] Holding(DeviceStandIn device, ushort address, ushort count)
        {
            short[] registers = new short[count];
            With(device, modbus => modbus.ReadHoldingRegisters(1, address, count, registers));
            return Array.ConvertAll(registers, r => (ushort)r);
        }

        public static void Write(DeviceStandIn device, ushort address, params short[] values)
        {
            With(device, modbus => modbus.WriteMultipleRegisters(1, address, (ushort)values.Length, values));
        }

        /// <summary>cyleto.regs with lines added after it (later lines replace earlier values).</summary>
        public static string File(string name, params string[] lines)
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory, path = Path.Combine(directory, name);
            System.IO.File.WriteAllLines(path, System.IO.File.ReadAllLines(Path.Combine(directory, "cyleto.regs")).Concat(lines));
            return path;
        }
    }
}
