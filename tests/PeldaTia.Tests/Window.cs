using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.Shared;

namespace PeldaTia.Tests
{
    /// <summary>
    /// PeldaTia's main window as Program builds it, shown on the Ui thread. Its controls and fields
    /// are reached by name; a click first selects the tab that holds the button, as a user would.
    /// </summary>
    public sealed class Window : IDisposable
    {
        public readonly FrmMain Form = Ui.Run(() => { FrmMain form = new FrmMain(); form.Show(); return form; });

        public T Get<T>(string name)
        {
            return (T)Ui.Field(Form, name);
        }

        /// <summary>Calls a private method of the window on the Ui thread.</summary>
        public object Call(string method, params object[] arguments)
        {
            return Ui.Run(() => typeof(FrmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, arguments));
        }

        public void Click(Button button)
        {
            Ui.Run(() => Ui.PressOnItsTab(button));
        }

        public void Click(string button)
        {
            Click(Get<Button>(button));
        }

        public void SetText(string control, string text)
        {
            Ui.Run(() => Get<Control>(control).Text = text);
        }

        public string Text(string control)
        {
            return Ui.Run(() => Get<Control>(control).Text);
        }

        /// <summary>The titles of the window's tabs, in order.</summary>
        public string[] Tabs()
        {
            return Ui.Run(() => Get<TabControl>("tabMain").TabPages.Cast<TabPage>().Select(page => page.Text).ToArray());
        }

        public void Choose(string radioButton)
        {
            Ui.Run(() => Get<RadioButton>(radioButton).Checked = true);
        }

        /// <summary>Chooses Modbus TCP, types the stand-in's address and connects.</summary>
        public void ConnectTcp(DeviceStandIn device)
        {
            Choose("rdbtnModTCP");
            SetText("txtIpAddress", "127.0.0.1");
            SetText("txtPort", device.TcpPort.ToString());
            Click("btnStdConnect");
        }

        /// <summary>Chooses Modbus RTU, picks the stand-in's line in the port list and connects.</summary>
        public void ConnectRtu(DeviceStandIn device)
        {
            Choose("rdbtnModRTU");
            Ui.Run(() => Get<ComboBox>("cbxComPort").SelectedItem = device.PortName);
            Click("btnStdConnect");
        }

        /// <summary>Reads a holding register of the device through the window's own connection.</summary>
        public short ReadRegister(string transport, ushort address)
        {
            object modbus = Ui.Field(Form, transport);
            return Ui.Run(() => (short)modbus.GetType().GetMethod("read_mb_hreg").Invoke(modbus, new object[] { (byte)10, address }));
        }

        /// <summary>Answers the next file dialog, open or save, with path.</summary>
        public void AnswerFileDialog(string path)
        {
            Ui.AnswerFileDialog(path, Get<FileDialog>("openFileDialog"), Get<FileDialog>("saveFileDialog"));
        }

        public void Dispose()
        {
            Ui.Run(() => { Form.Close(); Form.Dispose(); });
            Ui.OnDialog = null;
            Ui.TakeMessages();
        }
    }
}
