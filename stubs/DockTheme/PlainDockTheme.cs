// A plain theme for DockPanelSuite (WeifenLuo.WinFormsUI.Docking) 3.1.1, our own code. It stands in
// for the separate theme packages, which are not available: DockPanel needs a theme before any
// content is shown. Set it with `dockPanel.Theme = new DockTheme.PlainDockTheme();` first.
// Auto-hide is not offered: its strip stays hidden.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    public class PlainDockTheme : ThemeBase
    {
        public PlainDockTheme()
        {
            // Splitters, dock windows, the auto-hide window and the docking indicators and outline are
            // the library's own plain ones, taken from the placeholder theme of a new DockPanel.
            using (DockPanel panel = new DockPanel())
            {
                DockPanelExtender placeholder = panel.Theme.Extender;
                Extender.AutoHideWindowFactory = placeholder.AutoHideWindowFactory;
                Extender.WindowSplitterControlFactory = placeholder.WindowSplitterControlFactory;
                Extender.DockWindowFactory = placeholder.DockWindowFactory;
                Extender.DockPaneSplitterControlFactory = placeholder.DockPaneSplitterControlFactory;
                Extender.PaneIndicatorFactory = placeholder.PaneIndicatorFactory;
                Extender.PanelIndicatorFactory = placeholder.PanelIndicatorFactory;
                Extender.DockOutlineFactory = placeholder.DockOutlineFactory;
                Extender.DockIndicatorFactory = placeholder.DockIndicatorFactory;
            }
            Extender.DockPaneStripFactory = new StripFactory();
            Extender.DockPaneCaptionFactory = new CaptionFactory();
            Extender.AutoHideStripFactory = new AutoHideStripFactory();
        }

        private class StripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainPaneStrip(pane);
            }
        }

        private class CaptionFactory : DockPanelExtender.IDockPaneCaptionFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
            {
                return new PlainPaneCaption(pane);
            }
        }

        private class AutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new HiddenAutoHideStrip(panel);
            }
        }
    }

    /// <summary>
    /// The tabs of a pane: one painted tab per content, the active one white, the others grey; a
    /// click selects a tab, and on documents the cross in a tab closes it.
    /// </summary>
    internal class PlainPaneStrip : DockPaneStripBase
    {
        private const int CloseSize = 14;

        public PlainPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Control;
        }

        private bool IsDocument
        {
            get { return Appearance == DockPane.AppearanceStyle.Document; }
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 10;
        }

        protected override void EnsureTabVisible(IDockContent content)
        {
            // This only repaints. All tabs lie in one row with no scrolling, so a tab past the
            // edge stays out of view. The library's own themes instead scroll the strip to bring
            // the tab in.
            Invalidate();
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        /// <summary>Tab boxes laid from the right edge when right to left, else from the left.</summary>
        private Rectangle[] TabBounds()
        {
            Rectangle[] bounds = new Rectangle[Tabs.Count];
            bool rtl = RightToLeft == RightToLeft.Yes;
            int x = rtl ? ClientSize.Width - 2 : 2;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    string text = Tabs[i].Content.DockHandler.TabText;
                    int w = TextRenderer.MeasureText(text ?? "", bold).Width + 16 + (IsDocument ? CloseSize + 4 : 0);
                    bounds[i] = rtl ? new Rectangle(x - w, 2, w, Height - 2) : new Rectangle(x, 2, w, Height - 2);
                    x = rtl ? x - w - 2 : x + w + 2;
                }
            }
            return bounds;
        }

        private Rectangle CloseBounds(Rectangle tab)
        {
            int y = tab.Top + (tab.Height - CloseSize) / 2;
            return RightToLeft == RightToLeft.Yes
                ? new Rectangle(tab.Left + 4, y, CloseSize, CloseSize)
                : new Rectangle(tab.Right - CloseSize - 4, y, CloseSize, CloseSize);
        }

        protected override int HitTest(Point point)
        {
            Rectangle[] bounds = TabBounds();
            for (int i = 0; i < bounds.Length; i++)
            {
                if (bounds[i].Contains(point))
                    return i;
            }
            return -1;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            int index = Tabs.IndexOf(tab);
            return index < 0 ? Rectangle.Empty : TabBounds()[index];
        }

        public override GraphicsPath GetOutline(int index)
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle[] bounds = TabBounds();
            if (index >= 0 && index < bounds.Length)
                path.AddRectangle(RectangleToScreen(bounds[index]));
            path.AddRectangle(DockPane.RectangleToScreen(DockPane.DisplayingRectangle));
            return path;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || !IsDocument)
                return;
            Rectangle[] bounds = TabBounds();
            for (int i = 0; i < bounds.Length; i++)
            {
                if (CloseBounds(bounds[i]).Contains(e.Location))
                {
                    TryCloseTab(i);
                    return;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle[] bounds = TabBounds();
            IDockContent active = DockPane.ActiveContent;
            int lineY = IsDocument ? Height - 1 : 0;
            g.DrawLine(SystemPens.ControlDark, 0, lineY, Width, lineY);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                for (int i = 0; i < bounds.Length; i++)
                {
                    IDockContent content = Tabs[i].Content;
                    bool isActive = content == active;
                    Rectangle r = bounds[i];
                    g.FillRectangle(isActive ? Brushes.White : SystemBrushes.ControlLight, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    if (isActive && DockPane.IsActivated)
                        g.FillRectangle(SystemBrushes.Highlight, r.X, IsDocument ? r.Y : r.Bottom - 3, r.Width, 3);
                    Rectangle textBox = r;
                    if (IsDocument)
                    {
                        Rectangle close = CloseBounds(r);
                        g.DrawLine(SystemPens.ControlDarkDark, close.Left + 3, close.Top + 3, close.Right - 3, close.Bottom - 3);
                        g.DrawLine(SystemPens.ControlDarkDark, close.Left + 3, close.Bottom - 3, close.Right - 3, close.Top + 3);
                        textBox.Width -= CloseSize + 4;
                        if (RightToLeft == RightToLeft.Yes)
                            textBox.X += CloseSize + 4;
                    }
                    TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
                    if (RightToLeft == RightToLeft.Yes)
                        flags |= TextFormatFlags.RightToLeft;
                    TextRenderer.DrawText(g, content.DockHandler.TabText, isActive ? bold : Font, textBox, SystemColors.ControlText, flags);
                }
            }
        }
    }

    /// <summary>
    /// The title bar of a tool window: the caption of its active content and a cross that closes it.
    /// </summary>
    internal class PlainPaneCaption : DockPaneCaptionBase
    {
        private const int CloseSize = 14;

        public PlainPaneCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        /// <summary>
        /// Only a close cross is offered here; the library's own captions also carry auto-hide and
        /// options buttons.
        /// </summary>
        private Rectangle CloseBounds()
        {
            int y = (Height - CloseSize) / 2;
            return RightToLeft == RightToLeft.Yes ? new Rectangle(4, y, CloseSize, CloseSize) : new Rectangle(Width - CloseSize - 4, y, CloseSize, CloseSize);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && CloseBounds().Contains(e.Location) && DockPane.ActiveContent != null)
                DockPane.CloseActiveContent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool activated = DockPane.IsActivated;
            g.Clear(activated ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
            Color textColor = activated ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
            Rectangle close = CloseBounds();
            using (Pen pen = new Pen(textColor))
            {
                g.DrawLine(pen, close.Left + 3, close.Top + 3, close.Right - 3, close.Bottom - 3);
                g.DrawLine(pen, close.Left + 3, close.Bottom - 3, close.Right - 3, close.Top + 3);
            }
            Rectangle textBox = new Rectangle(4, 0, Width - CloseSize - 12, Height);
            if (RightToLeft == RightToLeft.Yes)
                textBox.X = CloseSize + 8;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if (RightToLeft == RightToLeft.Yes)
                flags |= TextFormatFlags.RightToLeft | TextFormatFlags.Right;
            TextRenderer.DrawText(g, DockPane.CaptionText, Font, textBox, textColor, flags);
        }
    }

    /// <summary>
    /// Auto-hide is not offered by this theme. The strip would lie over the whole panel and relies on
    /// a see-through Region, which Mono does not honour, so it stays hidden and takes no room.
    /// </summary>
    internal class HiddenAutoHideStrip : AutoHideStripBase
    {
        /// <summary>
        /// The library's own themes show a tab for each auto-hidden content along the panel edges,
        /// but this strip is hidden from creation. SetVisibleCore forces it hidden on every later
        /// show. MeasureHeight gives it no room, HitTest finds no content and every tab has empty
        /// bounds.
        /// </summary>
        public HiddenAutoHideStrip(DockPanel panel) : base(panel)
        {
            base.SetVisibleCore(false);
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }

        protected override int MeasureHeight()
        {
            return 0;
        }

        protected override IDockContent HitTest(Point point)
        {
            return null;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            return Rectangle.Empty;
        }
    }
}
