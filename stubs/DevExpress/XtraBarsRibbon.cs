// Stand-in for DevExpress: the ribbon (page tabs with groups of buttons), its status bar and form.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Ribbon and StatusBar are only stored here, whereas a DevExpress ribbon form draws its ribbon
    /// into the title bar.
    /// </summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class RibbonPageGroup
    {
        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection();
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool AllowTextClipping { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }
    }

    public class RibbonPage
    {
        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection();
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; private set; }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
                Add(page);
        }
    }

    // A strip of page tabs over the selected page's groups; each group is a box of buttons
    // for its item links. Built when initialization ends or when first shown.
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip pageStrip = new ToolStrip();
        private readonly FlowLayoutPanel groupPanel = new FlowLayoutPanel();
        private RibbonPage selectedPage;
        private bool built;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Items = new BarItemCollection();
            Pages = new RibbonPageCollection();
            ExpandCollapseItem = new BarButtonItem();

            groupPanel.Dock = DockStyle.Fill;
            groupPanel.WrapContents = false;
            groupPanel.AutoScroll = true;
            groupPanel.Layout += (sender, e) => FitHeight();
            pageStrip.Dock = DockStyle.Top;
            pageStrip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(groupPanel);
            Controls.Add(pageStrip);
        }

        public Bitmap ApplicationIcon { get; set; }
        public BarButtonItem ExpandCollapseItem { get; private set; }
        public ImageCollection Images { get; set; }
        public ImageCollection LargeImages { get; set; }
        public BarItemCollection Items { get; private set; }
        public RibbonPageCollection Pages { get; private set; }
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        // A right click on the control (or inside it) opens the popup menu.
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            menu.AttachTo(control);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Build();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!built)
                Build();
        }

        /// <summary>
        /// Pages are read only here, at EndInit or on first showing, so pages added later get no
        /// tab, unlike DevExpress, which updates the ribbon as its pages change.
        /// </summary>
        private void Build()
        {
            built = true;
            pageStrip.Items.Clear();
            foreach (RibbonPage page in Pages)
            {
                RibbonPage shown = page;
                ToolStripButton tab = new ToolStripButton(page.Text);
                tab.Click += (sender, e) => ShowPage(shown);
                pageStrip.Items.Add(tab);
            }
            ShowPage(selectedPage != null && Pages.Contains(selectedPage) ? selectedPage : (Pages.Count > 0 ? Pages[0] : null));
        }

        private void ShowPage(RibbonPage page)
        {
            selectedPage = page;
            for (int i = 0; i < Pages.Count; i++)
                ((ToolStripButton)pageStrip.Items[i]).Checked = Pages[i] == page;

            groupPanel.SuspendLayout();
            while (groupPanel.Controls.Count > 0)
                groupPanel.Controls[0].Dispose();
            if (page != null)
            {
                foreach (RibbonPageGroup group in page.Groups)
                    groupPanel.Controls.Add(CreateGroupBox(group));
            }
            groupPanel.ResumeLayout();
            FitHeight();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitHeight();
        }

        // Tall enough for the highest group, and for a scroll bar when the groups are wider
        // than the ribbon.
        private void FitHeight()
        {
            int width = 0;
            int height = 0;
            foreach (Control box in groupPanel.Controls)
            {
                width += box.Width + box.Margin.Horizontal;
                height = Math.Max(height, box.Height + box.Margin.Vertical);
            }
            if (width > ClientSize.Width)
                height += SystemInformation.HorizontalScrollBarHeight;
            height += pageStrip.Height + 4;
            if (Height != height)
                Height = height;
        }

        private GroupBox CreateGroupBox(RibbonPageGroup group)
        {
            GroupBox box = new GroupBox();
            box.Text = group.Text;
            ToolStrip strip = new ToolStrip();
            strip.Dock = DockStyle.None;
            strip.AutoSize = false;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            if (LargeImages != null)
                strip.ImageScalingSize = LargeImages.ImageSize;
            foreach (BarItemLink link in group.ItemLinks)
            {
                // Every link is drawn large, using the large images when there are any; DevExpress
                // also shows small and text-only items in a group.
                ToolStripItem button = link.Item.CreateButton(link, LargeImages ?? Images, true);
                // The box follows its buttons as captions and visibility change.
                button.TextChanged += (sender, e) => FitGroupBox(box, strip);
                button.AvailableChanged += (sender, e) => FitGroupBox(box, strip);
                strip.Items.Add(button);
            }
            box.Controls.Add(strip);
            FitGroupBox(box, strip);
            return box;
        }

        // Sizes the strip to its shown buttons and the box to the strip and its caption.
        private void FitGroupBox(GroupBox box, ToolStrip strip)
        {
            Size needed = Size.Empty;
            foreach (ToolStripItem item in strip.Items)
            {
                if (!item.Available)
                    continue;
                Size size = item.GetPreferredSize(Size.Empty);
                needed.Width += size.Width + item.Margin.Horizontal;
                needed.Height = Math.Max(needed.Height, size.Height + item.Margin.Vertical);
            }
            strip.Size = new Size(needed.Width + strip.Padding.Horizontal + 4, needed.Height + strip.Padding.Vertical + 2);
            Rectangle inner = box.DisplayRectangle;
            strip.Location = inner.Location;
            int width = Math.Max(strip.Width, TextRenderer.MeasureText(box.Text ?? string.Empty, box.Font).Width + 12);
            box.Size = new Size(width + box.Width - inner.Width, strip.Height + box.Height - inner.Height);
            FitHeight();
        }
    }

    // A status bar showing its item links; a static item's label follows its Caption.
    public class RibbonStatusBar : StatusStrip
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public RibbonStatusBar()
        {
            itemLinks.LinkAdded += link => Items.Add(link.Item.CreateButton(link, null, false));
        }

        public RibbonControl Ribbon { get; set; }

        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }
    }
}
