// Stand-in for the outside library CommonLibrary: the language dialog. It lists the *.lng files in
// Languages/ beside the exe, the current language file (or english.lng) selected; OK keeps the choice
// in SelectedLanguage.
using System;
using System.IO;
using System.Windows.Forms;

namespace CommonLibrary
{
    public partial class LangForm : Form
    {
        private readonly string link;
        private string selectedLanguage;

        public LangForm(string link, string programName, string version, bool firstStart, string helpFile)
        {
            InitializeComponent();
            this.link = link;
            this.Text = programName;
            this.lblProgram.Text = programName + " " + version;
            this.lnkSite.Text = link;
            foreach (string file in Directory.GetFiles(Path.Combine(Application.StartupPath, "Languages"), "*.lng"))
                this.lstLanguages.Items.Add(Path.GetFileName(file));
            selectedLanguage = IniFile.languageFile ?? "english.lng";
            this.lstLanguages.SelectedIndex = this.lstLanguages.Items.IndexOf(selectedLanguage);
        }

        /// <summary>
        /// The chosen language file's name, e.g. "english.lng".
        /// </summary>
        public string SelectedLanguage
        {
            get { return selectedLanguage; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.lstLanguages.SelectedItem != null)
                selectedLanguage = (string)this.lstLanguages.SelectedItem;
        }

        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SafeProcStart.Start("http://" + link);
        }
    }
}
