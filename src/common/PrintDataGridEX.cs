using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace common
{
    /// <summary>
    /// Prints the rows of a GridEX as a list, with the options saved for the grid; the total row
    /// is printed too when the grid shows it.
    /// </summary>
    public class PrintDataGridEX
    {
        /// <summary>
        /// Prints the grid's record rows. With showOptions the print options dialog comes first (its
        /// choice is saved for the grid; cancelling it prints nothing). Without options the visible
        /// columns are printed on A4 under the form's title.
        /// </summary>
        public void print(GridEX dgv1, Form frm, PrintedOption printOptions, bool showOptions)
        {
            if (showOptions)
            {
                using (frmGetPrintOption dialog = new frmGetPrintOption(frm, dgv1))
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    printOptions = dialog.Option;
                }
            }
            CreateJob(dgv1, frm, printOptions).Show();
        }

        /// <summary>The list to print: the chosen columns (or the printable ones) and the rows.</summary>
        internal static GridPrintJob CreateJob(GridEX dgv1, Form frm, PrintedOption printOptions)
        {
            if (printOptions == null)
                printOptions = new PrintedOption();

            List<GridEXColumn> columns = new List<GridEXColumn>();
            if (printOptions.Columns.Count == 0)
            {
                foreach (KeyValuePair<string, string> column in PrintableColumns(dgv1))
                    columns.Add(dgv1.RootTable.Columns[column.Key]);
            }
            foreach (string key in printOptions.Columns)
            {
                GridEXColumn column = dgv1.RootTable.Columns[key];
                if (column != null)
                    columns.Add(column);
            }

            string[] captions = new string[columns.Count];
            float[] widths = new float[columns.Count];
            for (int c = 0; c < columns.Count; c++)
            {
                captions[c] = columns[c].Caption;
                widths[c] = columns[c].Width;
            }
            GridPrintJob job = new GridPrintJob(printOptions.Title.Length > 0 ? printOptions.Title : frm.Text, captions, widths, printOptions);
            foreach (GridEXRow row in dgv1.GetRows())
            {
                if (row.RowType == RowType.Record)
                    job.AddRow(RowTexts(row, columns), false);
            }
            if (dgv1.TotalRow == InheritableBoolean.True)
            {
                GridEXRow total = dgv1.GetTotalRow();
                if (total != null)
                    job.AddRow(RowTexts(total, columns), true);
            }
            return job;
        }

        private static string[] RowTexts(GridEXRow row, List<GridEXColumn> columns)
        {
            string[] cells = new string[columns.Count];
            for (int c = 0; c < columns.Count; c++)
                cells[c] = row.Cells[columns[c].Key].Text ?? "";
            return cells;
        }

        /// <summary>
        /// The columns that can be printed, in order: the visible ones not marked NoPrint, as key
        /// and caption.
        /// </summary>
        internal static List<KeyValuePair<string, string>> PrintableColumns(GridEX gex)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            if (gex.RootTable == null)
                return list;
            foreach (GridEXColumn column in gex.RootTable.Columns)
            {
                if (column.Visible && column.PrintMode != ColumnPrintMode.NoPrint && !string.IsNullOrEmpty(column.Key))
                    list.Add(new KeyValuePair<string, string>(column.Key, column.Caption));
            }
            return list;
        }
    }
}
