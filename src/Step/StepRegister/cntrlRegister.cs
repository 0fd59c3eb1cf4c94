/*
 * Shows the registration step: a key is typed or pasted into the rich text box through the context
 * menu's single Insert item. While the box holds any text, Enter is enabled and the main form's
 * Next and Back are disabled, so the user must submit or clear the box to move on. Enter hands the
 * text to the main form's rewrite, shows a result message from proverka, and calls SetRegStatus on
 * success. The two links open web pages through Utils.SafeProcessStart.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using SecureDataEraser.Language;

namespace SecureDataEraser.Step.StepRegister
{
    public partial class cntrlRegister : UserControl
    {
        public cntrlRegister()
        {
            InitializeComponent();
            // cm is created empty in InitializeComponent, so this item can only be added after
            // that call.
            this.cm.Items.Add("&Insert", null, this.mi_Paste);
        }

        private void linkHomeBot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.SafeProcessStart("http://www.bravirex.com/support/?event1=SecureDataEraser&event2=Application&event3=RegSupport");
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Any length counts, including whitespace only.
            if (this.richTextBox1.Text.Length > 0)
            {
                this.buttonEnter.Enabled = true;
                frmMain.myForm.btnNext.Enabled = false;
                frmMain.myForm.btnBack.Enabled = false;
            }
            else
            {
                this.buttonEnter.Enabled = false;
                frmMain.myForm.btnNext.Enabled = true;
                frmMain.myForm.btnBack.Enabled = true;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.SafeProcessStart("http://www.mideren.com/order/go.html?p=SDER&c=BASE#SDER?event1=SecureDataEraser&event2=Application&event3=RegOrder");
        }

        private void buttonEnter_Click(object sender, EventArgs e)
        {
            frmMain.myForm.rewrite(this.richTextBox1.Text);
            // proverka takes no argument; the entered text reaches the main form only through the
            // rewrite call before it.
            if (frmMain.myForm.proverka())
            {
                MessageBox.Show(LanguageText.Registration_RegOK, LanguageText.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                frmMain.myForm.SetRegStatus();
            }
            else
            {
                MessageBox.Show(LanguageText.Registration_RegError, LanguageText.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void mi_Paste(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                // Replaces the whole text rather than inserting at the caret; the change raises
                // TextChanged, which updates the buttons.
                this.richTextBox1.Text = Clipboard.GetData(DataFormats.Text).ToString();
            }
        }

    }
}
