using System.Drawing;
using System.Windows.Forms;
using _explorer.Tree;
using _explorer.Tree.NodeControls;

namespace SecureDataEraser.Step.StepSource
{
    partial class cntrlFiles
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblTop = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.treeExplorer = new _explorer.Tree.TreeViewAdv();
            this.treeColumn1 = new _explorer.Tree.TreeColumn();
            this.treeColumn2 = new _explorer.Tree.TreeColumn();
            this._checkbox = new _explorer.Tree.NodeControls.NodeCheckBox();
            this._icon = new _explorer.Tree.NodeControls.NodeIcon();
            this._name_ = new _explorer.Tree.NodeControls.NodeTextBox();
            this._size_ = new _explorer.Tree.NodeControls.NodeTextBox();
            this.lblFileSelectTopNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(286, 20);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Wipe File - Step 1 of 4: Check files";
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(120, 13);
            this.lblBottom.TabIndex = 6;
            this.lblBottom.Text = "Click Next to continue...";
            // 
            // treeExplorer
            // 
            this.treeExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeExplorer.BackColor = System.Drawing.SystemColors.Window;
            this.treeExplorer.Columns.Add(this.treeColumn1);
            this.treeExplorer.Columns.Add(this.treeColumn2);
            this.treeExplorer.DefaultToolTipProvider = null;
            this.treeExplorer.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeExplorer.FullRowSelect = true;
            this.treeExplorer.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeExplorer.LoadOnDemand = true;
            this.treeExplorer.Location = new System.Drawing.Point(23, 66);
            this.treeExplorer.Model = null;
            this.treeExplorer.Name = "treeExplorer";
            this.treeExplorer.NodeControls.Add(this._checkbox);
            this.treeExplorer.NodeControls.Add(this._icon);
            this.treeExplorer.NodeControls.Add(this._name_);
            this.treeExplorer.NodeControls.Add(this._size_);
            this.treeExplorer.SelectedNode = null;
            this.treeExplorer.Size = new System.Drawing.Size(569, 355);
            this.treeExplorer.TabIndex = 7;
            this.treeExplorer.Text = "treeViewAdv1";
            this.treeExplorer.UseColumns = true;
            // 
            // treeColumn1
            // 
            this.treeColumn1.Header = "Name";
            this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn1.TooltipText = null;
            this.treeColumn1.Width = 330;
            // 
            // treeColumn2
            // 
            this.treeColumn2.Header = "Size";
            this.treeColumn2.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn2.TooltipText = null;
            this.treeColumn2.Width = 130;
            // 
            // _checkbox
            // 
            this._checkbox.DataPropertyName = "CheckState";
            this._checkbox.EditEnabled = true;
            this._checkbox.LeftMargin = 0;
            this._checkbox.ParentColumn = this.treeColumn1;
            this._checkbox.ThreeState = true;
            // 
            // _icon
            // 
            this._icon.DataPropertyName = "Image";
            this._icon.LeftMargin = 1;
            this._icon.ParentColumn = this.treeColumn1;
            this._icon.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            // 
            // _name_
            // 
            this._name_.DataPropertyName = "Text";
            this._name_.IncrementalSearchEnabled = true;
            this._name_.LeftMargin = 3;
            this._name_.ParentColumn = this.treeColumn1;
            // 
            // _size_
            // 
            this._size_.DataPropertyName = "Size";
            this._size_.IncrementalSearchEnabled = true;
            this._size_.LeftMargin = 3;
            this._size_.ParentColumn = this.treeColumn2;
            // 
            // lblFileSelectTopNote
            // 
            this.lblFileSelectTopNote.AutoSize = true;
            this.lblFileSelectTopNote.Location = new System.Drawing.Point(20, 50);
            this.lblFileSelectTopNote.Name = "lblFileSelectTopNote";
            this.lblFileSelectTopNote.Size = new System.Drawing.Size(246, 13);
            this.lblFileSelectTopNote.TabIndex = 10;
            this.lblFileSelectTopNote.Text = "Select the files and folders you want to wipe clean:";
            // 
            // cntrlFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFileSelectTopNote);
            this.Controls.Add(this.treeExplorer);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Name = "cntrlFiles";
            this.Size = new System.Drawing.Size(613, 461);
            this.Load += new System.EventHandler(this.cntrlFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblBottom;
        private _explorer.Tree.TreeColumn treeColumn1;
        private _explorer.Tree.TreeColumn treeColumn2;
        public _explorer.Tree.NodeControls.NodeCheckBox _checkbox;
        public _explorer.Tree.NodeControls.NodeIcon _icon;
        public _explorer.Tree.NodeControls.NodeTextBox _name_;
        private _explorer.Tree.NodeControls.NodeTextBox _size_;
        private System.Windows.Forms.Label lblFileSelectTopNote;
        public _explorer.Tree.TreeViewAdv treeExplorer;
    }
}
