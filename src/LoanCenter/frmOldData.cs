/*
 * A docked form that shows one member's records from a legacy database. The constructor points the
 * shared static connection string at the fund's old-data catalog. It then queries each known
 * legacy table for rows whose Col1 equals the member code and adds a toolbar button for each
 * table, or each loan number, that has rows. The first match is shown in the grid straight away,
 * and clicking a button reloads the grid from that button's table and loan number. Every load
 * swaps the global connection string and restores it afterwards, so these methods share that
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter
{
    public class frmOldData : DockContent
    {
        private System.Windows.Forms.GroupBox pnl1;
        private Janus.Windows.GridEX.GridEX dgv;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public int winState = common.vars.CANCEL_STATE;
        public long PrsCode = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// LoadHeaders must run first, because it builds the buttons and picks the first table that
        /// has data. If no table returns a row, table stays empty and the grid is left unbound.
        /// </summary>
        public frmOldData(long PrsCode)
        {
            InitializeComponent();
            this.PrsCode = PrsCode;

            string table = "";
            long itemno = 0;
            LoadHeaders(ref table, ref itemno);
            if (!table.Equals(""))
            {
                LoadData(table, itemno);
            }
        }

        /// <summary>
        /// Splits the connection string on ';' and replaces the fourth part (index 3) with a
        /// catalog, but only when the center ID is 1703 and the fund name matches one of the three
        /// names. In every other case the same parts are joined again. Joining adds "; " after
        /// every part, so callers save the previous string and restore it afterwards.
        /// </summary>
        private void setConnString()
        {
            string con = common.SQLDB.SQL_SERVER_CONNECTION;
            string[] list = con.Split(';');

            //select the old-data database of the current fund
            if (AppSetting.LoanCenterID == 1703)
            {
                if (AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("صندوق قرض الحسنه شهید رجایی آموزش و پرورش ناحیه 3 اصفهان(عادی)"))
                    list[3] = "Initial Catalog=etebar_Olddata_1703_ady";

                else if (AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("صندوق قرض الحسنه شهید رجایی آموزش و پرورش ناحیه 3 اصفهان(سفر)"))
                    list[3] = "Initial Catalog=etebar_Olddata_1703_safar";

                else if (AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("صندوق قرض الحسنه شهید رجایی آموزش و پرورش ناحیه 3 اصفهان(ازدواج)"))
                    list[3] = "Initial Catalog=etebar_Olddata_1703_ezdevaj";
            }

            con = "";
            for (int i = 0; i < list.Length; i++)
            {
                con += list[i] + "; ";
            }
            common.SQLDB.SQL_SERVER_CONNECTION = con;

        }

        //load headers
        private void LoadHeaders(ref string table, ref long itemno)
        {
            // Resets the outputs so an empty table tells the constructor that nothing was found.
            table = ""; itemno = 0;
            toolStrip1.Items.Clear();

            // Restored at the end of this method, after every table has been queried against the
            // old-data catalog.
            string oldConn = common.SQLDB.SQL_SERVER_CONNECTION;
            setConnString();

            List<OldDataTables> lst = OldDataTables.GetAllTables();
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;

            int i = 0;
            foreach (OldDataTables item in lst)
            {
                i++;
                // DISTINCT gives one row per member for plain tables, or one row per loan number
                // when a loan-number field is set. i counts tables, so all buttons from the same
                // table share one name suffix.
                string select = "SELECT DISTINCT Col1 FROM " + item.Table + " WHERE Col1=" + PrsCode.ToString();
                if (!item.VamNoField.Equals(""))
                {
                    select = "SELECT DISTINCT Col1," + item.VamNoField + " FROM " + item.Table + " WHERE Col1=" + PrsCode.ToString();
                }

                DataTable tmpDT;
                // A query that fails moves on to the next table, so a catalog without some of
                // these tables still lists the others.
                try
                {
                    db.Clear();
                    db.SelectSql = select;
                    tmpDT = db.GetDataSet().Tables[0];
                }
                catch
                {
                    //table or column does not exist
                    continue;
                }

                foreach (DataRow dr in tmpDT.Rows)
                {
                    ToolStripButton btn = new ToolStripButton();
                    btn.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    btn.ImageTransparentColor = System.Drawing.Color.Magenta;
                    btn.Name = "btn" + i.ToString();
                    btn.Size = new System.Drawing.Size(128, 19);
                    // The tag has the form table_loanNumber, which toolStripItem_Click splits on
                    // '_'. Tables with no loan-number field use 0, which LoadData ignores for
                    // them.
                    btn.Tag = item.Table + "_0";
                    btn.Text = item.Title;
                    if (!item.VamNoField.Equals(""))
                    {
                        btn.Tag = item.Table + "_" + dr[item.VamNoField].ToString();
                        btn.Text = item.Title + " شماره " + dr[item.VamNoField].ToString();
                    }
                    btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    btn.Click += new System.EventHandler(toolStripItem_Click);
                    toolStrip1.Items.Add(btn);
                    // Only the first row found sets the initial selection. The loan number must
                    // convert to Int64, or Convert.ToInt64 throws.
                    if (table.Equals(""))
                    {
                        table = item.Table;
                        if (!item.VamNoField.Equals(""))
                        {
                            itemno = Convert.ToInt64(dr[item.VamNoField].ToString());
                        }
                    }
                }
            }
            common.SQLDB.SQL_SERVER_CONNECTION = oldConn;
        }

        private void toolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;

            // For example, the tag "LVAMXKOL_12" gives table LVAMXKOL and loan number 12.
            StringTokenizer tok = new StringTokenizer(btn.Tag.ToString(), "_");
            string table = tok.next();
            long itemno = Convert.ToInt64(tok.next());
            LoadData(table, itemno);
        }

        //load data
        private void LoadData(string table, long itemno)
        {
            // Runs the column lookup and the data query against the old-data catalog. The finally
            // block puts the previous connection string back even when a query throws.
            string oldConn = common.SQLDB.SQL_SERVER_CONNECTION;
            setConnString();
            try
            {

            //create columns
            CreateCoumns(table);

            #region sql
            // For example, PrsCode 5 on LVAMXKOL with loan number 12 gives "(Col1=5)AND(Col2=12)".
            // On tables with no loan-number field only the member filter applies.
            string where = "(Col1=" + PrsCode.ToString() + ")";
            string order = "";
            // GetTable returns null for a name that is not in the fixed list.
            OldDataTables odt = OldDataTables.GetTable(table);
            if (!odt.VamNoField.Equals(""))
            {
                where = where + "AND(" + odt.VamNoField + "=" + itemno.ToString() + ")";
            }
            string select = " SELECT  * FROM " + odt.Table + " WHERE " + where + " " + order;
            #endregion

            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = select;
            dgv.SetDataBinding(db.GetDataSet().Tables[0], "");
            db.Clear();
            }
            finally
            {
                common.SQLDB.SQL_SERVER_CONNECTION = oldConn;
            }
        }

        #region Create coulmns
        /// <summary>
        /// Every column is added as non-editable text. When HasSum is true, the grid's fixed total
        /// row shows a sum in the same format.
        /// </summary>
        private void AddColumn(string colName, string caption, int width, string format, bool HasSum)
        {
            GridEXColumn dc1a = this.dgv.RootTable.Columns.Add(colName, ColumnType.Text, EditType.NoEdit);
            dc1a.Caption = caption;
            dc1a.Key = colName;
            dc1a.Width = width;
            dc1a.AutoSizeMode = ColumnAutoSizeMode.None;
            dc1a.FormatString = format;
            if (HasSum)
            {
                dc1a.TotalFormatString = format;
                dc1a.AggregateFunction = AggregateFunction.Sum;
            }
        }

        /// <summary>
        /// Replacing RootTable drops the previous table's layout before the new columns are added.
        /// </summary>
        private void CreateCoumns(string table)
        {
            this.dgv.RootTable = new GridEXTable();
            this.dgv.RootTable.Columns.Clear();

            // Only columns that have an MS_Description extended property are returned. The column
            // name becomes the key and the description becomes the caption. Single quotes in the
            // table name are doubled before it goes into the literal.
            string select = string.Format(@"SELECT 
                            st.name AS tt,
                            sc.name AS cc,
                            sep.value AS dd
                        FROM sys.tables st
                        INNER JOIN sys.columns sc ON st.object_id = sc.object_id
                        INNER JOIN sys.extended_properties sep ON st.object_id = sep.major_id
                                                             and sc.column_id = sep.minor_id
                                                             and sep.name = 'MS_Description'
                        WHERE st.name = '{0}'", (table ?? "").Replace("'", "''"));

            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = select;
            DataTable tableN = db.GetDataSet().Tables[0];
            db.DisConnect();

            foreach (DataRow dr in tableN.Rows)
            {
                string format = "";
                // A description containing the word for amount gets thousands separators. One
                // containing the word for date gets a ####/##/## mask, and both spellings of the
                // Persian letter ye are checked.
                if (dr["dd"].ToString().Contains("مبلغ"))
                {
                    format = "###,###,###,###,###";
                }
                else if (dr["dd"].ToString().Contains("تاریخ") || dr["dd"].ToString().Contains("تاريخ"))
                {
                    format = "####/##/##";
                }
                // Columns are always 120 wide and never summed here.
                AddColumn(dr["cc"].ToString(), dr["dd"].ToString(), 120, format, false);
            }
        }
        #endregion


        /// <summary>
        /// KeyPreview is set, so the form sees keys before its child controls and passes them to
        /// the shared handler.
        /// </summary>
        private void frmOldData_KeyDown(object sender, KeyEventArgs e)
        {
            string s = "" + e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOldData));
            this.pnl1 = new System.Windows.Forms.GroupBox();
            this.dgv = new Janus.Windows.GridEX.GridEX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl1
            // 
            this.pnl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl1.Controls.Add(this.dgv);
            this.pnl1.Location = new System.Drawing.Point(12, 12);
            this.pnl1.Name = "pnl1";
            this.pnl1.Padding = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.pnl1.Size = new System.Drawing.Size(790, 505);
            this.pnl1.TabIndex = 19;
            this.pnl1.TabStop = false;
            this.pnl1.Text = "لیست داده های قدیمی";
            // 
            // dgv
            // 
            this.dgv.AllowDrop = true;
            this.dgv.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv.AlternatingColors = true;
            this.dgv.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(216, 221, 236);
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.BuiltInTextsData = resources.GetString("dgv.BuiltInTextsData");
            this.dgv.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(170, 186, 213);
            this.dgv.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(241, 237, 225);
            this.dgv.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgv.GroupByBoxVisible = false;
            this.dgv.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.dgv.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(170, 186, 213);
            this.dgv.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv.Location = new System.Drawing.Point(5, 25);
            this.dgv.Name = "dgv";
            this.dgv.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(244, 232, 197);
            this.dgv.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgv.Size = new System.Drawing.Size(780, 475);
            this.dgv.TabIndex = 12;
            this.dgv.TabStop = false;
            this.dgv.ThemedAreas = Janus.Windows.GridEX.ThemedArea.ScrollBars
                        | Janus.Windows.GridEX.ThemedArea.Headers
                        | Janus.Windows.GridEX.ThemedArea.GroupByBox
                        | Janus.Windows.GridEX.ThemedArea.FilterRow
                        | Janus.Windows.GridEX.ThemedArea.GroupRows
                        | Janus.Windows.GridEX.ThemedArea.ControlBorder
                        | Janus.Windows.GridEX.ThemedArea.Cards
                        | Janus.Windows.GridEX.ThemedArea.CheckBoxes;
            this.dgv.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new System.Drawing.Point(805, 0);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(189, 529);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // frmOldData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(994, 529);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnl1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::LoanCenter.Properties.Settings.Default, "GlobalForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.ForeColor = global::LoanCenter.Properties.Settings.Default.GlobalForeColor;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(705, 470);
            this.Name = "frmOldData";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "اطلاعات قدیمی اعضاء";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOldData_KeyDown);
            this.pnl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A fixed list of six legacy tables. An empty VamNoField gives one button per table, and
    /// "Col2" gives one button per loan number.
    /// </summary>
    public class OldDataTables
    {
        public string Table;
        public string Title;
        public string VamNoField;

        public static List<OldDataTables> GetAllTables()
        {
            List<OldDataTables> lst = new List<OldDataTables>();

            lst.Add(new OldDataTables { Table = "Pasandaz", Title = "سپرده ها", VamNoField = "" });
            lst.Add(new OldDataTables { Table = "Vam724", Title = "وام 724", VamNoField = "" });
            lst.Add(new OldDataTables { Table = "LISTVAM", Title = "لیست وام ها", VamNoField = "" });
            lst.Add(new OldDataTables { Table = "LVAMTKOL", Title = "وام تسویه شده", VamNoField = "Col2" });
            lst.Add(new OldDataTables { Table = "LVAMXKOL", Title = "وام", VamNoField = "Col2" });
            lst.Add(new OldDataTables { Table = "VPASX", Title = "پایاپای", VamNoField = "" });

            return lst;
        }

        /// <summary>
        /// Rebuilds the list on each call and returns the entry whose name matches exactly,
        /// including case, or null if there is none.
        /// </summary>
        public static OldDataTables GetTable(string table)
        {
            List<OldDataTables> lst = OldDataTables.GetAllTables();

            foreach (OldDataTables item in lst)
            {
                if (item.Table.Equals(table))
                    return item;
            }
            return null;
        }
    }
}
