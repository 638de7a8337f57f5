/*
 * Lets the user pick a fund member or, with the heirs box ticked, a person and one of their heirs.
 * It lists that payee's loans in the Payed state that still have a remaining balance, and the
 * installment of each can be edited in the grid. On OK, the rows are checked and grouped by
 * GhestCode. Each loan's ghestAmount is written to Vams, a log event is saved for every changed
 * amount, and each code's Form3 row is replaced with one holding the group's totals for the
 * current month. The isFirstTime2 flag holds LoadLoans back while selections are being reset, so
 * the grid is rebuilt once after each change of person, heir or mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using common;
using System.Collections.Generic;
using Common;


namespace LoanCenter
{
    /// <summary>
    /// Docked window whose controls are built in InitializeComponent; every action runs from their
    /// event handlers.
    /// </summary>
    public class frmChangeGhestAmount : DockContent
    {
        private GroupBox groupBox3;
        private Button btnOK;
        private Label label4;
        private Timer timer1;
        private Button BTNExit;
        private ImageList imageList1;
        private GroupBox groupBox1;
        private DataGridView dgv1;
        private DataGridViewTextBoxColumn VamId;
        private DataGridViewTextBoxColumn rowIndex;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn ghestAmount;
        private DataGridViewTextBoxColumn NewGhestAmount;
        private DataGridViewTextBoxColumn remain;
        private DataGridViewTextBoxColumn vamNo;
        private DataGridViewTextBoxColumn GhestCode;
        private SearchBox person;
        private Label label1;
        public SearchBox cmbVoras;
        private CheckBox chkVoras;
        /// <summary>
        /// Loaded by LoadLoans for the selected member or heir and reset to null at the start of
        /// each reload, so at most one of the two is set after a load.
        /// </summary>
        private MemberClass CurrentMember = null;
        private HeirClass CurrentHeir = null;

        /// <summary>
        /// While true, LoadLoans returns at once. It starts true so nothing loads during
        /// InitializeComponent, and handlers set it around selection resets, clearing it before
        /// their own LoadLoans call.
        /// </summary>
        private bool isFirstTime2 = true;
        private IContainer components = null;

        public frmChangeGhestAmount()
        {
            InitializeComponent();
            isFirstTime2 = false;
            // Runs after the flag is cleared and fills the person box with members only, since the
            // heirs box starts unchecked.
            FillPersonCombo();
        }

        private void FillPersonCombo()
        {
            // Members mode keeps the member setting but limits it to persons found in Member;
            // heirs mode swaps in a setting for persons that have heirs, without that extra
            // condition.
            SearchFormItems items = CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
            {
                items = CF.GetAllPersonsHasHeirSearchSetting();
            }
            else
            {
                items.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            }
            person.FillFromDb(commonFunction.getDB(), items);
        }

        private void ShowVoras()
        {
            // The heir list is emptied on every call, so with the box unchecked it stays empty.
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;
            
            if (!chkVoras.Checked)
                return;

            DBAccess db = commonFunction.getDB("Heir");
            // Single quotes in the person code are doubled before the code is placed into the SQL
            // text.
            string sqlStatament = "(ParentPersonnelCode=N'" + Convert.ToString(person.SelectedItem.Code).Replace("'", "''") + "')";
            db.SetCondition(sqlStatament);

            DataSet ds = db.GetDataSet();
            // db.Clear is called before the empty check, so it runs whether or not rows came back.
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                // HeirRow serves as both ID and code; the title reads [Relation]FirstName
                // LastName.
                cmbVoras.AddItem(Convert.ToInt32(r["HeirRow"].ToString()),
                    "[" + r["Relation"].ToString() + "]" +
                    r["FirstName"].ToString() + " " +
                    r["LastName"].ToString(),
                    r["HeirRow"].ToString());
            }
            
            // With exactly one heir it is selected at once, so LoadLoans can show loans without a
            // second pick.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }

        }

        /// <summary>
        /// Checks, in order: person chosen, heir chosen in heirs mode, grid not empty, each new
        /// amount above zero, and at least one row changed. The first failure shows a message,
        /// focuses or selects the offending control or row, and returns false.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (person.SelectedItem.ID <= 0)
            {
                person.Focus();
                FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return false;
            }

            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    cmbVoras.Focus();
                    FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }
            
            if (dgv1.Rows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ وامي جهت تغيير قسط وجود ندارد");
                return false;
            }

            bool newGhestEntry = false;
            // Amounts are compared as formatted text, so a row counts as changed only when its new
            // text differs from the current text; a row edited back to the same figure counts as
            // unchanged.
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                // Non-digits are stripped before conversion, so formatted text converts to a plain
                // number. An emptied cell arrives here as "0" from CellValueChanged and is
                // rejected by this check.
                long newGS = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[NewGhestAmount.Name].Value.ToString()));
                if (newGS <= 0)
                {
                    r.Selected = true;
                    FarsiMSGBox.Show("مبلغ جديد را بصورت عددي بزرگتر از 0 وارد کنيد");
                    return false;
                }

                if (!r.Cells[ghestAmount.Name].Value.ToString().Equals(r.Cells[NewGhestAmount.Name].Value.ToString()))
                {
                    newGhestEntry = true;
                }
            }

            if (!newGhestEntry)
            {
                FarsiMSGBox.Show("مبلغ جديدي وارد نشده است");
                return false;
            }
            
            
            return true;
        }
        
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid()) return;


            // rlist gathers one entry per GhestCode; a holds the index of the matching entry
            // whenever finded is true.
            List<CodeRemainClass> rlist = new List<CodeRemainClass>();
            int a;
            // Progress moves from 1 to 3 over three steps: grouping, updating loans, rewriting
            // Form3 rows.
            frmProgress pf = new frmProgress();
            pf.progressBar1.Minimum = 0;
            pf.progressBar1.Maximum = 4;
            pf.progressBar1.Value = 1;
            pf.Show();
            Application.DoEvents();
            
            bool finded;
            long remainAmount, newGhestAmount, bAmount,vNo, oldGhestAmount;
            //محاسبه مجدد فرم 3
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                remainAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[remain.Name].Value.ToString()));
                newGhestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[NewGhestAmount.Name].Value.ToString()));
                bAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[amount.Name].Value.ToString()));
                vNo = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[vamNo.Name].Value.ToString()));

                // Linear search where a is advanced before the compare, so on break it points at
                // the match. Example: two rows with GhestCode 12, loans 10,000,000 and 5,000,000,
                // new installments 500,000 and 300,000 give one entry with all 15,000,000 and
                // ghest 800,000, remains summed, and vamNo taken from the later row.
                a = -1;
                finded = false;
                foreach (CodeRemainClass cr in rlist)
                {
                    a++;
                    if (cr.code == Convert.ToInt64(r.Cells[GhestCode.Name].Value.ToString()))
                    {
                        finded = true;
                        break;
                    }
                }

                if (finded)
                {
                    rlist[a].all += bAmount;
                    rlist[a].ghest += newGhestAmount;
                    rlist[a].remain += remainAmount;
                    rlist[a].vamNo = vNo;
                }
                else
                {
                    CodeRemainClass S = new CodeRemainClass();
                    S.code = Convert.ToInt64(r.Cells[GhestCode.Name].Value.ToString());
                    S.all = bAmount;
                    S.ghest = newGhestAmount;
                    S.remain = remainAmount;
                    S.vamNo = vNo;
                    rlist.Add(S);
                }

            }

            pf.progressBar1.Value += 1;
            Application.DoEvents();

            DBAccess db = commonFunction.getDB("Vams");
            // Set for the run of per-row updates below; db.Clear follows the loop.
            db.KeepConnection = true;
            
            //تغيير قسط وام
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                // Every row is written, changed or not; only changed rows get a log event, titled
                // with the heir in heirs mode or with the person otherwise.
                newGhestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[NewGhestAmount.Name].Value.ToString()));
                oldGhestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[ghestAmount.Name].Value.ToString()));
                
                // The field list is reset per row, so each Update sets only ghestAmount on the row
                // whose id is the hidden VamId.
                db.ResetFieldCount();
                db.AddLong("ghestAmount", newGhestAmount);                
                db.SetCondition("id=" + Convert.ToInt64(r.Cells[VamId.Name].Value.ToString()).ToString());
                db.Update();

                //Save event log
                if (!oldGhestAmount.Equals(newGhestAmount))
                {
                    EventsLogManager.SaveEvent(new EventsLogClass("وام", "تغيير مبلغ قسط "
                        + (chkVoras.Checked ? cmbVoras.SelectedItem.Title : person.SelectedItem.Title),
                        oldGhestAmount, newGhestAmount, EventLogOperation.Edit)
                    );
                }
                
            }

            db.Clear();            

            int heirRow;
            //پيدا کردن ورثه بگير انتخاب شده
            heirRow = -1;
            
            // heirRow stays -1 for a member; in heirs mode it is the selected heir's HeirRow, and
            // it decides which Form3 rows are read, deleted and created below.
            if (chkVoras.Checked)
            {
                heirRow = (int)cmbVoras.SelectedItem.ID;
            }

            pf.progressBar1.Value += 1;
            Application.DoEvents();
            

            // Each GhestCode group replaces its Form3 row: an existing row is deleted and
            // recreated with the group totals for AppSetting.CurentMonth. The new row keeps Create
            // if the old one had it, otherwise it gets Edit, and a code with no row yet is also
            // created as Edit.
            foreach (CodeRemainClass i in rlist)
            {
                Form3Manager manager = new Form3Manager();
                Form3Class form3 = null;
                form3 = manager.GetForm3Row(Convert.ToInt64(person.SelectedItem.Code), heirRow, i.code);
                Form3ActionType action = Form3ActionType.Edit;
                if (form3 != null)
                {
                    if (form3.Action == Form3ActionType.Create) 
                        action = Form3ActionType.Create;
                    manager.DeleteForm3(Convert.ToInt64(person.SelectedItem.Code), heirRow, i.code, false);
                }
                manager.CreateNewRow(Convert.ToInt64(person.SelectedItem.Code), i.code,
                    action, i.ghest, i.all, i.remain, heirRow, i.vamNo, AppSetting.CurentMonth, Form3Operations.ChangeGhest,-1);
            }

            pf.Close();
            FarsiMSGBox.Show("تغيير قسط با موفقيت انجام گرديد");

            // Reloads from the database so current and new amounts match again, and a repeated OK
            // needs a fresh edit.
            LoadLoans();

        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row events carry RowIndex -1 and are ignored; only NewGhestAmount cells are
            // reformatted.
            if (e.RowIndex == -1)
                return;

            if (e.ColumnIndex == NewGhestAmount.Index)
            {
                DataGridViewRow r = dgv1.Rows[e.RowIndex];
                // An empty cell becomes "0" so the later conversions do not fail and validation
                // rejects it. Formatting can return empty text, so the cell falls back to "0" in
                // that case too.
                string text = commonFunction.changeToCurencyText(r.Cells[NewGhestAmount.Name].Value.ToString());
                if (text.Equals(""))
                    text = "0";
                // Mono raises CellValueChanged again even for an equal value, so only a change is written.
                if (!text.Equals(r.Cells[NewGhestAmount.Name].Value.ToString()))
                    r.Cells[NewGhestAmount.Name].Value = text;
            }

        }

        /// <summary>
        /// Rebuilds the grid for the current selection. Member mode loads through GetMember; heirs
        /// mode needs a selected heir and loads through GetHeir, disabling OK with a warning when
        /// the heir has no Accounts while still listing the loans.
        /// </summary>
        private void LoadLoans()
        {
            if (isFirstTime2) return;
            CurrentMember = null;
            CurrentHeir = null;
            dgv1.Rows.Clear();
            if (person.SelectedItem.ID <= 0) return;
            LoanManager lm = new LoanManager();
            LoanClass[] loans = null;
            btnOK.Enabled = true;
            
            int heirRow = 0;
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0) return;
                heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = lm.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                loans = CurrentHeir.loans;
                if (CurrentHeir.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                }
            }
            else
            {
                CurrentMember = lm.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                loans = CurrentMember.loans;
            }

            dgv1.Rows.Clear();

            if (loans != null)
                foreach (LoanClass l in loans)
                {
                    // Only loans in the Payed state with a positive RemainAmount are listed; VamId
                    // keeps the loan ID for the update in btnOk_Click.
                    if (!(l.state == LoanState.Payed)) continue;
                    if (!(l.RemainAmount > 0)) continue;
                    dgv1.Rows.Add();
                    DataGridViewRow r = dgv1.Rows[dgv1.Rows.Count - 1];
                    r.Cells[VamId.Name].Value = l.ID.ToString();
                    r.Cells[rowIndex.Name].Value = Convert.ToString(r.Index + 1);
                    r.Cells[amount.Name].Value = commonFunction.changeToCurencyText(l.PaymentAmount.ToString());
                    r.Cells[remain.Name].Value = commonFunction.changeToCurencyText(l.RemainAmount.ToString());
                    r.Cells[GhestCode.Name].Value = l.GhestCode.ToString();
                    r.Cells[ghestAmount.Name].Value = commonFunction.changeToCurencyText(l.GhestAmount.ToString());
                    // The new amount starts equal to the current one, so validation fails until at
                    // least one row is edited.
                    r.Cells[NewGhestAmount.Name].Value = commonFunction.changeToCurencyText(l.GhestAmount.ToString());
                    r.Cells[vamNo.Name].Value = l.OrderNumber.ToString();
                }
        }

        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // In heirs mode the heir list is rebuilt for the new person with loading held off, so
            // the grid is built once by the LoadLoans call that follows.
            if (chkVoras.Checked)
            {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadLoans();
        }

        private void frmChangeGhestAmount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the data access held by the person search box, when it has one, after the
            // window closes.
            if (person.db != null) person.db.Clear();
        }

        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            // Both selections are reset and the person list is refilled with the other filter
            // while loading is held off; LoadLoans then clears the grid and rebuilds it for
            // whatever selection remains.
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadLoans();
        }

        private void frmChangeGhestAmount_Load(object sender, EventArgs e)
        {
            // The heir box and its label are enabled only in heirs mode, matching
            // chkVoras_CheckedChanged.
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
        }

        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            LoadLoans();
        }

        private void frmChangeGhestAmount_KeyDown(object sender, KeyEventArgs e)
        {
            String s = e.KeyCode.ToString().ToUpper();
            // KeyPreview is on, so keys pressed in child controls also reach this handler and are
            // passed to CF.HandleKeyDown.
            CF.HandleKeyDown(this, sender, e);
        }

        private void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // Column 4 is NewGhestAmount by the order given to Columns.AddRange. Non-digits typed
            // by the user are stripped and the number is then formatted again; each assignment
            // also raises CellValueChanged.
            if (e.ColumnIndex == 4)
            {
                DataGridViewRow r = dgv1.Rows[e.RowIndex];
                r.Cells[NewGhestAmount.Name].Value =
                        commonFunction.removeNonNumericChar(r.Cells[NewGhestAmount.Name].Value.ToString());
                r.Cells[NewGhestAmount.Name].Value =
                        commonFunction.changeToCurencyText(r.Cells[NewGhestAmount.Name].Value.ToString());
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order in AddRange fixes the index 4 used in dgv1_CellEndEdit; VamId is
        /// hidden, and among the visible columns only NewGhestAmount and GhestCode are not
        /// read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChangeGhestAmount));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.groupBox3 = new GroupBox();
            this.label1 = new Label();
            this.cmbVoras = new SearchBox();
            this.chkVoras = new CheckBox();
            this.person = new SearchBox();
            this.label4 = new Label();
            this.btnOK = new Button();
            this.imageList1 = new ImageList(this.components);
            this.timer1 = new Timer(this.components);
            this.BTNExit = new Button();
            this.groupBox1 = new GroupBox();
            this.dgv1 = new DataGridView();
            this.VamId = new DataGridViewTextBoxColumn();
            this.rowIndex = new DataGridViewTextBoxColumn();
            this.amount = new DataGridViewTextBoxColumn();
            this.ghestAmount = new DataGridViewTextBoxColumn();
            this.NewGhestAmount = new DataGridViewTextBoxColumn();
            this.remain = new DataGridViewTextBoxColumn();
            this.vamNo = new DataGridViewTextBoxColumn();
            this.GhestCode = new DataGridViewTextBoxColumn();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new Point(11, 12);
            this.groupBox3.Margin = new Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = RightToLeft.Yes;
            this.groupBox3.Size = new Size(615, 117);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.Location = new Point(530, 77);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 18);
            this.label1.TabIndex = 585;
            this.label1.Text = "ورثه بگير :";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbVoras.BackColor = Color.White;
            this.cmbVoras.BorderStyle = BorderStyle.FixedSingle;
            this.cmbVoras.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.cmbVoras.Location = new Point(238, 72);
            this.cmbVoras.MainSearchMode = DefaultSearchMode.Contains;
            this.cmbVoras.Margin = new Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = ShowSearchItemMode.CodeAndTitle;
            this.cmbVoras.Size = new Size(291, 24);
            this.cmbVoras.TabIndex = 584;
            this.cmbVoras.ItemSelected += new SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkVoras.FlatStyle = FlatStyle.Flat;
            this.chkVoras.Location = new Point(535, 43);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new Size(68, 18);
            this.chkVoras.TabIndex = 583;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new EventHandler(this.chkVoras_CheckedChanged);
            // 
            // person
            // 
            this.person.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.person.BackColor = Color.White;
            this.person.BorderStyle = BorderStyle.FixedSingle;
            this.person.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.person.Location = new Point(238, 40);
            this.person.MainSearchMode = DefaultSearchMode.Contains;
            this.person.Margin = new Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = ShowSearchItemMode.CodeAndTitle;
            this.person.Size = new Size(291, 24);
            this.person.TabIndex = 0;
            this.person.ItemSelected += new SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.Location = new Point(424, 17);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(108, 15);
            this.label4.TabIndex = 579;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new Binding("BackColor", Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new Point(547, 462);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(67, 31);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "تائید";
            this.btnOK.TextAlign = ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOk_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)(resources.GetObject("imageList1.ImageStream"));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BTNExit.BackColor = Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new Binding("BackColor", Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = FlatStyle.Flat;
            this.BTNExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new Point(474, 462);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new Size(67, 31);
            this.BTNExit.TabIndex = 3;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new EventHandler(this.BTNExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new Point(11, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(614, 314);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست وام هاي تسويه نشده";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(170, 186, 213);
            headerStyle.Font = new Font("Tahoma", 9F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.Padding = new Padding(0, 2, 0, 2);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.VamId,
            this.rowIndex,
            this.amount,
            this.ghestAmount,
            this.NewGhestAmount,
            this.remain,
            this.vamNo,
            this.GhestCode});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Tahoma", 9F);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.FromArgb(244, 232, 197);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = cellStyle;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new Point(6, 20);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new Size(597, 288);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellEndEdit += new DataGridViewCellEventHandler(this.dgv1_CellEndEdit);
            this.dgv1.CellValueChanged += new DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            // 
            // VamId
            // 
            this.VamId.HeaderText = "VamId";
            this.VamId.Name = "VamId";
            this.VamId.Visible = false;
            // 
            // rowIndex
            // 
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.rowIndex.Width = 50;
            // 
            // amount
            // 
            this.amount.HeaderText = "مبلغ وام";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.amount.Width = 120;
            // 
            // ghestAmount
            // 
            this.ghestAmount.FillWeight = 120F;
            this.ghestAmount.HeaderText = "مبلغ قسط فعلي";
            this.ghestAmount.Name = "ghestAmount";
            this.ghestAmount.ReadOnly = true;
            this.ghestAmount.Width = 130;
            // 
            // NewGhestAmount
            // 
            this.NewGhestAmount.HeaderText = "مبلغ قسط جديد";
            this.NewGhestAmount.Name = "NewGhestAmount";
            this.NewGhestAmount.Width = 130;
            // 
            // remain
            // 
            this.remain.HeaderText = "مانده";
            this.remain.Name = "remain";
            this.remain.ReadOnly = true;
            this.remain.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.remain.Width = 110;
            // 
            // vamNo
            // 
            this.vamNo.HeaderText = "شماره وام";
            this.vamNo.Name = "vamNo";
            this.vamNo.ReadOnly = true;
            // 
            // GhestCode
            // 
            this.GhestCode.HeaderText = "کد کسر در سيستم حقوق";
            this.GhestCode.Name = "GhestCode";
            this.GhestCode.Width = 160;
            // 
            // frmChangeGhestAmount
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Properties.Settings.Default.FormBackColor;
            this.ClientSize = new Size(640, 502);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new Binding("BackColor", Properties.Settings.Default, "FormBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmChangeGhestAmount";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = Properties.Settings.Default.GlobalStartPsition;
            this.Text = "تغییر قسط وام";
            this.FormClosed += new FormClosedEventHandler(this.frmChangeGhestAmount_FormClosed);
            this.Load += new EventHandler(this.frmChangeGhestAmount_Load);
            this.KeyDown += new KeyEventHandler(this.frmChangeGhestAmount_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
