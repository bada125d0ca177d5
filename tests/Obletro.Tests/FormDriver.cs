using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obletro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obletro.Tests
{
    /// <summary>
    /// Runs Form1 on a copy of the shipped database, reaching its private handlers the way the
    /// layout wires them.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public readonly Form1 Form;
        public readonly string Dir;

        public FormDriver(bool show = true)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            Dir = Path.Combine(Path.GetTempPath(), "obletro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseBelvarex.db"), Path.Combine(Dir, "DatabaseBelvarex.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", Dir);
            Form = new Form1();
            if (show)
            {
                Form.Show();
            }
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        /// <summary>
        /// Raises a control's own event (Click, DoubleClick, MouseDown...), as a user's action does.
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public void Click(string control)
        {
            Raise(Get<Control>(control), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Clicks a value button, then picks the item in the list it opens.
        /// </summary>
        public void Choose(string button, object item)
        {
            Control control = Get<Control>(button);
            Raise(control, control is Label ? "OnMouseClick" : "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            ListBox list = (ListBox)Get<Form>("select").Controls[0];
            list.SelectedItem = item;
            Raise(list, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Enters a contact-lens prescription in one eye's In buttons.
        /// </summary>
        public void EnterLens(string eye, string sfero, string cilindro, int asse)
        {
            Choose("btnSferoIn" + eye, sfero);
            Choose("btnCilindroIn" + eye, cilindro);
            Choose("btnAsseIn" + eye, asse);
        }

        /// <summary>
        /// Runs an action that opens a modal window, calling answer from the window's own message
        /// loop until it returns true.
        /// </summary>
        public static void Modal(Action action, Func<bool> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (answer())
                {
                    timer.Stop();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        /// <summary>
        /// Answers the modal popup that the action opens with the given handler.
        /// </summary>
        public void AnswerPopup(string handler, Action action)
        {
            Modal(action, () =>
            {
                Form popup = Get<Form>("msgForm");
                if (popup == null || !popup.Visible)
                {
                    return false;
                }
                Call(handler, popup, EventArgs.Empty);
                return true;
            });
        }

        public string[] Fin(string eye)
        {
            return new[] { Text("sferoFin" + eye), Text("cilindroFin" + eye), Text("asseFin" + eye) };
        }

        /// <summary>
        /// Prints printDocument1 to a PostScript file through the system's printer and returns
        /// the page's text.
        /// </summary>
        public string PrintPage()
        {
            string file = Path.Combine(Dir, "page.ps");
            System.Drawing.Printing.PrintDocument document = Get<System.Drawing.Printing.PrintDocument>("printDocument1");
            document.PrinterSettings.PrintToFile = true;
            document.PrinterSettings.PrintFileName = file;
            document.PrintController = new System.Drawing.Printing.StandardPrintController();
            document.Print();
            System.Diagnostics.Process ps2ascii = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ps2ascii", file) { UseShellExecute = false, RedirectStandardOutput = true });
            string text = ps2ascii.StandardOutput.ReadToEnd();
            ps2ascii.WaitForExit();
            return text;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            Directory.Delete(Dir, true);
        }
    }
}
