// Stands in for the Janus Systems ExplorerBar control (Janus.Windows.ExplorerBar): a vertical list of group
// headers, each followed by its item links. This is our own code, not the vendor's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ExplorerBar
{
    public enum ItemType { Button }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ExplorerBarItem item)
        {
            Item = item;
        }

        public ExplorerBarItem Item { get; private set; }
    }

    /// <summary>A link under a group header; clicking it raises the bar's ItemClick.</summary>
    public class ExplorerBarItem
    {
        private string text;
        private Image image;
        private bool visible = true;

        internal ExplorerBarGroup Group { get; set; }

        public string Key { get; set; }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public ItemType ItemType { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; Changed(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        private void Changed()
        {
            if (Group != null) Group.Changed();
        }
    }

    public class ExplorerBarItemCollection : IEnumerable<ExplorerBarItem>
    {
        private readonly List<ExplorerBarItem> list = new List<ExplorerBarItem>();
        private readonly ExplorerBarGroup group;

        internal ExplorerBarItemCollection(ExplorerBarGroup group)
        {
            this.group = group;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ExplorerBarItem this[int index]
        {
            get { return list[index]; }
        }

        public void Add(ExplorerBarItem item)
        {
            item.Group = group;
            list.Add(item);
            group.Changed();
        }

        public void Clear()
        {
            list.Clear();
            group.Changed();
        }

        public IEnumerator<ExplorerBarItem> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>A group header with its items; clicking the header folds the items away or shows them.</summary>
    public class ExplorerBarGroup
    {
        private readonly ExplorerBarItemCollection items;
        private string text;
        private Image image;
        private bool visible = true;
        private bool expanded = true;

        public ExplorerBarGroup()
        {
            items = new ExplorerBarItemCollection(this);
        }

        public ExplorerBarGroup(string text)
            : this()
        {
            this.text = text;
        }

        internal ExplorerBar Bar { get; set; }

        public ExplorerBarItemCollection Items
        {
            get { return items; }
        }

        public string Key { get; set; }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; Changed(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Changed(); }
        }

        internal void Changed()
        {
            if (Bar != null) Bar.Relayout();
        }
    }

    public class ExplorerBarGroupCollection : IEnumerable<ExplorerBarGroup>
    {
        private readonly List<ExplorerBarGroup> list = new List<ExplorerBarGroup>();
        private readonly ExplorerBar bar;

        internal ExplorerBarGroupCollection(ExplorerBar bar)
        {
            this.bar = bar;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ExplorerBarGroup this[int index]
        {
            get { return list[index]; }
        }

        public void Add(ExplorerBarGroup group)
        {
            group.Bar = bar;
            list.Add(group);
            bar.Relayout();
        }

        public void Clear()
        {
            foreach (ExplorerBarGroup g in list) g.Bar = null;
            list.Clear();
            bar.Relayout();
        }

        public IEnumerator<ExplorerBarGroup> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// The groups one under the other: a header band per visible group, then its visible items as links with their
    /// images. Scrolls when taller than the control. Under RightToLeft.Yes text and images start at the right.
    /// </summary>
    public class ExplorerBar : ScrollableControl
    {
        private const int OuterMargin = 8;
        private const int GroupSpacing = 10;
        private const int ImageSize = 16;

        private readonly ExplorerBarGroupCollection groups;
        private readonly List<HitArea> areas = new List<HitArea>();
        private readonly ToolTip toolTip = new ToolTip();
        private HitArea hot;

        private static readonly Color HeaderBack = Color.FromArgb(198, 211, 239);
        private static readonly Color HeaderText = Color.FromArgb(33, 66, 140);
        private static readonly Color ItemsBack = Color.FromArgb(239, 243, 255);
        private static readonly Color ItemText = Color.FromArgb(33, 66, 140);

        /// <summary>Raised when an item link is clicked.</summary>
        public event ItemEventHandler ItemClick;

        public ExplorerBar()
        {
            groups = new ExplorerBarGroupCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(214, 223, 247);
            AutoScroll = true;
        }

        public ExplorerBarGroupCollection Groups
        {
            get { return groups; }
        }

        private sealed class HitArea
        {
            public Rectangle Bounds;
            public ExplorerBarGroup Group;
            public ExplorerBarItem Item;
        }

        private bool Rtl
        {
            get { return RightToLeft == RightToLeft.Yes; }
        }

        internal void Relayout()
        {
            areas.Clear();
            hot = null;
            int width = Math.Max(ClientSize.Width - 2 * OuterMargin, 20);
            int headerHeight = Font.Height + 12;
            int itemHeight = Math.Max(Font.Height, ImageSize) + 8;
            int y = OuterMargin;
            foreach (ExplorerBarGroup g in groups)
            {
                if (!g.Visible) continue;
                areas.Add(new HitArea { Bounds = new Rectangle(OuterMargin, y, width, headerHeight), Group = g });
                y += headerHeight;
                if (g.Expanded)
                {
                    y += 4;
                    foreach (ExplorerBarItem item in g.Items)
                    {
                        if (!item.Visible) continue;
                        areas.Add(new HitArea { Bounds = new Rectangle(OuterMargin, y, width, itemHeight), Group = g, Item = item });
                        y += itemHeight;
                    }
                    y += 4;
                }
                y += GroupSpacing;
            }
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Relayout();
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (Font underline = new Font(Font, FontStyle.Underline))
            using (SolidBrush headerBack = new SolidBrush(HeaderBack))
            using (SolidBrush itemsBack = new SolidBrush(ItemsBack))
            {
                // The items panel of each open group, drawn under its links.
                for (int i = 0; i < areas.Count; i++)
                {
                    if (areas[i].Item != null || !areas[i].Group.Expanded) continue;
                    int bottom = areas[i].Bounds.Bottom;
                    int j = i + 1;
                    while (j < areas.Count && areas[j].Item != null) bottom = areas[j++].Bounds.Bottom;
                    gr.FillRectangle(itemsBack, new Rectangle(areas[i].Bounds.Left, areas[i].Bounds.Bottom, areas[i].Bounds.Width, bottom - areas[i].Bounds.Bottom + 4));
                }

                foreach (HitArea a in areas)
                {
                    Rectangle r = a.Bounds;
                    if (a.Item == null)
                    {
                        gr.FillRectangle(headerBack, r);
                        Rectangle glyph = Rtl ? new Rectangle(r.Left + 4, r.Top, 14, r.Height) : new Rectangle(r.Right - 18, r.Top, 14, r.Height);
                        DrawText(gr, a.Group.Expanded ? "\u25B2" : "\u25BC", Font, HeaderText, glyph, false);
                        Rectangle textRect = Rtl ? new Rectangle(r.Left + 20, r.Top, r.Width - 26, r.Height) : new Rectangle(r.Left + 6, r.Top, r.Width - 26, r.Height);
                        DrawImageAndText(gr, a.Group.Image, a.Group.Text, bold, HeaderText, textRect);
                    }
                    else
                    {
                        Rectangle textRect = new Rectangle(r.Left + 8, r.Top, r.Width - 16, r.Height);
                        DrawImageAndText(gr, a.Item.Image, a.Item.Text, a == hot ? underline : Font, ItemText, textRect);
                    }
                }
            }
        }

        private void DrawImageAndText(Graphics gr, Image image, string text, Font font, Color color, Rectangle r)
        {
            if (image != null)
            {
                int x = Rtl ? r.Right - ImageSize : r.Left;
                gr.DrawImage(image, new Rectangle(x, r.Top + (r.Height - ImageSize) / 2, ImageSize, ImageSize));
                r = Rtl ? new Rectangle(r.Left, r.Top, r.Width - ImageSize - 4, r.Height)
                        : new Rectangle(r.Left + ImageSize + 4, r.Top, r.Width - ImageSize - 4, r.Height);
            }
            DrawText(gr, text, font, color, r, Rtl);
        }

        private static void DrawText(Graphics gr, string text, Font font, Color color, Rectangle r, bool rtl)
        {
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                // Right-to-left text starts at the right edge of its box.
                if (rtl) sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                sf.Alignment = StringAlignment.Near;
                gr.DrawString(text ?? "", font, brush, r, sf);
            }
        }

        private HitArea HitTest(Point clientPoint)
        {
            Point p = new Point(clientPoint.X - AutoScrollPosition.X, clientPoint.Y - AutoScrollPosition.Y);
            foreach (HitArea a in areas)
                if (a.Bounds.Contains(p)) return a;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HitArea a = HitTest(e.Location);
            if (a == hot) return;
            hot = a;
            Cursor = a != null ? Cursors.Hand : Cursors.Default;
            string tip = a == null ? null : a.Item != null ? a.Item.ToolTipText : a.Group.ToolTipText;
            toolTip.SetToolTip(this, tip ?? "");
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hot == null) return;
            hot = null;
            Cursor = Cursors.Default;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            HitArea a = HitTest(e.Location);
            if (a == null) return;
            if (a.Item == null)
            {
                a.Group.Expanded = !a.Group.Expanded;
                return;
            }
            ItemEventHandler h = ItemClick;
            if (h != null) h(this, new ItemEventArgs(a.Item));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
