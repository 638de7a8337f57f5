using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// Where typed text is looked for first. The names the forms use for one mode share its value.
    /// </summary>
    public enum DefaultSearchMode
    {
        /// <summary>Text is matched against the code; text with letters against the title.</summary>
        Code = 0,
        Number = 0,
        /// <summary>Text is matched against the title; digits only against the start of the code.</summary>
        Name = 1,
        Title = 1,
        SearchByName = 1,
        SearchByTitle = 1,
        /// <summary>Any text is matched against both the code and the title.</summary>
        Contains = 2,
        Faster = 2,
        FullTextSearch = 2
    }

    /// <summary>
    /// How an item is written in the list and in the box.
    /// </summary>
    public enum ShowSearchItemMode
    {
        /// <summary>The title only.</summary>
        Title = 1,
        None = 1,
        /// <summary>The title, then the code in brackets.</summary>
        NameAndCode = 2,
        /// <summary>The code in brackets, then the title.</summary>
        CodeAndTitle = 3,
        CodeAndName = 3,
        Both = 3,
        All = 3,
        SearchBothAndShowAll = 3
    }

    /// <summary>
    /// The item chosen in a SearchBox; ID -1 when the selection was cleared.
    /// </summary>
    public class ItemSelectedEventArgs : EventArgs
    {
        public ItemSelectedEventArgs(ItemBaseClass item)
        {
            Item = item;
        }
        public ItemBaseClass Item { get; private set; }
    }

    /// <summary>
    /// جستجو و انتخاب يک مورد با تايپ کد يا بخشي از نام
    /// A box that selects one row of a list by typing its code or part of its title. The list comes
    /// from a table through FillFromDb (the settings Common.CF builds) or from AddItem. Typed text
    /// opens a list of matches under the box once it is long enough (MinCharSearch letters,
    /// MinDigitSearch digits); Enter searches at any length and picks an exact code or a single
    /// match. Enter, a click or a double-click on the list picks the row; the drop-down button lists
    /// every row. Every change of the selection raises ItemSelected.
    /// </summary>
    public class SearchBox : UserControl
    {
        public delegate void ItemSelectedCompletedEventHandler(object sender, ItemSelectedEventArgs e);
        public event ItemSelectedCompletedEventHandler ItemSelected;

        private const int ButtonWidth = 20;
        private const int VisibleRows = 10;

        private TextBox txt;
        private Button btn;
        private ListBox lst;
        private DataTable items = SearchFormItems.NewItemsTable();
        private DataRow current = null;
        private List<DataRow> shownRows = new List<DataRow>();
        private bool settingText = false;

        public SearchBox()
        {
            txt = new TextBox();
            txt.BorderStyle = BorderStyle.None;
            txt.TextChanged += new EventHandler(txt_TextChanged);
            txt.KeyDown += new KeyEventHandler(txt_KeyDown);
            txt.Leave += new EventHandler(txt_Leave);

            btn = new Button();
            btn.Text = "▼";
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.TabStop = false;
            btn.Font = new Font(FontFamily.GenericSansSerif, 6F);
            btn.Click += new EventHandler(btn_Click);

            lst = new ListBox();
            lst.Visible = false;
            lst.IntegralHeight = false;
            lst.TabStop = false;
            lst.MouseClick += new MouseEventHandler(lst_MouseClick);
            lst.KeyDown += new KeyEventHandler(lst_KeyDown);
            lst.Leave += new EventHandler(txt_Leave);

            Controls.Add(txt);
            Controls.Add(btn);
            MainSearchMode = DefaultSearchMode.Title;
            ShowItemMode = ShowSearchItemMode.CodeAndTitle;
            MinCharSearch = 3;
            MinDigitSearch = 8;
            MaxItemShow = 0;
        }

        #region Properties

        /// <summary>Where typed text is looked for first.</summary>
        public DefaultSearchMode MainSearchMode { get; set; }
        /// <summary>How items are written in the list and the box.</summary>
        public ShowSearchItemMode ShowItemMode { get; set; }
        /// <summary>The most rows the list shows; 0 shows all.</summary>
        public int MaxItemShow { get; set; }
        /// <summary>Letters typed before the list opens by itself.</summary>
        public int MinCharSearch { get; set; }
        /// <summary>Digits typed before the list opens by itself.</summary>
        public int MinDigitSearch { get; set; }

        /// <summary>
        /// The DBAccess given to the last FillFromDb, kept so that the form can release it when it
        /// closes; null before any FillFromDb.
        /// </summary>
        public DBAccess db { get; private set; }

        /// <summary>The rows to choose from, with the columns ID, Title and Code.</summary>
        public DataTable Items
        {
            get { return items; }
        }

        /// <summary>
        /// The chosen row. With nothing chosen it is an item with ID -1, Code "-1" and an empty title.
        /// </summary>
        public ItemBaseClass SelectedItem
        {
            get { return ToItem(current); }
        }

        /// <summary>
        /// The ID of the chosen row, or -1. Setting it chooses the row with that ID, or nothing
        /// when no row has it.
        /// </summary>
        public long SelectedValue
        {
            get { return current == null ? -1 : (long)current["ID"]; }
            set { Choose(FindRow("ID", value)); }
        }

        /// <summary>
        /// The code of the chosen row, or "-1". Setting it chooses the row with that code, or
        /// nothing when no row has it.
        /// </summary>
        public string SelectedCode
        {
            get { return current == null ? "-1" : current["Code"].ToString(); }
            set { Choose(FindRow("Code", ("" + value).Trim())); }
        }

        #endregion

        #region Filling

        /// <summary>
        /// Reads the rows the settings describe and lists them in place of the old ones. The
        /// selection becomes items.SelectedId when it is positive, otherwise nothing.
        /// </summary>
        public void FillFromDb(DBAccess db, SearchFormItems items)
        {
            if (this.db != null && this.db != db)
                this.db.Clear();
            this.db = db;
            DataTable read = items.LoadItems(db);
            HideList();
            bool hadSelection = current != null;
            current = null;
            this.items.Rows.Clear();
            foreach (DataRow r in read.Rows)
                this.items.Rows.Add(r.ItemArray);
            DataRow row = items.SelectedId > 0 ? FindRow("ID", (long)items.SelectedId) : null;
            Choose(row, hadSelection);
        }

        /// <summary>Adds one row to the list.</summary>
        public void AddItem(long id, string title, string code)
        {
            items.Rows.Add(id, "" + title, "" + code);
        }

        /// <summary>Empties the list and the selection.</summary>
        public void Clear()
        {
            HideList();
            DataRow old = current;
            current = null;
            items.Rows.Clear();
            SetText("");
            if (old != null)
                RaiseItemSelected();
        }

        #endregion

        #region Selection

        private DataRow FindRow(string column, object value)
        {
            foreach (DataRow r in items.Rows)
            {
                if (column.Equals("ID"))
                {
                    if ((long)r["ID"] == Convert.ToInt64(value))
                        return r;
                }
                else if (r[column].ToString().Equals(value.ToString()))
                    return r;
            }
            return null;
        }

        private void Choose(DataRow row)
        {
            Choose(row, false);
        }

        /// <summary>
        /// Chooses a row (null for nothing), writes it in the box and raises ItemSelected when the
        /// choice changed or always is set.
        /// </summary>
        private void Choose(DataRow row, bool always)
        {
            bool changed = row != current;
            current = row;
            SetText(row == null ? "" : DisplayText(row));
            if (changed || always)
                RaiseItemSelected();
        }

        private void RaiseItemSelected()
        {
            if (ItemSelected != null)
                ItemSelected(this, new ItemSelectedEventArgs(SelectedItem));
        }

        private static ItemBaseClass ToItem(DataRow row)
        {
            ItemBaseClass item = new ItemBaseClass();
            if (row == null)
            {
                item.ID = -1;
                item.Code = "-1";
                item.Title = "";
            }
            else
            {
                item.ID = (long)row["ID"];
                item.Code = row["Code"].ToString();
                item.Title = row["Title"].ToString();
            }
            return item;
        }

        private string DisplayText(DataRow row)
        {
            string code = row["Code"].ToString();
            string title = row["Title"].ToString();
            if (ShowItemMode == ShowSearchItemMode.Title)
                return title;
            if (ShowItemMode == ShowSearchItemMode.NameAndCode)
                return title + " [" + code + "]";
            return "[" + code + "] " + title;
        }

        private void SetText(string text)
        {
            settingText = true;
            txt.Text = text;
            settingText = false;
        }

        #endregion

        #region Search

        /// <summary>
        /// Folds Arabic letter forms to Persian ones, Persian and Arabic digits to Latin ones, and
        /// case, so typed text and stored text compare alike.
        /// </summary>
        private static string Normalize(string s)
        {
            char[] chars = ("" + s).Trim().ToLowerInvariant().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                if (c == '\u064A' || c == '\u0649') chars[i] = '\u06CC';
                else if (c == '\u0643') chars[i] = '\u06A9';
                else if (c >= '\u06F0' && c <= '\u06F9') chars[i] = (char)('0' + (c - '\u06F0'));
                else if (c >= '\u0660' && c <= '\u0669') chars[i] = (char)('0' + (c - '\u0660'));
            }
            return new string(chars);
        }

        private static bool IsDigits(string s)
        {
            if (s.Length == 0) return false;
            foreach (char c in s)
                if (c < '0' || c > '9') return false;
            return true;
        }

        private bool Matches(DataRow row, string text, bool digits)
        {
            string code = Normalize(row["Code"].ToString());
            string title = Normalize(row["Title"].ToString());
            if (MainSearchMode == DefaultSearchMode.Contains)
                return code.Contains(text) || title.Contains(text);
            if (MainSearchMode == DefaultSearchMode.Code)
                return digits ? code.Contains(text) : title.Contains(text);
            return digits ? code.StartsWith(text) : title.Contains(text);
        }

        private List<DataRow> FindMatches(string text)
        {
            List<DataRow> found = new List<DataRow>();
            string t = Normalize(text);
            bool digits = IsDigits(t);
            foreach (DataRow r in items.Rows)
            {
                if (t.Length == 0 || Matches(r, t, digits))
                {
                    found.Add(r);
                    if (MaxItemShow > 0 && found.Count >= MaxItemShow)
                        break;
                }
            }
            return found;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (settingText) return;
            string t = Normalize(txt.Text);
            int needed = IsDigits(t) ? MinDigitSearch : MinCharSearch;
            if (t.Length == 0 || t.Length < needed)
            {
                HideList();
                return;
            }
            ShowList(FindMatches(t));
        }

        /// <summary>
        /// Enter searches at any length: an exact code or a single match is chosen at once,
        /// several matches are listed. Keys the list does not use go on to the box's KeyDown.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (!lst.Visible)
                {
                    bool showsCurrent = current != null && txt.Text.Equals(DisplayText(current));
                    ShowList(FindMatches(showsCurrent ? "" : txt.Text));
                }
                else if (lst.Items.Count > 0)
                {
                    int i = lst.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                    if (i >= 0 && i < lst.Items.Count)
                        lst.SelectedIndex = i;
                }
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Escape && lst.Visible)
            {
                HideList();
                SetText(current == null ? "" : DisplayText(current));
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (lst.Visible)
                {
                    PickFromList();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
                bool showsCurrent = current != null && txt.Text.Equals(DisplayText(current));
                if (!showsCurrent && txt.Text.Trim().Length > 0)
                {
                    string t = Normalize(txt.Text);
                    DataRow exact = null;
                    foreach (DataRow r in items.Rows)
                    {
                        if (Normalize(r["Code"].ToString()).Equals(t))
                        {
                            exact = r;
                            break;
                        }
                    }
                    List<DataRow> found = exact == null ? FindMatches(t) : null;
                    if (exact == null && found.Count == 1)
                        exact = found[0];
                    if (exact != null)
                        Choose(exact, true);
                    else
                    {
                        ShowList(found);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }
            OnKeyDown(e);
        }

        /// <summary>
        /// Leaving the box closes the list; an emptied box clears the selection, any other text
        /// goes back to the chosen row.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            if (!IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(delegate
            {
                if (IsDisposed || txt.Focused || lst.Focused) return;
                HideList();
                if (txt.Text.Trim().Length == 0 && current != null)
                    Choose(null);
                else
                    SetText(current == null ? "" : DisplayText(current));
            }));
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (lst.Visible)
                HideList();
            else
                ShowList(FindMatches(""));
            txt.Focus();
        }

        private void lst_MouseClick(object sender, MouseEventArgs e)
        {
            PickFromList();
        }

        private void lst_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                PickFromList();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                HideList();
                txt.Focus();
                e.Handled = true;
            }
        }

        private void PickFromList()
        {
            int i = lst.SelectedIndex;
            if (i < 0 || i >= shownRows.Count) return;
            DataRow row = shownRows[i];
            HideList();
            Choose(row, true);
            txt.Focus();
            txt.SelectionStart = txt.Text.Length;
        }

        #endregion

        #region List

        /// <summary>
        /// Shows the rows in a list laid on the form under the box, or above it when there is no
        /// room below. An empty list is not shown.
        /// </summary>
        private void ShowList(List<DataRow> rows)
        {
            Form form = FindForm();
            if (form == null || rows.Count == 0)
            {
                HideList();
                return;
            }
            shownRows = rows;
            lst.BeginUpdate();
            lst.Items.Clear();
            foreach (DataRow r in rows)
                lst.Items.Add(DisplayText(r));
            lst.EndUpdate();
            if (lst.Parent != form)
            {
                if (lst.Parent != null) lst.Parent.Controls.Remove(lst);
                form.Controls.Add(lst);
            }
            lst.Font = Font;
            lst.RightToLeft = RightToLeft;
            int rowHeight = lst.ItemHeight > 0 ? lst.ItemHeight : Font.Height;
            int height = Math.Min(rows.Count, VisibleRows) * rowHeight + 4;
            Point below = form.PointToClient(PointToScreen(new Point(0, Height)));
            Point above = form.PointToClient(PointToScreen(new Point(0, -height)));
            Point at = (below.Y + height > form.ClientSize.Height && above.Y >= 0) ? above : below;
            lst.Bounds = new Rectangle(at.X, at.Y, Width, height);
            lst.SelectedIndex = 0;
            lst.Visible = true;
            lst.BringToFront();
        }

        private void HideList()
        {
            if (lst.Visible)
                lst.Visible = false;
        }

        #endregion

        #region Layout and look

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = ClientSize.Width, h = ClientSize.Height;
            btn.Bounds = new Rectangle(0, 0, ButtonWidth, h);
            int th = txt.PreferredHeight;
            txt.Bounds = new Rectangle(ButtonWidth + 2, Math.Max(0, (h - th) / 2), Math.Max(0, w - ButtonWidth - 4), th);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            txt.BackColor = BackColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            txt.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled) HideList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (lst.Parent != null && lst.Parent != this)
                    lst.Parent.Controls.Remove(lst);
                lst.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
