/*
 * Sets up the settings dialog and writes its choices back to the shared Settings.settings object.
 * The constructor first builds the controls, then puts the localized captions over the designer
 * defaults, shows the stored values and fills the language list from the language folder. The OK
 * handler copies the controls back into Settings.settings and saves, and the button's DialogResult
 * then closes the dialog. Help opens the help file beside the executable.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SecureDataEraser.Language;

namespace SecureDataEraser.Settings
{
    /// <summary>
    /// The settings dialog: splash screen, shutdown confirmation and interface language. OK stores
    /// the choices in Settings.settings and saves them; Cancel leaves them as they were.
    /// </summary>
    public class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();

            // These assignments must follow InitializeComponent, which sets the English designer
            // captions that these lines replace.
            this.Text = LanguageText.txtPrefCap;
            tbComm.Text = LanguageText.tbComm;
            tbConf.Text = LanguageText.tbConf;
            tbLang.Text = LanguageText.tbLang;
            chkSplash.Text = LanguageText.txtPrefSplash;
            chkClose.Text = LanguageText.txtPrefClose;
            lblIL.Text = LanguageText.txtPrefIL;
            lblNote.Text = LanguageText.txtPrefNOTE;
            lblMore.Text = LanguageText.txtPrefMore;
            btnOK.Text = LanguageText.btnPrefOK;
            btnCancel.Text = LanguageText.btnPrefCancel;
            btnHelp.Text = LanguageText.btnPrefHelp;

            // The boxes start from the stored values, so pressing OK without touching them saves
            // the same values again.
            chkSplash.Checked = Settings.settings.ShowSplash;
            chkClose.Checked = Settings.settings.ConfirmShutDown;

            // The language files beside the exe; the one in use is selected. A missing folder
            // leaves the list empty.
            try
            {
                foreach (string file in Directory.GetFiles(Application.StartupPath + Constants.LanguagePath, "*.lng"))
                {
                    string name = Path.GetFileName(file);
                    cmbLang.Items.Add(name);
                    // The match ignores case, so a stored "english.lng" selects a file named
                    // "English.lng". If no file matches, nothing is selected.
                    if (String.Compare(name, Settings.settings.pLanguage, true) == 0)
                        cmbLang.SelectedIndex = cmbLang.Items.Count - 1;
                }
            }
            catch { }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.settings.ShowSplash = chkSplash.Checked;
            Settings.settings.ConfirmShutDown = chkClose.Checked;
            // SelectedItem is null when the folder held no .lng files or none matched the stored
            // name, and the stored language is then kept.
            if (cmbLang.SelectedItem != null)
                Settings.settings.pLanguage = (string)cmbLang.SelectedItem;
            // Save runs before the dialog closes with DialogResult.OK, so the caller finds the new
            // values already stored.
            Settings.settings.Save();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The path is the executable's folder plus a backslash plus Settings.HelpFile, handed
            // to Utils.SafeProcessStart.
            Utils.SafeProcessStart(Application.StartupPath + "\\" + Settings.HelpFile);
        }

        #region Winform Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tbComm = new System.Windows.Forms.TabPage();
            this.chkSplash = new System.Windows.Forms.CheckBox();
            this.tbConf = new System.Windows.Forms.TabPage();
            this.chkClose = new System.Windows.Forms.CheckBox();
            this.tbLang = new System.Windows.Forms.TabPage();
            this.lblIL = new System.Windows.Forms.Label();
            this.cmbLang = new System.Windows.Forms.ComboBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblMore = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tbComm.SuspendLayout();
            this.tbConf.SuspendLayout();
            this.tbLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbComm);
            this.tabControl.Controls.Add(this.tbConf);
            this.tabControl.Controls.Add(this.tbLang);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(376, 190);
            this.tabControl.TabIndex = 0;
            // 
            // tbComm
            // 
            this.tbComm.Controls.Add(this.chkSplash);
            this.tbComm.Location = new System.Drawing.Point(4, 22);
            this.tbComm.Name = "tbComm";
            this.tbComm.Padding = new System.Windows.Forms.Padding(3);
            this.tbComm.Size = new System.Drawing.Size(368, 164);
            this.tbComm.TabIndex = 0;
            this.tbComm.Text = "General settings";
            this.tbComm.UseVisualStyleBackColor = true;
            // 
            // chkSplash
            // 
            this.chkSplash.AutoSize = true;
            this.chkSplash.Location = new System.Drawing.Point(15, 20);
            this.chkSplash.Name = "chkSplash";
            this.chkSplash.Size = new System.Drawing.Size(119, 17);
            this.chkSplash.TabIndex = 0;
            this.chkSplash.Text = "Show splash screen";
            this.chkSplash.UseVisualStyleBackColor = true;
            // 
            // tbConf
            // 
            this.tbConf.Controls.Add(this.chkClose);
            this.tbConf.Location = new System.Drawing.Point(4, 22);
            this.tbConf.Name = "tbConf";
            this.tbConf.Padding = new System.Windows.Forms.Padding(3);
            this.tbConf.Size = new System.Drawing.Size(368, 164);
            this.tbConf.TabIndex = 1;
            this.tbConf.Text = "Confirmations";
            this.tbConf.UseVisualStyleBackColor = true;
            // 
            // chkClose
            // 
            this.chkClose.AutoSize = true;
            this.chkClose.Location = new System.Drawing.Point(15, 20);
            this.chkClose.Name = "chkClose";
            this.chkClose.Size = new System.Drawing.Size(171, 17);
            this.chkClose.TabIndex = 0;
            this.chkClose.Text = "Confirm application shutdown";
            this.chkClose.UseVisualStyleBackColor = true;
            // 
            // tbLang
            // 
            this.tbLang.Controls.Add(this.lblIL);
            this.tbLang.Controls.Add(this.cmbLang);
            this.tbLang.Controls.Add(this.lblNote);
            this.tbLang.Controls.Add(this.lblMore);
            this.tbLang.Location = new System.Drawing.Point(4, 22);
            this.tbLang.Name = "tbLang";
            this.tbLang.Padding = new System.Windows.Forms.Padding(3);
            this.tbLang.Size = new System.Drawing.Size(368, 164);
            this.tbLang.TabIndex = 2;
            this.tbLang.Text = "Interface language";
            this.tbLang.UseVisualStyleBackColor = true;
            // 
            // lblIL
            // 
            this.lblIL.AutoSize = true;
            this.lblIL.Location = new System.Drawing.Point(12, 15);
            this.lblIL.Name = "lblIL";
            this.lblIL.Size = new System.Drawing.Size(102, 13);
            this.lblIL.TabIndex = 0;
            this.lblIL.Text = "Interface language:";
            // 
            // cmbLang
            // 
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLang.Location = new System.Drawing.Point(15, 33);
            this.cmbLang.Name = "cmbLang";
            this.cmbLang.Size = new System.Drawing.Size(335, 21);
            this.cmbLang.TabIndex = 1;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 70);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(340, 32);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "NOTE: After you change the interface language, the program must be restarted.";
            // 
            // lblMore
            // 
            this.lblMore.Location = new System.Drawing.Point(12, 108);
            this.lblMore.Name = "lblMore";
            this.lblMore.Size = new System.Drawing.Size(340, 32);
            this.lblMore.TabIndex = 3;
            this.lblMore.Text = "Please press F1 for more information about localizing your copy of the program.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(151, 212);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(313, 212);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "&Help (F1)";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 247);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.tabControl.ResumeLayout(false);
            this.tbComm.ResumeLayout(false);
            this.tbComm.PerformLayout();
            this.tbConf.ResumeLayout(false);
            this.tbConf.PerformLayout();
            this.tbLang.ResumeLayout(false);
            this.tbLang.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Winform Designer variables

        private IContainer components;
        public TabControl tabControl;
        private TabPage tbComm;
        private TabPage tbConf;
        private TabPage tbLang;
        private CheckBox chkSplash;
        private CheckBox chkClose;
        private Label lblIL;
        private ComboBox cmbLang;
        private Label lblNote;
        private Label lblMore;
        private Button btnOK;
        private Button btnCancel;
        private Button btnHelp;

        #endregion
    }
}
