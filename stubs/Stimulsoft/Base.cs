// Stands in for Stimulsoft Reports (base types). Our own code, not the vendor's library.
using System.Collections.Generic;

namespace Stimulsoft.Base
{
    /// <summary>
    /// One part of a report in plain text: a caption, the column titles and the rows of cell texts.
    /// The preview's printing and export are made of these.
    /// </summary>
    public class StiTextBlock
    {
        public StiTextBlock()
        {
            Rows = new List<string[]>();
        }

        public string Caption { get; set; }
        public string[] Header { get; set; }
        public List<string[]> Rows { get; private set; }
    }
}

namespace Stimulsoft.Base.Localization
{
    /// <summary>
    /// The Persian texts of the preview window.
    /// </summary>
    public static class StiLocalization
    {
        public const string Report = "گزارش";
        public const string Variables = "متغیرها";
        public const string Name = "نام";
        public const string Value = "مقدار";
        public const string Print = "چاپ";
        public const string Save = "ذخیره";
        public const string Close = "بستن";
        public const string TextFiles = "فایل متنی (*.txt)|*.txt";
        public const string Page = "صفحه";
        public const string PrintError = "چاپ انجام نشد: ";
    }
}

namespace Stimulsoft.Base.Drawing
{
    using System.Drawing;

    /// <summary>
    /// Draws a row of cells from right to left, each in a bordered box; a header row is shaded.
    /// </summary>
    public static class StiCellPainter
    {
        /// <summary>
        /// Widths for the columns of a block: each as wide as its widest text (at most half the
        /// room), then all scaled down together when they do not fit.
        /// </summary>
        public static float[] MeasureColumns(Graphics g, StiTextBlock block, Font font, Font headerFont, float room)
        {
            int n = block.Header.Length;
            float[] widths = new float[n];
            for (int c = 0; c < n; c++)
            {
                widths[c] = g.MeasureString(block.Header[c] ?? "", headerFont).Width + 8;
                foreach (string[] row in block.Rows)
                {
                    float w = g.MeasureString(row[c] ?? "", font).Width + 8;
                    if (w > widths[c])
                        widths[c] = w;
                }
                if (widths[c] > room / 2)
                    widths[c] = room / 2;
            }
            float sum = 0;
            foreach (float w in widths)
                sum += w;
            if (sum > room)
            {
                for (int c = 0; c < n; c++)
                    widths[c] = widths[c] * room / sum;
            }
            return widths;
        }

        public static void DrawRow(Graphics g, string[] cells, float[] widths, float right, float y, float height, Font font, bool header)
        {
            StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft | StringFormatFlags.NoWrap);
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = header ? StringAlignment.Center : StringAlignment.Near;
            format.Trimming = StringTrimming.EllipsisCharacter;
            float x = right;
            for (int c = 0; c < widths.Length; c++)
            {
                x -= widths[c];
                RectangleF box = new RectangleF(x, y, widths[c], height);
                if (header)
                    g.FillRectangle(Brushes.Gainsboro, box);
                g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                RectangleF inner = new RectangleF(box.X + 3, box.Y, box.Width - 6, box.Height);
                g.DrawString(c < cells.Length ? cells[c] ?? "" : "", font, Brushes.Black, inner, format);
            }
            format.Dispose();
        }
    }
}
