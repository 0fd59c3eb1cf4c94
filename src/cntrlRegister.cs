/*
 * Registration page of the wizard. The user types or pastes a key into a text box; while the box
 * holds text, Enter is enabled and the wizard's Next and Back are disabled. Enter passes the text
 * to the main form's rewrite, and the result of proverka decides between the success and error
 * messages. Two links open web pages, and a context menu offers paste.
 */
namespace SecureDataEraser
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CommonLibrary;

	public class cntrlRegister : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private Label lblBottom;
		public Label lblTop;
		private Label ActivationRegLabel1;
		private Label ActivationRegLabel2;
		private System.Windows.Forms.LinkLabel linkHomeBot;
		private System.Windows.Forms.Button buttonEnter;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private Label ActivationTrialLabel;
		private Label ActivationTrialLabel2;
		private System.Windows.Forms.LinkLabel linkLabel1;
		public ContextMenuStrip cm = null;

		public cntrlRegister()
		{
			InitializeComponent();
			// cm is created in InitializeComponent, so its menu item can only be added after that
			// call.
			cm.Items.Add("&Insert", null, mi_Paste);
		}

		private void linkHomeBot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SafeProcStart.Start("http://www.vendor.example/support/?event1=SecureDataEraser&event2=Application&event3=RegSupport");
		}

		/// <summary>
		/// Emptying the box restores Next and Back, so the user cannot leave the page with
		/// unsubmitted text in it.
		/// </summary>
		private void richTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (richTextBox1.Text.Length > 0)
			{
				buttonEnter.Enabled = true;
				frmMain.myForm.btnNext.Enabled = false;
				frmMain.myForm.btnBack.Enabled = false;
			}
			else
			{
				buttonEnter.Enabled = false;
				frmMain.myForm.btnNext.Enabled = true;
				frmMain.myForm.btnBack.Enabled = true;
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			SafeProcStart.Start("http://www.shop.example/order/go.html?p=SDER&c=BASE#SDER?event1=SecureDataEraser&event2=Application&event3=RegOrder");
		}

		/// <summary>
		/// proverka is called only after rewrite has been given the text. SetRegStatus runs and the
		/// success message is shown only when proverka returns true.
		/// </summary>
		private void buttonEnter_Click(object sender, System.EventArgs e)
		{
			frmMain.myForm.rewrite(richTextBox1.Text);
			if (frmMain.myForm.proverka())
			{
				MessageBox.Show(LanguageText.Registration_RegOK, LanguageText.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				frmMain.myForm.SetRegStatus();
			}
			else
			{
				MessageBox.Show(LanguageText.Registration_RegError, LanguageText.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Replaces the whole box with clipboard text, which raises TextChanged and so updates the
		/// buttons; nothing happens when the clipboard holds no text.
		/// </summary>
		void mi_Paste(object sender, System.EventArgs e)
		{
			// getting textual data from clipboard.
			if (Clipboard.ContainsText(TextDataFormat.Text) == true)
				richTextBox1.Text = Clipboard.GetData(DataFormats.Text).ToString();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.ActivationRegLabel1 = new System.Windows.Forms.Label();
            this.ActivationRegLabel2 = new System.Windows.Forms.Label();
            this.linkHomeBot = new System.Windows.Forms.LinkLabel();
            this.buttonEnter = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.ActivationTrialLabel = new System.Windows.Forms.Label();
            this.ActivationTrialLabel2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.cm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(120, 13);
            this.lblBottom.TabIndex = 14;
            this.lblBottom.Text = "Click Next to continue...";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(172, 20);
            this.lblTop.TabIndex = 13;
            this.lblTop.Text = "Program registration";
            // 
            // ActivationRegLabel1
            // 
            this.ActivationRegLabel1.AutoSize = true;
            this.ActivationRegLabel1.Location = new System.Drawing.Point(20, 50);
            this.ActivationRegLabel1.Name = "ActivationRegLabel1";
            this.ActivationRegLabel1.Size = new System.Drawing.Size(149, 13);
            this.ActivationRegLabel1.TabIndex = 15;
            this.ActivationRegLabel1.Text = "If you have already registered:";
            // 
            // ActivationRegLabel2
            // 
            this.ActivationRegLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ActivationRegLabel2.Location = new System.Drawing.Point(51, 67);
            this.ActivationRegLabel2.Name = "ActivationRegLabel2";
            this.ActivationRegLabel2.Size = new System.Drawing.Size(492, 40);
            this.ActivationRegLabel2.TabIndex = 16;
            this.ActivationRegLabel2.Text = "Thank you for your choice of our software and we hope that it will provide every" +
                "thing you need. With any questions or suggestions you may have, please contact u" +
                "s using the online form here:";
            // 
            // linkHomeBot
            // 
            this.linkHomeBot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.linkHomeBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkHomeBot.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkHomeBot.Location = new System.Drawing.Point(51, 107);
            this.linkHomeBot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkHomeBot.Name = "linkHomeBot";
            this.linkHomeBot.Size = new System.Drawing.Size(492, 18);
            this.linkHomeBot.TabIndex = 17;
            this.linkHomeBot.TabStop = true;
            this.linkHomeBot.Text = "http://www.vendor.example/support/";
            this.linkHomeBot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHomeBot_LinkClicked);
            // 
            // buttonEnter
            // 
            this.buttonEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEnter.Enabled = false;
            this.buttonEnter.Location = new System.Drawing.Point(463, 143);
            this.buttonEnter.Margin = new System.Windows.Forms.Padding(2);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new System.Drawing.Size(80, 24);
            this.buttonEnter.TabIndex = 19;
            this.buttonEnter.Text = "Enter...";
            this.buttonEnter.UseVisualStyleBackColor = true;
            this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.ContextMenuStrip = this.cm;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.richTextBox1.Location = new System.Drawing.Point(54, 143);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(405, 95);
            this.richTextBox1.TabIndex = 18;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // ActivationTrialLabel
            // 
            this.ActivationTrialLabel.AutoSize = true;
            this.ActivationTrialLabel.Location = new System.Drawing.Point(20, 264);
            this.ActivationTrialLabel.Name = "ActivationTrialLabel";
            this.ActivationTrialLabel.Size = new System.Drawing.Size(171, 13);
            this.ActivationTrialLabel.TabIndex = 20;
            this.ActivationTrialLabel.Text = "Limitation of the unregistered copy:";
            // 
            // ActivationTrialLabel2
            // 
            this.ActivationTrialLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ActivationTrialLabel2.Location = new System.Drawing.Point(51, 281);
            this.ActivationTrialLabel2.Name = "ActivationTrialLabel2";
            this.ActivationTrialLabel2.Size = new System.Drawing.Size(492, 31);
            this.ActivationTrialLabel2.TabIndex = 21;
            this.ActivationTrialLabel2.Text = "The unregistered version is fully functional for 30 days only. After that, you wi" +
                "ll need a valid licence.";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(51, 312);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(492, 18);
            this.linkLabel1.TabIndex = 22;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Click here to purchase a license and remove this limitation.";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // cm
            // 
            this.cm.Name = "cm";
            this.cm.Size = new System.Drawing.Size(61, 4);
            // 
            // cntrlRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.ActivationTrialLabel2);
            this.Controls.Add(this.ActivationTrialLabel);
            this.Controls.Add(this.buttonEnter);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.linkHomeBot);
            this.Controls.Add(this.ActivationRegLabel2);
            this.Controls.Add(this.ActivationRegLabel1);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Name = "cntrlRegister";
            this.Size = new System.Drawing.Size(613, 461);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
