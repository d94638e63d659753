// Stand-in for DevExpress: tab control whose pages can be hidden without losing their place.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        // Hides or shows the page's tab; a page shown again returns to its place among the others.
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value)
                    return;
                pageVisible = value;
                if (Owner != null)
                    Owner.UpdatePage(this);
            }
        }
    }

    // All pages of a tab control, the hidden ones included.
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        internal int IndexOf(XtraTabPage page)
        {
            return pages.IndexOf(page);
        }

        public void AddRange(XtraTabPage[] newPages)
        {
            foreach (XtraTabPage page in newPages)
            {
                pages.Add(page);
                page.Owner = owner;
                owner.UpdatePage(page);
            }
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection pages;
        private XtraTabPage selectedPage;

        public XtraTabControl()
        {
            pages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages
        {
            get { return pages; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                selectedPage = value;
                if (value != null && base.TabPages.Contains(value))
                    SelectedTab = value;
            }
        }

        public DefaultBoolean HeaderAutoFill { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Puts the page's tab in or out of the strip, after the shown pages that come before it.
        internal void UpdatePage(XtraTabPage page)
        {
            bool shown = base.TabPages.Contains(page);
            if (page.PageVisible && !shown)
            {
                int index = 0;
                int position = pages.IndexOf(page);
                foreach (XtraTabPage other in pages)
                {
                    if (pages.IndexOf(other) < position && base.TabPages.Contains(other))
                        index++;
                }
                base.TabPages.Insert(index, page);
                if (page == selectedPage)
                    SelectedTab = page;
            }
            else if (!page.PageVisible && shown)
            {
                base.TabPages.Remove(page);
            }
            // Mono's TabControl leaves the selected page hidden after pages are removed or inserted;
            // selecting it again shows it.
            int selected = SelectedIndex;
            SelectedIndex = -1;
            SelectedIndex = selected;
        }
    }
}
