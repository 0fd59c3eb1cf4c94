/*
 * Tree node for one drive, share, folder or file. It adds to the base node a file flag, a key
 * string, a display size and a Checked flag kept apart from CheckState.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _explorer.Tree.NodeControls;
using _explorer.Tree;

namespace SecureDataEraser
{
    public class MyNode : Node
    {
        private bool isfile;
        private bool _checked = false;

        /// <summary>
        /// Fixed by ARExpl at construction. Expanded skips loading for file nodes, and Updater_proc
        /// reads a length only for them.
        /// </summary>
        public bool isFile
        {
            get { return isfile; }
            set { isfile = value; }
        }
        private string key = "";
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Setting Text to null or empty throws. ARExpl's empty-text placeholders get their
                // text only through the constructor.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException();

                base.Text = value;
            }
        }
        private string _size = "";
        /// <summary>
        /// Shown in the Size column, which binds to this property by name. Folders keep the empty
        /// string.
        /// </summary>
        public string Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Not the state the checkboxes bind to; they bind to CheckState.
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }
        public MyNode(string text, bool _isfile)
            : base(text)
        {
            this.isfile = _isfile;
        }
    }
}
