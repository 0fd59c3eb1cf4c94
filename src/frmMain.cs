/*
 * Main wizard window of the eraser program: a tab control with its tab strip hidden holds nine
 * step pages, and the Next and Back buttons move between them through the `step` property. The
 * `step` setter hands the current step, the requested step and the static `mode` to
 * `WizardStep.StepWizard`, and stores whatever that returns. On load, the Load handler runs first.
 * It calls `proverka`, which starts an external `server.exe`, reads the registration reply it
 * leaves in a temp file, and sets `WiperLib.regtype`. The handler then shows either a trial dialog
 * or the registered name. After that, a background worker downloads an update descriptor, and its
 * completion handler may show a new-version form and a promo page that `webTime` polls until it
 * has loaded. The static `myForm` and `mode` let other code reach this window and the chosen wipe
 * mode.
 */
namespace SecureDataEraser
{
    using About;
    using CommonLibrary;
    using NORREMEXReklama;
    using Guinea;
    using Microsoft.Win32;
    using My.Controls;
    using Registration;
    using SecureDataEraser.Language;
    using SecureDataEraser.Settings;
    using SecureDataEraser.Splash;
    using SecureDataEraser.Step;
    using SecureDataEraser.Step.StepAlgorithm;
    using SecureDataEraser.Step.StepConfirm;
    using SecureDataEraser.Step.StepFilesPreview;
    using SecureDataEraser.Step.StepFinish;
    using SecureDataEraser.Step.StepFormatDrive;
    using SecureDataEraser.Step.StepProcessing;
    using SecureDataEraser.Step.StepRegister;
    using SecureDataEraser.Step.StepSource;
    using SecureDataEraser.Step.StepWelcome;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Hosts the step controls and owns the cleanup of the wiper library and the file-preview
    /// worker when the window closes.
    /// </summary>
    public class frmMain : Form
    {
        private IContainer components = null;
        private ContextMenuStrip myMenu;
        private Panel pnlControl;
        private Label separator_bottom;
        private Button btnHelp;
        private Button btnClose;
        private Button btnMenu;
        private Panel pnlLeftSplash;
        private Splash.leftSplash leftSplash1;

        /// <summary>
        /// Assigned in the constructor, so it refers to the most recently constructed window.
        /// </summary>
        public static frmMain myForm = null;

        private NORREMEXReklama.web weB;
        /// <summary>
        /// Current wizard step; it changes only through the `step` setter.
        /// </summary>
        private int _step = 0;

        public int step
        {
            get
            {
                return _step;
            }
            // The stored step is whatever `StepWizard` returns for (old step, requested step,
            // mode), not necessarily the requested value.
            set
            {
                _step = SecureDataEraser.Step.WizardStep.StepWizard(_step, value, mode);
            }
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 of the static field `f` is not a member
        /// until something assigns `mode`.
        /// </summary>
        public enum Mode
        {
            Files = 1,
            Disk = 2,
            Space = 3
        }

        /// <summary>
        /// Static, so every instance and the `step` setter share one mode.
        /// </summary>
        private static Mode f;

        public static Mode mode
        {
            get { return frmMain.f; }
            set { frmMain.f = value; }
        }

        /// <summary>
        /// Taken from the clock when the form is constructed. `proverka` passes it to `server.exe`
        /// and accepts a reply only if the reply echoes the same number back.
        /// </summary>
        public long rndcode = System.DateTime.Now.Ticks;

        public frmMain()
        {
            frmMain.myForm = this;
            this.InitializeComponent();
        }

        /// <summary>
        /// `base.OnLoad` raises `Load`, so `frmMain_Load`, including its modal splash and trial
        /// dialogs, finishes before the update-check worker starts.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_new_version_DoWork);
            bw.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(bw_new_version_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread. If `DoWork` threw (for example, the download failed), `e.Error`
        /// is set and both the update notice and the promo page are skipped without any message.
        /// </summary>
        private void bw_new_version_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (e.Result is UpdateInfo)
                {
                    UpdateInfo result = e.Result as UpdateInfo;
                    frmNewVersion frm = new frmNewVersion(result);
                    frm.Show(this);
                }

                // The promo page loads into a hidden form, and `webTime` shows that form only once
                // loading completes.
                if (!SecureDataEraser.Settings.Settings.NORREMEXRegistred && (Program.ShowR))
                {
                    weB = new web();
                    weB.webBrowser1.Url = new System.Uri(string.Format("http://www.vendor.example/all/?Product=FE&Language={0}", SecureDataEraser.Settings.Settings.settings.pLanguage));
                    webTime.Start();
                }
            }
        }

        /// <summary>
        /// With `XmlResolver` set to null, the loader resolves no external DTDs or entities
        /// referenced by the downloaded document.
        /// </summary>
        private void bw_new_version_DoWork(object sender, DoWorkEventArgs e)
        {
            UpdateInfo ui = new UpdateInfo();

            string month = string.Empty;
            string day = string.Empty;
            string year = string.Empty;

            XmlDocument xmlD = new XmlDocument();
            xmlD.XmlResolver = null;
            xmlD.Load("https://www.vendor.example/pads/securedataeraser.xml");

            XmlElement xRoot = xmlD.DocumentElement;
            XmlNodeList xnList = xRoot.SelectNodes("Program_Info");
            // If several `Program_Info` elements exist, values from later ones overwrite earlier
            // ones.
            foreach (XmlNode xn in xnList)
            {
                foreach (XmlElement xe in xn.ChildNodes)
                {
                    if (xe.Name == "Program_Version")
                    {
                        ui.Version = xe.InnerText;
                    }
                    if (xe.Name == "Program_Release_Month")
                    {
                        month = xe.InnerText;
                    }
                    if (xe.Name == "Program_Release_Day")
                    {
                        day = xe.InnerText;
                    }
                    if (xe.Name == "Program_Release_Year")
                    {
                        year = xe.InnerText;
                    }
                }
            }
            // Parts that are not found stay empty, so with no release elements the date becomes
            // "..".
            ui.Date = day + "." + month + "." + year;

            xnList = xRoot.SelectNodes("Web_Info/Application_URLs");
            foreach (XmlNode xn in xnList)
            {
                foreach (XmlElement xe in xn.ChildNodes)
                {
                    if (xe.Name == "Application_Info_URL") ui.URL = xe.InnerText;
                }
            }

            // `SkipUpdate` holds a version string. When the key is missing, `s` stays empty and no
            // version counts as skipped.
            RegistryKey sw5 = Registry.CurrentUser.OpenSubKey(Constants.myKey + "\\Settings\\");
            string s = string.Empty;
            if (sw5 != null)
            {
                s = System.Convert.ToString(sw5.GetValue("SkipUpdate"));
                sw5.Close();
            }

            // `new Version` throws on a null or malformed string (for example, when
            // `Program_Version` was absent). The empty catch then leaves `Result` null, so no
            // notice appears. Example: remote "2.1" against local "2.0.5" gives `a > b`, and the
            // notice is shown unless `SkipUpdate` is exactly "2.1". The skip check compares raw
            // strings, so "2.1.0" would not match "2.1".
            try
            {
                System.Version a = new System.Version(ui.Version);
                System.Version b = new System.Version(Utils.GetVersionShort());

                if ((a > b) && (ui.Version != s))
                {
                    e.Result = ui;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// `WiperLib` receives the window handle before anything else runs. `proverka` must run
        /// before the `regtype` test below, because `proverka` is what sets `regtype`.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            WiperLib.MainHandle = this.Handle;

            LoadLangText();
            if (SecureDataEraser.Settings.Settings.settings.ShowSplash) new SplashForm().ShowDialog();

            proverka();

            this.Text = Constants.ProgrammName;
            if (WiperLib.regtype != regType.reg)
            {
                Trial frm = new Trial();
                frm.ShowDialog(this);
            }
            else
            {
                SetRegStatus();
            }

            // Once the tabs are hidden, `resizeControl` widens or shifts the page controls by 50
            // pixels.
            wizard.ShowTab = false;

            resizeControl(wizard);

            step = 0;
            mode = Mode.Files;
        }

        /// <summary>
        /// Does nothing unless registered. Otherwise it drops the Enter Code item, the Order item
        /// and the separator before them from the menu, and puts the registered name in the title.
        /// </summary>
        public void SetRegStatus()
        {
            if (WiperLib.regtype == regType.reg)
            {
                myMenu.Items.Remove(mEnterCode);
                myMenu.Items.Remove(mOrder);
                myMenu.Items.Remove(mSeparator);

                // Only step 1 is advanced, and the advance goes through the `step` setter, so
                // `StepWizard` decides the resulting page.
                if (step == 1) step += 1;

                this.Text = string.Format("{0}: {1}", Constants.ProgrammName, SecureDataEraser.Settings.Settings.RegName);
            }
        }

        /// <summary>
        /// Resize controls in wizard
        /// </summary>
        /// <param name="w"> TabControl </param>
        private void resizeControl(Guinea.TabControl w)
        {
            // Acts only when tabs are hidden; with tabs shown, nothing changes.
            if (!w.ShowTab)
            {
                for (int i = 0; i <= w.TabPages.Count - 1; i++)
                {
                    Guinea.TabPage t = w.TabPages[i];
                    foreach (Control c in t.Controls)
                    {
                        // A control anchored both Left and Right stretches, so it gains 50 in
                        // width. A control anchored Right but not Left moves 50 to the right, so a
                        // button at X 400 goes to 450. The two tests exclude each other, and
                        // controls anchored only Top/Left are left as they are.
                        if ((c.Anchor == (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)) || (c.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)) || (c.Anchor == (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)))
                            c.Width += 50;
                        if ((c.Anchor == (AnchorStyles.Top | AnchorStyles.Right)) || (c.Anchor == (AnchorStyles.Bottom | AnchorStyles.Right)) || (c.Anchor == (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)))
                            c.Location = new Point(c.Location.X + 50, c.Location.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Steps go through the setter, so `StepWizard` may refuse or redirect the move.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            step += 1;
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            step -= 1;
        }

        private void linkHomeBot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.SafeProcessStart(string.Format("http://{0}?event1=SecureDataEraser&event2=Application&event3=frmMain", Constants.mylink));
        }

        /// <summary>
        /// Cancelling returns before any cleanup, so nothing is disposed when the user keeps the
        /// window open. Otherwise the disk control's events and `WiperLib` are released, and a
        /// running preview fill is both cancelled and flagged to stop.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SecureDataEraser.Settings.Settings.settings.ConfirmShutDown)
            {
                if (MessageBox.Show(this, LanguageText.txtMessageConfClose, LanguageText.txtMessageConfCloseCapt, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            this.cntrlDisk.eventDispose();
            WiperLib.Dispose();
            if (this.filesPreview.bgFilePreview != null)
            {
                this.filesPreview.bgFilePreview.CancelAsync();
                this.filesPreview.cancelFill = true;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            frmAbout f = new frmAbout();
            f.ShowDialog(this);
        }

        private void btnMenu_Click(object sender, System.EventArgs e)
        {
            myMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        /// <summary>
        /// Fires every 5000 ms. With no internet connection, polling stops and the page is never
        /// shown. Until the browser reports `Complete`, the timer keeps polling.
        /// </summary>
        private void webTime_Tick(object sender, System.EventArgs e)
        {
            Win32Functions.InternetConnectionState flag = 0;

            if (!Win32Functions.InternetGetConnectedState(ref flag, 0))
            {
                webTime.Stop();
                return;
            }

            if (weB.webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                webTime.Stop();
                weB.Show();
            }
        }

        /// <summary>
        /// The key code is written to `server_up.temp` in the temp folder and the file is closed
        /// before `server.exe` starts with "up SDER". The call then blocks until that process
        /// exits. Start failures are swallowed.
        /// </summary>
        public void rewrite(string KeyCode)
        {
            string mypath = System.IO.Path.GetTempPath() + "\\";

            if (new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + "\\server.exe").Exists)
            {
                Process P;

                //send
                System.IO.FileStream FS2 = new System.IO.FileStream(mypath + "server_up.temp", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.StreamWriter SW = new System.IO.StreamWriter(FS2);
                SW.WriteLine(KeyCode);
                SW.Close();
                FS2.Close();

                try
                {
                    P = Utils.SafeProcessStart(System.Windows.Forms.Application.StartupPath + "\\server.exe", " up SDER");
                    if (P != null) P.WaitForExit();
                }
                catch
                {
                }
            }
            else
            {
                MessageBox.Show("server not found!");
            }
        }

        /// <summary>
        /// Name and quantity are reset to unregistered values first, so every early return leaves
        /// them that way. A leftover `server_d.temp` is deleted, so only a file written during this
        /// run is read.
        /// </summary>
        public bool proverka()
        {
            string mypath = System.IO.Path.GetTempPath();
            Settings.Settings.RegName = "Unregistred";
            Settings.Settings.Quantity = 0;
            try
            {
                int ret = 1;
                string rndtaik = "";
                if (new System.IO.FileInfo(mypath + "server_d.temp").Exists) System.IO.File.Delete(mypath + "server_d.temp");
                if (new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + "\\server.exe").Exists)
                {
                    try
                    {
                        // The process gets `rndcode` as its argument, and the call blocks until it
                        // exits. If starting it throws, the result is false.
                        Process P = Utils.SafeProcessStart(System.Windows.Forms.Application.StartupPath + "\\server.exe", this.rndcode.ToString() + " SDER");
                        if (P != null)
                            P.WaitForExit();
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("server not found!");
                    return false;
                }

                // The three values are read from the temp file, and then the file is deleted. A
                // non-numeric quantity makes `ToInt32` throw, which the outer catch turns into
                // false.
                if (new System.IO.FileInfo(mypath + "server_d.temp").Exists)
                {
                    RegIniFile ini = new RegIniFile(mypath + "\\server_d.temp");
                    Settings.Settings.RegName = ini.IniReadValue("server", "{GUID 1234-4321}", "");
                    Settings.Settings.Quantity = System.Convert.ToInt32(ini.IniReadValue("server", "{GUID 1234-4322}", "0"));
                    rndtaik = ini.IniReadValue("server", "{GUID 1234-4323}", "");
                    System.IO.File.Delete(mypath + "server_d.temp");
                }

                if (Settings.Settings.RegName.Trim().Length > 0)
                {
                    // Accepted only when the quantity is positive, the echoed value equals
                    // `rndcode`, and the name's last character equals the echo's character six
                    // from its end. That trailing character is then removed from the name. An echo
                    // shorter than six characters throws and ends in the outer catch.
                    if ((Settings.Settings.Quantity > 0) && (this.rndcode.ToString() == rndtaik) && (Settings.Settings.RegName[Settings.Settings.RegName.Length - 1].ToString() == rndtaik[rndtaik.Length - 6].ToString()))
                    {
                        Settings.Settings.RegName = Settings.Settings.RegName.Substring(0, Settings.Settings.RegName.Length - 1);
                        ret = 0;
                    }
                }
                else
                {
                    Settings.Settings.RegName = "Unregistred";
                    WiperLib.regtype = regType.trial;
                    return false;
                }

                // Only this path marks the program registered and sets `regtype` to `reg`. An
                // exception caught below returns false without changing `regtype`.
                if (ret == 0)
                {
                    Settings.Settings.NORREMEXRegistred = true;
                    WiperLib.regtype = regType.reg;
                    return true;
                }
                else
                {
                    Settings.Settings.RegName = "Unregistred";
                    WiperLib.regtype = regType.trial;
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The three settings items open the same dialog, preselecting tab 0, 1 or 2 respectively.
        /// </summary>
        private void commonSettingToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SecureDataEraser.Settings.frmSettings f = new SecureDataEraser.Settings.frmSettings();
            f.tabControl.SelectedIndex = 0;
            f.ShowDialog(this);
        }

        private void confirmationsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SecureDataEraser.Settings.frmSettings f = new SecureDataEraser.Settings.frmSettings();
            f.tabControl.SelectedIndex = 1;
            f.ShowDialog(this);
        }

        private void inerfaceLanguageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SecureDataEraser.Settings.frmSettings f = new SecureDataEraser.Settings.frmSettings();
            f.tabControl.SelectedIndex = 2;
            f.ShowDialog(this);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Called only from `frmMain_Load`, so changing the language later does not refresh these
        /// captions here.
        /// </summary>
        private void LoadLangText()
        {
            btnMenu.Text = LanguageText.txtBtnMenu;
            btnBack.Text = LanguageText.txtBtnBack;
            btnNext.Text = LanguageText.txtBtnNext;
            btnClose.Text = LanguageText.txtBtnClose;
            btnHelp.Text = LanguageText.txtBtnHelp;

            mCommonSettings.Text = LanguageText.txtMenuCommon;
            mConfirmations.Text = LanguageText.txtMenuConfirm;
            mInerfaceLanguage.Text = LanguageText.txtMenuLanguage;
            mOrder.Text = LanguageText.txtMenuOrder;
            mEnterCode.Text = LanguageText.txtMenuEnterCode;
            mAout.Text = LanguageText.txtMenuAbout;
        }

        private void mOrder_Click(object sender, System.EventArgs e)
        {
            Utils.SafeProcessStart(Constants.orderlink + "/?event1=SecureDataEraser&event2=Application&event3=TrialOrder");
        }

        /// <summary>
        /// Shown without an owner, unlike the other dialogs here.
        /// </summary>
        private void mEnterCode_Click(object sender, System.EventArgs e)
        {
            frmNewRegistration frmNewReg = new frmNewRegistration();
            frmNewReg.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The nine pages are added in order: welcome; source (files and disk
        /// controls, both initially hidden); algorithm; processing; preview; format; confirm;
        /// finish; register.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlControl = new System.Windows.Forms.Panel();
            this.progTaskBar = new My.Controls.Windows7ProgressBar();
            this.linkHomeBot = new System.Windows.Forms.LinkLabel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnMenu = new System.Windows.Forms.Button();
            this.separator_bottom = new System.Windows.Forms.Label();
            this.pnlLeftSplash = new System.Windows.Forms.Panel();
            this.leftSplash1 = new Splash.leftSplash();
            this.wizard = new Guinea.TabControl();
            this.tabPage1 = new Guinea.TabPage();
            this.stepWelcome = new SecureDataEraser.Step.StepWelcome.stepWelcome();
            this.tabPage2 = new Guinea.TabPage();
            this.cntrlFiles = new SecureDataEraser.Step.StepSource.cntrlFiles();
            this.cntrlDisk = new SecureDataEraser.Step.StepSource.cntrlDisk();
            this.tabPage3 = new Guinea.TabPage();
            this.algoritm = new Algoritm();
            this.tabPage4 = new Guinea.TabPage();
            this.processing = new Processing();
            this.tabPage5 = new Guinea.TabPage();
            this.filesPreview = new FilesPreview();
            this.tabPage6 = new Guinea.TabPage();
            this.cntrlFormat = new cntrlFormat();
            this.tabPage7 = new Guinea.TabPage();
            this.cntrlConfirm = new SecureDataEraser.Step.StepConfirm.cntrlConfirm();
            this.tabPage8 = new Guinea.TabPage();
            this.cntrlFinish = new cntrlFinish();
            this.tabPage9 = new Guinea.TabPage();
            this.cntrlRegister = new SecureDataEraser.Step.StepRegister.cntrlRegister();
            this.myMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mCommonSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mConfirmations = new System.Windows.Forms.ToolStripMenuItem();
            this.mInerfaceLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mEnterCode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mAout = new System.Windows.Forms.ToolStripMenuItem();
            this.webTime = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlControl.SuspendLayout();
            this.pnlLeftSplash.SuspendLayout();
            this.wizard.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.myMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.progTaskBar);
            this.pnlControl.Controls.Add(this.linkHomeBot);
            this.pnlControl.Controls.Add(this.btnHelp);
            this.pnlControl.Controls.Add(this.btnClose);
            this.pnlControl.Controls.Add(this.btnNext);
            this.pnlControl.Controls.Add(this.btnBack);
            this.pnlControl.Controls.Add(this.btnMenu);
            this.pnlControl.Controls.Add(this.separator_bottom);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControl.Location = new System.Drawing.Point(0, 445);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(684, 47);
            this.pnlControl.TabIndex = 0;
            // 
            // progTaskBar
            // 
            this.progTaskBar.ContainerControl = this;
            this.progTaskBar.Location = new System.Drawing.Point(104, 20);
            this.progTaskBar.Name = "progTaskBar";
            this.progTaskBar.Size = new System.Drawing.Size(18, 15);
            this.progTaskBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progTaskBar.TabIndex = 1;
            this.progTaskBar.Visible = false;
            // 
            // linkHomeBot
            // 
            this.linkHomeBot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.linkHomeBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkHomeBot.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkHomeBot.Location = new System.Drawing.Point(127, 15);
            this.linkHomeBot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkHomeBot.Name = "linkHomeBot";
            this.linkHomeBot.Size = new System.Drawing.Size(186, 18);
            this.linkHomeBot.TabIndex = 6;
            this.linkHomeBot.TabStop = true;
            this.linkHomeBot.Text = "www.vendor.example";
            this.linkHomeBot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkHomeBot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHomeBot_LinkClicked);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(597, 13);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "&Help (F1)";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(516, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(423, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(342, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "< &Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.Location = new System.Drawing.Point(12, 13);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(75, 23);
            this.btnMenu.TabIndex = 1;
            this.btnMenu.Text = "&Menu";
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // separator_bottom
            // 
            this.separator_bottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separator_bottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator_bottom.Location = new System.Drawing.Point(0, 0);
            this.separator_bottom.Name = "separator_bottom";
            this.separator_bottom.Size = new System.Drawing.Size(684, 2);
            this.separator_bottom.TabIndex = 0;
            // 
            // pnlLeftSplash
            // 
            this.pnlLeftSplash.Controls.Add(this.leftSplash1);
            this.pnlLeftSplash.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftSplash.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftSplash.Name = "pnlLeftSplash";
            this.pnlLeftSplash.Size = new System.Drawing.Size(145, 445);
            this.pnlLeftSplash.TabIndex = 1;
            // 
            // leftSplash1
            // 
            this.leftSplash1.BackColor = System.Drawing.Color.Black;
            this.leftSplash1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftSplash1.Location = new System.Drawing.Point(0, 0);
            this.leftSplash1.Name = "leftSplash1";
            this.leftSplash1.Size = new System.Drawing.Size(145, 445);
            this.leftSplash1.TabIndex = 0;
            // 
            // wizard
            // 
            this.wizard.BackColor = System.Drawing.SystemColors.Control;
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.ImagePadding = 0;
            this.wizard.ItemSize = new System.Drawing.Size(14, 50);
            this.wizard.Location = new System.Drawing.Point(145, 0);
            this.wizard.MoveIn = 0;
            this.wizard.Name = "wizard";
            this.wizard.RealBackColor = System.Drawing.SystemColors.Control;
            this.wizard.Size = new System.Drawing.Size(539, 445);
            this.wizard.TabIndex = 2;
            this.wizard.TabPages.AddRange(new Guinea.TabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3,
            this.tabPage4,
            this.tabPage5,
            this.tabPage6,
            this.tabPage7,
            this.tabPage8,
            this.tabPage9});
            this.wizard.ViewPage = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.stepWelcome);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 0;
            // 
            // stepWelcome
            // 
            this.stepWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepWelcome.Location = new System.Drawing.Point(0, 0);
            this.stepWelcome.Name = "stepWelcome";
            this.stepWelcome.Size = new System.Drawing.Size(489, 445);
            this.stepWelcome.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cntrlFiles);
            this.tabPage2.Controls.Add(this.cntrlDisk);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 1;
            // 
            // cntrlFiles
            // 
            this.cntrlFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntrlFiles.Location = new System.Drawing.Point(0, 0);
            this.cntrlFiles.Name = "cntrlFiles";
            this.cntrlFiles.Size = new System.Drawing.Size(489, 445);
            this.cntrlFiles.TabIndex = 1;
            this.cntrlFiles.Visible = false;
            // 
            // cntrlDisk
            // 
            this.cntrlDisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntrlDisk.Location = new System.Drawing.Point(0, 0);
            this.cntrlDisk.Name = "cntrlDisk";
            this.cntrlDisk.Size = new System.Drawing.Size(489, 445);
            this.cntrlDisk.TabIndex = 0;
            this.cntrlDisk.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.algoritm);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.TabIndex = 2;
            // 
            // algoritm
            // 
            this.algoritm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.algoritm.Location = new System.Drawing.Point(0, 0);
            this.algoritm.Name = "algoritm";
            this.algoritm.Size = new System.Drawing.Size(489, 445);
            this.algoritm.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.processing);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Title = "Proc";
            // 
            // processing
            // 
            this.processing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.processing.Location = new System.Drawing.Point(0, 0);
            this.processing.Name = "processing";
            this.processing.Size = new System.Drawing.Size(489, 445);
            this.processing.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.filesPreview);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Title = "FilePreview";
            // 
            // filesPreview
            // 
            this.filesPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesPreview.Location = new System.Drawing.Point(0, 0);
            this.filesPreview.Name = "filesPreview";
            this.filesPreview.Size = new System.Drawing.Size(489, 445);
            this.filesPreview.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.cntrlFormat);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Title = "Format";
            // 
            // cntrlFormat
            // 
            this.cntrlFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntrlFormat.Location = new System.Drawing.Point(0, 0);
            this.cntrlFormat.Name = "cntrlFormat";
            this.cntrlFormat.Size = new System.Drawing.Size(489, 445);
            this.cntrlFormat.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.cntrlConfirm);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Title = "Confirm";
            // 
            // cntrlConfirm
            // 
            this.cntrlConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntrlConfirm.Location = new System.Drawing.Point(0, 0);
            this.cntrlConfirm.Name = "cntrlConfirm";
            this.cntrlConfirm.Size = new System.Drawing.Size(489, 445);
            this.cntrlConfirm.TabIndex = 0;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.cntrlFinish);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Title = "Finish";
            // 
            // cntrlFinish
            // 
            this.cntrlFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntrlFinish.Location = new System.Drawing.Point(0, 0);
            this.cntrlFinish.Name = "cntrlFinish";
            this.cntrlFinish.Size = new System.Drawing.Size(489, 445);
            this.cntrlFinish.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.cntrlRegister);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Title = "Reg";
            // 
            // cntrlRegister
            // 
            this.cntrlRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntrlRegister.Location = new System.Drawing.Point(0, 0);
            this.cntrlRegister.Name = "cntrlRegister";
            this.cntrlRegister.Size = new System.Drawing.Size(489, 445);
            this.cntrlRegister.TabIndex = 0;
            // 
            // myMenu
            // 
            this.myMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCommonSettings,
            this.mConfirmations,
            this.mInerfaceLanguage,
            this.mSeparator,
            this.mOrder,
            this.mEnterCode,
            this.toolStripSeparator1,
            this.mAout});
            this.myMenu.Name = "myMenu";
            this.myMenu.Size = new System.Drawing.Size(179, 170);
            // 
            // mCommonSettings
            // 
            this.mCommonSettings.Name = "mCommonSettings";
            this.mCommonSettings.Size = new System.Drawing.Size(178, 22);
            this.mCommonSettings.Text = "Common settings...";
            this.mCommonSettings.Click += new System.EventHandler(this.commonSettingToolStripMenuItem_Click);
            // 
            // mConfirmations
            // 
            this.mConfirmations.Name = "mConfirmations";
            this.mConfirmations.Size = new System.Drawing.Size(178, 22);
            this.mConfirmations.Text = "Confirmations...";
            this.mConfirmations.Click += new System.EventHandler(this.confirmationsToolStripMenuItem_Click);
            // 
            // mInerfaceLanguage
            // 
            this.mInerfaceLanguage.Name = "mInerfaceLanguage";
            this.mInerfaceLanguage.Size = new System.Drawing.Size(178, 22);
            this.mInerfaceLanguage.Text = "Inerface language...";
            this.mInerfaceLanguage.Click += new System.EventHandler(this.inerfaceLanguageToolStripMenuItem_Click);
            // 
            // mSeparator
            // 
            this.mSeparator.Name = "mSeparator";
            this.mSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // mOrder
            // 
            this.mOrder.Name = "mOrder";
            this.mOrder.Size = new System.Drawing.Size(178, 22);
            this.mOrder.Text = "Order...";
            this.mOrder.Click += new System.EventHandler(this.mOrder_Click);
            // 
            // mEnterCode
            // 
            this.mEnterCode.Name = "mEnterCode";
            this.mEnterCode.Size = new System.Drawing.Size(178, 22);
            this.mEnterCode.Text = "Enter Code...";
            this.mEnterCode.Click += new System.EventHandler(this.mEnterCode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // mAout
            // 
            this.mAout.Name = "mAout";
            this.mAout.Size = new System.Drawing.Size(178, 22);
            this.mAout.Text = "About...";
            this.mAout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // webTime
            // 
            this.webTime.Interval = 5000;
            this.webTime.Tick += new System.EventHandler(this.webTime_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(128, 128);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 492);
            this.Controls.Add(this.wizard);
            this.Controls.Add(this.pnlLeftSplash);
            this.Controls.Add(this.pnlControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 530);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NORREMEX File Eraser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlControl.ResumeLayout(false);
            this.pnlLeftSplash.ResumeLayout(false);
            this.wizard.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.myMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Guinea.TabPage tabPage1;
        private Guinea.TabPage tabPage2;
        public Button btnNext;
        public Button btnBack;
        /// <summary>
        /// Page indexes 0 to 8 follow the order in which `InitializeComponent` adds `tabPage1`
        /// through `tabPage9`.
        /// </summary>
        public Guinea.TabControl wizard;
        public Step.StepSource.cntrlFiles cntrlFiles;
        public Step.StepSource.cntrlDisk cntrlDisk;
        private Guinea.TabPage tabPage3;
        public Step.StepAlgorithm.Algoritm algoritm;
        private Guinea.TabPage tabPage4;
        public Step.StepProcessing.Processing processing;
        private Guinea.TabPage tabPage5;
        public Step.StepFilesPreview.FilesPreview filesPreview;
        private Guinea.TabPage tabPage6;
        public Step.StepFormatDrive.cntrlFormat cntrlFormat;
        private Guinea.TabPage tabPage7;
        private Guinea.TabPage tabPage8;
        private Guinea.TabPage tabPage9;
        public Step.StepConfirm.cntrlConfirm cntrlConfirm;
        public Step.StepRegister.cntrlRegister cntrlRegister;
        private LinkLabel linkHomeBot;
        public Windows7ProgressBar progTaskBar;
        private ToolStripMenuItem mCommonSettings;
        private ToolStripMenuItem mConfirmations;
        private ToolStripMenuItem mInerfaceLanguage;
        private ToolStripSeparator mSeparator;
        private ToolStripMenuItem mAout;
        /// <summary>
        /// Started only by the update completion handler when the promo page is created. Each tick
        /// stops it once the page is ready or no connection exists.
        /// </summary>
        private Timer webTime;
        public Step.StepWelcome.stepWelcome stepWelcome;
        public Step.StepFinish.cntrlFinish cntrlFinish;
        private ImageList imageList1;
        private ToolStripMenuItem mOrder;
        private ToolStripMenuItem mEnterCode;
        private ToolStripSeparator toolStripSeparator1;
    }
}
