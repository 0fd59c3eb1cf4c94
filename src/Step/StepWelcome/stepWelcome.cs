using System;
using System.Windows.Forms;
using SecureDataEraser.Language;
using SecureDataEraser.Registration;

namespace SecureDataEraser.Step.StepWelcome
{
    public partial class stepWelcome : UserControl
    {
        public stepWelcome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Init
        /// </summary>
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

            lblCopyright.Text = string.Format("{0} © 1996-{1} Contoso Ltd. {2}", 
                LanguageText.txtWelLblCopyright1, 
                System.DateTime.Now.Year, 
                LanguageText.txtWelLblCopyright2);

            lblVersion.Text = string.Format("{0}: {1}", 
                LanguageText.txtWelLblVersion,
                Utils.GetVersion());
        }

        private void stepWelcome_Load(object sender, EventArgs e)
        {

        }

        #region Event

        private void cmlFiles_Click(object sender, EventArgs e)
        {
            if (WiperLib.regtype != regType.reg)
            {
                Trial trl = new Trial();
                trl.ShowDialog(this);
            }

            // Impostazione step corrente
            frmMain.mode = frmMain.Mode.Files;
            // Mode is assigned before step is incremented, because WizardStep.StepWizard switches
            // on frmMain.mode for every step above 1.
            frmMain.myForm.step++;
        }

        private void cmlDisk_Click(object sender, EventArgs e)
        {
            if (WiperLib.regtype != regType.reg)
            {
                Trial trl = new Trial();
                trl.ShowDialog(this);

                // Trial runs modally and may change WiperLib.regtype, so the check is repeated:
                // disk wiping goes ahead only if the registration is reg once the dialog closes.
                if (WiperLib.regtype != regType.reg) return;
            }

            // Impostazione step corrente
            frmMain.mode = frmMain.Mode.Disk;
            frmMain.myForm.step++;
        }

        private void cmlSpace_Click(object sender, EventArgs e)
        {
            if (WiperLib.regtype != regType.reg)
            {
                Trial trl = new Trial();
                trl.ShowDialog(this);

                // This is the same re-check as for disk wiping: if the program is still
                // unregistered after the dialog, mode and step are left unchanged.
                if (WiperLib.regtype != regType.reg) return;
            }

            // Impostazione step corrente
            frmMain.mode = frmMain.Mode.Space;
            frmMain.myForm.step++;
        }

        #endregion

    }
}
