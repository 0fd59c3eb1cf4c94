// Stand-in for the outside library My.Controls: a progress bar that can also mirror its progress
// on the Windows 7 taskbar. There is no taskbar here, so ShowInTaskbar and ContainerControl are only
// kept; the bar itself is a plain ProgressBar.
using System.Windows.Forms;

namespace My.Controls
{
    public class Windows7ProgressBar : ProgressBar
    {
        public bool ShowInTaskbar { get; set; }
        public System.Windows.Forms.ContainerControl ContainerControl { get; set; }
    }
}
