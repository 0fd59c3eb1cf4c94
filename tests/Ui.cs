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
    /// Answer gives it (Cancel when Answer is null). Every form is made on this thread: Mono's
    /// WinForms shares one X connection among the threads of the process.
    /// </summary>
    static class Ui
    {
        private static Control marshal;
        private static bool ending;
        public static Func<Form, DialogResult> Answer;
        public static readonly List<string> Dialogs = new List<string>();

        static Ui()
        {
            CommonLibrary.IniFile.SetPath("english.lng");
            new SecureDataEraser.Settings.Settings().Load();
            SecureDataEraser.Settings.Settings.settings.ShowSplash = false;
            // Until ready is set, the thread touches no static of this class: it would wait for this constructor.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread ui = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                closer.Interval = 50;
                closer.Tick += CloseDialogs;
                closer.Start();
                ready.Set();
                // The end of Program.Main's Application.Run ends this loop as well, and leaves the
                // thread a plain SynchronizationContext, which would run the completion of a
                // BackgroundWorker on the thread pool.
                while (!ending)
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    Application.Run();
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            marshal = control;
            // The runner unloads this AppDomain at the end: the loop ends first, so that nothing
            // paints or waits on X while the unload aborts threads and finalizes GDI+ objects.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                Begin(() => { ending = true; Application.ExitThread(); });
                ui.Join(10000);
            };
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

        /// <summary>
        /// Starts the action on the UI thread without waiting for it.
        /// </summary>
        public static void Begin(Action action)
        {
            marshal.BeginInvoke(action);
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

        private static readonly HashSet<Form> seen = new HashSet<Form>();

        private static void CloseDialogs(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The main form, made and shown on the UI thread when there is none.
        /// </summary>
        public static frmMain Main()
        {
            return Get(() =>
            {
                if (frmMain.myForm == null || frmMain.myForm.IsDisposed)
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
