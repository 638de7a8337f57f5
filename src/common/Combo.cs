using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using common;

namespace Combo
{
    /// <summary>
    /// کامبوباکس با مقدار و کد براي هر مورد
    /// A drop-down list whose items each carry a text (Items), a numeric value (Values) and a code
    /// (ItemsCode), kept in three parallel lists. selectedValue, selectedCode and selectedText read
    /// the chosen item (-1, "-1" and "" when none) and choose an item when set (none when no item
    /// matches). With ShowDefaultSearch the text can be typed and is completed from the items.
    /// </summary>
    public class Combo : UserControl
    {
        public delegate void SelectedIndexChangedCompletedEventHandler(object sender, EventArgs e);
        public event SelectedIndexChangedCompletedEventHandler SelectedIndexChanged;

        private ComboBox cmb;
        private List<string> items = new List<string>();
        private List<string> itemsCode = new List<string>();
        private List<long> values = new List<long>();
        private bool showDefaultSearch = true;

        public Combo()
        {
            cmb = new ComboBox();
            cmb.Dock = DockStyle.Fill;
            cmb.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmb.Leave += new EventHandler(cmb_Leave);
            Controls.Add(cmb);
            SetSearchStyle();
        }

        #region Properties

        /// <summary>The texts shown, one per item.</summary>
        public List<string> Items
        {
            get { return items; }
            set
            {
                items = value ?? new List<string>();
                cmb.BeginUpdate();
                cmb.Items.Clear();
                foreach (string s in items)
                    cmb.Items.Add(s);
                cmb.EndUpdate();
            }
        }

        /// <summary>The code of each item, in the order of Items.</summary>
        public List<string> ItemsCode
        {
            get { return itemsCode; }
            set { itemsCode = value ?? new List<string>(); }
        }

        /// <summary>The value of each item, in the order of Items.</summary>
        public List<long> Values
        {
            get { return values; }
            set { values = value ?? new List<long>(); }
        }

        /// <summary>The index of the chosen item, or -1.</summary>
        public int SelectedIndex
        {
            get { return cmb.SelectedIndex; }
            set
            {
                int i = (value >= 0 && value < cmb.Items.Count) ? value : -1;
                cmb.SelectedIndex = i;
                if (i < 0) cmb.Text = "";
            }
        }

        public long selectedValue
        {
            get
            {
                int i = cmb.SelectedIndex;
                return (i >= 0 && i < values.Count) ? values[i] : -1;
            }
            set { SelectedIndex = values.IndexOf(value); }
        }

        public string selectedCode
        {
            get
            {
                int i = cmb.SelectedIndex;
                return (i >= 0 && i < itemsCode.Count) ? itemsCode[i] : "-1";
            }
            set { SelectedIndex = itemsCode.IndexOf(value); }
        }

        public string selectedText
        {
            get
            {
                int i = cmb.SelectedIndex;
                return (i >= 0 && i < items.Count) ? items[i] : "";
            }
            set { SelectedIndex = items.IndexOf(value); }
        }

        /// <summary>Lets the text be typed and completes it from the items.</summary>
        public bool ShowDefaultSearch
        {
            get { return showDefaultSearch; }
            set { showDefaultSearch = value; SetSearchStyle(); }
        }

        /// <summary>Whether an edit button is shown; the forms keep it hidden.</summary>
        public bool btnEditVisible { get; set; }
        /// <summary>The table the items come from, for the edit button; the forms leave it empty.</summary>
        public string tableName { get; set; }
        /// <summary>The column the items come from, for the edit button; the forms leave it empty.</summary>
        public string fieldName { get; set; }

        #endregion

        #region Filling

        /// <summary>Adds an item with its text, value and code.</summary>
        public void Add(string text, long value, string code)
        {
            items.Add(text);
            values.Add(value);
            itemsCode.Add(code);
            cmb.Items.Add(text);
        }

        /// <summary>Removes every item.</summary>
        public void Clear()
        {
            items.Clear();
            values.Clear();
            itemsCode.Clear();
            cmb.Items.Clear();
            cmb.Text = "";
        }

        /// <summary>
        /// Lists the rows the settings describe as "[code] title", with the key as value, in place
        /// of the old items, and releases db. The item with sfi.SelectedId is chosen when it is
        /// positive.
        /// </summary>
        public void FillFromDb(DBAccess db, SearchFormItems sfi)
        {
            DataTable rows = sfi.LoadItems(db);
            db.Clear();
            Clear();
            cmb.BeginUpdate();
            foreach (DataRow r in rows.Rows)
                Add("[" + r["Code"] + "] " + r["Title"], (long)r["ID"], r["Code"].ToString());
            cmb.EndUpdate();
            if (sfi.SelectedId > 0)
                selectedValue = sfi.SelectedId;
        }

        #endregion

        private void SetSearchStyle()
        {
            if (showDefaultSearch)
            {
                cmb.DropDownStyle = ComboBoxStyle.DropDown;
                cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            else
            {
                cmb.AutoCompleteMode = AutoCompleteMode.None;
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        /// <summary>
        /// Typed text chooses the item it names exactly; other text is dropped and nothing is chosen.
        /// </summary>
        private void cmb_Leave(object sender, EventArgs e)
        {
            if (!showDefaultSearch) return;
            int i = cmb.Text.Length == 0 ? -1 : cmb.FindStringExact(cmb.Text);
            if (i != cmb.SelectedIndex)
                SelectedIndex = i;
            else if (i < 0)
                cmb.Text = "";
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            cmb.BackColor = BackColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            cmb.Focus();
        }
    }
}
