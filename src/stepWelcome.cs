using System;
using System.Windows.Forms;

namespace SecureDataEraser
{
    public partial class stepWelcome : UserControl
    {
        #region Init

        public stepWelcome()
        {
            InitializeComponent();
        }

        public void Init()
        {
            lblWelcome.Text = LanguageText.txtStWelWelcome;
            lblDescript.Text = LanguageText.txtStWelDescript;

            cmlFiles.ActionText = LanguageText.txtWelLnknkActionFiles;
            cmlFiles.ExplanationText = LanguageText.txtWelLnknkExplanFiles;

            cmlDisk.ActionText = LanguageText.txtWelLnknkActionDisk;
            cmlDisk.ExplanationText = LanguageText.txtWelLnknkExplanDisk;
            cmlSpace.ActionText = LanguageText.txtWelLnknkActionSpace;
            cmlSpace.ExplanationText = LanguageText.txtWelLnknkExplanSpace;

            lblBottom.Text = LanguageText.txtlblBottomV1;

            // The year comes from DateTime.Now, so the range updates with the clock.
            lblCopyright.Text = string.Format("{0} © 1996-{1} Contoso Software. {2}",
                LanguageText.txtWelLblCopyright1, DateTime.Now.Year, LanguageText.txtWelLblCopyright2);
            lblVersion.Text = string.Format("{0}: {1}", LanguageText.txtWelLblVersion, Utils.GetVersion());
        }

        private void stepWelcome_Load(object sender, EventArgs e)
        {

        }

        #endregion Init

        private void cmlFiles_Click(object sender, EventArgs e)
        {
            if (WiperLib.regtype != regType.reg)
            {
                Trial trial = new Trial();
                trial.ShowDialog(this);
            }

            // The mode is set before step changes, because the later steps read frmMain.mode to
            // pick their page.
            frmMain.mode = frmMain.Mode.Files;
            frmMain.myForm.step += 1;
        }

        private void cmlDisk_Click(object sender, EventArgs e)
        {
            if (WiperLib.regtype != regType.reg)
            {
                Trial trial = new Trial();
                trial.ShowDialog(this);

                // The registration is checked again after the dialog closes; if the copy is still
                // unregistered, the click leaves mode and step as they were.
                if (WiperLib.regtype != regType.reg)
                    return;
            }

            frmMain.mode = frmMain.Mode.Disk;
            frmMain.myForm.step += 1;
        }

        private void cmlSpace_Click(object sender, EventArgs e)
        {
            if (WiperLib.regtype != regType.reg)
            {
                Trial trial = new Trial();
                trial.ShowDialog(this);

                if (WiperLib.regtype != regType.reg)
                    return;
            }

            frmMain.mode = frmMain.Mode.Space;
            frmMain.myForm.step += 1;
            
        }
    }
}
