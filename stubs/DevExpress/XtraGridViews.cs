// Stand-in for DevExpress: the views of the horizontal grid (GridView and its options, events and view info).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    // A way of showing the data of a GridControl.
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                Changed();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            Changed();
        }

        internal void Changed()
        {
            if (gridControl != null)
                gridControl.ViewChanged(this);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition
    {
        /// <summary>
        /// Top is the only member, so a GridOptionsView that never sets NewItemRowPosition reports
        /// Top here; in DevExpress the default is None, and Bottom also exists.
        /// </summary>
        Top
    }

    // A table of records: one column per field, one row per record, an optional footer with summaries.
    public class GridView : Base.BaseView
    {
        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsView = new GridOptionsView(this);
            OptionsCustomization = new GridOptionsCustomization();
            OptionsFilter = new GridOptionsFilter();
            OptionsMenu = new GridOptionsMenu();
        }

        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event CustomSummaryEventHandler CustomSummaryCalculate;

        public GridColumnCollection Columns { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }

        // Hint shown in the empty row where a new record is typed.
        public string NewItemRowText { get; set; }

        // True when the columns were made from the bound table rather than given by the designer.
        internal bool AutoColumns { get; set; }

        public void DeleteSelectedRows()
        {
            if (GridControl != null && OptionsBehavior.Editable)
                GridControl.DeleteSelectedRows();
        }

        /// <summary>
        /// In DevExpress GetViewInfo returns a BaseViewInfo that callers cast to GridViewInfo; here
        /// it returns a new GridViewInfo whose only content is the footer rectangle.
        /// </summary>
        public GridViewInfo GetViewInfo()
        {
            Rectangle footer = GridControl == null ? Rectangle.Empty : GridControl.FooterBounds;
            return new GridViewInfo(new GridFooterInfo(footer));
        }

        internal void ColumnsChanged()
        {
            Changed();
        }

        internal void RaiseCustomDrawFooterCell(FooterCellCustomDrawEventArgs e)
        {
            if (CustomDrawFooterCell != null)
                CustomDrawFooterCell(this, e);
        }

        // Computes every footer summary of the columns over the records of the table.
        internal void CalculateSummaries(DataTable table)
        {
            foreach (GridColumn column in Columns)
            {
                foreach (GridSummaryItem item in column.Summary)
                {
                    string field = string.IsNullOrEmpty(item.FieldName) ? column.FieldName : item.FieldName;
                    object total = RaiseSummary(item, CustomSummaryProcess.Start, null, null);
                    if (table != null && !string.IsNullOrEmpty(field) && table.Columns.Contains(field))
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                                total = RaiseSummary(item, CustomSummaryProcess.Calculate, row[field], total);
                        }
                    }
                    item.TotalValue = RaiseSummary(item, CustomSummaryProcess.Finalize, null, total);
                }
            }
        }

        private object RaiseSummary(GridSummaryItem item, CustomSummaryProcess process, object fieldValue, object total)
        {
            CustomSummaryEventArgs e = new CustomSummaryEventArgs(item, process, fieldValue, total);
            if (CustomSummaryCalculate != null)
                CustomSummaryCalculate(this, e);
            return e.TotalValue;
        }
    }

    public class GridOptionsBehavior
    {
        private readonly GridView view;
        private bool editable = true;

        internal GridOptionsBehavior(GridView view)
        {
            this.view = view;
        }

        // When false records can be neither changed, added nor deleted.
        public bool Editable
        {
            get { return editable; }
            set
            {
                editable = value;
                view.Changed();
            }
        }
    }

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showFooter;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        public NewItemRowPosition NewItemRowPosition { get; set; }
        /// <summary>
        /// ShowGroupPanel defaults to false here and is only stored; in DevExpress it defaults to
        /// true and shows the group panel above the column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        // Shows the footer with the column summaries.
        public bool ShowFooter
        {
            get { return showFooter; }
            set
            {
                showFooter = value;
                view.Changed();
            }
        }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Both default to false in this stub and are only stored; in DevExpress they default to
        /// true.
        /// </summary>
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowMRUFilterList { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    // Raised before a footer cell is drawn; the summary text is drawn within Info.Bounds.
    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        internal FooterCellCustomDrawEventArgs(GridColumn column, GridFooterCellInfo info)
        {
            Column = column;
            Info = info;
        }

        public GridColumn Column { get; private set; }
        public GridFooterCellInfo Info { get; private set; }
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // Where the parts of a GridView are drawn, in GridControl coordinates.
    public class GridViewInfo
    {
        internal GridViewInfo(GridFooterInfo footerInfo)
        {
            FooterInfo = footerInfo;
        }

        public GridFooterInfo FooterInfo { get; private set; }
    }

    public class GridFooterInfo
    {
        internal GridFooterInfo(Rectangle bounds)
        {
            Bounds = bounds;
        }

        public Rectangle Bounds { get; private set; }
    }

    public class GridFooterCellInfo
    {
        internal GridFooterCellInfo(Rectangle bounds)
        {
            Bounds = bounds;
        }

        public Rectangle Bounds { get; set; }
    }
}
