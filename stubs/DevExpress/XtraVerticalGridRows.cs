// Stand-in for DevExpress: the rows of the vertical grid (one row per field).
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    // A row of a VGridControl: its caption on the left, one cell per record to the right.
    public class BaseRow
    {
        private int height = -1;

        public BaseRow()
        {
            Properties = new RowProperties(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (sender, e) => Changed();
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public RowProperties Properties { get; private set; }
        public AppearanceObject Appearance { get; private set; }

        // Height in pixels; until it is set the grid uses a height that fits its font.
        public int Height
        {
            get { return height; }
            set
            {
                height = value;
                Changed();
            }
        }

        internal VGridControl Grid { get; set; }

        internal void Changed()
        {
            if (Grid != null)
                Grid.RowChanged();
        }
    }

    public class EditorRow : BaseRow
    {
    }

    public class RowProperties
    {
        private string fieldName;
        private string caption;
        private RepositoryItem rowEdit;

        internal RowProperties(BaseRow row)
        {
            Row = row;
            Format = new FormatInfo();
        }

        public BaseRow Row { get; private set; }

        // Display format of the cells; FormatString is applied to numbers.
        public FormatInfo Format { get; private set; }

        // Name of the DataTable column the row shows.
        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                Row.Changed();
            }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Row.Changed();
            }
        }

        // Editor of the cells: RepositoryItemMemoEdit edits several lines, RepositoryItemButtonEdit
        // shows a button in each cell; without one the cells are edited as one line of text.
        public RepositoryItem RowEdit
        {
            get { return rowEdit; }
            set
            {
                rowEdit = value;
                Row.Changed();
            }
        }
    }

    // The rows of a grid, top to bottom.
    public class VGridRows : Collection<BaseRow>
    {
        private readonly VGridControl grid;

        internal VGridRows(VGridControl grid)
        {
            this.grid = grid;
        }

        protected override void InsertItem(int index, BaseRow item)
        {
            item.Grid = grid;
            base.InsertItem(index, item);
            grid.RowsChanged();
        }

        protected override void SetItem(int index, BaseRow item)
        {
            this[index].Grid = null;
            item.Grid = grid;
            base.SetItem(index, item);
            grid.RowsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
            grid.RowsChanged();
        }

        protected override void ClearItems()
        {
            foreach (BaseRow row in this)
                row.Grid = null;
            base.ClearItems();
            grid.RowsChanged();
        }
    }
}
