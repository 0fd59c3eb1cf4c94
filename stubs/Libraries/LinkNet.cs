// Stand-in for the outside library LinkNet: a command link, a flat button drawing ActionImage,
// ActionText and ExplanationText below it, in EnterTextColor while the mouse is over it and in
// LostTextColor otherwise. LostFocus and ThisFocus are kept as given.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LinkNet
{
    public class CommandLink : Button
    {
        private const int Gap = 10;
        private bool mouseOver;

        public Image ActionImage { get; set; }
        public string ActionText { get; set; }
        public Font ActionTextFont { get; set; }
        public string ExplanationText { get; set; }
        public Font ExplanationTextFont { get; set; }
        public Color EnterTextColor { get; set; }
        public Color LostTextColor { get; set; }
        public new bool LostFocus { get; set; }
        public bool ThisFocus { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush back = new SolidBrush(mouseOver ? SystemColors.ControlLight : BackColor))
                g.FillRectangle(back, ClientRectangle);
            if (mouseOver || Focused)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            int x = Gap;
            if (ActionImage != null)
            {
                g.DrawImage(ActionImage, Gap, Gap, ActionImage.Width, ActionImage.Height);
                x += ActionImage.Width + Gap;
            }
            Color color = mouseOver ? EnterTextColor : LostTextColor;
            Font actionFont = ActionTextFont ?? Font;
            int actionHeight = TextRenderer.MeasureText(g, ActionText, actionFont).Height;
            TextRenderer.DrawText(g, ActionText, actionFont, new Point(x, Gap), color);
            Rectangle below = new Rectangle(x, Gap + actionHeight, Width - x - Gap, Height - 2 * Gap - actionHeight);
            TextRenderer.DrawText(g, ExplanationText, ExplanationTextFont ?? Font, below, color, TextFormatFlags.WordBreak);
        }
    }
}
