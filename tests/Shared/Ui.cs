using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

// Every test runs its calls on the one Ui thread, against one device stand-in at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Shared
{
    /// <summary>
    /// One thread with a WinForms message loop, on which every test runs its calls, as WinForms
    /// wants one thread. Message boxes that appear meanwhile are read and answered with the Return key,
    /// as a user would; their texts are kept in Messages.
    /// </summary>
    public static class Ui
    {
        private static Control marshal;

        /// <summary>Caption and text of each message box shown, in order.</summary>
        public static readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();

        /// <summary>Called for each other modal form that is open, on a timer tick; a test sets it
        /// to fill in and close its dialog.</summary>
        public static Action<Form> OnDialog;

        private static Control Marshal
        {
            get
            {
                lock (Messages)
                {
                    if (marshal == null) marshal = Start();
                    return marshal;
                }
            }
        }

        private static Control Start()
        {
            Control control = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return control;
        }

        /// <summary>Runs function on the Ui thread; what it throws is thrown here.</summary>
        public static T Run<T>(Func<T> function)
        {
            try
            {
                return (T)Marshal.Invoke(function);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e;
                while (inner is TargetInvocationException) inner = inner.InnerException;
                ExceptionDispatchInfo.Capture(inner).Throw();
                throw;
            }
        }

        public static void Run(Action action)
        {
            Run(() => { action(); return true; });
        }

        /// <summary>Empties Messages and returns what it held, joined by new lines.</summary>
        public static string TakeMessages()
        {
            string all = "", message;
            while (Messages.TryDequeue(out message)) all += message + "\n";
            return all;
        }

        /// <summary>
        /// Answers the next file dialog (Mono's own): dialogs open in path's folder (Mono's default,
        /// ~/Desktop, does not exist here and then nothing can be chosen), and once one has been
        /// open for a tick, path is put in its file name box and its open or save button clicked.
        /// </summary>
        public static void AnswerFileDialog(string path, params FileDialog[] dialogs)
        {
            Run(() => { foreach (FileDialog dialog in dialogs) dialog.InitialDirectory = System.IO.Path.GetDirectoryName(path); });
            int ticks = 0;
            OnDialog = form =>
            {
                FileDialog dialog = Field(form, "owner") as FileDialog;
                if (dialog == null || ++ticks != 2) return;
                OnDialog = null;
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                form.BeginInvoke((Action)((Button)Field(dialog, "openSaveButton")).PerformClick);
            };
        }

        /// <summary>Selects the tab pages that hold button, as a user would, then clicks it. Runs on
        /// the Ui thread.</summary>
        public static void PressOnItsTab(Button button)
        {
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
            {
                TabPage page = parent as TabPage;
                if (page != null) ((TabControl)page.Parent).SelectedTab = page;
            }
            button.PerformClick();
        }

        /// <summary>The value of a field of owner's class or of a base class, or null.</summary>
        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return field.GetValue(owner);
            }
            return null;
        }

        private static void AnswerDialogs()
        {
            // A copy: OnDialog may close the form it is given.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible) continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null)
                {
                    if (OnDialog != null) OnDialog(form);
                    continue;
                }
                if (form.Tag != null) continue;
                form.Tag = "answered";
                Messages.Enqueue(form.Text + ": " + text.GetValue(form));
                Process.Start("xdotool", "windowfocus --sync " + form.Handle + " key Return").WaitForExit();
                return;
            }
        }
    }
}
