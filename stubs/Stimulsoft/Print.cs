// Stands in for Stimulsoft Reports (printing). Our own code, not the vendor's library.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;

namespace Stimulsoft.Report.Print
{
    /// <summary>
    /// Prints what the report holds: its title, then its variables and each registered table as
    /// bordered rows, page after page; a table that goes on to the next page repeats its titles.
    /// </summary>
    public class StiPrinter
    {
        private readonly string title;
        private readonly List<StiTextBlock> blocks;
        private int blockIndex;
        private int rowIndex;
        private int pageNumber;
        private Font font = new Font("Tahoma", 9f);
        private Font boldFont = new Font("Tahoma", 9f, FontStyle.Bold);
        private Font titleFont = new Font("Tahoma", 12f, FontStyle.Bold);

        public StiPrinter(string title, List<StiTextBlock> blocks)
        {
            this.title = title;
            this.blocks = blocks;
        }

        /// <summary>The print document of the report; each print starts again from the first row.</summary>
        public PrintDocument CreateDocument()
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = title;
            document.BeginPrint += delegate
            {
                blockIndex = 0;
                rowIndex = -1;
                pageNumber = 0;
            };
            document.PrintPage += PrintPage;
            return document;
        }

        /// <summary>Shows the pages in a print preview, from which they are printed.</summary>
        public void ShowPreview(IWin32Window owner)
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = CreateDocument();
                dialog.RightToLeft = RightToLeft.Yes;
                dialog.RightToLeftLayout = true;
                dialog.WindowState = FormWindowState.Maximized;
                dialog.ShowDialog(owner);
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            float y = area.Top;
            float rowHeight = font.GetHeight(g) + 6;
            pageNumber++;

            StringFormat center = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            center.Alignment = StringAlignment.Center;
            g.DrawString(title, titleFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, titleFont.GetHeight(g) + 4), center);
            y += titleFont.GetHeight(g) + 10;

            while (blockIndex < blocks.Count)
            {
                StiTextBlock block = blocks[blockIndex];
                float[] widths = StiCellPainter.MeasureColumns(g, block, font, boldFont, area.Width);
                // Caption and column titles go at the start of a block and again at the top of a page
                // that continues it; they need room for at least one row under them.
                if (y + rowHeight * 3 > area.Bottom && y > area.Top + titleFont.GetHeight(g) + 10)
                    break;
                StringFormat right = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                g.DrawString(block.Caption ?? "", boldFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, rowHeight), right);
                y += rowHeight;
                StiCellPainter.DrawRow(g, block.Header, widths, area.Right, y, rowHeight, boldFont, true);
                y += rowHeight;
                if (rowIndex < 0)
                    rowIndex = 0;
                while (rowIndex < block.Rows.Count && y + rowHeight <= area.Bottom)
                {
                    StiCellPainter.DrawRow(g, block.Rows[rowIndex], widths, area.Right, y, rowHeight, font, false);
                    y += rowHeight;
                    rowIndex++;
                }
                if (rowIndex < block.Rows.Count)
                    break;
                blockIndex++;
                rowIndex = -1;
                y += rowHeight;
            }

            g.DrawString(StiLocalization.Page + " " + pageNumber, font, Brushes.Black,
                new RectangleF(area.Left, area.Bottom + 4, area.Width, rowHeight), center);
            e.HasMorePages = blockIndex < blocks.Count;
        }
    }
}
