// Stand-in for the outside library Guinea: the wizard's tab control. Every page fills the control's
// whole area and only the page that ViewPage names is visible. No caller shows the tab strip, so
// ShowTab is only kept: pages show the same with it true or false. ImagePadding, ItemSize, MoveIn
// and RealBackColor are kept as given.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Guinea
{
    public class TabControl : Control
    {
        private readonly PageCollection tabPages;
        private int viewPage;

        public TabControl()
        {
            tabPages = new PageCollection(this);
            ShowTab = true;
        }

        public bool ShowTab { get; set; }
        public int ImagePadding { get; set; }
        public Size ItemSize { get; set; }
        public int MoveIn { get; set; }
        public Color RealBackColor { get; set; }

        public PageCollection TabPages
        {
            get { return tabPages; }
        }

        /// <summary>
        /// Index of the page shown.
        /// </summary>
        public int ViewPage
        {
            get { return viewPage; }
            set
            {
                viewPage = value;
                ShowPage();
            }
        }

        private void ShowPage()
        {
            for (int i = 0; i < tabPages.Count; i++)
                tabPages[i].Visible = (i == viewPage);
        }

        public class PageCollection
        {
            private readonly TabControl owner;
            private readonly List<TabPage> pages = new List<TabPage>();

            internal PageCollection(TabControl owner)
            {
                this.owner = owner;
            }

            public int Count
            {
                get { return pages.Count; }
            }

            public TabPage this[int index]
            {
                get { return pages[index]; }
            }

            public void AddRange(TabPage[] newPages)
            {
                foreach (TabPage page in newPages)
                {
                    pages.Add(page);
                    page.Dock = DockStyle.Fill;
                    owner.Controls.Add(page);
                }
                owner.ShowPage();
            }
        }
    }

    public class TabPage : Panel
    {
        public string Title { get; set; }
    }
}
