// Stand-in for the outside tree-with-columns control library (_explorer.Tree.NodeControls): the
// parts a TreeViewAdv draws on each row. Each takes its value from the Node property that its
// DataPropertyName names, read by reflection, and draws within its ParentColumn.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace _explorer.Tree.NodeControls
{
    public abstract class NodeControl
    {
        public string DataPropertyName { get; set; }
        public int LeftMargin { get; set; }
        public TreeColumn ParentColumn { get; set; }

        private PropertyInfo Property(Node node)
        {
            return node.GetType().GetProperty(this.DataPropertyName ?? "");
        }

        protected object GetValue(Node node)
        {
            return this.Property(node) == null ? null : this.Property(node).GetValue(node, null);
        }

        protected void SetValue(Node node, object value)
        {
            if (this.Property(node) != null)
                this.Property(node).SetValue(node, value, null);
        }

        internal abstract int MeasureWidth(Node node, Font font);

        internal abstract void Draw(Graphics g, Rectangle bounds, Node node, Font font, Color foreColor);

        internal virtual void Click(Node node)
        {
        }
    }

    // A check box: a click turns Unchecked or Indeterminate into Checked and Checked into Unchecked.
    // Indeterminate is shown as such only when ThreeState is set.
    public class NodeCheckBox : NodeControl
    {
        private const int BoxSize = 13;

        public bool EditEnabled { get; set; }
        public bool ThreeState { get; set; }

        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        private CheckState GetState(Node node)
        {
            object value = this.GetValue(node);
            return value is CheckState ? (CheckState)value : CheckState.Unchecked;
        }

        internal override int MeasureWidth(Node node, Font font)
        {
            return BoxSize + 3;
        }

        internal override void Draw(Graphics g, Rectangle bounds, Node node, Font font, Color foreColor)
        {
            Rectangle box = new Rectangle(bounds.X + 1, bounds.Y + (bounds.Height - BoxSize) / 2, BoxSize, BoxSize);
            CheckState state = this.GetState(node);
            bool mixed = state == CheckState.Indeterminate && this.ThreeState;
            ControlPaint.DrawCheckBox(g, box, (state == CheckState.Unchecked || mixed ? ButtonState.Normal : ButtonState.Checked) | ButtonState.Flat);
            if (mixed)
                g.FillRectangle(SystemBrushes.ControlDark, box.X + 3, box.Y + 3, box.Width - 6, box.Height - 6);
        }

        internal override void Click(Node node)
        {
            if (!this.EditEnabled)
                return;
            this.SetValue(node, this.GetState(node) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            if (this.CheckStateChanged != null)
                this.CheckStateChanged(this, new TreePathEventArgs(new TreePath(node)));
        }
    }

    // The node's image, drawn at its own size and cut to the row (ImageScaleMode.Clip).
    public class NodeIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int MeasureWidth(Node node, Font font)
        {
            Image image = this.GetValue(node) as Image;
            return image == null ? 16 : image.Width;
        }

        internal override void Draw(Graphics g, Rectangle bounds, Node node, Font font, Color foreColor)
        {
            Image image = this.GetValue(node) as Image;
            if (image == null)
                return;
            int y = bounds.Y + Math.Max(0, (bounds.Height - image.Height) / 2);
            g.DrawImage(image, new Rectangle(bounds.X, y, image.Width, image.Height));
        }
    }

    // The node's value as text; DrawText is raised before each text is drawn.
    public class NodeTextBox : NodeControl
    {
        private const TextFormatFlags Flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;

        public bool IncrementalSearchEnabled { get; set; }

        public event EventHandler<DrawEventArgs> DrawText;

        private string GetText(Node node)
        {
            object value = this.GetValue(node);
            return value == null ? "" : value.ToString();
        }

        internal override int MeasureWidth(Node node, Font font)
        {
            return TextRenderer.MeasureText(this.GetText(node), font, Size.Empty, Flags).Width;
        }

        internal override void Draw(Graphics g, Rectangle bounds, Node node, Font font, Color foreColor)
        {
            if (this.DrawText != null)
                this.DrawText(this, new DrawEventArgs());
            TextRenderer.DrawText(g, this.GetText(node), font, bounds, foreColor, Flags);
        }
    }
}
