// Stands in for the Janus Systems GridEX control library (Janus.Windows.GridEX.Export): writing a grid to an
// Excel workbook through EPPlus 4.5.3.3. This is our own code, not the vendor's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;

namespace Janus.Windows.GridEX.Export
{
    /// <summary>
    /// Writes the records of GridEX, as it shows them (filter, order, texts set in FormattingRow), to an .xlsx
    /// workbook: a header row of the visible column captions, one row per record and the total row when shown.
    /// </summary>
    public class GridEXExporter : Component
    {
        public GridEXExporter()
        {
        }

        public GridEXExporter(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public GridEX GridEX { get; set; }

        /// <summary>Writes the workbook to the stream, which stays open.</summary>
        public void Export(Stream stream)
        {
            if (GridEX == null) throw new InvalidOperationException("GridEXExporter.GridEX is not set.");
            GridEX grid = GridEX;
            List<GridEXColumn> columns = ExportedColumns(grid);

            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet ws = package.Workbook.Worksheets.Add(string.IsNullOrEmpty(grid.Name) ? "Sheet1" : grid.Name);
                ws.View.RightToLeft = grid.RightToLeft == RightToLeft.Yes;
                for (int c = 0; c < columns.Count; c++)
                {
                    ws.Cells[1, c + 1].Value = columns[c].Caption;
                    ws.Cells[1, c + 1].Style.Font.Bold = true;
                    ws.Column(c + 1).Width = Math.Max(8, columns[c].Width / 7.0);
                }

                int r = 2;
                foreach (GridEXRow row in grid.GetRows())
                {
                    for (int c = 0; c < columns.Count; c++)
                    {
                        GridEXCell cell = row.Cells.CellOf(columns[c]);
                        WriteCell(ws.Cells[r, c + 1], cell, columns[c].FormatString);
                    }
                    r++;
                }

                if (grid.TotalRow == InheritableBoolean.True)
                {
                    GridEXRow total = grid.GetTotalRow();
                    for (int c = 0; c < columns.Count; c++)
                    {
                        GridEXColumn col = columns[c];
                        string format = col.TotalFormatString;
                        if (format.Length == 0 && col.AggregateFunction == AggregateFunction.Sum) format = col.FormatString;
                        WriteCell(ws.Cells[r, c + 1], total.Cells.CellOf(col), format);
                        ws.Cells[r, c + 1].Style.Font.Bold = true;
                    }
                }

                package.SaveAs(stream);
            }
        }

        /// <summary>The visible columns that hold data (not image or button columns), in grid order.</summary>
        private static List<GridEXColumn> ExportedColumns(GridEX grid)
        {
            List<GridEXColumn> list = new List<GridEXColumn>();
            if (grid.RootTable == null) return list;
            foreach (GridEXColumn c in grid.RootTable.Columns)
            {
                if (!c.Visible || c.ColumnType == ColumnType.Image || c.ColumnType == ColumnType.Button || (c.IsAction && c.Image != null)) continue;
                list.Add(c);
            }
            return list;
        }

        /// <summary>
        /// Text set on the cell is written as text. Numbers are written as numbers, with the column's format when it
        /// is a plain number format ('#', '0', ',' and '.'); other formats are written as the formatted text.
        /// </summary>
        private static void WriteCell(ExcelRange target, GridEXCell cell, string format)
        {
            if (cell == null) return;
            if (cell.HasText)
            {
                target.Value = cell.Text;
                return;
            }
            object v = cell.Value;
            if (v == null || v is DBNull) return;
            if (v is string || v is bool)
            {
                target.Value = v;
            }
            else if (v is DateTime)
            {
                target.Value = v;
                target.Style.Numberformat.Format = ((DateTime)v).TimeOfDay == TimeSpan.Zero ? "yyyy/mm/dd" : "yyyy/mm/dd hh:mm:ss";
            }
            else if (IsNumber(v))
            {
                if (string.IsNullOrEmpty(format))
                    target.Value = v;
                else if (IsPlainNumberFormat(format))
                {
                    target.Value = v;
                    target.Style.Numberformat.Format = format;
                }
                else
                    target.Value = GridEX.FormatValue(v, format);
            }
            else
            {
                target.Value = GridEX.FormatValue(v, format);
            }
        }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float
                || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        private static bool IsPlainNumberFormat(string format)
        {
            foreach (char ch in format)
                if ("#0,.".IndexOf(ch) < 0) return false;
            return true;
        }
    }
}
