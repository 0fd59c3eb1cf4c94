// Stand-in for the outside tree-with-columns control library (_explorer.Tree): the model side.
// Nodes, their collections, the model the tree shows, the wrappers and event arguments the tree
// hands to its handlers, and the column description. Written from the program's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace _explorer.Tree
{
    // One item of the model. Changes of its values or of its Nodes reach the model it belongs to,
    // so a tree showing that model repaints.
    public class Node
    {
        private string text;
        private Image image;
        private CheckState checkState;
        internal TreeModel model;
        internal bool expanded;

        // Stores the text directly: a derived Text setter may refuse the empty text of a placeholder.
        public Node(string text)
        {
            this.text = text;
            this.Nodes = new NodeCollection(this, null);
        }

        public Node Parent { get; internal set; }
        public NodeCollection Nodes { get; private set; }

        public object Tag { get; set; }
        public virtual string Text
        {
            get { return this.text; }
            set { this.text = value; this.Changed(); }
        }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.Changed(); }
        }

        public CheckState CheckState
        {
            get { return this.checkState; }
            set { this.checkState = value; this.Changed(); }
        }

        internal void Changed()
        {
            Node root = this;
            while (root.Parent != null)
                root = root.Parent;
            if (root.model != null)
                root.model.OnChanged();
        }
    }

    // Children of a node, or the roots of a model. Adding sets Parent (null for roots); removing clears it.
    public class NodeCollection : Collection<Node>
    {
        private readonly Node owner;
        private readonly TreeModel model;

        internal NodeCollection(Node owner, TreeModel model)
        {
            this.owner = owner;
            this.model = model;
        }

        protected override void InsertItem(int index, Node item)
        {
            item.Parent = this.owner;
            item.model = this.model;
            base.InsertItem(index, item);
            this.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            this[index].model = null;
            base.RemoveItem(index);
            this.Changed();
        }

        private void Changed()
        {
            if (this.owner != null)
                this.owner.Changed();
            else
                this.model.OnChanged();
        }
    }

    // What a TreeViewAdv shows: its root Nodes and everything below them.
    public class TreeModel
    {
        public TreeModel()
        {
            this.Nodes = new NodeCollection(null, this);
        }

        public NodeCollection Nodes { get; private set; }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            if (this.Changed != null)
                this.Changed(this, EventArgs.Empty);
        }
    }

    // The tree's view of one Node. Children is read afresh from the Node each time.
    public class TreeNodeAdv
    {
        private readonly TreeViewAdv tree;
        private readonly Node node;

        internal TreeNodeAdv(TreeViewAdv tree, Node node)
        {
            this.tree = tree;
            this.node = node;
        }

        public object Tag
        {
            get { return this.node; }
        }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get
            {
                List<TreeNodeAdv> list = new List<TreeNodeAdv>();
                foreach (Node child in this.node.Nodes)
                    list.Add(new TreeNodeAdv(this.tree, child));
                return list.AsReadOnly();
            }
        }

        public void Expand()
        {
            this.tree.SetExpanded(this.node, true);
        }
    }

    public class TreePath
    {
        public TreePath(object lastNode)
        {
            this.LastNode = lastNode;
        }

        public object LastNode { get; private set; }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path)
        {
            this.Path = path;
        }

        public TreePath Path { get; private set; }
    }

    public class TreeViewAdvEventArgs : EventArgs
    {
        public TreeViewAdvEventArgs(TreeNodeAdv node)
        {
            this.Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    // Raised by NodeTextBox before it draws a text.
    public class DrawEventArgs : EventArgs
    {
    }

    // How NodeIcon fits an image into its slot: Clip draws it unscaled, cut to the row.
    public enum ImageScaleMode
    {
        Clip
    }

    // One column of the tree: node controls whose ParentColumn it is draw within its width.
    public class TreeColumn
    {
        public string Header { get; set; }
        public SortOrder SortOrder { get; set; }
        public string TooltipText { get; set; }
        public int Width { get; set; } = 50;
    }
}
