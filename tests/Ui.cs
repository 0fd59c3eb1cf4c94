using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SecureDataEraser;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, as the program does, and answers the
    /// dialogs that the program opens: each modal form is recorded and closed with the result that
    /// Answer gives it (Cancel when Answer is null).
    /// </summary>
    static class Ui
    {
        private static Control marshal;
        public static Func<Form, DialogResult> Answer;
        public static readonly List<string> Dialogs = new List<string>();

        static Ui()
        {
            CommonLibrary.IniFile.SetPath("english.lng");
            new SecureDataEraser.Settings.Settings().Load();
            SecureDataEraser.Settings.Settings.settings.ShowSplash = false;
            // The thread touches no static of this class: it would wait for this constructor.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread ui = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            marshal = control;
            Thread closer = new Thread(CloseDialogs);
            closer.IsBackground = true;
            closer.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            marshal.Invoke(new MethodInvoker(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
                throw new TargetInvocationException(error);
        }

        public static T Get<T>(Func<T> f)
        {
            T result = default(T);
            Run(() => result = f());
            return result;
        }

        /// <summary>
        /// The text of a dialog: a message box's message, or a form's caption.
        /// </summary>
        public static string TextOf(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return message != null ? (string)message.GetValue(form) : form.Text;
        }

        private static void CloseDialogs()
        {
            HashSet<Form> seen = new HashSet<Form>();
            while (true)
            {
                Thread.Sleep(50);
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Modal || !form.Visible || seen.Contains(form))
                        continue;
                    seen.Add(form);
                    form.BeginInvoke(new MethodInvoker(() =>
                    {
                        lock (Dialogs)
                            Dialogs.Add(form.GetType().Name + ": " + TextOf(form));
                        form.DialogResult = Answer == null ? DialogResult.Cancel : Answer(form);
                    }));
                }
            }
        }

        /// <summary>
        /// The main form, made and shown on the UI thread when there is none.
        /// </summary>
        public static frmMain Main()
        {
            return Get(() =>
            {
                if (frmMain.myForm == null || frmMain.myForm.IsDisposed || frmMain.myForm.InvokeRequired)
                    new frmMain().Show();
                return frmMain.myForm;
            });
        }

        /// <summary>
        /// Waits until the condition holds on the UI thread, at most the given seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Get(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }
    }
}
