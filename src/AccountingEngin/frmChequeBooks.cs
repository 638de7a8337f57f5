/*
 * Lists one organization's cheque books in a grid, showing how many leaves each has issued and how
 * many remain, and lets the user add, edit and delete books and mark one as the current book.
 * loadData fills the grid and, in the same order, the chequeBookIds array, so grid row i always
 * stands for chequeBookIds[i]. Each action maps the selected row index back to an id through that
 * array, changes the database, then calls loadData again to keep both in step. Only one book per
 * organization is meant to carry isactive=1, and closing the form warns when none does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using common;
using LoanCenter.Properties;
using WeifenLuo.WinFormsUI.Docking;

namespace AccountingEngin
{
  /// <summary>
  /// Hosted as dockable content; every query is limited to the organization passed to the
  /// constructor.
  /// </summary>
  public class frmChequeBooks : DockContent
  {
    private Label label2;
    private Label label3;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem mnuEdit;
    private ToolStripMenuItem mnuDelete;
    private ToolStripMenuItem mnuSelect;
    private Button button3;
    private Button button5;
    private DataGridView dgv1;
    private GroupBox groupBox1;
    private DataGridViewTextBoxColumn rowIndex;
    private DataGridViewTextBoxColumn chequeBookTitle;
    private DataGridViewTextBoxColumn issuedNo;
    private DataGridViewTextBoxColumn remainNo;
    private DataGridViewImageColumn btnSelect;
    private DataGridViewImageColumn btnCheques;
    private DataGridViewImageColumn btnEdit;
    private DataGridViewImageColumn btnDelete;
    /// <summary>
    /// Parallel to the grid rows and rebuilt by every loadData; null until the first load.
    /// </summary>
    private int[] chequeBookIds = null;
    private Int64 orgId = -1;
    private IContainer components = null;

    public frmChequeBooks(Int64 orgId)
    {
      this.InitializeComponent();
      // Set before loadData so that every row it adds uses this height.
      this.dgv1.RowTemplate.Height = 25;
      this.orgId = orgId;
      this.loadData();
    }

    private void checkEnter_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void button5_Click(object sender, EventArgs e) => this.Close();

    /// <summary>
    /// Clears the grid, reads title and serial range for each of the organization's books, counts
    /// the cheques recorded against each, then shows the active book's title in label3. When no
    /// titles come back, the grid stays empty and label3 keeps its previous text.
    /// </summary>
    private void loadData()
    {
      this.dgv1.Rows.Clear();
      DBAccess dbAccess1 = commonFunction.getDB("chequeBooks");
      dbAccess1.SetCondition("orgId=" + this.orgId.ToString());
      this.chequeBookIds = dbAccess1.GetINTArray("chequeBookId");
      string[] strArray = dbAccess1.GetStringArray("title");
      Int64[] longArray1 = dbAccess1.GetLongArray("startSerialNo");
      Int64[] longArray2 = dbAccess1.GetLongArray("endSerialNo");
      if (strArray == null)
      {
        dbAccess1.Clear();
      }
      else
      {
        DBAccess dbAccess2 = commonFunction.getDB("cheques");
        // The cheque count query runs once per book, so the connection is kept open across the
        // loop and closed by DisConnect afterwards.
        dbAccess2.KeepConnection= true;
        for (int index = 0; index < strArray.Length; ++index)
        {
          this.dgv1.Rows.Add();
          DataGridViewRow row = this.dgv1.Rows[this.dgv1.Rows.Count - 1];
          // Odd row indexes (1, 3, 5…) get the alternate background colour.
          if (row.Index % 2 == 1)
            row.DefaultCellStyle.BackColor = Settings.Default.GridAlternateColor;
          row.Cells[this.rowIndex.Name].Value = (object) Convert.ToString(row.Index + 1);
          row.Cells[this.chequeBookTitle.Name].Value = (object) strArray[index];
          dbAccess2.SetTableName("cheques");
          dbAccess2.SetCondition("(chequeBookId=" + this.chequeBookIds[index].ToString() + ")");
          Int64 count = dbAccess2.GetCount();
          row.Cells[this.issuedNo.Name].Value = (object) count.ToString();
          // Remaining leaves are the serial range size minus the leaves issued; for example
          // serials 1001 to 1050 with 12 cheques give 1050 - 1001 + 1 - 12 = 38.
          Int64 num = longArray2[index] - longArray1[index] + 1L - count;
          row.Cells[this.remainNo.Name].Value = (object) num.ToString();
          row.Cells[this.btnSelect.Name].ToolTipText = "انتخاب بعنوان دسته چک جاري";
          row.Cells[this.btnEdit.Name].ToolTipText = "ويرايش";
          row.Cells[this.btnDelete.Name].ToolTipText = "حذف";
          row.Cells[this.btnCheques.Name].ToolTipText = "ليست چکهاي صادر شده";
        }
        dbAccess2.DisConnect() ;
        // Reuses the same accessor to look for the organization's active book; the title comes
        // from the first match.
        dbAccess1.SetCondition("(orgId=" + this.orgId.ToString() + ")and(isactive=1)");
        if (dbAccess1.GetCount() > 0L)
          this.label3.Text = commonFunction.getFarsiText(dbAccess1.GetString("title"));
        else
          this.label3.Text = "دسته چک جاري انتخاب نشده است";
        dbAccess1.Clear();
        dbAccess2.Clear();
      }
    }

    private void frmOrgs_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Requires a selected row; true when any cheque references that book, which blocks its
    /// deletion.
    /// </summary>
    private bool isUsedChequeBook()
    {
      DBAccess db = commonFunction.getDB("cheques");
      db.SetCondition("(cheques.chequeBookId=" + this.chequeBookIds[this.dgv1.SelectedRows[0].Index].ToString() + ")");
      bool flag = db.GetCount() > 0L;
      db.Clear();
      return flag;
    }

    private void DeleteChequeBook()
    {
      if (this.dgv1.SelectedRows.Count == 0)
      {
        FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
      }
      else
      {
        if (this.isUsedChequeBook())
        {
          string message = "بعلت استفاده از اين دسته چک، نمي توانيد را حذف کنيد";
          FarsiMSGBox.Show(message);
        }
        else if (FarsiMSGBox.Show("آيا از حذف مطمئن هستيد؟", "اطمينان از حذف", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
        {
          // The selection is remembered so it can be restored after reloading. When the last row
          // is deleted the index steps back one; for example deleting row 2 of 3 reselects row 1,
          // and deleting the only row gives -1, so no row is reselected.
          int index = this.dgv1.SelectedRows[0].Index;
          if (index == this.dgv1.Rows.Count - 1)
            --index;
          // Logged before the delete and reload, while the selected row still shows the book being
          // removed.
          EventsLogManager.SaveEvent(new EventsLogClass("دسته چک ها", this.dgv1.SelectedRows[0].Cells[this.chequeBookTitle.Name].Value.ToString(), (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], EventLogOperation.DELETE));
          DBAccess dbAccess = commonFunction.getDB("chequeBooks");
          dbAccess.SetCondition("chequeBookId=" + (object) this.chequeBookIds[this.dgv1.SelectedRows[0].Index]);
          dbAccess.Delete();
          dbAccess.Clear();
          this.loadData();
          if (index == -1)
            return;
          if (index < this.dgv1.Rows.Count)
            this.dgv1.Rows[index].Selected = true;
        }
      }
    }

    private void EditChequeBook()
    {
      if (this.dgv1.SelectedRows.Count == 0)
      {
        FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
      }
      else
      {
        int index = this.dgv1.SelectedRows[0].Index;
        // Opens the editor in edit mode for the selected id; nothing is logged or reloaded unless
        // the dialog ends in NEXT_STATE.
        frmChequeBooksEdit chequeBooksEdit = new frmChequeBooksEdit(this.orgId, false, this.chequeBookIds[this.dgv1.SelectedRows[0].Index]);
        chequeBooksEdit.ShowDialog();
        if (chequeBooksEdit.windowState != vars.NEXT_STATE)
          return;
        EventsLogManager.SaveEvent(new EventsLogClass("دسته چک ها", this.dgv1.SelectedRows[0].Cells[this.chequeBookTitle.Name].Value.ToString(), (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], EventLogOperation.EDIT));
        this.loadData();
        // Reselects the same position after the reload, which assumes the row count has not
        // shrunk.
        this.dgv1.Rows[index].Selected = true;
      }
    }

    private void button3_Click(object sender, EventArgs e)
    {
      // Opens the editor in add mode with no id; the saved id is read back afterwards through
      // getChequeBookId.
      frmChequeBooksEdit chequeBooksEdit = new frmChequeBooksEdit(this.orgId, true, -1);
      chequeBooksEdit.ShowDialog();
      if (chequeBooksEdit.windowState != vars.NEXT_STATE)
        return;
      this.loadData();
      // Defaults to the last row, then looks up the new book's row by id; the row is selected,
      // logged as an insert and made the current book.
      int checkedId = this.dgv1.Rows.Count - 1;
      for (Int16 index = 0; (int) index < this.chequeBookIds.Length; ++index)
      {
        if (this.chequeBookIds[(int) index] == chequeBooksEdit.getChequeBookId())
          checkedId = (int) index;
      }
      this.dgv1.Rows[checkedId].Selected = true;
      EventsLogManager.SaveEvent(new EventsLogClass("دسته چک ها", this.dgv1.SelectedRows[0].Cells[this.chequeBookTitle.Name].Value.ToString(), (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], EventLogOperation.INSERT));
      this.SelectCurrentChequeBook();
    }

    /// <summary>
    /// Shared key handling runs first; with Ctrl held, N adds, E edits, D deletes and S selects the
    /// current book. KeyPreview lets the form see these keys before the grid does.
    /// </summary>
    private void frmChequeBooks_KeyDown(object sender, KeyEventArgs e)
    {
      string upper = e.KeyCode.ToString().ToUpper();
      Common.CF.HandleKeyDown((Form) this, sender, e);
      if (!e.Control)
        return;
      if (upper.Equals("N"))
        this.button3_Click(sender, (EventArgs) e);
      else if (upper.Equals("E"))
        this.EditChequeBook();
      else if (upper.Equals("D"))
        this.DeleteChequeBook();
      else if (upper.Equals("S"))
        this.SelectCurrentChequeBook();
    }

    private void listBx1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Two updates in this order: clear isactive on all of the organization's books, then set it on
    /// the selected one. ResetFieldCount empties the field list between them so the second update
    /// writes only the new value. In the opposite order no book would stay active.
    /// </summary>
    private void SelectCurrentChequeBook()
    {
      if (this.dgv1.SelectedRows.Count == 0)
      {
        FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
      }
      else
      {
        EventsLogManager.SaveEvent(new EventsLogClass("دسته چک ها", "انتخاب دسته چک جاري : " + (object) this.dgv1.SelectedRows[0].Cells[this.chequeBookTitle.Name].Value?.ToString(), (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], (Int64) this.chequeBookIds[this.dgv1.SelectedRows[0].Index], EventLogOperation.EDIT));
        DBAccess dbAccess = commonFunction.getDB("chequeBooks");
        dbAccess.SetCondition("orgId=" + this.orgId.ToString());
        dbAccess.AddInteger("isactive", 0);
        dbAccess.Update();
        dbAccess.ResetFieldCount();
        dbAccess.SetCondition("chequeBookId=" + (object) this.chequeBookIds[this.dgv1.SelectedRows[0].Index]);
        dbAccess.AddInteger("isactive", 1);
        dbAccess.Update();
        dbAccess.Clear();
        this.label3.Text = this.dgv1.SelectedRows[0].Cells[this.chequeBookTitle.Name].Value.ToString();
      }
    }

    private void mnuEdit_Click(object sender, EventArgs e) => this.EditChequeBook();

    private void mnuDelete_Click(object sender, EventArgs e) => this.DeleteChequeBook();

    private void mnuSelect_Click(object sender, EventArgs e) => this.SelectCurrentChequeBook();

    /// <summary>
    /// Counts the organization's active books; if there are none and the user answers Yes, closing
    /// is cancelled so a book can be chosen, while No lets the form close.
    /// </summary>
    private void frmChequeBooks_FormClosing(object sender, FormClosingEventArgs e)
    {
      DBAccess dbAccess = commonFunction.getDB("chequeBooks");
      dbAccess.SetCondition("orgId=" + this.orgId.ToString());
      dbAccess.SetCondition("(orgId=" + this.orgId.ToString() + ")and(isactive=1)");
      if (dbAccess.GetCount() == 0L && FarsiMSGBox.Show("هيچ دسته چکي بعنوان دسته چک جاري فعال نشده است\nبراي اين کار دسته چک مورد نظر را از ليست انتخاب کرده و سپس بر روي دکمه انتخاب بعنوان دسته چک جاري کليک کنيد\nآيا مي خواهيد ابتدا دسته چک جاري را فعال کنيد؟", "اطمينان از خروج", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.YES) == DialogResult.Yes)
        e.Cancel = true;
      dbAccess.Clear();
    }

    /// <summary>
    /// Header clicks (row -1) are ignored; otherwise the clicked image column picks the action,
    /// acting on the selected row. The cheques column opens the cheque search dialog filtered to
    /// that book.
    /// </summary>
    private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex == -1)
        return;
      if (e.ColumnIndex == this.btnDelete.Index)
        this.DeleteChequeBook();
      else if (e.ColumnIndex == this.btnEdit.Index)
      {
        this.EditChequeBook();
      }
      else
      {
        if (e.ColumnIndex != this.btnSelect.Index)
        {
          if (e.ColumnIndex != this.btnCheques.Index)
            return;
          frmSearchCheques frmSearchCheques = new frmSearchCheques(this.orgId);
          frmSearchCheques.SelectChequeBook(this.chequeBookIds[this.dgv1.SelectedRows[0].Index]);
          frmSearchCheques.ShowDialog();
          return;
        }
        this.SelectCurrentChequeBook();
      }
    }

    /// <summary>
    /// Disposes the designer components container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The order of columns in AddRange fixes the column indexes that
    /// dgv1_CellContentClick compares against. The grid is read-only, full-row and single-select,
    /// so SelectedRows[0] is the only selection, and button5 is the CancelButton, so Esc closes the
    /// form.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
      this.contextMenuStrip1 = new ContextMenuStrip(this.components);
      this.mnuEdit = new ToolStripMenuItem();
      this.mnuDelete = new ToolStripMenuItem();
      this.mnuSelect = new ToolStripMenuItem();
      this.label2 = new Label();
      this.label3 = new Label();
      this.button3 = new Button();
      this.button5 = new Button();
      this.dgv1 = new DataGridView();
      this.rowIndex = new DataGridViewTextBoxColumn();
      this.chequeBookTitle = new DataGridViewTextBoxColumn();
      this.issuedNo = new DataGridViewTextBoxColumn();
      this.remainNo = new DataGridViewTextBoxColumn();
      this.btnSelect = new DataGridViewImageColumn();
      this.btnCheques = new DataGridViewImageColumn();
      this.btnEdit = new DataGridViewImageColumn();
      this.btnDelete = new DataGridViewImageColumn();
      this.groupBox1 = new GroupBox();
      this.contextMenuStrip1.SuspendLayout();
      ((ISupportInitialize) this.dgv1).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.mnuEdit, this.mnuDelete, this.mnuSelect });
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new Size(210, 70);
      this.mnuEdit.Image = Resources.Edit;
      this.mnuEdit.Name = "mnuEdit";
      this.mnuEdit.Size = new Size(209, 22);
      this.mnuEdit.Text = "ويرايش";
      this.mnuEdit.Click += new EventHandler(this.mnuEdit_Click);
      this.mnuDelete.Image = Resources.Delete16;
      this.mnuDelete.Name = "mnuDelete";
      this.mnuDelete.Size = new Size(209, 22);
      this.mnuDelete.Text = "حذف";
      this.mnuDelete.Click += new EventHandler(this.mnuDelete_Click);
      this.mnuSelect.Image = Resources.Accept_16;
      this.mnuSelect.Name = "mnuSelect";
      this.mnuSelect.Size = new Size(209, 22);
      this.mnuSelect.Text = "انتخاب بعنوان دسته چک جاري";
      this.mnuSelect.Click += new EventHandler(this.mnuSelect_Click);
      this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.label2.Location = new Point(40, 313);
      this.label2.Margin = new Padding(2, 0, 2, 0);
      this.label2.Name = "label2";
      this.label2.Size = new Size(598, 18);
      this.label2.TabIndex = 25;
      this.label2.Text = "دسته چک جاري :";
      this.label2.TextAlign = ContentAlignment.MiddleLeft;
      this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.label3.Location = new Point(40, 340);
      this.label3.Margin = new Padding(2, 0, 2, 0);
      this.label3.Name = "label3";
      this.label3.Size = new Size(598, 17);
      this.label3.TabIndex = 26;
      this.label3.Text = "دسته چک جاري :";
      this.label3.TextAlign = ContentAlignment.MiddleLeft;
      this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.button3.BackColor = Settings.Default.ButtonTopBackColor;
      this.button3.DataBindings.Add(new Binding("BackColor", Settings.Default, "ButtonTopBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
      this.button3.FlatStyle = FlatStyle.Flat;
      this.button3.ForeColor = Color.Black;
      this.button3.Image = Resources.plus_16;
      this.button3.ImageAlign = ContentAlignment.MiddleLeft;
      this.button3.Location = new Point(10, 0);
      this.button3.Margin = new Padding(3, 2, 3, 2);
      this.button3.Name = "button3";
      this.button3.Size = new Size(114, 30);
      this.button3.TabIndex = 2;
      this.button3.Text = "دسته چك جديد";
      this.button3.TextAlign = ContentAlignment.MiddleRight;
      this.button3.UseVisualStyleBackColor = true;
      this.button3.Click += new EventHandler(this.button3_Click);
      this.button5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.button5.BackColor = Settings.Default.ButtonLowBackColor;
      this.button5.DataBindings.Add(new Binding("BackColor", Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
      this.button5.DialogResult = DialogResult.Cancel;
      this.button5.FlatStyle = FlatStyle.Flat;
      this.button5.Image = Resources.Delete16;
      this.button5.ImageAlign = ContentAlignment.MiddleLeft;
      this.button5.Location = new Point(551, 362);
      this.button5.Margin = new Padding(3, 2, 3, 2);
      this.button5.Name = "button5";
      this.button5.Size = new Size(84, 30);
      this.button5.TabIndex = 5;
      this.button5.Text = "بستن";
      this.button5.TextAlign = ContentAlignment.MiddleRight;
      this.button5.UseVisualStyleBackColor = true;
      this.button5.Click += new EventHandler(this.button5_Click);
      this.dgv1.AllowUserToAddRows = false;
      this.dgv1.AllowUserToDeleteRows = false;
      this.dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.dgv1.BackgroundColor = Color.White;
      this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
      headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      headerCellStyle.BackColor = Color.FromArgb(170, 186, 213);
      headerCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 178);
      headerCellStyle.ForeColor = SystemColors.WindowText;
      headerCellStyle.Padding = new Padding(0, 2, 0, 2);
      headerCellStyle.SelectionBackColor = Color.FromArgb(255, 192, 128);
      headerCellStyle.SelectionForeColor = Color.Black;
      headerCellStyle.WrapMode = DataGridViewTriState.True;
      this.dgv1.ColumnHeadersDefaultCellStyle = headerCellStyle;
      this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgv1.Columns.AddRange(new DataGridViewColumn[] { this.rowIndex, this.chequeBookTitle, this.issuedNo, this.remainNo, this.btnSelect, this.btnCheques, this.btnEdit, this.btnDelete });
      defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      defaultCellStyle.BackColor = SystemColors.Window;
      defaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 178);
      defaultCellStyle.ForeColor = SystemColors.ControlText;
      defaultCellStyle.SelectionBackColor = Color.FromArgb(244, 232, 197);
      defaultCellStyle.SelectionForeColor = Color.Black;
      defaultCellStyle.WrapMode = DataGridViewTriState.False;
      this.dgv1.DefaultCellStyle = defaultCellStyle;
      this.dgv1.EnableHeadersVisualStyles = false;
      this.dgv1.Location = new Point(10, 34);
      this.dgv1.Margin = new Padding(3, 2, 3, 2);
      this.dgv1.MultiSelect = false;
      this.dgv1.Name = "dgv1";
      this.dgv1.ReadOnly = true;
      this.dgv1.RowHeadersVisible = false;
      this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgv1.Size = new Size(585, 252);
      this.dgv1.TabIndex = 0;
      this.dgv1.CellContentClick += new DataGridViewCellEventHandler(this.dgv1_CellContentClick);
      this.rowIndex.HeaderText = "رديف";
      this.rowIndex.Name = "rowIndex";
      this.rowIndex.ReadOnly = true;
      this.rowIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.rowIndex.Width = 60;
      this.chequeBookTitle.HeaderText = "عنوان دسته چک";
      this.chequeBookTitle.Name = "chequeBookTitle";
      this.chequeBookTitle.ReadOnly = true;
      this.chequeBookTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.chequeBookTitle.Width = 300;
      this.issuedNo.HeaderText = "تعدا برگهاي صادره";
      this.issuedNo.Name = "issuedNo";
      this.issuedNo.ReadOnly = true;
      this.issuedNo.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.issuedNo.Width = 110;
      this.remainNo.HeaderText = "تعدا برگهاي مانده";
      this.remainNo.Name = "remainNo";
      this.remainNo.ReadOnly = true;
      this.remainNo.SortMode = DataGridViewColumnSortMode.NotSortable;
      this.btnSelect.HeaderText = "";
      this.btnSelect.Image = Resources.Accept_16;
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.ReadOnly = true;
      this.btnSelect.Resizable = DataGridViewTriState.False;
      this.btnSelect.Width = 25;
      this.btnCheques.HeaderText = "";
      this.btnCheques.Image = Resources.ViewN;
      this.btnCheques.Name = "btnCheques";
      this.btnCheques.ReadOnly = true;
      this.btnCheques.Resizable = DataGridViewTriState.False;
      this.btnCheques.Width = 25;
      this.btnEdit.HeaderText = "";
      this.btnEdit.Image = Resources.Edit;
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.ReadOnly = true;
      this.btnEdit.Resizable = DataGridViewTriState.False;
      this.btnEdit.Width = 25;
      this.btnDelete.HeaderText = "";
      this.btnDelete.Image = Resources.Delete16;
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.ReadOnly = true;
      this.btnDelete.Resizable = DataGridViewTriState.False;
      this.btnDelete.Width = 25;
      this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      this.groupBox1.Controls.Add(this.dgv1);
      this.groupBox1.Controls.Add(this.button3);
      this.groupBox1.Location = new Point(40, 19);
      this.groupBox1.Margin = new Padding(3, 2, 3, 2);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new Padding(3, 2, 3, 2);
      this.groupBox1.Size = new Size(602, 292);
      this.groupBox1.TabIndex = 27;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "دسته چك هاي تعريف شده";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Settings.Default.FormBackColor;
      this.CancelButton = this.button5;
      this.ClientSize = new Size(656, 401);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.button5);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 178);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmChequeBooks";
      this.RightToLeft = RightToLeft.Yes;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "دسته چك ها";
      this.FormClosing += new FormClosingEventHandler(this.frmChequeBooks_FormClosing);
      this.Load += new EventHandler(this.frmOrgs_Load);
      this.KeyDown += new KeyEventHandler(this.frmChequeBooks_KeyDown);
      this.contextMenuStrip1.ResumeLayout(false);
      ((ISupportInitialize) this.dgv1).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
