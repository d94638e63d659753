// Stand-in for DevExpress: GridControl, a grid that shows the records of a DataTable as rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private readonly RecordTable records;
        private readonly FooterPanel footer;
        private readonly NewItemBar newItemBar;
        private DataRow newRecord;
        private object dataSource;
        private DataTable table;
        private BaseView mainView;
        private int updateCount;
        private bool rebinding;
        private bool refreshPending;

        /// <summary>
        /// No group panel, filter row or column header menu is built here, although a DevExpress
        /// GridView shows its group panel by default.
        /// </summary>
        public GridControl()
        {
            ViewCollection = new List<BaseView>();
            records = new RecordTable();
            records.Dock = DockStyle.Fill;
            records.AutoGenerateColumns = false;
            records.AllowUserToDeleteRows = false;
            records.MultiSelect = false;
            records.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            records.BackgroundColor = SystemColors.Window;
            records.KeyUp += RecordsKeyUp;
            records.DataError += RecordsDataError;
            records.CellEndEdit += RecordsCellEndEdit;
            records.Scroll += RecordsLayoutChanged;
            records.ColumnWidthChanged += RecordsLayoutChanged;
            records.SizeChanged += RecordsLayoutChanged;
            records.CurrentCellChanged += RecordsCurrentCellChanged;
            records.Leave += RecordsCurrentCellChanged;
            footer = new FooterPanel(this);
            footer.Dock = DockStyle.Bottom;
            footer.Height = Font.Height + 10;
            footer.Visible = false;
            newItemBar = new NewItemBar();
            newItemBar.Dock = DockStyle.Top;
            newItemBar.Height = Font.Height + 10;
            newItemBar.Visible = false;
            newItemBar.Click += NewItemBarClick;
            Controls.Add(records);
            Controls.Add(footer);
            Controls.Add(newItemBar);
        }

        // A DataTable whose records the MainView shows.
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Rebind();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                    value.GridControl = this;
                Rebind();
            }
        }

        public List<BaseView> ViewCollection { get; private set; }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            if (updateCount == 0)
                Rebind();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            Rebind();
        }

        internal Rectangle FooterBounds
        {
            get { return footer.Visible ? footer.Bounds : Rectangle.Empty; }
        }

        internal void ViewChanged(BaseView view)
        {
            if (view == mainView)
                Rebind();
        }

        internal void DeleteSelectedRows()
        {
            List<DataRowView> selected = new List<DataRowView>();
            foreach (DataGridViewRow row in records.SelectedRows)
                AddRecord(selected, row);
            foreach (DataGridViewCell cell in records.SelectedCells)
                AddRecord(selected, records.Rows[cell.RowIndex]);
            if (selected.Count == 0)
                AddRecord(selected, records.CurrentRow);
            foreach (DataRowView item in selected)
                item.Delete();
        }

        private static void AddRecord(List<DataRowView> selected, DataGridViewRow row)
        {
            DataRowView item = row == null || row.IsNewRow ? null : row.DataBoundItem as DataRowView;
            if (item != null && !selected.Contains(item))
                selected.Add(item);
        }

        // Shows the table with the columns of the view: those the designer gave, else one per table column.
        private void Rebind()
        {
            if (rebinding || updateCount > 0)
                return;
            rebinding = true;
            try
            {
                GridView view = mainView as GridView;
                DataTable source = dataSource as DataTable;
                bool tableChanged = source != table;
                if (tableChanged)
                {
                    if (table != null)
                        Unsubscribe(table);
                    table = source;
                    if (table != null)
                        Subscribe(table);
                    if (view != null && table != null && (view.Columns.Count == 0 || view.AutoColumns))
                        PopulateColumns(view);
                }
                List<GridColumn> shown = ShownColumns(view);
                if (tableChanged || !SameColumns(shown))
                {
                    records.DataSource = null;
                    records.Columns.Clear();
                    foreach (GridColumn column in shown)
                        records.Columns.Add(CreateColumn(column));
                    records.DataSource = table;
                }
                ApplyOptions(view);
                RefreshSummaries();
            }
            finally
            {
                rebinding = false;
            }
        }

        private void PopulateColumns(GridView view)
        {
            view.Columns.Clear();
            int index = 0;
            foreach (DataColumn dataColumn in table.Columns)
            {
                if (dataColumn.ColumnMapping == MappingType.Hidden)
                    continue;
                GridColumn column = new GridColumn();
                column.Name = "col" + dataColumn.ColumnName;
                column.FieldName = dataColumn.ColumnName;
                column.Caption = dataColumn.Caption;
                column.Visible = true;
                column.VisibleIndex = index++;
                view.Columns.Add(column);
            }
            view.AutoColumns = true;
        }

        private static List<GridColumn> ShownColumns(GridView view)
        {
            List<GridColumn> shown = new List<GridColumn>();
            if (view == null)
                return shown;
            foreach (GridColumn column in view.Columns)
            {
                if (column.Visible && !string.IsNullOrEmpty(column.FieldName))
                    shown.Add(column);
            }
            shown.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return shown;
        }

        private bool SameColumns(List<GridColumn> shown)
        {
            if (shown.Count != records.Columns.Count)
                return false;
            for (int i = 0; i < shown.Count; i++)
            {
                DataGridViewColumn column = records.Columns[i];
                if (column.Tag != shown[i] || column.DataPropertyName != shown[i].FieldName)
                    return false;
            }
            return true;
        }

        private DataGridViewColumn CreateColumn(GridColumn column)
        {
            DataColumn dataColumn = DataColumnOf(column);
            DataGridViewColumn result;
            if (dataColumn != null && dataColumn.DataType == typeof(bool))
                result = new DataGridViewCheckBoxColumn();
            else
                result = new DataGridViewTextBoxColumn();
            result.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
            result.DataPropertyName = column.FieldName;
            result.Tag = column;
            // Clicking a header never sorts here, while a DevExpress GridView sorts on header
            // clicks unless sorting is turned off in its options.
            result.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (dataColumn != null && dataColumn.DataType != typeof(string) && dataColumn.DataType != typeof(bool) &&
                dataColumn.DataType != typeof(DateTime))
                result.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            return result;
        }

        private DataColumn DataColumnOf(GridColumn column)
        {
            if (table == null || string.IsNullOrEmpty(column.FieldName) || !table.Columns.Contains(column.FieldName))
                return null;
            return table.Columns[column.FieldName];
        }

        // Calculated (Expression) and ReadOnly columns are never edited; nothing is while the view is not Editable.
        private void ApplyOptions(GridView view)
        {
            bool editable = view == null || view.OptionsBehavior.Editable;
            records.ReadOnly = !editable;
            records.AllowUserToAddRows = false;
            foreach (DataGridViewColumn column in records.Columns)
            {
                GridColumn gridColumn = (GridColumn)column.Tag;
                DataColumn dataColumn = DataColumnOf(gridColumn);
                column.HeaderText = gridColumn.Caption;
                column.ReadOnly = !editable || dataColumn == null || !string.IsNullOrEmpty(dataColumn.Expression) || dataColumn.ReadOnly;
            }
            footer.Height = Font.Height + 10;
            footer.Visible = view != null && view.OptionsView.ShowFooter;
            newItemBar.Text = view == null ? null : view.NewItemRowText;
            newItemBar.Height = Font.Height + 10;
            // The new-record line appears whenever the view is editable and has a table.
            // DevExpress shows its new item row only when NewItemRowPosition is set, which it is
            // not by default.
            newItemBar.Visible = editable && table != null;
        }

        // A click on the new-record line adds a record to the table and starts editing it.
        private void NewItemBarClick(object sender, EventArgs e)
        {
            if (table == null || !records.EndEdit())
                return;
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            newRecord = row;
            foreach (DataGridViewRow gridRow in records.Rows)
            {
                DataRowView item = gridRow.DataBoundItem as DataRowView;
                if (item == null || item.Row != row)
                    continue;
                foreach (DataGridViewCell cell in gridRow.Cells)
                {
                    if (cell.Visible && !cell.ReadOnly)
                    {
                        records.Focus();
                        records.CurrentCell = cell;
                        records.BeginEdit(true);
                        break;
                    }
                }
                break;
            }
        }

        // A new record left without any value is removed again.
        private void RecordsCurrentCellChanged(object sender, EventArgs e)
        {
            DataRow row = newRecord;
            if (row == null || (records.ContainsFocus && records.CurrentRow != null &&
                records.CurrentRow.DataBoundItem is DataRowView && ((DataRowView)records.CurrentRow.DataBoundItem).Row == row))
                return;
            newRecord = null;
            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                return;
            foreach (object value in row.ItemArray)
            {
                if (!(value is DBNull) && !string.Empty.Equals(value))
                    return;
            }
            BeginInvoke((MethodInvoker)delegate
            {
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    row.Delete();
            });
        }

        private void RefreshSummaries()
        {
            GridView view = mainView as GridView;
            if (view != null && view.OptionsView.ShowFooter)
                view.CalculateSummaries(table);
            footer.Invalidate();
            records.Invalidate();
        }

        private void Subscribe(DataTable source)
        {
            source.RowChanged += TableRowChanged;
            source.RowDeleted += TableRowChanged;
            source.TableCleared += TableCleared;
        }

        private void Unsubscribe(DataTable source)
        {
            source.RowChanged -= TableRowChanged;
            source.RowDeleted -= TableRowChanged;
            source.TableCleared -= TableCleared;
        }

        private void TableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            ScheduleRefresh();
        }

        private void TableCleared(object sender, DataTableClearEventArgs e)
        {
            ScheduleRefresh();
        }

        // The table may be changed from another thread; the summaries are computed on the grid's own.
        private void ScheduleRefresh()
        {
            if (!IsHandleCreated || IsDisposed)
            {
                RefreshSummaries();
                return;
            }
            if (!InvokeRequired)
            {
                RefreshSummaries();
                return;
            }
            if (refreshPending)
                return;
            refreshPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                refreshPending = false;
                RefreshSummaries();
            });
        }

        private void RecordsKeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void RecordsDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if (e.RowIndex >= 0 && e.RowIndex < records.Rows.Count && e.Exception != null)
                records.Rows[e.RowIndex].ErrorText = e.Exception.Message;
        }

        private void RecordsCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < records.Rows.Count)
                records.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        private void RecordsLayoutChanged(object sender, EventArgs e)
        {
            footer.Invalidate();
        }

        // Draws the footer: for each shown column CustomDrawFooterCell is raised with the cell's
        // bounds, then the column's summaries are written within the bounds the handler left.
        private void PaintFooter(Graphics g)
        {
            GridView view = mainView as GridView;
            g.Clear(SystemColors.Control);
            g.DrawLine(SystemPens.ControlDark, 0, 0, footer.Width, 0);
            if (view == null)
                return;
            foreach (DataGridViewColumn column in records.Columns)
            {
                Rectangle shown = records.GetColumnDisplayRectangle(column.Index, false);
                if (!column.Visible || shown.Width == 0)
                    continue;
                GridColumn gridColumn = (GridColumn)column.Tag;
                Rectangle cell = new Rectangle(records.Left + shown.X, footer.Top, shown.Width, footer.Height);
                FooterCellCustomDrawEventArgs e = new FooterCellCustomDrawEventArgs(gridColumn, new GridFooterCellInfo(cell));
                view.RaiseCustomDrawFooterCell(e);
                List<string> texts = new List<string>();
                foreach (GridSummaryItem item in gridColumn.Summary)
                    texts.Add(item.DisplayText);
                Rectangle target = e.Info.Bounds;
                target.Offset(-footer.Left, -footer.Top);
                target.Inflate(-4, 0);
                TextRenderer.DrawText(g, string.Join(" ", texts.ToArray()), Font, target, ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        private sealed class RecordTable : DataGridView
        {
            public RecordTable()
            {
                DoubleBuffered = true;
            }
        }

        private sealed class NewItemBar : Control
        {
            public NewItemBar()
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                    ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.Selectable, false);
                Cursor = Cursors.Hand;
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Window);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                Rectangle text = new Rectangle(6, 0, Width - 12, Height);
                TextRenderer.DrawText(e.Graphics, "* " + Text, Font, text, SystemColors.GrayText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                base.OnPaint(e);
            }
        }

        private sealed class FooterPanel : Control
        {
            private readonly GridControl owner;

            public FooterPanel(GridControl owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                    ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.Selectable, false);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                owner.PaintFooter(e.Graphics);
                base.OnPaint(e);
            }
        }
    }
}
