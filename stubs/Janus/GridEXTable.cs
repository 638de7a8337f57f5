// Stands in for the Janus Systems GridEX control library (Janus.Windows.GridEX): the table of columns
// (RootTable), its columns and their collection. This is our own code, not the vendor's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    /// <summary>The column set of the grid. A column is bound to the data field whose name equals its Key.</summary>
    public class GridEXTable
    {
        private readonly GridEXColumnCollection columns;
        private readonly GridEXFormatStyle totalRowFormatStyle = new GridEXFormatStyle();

        public GridEXTable()
        {
            columns = new GridEXColumnCollection(this);
            totalRowFormatStyle.Changed += delegate { if (Grid != null) Grid.ApplyTotalStyle(); };
        }

        /// <summary>The grid this table is the root table of, or null.</summary>
        internal GridEX Grid { get; set; }

        public GridEXColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>Overrides the grid's TotalRowFormatStyle where set.</summary>
        public GridEXFormatStyle TotalRowFormatStyle
        {
            get { return totalRowFormatStyle; }
        }

        internal void OnStructureChanged()
        {
            if (Grid != null) Grid.RebuildColumns();
        }

        internal void OnColumnChanged(GridEXColumn column)
        {
            if (Grid != null) Grid.UpdateColumn(column);
        }
    }

    public class GridEXColumn
    {
        private string key;
        private string caption;
        private bool visible = true;
        private int width = 100;
        private string formatString = "";
        private string totalFormatString = "";
        private AggregateFunction aggregateFunction;
        private Image image;
        private bool allowSize = true;
        private bool allowSort = true;
        private string headerToolTip;
        private EditType editType;
        private readonly GridEXFormatStyle cellStyle = new GridEXFormatStyle();

        public GridEXColumn(string key, ColumnType columnType)
            : this(key, columnType, columnType == ColumnType.CheckBox ? EditType.CheckBox : EditType.TextBox)
        {
        }

        public GridEXColumn(string key, ColumnType columnType, EditType editType)
        {
            this.key = key;
            this.caption = key;
            ColumnType = columnType;
            this.editType = editType;
            AllowDrag = true;
            AllowGroup = true;
            cellStyle.Changed += delegate { Changed(); };
        }

        internal GridEXTable Table { get; set; }

        internal ColumnType ColumnType { get; private set; }

        /// <summary>Names the column in Cells[key] and Columns[key] (case-insensitive) and the data field it shows.</summary>
        public string Key
        {
            get { return key; }
            set { key = value; if (Table != null) Table.OnStructureChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        /// <summary>A .NET format applied to the cell values, for example "###,###" or "####/##/##".</summary>
        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; Changed(); }
        }

        /// <summary>The format of the total; when empty a Sum uses FormatString.</summary>
        public string TotalFormatString
        {
            get { return totalFormatString; }
            set { totalFormatString = value ?? ""; Changed(); }
        }

        /// <summary>What the total row shows under this column: the sum of the values or the number of rows.</summary>
        public AggregateFunction AggregateFunction
        {
            get { return aggregateFunction; }
            set { aggregateFunction = value; Changed(); }
        }

        /// <summary>Shown in every cell of an Image, Button or link column.</summary>
        public Image Image
        {
            get { return image; }
            set { image = value; if (Table != null) Table.OnStructureChanged(); }
        }

        public bool AllowSize
        {
            get { return allowSize; }
            set { allowSize = value; Changed(); }
        }

        /// <summary>Clicking the header sorts the rows by this column.</summary>
        public bool AllowSort
        {
            get { return allowSort; }
            set { allowSort = value; Changed(); }
        }

        public string HeaderToolTip
        {
            get { return headerToolTip; }
            set { headerToolTip = value; Changed(); }
        }

        /// <summary>Editable when the grid's AllowEdit is not False and this is not NoEdit.</summary>
        public EditType EditType
        {
            get { return editType; }
            set { editType = value; Changed(); }
        }

        /// <summary>The tooltip of a cell whose own ToolTipText is not set.</summary>
        public string CellToolTipText { get; set; }

        public GridEXFormatStyle CellStyle
        {
            get { return cellStyle; }
        }

        // Kept as set; the columns keep their place and width.
        public bool AllowDrag { get; set; }
        public bool AllowGroup { get; set; }
        public InheritableBoolean AllowRemove { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }

        public ColumnPrintMode PrintMode { get; set; }

        /// <summary>Cells of these columns show an image or a link and raise LinkClicked when clicked.</summary>
        internal bool IsAction
        {
            get
            {
                return ColumnType == ColumnType.Image || ColumnType == ColumnType.Button
                    || ColumnType == ColumnType.Link || ColumnType == ColumnType.LinkLabel;
            }
        }

        private void Changed()
        {
            if (Table != null) Table.OnColumnChanged(this);
        }
    }

    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        private readonly List<GridEXColumn> list = new List<GridEXColumn>();
        private readonly GridEXTable table;

        internal GridEXColumnCollection(GridEXTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public GridEXColumn this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>The column with this key (case-insensitive), or null.</summary>
        public GridEXColumn this[string key]
        {
            get
            {
                foreach (GridEXColumn c in list)
                    if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public GridEXColumn Add(GridEXColumn column)
        {
            column.Table = table;
            list.Add(column);
            table.OnStructureChanged();
            return column;
        }

        public GridEXColumn Add(string key, ColumnType columnType)
        {
            return Add(new GridEXColumn(key, columnType));
        }

        public GridEXColumn Add(string key, ColumnType columnType, EditType editType)
        {
            return Add(new GridEXColumn(key, columnType, editType));
        }

        public void Clear()
        {
            foreach (GridEXColumn c in list) c.Table = null;
            list.Clear();
            table.OnStructureChanged();
        }

        internal int IndexOf(GridEXColumn column)
        {
            return list.IndexOf(column);
        }

        public IEnumerator<GridEXColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
