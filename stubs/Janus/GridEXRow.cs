// Stands in for the Janus Systems GridEX control library (Janus.Windows.GridEX): rows and cells. This is
// our own code, not the vendor's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// A row of the grid: a data record (RowType.Record), the filter row or the total row. A record's cell values
    /// are the fields of its DataRow; Text set on a cell changes only what is shown.
    /// </summary>
    public class GridEXRow
    {
        private readonly GridEX grid;
        private readonly DataRow dataRow;
        private readonly int index;
        private readonly RowType rowType;
        private GridEXCellCollection cells;
        private GridEXFormatStyle rowStyle;

        internal GridEXRow(GridEX grid, DataRow dataRow, int index, RowType rowType)
        {
            this.grid = grid;
            this.dataRow = dataRow;
            this.index = index;
            this.rowType = rowType;
        }

        internal GridEX Grid
        {
            get { return grid; }
        }

        internal DataRow DataRow
        {
            get { return dataRow; }
        }

        public RowType RowType
        {
            get { return rowType; }
        }

        /// <summary>The 0-based index of the record among the rows the grid shows (after filter and sort); -1 for the filter and total rows.</summary>
        public int RowIndex
        {
            get { return index; }
        }

        /// <summary>The 1-based position of the record among the rows the grid shows, as the row-number columns display it.</summary>
        public int AbsolutePosition
        {
            get { return index + 1; }
        }

        public GridEXCellCollection Cells
        {
            get
            {
                if (cells == null) cells = new GridEXCellCollection(this, grid.ColumnList);
                return cells;
            }
        }

        /// <summary>Colors of the whole row, drawn over the grid's own.</summary>
        public GridEXFormatStyle RowStyle
        {
            get { return rowStyle; }
            set { rowStyle = value; grid.InvalidateRecord(this); }
        }

        public RowCheckState CheckState
        {
            get { return grid.GetCheckState(this); }
            set { grid.SetCheckState(this, value); }
        }

        /// <summary>Starts an edit of the record's DataRow; values set on its cells are kept until EndEdit.</summary>
        public void BeginEdit()
        {
            if (dataRow != null) dataRow.BeginEdit();
        }

        public void EndEdit()
        {
            if (dataRow != null) dataRow.EndEdit();
        }
    }

    public class GridEXCellCollection : IEnumerable<GridEXCell>
    {
        private readonly List<GridEXCell> list = new List<GridEXCell>();

        internal GridEXCellCollection(GridEXRow row, IList<GridEXColumn> columns)
        {
            foreach (GridEXColumn c in columns) list.Add(new GridEXCell(row, c));
        }

        public int Count
        {
            get { return list.Count; }
        }

        public GridEXCell this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>The cell of the column with this key (case-insensitive), or null.</summary>
        public GridEXCell this[string key]
        {
            get
            {
                foreach (GridEXCell c in list)
                    if (string.Equals(c.Column.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        internal GridEXCell CellOf(GridEXColumn column)
        {
            foreach (GridEXCell c in list)
                if (c.Column == column) return c;
            return null;
        }

        public IEnumerator<GridEXCell> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class GridEXCell
    {
        private readonly GridEXRow row;
        private readonly GridEXColumn column;
        private string text;          // shown instead of the formatted value when set
        private object unboundValue;  // value of a record cell whose column has no data field

        internal GridEXCell(GridEXRow row, GridEXColumn column)
        {
            this.row = row;
            this.column = column;
        }

        public GridEXColumn Column
        {
            get { return column; }
        }


        internal bool HasText
        {
            get { return text != null; }
        }

        /// <summary>
        /// A record's field value (DBNull when the field is empty); the typed filter of the filter row (null when
        /// empty); the total of the total row.
        /// </summary>
        public object Value
        {
            get
            {
                switch (row.RowType)
                {
                    case RowType.FilterRow:
                        string f = row.Grid.GetFilterText(column);
                        return f.Length == 0 ? null : f;
                    case RowType.TotalRow:
                        return row.Grid.GetTotal(column);
                    default:
                        DataColumn field = row.Grid.FieldOf(column);
                        if (field == null || row.DataRow == null) return unboundValue;
                        return row.DataRow[field];
                }
            }
            set
            {
                switch (row.RowType)
                {
                    case RowType.FilterRow:
                        row.Grid.SetFilterText(column, value == null ? "" : value.ToString());
                        break;
                    case RowType.TotalRow:
                        text = value == null ? null : value.ToString();
                        row.Grid.ApplyTotals();
                        break;
                    default:
                        DataColumn field = row.Grid.FieldOf(column);
                        if (field == null || row.DataRow == null)
                        {
                            unboundValue = value;
                            row.Grid.InvalidateRecord(row);
                        }
                        else
                        {
                            row.DataRow[field] = value ?? DBNull.Value;
                        }
                        break;
                }
            }
        }

        /// <summary>What the cell shows: the text set on it, else its value formatted with the column's FormatString.</summary>
        public string Text
        {
            get
            {
                if (row.RowType == RowType.FilterRow) return row.Grid.GetFilterText(column);
                if (text != null) return text;
                if (row.RowType == RowType.TotalRow) return row.Grid.FormatTotal(column);
                return GridEX.FormatValue(Value, column.FormatString);
            }
            set
            {
                if (row.RowType == RowType.FilterRow)
                {
                    row.Grid.SetFilterText(column, value ?? "");
                    return;
                }
                text = value;
                if (row.RowType == RowType.TotalRow) row.Grid.ApplyTotals();
                else row.Grid.InvalidateRecord(row);
            }
        }

        public string ToolTipText { get; set; }
    }
}
