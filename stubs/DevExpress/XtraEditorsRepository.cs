// Stand-in for DevExpress: repository items (editor settings shared by grid cells and editors).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an editor. A grid shows a cell with CreateEditor() and reports
    // clicks through RaiseClick and RaiseButtonClick.
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public RepositoryItem()
        {
            AutoHeight = true;
        }

        public string Name { get; set; }
        /// <summary>
        /// This is stored but read by no editor here. In DevExpress it makes the editor's height
        /// fit its font and content.
        /// </summary>
        public bool AutoHeight { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public event EventHandler Click;

        // Raised when a setting that an open editor shows has changed.
        internal event EventHandler Changed;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Makes an editor control that uses this item as its Properties.
        internal virtual BaseEdit CreateEditor()
        {
            return new TextEdit(this);
        }

        internal void RaiseClick(object sender, EventArgs e)
        {
            Click?.Invoke(sender, e);
        }

        private protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnChanged(); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
        }

        public EditorButtonCollection Buttons { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal override BaseEdit CreateEditor()
        {
            return new ButtonEdit(this);
        }

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars
        {
            get { return scrollBars; }
            set { scrollBars = value; OnChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new MemoEdit(this);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection(this);
        }

        public ComboBoxItemCollection Items { get; private set; }

        internal override BaseEdit CreateEditor()
        {
            return new ComboBoxEdit(this);
        }

        internal void NotifyItemsChanged()
        {
            OnChanged();
        }
    }

    /// <summary>
    /// Each single insert, removal, replacement or clear raises Changed, so an open ComboBoxEdit
    /// rebuilds its list once per item. There is no BeginUpdate or AddRange to batch the changes,
    /// as DevExpress has.
    /// </summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        private readonly RepositoryItemComboBox owner;

        internal ComboBoxItemCollection(RepositoryItemComboBox owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            owner.NotifyItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.NotifyItemsChanged();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            owner.NotifyItemsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.NotifyItemsChanged();
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new CheckEdit(this);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum;
        private int maximum = 100;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; OnChanged(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; OnChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new ProgressBarControl(this);
        }
    }
}
