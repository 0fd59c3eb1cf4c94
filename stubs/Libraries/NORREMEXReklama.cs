// Stand-in for the outside library NORREMEXReklama: the ad window, a plain form holding a
// WebBrowser (webBrowser1) that its owner points at the ad page and shows once the page is loaded.
using System.Windows.Forms;

namespace NORREMEXReklama
{
    public class web : Form
    {
        public WebBrowser webBrowser1;

        public web()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(600, 450);
            this.webBrowser1.TabIndex = 0;
            // 
            // web
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.webBrowser1);
            this.Name = "web";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
