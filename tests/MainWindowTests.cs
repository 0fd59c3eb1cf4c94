/*
 * Exercises the main form on the UI thread that Ui owns. Tests either start the real entry point
 * or reuse Ui.Main's form. They act through Ui.Run, read state back through Ui.Get, and check the
 * dialogs that Ui recorded in Ui.Dialogs and answered through Ui.Answer. Pages and Click are
 * shared with RegistrationTests. Because the form, Ui.Answer and Settings.settings are shared
 * across tests, each test that changes them puts them back in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SecureDataEraser;
using SecureDataEraser.Language;
using SecureDataEraser.Settings;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The indexes of the wizard pages that are shown.
        /// </summary>
        internal static int[] Pages(frmMain main)
        {
            // Tests compare this against exact arrays: if only tab 8 is Visible, the result is
            // {8}.
            return Enumerable.Range(0, main.wizard.TabPages.Count).Where(i => main.wizard.TabPages[i].Visible).ToArray();
        }

        internal static void Click(object owner, string name)
        {
            // The field may be public or non-public. An unknown name makes GetField return null,
            // which then fails in GetValue.
            object control = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
            // PerformClick is looked up on the runtime type, so this works for any control that
            // has it.
            control.GetType().GetMethod("PerformClick").Invoke(control, null);
        }

        [Fact]
        public void FirstStartAsksTheLanguageThenShowsTheWelcomePageBehindTheLicenceCheck()
        {
            // Removing the Settings subtree makes the program see a first start. Passing false
            // means a missing key is no error.
            Constants.masterKey.DeleteSubKeyTree("Settings", false);
            lock (Ui.Dialogs)
                Ui.Dialogs.Clear();
            Ui.Answer = f => DialogResult.OK;
            // Remembering the old form makes the wait below succeed only once the entry point has
            // made a new one.
            frmMain before = frmMain.myForm;
            ManualResetEvent ended = new ManualResetEvent(false);
            // The program runs on the tests' UI thread, its Application.Run inside that thread's loop.
            Ui.Begin(() =>
            {
                // The entry point blocks in its own Application.Run until the form closes, so it
                // is started with Begin rather than Run. The event is set even if it throws.
                try { typeof(frmMain).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
                finally { ended.Set(); }
            });
            try
            {
                Assert.True(Ui.WaitFor(() => frmMain.myForm != before && frmMain.myForm != null && frmMain.myForm.IsHandleCreated
                    && Pages(frmMain.myForm).SequenceEqual(new[] { 0 }), 30));
                frmMain main = frmMain.myForm;

                // Only the form type name before the colon is compared, so this checks the dialogs
                // and their order, not their texts.
                Assert.Equal(new[] { "LangForm", "SplashForm", "Trial" }, Ui.Dialogs.Select(d => d.Split(':')[0]));
                Assert.Equal(regType.trial, WiperLib.regtype);
                Assert.Equal(Constants.ProgrammName, Ui.Get(() => main.Text));
                Assert.Equal(LanguageText.txtStWelWelcome, Ui.Get(() => main.stepWelcome.Controls.Find("lblWelcome", true)[0].Text));
                Assert.False(Ui.Get(() => main.btnBack.Enabled));
                // The first start writes both values as strings into the Settings key that was
                // deleted above.
                Assert.Equal("False", Constants.masterKey.OpenSubKey("Settings").GetValue("IsFirstStart"));
                Assert.Equal("english.lng", Constants.masterKey.OpenSubKey("Settings").GetValue("pLanguage"));

                // With the settings deleted, ConfirmShutDown loads as true, so closing asks. The
                // OK answer accepts, the entry point returns, and ended is set.
                Ui.Run(main.Close);
                Assert.True(ended.WaitOne(10000));
            }
            finally
            {
                Ui.Answer = null;
                // The first start loaded settings that showed the splash. Turning it off keeps
                // later forms from opening a SplashForm.
                Settings.settings.ShowSplash = false;
            }
        }

        [Fact]
        public void TheWizardShowsOnlyTheStepsPageAndSetsBackAndNextForAFilesRun()
        {
            frmMain main = Ui.Main();
            // Forcing trial makes the Files choice open the Trial dialog, which Ui answers Cancel
            // because Answer is null.
            WiperLib.regtype = regType.trial;
            Ui.Run(() => main.step = 0);
            Assert.Equal(new[] { 0 }, Ui.Get(() => Pages(main)));
            Assert.Equal(new[] { false, true }, Ui.Get(() => new[] { main.btnBack.Enabled, main.btnNext.Enabled }));

            // Unregistered, "Wipe files" goes through the trial dialog to the registration page.
            Ui.Run(() => Click(main.stepWelcome, "cmlFiles"));
            // The step is 1 while the visible tab is 8, so step numbers and tab indexes are not
            // the same thing.
            Assert.Equal(1, Ui.Get(() => main.step));
            Assert.Equal(new[] { 8 }, Ui.Get(() => Pages(main)));
            Assert.Equal(new[] { true, true }, Ui.Get(() => new[] { main.btnBack.Enabled, main.btnNext.Enabled }));

            Ui.Run(() => main.btnNext.PerformClick());
            Assert.Equal(new[] { 1 }, Ui.Get(() => Pages(main)));
            Assert.True(Ui.Get(() => main.cntrlFiles.Visible && !main.cntrlDisk.Visible));
            // The drives load in the background; once they are in, nothing is ticked and Next stays off.
            Assert.True(Ui.WaitFor(() => SecureDataEraser.Step.StepSource.cntrlFiles.explorer.Model.Nodes.Count > 0));
            Assert.Equal(new[] { true, false }, Ui.Get(() => new[] { main.btnBack.Enabled, main.btnNext.Enabled }));

            // The step is raised directly, because Next is disabled while nothing is ticked.
            Ui.Run(() => main.step += 1);
            Assert.Equal(new[] { 2 }, Ui.Get(() => Pages(main)));
            Assert.Equal(new[] { true, true }, Ui.Get(() => new[] { main.btnBack.Enabled, main.btnNext.Enabled }));
            // Entering step 2 sets the current algorithm to the algoList entry indexed by
            // SelectedAlgo.
            Assert.Same(Algo.algoList[(int)Settings.SelectedAlgo], Algo.CurrentAlgoritm);

            // Returning to step 0 leaves the shared form on the welcome page for the tests that
            // follow.
            Ui.Run(() => main.step = 0);
        }

        [Fact]
        public void ClosingAsksOnlyWhenConfirmShutDownIsOn()
        {
            frmMain main = Ui.Main();
            lock (Ui.Dialogs)
                Ui.Dialogs.Clear();
            try
            {
                // Cancel on the confirmation keeps the form open.
                Ui.Answer = f => DialogResult.Cancel;
                Ui.Run(main.Close);
                Assert.False(Ui.Get(() => main.IsDisposed));
                // Exactly one dialog is recorded: the message box with the close-confirmation
                // text.
                Assert.Equal(new[] { "MessageBoxForm: " + LanguageText.txtMessageConfClose }, Ui.Dialogs);

                Settings.settings.ConfirmShutDown = false;
                // With confirmation off, the form closes and is disposed without a new dialog, so
                // the next Ui.Main builds a fresh form.
                Ui.Run(main.Close);
                Assert.True(Ui.Get(() => main.IsDisposed));
                Assert.Single(Ui.Dialogs);
            }
            finally
            {
                Ui.Answer = null;
                Settings.settings.ConfirmShutDown = true;
            }
        }

        [Fact]
        public void TheMenusAboutBoxShowsTheVersion()
        {
            frmMain main = Ui.Main();
            string texts = null;
            Ui.Answer = f =>
            {
                // The text of every direct child control is captured before the dialog is
                // accepted.
                texts = string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text));
                return DialogResult.OK;
            };
            try
            {
                // mAout is the name of the menu item's field on the form.
                Ui.Run(() => Click(main, "mAout"));
                Assert.Contains(Utils.GetVersion(), texts);
                Assert.Contains(LanguageText.txtAboutCaption, Ui.Dialogs.Last());
            }
            finally
            {
                Ui.Answer = null;
            }
        }
    }
}
