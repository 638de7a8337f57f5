// Stands in for Stimulsoft Reports (table component). Our own code, not the vendor's library.
using System.Drawing;
using System.Windows.Forms;

namespace Stimulsoft.Report.Components.Table
{
    /// <summary>
    /// A read-only grid that shows one table of the report in the preview window, tall enough for
    /// its rows up to a limit.
    /// </summary>
    public class StiTableGrid : DataGridView
    {
        public StiTableGrid(object dataSource)
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            RightToLeft = RightToLeft.Yes;
            BackgroundColor = Color.White;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            Dock = DockStyle.Top;
            DataSource = dataSource;
        }

        /// <summary>Sets the height from the number of rows (at most 20 rows are shown at once).</summary>
        public void FitHeight()
        {
            int rows = System.Math.Min(System.Math.Max(RowCount, 1), 20);
            Height = ColumnHeadersHeight + rows * RowTemplate.Height + 4
                + (Columns.Count > 0 ? SystemInformation.HorizontalScrollBarHeight : 0);
        }
    }
}
