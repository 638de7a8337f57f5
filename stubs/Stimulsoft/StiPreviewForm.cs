// Stands in for Stimulsoft Reports (the report viewer window). Our own code, not the vendor's library.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components.Table;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Print;

namespace Stimulsoft.Report
{
    /// <summary>
    /// The preview of a report as it is when shown: its variables and their values, then each
    /// registered table in a grid, with print, save and close buttons.
    /// </summary>
    internal class StiPreviewForm : Form
    {
        private readonly string title;
        private readonly List<Stimulsoft.Base.StiTextBlock> blocks;

        public StiPreviewForm(StiReport report)
        {
            title = report.Title;
            blocks = report.GetTextBlocks();
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Font = new Font("Tahoma", 9f);
            Size = new Size(900, 650);
            StartPosition = FormStartPosition.CenterScreen;

            Panel body = new Panel();
            body.Dock = DockStyle.Fill;
            body.AutoScroll = true;
            body.Padding = new Padding(6);

            // This stub's preview window does not render report pages. It lists only the variables
            // by name and value, then a copy of each registered non-null table in a grid, in
            // registration order. Stimulsoft's viewer shows the rendered pages of the report.
            List<Control> parts = new List<Control>();
            DataTable variables = new DataTable();
            variables.Columns.Add(StiLocalization.Name);
            variables.Columns.Add(StiLocalization.Value);
            foreach (StiVariable v in report.Dictionary.Variables)
                variables.Rows.Add(v.Name, v.Value);
            if (variables.Rows.Count > 0)
                AddPart(parts, StiLocalization.Variables, variables);
            foreach (KeyValuePair<string, DataTable> pair in report.Data)
            {
                if (pair.Value != null)
                    AddPart(parts, pair.Key, pair.Value.Copy());
            }
            // Controls docked to the top are stacked from the last one added, so add them backwards.
            for (int i = parts.Count - 1; i >= 0; i--)
                body.Controls.Add(parts[i]);

            ToolStrip tools = new ToolStrip();
            tools.RightToLeft = RightToLeft.Yes;
            tools.GripStyle = ToolStripGripStyle.Hidden;
            tools.Items.Add(new ToolStripButton(StiLocalization.Print, null, delegate { PrintReport(); }));
            tools.Items.Add(new ToolStripButton(StiLocalization.Save, null, delegate { SaveReport(); }));
            tools.Items.Add(new ToolStripButton(StiLocalization.Close, null, delegate { Close(); }));

            Controls.Add(body);
            Controls.Add(tools);
        }

        private static void AddPart(List<Control> parts, string caption, DataTable table)
        {
            Label label = new Label();
            label.Text = caption;
            label.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            label.Dock = DockStyle.Top;
            label.Height = 28;
            label.TextAlign = ContentAlignment.BottomRight;
            parts.Add(label);

            StiTableGrid grid = new StiTableGrid(table);
            grid.FitHeight();
            parts.Add(grid);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Row counts are known once the grids are bound, which happens when they are shown.
            foreach (Control c in Controls[0].Controls)
            {
                StiTableGrid grid = c as StiTableGrid;
                if (grid != null)
                    grid.FitHeight();
            }
        }

        private void PrintReport()
        {
            try
            {
                new StiPrinter(title, blocks).ShowPreview(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, StiLocalization.PrintError + ex.Message, title, MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        private void SaveReport()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = StiLocalization.TextFiles;
                dialog.FileName = title + ".txt";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    StiTextExport.Export(title, blocks, dialog.FileName);
            }
        }
    }
}
