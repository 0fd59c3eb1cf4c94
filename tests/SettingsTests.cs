/*
 * Covers the settings kept under Constants.myKey\Settings in the current user's registry, the
 * IniFile reader for language files, and the frmSettings dialog. SavedValues snapshots every value
 * of that key, and RestoreValues writes the snapshot back, deleting any values added since. Each
 * test snapshots before changing anything and restores in finally, together with the shared
 * Settings.settings instance, which Load replaces. Field reaches a form's private controls by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonLibrary;
using Microsoft.Win32;
using SecureDataEraser.Settings;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings in the registry, the language file and the settings dialog.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// The values of the registry key that holds the settings, to put back after a test.
        /// </summary>
        internal static Dictionary<string, object> SavedValues()
        {
            // CreateSubKey opens the key or creates it, so on a clean machine the snapshot is just
            // empty.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.myKey + "\\Settings"))
                return key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
        }

        internal static void RestoreValues(Dictionary<string, object> values)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.myKey + "\\Settings"))
            {
                // Extra values are removed first. For a snapshot {A, B} and a key now holding {A,
                // B, C}, C is deleted and A and B are rewritten.
                foreach (string name in key.GetValueNames().Where(n => !values.ContainsKey(n)))
                    key.DeleteValue(name);
                foreach (KeyValuePair<string, object> value in values)
                    key.SetValue(value.Key, value.Value);
            }
        }

        private static T Field<T>(object form, string name)
        {
            // Only non-public instance fields are searched. A public field or a wrong name gives
            // null from GetField.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void SettingsSurviveSaveAndLoadAndAMissingValueTakesItsDefault()
        {
            Settings current = Settings.settings;
            Dictionary<string, object> values = SavedValues();
            try
            {
                Settings saved = new Settings();
                saved.pLanguage = "test.lng";
                saved.ShowSplash = false;
                saved.ConfirmShutDown = false;
                saved.IsFirstStart = false;
                saved.Save();
                // Removing one saved value shows what Load does with a missing name. The assertion
                // below expects ConfirmShutDown to come back true.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Constants.myKey + "\\Settings", true))
                    key.DeleteValue("ConfirmShutDown");

                Settings loaded = new Settings();
                // As Ui's static constructor relies on, Load makes this instance the shared
                // Settings.settings. That is why the finally block puts the previous instance
                // back.
                loaded.Load();

                Assert.Equal("test.lng", loaded.pLanguage);
                Assert.False(loaded.ShowSplash);
                Assert.False(loaded.IsFirstStart);
                Assert.True(loaded.ConfirmShutDown);
            }
            finally
            {
                Settings.settings = current;
                RestoreValues(values);
            }
        }

        [Fact]
        public void APresentLanguageKeyIsReadAndAMissingOneFallsBackToTheDefault()
        {
            IniFile.SetPath("english.lng");
            // The expected value is read straight from the file under the startup path, bypassing
            // IniFile.
            string line = File.ReadAllLines(Path.Combine(Application.StartupPath, "Languages", "english.lng"))
                .First(l => l.StartsWith("btnPrefCancel="));

            // The default "wrong" can only be returned if the key is missing, so equality proves
            // the value came from the file.
            Assert.Equal(line.Substring("btnPrefCancel=".Length), IniFile.IniReadValue("Preferences", "btnPrefCancel", "wrong"));
            Assert.Equal("default", IniFile.IniReadValue("Preferences", "noSuchKey", "default"));
            // The key belongs to [Preferences], not to the first section.
            Assert.Equal("default", IniFile.IniReadValue("Main", "btnPrefCancel", "default"));
        }

        [Fact]
        public void TheDialogsOkStoresSplashAndLanguageAndCancelDoesNot()
        {
            // Ui sets Settings.settings up as the program does.
            Ui.Run(() => { });
            Settings current = Settings.settings;
            bool splash = current.ShowSplash;
            string language = current.pLanguage;
            Dictionary<string, object> values = SavedValues();
            string testLanguage = Path.Combine(Application.StartupPath + "/Languages", "test.lng");
            // The file must exist in the Languages folder for the test to select it. It is deleted
            // in finally.
            File.WriteAllText(testLanguage, "[Main]\r\n");
            try
            {
                current.ShowSplash = false;
                current.pLanguage = "english.lng";
                // Splash off and English, saved, form the baseline that each button is compared
                // against.
                current.Save();
                // Cancel runs first. If OK ran first, the saved state would already be test.lng,
                // and the Cancel check expecting english.lng would fail.
                foreach (string button in new[] { "btnCancel", "btnOK" })
                {
                    Ui.Answer = form =>
                    {
                        Field<CheckBox>(form, "chkSplash").Checked = true;
                        Field<ComboBox>(form, "cmbLang").SelectedItem = "test.lng";
                        // The dialog's own button sets its DialogResult, which is returned as Ui's
                        // answer, so ShowDialog ends the way that button ends it.
                        Field<Button>(form, button).PerformClick();
                        return form.DialogResult;
                    };
                    Ui.Run(() => new frmSettings().ShowDialog());

                    Settings loaded = new Settings();
                    loaded.Load();
                    // Load has just replaced the shared instance, so current is put back before it
                    // is inspected.
                    Settings.settings = current;
                    bool ok = button == "btnOK";
                    // OK must change both the in-memory settings and the registry. Cancel must
                    // change neither.
                    Assert.Equal(ok, current.ShowSplash);
                    Assert.Equal(ok ? "test.lng" : "english.lng", current.pLanguage);
                    Assert.Equal(ok, loaded.ShowSplash);
                    Assert.Equal(ok ? "test.lng" : "english.lng", loaded.pLanguage);
                }
            }
            finally
            {
                Ui.Answer = null;
                Settings.settings = current;
                current.ShowSplash = splash;
                current.pLanguage = language;
                RestoreValues(values);
                File.Delete(testLanguage);
            }
        }
    }
}
