/*
 * Turns captions, column widths and rows gathered through AddRow into a paged print document. The
 * PrintDocument's BeginPrint and PrintPage handlers share the rowIndex and pageNumber fields:
 * BeginPrint resets them, and each PrintPage call draws the page heading and header row, then
 * prints rows from rowIndex while they fit and moves it forward. HasMorePages asks for another
 * page while rows remain. All rows must be added before Show or CreateDocument prints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace common
{
    /// <summary>
    /// Prints a list taken from a grid (PrintDataGridView, PrintDataGridEX): on each page the title,
    /// the date and the page number, then the column titles and as many rows as fit, in bordered
    /// cells laid from right to left. Column widths keep the grid's proportions across the page.
    /// </summary>
    internal class GridPrintJob
    {
        /// <summary>
        /// Inset taken from every side of the page bounds; on an 827-wide A4 page the drawing area
        /// is 747 wide.
        /// </summary>
        private const int MARGIN = 40;

        private readonly string title;
        private readonly string[] captions;
        private readonly float[] widths;
        /// <summary>
        /// Parallel to boldRows: index i of both lists describes the same row, and AddRow is the
        /// only place either grows.
        /// </summary>
        private readonly List<string[]> rows = new List<string[]>();
        private readonly List<bool> boldRows = new List<bool>();
        private readonly PrintedOption option;
        /// <summary>
        /// Next row to print; it carries over from one PrintPage call to the next.
        /// </summary>
        private int rowIndex;
        private int pageNumber;

        public GridPrintJob(string title, string[] captions, float[] widths, PrintedOption option)
        {
            this.title = title;
            this.captions = captions;
            this.widths = widths;
            this.option = option;
        }

        /// <summary>Adds a row; a bold row is a total.</summary>
        public void AddRow(string[] cells, bool bold)
        {
            rows.Add(cells);
            boldRows.Add(bold);
        }

        /// <summary>Shows the pages in the print preview, from which they are printed.</summary>
        public void Show()
        {
            PrintManagment.ShowPreview(CreateDocument(), 1);
        }

        /// <summary>The print document of the list; each print starts again from the first row.</summary>
        internal PrintDocument CreateDocument()
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = title;
            PrintManagment.SetDocumntSize(document, PaperTypeClass.FromSize(option.PaperSize, option.IsLandscape));
            // Without this reset, a second print of the same document, such as printing after the
            // preview has drawn it, would start past the last row and page number.
            document.BeginPrint += delegate
            {
                rowIndex = 0;
                pageNumber = 0;
            };
            document.PrintPage += PrintPage;
            return document;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = Rectangle.Inflate(e.PageBounds, -MARGIN, -MARGIN);
            pageNumber++;
            // A font size of zero or less falls back to 9 points.
            float size = option.FontSize > 0 ? option.FontSize : 9f;
            // Charset 178 is the GDI Arabic charset, used for the Persian text.
            using (Font font = new Font(vars.FONT_NAME, size, FontStyle.Regular, GraphicsUnit.Point, (byte)178))
            using (Font bold = new Font(vars.FONT_NAME, size, FontStyle.Bold, GraphicsUnit.Point, (byte)178))
            using (Font titleFont = new Font(vars.FONT_NAME, size + 4, FontStyle.Bold, GraphicsUnit.Point, (byte)178))
            using (Brush fill = new SolidBrush(Color.FromArgb(225, 225, 225)))
            {
                float y = area.Top;
                float h = titleFont.GetHeight(g) + 6;
                DrawText(g, title, titleFont, new RectangleF(area.Left, y, area.Width, h), StringAlignment.Center, false);
                y += h;

                h = font.GetHeight(g) + 6;
                string date = "تاريخ : " + commonFunction.getFarsiText(DateTimeManager.ChangeDate(DateTimeManager.GetNowDateLong()));
                DrawText(g, date, font, new RectangleF(area.Left, y, area.Width, h), StringAlignment.Near, false);
                // Under the right-to-left flag, Near is the right edge, so the date sits on the
                // right and the page number on the left of the same line.
                DrawText(g, "صفحه : " + commonFunction.getFarsiText(pageNumber.ToString()), font, new RectangleF(area.Left, y, area.Width, h), StringAlignment.Far, false);
                y += h + 4;

                // Widths are rescaled to the area width on every page.
                float[] w = ScaledWidths(area.Width);
                float headerHeight = h;
                for (int c = 0; c < captions.Length; c++)
                {
                    // The caption may wrap within its cell, less the 2-unit padding on each side.
                    // The header is as tall as its tallest caption, at least one line and at most
                    // three lines high.
                    float need = g.MeasureString(captions[c] ?? "", bold, (int)Math.Max(1, w[c] - 4)).Height + 6;
                    headerHeight = Math.Max(headerHeight, Math.Min(need, h * 3));
                }
                DrawRow(g, captions, w, area.Right, y, headerHeight, bold, fill, true);
                y += headerHeight;

                // A row is printed only if it ends above the bottom margin; the rest wait for the
                // next page.
                while (rowIndex < rows.Count && y + h <= area.Bottom)
                {
                    DrawRow(g, rows[rowIndex], w, area.Right, y, h, boldRows[rowIndex] ? bold : font, boldRows[rowIndex] ? fill : null, false);
                    y += h;
                    rowIndex++;
                }
            }
            e.HasMorePages = rowIndex < rows.Count;
        }

        private float[] ScaledWidths(float room)
        {
            float sum = 0;
            foreach (float w in widths)
                sum += w;
            float[] scaled = new float[widths.Length];
            for (int i = 0; i < widths.Length; i++)
                scaled[i] = sum > 0 ? widths[i] * room / sum : room / widths.Length;
            return scaled;
        }

        private static void DrawRow(Graphics g, string[] cells, float[] w, float right, float y, float h, Font font, Brush fill, bool wrap)
        {
            // The first column is placed at the right edge and each next one to its left. Missing
            // cells print blank.
            float x = right;
            for (int c = 0; c < w.Length; c++)
            {
                x -= w[c];
                RectangleF box = new RectangleF(x, y, w[c], h);
                if (fill != null)
                    g.FillRectangle(fill, box);
                g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
                DrawText(g, c < cells.Length ? cells[c] : "", font, RectangleF.Inflate(box, -2, 0), StringAlignment.Center, wrap);
            }
        }

        private static void DrawText(Graphics g, string text, Font font, RectangleF box, StringAlignment alignment, bool wrap)
        {
            // LineLimit draws only lines that fit whole. Body rows add NoWrap, so long text is cut
            // with an ellipsis.
            StringFormatFlags flags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.LineLimit;
            if (!wrap)
                flags |= StringFormatFlags.NoWrap;
            using (StringFormat format = new StringFormat(flags))
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text ?? "", font, Brushes.Black, box, format);
            }
        }
    }
}
