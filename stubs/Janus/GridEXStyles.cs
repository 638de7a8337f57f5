// Stands in for the Janus Systems GridEX control library (Janus.Windows.GridEX): format styles, control
// style and layouts. This is our own code, not the vendor's.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// Colors and alignment for a part of the grid (rows, headers, total row, a column's cells).
    /// Color.Empty and TextAlignment.Empty mean "not set": the part keeps its default.
    /// </summary>
    public class GridEXFormatStyle
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private TextAlignment textAlignment = TextAlignment.Empty;

        /// <summary>Raised when a property that the grid draws with changes.</summary>
        internal event EventHandler Changed;

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; OnChanged(); }
        }

        // Kept as set by the designer; the plain grid draws no gradients, bevels or per-style fonts.
        public TextAlignment LineAlignment { get; set; }
        public Appearance Appearance { get; set; }
        public Color BackColorGradient { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public float FontSize { get; set; }
        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }

        private void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        internal static System.Windows.Forms.DataGridViewContentAlignment ToContentAlignment(TextAlignment a)
        {
            switch (a)
            {
                case TextAlignment.Center: return System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                case TextAlignment.Far: return System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                case TextAlignment.Near: return System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                default: return System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            }
        }
    }

    /// <summary>Colors of the control's frame parts, kept as the designer sets them.</summary>
    public class GridEXControlStyle
    {
        public Color ControlColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color HoverBlendColor { get; set; }
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    /// <summary>
    /// A saved layout of the grid as the designer stores it. LayoutString is opaque designer data and is kept
    /// without being read: the columns come from RootTable (set in code) or from the bound data.
    /// </summary>
    public class GridEXLayout
    {
        public string Key { get; set; }
        public string LayoutString { get; set; }
        public bool IsCurrentLayout { get; set; }
    }

    public class GridEXLayoutCollection : Collection<GridEXLayout>
    {
        public void AddRange(GridEXLayout[] layouts)
        {
            foreach (GridEXLayout l in layouts) Add(l);
        }
    }
}
