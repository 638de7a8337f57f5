using System;
using System.Data;

namespace common
{
    /// <summary>
    /// تنظيمات جستجو در يک جدول: جدول، کليد، کد و عنوان و شرط پايه
    /// The settings that Common.CF builds for a search: the table, its key, code and title columns
    /// and the base condition. SearchBox, Combo and frmSelectItemFromDB read the rows through them.
    /// </summary>
    public class SearchFormItems
    {
        public string table { get; set; }
        /// <summary>The key column; its value becomes the item's ID.</summary>
        public string PKField { get; set; }
        public string CodeField { get; set; }
        public string titleField { get; set; }
        /// <summary>A second title column, joined to the first by a space; empty when unused.</summary>
        public string titleField2 { get; set; }
        /// <summary>A SQL condition every listed row meets; empty for all rows.</summary>
        public string baseCondition { get; set; }
        /// <summary>ORDER BY columns; empty leaves the database order.</summary>
        public string orderByFields { get; set; }
        public bool isCodeNumeric { get; set; }
        public string lblCode { get; set; }
        public string lblTitle { get; set; }
        public string dgvCode { get; set; }
        public string dgvTitle { get; set; }
        /// <summary>The ID selected after the rows are read; -1 selects nothing.</summary>
        public int SelectedId { get; set; }

        public SearchFormItems()
        {
            table = "";
            PKField = "";
            CodeField = "";
            titleField = "";
            titleField2 = "";
            baseCondition = "";
            orderByFields = "";
            lblCode = "";
            lblTitle = "";
            dgvCode = "";
            dgvTitle = "";
            SelectedId = -1;
        }

        /// <summary>
        /// Reads the rows as a table with the columns ID (long), Title and Code, in the same shape
        /// frmSelectItemFromDB queries: the title is titleField, or both title fields joined by a
        /// space. Rows whose key is not a number are skipped.
        /// </summary>
        internal DataTable LoadItems(DBAccess db)
        {
            DataTable items = NewItemsTable();
            string query = " SELECT " + PKField + " AS ID, ";
            if (("" + titleField2).Trim().Equals(""))
                query += titleField + " AS title, ";
            else
                query += "(" + titleField + " + ' ' + " + titleField2 + ") AS title, ";
            query += CodeField + " AS itemCode ";
            query += " FROM " + table;

            db.SetTableName(table);
            db.RemoveOrderBy();
            db.SelectSql = query;
            if (("" + baseCondition).Trim().Equals(""))
                db.RemoveCondition();
            else
                db.SetCondition(baseCondition);
            if (!("" + orderByFields).Trim().Equals(""))
                db.SetOrderBy(orderByFields);
            DataSet ds = db.GetDataSet();
            if (ds == null || ds.Tables.Count == 0)
                return items;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                long id;
                if (!long.TryParse(r["ID"].ToString(), out id))
                    continue;
                items.Rows.Add(id, r["title"].ToString().Trim(), r["itemCode"].ToString().Trim());
            }
            return items;
        }

        internal static DataTable NewItemsTable()
        {
            DataTable items = new DataTable("Items");
            items.Columns.Add("ID", typeof(long));
            items.Columns.Add("Title", typeof(string));
            items.Columns.Add("Code", typeof(string));
            return items;
        }
    }
}
