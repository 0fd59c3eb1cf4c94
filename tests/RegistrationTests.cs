/*
 * Checks that an unregistered copy stays in trial. The licence check fails and leaves the
 * unregistered values. A key entered through either the Enter Code dialog or the wizard's
 * registration page is sent and refused. The disk and free-space choices stop at the Trial dialog.
 * Each key entry is preceded by writing the request file, and the file's disappearance afterwards
 * is taken as proof that the request was sent.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SecureDataEraser;
using SecureDataEraser.Language;
using SecureDataEraser.Registration;
using Xunit;

namespace Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Both key-entry checks write "none" here first, so that only the request's removal can
        /// make the file vanish.
        /// </summary>
        private static readonly string request = Path.Combine(Path.GetTempPath(), "server_up.temp");

        [Fact]
        public void TheLicenceCheckRefusesAndLeavesTheCopyUnregistered()
        {
            frmMain main = Ui.Main();

            // proverka belongs to the form, so it runs on the UI thread. It is expected to return
            // false.
            Assert.False(Ui.Get(() => main.proverka()));
            Assert.Equal(regType.trial, WiperLib.regtype);
            Assert.False(SecureDataEraser.Settings.Settings.NORREMEXRegistred);
            Assert.Equal("Unregistred", SecureDataEraser.Settings.Settings.RegName);
        }

        [Fact]
        public void AnEnteredKeyReachesTheServerAndIsRefused()
        {
            frmMain main = Ui.Main();
            lock (Ui.Dialogs)
                Ui.Dialogs.Clear();
            // OK dismisses the error message box that each refused key brings up.
            Ui.Answer = f => DialogResult.OK;
            try
            {
                // Menu > Enter Code. The server deletes the request it has read.
                File.WriteAllText(request, "none");
                Ui.Run(() =>
                {
                    frmNewRegistration dialog = new frmNewRegistration();
                    // The dialog is shown modeless, so Ui's closer, which handles only modal
                    // forms, leaves it for the test to fill and press.
                    dialog.Show(main);
                    dialog.Controls.Find("txtKey", true)[0].Text = "KEY-1234";
                    MainWindowTests.Click(dialog, "btnOK");
                    dialog.Close();
                });
                Assert.False(File.Exists(request));
                // The wizard's registration page, step 1 of an unregistered copy.
                File.WriteAllText(request, "none");
                Ui.Run(() =>
                {
                    // On an unregistered copy, step 1 shows the registration page.
                    main.step = 1;
                    main.cntrlRegister.Controls.Find("richTextBox1", true)[0].Text = "KEY-5678";
                    ((Button)main.cntrlRegister.Controls.Find("buttonEnter", true)[0]).PerformClick();
                });

                Assert.False(File.Exists(request));
                // One error is expected per entry, two in all. Cutting at ": " drops the form type
                // name from each record.
                Assert.Equal(new[] { LanguageText.Registration_RegError, LanguageText.Registration_RegError },
                    Ui.Dialogs.Select(d => d.Substring(d.IndexOf(": ") + 2)));
                Assert.Equal(regType.trial, WiperLib.regtype);
            }
            finally
            {
                Ui.Answer = null;
                // The key text is cleared and step 0 restored so that other tests find the wizard
                // as they expect.
                Ui.Run(() =>
                {
                    main.cntrlRegister.Controls.Find("richTextBox1", true)[0].Text = "";
                    main.step = 0;
                });
            }
        }

        [Fact]
        public void UnregisteredDiskAndSpaceWipesStayOnTheWelcomePage()
        {
            frmMain main = Ui.Main();
            Ui.Run(() => main.step = 0);
            lock (Ui.Dialogs)
                Ui.Dialogs.Clear();

            // Answer is null here, so both Trial dialogs are cancelled and the wizard never leaves
            // step 0.
            Ui.Run(() => MainWindowTests.Click(main.stepWelcome, "cmlDisk"));
            Ui.Run(() => MainWindowTests.Click(main.stepWelcome, "cmlSpace"));

            Assert.Equal(new[] { "Trial", "Trial" }, Ui.Dialogs.Select(d => d.Split(':')[0]));
            Assert.Equal(0, Ui.Get(() => main.step));
            Assert.Equal(new[] { 0 }, Ui.Get(() => MainWindowTests.Pages(main)));
        }
    }
}
