/*
 * Shows a modal search-and-pick list over one database table described by a SearchFormItems
 * setting, and hands back the chosen row as an ItemBaseClass. The constructor binds the labels and
 * the data source, then runs SearchItems once. After that, typing or Enter in either search box
 * reruns SearchItems, which builds a LIKE filter from exactly one box and rebinds the grid.
 * Confirming a row sets winState to NEXT_STATE and closes the form; the caller then reads the row
 * through getSelectedItem. Closing the form by any path calls db.Clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using common;

namespace basicTable
{
    public class frmSelectItemFromDB : Form
    {
        #region Components

        private common.DBAccess db;
        private Label lblId;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label lblTitle;
        private TextBox textBox1;
        private Button button2;
        private Button button1;
        private DataGridView dgv1;
        private TextBox textBox2;
        private ImageList imageList1;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn title;
        private DataGridViewTextBoxColumn itemCode;
        private DataGridViewImageColumn btnSelect;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem titleSortToolStripMenuItem;
        private ToolStripMenuItem titleSortDescToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem codeSortToolStripMenuItem;
        private ToolStripMenuItem codeSortDescToolStripMenuItem;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and  Properties...

        /// <summary>
        /// Stays CANCEL_STATE unless button1_Click finds a selected row, so closing by the close
        /// button or Esc reports a cancel.
        /// </summary>
        public int winState = vars.CANCEL_STATE;

        /// <summary>
        /// The first SearchItems call runs with both boxes empty, so only setting.baseCondition
        /// filters the opening list.
        /// </summary>
        public frmSelectItemFromDB(SearchFormItems setting)
        {
            InitializeComponent();
            this.setting = setting;
            lblId.Text = this.setting.lblCode + " : ";
            lblTitle.Text = this.setting.lblTitle + " : ";
            itemCode.HeaderText = this.setting.dgvCode;
            title.HeaderText = this.setting.dgvTitle;

            db = commonFunction.getDB(this.setting.table);
            db.KeepConnection = true;
            SearchItems();
        }

        /// <summary>
        /// Reads cells by column Name rather than index, so reordering columns does not break it.
        /// The ID goes through ToString and then Convert.ToInt64.
        /// </summary>
        public ItemBaseClass getSelectedItem()
        {
            if (dgv1.SelectedRows.Count == 0)
                return null;

            ItemBaseClass rtn = new ItemBaseClass();

            rtn.Code = dgv1.SelectedRows[0].Cells[itemCode.Name].Value.ToString();
            rtn.ID = Convert.ToInt64(dgv1.SelectedRows[0].Cells[ID.Name].Value.ToString());
            rtn.Title = dgv1.SelectedRows[0].Cells[title.Name].Value.ToString();
            return rtn;
        }

        #endregion

        #region My Procedures...

        SearchFormItems setting = null;
        /// <summary>
        /// Re-entry guard: clearing the other box raises that box's TextChanged, and this flag
        /// makes that handler return without searching.
        /// </summary>
        bool isFirstTime = false;
        /// <summary>
        /// Box to refocus after a search; it is reset to null so a later search does not steal
        /// focus.
        /// </summary>
        Control SearchedControl = null;

        private void SearchItems()
        {
            // Rows.Clear throws while the grid is bound to a DataSource, so the fallback unbinds
            // it instead. Either way the grid is empty if the query finds nothing.
            try { dgv1.Rows.Clear(); }
            catch { dgv1.DataSource = null; }
            dgv1.AutoGenerateColumns = false;

            // Assigning Text moves the caret, so its position is saved and restored to let typing
            // continue in place.
            int SelectionStart = textBox1.SelectionStart;
            textBox1.Text = commonFunction.RepairFarsiText(textBox1.Text);
            textBox1.SelectionStart = SelectionStart;

            // Each filter is joined with AND, or stands alone when nothing precedes it. For
            // example, an empty base plus title "abc" gives (T LIKE N'%abc%').
            String locWhere = setting.baseCondition;
            #region
            if (!textBox1.Text.Equals(""))
            {
                String locTmp = "";
                // Doubling quotes keeps the text inside the N'...' literal, so O'Neil becomes
                // O''Neil.
                String locTitleText = textBox1.Text.Replace("'", "''");
                if (setting.titleField2.Equals(""))
                {
                    locTmp = "(" + setting.titleField + " LIKE N'%" + locTitleText + "%')";
                }
                else
                {
                    // With two title fields the match runs on both joined by a space, so "Ali
                    // Ahmadi" can match across the pair.
                    locTmp = "(" + setting.titleField + " + ' ' + " + setting.titleField2 + " LIKE N'%" + locTitleText + "%')";
                }
                locWhere += (locWhere.Equals("") ? locTmp : " AND " + locTmp);
            }
            // The code box is trimmed, but the title box is only compared with "".
            if (!textBox2.Text.Trim().Equals(""))
            {
                String locCodeText = textBox2.Text.Trim().Replace("'", "''");
                if (setting.isCodeNumeric)
                {
                    // STR turns a numeric code into text so LIKE can do partial matching; code
                    // 1234 matches input "23".
                    String locCodeCondition = "(STR(" + setting.CodeField + ") LIKE N'%" + locCodeText + "%')";
                    locWhere += (locWhere.Equals("") ? locCodeCondition : " AND " + locCodeCondition);
                }
                else
                {
                    String locCodeCondition = "(" + setting.CodeField + " LIKE N'%" + locCodeText + "%')";
                    locWhere += (locWhere.Equals("") ? locCodeCondition : " AND " + locCodeCondition);
                }
            }
            #endregion

            // The aliases ID, title and itemCode must equal the grid columns' DataPropertyName
            // values. AutoGenerateColumns is off, so no other columns appear.
            String locQuery = " SELECT " + setting.PKField + " AS ID, ";
            if (setting.titleField2.Equals(""))
            {
                locQuery += setting.titleField + " AS title, ";
            }
            else
            {
                locQuery += "(" + setting.titleField + " + ' ' + " + setting.titleField2 + ") AS title, ";
            }
            locQuery += setting.CodeField + " AS itemCode ";
            locQuery += " FROM " + setting.table;
            db.SelectSql = locQuery;
            db.SetCondition(locWhere);

            DataSet ds = db.GetDataSet();

            if (!commonFunction.isDataSetEmpty(ds))
            {
                dgv1.DataSource = ds.Tables[0];
            }

            // Preselecting the first row lets the confirm button and getSelectedItem work without
            // a click.
            if (dgv1.Rows.Count > 0)
            {
                if (dgv1.SelectedRows.Count == 0)
                {
                    dgv1.Rows[0].Selected = true;
                }
            }

            if (SearchedControl != null)
            {
                SearchedControl.Focus();
                SearchedControl = null;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Form Procedures...

        private void frmSelectAccount2_Load(object sender, EventArgs e)
        {
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fewer than three characters do nothing, so "ab" keeps the old list and "abc" searches.
        /// Enter still searches at any length.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (isFirstTime) return;
            if (textBox1.Text.Length < 3) return;
            isFirstTime = true;
            textBox2.Text = "";
            isFirstTime = false;

            SearchedControl = textBox1;
            SearchItems();
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (isFirstTime) return;
            if (textBox2.Text.Length < 3) return;
            isFirstTime = true;
            textBox1.Text = "";
            isFirstTime = false;

            SearchedControl = textBox2;
            SearchItems();
        }

        /// <summary>
        /// Rows past the end are skipped, and any failure to set the cell is swallowed. A negative
        /// index lands in the catch.
        /// </summary>
        private void gotoCell(int rowInd, int cellInd)
        {
            if (rowInd > dgv1.Rows.Count - 1)
                return;
            try
            {
                dgv1.CurrentCell = dgv1.Rows[rowInd].Cells[cellInd];
                dgv1.Focus();
            }
            catch { }
        }
        /// <summary>
        /// Same as the index overload, but the column is chosen by name.
        /// </summary>
        private void gotoCell(int rowInd, string cellName)
        {
            if (rowInd > dgv1.Rows.Count - 1)
                return;
            try
            {
                dgv1.CurrentCell = dgv1.Rows[rowInd].Cells[cellName];
                dgv1.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Shared confirm path for the button, the select column and a double-click; without a
        /// selected row it shows a message and the form stays open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
                return;
            }

            winState = vars.NEXT_STATE;
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control. Handling is passed to
        /// Common.CF.HandleKeyDown.
        /// </summary>
        private void frmSelectAccount2_KeyDown(object sender, KeyEventArgs e)
        {
            String keyDetail = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        #endregion

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// KeyValue 13 is Enter; it searches regardless of the three-character minimum in
        /// TextChanged.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                SearchedControl = textBox1;
                SearchItems();
            }
        }

        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                SearchedControl = textBox2;
                SearchItems();
            }
        }

        /// <summary>
        /// Index -1 means a header cell, which is ignored. A click in the select column first
        /// selects that row so the confirm path sees it.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == -1) return;

            if (btnSelect.Index == e.ColumnIndex)
            {
                dgv1.Rows[e.RowIndex].Selected = true;
                button1_Click(sender, e);
            }
        }

        /// <summary>
        /// Confirms whichever row is already selected; the grid is single, full-row select.
        /// </summary>
        private void dgv1_DoubleClick(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        /// <summary>
        /// Covers every way of closing, because the db was opened with KeepConnection set to true.
        /// </summary>
        private void frmSelectItemFromDB_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (db != null)
                db.Clear();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. button2 has DialogResult Cancel and is the CancelButton, so Esc closes
        /// as a cancel. Column Name and DataPropertyName values tie to the query aliases in
        /// SearchItems.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectItemFromDB));
            this.groupBox2 = new GroupBox();
            this.dgv1 = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.textBox1 = new TextBox();
            this.lblTitle = new Label();
            this.lblId = new Label();
            this.textBox2 = new TextBox();
            this.imageList1 = new ImageList(this.components);
            this.button2 = new Button();
            this.button1 = new Button();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.titleSortToolStripMenuItem = new ToolStripMenuItem();
            this.titleSortDescToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.codeSortToolStripMenuItem = new ToolStripMenuItem();
            this.codeSortDescToolStripMenuItem = new ToolStripMenuItem();
            this.ID = new DataGridViewTextBoxColumn();
            this.title = new DataGridViewTextBoxColumn();
            this.itemCode = new DataGridViewTextBoxColumn();
            this.btnSelect = new DataGridViewImageColumn();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.dgv1);
            this.groupBox2.Location = new Point(11, 93);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(362, 268);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "گزينه مورد نظر را انتخاب کنيد";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = Color.Lavender;
            this.dgv1.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = Color.FromArgb(170, 186, 213);
            columnHeaderStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.Padding = new Padding(0, 2, 0, 2);
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.title,
            this.itemCode,
            this.btnSelect});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(244, 232, 197);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = defaultCellStyle;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new Point(16, 22);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersWidth = 30;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new Size(332, 240);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.DoubleClick += new EventHandler(this.dgv1_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Controls.Add(this.lblId);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Location = new Point(11, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(362, 77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجو";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(136, 41);
            this.textBox1.Margin = new Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(212, 23);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTitle.Location = new Point(141, 19);
            this.lblTitle.Margin = new Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(205, 17);
            this.lblTitle.TabIndex = 28;
            this.lblTitle.Text = "عنوان :";
            // 
            // lblId
            // 
            this.lblId.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblId.Location = new Point(21, 19);
            this.lblId.Margin = new Padding(2, 0, 2, 0);
            this.lblId.Name = "lblId";
            this.lblId.Size = new Size(114, 17);
            this.lblId.TabIndex = 31;
            this.lblId.Text = "کد :";
            // 
            // textBox2
            // 
            this.textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.textBox2.BorderStyle = BorderStyle.FixedSingle;
            this.textBox2.Location = new Point(21, 41);
            this.textBox2.Margin = new Padding(2);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(111, 23);
            this.textBox2.TabIndex = 1;
            this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.textBox2.KeyDown += new KeyEventHandler(this.textBox2_KeyDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "Sort1.png");
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button2.DataBindings.Add(new Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ImageIndex = 0;
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new Point(219, 369);
            this.button2.Margin = new Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new Size(68, 30);
            this.button2.TabIndex = 3;
            this.button2.Text = "بستن";
            this.button2.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ImageIndex = 1;
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new Point(291, 369);
            this.button1.Margin = new Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 30);
            this.button1.TabIndex = 2;
            this.button1.Text = "تائيد";
            this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.titleSortToolStripMenuItem,
            this.titleSortDescToolStripMenuItem,
            this.toolStripSeparator1,
            this.codeSortToolStripMenuItem,
            this.codeSortDescToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = RightToLeft.Yes;
            this.contextMenuStrip1.Size = new Size(214, 98);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // titleSortToolStripMenuItem
            // 
            this.titleSortToolStripMenuItem.Checked = true;
            this.titleSortToolStripMenuItem.CheckState = CheckState.Checked;
            this.titleSortToolStripMenuItem.Image = global::LoanCenter.Properties.Resources.Sort1;
            this.titleSortToolStripMenuItem.Name = "titleSortToolStripMenuItem";
            this.titleSortToolStripMenuItem.Size = new Size(213, 22);
            this.titleSortToolStripMenuItem.Text = "مرتب بر اساس عنوان - صعودي";
            // 
            // titleSortDescToolStripMenuItem
            // 
            this.titleSortDescToolStripMenuItem.Image = global::LoanCenter.Properties.Resources.Sort2;
            this.titleSortDescToolStripMenuItem.Name = "titleSortDescToolStripMenuItem";
            this.titleSortDescToolStripMenuItem.Size = new Size(213, 22);
            this.titleSortDescToolStripMenuItem.Text = "مرتب براساس عنوان - نزولي";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(210, 6);
            // 
            // codeSortToolStripMenuItem
            // 
            this.codeSortToolStripMenuItem.Image = global::LoanCenter.Properties.Resources.Sort1;
            this.codeSortToolStripMenuItem.Name = "codeSortToolStripMenuItem";
            this.codeSortToolStripMenuItem.Size = new Size(213, 22);
            this.codeSortToolStripMenuItem.Text = "مرتب بر اساس کد - صعودي";
            // 
            // codeSortDescToolStripMenuItem
            // 
            this.codeSortDescToolStripMenuItem.Image = global::LoanCenter.Properties.Resources.Sort2;
            this.codeSortDescToolStripMenuItem.Name = "codeSortDescToolStripMenuItem";
            this.codeSortDescToolStripMenuItem.Size = new Size(213, 22);
            this.codeSortDescToolStripMenuItem.Text = "مرتب بر اساس کد - نزولي";
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // title
            // 
            this.title.DataPropertyName = "title";
            this.title.HeaderText = "عنوان";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 170;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            this.itemCode.HeaderText = "کد";
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            // 
            // btnSelect
            // 
            this.btnSelect.HeaderText = "";
            this.btnSelect.Image = global::LoanCenter.Properties.Resources.okN;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ReadOnly = true;
            this.btnSelect.Resizable = DataGridViewTriState.False;
            this.btnSelect.Visible = false;
            this.btnSelect.Width = 25;
            // 
            // frmSelectItemFromDB
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(385, 410);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(401, 426);
            this.Name = "frmSelectItemFromDB";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.frmSelectItemFromDB_FormClosed);
            this.Load += new EventHandler(this.frmSelectAccount2_Load);
            this.KeyDown += new KeyEventHandler(this.frmSelectAccount2_KeyDown);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
