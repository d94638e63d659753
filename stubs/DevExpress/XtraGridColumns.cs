// Stand-in for DevExpress: the columns and footer summaries of the horizontal grid.
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    // A column of a GridView, bound to the DataTable column FieldName.
    public class GridColumn
    {
        private string caption;
        private string fieldName;
        private bool visible;
        private int visibleIndex = -1;

        public GridColumn()
        {
            Summary = new GridColumnSummaryItemCollection(this);
        }

        public string Name { get; set; }
        public GridColumnSummaryItemCollection Summary { get; private set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Changed();
            }
        }

        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                // Visible and VisibleIndex are stored separately in this stub, so a column set
                // visible keeps VisibleIndex at -1; in DevExpress setting either one also updates
                // the other.
                visible = value;
                Changed();
            }
        }

        // Position among the visible columns, left to right.
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                Changed();
            }
        }

        internal GridView View { get; set; }

        internal void Changed()
        {
            if (View != null)
                View.ColumnsChanged();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.ColumnsChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            this[index].View = null;
            item.View = view;
            base.SetItem(index, item);
            view.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
                column.View = null;
            base.ClearItems();
            view.ColumnsChanged();
        }
    }

    // The footer summaries shown under a column.
    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        private readonly GridColumn column;

        internal GridColumnSummaryItemCollection(GridColumn column)
        {
            this.column = column;
        }

        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, GridSummaryItem item)
        {
            base.InsertItem(index, item);
            column.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            column.Changed();
        }
    }
}

namespace DevExpress.XtraGrid
{
    // A footer summary. The custom kind is computed by the view's CustomSummaryCalculate.
    public class GridSummaryItem
    {
        internal GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
            Tag = tag;
        }

        public object Tag { get; set; }

        /// <summary>
        /// SummaryType, FieldName and DisplayFormat are internal and read-only here and can be set
        /// only through the constructor, whereas DevExpress exposes them as public settable
        /// properties and also offers a parameterless constructor.
        /// </summary>
        internal SummaryItemType SummaryType { get; private set; }
        internal string FieldName { get; private set; }
        internal string DisplayFormat { get; private set; }
        internal object TotalValue { get; set; }

        // The text shown in the footer.
        internal string DisplayText
        {
            get
            {
                if (TotalValue == null)
                    return string.Empty;
                if (string.IsNullOrEmpty(DisplayFormat))
                    return TotalValue.ToString();
                return string.Format(DisplayFormat, TotalValue);
            }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
            : base(summaryType, fieldName, displayFormat, tag)
        {
        }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        /// <summary>
        /// Only Custom exists in this stub, so every footer value must come from
        /// CustomSummaryCalculate; DevExpress also has Sum, Min, Max, Count, Average and None,
        /// which it computes itself.
        /// </summary>
        Custom
    }

    public enum CustomSummaryProcess
    {
        Start,
        Calculate,
        Finalize
    }

    // One step of computing a custom summary: Start, then Calculate once per row with that
    // row's FieldValue, then Finalize; TotalValue is what the footer shows.
    public class CustomSummaryEventArgs : System.EventArgs
    {
        internal CustomSummaryEventArgs(object item, CustomSummaryProcess summaryProcess, object fieldValue, object totalValue)
        {
            Item = item;
            SummaryProcess = summaryProcess;
            FieldValue = fieldValue;
            TotalValue = totalValue;
        }

        public object Item { get; private set; }
        public CustomSummaryProcess SummaryProcess { get; private set; }
        public object FieldValue { get; private set; }
        public object TotalValue { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
