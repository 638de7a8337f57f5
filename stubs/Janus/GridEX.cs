// Stands in for the Janus Systems GridEX control library (Janus.Windows.GridEX): the GridEX control, built
// on three DataGridViews (filter row with the column headers, records, total row). This is our own code,
// not the vendor's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// A grid bound to a DataTable (or DataView, or DataSet table). Its columns come from RootTable; when the grid is
    /// bound with no RootTable, one text column per data field is made. Shows a filter row (FilterMode.Automatic),
    /// a total row (TotalRow), sorts on a header click, and raises FormattingRow for each record it shows.
    /// </summary>
    public class GridEX : Control, ISupportInitialize
    {
        private readonly InnerGrid grid = new InnerGrid();
        private readonly InnerGrid filterGrid = new InnerGrid();
        private readonly InnerGrid totalGrid = new InnerGrid();
        private readonly Panel filterPanel = new Panel();
        private readonly Panel totalPanel = new Panel();
        private readonly Panel filterClip = new Panel();
        private readonly Panel totalClip = new Panel();

        // Mono's DataGridView lays its columns out left to right whatever RightToLeft says (.NET's mirrors them), and
        // scrolls sideways by whole columns (.NET's by HorizontalScrollingOffset pixels).
        private static readonly bool RunsOnMono = Type.GetType("Mono.Runtime") != null;

        private object dataSource;
        private DataView view;
        private string baseFilter = "";
        private GridEXTable rootTable;
        private List<GridEXColumn> columnList = new List<GridEXColumn>();
        private GridEXRow[] rowCache = new GridEXRow[0];
        private GridEXRow filterRow;
        private GridEXRow totalRow;
        private readonly Dictionary<DataRow, RowCheckState> checkStates = new Dictionary<DataRow, RowCheckState>();
        private int sortColumn = -1;
        private bool sortDescending;
        private int lastRowCount = -1;
        private int current = -1;
        private Control hookedEditor;

        private bool initializing;
        private bool columnsDirty;
        private bool syncing;
        private bool formatting;
        private bool applyingFilter;
        private bool settingFilter;
        private bool layingOut;

        private InheritableBoolean allowEdit = InheritableBoolean.Default;
        private InheritableBoolean totalRowOn = InheritableBoolean.False;
        private FilterMode filterMode = FilterMode.None;
        private SelectionMode selectionMode = SelectionMode.SingleSelection;
        private bool alternatingColors;
        private bool columnAutoResize;
        private readonly GridEXFormatStyle alternatingRowFormatStyle = new GridEXFormatStyle();
        private readonly GridEXFormatStyle selectedFormatStyle = new GridEXFormatStyle();
        private readonly GridEXFormatStyle headerFormatStyle = new GridEXFormatStyle();
        private readonly GridEXFormatStyle totalRowFormatStyle = new GridEXFormatStyle();
        private readonly GridEXFormatStyle groupTotalRowFormatStyle = new GridEXFormatStyle();
        private readonly GridEXControlStyle controlStyle = new GridEXControlStyle();
        private readonly GridEXLayoutCollection layouts = new GridEXLayoutCollection();

        /// <summary>Raised for each record when the grid first shows or hands it out; the handler may set cell Text, ToolTipText and RowStyle.</summary>
        public event RowLoadEventHandler FormattingRow;

        /// <summary>Raised when a cell of an Image, Button, Link or LinkLabel column is clicked; that row is CurrentRow.</summary>
        public event ColumnActionEventHandler LinkClicked;

        /// <summary>Raised before the filter row's values are applied; the handler may change them or cancel.</summary>
        public event CancelEventHandler ApplyingFilter;

        /// <summary>Raised when the number of records shown changes (binding, filter).</summary>
        public event EventHandler RowCountChanged;

        public GridEX()
        {
            grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.VirtualMode = true;
            grid.Dock = DockStyle.Fill;
            grid.CellValueNeeded += Grid_CellValueNeeded;
            grid.CellValuePushed += Grid_CellValuePushed;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellToolTipTextNeeded += Grid_CellToolTipTextNeeded;
            grid.CellClick += Grid_CellClick;
            grid.ColumnHeaderMouseClick += Header_MouseClick;
            grid.CurrentCellChanged += delegate { if (grid.CurrentCellAddress.Y >= 0) current = grid.CurrentCellAddress.Y; };
            grid.VScrollChanged += delegate { LayoutBands(); };
            grid.Scroll += delegate { LayoutBands(); };
            grid.Painted += delegate { LayoutBands(); };
            grid.Resize += delegate { LayoutBands(); };

            filterGrid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            filterGrid.ScrollBars = ScrollBars.None;
            filterGrid.RowHeadersVisible = false;
            filterGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            filterGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            filterGrid.ColumnHeaderMouseClick += Header_MouseClick;
            filterGrid.CellValueChanged += FilterGrid_CellValueChanged;
            filterGrid.EditingControlShowing += FilterGrid_EditingControlShowing;

            totalGrid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            totalGrid.ScrollBars = ScrollBars.None;
            totalGrid.RowHeadersVisible = false;
            totalGrid.ReadOnly = true;
            totalGrid.ColumnHeadersVisible = false;
            totalGrid.TabStop = false;
            totalGrid.SelectionChanged += delegate { totalGrid.ClearSelection(); };

            // The filter and total rows sit in bands above and under the records. Each band leaves room for the
            // records' row headers and vertical scroll bar, and its grid moves sideways with the records' scrolling.
            filterPanel.Dock = DockStyle.Top;
            filterPanel.Visible = false;
            filterPanel.Controls.Add(filterClip);
            filterClip.Dock = DockStyle.Fill;
            filterClip.Controls.Add(filterGrid);
            filterClip.Resize += delegate { LayoutBands(); };
            totalPanel.Dock = DockStyle.Bottom;
            totalPanel.Visible = false;
            totalPanel.Controls.Add(totalClip);
            totalClip.Dock = DockStyle.Fill;
            totalClip.Controls.Add(totalGrid);
            totalClip.Resize += delegate { LayoutBands(); };

            // Docking runs from the last control to the first, so the records grid fills what the others leave.
            Controls.Add(grid);
            Controls.Add(filterPanel);
            Controls.Add(totalPanel);

            EventHandler styleChanged = delegate { ApplyStyles(); };
            alternatingRowFormatStyle.Changed += styleChanged;
            selectedFormatStyle.Changed += styleChanged;
            headerFormatStyle.Changed += styleChanged;
            totalRowFormatStyle.Changed += delegate { ApplyTotalStyle(); };

            filterRow = new GridEXRow(this, null, -1, RowType.FilterRow);
            totalRow = new GridEXRow(this, null, -1, RowType.TotalRow);
            ApplyStyles();
            UpdateHeights();
        }


        #region Properties set by the designer and the code

        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, ""); }
        }

        /// <summary>The columns of the grid. Assigning a table replaces the columns.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXTable RootTable
        {
            get { return rootTable; }
            set
            {
                if (rootTable != null) rootTable.Grid = null;
                rootTable = value;
                if (rootTable != null) rootTable.Grid = this;
                RebuildColumns();
            }
        }

        /// <summary>False makes every cell read-only; otherwise columns whose EditType is not NoEdit can be edited.</summary>
        public InheritableBoolean AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; RefreshColumnProps(); }
        }

        /// <summary>True shows the total row fixed under the records.</summary>
        public InheritableBoolean TotalRow
        {
            get { return totalRowOn; }
            set { totalRowOn = value; ApplyTotals(); }
        }

        public TotalRowPosition TotalRowPosition { get; set; }

        public FilterMode FilterMode
        {
            get { return filterMode; }
            set { filterMode = value; ApplyStyles(); }
        }

        public FilterRowUpdateMode FilterRowUpdateMode { get; set; }

        public SelectionMode SelectionMode
        {
            get { return selectionMode; }
            set { selectionMode = value; ApplyStyles(); }
        }

        /// <summary>Draws every second record with AlternatingRowFormatStyle.</summary>
        public bool AlternatingColors
        {
            get { return alternatingColors; }
            set { alternatingColors = value; ApplyStyles(); }
        }

        /// <summary>True stretches the columns over the grid's width.</summary>
        public bool ColumnAutoResize
        {
            get { return columnAutoResize; }
            set { columnAutoResize = value; ApplyStyles(); RefreshColumnProps(); }
        }

        public GridEXFormatStyle AlternatingRowFormatStyle
        {
            get { return alternatingRowFormatStyle; }
        }

        public GridEXFormatStyle SelectedFormatStyle
        {
            get { return selectedFormatStyle; }
        }

        public GridEXFormatStyle HeaderFormatStyle
        {
            get { return headerFormatStyle; }
        }

        public GridEXFormatStyle TotalRowFormatStyle
        {
            get { return totalRowFormatStyle; }
        }

        /// <summary>
        /// Nothing reads this style, since this grid draws no group rows. Janus uses it to style
        /// the totals of its group rows.
        /// </summary>
        public GridEXFormatStyle GroupTotalRowFormatStyle
        {
            get { return groupTotalRowFormatStyle; }
        }

        public GridEXControlStyle ControlStyle
        {
            get { return controlStyle; }
        }

        /// <summary>Designer layouts; their LayoutString is opaque designer data and is not read.</summary>
        public GridEXLayoutCollection Layouts
        {
            get { return layouts; }
        }

        public GridEXLayout DesignTimeLayout { get; set; }

        // Kept as the designer sets them; this plain grid has no grouping, themes or built-in text table.
        public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
        public GroupMode GroupMode { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public GroupRowVisualStyle GroupRowVisualStyle { get; set; }
        public InheritableBoolean HideColumnsWhenGrouped { get; set; }
        public GridLineStyle GridLineStyle { get; set; }
        public ThemedArea ThemedAreas { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public string BuiltInTextsData { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        /// <summary>
        /// AllowColumnDrag is kept but never read. Columns can never be dragged here, because each
        /// InnerGrid turns AllowUserToOrderColumns off. In Janus, true lets the user drag columns
        /// to new places.
        /// </summary>
        public bool AllowColumnDrag { get; set; }
        public ImageList ImageList { get; set; }

        #endregion

        #region Rows

        /// <summary>The number of records shown (after the filter).</summary>
        [Browsable(false)]
        public int RowCount
        {
            get { return rowCache.Length; }
        }

        /// <summary>The current record, or null when there is none.</summary>
        [Browsable(false)]
        public GridEXRow CurrentRow
        {
            get
            {
                int r = CurrentIndex;
                return r < 0 ? null : GetRowAt(r);
            }
        }

        /// <summary>The 0-based index of the current record (-1 when none); setting it moves the current record.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Row
        {
            get { return CurrentIndex; }
            set { MoveTo(value); }
        }

        /// <summary>The filter row; its cells hold what the user typed under each column.</summary>
        [Browsable(false)]
        public GridEXRow FilterRow
        {
            get { return filterRow; }
        }

        /// <summary>Makes the record at this 0-based index current. An index out of range does nothing.</summary>
        public void MoveTo(int index)
        {
            if (index < 0 || index >= rowCache.Length) return;
            current = index;
            if (index >= grid.RowCount) return;
            int c = grid.CurrentCellAddress.X;
            if (c < 0 || !grid.Columns[c].Visible)
            {
                c = -1;
                foreach (DataGridViewColumn col in grid.Columns)
                    if (col.Visible) { c = col.Index; break; }
                if (c < 0) return;
            }
            grid.CurrentCell = grid[c, index];
        }

        /// <summary>The index of the current record: the grid's current cell, or the record last moved to while the grid had no current cell.</summary>
        private int CurrentIndex
        {
            get
            {
                int r = grid.CurrentCellAddress.Y;
                if (r < 0) r = current;
                return r >= 0 && r < rowCache.Length ? r : -1;
            }
        }

        /// <summary>The record at this 0-based index, or null.</summary>
        public GridEXRow GetRow(int index)
        {
            if (index < 0 || index >= rowCache.Length) return null;
            return GetRowAt(index);
        }

        /// <summary>All records shown, in their order.</summary>
        public GridEXRow[] GetRows()
        {
            GridEXRow[] rows = new GridEXRow[rowCache.Length];
            for (int i = 0; i < rows.Length; i++) rows[i] = GetRowAt(i);
            return rows;
        }

        /// <summary>The total row; Text set on its cells replaces the total shown (and exported).</summary>
        public GridEXRow GetTotalRow()
        {
            return totalRow;
        }

        #endregion

        #region Binding

        /// <summary>
        /// Binds the grid to a DataTable, a DataView, or the table named dataMember of a DataSet (null unbinds).
        /// The filter typed in the filter row is applied to the new rows and the first record becomes current.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            if (view != null) view.ListChanged -= View_ListChanged;
            this.dataSource = dataSource;
            view = null;
            baseFilter = "";

            DataTable table = null;
            DataView sourceView = dataSource as DataView;
            DataSet ds = dataSource as DataSet;
            if (dataSource is DataTable) table = (DataTable)dataSource;
            else if (sourceView != null) table = sourceView.Table;
            else if (ds != null)
            {
                if (!string.IsNullOrEmpty(dataMember) && ds.Tables.Contains(dataMember)) table = ds.Tables[dataMember];
                else if (ds.Tables.Count > 0) table = ds.Tables[0];
            }
            else if (dataSource != null)
                throw new ArgumentException("GridEX binds to a DataTable, a DataView or a DataSet.", "dataSource");

            if (table != null)
            {
                if (sourceView != null)
                {
                    view = new DataView(table, sourceView.RowFilter, sourceView.Sort, sourceView.RowStateFilter);
                    baseFilter = sourceView.RowFilter ?? "";
                }
                else view = new DataView(table);
                view.ListChanged += View_ListChanged;
            }

            checkStates.Clear();
            SetSortGlyph(-1, false);
            if (rootTable == null && table != null)
            {
                GridEXTable t = new GridEXTable();
                foreach (DataColumn dc in table.Columns)
                {
                    GridEXColumn c = new GridEXColumn(dc.ColumnName, dc.DataType == typeof(bool) ? ColumnType.CheckBox : ColumnType.Text);
                    c.Caption = dc.Caption;
                    t.Columns.Add(c);
                }
                RootTable = t;
            }
            else
            {
                RefreshColumnProps();
                ApplyFilterOrReset();
            }
            MoveTo(0);
        }

        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (formatting) return;
            ResetRows();
        }

        /// <summary>The data field a column shows: the field named like its Key, or null.</summary>
        internal DataColumn FieldOf(GridEXColumn column)
        {
            if (view == null || string.IsNullOrEmpty(column.Key)) return null;
            DataColumnCollection cols = view.Table.Columns;
            return cols.Contains(column.Key) ? cols[column.Key] : null;
        }

        internal IList<GridEXColumn> ColumnList
        {
            get { return columnList; }
        }

        /// <summary>Reloads the records after the data, filter or order changed; the current record stays current when it is still shown.</summary>
        private void ResetRows()
        {
            int ci = CurrentIndex;
            DataRow keep = ci >= 0 && rowCache[ci] != null ? rowCache[ci].DataRow : null;
            int count = view == null ? 0 : view.Count;
            rowCache = new GridEXRow[count];
            int shown = columnList.Count > 0 ? count : 0;
            if (grid.RowCount != shown) grid.RowCount = shown;
            grid.Invalidate();

            int target = -1;
            if (count > 0)
            {
                target = keep == null && ci >= 0 && ci < count ? ci : 0;
                if (keep != null)
                    for (int i = 0; i < count; i++)
                        if (view[i].Row == keep) { target = i; break; }
            }
            current = target;
            if (target >= 0 && grid.CurrentCellAddress.Y != target) MoveTo(target);
            ApplyTotals();
            LayoutBands();
            if (count != lastRowCount)
            {
                lastRowCount = count;
                EventHandler h = RowCountChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        private GridEXRow GetRowAt(int index)
        {
            GridEXRow row = rowCache[index];
            if (row != null) return row;
            row = new GridEXRow(this, view[index].Row, index, RowType.Record);
            rowCache[index] = row;
            RowLoadEventHandler h = FormattingRow;
            if (h != null)
            {
                bool was = formatting;
                formatting = true;
                try { h(this, new RowLoadEventArgs(row)); }
                finally { formatting = was; }
            }
            return row;
        }

        internal void InvalidateRecord(GridEXRow row)
        {
            if (formatting || row.RowIndex < 0 || row.RowIndex >= grid.RowCount) return;
            if (row.RowIndex < rowCache.Length && rowCache[row.RowIndex] == row) grid.InvalidateRow(row.RowIndex);
        }

        internal RowCheckState GetCheckState(GridEXRow row)
        {
            RowCheckState s;
            if (row.DataRow != null && checkStates.TryGetValue(row.DataRow, out s)) return s;
            return RowCheckState.Unchecked;
        }

        internal void SetCheckState(GridEXRow row, RowCheckState state)
        {
            if (row.DataRow != null) checkStates[row.DataRow] = state;
        }

        /// <summary>The value as a cell shows it: empty for null and DBNull, else formatted with the column's format.</summary>
        internal static string FormatValue(object value, string format)
        {
            if (value == null || value is DBNull) return "";
            IFormattable f = value as IFormattable;
            if (!string.IsNullOrEmpty(format) && f != null)
            {
                try { return f.ToString(format, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        #endregion

        #region Columns

        internal void RebuildColumns()
        {
            if (initializing)
            {
                columnsDirty = true;
                return;
            }
            columnsDirty = false;

            Dictionary<string, string> filters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < columnList.Count; i++)
            {
                string f = GetFilterText(columnList[i]);
                if (f.Length > 0 && columnList[i].Key != null) filters[columnList[i].Key] = f;
            }

            syncing = true;
            try
            {
                grid.RowCount = 0;
                grid.Columns.Clear();
                filterGrid.Rows.Clear();
                filterGrid.Columns.Clear();
                totalGrid.Rows.Clear();
                totalGrid.Columns.Clear();
                sortColumn = -1;

                columnList = rootTable == null ? new List<GridEXColumn>() : new List<GridEXColumn>(rootTable.Columns);
                foreach (GridEXColumn c in columnList)
                {
                    grid.Columns.Add(MakeColumn(c));
                    filterGrid.Columns.Add(new DataGridViewTextBoxColumn());
                    totalGrid.Columns.Add(new DataGridViewTextBoxColumn());
                }
                if (columnList.Count > 0)
                {
                    filterGrid.Rows.Add();
                    totalGrid.Rows.Add();
                    totalGrid.CurrentCell = null;
                    for (int i = 0; i < columnList.Count; i++)
                    {
                        string f;
                        if (columnList[i].Key != null && filters.TryGetValue(columnList[i].Key, out f)) filterGrid[i, 0].Value = f;
                    }
                }
                for (int i = 0; i < columnList.Count; i++) UpdateColumnProps(i);
            }
            finally
            {
                syncing = false;
            }

            filterRow = new GridEXRow(this, null, -1, RowType.FilterRow);
            totalRow = new GridEXRow(this, null, -1, RowType.TotalRow);
            ApplyStyles();
            UpdateHeights();
            ApplyFilterOrReset();
        }

        private static DataGridViewColumn MakeColumn(GridEXColumn c)
        {
            if (c.ColumnType == ColumnType.CheckBox) return new DataGridViewCheckBoxColumn();
            if (c.Image != null || c.ColumnType == ColumnType.Image)
            {
                DataGridViewImageColumn ic = new DataGridViewImageColumn();
                ic.DefaultCellStyle.NullValue = null;
                return ic;
            }
            if (c.ColumnType == ColumnType.Link || c.ColumnType == ColumnType.LinkLabel)
            {
                DataGridViewLinkColumn lc = new DataGridViewLinkColumn();
                lc.TrackVisitedState = false;
                return lc;
            }
            if (c.ColumnType == ColumnType.Button) return new DataGridViewButtonColumn();
            return new DataGridViewTextBoxColumn();
        }

        internal void UpdateColumn(GridEXColumn column)
        {
            if (syncing) return;
            int i = columnList.IndexOf(column);
            if (i < 0 || i >= grid.Columns.Count) return;
            syncing = true;
            try { UpdateColumnProps(i); }
            finally { syncing = false; }
            grid.Invalidate();
            ApplyTotals();
        }

        private void RefreshColumnProps()
        {
            if (initializing) return;
            syncing = true;
            try
            {
                for (int i = 0; i < columnList.Count && i < grid.Columns.Count; i++) UpdateColumnProps(i);
            }
            finally { syncing = false; }
        }

        private void UpdateColumnProps(int i)
        {
            GridEXColumn c = columnList[i];
            DataGridViewColumn g = grid.Columns[i];
            DataGridViewColumn f = filterGrid.Columns[i];
            DataGridViewColumn t = totalGrid.Columns[i];
            bool bound = FieldOf(c) != null || view == null;

            f.HeaderText = g.HeaderText = c.Caption ?? "";
            f.ToolTipText = g.ToolTipText = c.HeaderToolTip ?? "";
            int w = Math.Max(c.Width, 5);
            foreach (DataGridViewColumn x in new DataGridViewColumn[] { g, f, t })
            {
                x.Visible = c.Visible;
                x.MinimumWidth = 5;
                x.Resizable = c.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                x.AutoSizeMode = columnAutoResize ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
                if (columnAutoResize) x.FillWeight = w;
                else x.Width = w;
            }
            DataGridViewColumnSortMode sort = c.AllowSort && FieldOf(c) != null ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
            g.SortMode = sort;
            f.SortMode = sort;
            t.SortMode = DataGridViewColumnSortMode.NotSortable;

            DataGridViewContentAlignment a = GridEXFormatStyle.ToContentAlignment(c.CellStyle.TextAlignment);
            if (a == DataGridViewContentAlignment.NotSet && g is DataGridViewImageColumn) a = DataGridViewContentAlignment.MiddleCenter;
            g.DefaultCellStyle.Alignment = a;
            g.DefaultCellStyle.BackColor = c.CellStyle.BackColor;
            g.DefaultCellStyle.ForeColor = c.CellStyle.ForeColor;
            t.DefaultCellStyle.Alignment = TotalStyleAlignment() == DataGridViewContentAlignment.NotSet ? a : DataGridViewContentAlignment.NotSet;

            g.ReadOnly = allowEdit == InheritableBoolean.False || c.EditType == EditType.NoEdit || c.IsAction || !bound;
            f.ReadOnly = FieldOf(c) == null || g is DataGridViewImageColumn;
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (syncing) return;
            int i = e.Column.Index;
            if (i < 0 || i >= columnList.Count) return;
            syncing = true;
            try
            {
                foreach (DataGridView g in new DataGridView[] { grid, filterGrid, totalGrid })
                    if (g != sender && i < g.Columns.Count) g.Columns[i].Width = e.Column.Width;
                columnList[i].Width = e.Column.Width;
            }
            finally { syncing = false; }
            LayoutBands();
        }

        /// <summary>
        /// Lines the filter and total bands up with the records: room for the row headers and the vertical scroll bar
        /// at their sides, and the band's grid shifted by the records' horizontal scrolling.
        /// </summary>
        private void LayoutBands()
        {
            if (layingOut) return;
            layingOut = true;
            try
            {
                bool mirrored = !RunsOnMono && RightToLeft == RightToLeft.Yes;
                int rowHeaders = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
                int scrollBar = grid.VScrollVisible ? grid.VScrollWidth : 0;
                Padding p = mirrored ? new Padding(scrollBar, 0, rowHeaders, 0) : new Padding(rowHeaders, 0, scrollBar, 0);
                int offset = RunsOnMono ? ColumnsScrolledOff(rowHeaders) : grid.HorizontalScrollingOffset;
                foreach (Panel band in new Panel[] { filterPanel, totalPanel })
                {
                    if (band.Padding != p) band.Padding = p;
                    Control clip = band.Controls[0];
                    Control g = clip.Controls[0];
                    Rectangle r = new Rectangle(mirrored ? 0 : -offset, 0, clip.Width + offset, clip.Height);
                    if (g.Bounds != r) g.Bounds = r;
                }
            }
            finally { layingOut = false; }
        }

        /// <summary>How far the records are scrolled sideways, from where the first column shown is drawn.</summary>
        private int ColumnsScrolledOff(int rowHeaders)
        {
            int before = 0;
            foreach (DataGridViewColumn c in grid.Columns)
            {
                if (!c.Visible) continue;
                Rectangle r = grid.GetColumnDisplayRectangle(c.Index, false);
                if (r.Width > 0) return Math.Max(0, before + rowHeaders - r.X);
                before += c.Width;
            }
            return 0;
        }

        private void UpdateHeights()
        {
            int rowHeight = grid.RowTemplate.Height;
            filterPanel.Height = filterGrid.ColumnHeadersHeight + rowHeight + 1;
            totalPanel.Height = rowHeight + 1;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateHeights();
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            LayoutBands();
        }

        #endregion

        #region Records grid events

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rowCache.Length || e.ColumnIndex >= columnList.Count) return;
            GridEXColumn c = columnList[e.ColumnIndex];
            GridEXCell cell = GetRowAt(e.RowIndex).Cells[e.ColumnIndex];
            DataGridViewColumn g = grid.Columns[e.ColumnIndex];
            if (g is DataGridViewCheckBoxColumn) e.Value = ToBool(cell.Value);
            else if (g is DataGridViewImageColumn) e.Value = c.Image ?? (cell.Value as Image);
            else e.Value = cell.Text;
        }

        private static bool ToBool(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is bool) return (bool)v;
            string s = v.ToString().Trim();
            if (s == "1") return true;
            bool b;
            return bool.TryParse(s, out b) && b;
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rowCache.Length || e.ColumnIndex >= columnList.Count) return;
            GridEXColumn c = columnList[e.ColumnIndex];
            GridEXRow row = GetRowAt(e.RowIndex);
            DataColumn field = FieldOf(c);
            if (field == null)
            {
                row.Cells[e.ColumnIndex].Value = e.Value;
                return;
            }
            object v = e.Value;
            if (v == null || (v is string && ((string)v).Length == 0)) v = DBNull.Value;
            else if (field.DataType != v.GetType())
            {
                try { v = Convert.ChangeType(v, field.DataType, CultureInfo.CurrentCulture); }
                catch (FormatException) { return; }
                catch (InvalidCastException) { return; }
                catch (OverflowException) { return; }
            }
            row.DataRow[field] = v;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rowCache.Length) return;
            GridEXFormatStyle s = GetRowAt(e.RowIndex).RowStyle;
            if (s == null) return;
            if (!s.BackColor.IsEmpty) e.CellStyle.BackColor = s.BackColor;
            if (!s.ForeColor.IsEmpty) e.CellStyle.ForeColor = s.ForeColor;
            DataGridViewContentAlignment a = GridEXFormatStyle.ToContentAlignment(s.TextAlignment);
            if (a != DataGridViewContentAlignment.NotSet) e.CellStyle.Alignment = a;
        }

        private void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rowCache.Length || e.ColumnIndex < 0 || e.ColumnIndex >= columnList.Count) return;
            GridEXCell cell = GetRowAt(e.RowIndex).Cells[e.ColumnIndex];
            e.ToolTipText = cell.ToolTipText ?? columnList[e.ColumnIndex].CellToolTipText ?? "";
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rowCache.Length || e.ColumnIndex < 0 || e.ColumnIndex >= columnList.Count) return;
            GridEXColumn c = columnList[e.ColumnIndex];
            if (!c.IsAction) return;
            ColumnActionEventHandler h = LinkClicked;
            if (h != null) h(this, new ColumnActionEventArgs(c));
        }

        private void Header_MouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= columnList.Count || view == null) return;
            GridEXColumn c = columnList[e.ColumnIndex];
            DataColumn field = FieldOf(c);
            if (!c.AllowSort || field == null) return;

            bool descending = sortColumn == e.ColumnIndex && !sortDescending;
            SetSortGlyph(e.ColumnIndex, descending);
            view.Sort = "[" + EscapeName(field.ColumnName) + "]" + (descending ? " DESC" : " ASC");
        }

        private void SetSortGlyph(int column, bool descending)
        {
            sortColumn = column;
            sortDescending = descending;
            foreach (DataGridView g in new DataGridView[] { grid, filterGrid })
                for (int i = 0; i < g.Columns.Count; i++)
                    g.Columns[i].HeaderCell.SortGlyphDirection = i != column ? SortOrder.None
                        : descending ? SortOrder.Descending : SortOrder.Ascending;
        }

        private static string EscapeName(string name)
        {
            return name.Replace("\\", "\\\\").Replace("]", "\\]");
        }

        #endregion

        #region Filter row

        internal string GetFilterText(GridEXColumn column)
        {
            int i = columnList.IndexOf(column);
            if (i < 0 || filterGrid.Rows.Count == 0 || i >= filterGrid.Columns.Count) return "";
            object v = filterGrid[i, 0].Value;
            return v == null ? "" : v.ToString();
        }

        internal void SetFilterText(GridEXColumn column, string text)
        {
            int i = columnList.IndexOf(column);
            if (i < 0 || filterGrid.Rows.Count == 0 || i >= filterGrid.Columns.Count) return;
            settingFilter = true;
            try { filterGrid[i, 0].Value = text; }
            finally { settingFilter = false; }
            if (!applyingFilter) ApplyFilter();
        }

        private bool HasFilterText()
        {
            foreach (GridEXColumn c in columnList)
                if (GetFilterText(c).Trim().Length > 0) return true;
            return false;
        }

        /// <summary>Applies the typed filter when there is one, or when the view still carries an old one; else just reloads the rows.</summary>
        private void ApplyFilterOrReset()
        {
            if (view != null && (HasFilterText() || view.RowFilter != baseFilter) && ApplyFilter()) return;
            ResetRows();
        }

        private void FilterGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (settingFilter || syncing || e.RowIndex != 0) return;
            ApplyFilter();
        }

        private void FilterGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control == hookedEditor) return;
            hookedEditor = e.Control;
            e.Control.TextChanged += delegate
            {
                // WhileTyping and WhenTextChanges filter on every keystroke; WhenValueChanges when the cell is left.
                if (FilterRowUpdateMode != FilterRowUpdateMode.WhenValueChanges && filterGrid.IsCurrentCellInEditMode)
                    filterGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
        }

        /// <summary>
        /// Raises ApplyingFilter, then shows only the records whose field, as text, contains what is typed under
        /// each column of the filter row.
        /// </summary>
        private bool ApplyFilter()
        {
            if (applyingFilter) return false;
            CancelEventArgs args = new CancelEventArgs();
            applyingFilter = true;
            try
            {
                CancelEventHandler h = ApplyingFilter;
                if (h != null) h(this, args);
            }
            finally { applyingFilter = false; }
            if (args.Cancel || view == null) return false;

            StringBuilder expr = new StringBuilder();
            if (baseFilter.Length > 0) expr.Append("(").Append(baseFilter).Append(")");
            foreach (GridEXColumn c in columnList)
            {
                string text = GetFilterText(c).Trim();
                DataColumn field = FieldOf(c);
                if (text.Length == 0 || field == null || field.DataType == typeof(byte[])) continue;
                if (expr.Length > 0) expr.Append(" AND ");
                expr.Append("Convert([").Append(EscapeName(field.ColumnName)).Append("], 'System.String') LIKE '%")
                    .Append(EscapeLike(text)).Append("%'");
            }
            string filter = expr.ToString();
            if (view.RowFilter == filter) ResetRows();
            else view.RowFilter = filter;
            return true;
        }

        private static string EscapeLike(string s)
        {
            StringBuilder b = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '\'') b.Append("''");
                else if (ch == '[' || ch == ']' || ch == '*' || ch == '%') b.Append('[').Append(ch).Append(']');
                else b.Append(ch);
            }
            return b.ToString();
        }

        #endregion

        #region Total row

        /// <summary>The total under a column: the row count (Count) or the sum of its numeric values (Sum), or null.</summary>
        internal object GetTotal(GridEXColumn column)
        {
            if (view == null) return null;
            if (column.AggregateFunction == AggregateFunction.Count) return view.Count;
            // Only Count and Sum give a total in this stub; any other aggregate function leaves
            // the cell empty. Janus computes its other aggregates, such as Average, Min and Max.
            if (column.AggregateFunction != AggregateFunction.Sum) return null;
            DataColumn field = FieldOf(column);
            if (field == null) return null;
            decimal sum = 0;
            foreach (DataRowView drv in view)
            {
                object v = drv.Row[field];
                if (v == null || v is DBNull) continue;
                decimal d;
                if (v is string)
                {
                    if (decimal.TryParse((string)v, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) sum += d;
                }
                else if (v is IConvertible && !(v is DateTime) && !(v is bool))
                {
                    try { sum += Convert.ToDecimal(v, CultureInfo.InvariantCulture); }
                    catch (FormatException) { }
                    catch (OverflowException) { }
                }
            }
            return sum;
        }

        internal string FormatTotal(GridEXColumn column)
        {
            object v = GetTotal(column);
            string format = column.TotalFormatString;
            if (format.Length == 0 && column.AggregateFunction == AggregateFunction.Sum) format = column.FormatString;
            return FormatValue(v, format);
        }

        /// <summary>Shows or hides the total row and writes the totals into it.</summary>
        internal void ApplyTotals()
        {
            bool show = totalRowOn == InheritableBoolean.True && columnList.Count > 0;
            if (totalPanel.Visible != show) totalPanel.Visible = show;
            if (!show || totalGrid.Rows.Count == 0 || initializing) return;
            GridEXCellCollection cells = totalRow.Cells;
            for (int i = 0; i < cells.Count && i < totalGrid.Columns.Count; i++)
                totalGrid[i, 0].Value = cells[i].Text;
        }

        private DataGridViewContentAlignment TotalStyleAlignment()
        {
            TextAlignment a = TextAlignment.Empty;
            if (rootTable != null) a = rootTable.TotalRowFormatStyle.TextAlignment;
            if (a == TextAlignment.Empty) a = totalRowFormatStyle.TextAlignment;
            return GridEXFormatStyle.ToContentAlignment(a);
        }

        internal void ApplyTotalStyle()
        {
            Color back = Color.Empty, fore = Color.Empty;
            if (rootTable != null)
            {
                back = rootTable.TotalRowFormatStyle.BackColor;
                fore = rootTable.TotalRowFormatStyle.ForeColor;
            }
            if (back.IsEmpty) back = totalRowFormatStyle.BackColor;
            if (fore.IsEmpty) fore = totalRowFormatStyle.ForeColor;
            if (back.IsEmpty) back = SystemColors.Info;
            if (fore.IsEmpty) fore = SystemColors.InfoText;
            DataGridViewCellStyle s = totalGrid.DefaultCellStyle;
            s.BackColor = back;
            s.SelectionBackColor = back;
            s.ForeColor = fore;
            s.SelectionForeColor = fore;
            s.Alignment = TotalStyleAlignment();
            totalGrid.BackgroundColor = back;
            totalPanel.BackColor = back;
            RefreshColumnProps();
        }

        #endregion

        #region Styles

        private void ApplyStyles()
        {
            if (initializing) return;
            DataGridViewCellStyle cs = grid.DefaultCellStyle;
            if (!selectedFormatStyle.BackColor.IsEmpty) cs.SelectionBackColor = selectedFormatStyle.BackColor;
            if (!selectedFormatStyle.ForeColor.IsEmpty) cs.SelectionForeColor = selectedFormatStyle.ForeColor;
            grid.AlternatingRowsDefaultCellStyle.BackColor = alternatingColors ? alternatingRowFormatStyle.BackColor : Color.Empty;
            grid.AlternatingRowsDefaultCellStyle.ForeColor = alternatingColors ? alternatingRowFormatStyle.ForeColor : Color.Empty;

            DataGridViewCellStyle fs = filterGrid.DefaultCellStyle;
            fs.SelectionBackColor = fs.BackColor.IsEmpty ? SystemColors.Window : fs.BackColor;
            fs.SelectionForeColor = SystemColors.WindowText;

            foreach (DataGridView g in new DataGridView[] { grid, filterGrid })
            {
                DataGridViewCellStyle hs = g.ColumnHeadersDefaultCellStyle;
                if (!headerFormatStyle.BackColor.IsEmpty)
                {
                    g.EnableHeadersVisualStyles = false;
                    hs.BackColor = headerFormatStyle.BackColor;
                }
                if (!headerFormatStyle.ForeColor.IsEmpty) hs.ForeColor = headerFormatStyle.ForeColor;
                DataGridViewContentAlignment ha = GridEXFormatStyle.ToContentAlignment(headerFormatStyle.TextAlignment);
                if (ha != DataGridViewContentAlignment.NotSet) hs.Alignment = ha;
            }

            grid.MultiSelect = selectionMode == SelectionMode.MultipleSelection;
            DataGridViewAutoSizeColumnsMode auto = columnAutoResize ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (DataGridView g in new DataGridView[] { grid, filterGrid, totalGrid })
                if (g.AutoSizeColumnsMode != auto) g.AutoSizeColumnsMode = auto;

            filterPanel.BackColor = headerFormatStyle.BackColor.IsEmpty ? SystemColors.Control : headerFormatStyle.BackColor;
            bool filterOn = filterMode == FilterMode.Automatic;
            filterPanel.Visible = filterOn;
            grid.ColumnHeadersVisible = !filterOn;
            ApplyTotalStyle();
            ApplyTotals();
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (columnsDirty) RebuildColumns();
            else ApplyStyles();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && view != null) view.ListChanged -= View_ListChanged;
            base.Dispose(disposing);
        }

        /// <summary>A DataGridView that tells whether its vertical scroll bar shows and how wide it is.</summary>
        private sealed class InnerGrid : DataGridView
        {
            public InnerGrid()
            {
                DoubleBuffered = true;
                AutoGenerateColumns = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                AllowUserToOrderColumns = false;
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                RowHeadersWidth = 24;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                BorderStyle = BorderStyle.None;
                BackgroundColor = SystemColors.Window;
                StandardTab = true;
            }

            /// <summary>Raised after the grid has painted itself (Mono's grid settles its sideways scrolling while painting).</summary>
            public event EventHandler Painted;

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                EventHandler h = Painted;
                if (h != null) h(this, EventArgs.Empty);
            }

            public bool VScrollVisible
            {
                get { return VerticalScrollBar.Visible; }
            }

            public int VScrollWidth
            {
                get { return VerticalScrollBar.Width; }
            }

            /// <summary>Raised when the vertical scroll bar shows, hides or resizes.</summary>
            public event EventHandler VScrollChanged
            {
                add
                {
                    VerticalScrollBar.VisibleChanged += value;
                    VerticalScrollBar.LocationChanged += value;
                    VerticalScrollBar.SizeChanged += value;
                }
                remove
                {
                    VerticalScrollBar.VisibleChanged -= value;
                    VerticalScrollBar.LocationChanged -= value;
                    VerticalScrollBar.SizeChanged -= value;
                }
            }
        }
    }
}
