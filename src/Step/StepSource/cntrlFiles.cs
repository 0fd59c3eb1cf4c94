/*
 * User control for the first wipe step, where files and folders are chosen in a checkable tree.
 * All instances share one static ARExpl, so the tree model and its check states outlive any single
 * control. The constructor connects the tree's expand and checkbox events to that explorer. Init
 * localizes the labels, then either builds a fresh tree or only refreshes the Next button for the
 * selection that already exists.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using _explorer;
using _explorer.Tree;
using _explorer.Tree.NodeControls;
using SecureDataEraser.Language;

namespace SecureDataEraser.Step.StepSource
{
    public partial class cntrlFiles : UserControl
    {
        #region For embeded objects
        /// <summary>
        /// Static, so every cntrlFiles instance drives the same explorer and selection.
        /// </summary>
        public static ARExpl explorer = new ARExpl();
        #endregion

        public cntrlFiles()
        {
            InitializeComponent();

            this.treeExplorer.Expanded += new EventHandler<TreeViewAdvEventArgs>(explorer.treeExplorer_Expanded);
            this._name_.DrawText += new EventHandler<DrawEventArgs>(explorer._name_DrawText);
            this._checkbox.CheckStateChanged += new EventHandler<TreePathEventArgs>(explorer._checkbox_CheckStateChanged);
        }
        public void Init(bool bn)
        {
            this.lblTop.Text = LanguageText.lblWipeFileTop;
            this.lblBottom.Text = LanguageText.txtlblBottomV1;
            this.lblFileSelectTopNote.Text = LanguageText.lblWipeFileDes;
            this.treeColumn1.Header = LanguageText.hdrExplorerName;
            this.treeColumn2.Header = LanguageText.hdrExplorerSize;

            // True rebuilds the tree and discards the earlier selection. False keeps the current
            // tree and only re-evaluates Next.
            if (bn)
                //set new tree explorer
                explorer.CreateTree(this.treeExplorer);
            else
                explorer.updateNextButton();
        }

        private void cntrlFiles_Load(object sender, EventArgs e)
        {

        }
    }

}
