using System.Drawing;
using System.Drawing.Printing;

namespace common
{
    /// <summary>
    /// Base of the printed reports (rptBook, rptDailys, rptCheque...). The print page handler builds
    /// the report once, then for every page calls setDocument, printHeader, printContent and
    /// printFooter, and asks hasNextPage whether another page follows. The report draws with the
    /// print* methods in hundredths of an inch: F_X and F_Y are the left and top margins,
    /// paperType.Width the width inside the margins and paperHeight the height of the whole page.
    /// </summary>
    public class PrintManager
    {
        /// <summary>Left and right margin.</summary>
        private const int MARGIN_X = 24;
        /// <summary>Top and bottom margin.</summary>
        private const int MARGIN_Y = 24;

        protected PrintPageEventArgs doc;
        /// <summary>The printable part of the page: the paper less the margins.</summary>
        protected PaperTypeClass paperType;
        protected int paperHeight;
        protected int F_X = MARGIN_X;
        protected int F_Y = MARGIN_Y;
        protected printFields[] currentPrintFields;

        /// <summary>Text brush; a report may swap it for brush2 and back.</summary>
        protected Brush brush = Brushes.Black;
        /// <summary>A light brush, for text printed under other text.</summary>
        protected Brush brush2 = new SolidBrush(Color.FromArgb(200, 200, 200));
        /// <summary>Background of title cells.</summary>
        protected Brush fillBrush = new SolidBrush(Color.FromArgb(225, 225, 225));
        protected Pen pen = new Pen(Color.Black, 1f);

        public PrintManager() : this(null, new PaperTypeClass())
        {
        }

        public PrintManager(PrintPageEventArgs doc, PaperTypeClass paper)
        {
            this.doc = doc;
            if (paper == null)
                paper = new PaperTypeClass();
            paperType = new PaperTypeClass();
            paperType.size = paper.size;
            paperType.IsLandscape = paper.IsLandscape;
            paperType.Width = paper.PageWidth - 2 * F_X;
            paperType.Height = paper.PageHeight - 2 * F_Y;
            paperHeight = paper.PageHeight;
        }

        /// <summary>The page being printed; call it for each page before drawing.</summary>
        public void setDocument(PrintPageEventArgs ev)
        {
            doc = ev;
        }

        public virtual void printHeader()
        {
        }

        public virtual void printContent()
        {
        }

        public virtual void printFooter()
        {
        }

        public virtual bool hasNextPage()
        {
            return false;
        }

        /// <summary>Text against the right edge of the box (the start of a Persian line).</summary>
        public void printRight(string text, Font font, int x, int y, int w, int h, bool border)
        {
            print(text, font, x, y, w, h, border, StringAlignment.Near);
        }

        /// <summary>Several lines, one under another, each in an equal share of the box height.</summary>
        public void printRight(string[] lines, Font font, int x, int y, int w, int h, bool border)
        {
            if (lines.Length == 0)
                return;
            int lineHeight = h / lines.Length;
            for (int i = 0; i < lines.Length; i++)
                print(lines[i], font, x, y + i * lineHeight, w, lineHeight, false, StringAlignment.Near);
            if (border)
                doc.Graphics.DrawRectangle(pen, x, y, w, h);
        }

        /// <summary>Text against the left edge of the box.</summary>
        public void printLeft(string text, Font font, int x, int y, int w, int h, bool border)
        {
            print(text, font, x, y, w, h, border, StringAlignment.Far);
        }

        public void printCenter(string text, Font font, int x, int y, int w, int h, bool border)
        {
            print(text, font, x, y, w, h, border, StringAlignment.Center);
        }

        /// <summary>As printRight, and the box's left and right sides are always ruled (a column of a list).</summary>
        public void printRight2(string text, Font font, int x, int y, int w, int h, bool border)
        {
            printRight(text, font, x, y, w, h, border);
            ruleSides(x, y, w, h);
        }

        /// <summary>As printLeft, and the box's left and right sides are always ruled.</summary>
        public void printLeft2(string text, Font font, int x, int y, int w, int h, bool border)
        {
            printLeft(text, font, x, y, w, h, border);
            ruleSides(x, y, w, h);
        }

        /// <summary>As printCenter, and the box's left and right sides are always ruled.</summary>
        public void printCenter2(string text, Font font, int x, int y, int w, int h, bool border)
        {
            printCenter(text, font, x, y, w, h, border);
            ruleSides(x, y, w, h);
        }

        /// <summary>Text written top to bottom (turned a quarter right), centred in the box: titles of narrow columns.</summary>
        public void printCenterVretically(string text, Font font, int x, int y, int w, int h, bool border)
        {
            System.Drawing.Drawing2D.GraphicsState state = doc.Graphics.Save();
            doc.Graphics.TranslateTransform(x + w / 2f, y + h / 2f);
            doc.Graphics.RotateTransform(90f);
            using (StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                doc.Graphics.DrawString(text ?? "", font, brush, new RectangleF(-h / 2f, -w / 2f, h, w), format);
            }
            doc.Graphics.Restore(state);
            if (border)
                doc.Graphics.DrawRectangle(pen, x, y, w, h);
        }

        /// <summary>
        /// Draws the text in the box, vertically centred, right to left; alignment Near is the right
        /// side. Text longer than the box wraps and what does not fit ends with an ellipsis.
        /// </summary>
        private void print(string text, Font font, int x, int y, int w, int h, bool border, StringAlignment alignment)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft | StringFormatFlags.LineLimit))
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                doc.Graphics.DrawString(text ?? "", font, brush, new RectangleF(x + 2, y, w - 4, h), format);
            }
            if (border)
                doc.Graphics.DrawRectangle(pen, x, y, w, h);
        }

        private void ruleSides(int x, int y, int w, int h)
        {
            doc.Graphics.DrawLine(pen, x, y, x, y + h);
            doc.Graphics.DrawLine(pen, x + w, y, x + w, y + h);
        }
    }
}
