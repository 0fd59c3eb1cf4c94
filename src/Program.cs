/*
 * Starts the Windows Forms app: reads the command line, loads settings, asks for a language on
 * first start, points IniFile at that language and opens the main form unless FatalError reports a
 * fatal error.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using SecureDataEraser.Settings;


namespace SecureDataEraser
{
    static class Program
    {
        public static Boolean ShowR = true;
        [STAThread]
        static void Main(string[] args)
        {
            // Only an exact first argument of -edt clears ShowR; other arguments are ignored.
            if (args != null)
                if (args.Length > 0)
                    if (args[0] == "-edt")
                        ShowR = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Settings.Settings().Load();
            if (Settings.Settings.settings.IsFirstStart)
            {
                LangForm frmLang = new LangForm(Constants.mylink, Constants.ProgrammName, Utils.GetVersionLang(), true, "SecureDataEraser.chm");
                frmLang.ShowDialog();
                Settings.Settings.settings.pLanguage = frmLang.SelectedLanguage;
                // Clearing the flag and saving means the language dialog appears only on the first
                // start.
                Settings.Settings.settings.IsFirstStart = false;
                Settings.Settings.settings.Save();
            }

            IniFile.SetPath(Settings.Settings.settings.pLanguage);
            FatalError fe = new FatalError(Constants.ProgrammName);
            if (!FatalError.fatalerror)
                Application.Run(new frmMain());

        }
    }
}
