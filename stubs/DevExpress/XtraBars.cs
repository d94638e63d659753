// Stand-in for DevExpress: bar items, item links, popup menus and tool bars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Only Always and Never exist here; DevExpress also has OnlyInCustomizing and OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    /// <summary>
    /// Only None and Top exist here; DevExpress also lets a bar dock on the left, right and bottom
    /// and float.
    /// </summary>
    public enum BarCanDockStyle
    {
        None,
        Top
    }

    /// <summary>
    /// Only None and Top exist here; DevExpress also docks bars on the left, right and bottom, and
    /// standalone.
    /// </summary>
    public enum BarDockStyle
    {
        None,
        Top
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    // A command shown by its links as buttons or menu entries; all of them follow its
    // Caption, Enabled and Visibility at once.
    public class BarItem : Component
    {
        private string caption = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        public BarItem()
        {
            ImageIndex = -1;
            LargeImageIndex = -1;
        }

        public string Name { get; set; }
        public int Id { get; set; }
        public int ImageIndex { get; set; }
        public int LargeImageIndex { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public event ItemClickEventHandler ItemClick;

        internal event EventHandler Changed;

        internal void RaiseItemClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        // A tool strip entry for the link; images come from the given collection.
        internal virtual ToolStripItem CreateButton(BarItemLink link, ImageCollection images, bool large)
        {
            ToolStripButton button = new ToolStripButton();
            SetImage(button, images, large);
            button.Click += (sender, e) => RaiseItemClick(link);
            Bind(button);
            return button;
        }

        // A menu entry for the link.
        internal virtual ToolStripItem CreateMenuItem(BarItemLink link)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Click += (sender, e) => RaiseItemClick(link);
            Bind(menuItem);
            return menuItem;
        }

        private protected void SetImage(ToolStripItem view, ImageCollection images, bool large)
        {
            Image image = images == null ? null : images.GetImage(large ? LargeImageIndex : ImageIndex);
            if (image == null)
                return;
            view.Image = image;
            if (large)
            {
                view.TextImageRelation = TextImageRelation.ImageAboveText;
                view.ImageScaling = ToolStripItemImageScaling.None;
            }
        }

        // Keeps the view showing this item's state.
        private protected void Bind(ToolStripItem view)
        {
            EventHandler update = (sender, e) => UpdateView(view);
            Changed += update;
            view.Disposed += (sender, e) => Changed -= update;
            UpdateView(view);
        }

        private protected virtual void UpdateView(ToolStripItem view)
        {
            view.AutoToolTip = false;
            view.Text = caption;
            view.Enabled = enabled;
            view.Available = visibility != BarItemVisibility.Never;
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    // An item that opens the items of its links as a drop-down.
    public class BarSubItem : BarItem
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(itemLinks);
        }

        public LinksInfo LinksPersistInfo { get; private set; }

        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }

        internal override ToolStripItem CreateButton(BarItemLink link, ImageCollection images, bool large)
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton();
            SetImage(button, images, large);
            AddLinks(button);
            Bind(button);
            return button;
        }

        internal override ToolStripItem CreateMenuItem(BarItemLink link)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            AddLinks(menuItem);
            Bind(menuItem);
            return menuItem;
        }

        /// <summary>
        /// The drop-down is filled once, when the view is created, so links added to ItemLinks
        /// afterwards never appear here, while DevExpress shows them.
        /// </summary>
        private void AddLinks(ToolStripDropDownItem owner)
        {
            foreach (BarItemLink subLink in itemLinks)
                owner.DropDownItems.Add(subLink.Item.CreateMenuItem(subLink));
        }
    }

    // An item showing text only, such as a status bar caption.
    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateButton(BarItemLink link, ImageCollection images, bool large)
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            label.Spring = true;
            Bind(label);
            return label;
        }

        private protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                : ContentAlignment.MiddleCenter;
        }
    }

    // An item whose drop-down lists its Strings; choosing one raises ItemClick.
    public class BarListItem : BarItem
    {
        public BarListItem()
        {
            Strings = new List<object>();
        }

        public List<object> Strings { get; private set; }

        internal override ToolStripItem CreateButton(BarItemLink link, ImageCollection images, bool large)
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton();
            SetImage(button, images, large);
            foreach (object text in Strings)
                button.DropDownItems.Add(Convert.ToString(text), null, (sender, e) => RaiseItemClick(link));
            Bind(button);
            return button;
        }
    }

    public class BarItemCollection : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }
    }

    // One place where an item is shown.
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    /// <summary>
    /// Only adding and enumerating links are offered here, unlike the DevExpress collection, which
    /// also removes, clears and indexes them.
    /// </summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        internal event Action<BarItemLink> LinkAdded;

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            links.Add(link);
            LinkAdded?.Invoke(link);
            return link;
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            return links.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    // The designer's list of links; each entry adds a link to the owner's ItemLinks.
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection itemLinks;

        internal LinksInfo(BarItemLinkCollection itemLinks)
        {
            this.itemLinks = itemLinks;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
                Add(info);
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            itemLinks.Add(item.Item);
        }
    }

    // A context menu of item links. Before it opens, BeforePopup is raised and may cancel it.
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public PopupMenu()
        {
            itemLinks.LinkAdded += link => menu.Items.Add(link.Item.CreateMenuItem(link));
        }

        public PopupMenu(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }

        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }

        public event CancelEventHandler BeforePopup;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Opens this menu on a right click on the control or on any control inside it.
        internal void AttachTo(Control control)
        {
            AttachTree(control, control);
        }

        private void AttachTree(Control owner, Control control)
        {
            // A text box's own menu would open as well; an empty one takes its place.
            if (control is TextBoxBase)
                control.ContextMenu = new ContextMenu();
            control.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    ShowPopup(owner, control, e.Location);
            };
            control.ControlAdded += (sender, e) => AttachTree(owner, e.Control);
            foreach (Control child in control.Controls)
                AttachTree(owner, child);
        }

        // Raises BeforePopup and, unless it is cancelled, opens the menu at the point of the control.
        private void ShowPopup(Control owner, Control control, Point location)
        {
            // The control clicked takes the focus first, as the handlers look at the active control.
            if (!owner.ContainsFocus)
                owner.Focus();
            CancelEventArgs args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (!args.Cancel && menu.Items.Count > 0)
                menu.Show(control, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                menu.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// These options are only stored and change nothing here, whereas DevExpress applies them to
    /// how the bar is shown and customized.
    /// </summary>
    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    // A tool bar; its BarManager shows it in the dock control on its DockStyle side.
    public class Bar
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public Bar()
        {
            LinksPersistInfo = new LinksInfo(itemLinks);
            OptionsBar = new OptionsBar();
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public OptionsBar OptionsBar { get; private set; }

        public BarItemLinkCollection ItemLinks
        {
            get { return itemLinks; }
        }

        /// <summary>
        /// No image collection is passed, so bar buttons show no images here, and links added after
        /// the strip is built are not shown; in DevExpress bar items take their images from the
        /// BarManager and follow changes to the links.
        /// </summary>
        internal ToolStrip CreateToolStrip()
        {
            ToolStrip strip = new ToolStrip();
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = System.Windows.Forms.DockStyle.Fill;
            foreach (BarItemLink link in itemLinks)
                strip.Items.Add(link.Item.CreateButton(link, null, false));
            return strip;
        }
    }

    public class BarCollection : Collection<Bar>
    {
        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
                Add(bar);
        }
    }

    // The strip along one side of a form that holds tool bars.
    public class BarDockControl : Panel
    {
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Bars = new BarCollection();
            DockControls = new List<BarDockControl>();
            Items = new BarItemCollection();
        }

        public BarManager(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public BarCollection Bars { get; private set; }
        public List<BarDockControl> DockControls { get; private set; }
        public BarItemCollection Items { get; private set; }
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        // Puts each top bar into the top dock control.
        public void EndInit()
        {
            foreach (BarDockControl dock in DockControls)
            {
                if (dock.Dock != DockStyle.Top)
                    continue;
                dock.Controls.Clear();
                int height = 0;
                foreach (Bar bar in Bars)
                {
                    if (bar.DockStyle != BarDockStyle.Top)
                        continue;
                    ToolStrip strip = bar.CreateToolStrip();
                    strip.Dock = DockStyle.Top;
                    dock.Controls.Add(strip);
                    height += strip.Height;
                }
                dock.Height = height;
            }
        }
    }
}
