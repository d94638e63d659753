// Stand-in for DevExpress: forms, message boxes and editor controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    /// <summary>
    /// Every call goes straight to the plain Windows Forms MessageBox, so the dialog has none of
    /// the skinned look or layout that DevExpress's XtraMessageBox draws itself.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    // The text box inside a text editor; while a grid cell is edited it is the focused control,
    // and its Parent.Parent is the grid.
    public class TextBoxMaskBox : TextBox
    {
    }

    // An editor: a control showing EditValue, set up by its Properties (a repository item).
    public abstract class BaseEdit : Control
    {
        private readonly RepositoryItem properties;

        internal BaseEdit(RepositoryItem properties)
        {
            this.properties = properties;
            properties.Changed += Properties_Changed;
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public abstract object EditValue { get; set; }

        internal event EventHandler EditValueChanged;

        private protected void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        // Shows the current settings of Properties.
        private protected abstract void ApplyProperties();

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            properties.RaiseClick(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                properties.Changed -= Properties_Changed;
            base.Dispose(disposing);
        }

        private void Properties_Changed(object sender, EventArgs e)
        {
            ApplyProperties();
        }
    }

    public class TextEdit : BaseEdit
    {
        private readonly TextBoxMaskBox box = new TextBoxMaskBox();
        private object editValue;
        private bool settingValue;

        public TextEdit()
            : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItem properties)
            : base(properties)
        {
            box.AutoSize = false;
            box.Dock = DockStyle.Fill;
            box.TextChanged += Box_TextChanged;
            box.Click += (sender, e) => OnClick(e);
            box.DoubleClick += (sender, e) => OnDoubleClick(e);
            Controls.Add(box);
            ApplyProperties();
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        internal TextBoxMaskBox MaskBox
        {
            get { return box; }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value ?? string.Empty; }
        }

        public override object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                settingValue = true;
                try
                {
                    box.Text = value == null ? string.Empty : Convert.ToString(value);
                }
                finally
                {
                    settingValue = false;
                }
                OnEditValueChanged();
            }
        }

        private protected override void ApplyProperties()
        {
            box.ReadOnly = base.Properties.ReadOnly;
            RepositoryItemTextEdit item = base.Properties as RepositoryItemTextEdit;
            box.PasswordChar = item != null ? item.PasswordChar : '\0';
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        // The text box sets its own height when it is created; it is fitted to the editor again.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingValue)
                return;
            editValue = box.Text;
            OnEditValueChanged();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
            : this(new RepositoryItemMemoEdit())
        {
        }

        internal MemoEdit(RepositoryItemMemoEdit properties)
            : base(properties)
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.WordWrap = true;
            ApplyProperties();
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        private protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemMemoEdit memo = base.Properties as RepositoryItemMemoEdit;
            if (memo != null)
                MaskBox.ScrollBars = memo.ScrollBars;
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly Panel buttonPanel = new Panel();

        public ButtonEdit()
            : this(new RepositoryItemButtonEdit())
        {
        }

        internal ButtonEdit(RepositoryItemButtonEdit properties)
            : base(properties)
        {
            buttonPanel.Dock = DockStyle.Right;
            buttonPanel.Width = 0;
            Controls.Add(buttonPanel);
            ApplyProperties();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        private protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemButtonEdit item = base.Properties as RepositoryItemButtonEdit;
            if (item == null || buttonPanel == null)
                return;
            MaskBox.ReadOnly = item.ReadOnly || item.TextEditStyle == TextEditStyles.DisableTextEditor;
            buttonPanel.Controls.Clear();
            foreach (EditorButton editorButton in item.Buttons)
            {
                EditorButtonControl button = new EditorButtonControl(editorButton);
                button.Dock = DockStyle.Left;
                button.Width = 20;
                button.Click += EditorButton_Click;
                buttonPanel.Controls.Add(button);
            }
            // Each button here is a fixed 20 pixels wide and labelled with a text character, while
            // DevExpress draws skinned glyph buttons.
            buttonPanel.Width = 20 * item.Buttons.Count;
        }

        private void EditorButton_Click(object sender, EventArgs e)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(((EditorButtonControl)sender).EditorButton));
            OnClick(e);
        }

        // A button that does not take the focus from the editor.
        private class EditorButtonControl : Button
        {
            public EditorButtonControl(EditorButton editorButton)
            {
                EditorButton = editorButton;
                Text = editorButton.DisplayText;
                SetStyle(ControlStyles.Selectable, false);
            }

            public EditorButton EditorButton { get; private set; }
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox combo = new ComboBox();

        public ComboBoxEdit()
            : this(new RepositoryItemComboBox())
        {
        }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
            : base(properties)
        {
            combo.Dock = DockStyle.Fill;
            combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
            combo.TextChanged += (sender, e) => base.OnTextChanged(e);
            Controls.Add(combo);
            Height = combo.Height;
            ApplyProperties();
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;

        public object SelectedItem
        {
            get { return combo.SelectedItem; }
            set { combo.SelectedItem = value; }
        }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }

        public override string Text
        {
            get { return combo.Text; }
            set { combo.Text = value ?? string.Empty; }
        }

        public override object EditValue
        {
            get { return combo.DropDownStyle == ComboBoxStyle.DropDownList ? combo.SelectedItem : combo.Text; }
            set
            {
                // A value that is not in Items clears the selection while the text editor is
                // disabled. DevExpress ComboBoxEdit instead keeps such a value as its EditValue
                // and shows it as text.
                if (value != null && combo.Items.Contains(value))
                    combo.SelectedItem = value;
                else if (combo.DropDownStyle == ComboBoxStyle.DropDownList)
                    combo.SelectedIndex = -1;
                else
                    combo.Text = value == null ? string.Empty : Convert.ToString(value);
            }
        }

        /// <summary>
        /// Only Items, TextEditStyle and ReadOnly are read here. The item's Buttons are never
        /// shown, although DevExpress draws them on a ComboBoxEdit as its drop-down button and any
        /// extra buttons.
        /// </summary>
        private protected override void ApplyProperties()
        {
            RepositoryItemComboBox item = base.Properties as RepositoryItemComboBox;
            if (item == null)
                return;
            object selected = combo.SelectedItem;
            combo.BeginUpdate();
            combo.Items.Clear();
            foreach (object value in item.Items)
                combo.Items.Add(value);
            combo.EndUpdate();
            combo.DropDownStyle = item.TextEditStyle == TextEditStyles.DisableTextEditor
                ? ComboBoxStyle.DropDownList
                : ComboBoxStyle.DropDown;
            // ReadOnly disables the whole combo box here, which greys it and keeps it from taking
            // the focus. In DevExpress a read-only editor stays enabled and only refuses edits.
            combo.Enabled = !item.ReadOnly;
            if (selected != null && combo.Items.Contains(selected))
                combo.SelectedItem = selected;
        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
            OnEditValueChanged();
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox check = new CheckBox();

        public CheckEdit()
            : this(new RepositoryItemCheckEdit())
        {
        }

        internal CheckEdit(RepositoryItemCheckEdit properties)
            : base(properties)
        {
            check.Dock = DockStyle.Fill;
            check.CheckedChanged += (sender, e) => OnEditValueChanged();
            Controls.Add(check);
            ApplyProperties();
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        // The caption beside the box; the same as Properties.Caption.
        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        public override object EditValue
        {
            get { return check.Checked; }
            set { check.Checked = value is bool ? (bool)value : value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        }

        private protected override void ApplyProperties()
        {
            RepositoryItemCheckEdit item = base.Properties as RepositoryItemCheckEdit;
            if (item == null)
                return;
            check.Text = item.Caption;
            check.AutoCheck = !item.ReadOnly;
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar bar = new ProgressBar();

        public ProgressBarControl()
            : this(new RepositoryItemProgressBar())
        {
        }

        internal ProgressBarControl(RepositoryItemProgressBar properties)
            : base(properties)
        {
            bar.Dock = DockStyle.Fill;
            Controls.Add(bar);
            ApplyProperties();
        }

        public new RepositoryItemProgressBar Properties
        {
            get { return (RepositoryItemProgressBar)base.Properties; }
        }

        // The position as a number between Properties.Minimum and Properties.Maximum.
        public override object EditValue
        {
            get { return bar.Value; }
            set
            {
                int position = value == null || value == DBNull.Value ? bar.Minimum : Convert.ToInt32(value);
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, position));
                OnEditValueChanged();
            }
        }

        private protected override void ApplyProperties()
        {
            RepositoryItemProgressBar item = base.Properties as RepositoryItemProgressBar;
            if (item == null)
                return;
            bar.Minimum = Math.Min(item.Minimum, item.Maximum);
            bar.Maximum = Math.Max(item.Minimum, item.Maximum);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            BackColor = SystemColors.Window;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ImageListBoxItem
    {
        internal ImageListBoxItem(object value, int imageIndex)
        {
            Value = value;
            ImageIndex = imageIndex;
        }

        public object Value { get; private set; }
        internal int ImageIndex { get; private set; }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }

    public class ImageListBoxItemCollection
    {
        private readonly ListBox owner;

        internal ImageListBoxItemCollection(ListBox owner)
        {
            this.owner = owner;
        }

        public ImageListBoxItem this[int index]
        {
            get { return (ImageListBoxItem)owner.Items[index]; }
        }

        public void Add(object value, int imageIndex)
        {
            owner.Items.Add(new ImageListBoxItem(value, imageIndex));
        }

        // Leaves no selection, and raises SelectedIndexChanged when there was one, which Mono's
        // ListBox does not do on its own.
        public void Clear()
        {
            owner.SelectedIndex = -1;
            owner.Items.Clear();
        }
    }

    // A list box whose items show an image from ImageList before their text.
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        private readonly ImageListBoxItemCollection items;
        private ImageList imageList;

        public ImageListBoxControl()
        {
            items = new ImageListBoxItemCollection(this);
            DrawMode = DrawMode.OwnerDrawFixed;
            BackColor = SystemColors.Window;
        }

        public new ImageListBoxItemCollection Items
        {
            get { return items; }
        }

        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; Invalidate(); }
        }

        /// <summary>
        /// This is stored but never read in this stub, so images come only from the imageIndex
        /// passed to Items.Add. DevExpress reads this member from data-bound items.
        /// </summary>
        public string ImageIndexMember { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= base.Items.Count)
                return;
            ImageListBoxItem item = base.Items[e.Index] as ImageListBoxItem;
            Rectangle bounds = e.Bounds;
            int textLeft = bounds.Left + 2;
            if (item != null && imageList != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count)
            {
                int side = Math.Max(0, bounds.Height - 4);
                e.Graphics.DrawImage(imageList.Images[item.ImageIndex], bounds.Left + 2, bounds.Top + 2, side, side);
                textLeft += side + 4;
            }
            Rectangle textBounds = new Rectangle(textLeft, bounds.Top, Math.Max(0, bounds.Right - textLeft), bounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(base.Items[e.Index]), e.Font, textBounds, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            e.DrawFocusRectangle();
        }
    }

    public class SplitterControl : Splitter
    {
    }

    public class SplitGroupPanel : Panel
    {
    }

    // Two panels with a splitter between them: side by side while Horizontal, else one above the other.
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitGroupPanel panel1 = new SplitGroupPanel();
        private readonly SplitGroupPanel panel2 = new SplitGroupPanel();
        private readonly Splitter splitter = new Splitter();
        private bool horizontal = true;
        private int splitterPosition = 100;

        public SplitContainerControl()
        {
            panel2.Dock = DockStyle.Fill;
            Controls.Add(panel2);
            Controls.Add(splitter);
            Controls.Add(panel1);
            splitter.SplitterMoved += (sender, e) =>
                splitterPosition = horizontal ? panel1.Width : panel1.Height;
            ApplyLayout();
        }

        public SplitGroupPanel Panel1
        {
            get { return panel1; }
        }

        public SplitGroupPanel Panel2
        {
            get { return panel2; }
        }

        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; ApplyLayout(); }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; ApplyLayout(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ApplyLayout()
        {
            panel1.Dock = horizontal ? DockStyle.Left : DockStyle.Top;
            splitter.Dock = panel1.Dock;
            if (horizontal)
                panel1.Width = splitterPosition;
            else
                panel1.Height = splitterPosition;
        }
    }
}
