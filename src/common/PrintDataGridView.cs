using System.Collections.Generic;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// Prints the rows of a DataGridView as a list, with the options saved for the grid.
    /// </summary>
    public class PrintDataGridView
    {
        /// <summary>
        /// Prints the grid's rows. With showOptions the print options dialog comes first (its
        /// choice is saved for the grid; cancelling it prints nothing). Without options the visible
        /// columns are printed on A4 under the form's title.
        /// </summary>
        public void print(DataGridView dgv1, Form frm, PrintedOption po, bool showOptions)
        {
            if (showOptions)
            {
                using (frmGetPrintOption dialog = new frmGetPrintOption(frm, dgv1))
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    po = dialog.Option;
                }
            }
            CreateJob(dgv1, frm, po).Show();
        }

        /// <summary>The list to print: the chosen columns (or the printable ones) and the rows.</summary>
        internal static GridPrintJob CreateJob(DataGridView dgv1, Form frm, PrintedOption po)
        {
            if (po == null)
                po = new PrintedOption();

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            if (po.Columns.Count == 0)
            {
                foreach (KeyValuePair<string, string> column in PrintableColumns(dgv1))
                    columns.Add(dgv1.Columns[column.Key]);
            }
            foreach (string key in po.Columns)
            {
                if (dgv1.Columns.Contains(key))
                    columns.Add(dgv1.Columns[key]);
            }

            string[] captions = new string[columns.Count];
            float[] widths = new float[columns.Count];
            for (int c = 0; c < columns.Count; c++)
            {
                captions[c] = columns[c].HeaderText;
                widths[c] = columns[c].Width;
            }
            GridPrintJob job = new GridPrintJob(po.Title.Length > 0 ? po.Title : frm.Text, captions, widths, po);
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                if (row.IsNewRow || !row.Visible)
                    continue;
                string[] cells = new string[columns.Count];
                for (int c = 0; c < columns.Count; c++)
                    cells[c] = CellText(row.Cells[columns[c].Index]);
                job.AddRow(cells, false);
            }
            return job;
        }

        private static string CellText(DataGridViewCell cell)
        {
            try
            {
                object value = cell.FormattedValue;
                return value == null ? "" : value.ToString();
            }
            catch
            {
                return cell.Value == null ? "" : cell.Value.ToString();
            }
        }

        /// <summary>
        /// The columns that can be printed, in their shown order: the visible ones that hold text
        /// (not buttons or images), as key (column name) and title.
        /// </summary>
        internal static List<KeyValuePair<string, string>> PrintableColumns(DataGridView dgv)
        {
            List<DataGridViewColumn> shown = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (column.Visible && !(column is DataGridViewButtonColumn) && !(column is DataGridViewImageColumn)
                    && !string.IsNullOrEmpty(column.Name))
                    shown.Add(column);
            }
            shown.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            foreach (DataGridViewColumn column in shown)
                list.Add(new KeyValuePair<string, string>(column.Name, column.HeaderText));
            return list;
        }
    }
}
