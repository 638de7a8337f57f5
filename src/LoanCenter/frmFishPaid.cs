/*
 * Lists the payment slips received from the base in a Janus grid and lets the user post each slip
 * through an existing payment form or delete it. On load, the grid's columns are built in code and
 * the grid is bound to common.Request.getAllFishPaid(). dgv1_FormattingRow then rewrites each
 * row's displayed text, while dgv1_LinkClicked reads the cells' bound values. For a debt slip
 * (IsBedehi "1") the click handler fills and locks frmSaveManualPayments, and for IsBedehi "0" it
 * fills and locks frmIncreaseMemberCapital, then shows that form modally. When that form ends in
 * common.vars.NEXT_STATE, or when a delete is confirmed, the slip is deleted by ID and the grid is
 * rebound to freshly fetched data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using common;

namespace LoanCenter
{
    /// <summary>
    /// Dockable window holding one grid, dgv1, inside groupBox1; its behaviour comes from the
    /// grid's Load, FormattingRow and LinkClicked handlers.
    /// </summary>
    public class frmFishPaid : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Host dock panel taken from the constructor; this form only passes it on to
        /// frmSaveManualPayments in the debt branch.
        /// </summary>
        WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Grid of slips; the RootTable built in frmFishPaid_Load replaces the one from the
        /// designer layout loaded in InitializeComponent.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dgv1;
        /// <summary>
        /// Designer container, which stays null unless the designer adds components; that is why
        /// Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before anything else touches dgv1; the dock panel is not
        /// used until a debt slip is posted.
        /// </summary>
        public frmFishPaid(WeifenLuo.WinFormsUI.Docking.DockPanel dockPnl)
        {
            InitializeComponent();
            dockPanel1 = dockPnl;
        }

        /// <summary>
        /// Runs as each row is formatted and changes only the cells' displayed Text;
        /// dgv1_LinkClicked parses Value, so it still sees the unformatted data.
        /// </summary>
        private void dgv1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            e.Row.Cells["PersonelCode"].Text = commonFunction.getFarsiText(e.Row.Cells["PersonelCode"].Text);
            e.Row.Cells["FishNo"].Text = commonFunction.getFarsiText(e.Row.Cells["FishNo"].Text);
            // PayAmount is formatted as currency first, and the currency text is what getFarsiText
            // converts.
            e.Row.Cells["PayAmount"].Text = commonFunction.getFarsiText(commonFunction.changeToCurencyText(e.Row.Cells["PayAmount"].Text));
            e.Row.Cells["HesaabNo"].Text = commonFunction.getFarsiText(e.Row.Cells["HesaabNo"].Text);
            // If the PayDate text is not a whole number, TryParse leaves tempValue at 0 and
            // ChangeDate is given 0.
            long tempValue = 0;
            long.TryParse(e.Row.Cells["PayDate"].Text, out tempValue);
            e.Row.Cells["PayDate"].Text = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(tempValue));
            e.Row.Cells["HeirRow"].Text = commonFunction.getFarsiText(e.Row.Cells["HeirRow"].Text);
            // Only the exact text "1" gets the debt-reduction label; "0", blank or any other value
            // shows the capital-increase label, although dgv1_LinkClicked acts only on "0" and
            // "1".
            if (e.Row.Cells["IsBedehi"].Text.Equals("1")) e.Row.Cells["IsBedehi"].Text = "کاهش بدهی";
            else e.Row.Cells["IsBedehi"].Text = "افزایش سرمایه";

            e.Row.Cells["KasrCode"].Text = commonFunction.getFarsiText(e.Row.Cells["KasrCode"].Text);
        }
        /// <summary>
        /// Builds the grid's columns in code and then binds the data; SetDataBinding(null) first
        /// drops any earlier source before the new RootTable is assigned.
        /// </summary>
        private void frmFishPaid_Load(object sender, EventArgs e)
        {
            dgv1.SetDataBinding(null, "frmFishPaid");
            dgv1.ColumnAutoResize = false;
            Janus.Windows.GridEX.GridEXTable tempTable = new Janus.Windows.GridEX.GridEXTable();

            // ID is hidden but still required: posting and deleting both read its Text to choose
            // the slip to delete, and FormattingRow leaves that Text unchanged.
            Janus.Windows.GridEX.GridEXColumn gridEXColumn_ID = new Janus.Windows.GridEX.GridEXColumn("ID", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_ID.Caption = "کد";
            gridEXColumn_ID.Key = "ID";
            gridEXColumn_ID.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;
            gridEXColumn_ID.Visible = false;
            tempTable.Columns.Add(gridEXColumn_ID);

            Janus.Windows.GridEX.GridEXColumn gridEXColumn_PersonelCode = new Janus.Windows.GridEX.GridEXColumn("PersonelCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_PersonelCode.Caption = "کد پرسنلی";
            gridEXColumn_PersonelCode.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXColumn_PersonelCode.Width = 75;
            gridEXColumn_PersonelCode.Key = "PersonelCode";
            gridEXColumn_PersonelCode.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            // Count aggregates feed the bottom total row set up in InitializeComponent, so this
            // column's total shows how many slips are listed.
            gridEXColumn_PersonelCode.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            tempTable.Columns.Add(gridEXColumn_PersonelCode);

            #region HeirRow
            Janus.Windows.GridEX.GridEXColumn gridEXColumn_HeirRow = new Janus.Windows.GridEX.GridEXColumn("HeirRow", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_HeirRow.Caption = "ردیف ورثه";
            gridEXColumn_HeirRow.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXColumn_HeirRow.Width = 60;
            gridEXColumn_HeirRow.Key = "HeirRow";
            gridEXColumn_HeirRow.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEXColumn_HeirRow.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            tempTable.Columns.Add(gridEXColumn_HeirRow);
            #endregion

            Janus.Windows.GridEX.GridEXColumn gridEXColumn_Name = new Janus.Windows.GridEX.GridEXColumn("Name", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_Name.Caption = "نام";
            gridEXColumn_Name.Width = 75;
            gridEXColumn_Name.Key = "Name";
            gridEXColumn_Name.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            tempTable.Columns.Add(gridEXColumn_Name);

            Janus.Windows.GridEX.GridEXColumn gridEXColumn_Family = new Janus.Windows.GridEX.GridEXColumn("Family", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_Family.Caption = "نام خانوادگی";
            gridEXColumn_Family.Width = 100;
            gridEXColumn_Family.Key = "Family";
            gridEXColumn_Family.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            tempTable.Columns.Add(gridEXColumn_Family);


            Janus.Windows.GridEX.GridEXColumn gridEXColumn_FishNo = new Janus.Windows.GridEX.GridEXColumn("FishNo", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_FishNo.Caption = "شماره فیش";
            gridEXColumn_FishNo.Width = 90;
            gridEXColumn_FishNo.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            gridEXColumn_FishNo.Key = "FishNo";
            gridEXColumn_FishNo.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEXColumn_FishNo.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            tempTable.Columns.Add(gridEXColumn_FishNo);

            Janus.Windows.GridEX.GridEXColumn gridEXColumn_PayAmount = new Janus.Windows.GridEX.GridEXColumn("PayAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_PayAmount.Caption = "مبلغ واریزی";
            gridEXColumn_PayAmount.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            gridEXColumn_PayAmount.Width = 100;
            gridEXColumn_PayAmount.Key = "PayAmount";
            gridEXColumn_PayAmount.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            // PayAmount is the only summed column, so the total row shows the sum of all listed
            // slips.
            gridEXColumn_PayAmount.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            tempTable.Columns.Add(gridEXColumn_PayAmount);
         
            Janus.Windows.GridEX.GridEXColumn gridEXColumn_PayDate = new Janus.Windows.GridEX.GridEXColumn("PayDate", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_PayDate.Caption = "تاریخ واریز";
            gridEXColumn_PayDate.Width = 80;
            gridEXColumn_PayDate.Key = "PayDate";
            gridEXColumn_PayDate.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXColumn_PayDate.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            tempTable.Columns.Add(gridEXColumn_PayDate);

            Janus.Windows.GridEX.GridEXColumn gridEXColumn_IsBedehi = new Janus.Windows.GridEX.GridEXColumn("IsBedehi", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_IsBedehi.Caption = "نوع احتساب واریزی";
            gridEXColumn_IsBedehi.Width = 100;
            gridEXColumn_IsBedehi.Key = "IsBedehi";
            gridEXColumn_IsBedehi.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            tempTable.Columns.Add(gridEXColumn_IsBedehi);

            
            Janus.Windows.GridEX.GridEXColumn gridEXColumn_HesaabNo = new Janus.Windows.GridEX.GridEXColumn("HesaabNo", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_HesaabNo.Caption = "واریز به حساب شماره";
            gridEXColumn_HesaabNo.Width = 100;
            gridEXColumn_HesaabNo.Key = "HesaabNo";
            gridEXColumn_HesaabNo.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            gridEXColumn_HesaabNo.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEXColumn_HesaabNo.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;
            tempTable.Columns.Add(gridEXColumn_HesaabNo);

            #region KasrCode
            Janus.Windows.GridEX.GridEXColumn gridEXColumn_KasrCode = new Janus.Windows.GridEX.GridEXColumn("KasrCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            gridEXColumn_KasrCode.Caption = "کد کسر";
            gridEXColumn_KasrCode.Width = 50;
            gridEXColumn_KasrCode.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            gridEXColumn_KasrCode.Key = "KasrCode";
            gridEXColumn_KasrCode.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEXColumn_KasrCode.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;

            tempTable.Columns.Add(gridEXColumn_KasrCode);
            #endregion

            // The two image columns act as the action buttons; dgv1_LinkClicked tells them apart
            // only by the Keys "btnOk" and "btnDelete", so those Keys must stay as they are.
            Janus.Windows.GridEX.GridEXColumn gridEXColumn_btnOk = new Janus.Windows.GridEX.GridEXColumn("", Janus.Windows.GridEX.ColumnType.Image);
            gridEXColumn_btnOk.Width = 25;
            gridEXColumn_btnOk.HeaderToolTip = "ثبت نهایی";
            gridEXColumn_btnOk.CellToolTipText = "ثبت نهایی";
            gridEXColumn_btnOk.Key = "btnOk";
            gridEXColumn_btnOk.Image = global::LoanCenter.Properties.Resources.Accept_16;
            gridEXColumn_btnOk.AllowDrag = false;
            gridEXColumn_btnOk.AllowGroup = false;
            gridEXColumn_btnOk.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXColumn_btnOk.AllowSize = false;
            gridEXColumn_btnOk.AllowSort = false;
            tempTable.Columns.Add(gridEXColumn_btnOk);

            Janus.Windows.GridEX.GridEXColumn gridEXColumn_btnDelete = new Janus.Windows.GridEX.GridEXColumn("", Janus.Windows.GridEX.ColumnType.Image);
            gridEXColumn_btnDelete.Width = 25;
            gridEXColumn_btnDelete.HeaderToolTip = "حذف";
            gridEXColumn_btnDelete.CellToolTipText = "حذف";
            gridEXColumn_btnDelete.Key = "btnDelete";
            gridEXColumn_btnDelete.Image = global::LoanCenter.Properties.Resources.Delete16;
            gridEXColumn_btnDelete.AllowDrag = false;
            gridEXColumn_btnDelete.AllowGroup = false;
            gridEXColumn_btnDelete.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXColumn_btnDelete.AllowSize = false;
            gridEXColumn_btnDelete.AllowSort = false;
            tempTable.Columns.Add(gridEXColumn_btnDelete);


            // The table is assigned before binding so that the bound data columns map onto these
            // Keys.
            dgv1.RootTable = tempTable;
            // Any exception from fetching or binding is caught. The user is then told to fetch
            // this menu's data from the base first, through the send and receive menu, and the
            // grid keeps its columns but no rows.
            try
            {
                dgv1.SetDataBinding(common.Request.getAllFishPaid().Copy(), "Request");
            }
            catch (Exception)
            {
                common.FarsiMSGBox.Show("اگر برای اولین بار است که این منو را اجرا می کنید " +
                    "\nابتدا از طریق منوی ارسال و دریافت اطلاعات->ارتباط با پایگاه " +
                    "\nاطلاعات مربوط به این منو را از پایگاه دریافت کنید");
            }
        }

        /// <summary>
        /// Handles both action columns. For btnOk, IsBedehi "1" opens the manual payment form, "0"
        /// opens the capital increase form, and any other value does nothing. Both branches follow
        /// the same steps: choose the member or heir, put the slip's amount on the row whose code
        /// equals KasrCode, copy the fish number and date, lock the person controls, show the form
        /// modally, and delete the slip only if the form ends in NEXT_STATE.
        /// </summary>
        private void dgv1_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key == "btnOk")
            {
                // TryParse leaves payAmount and kasrCode at 0 for blank or non-numeric cells, so a
                // bad KasrCode can match only a row whose code is 0.
                long payAmount=0;
                long.TryParse(dgv1.CurrentRow.Cells["PayAmount"].Value.ToString(), out payAmount);
                int kasrCode=0;
                int.TryParse(dgv1.CurrentRow.Cells["KasrCode"].Value.ToString(),out kasrCode);
                if (dgv1.CurrentRow.Cells["IsBedehi"].Value.ToString().Trim().Equals("1"))
                {// بدهي
                    frmSaveManualPayments saveMPay = new frmSaveManualPayments("",dockPanel1);
                    // A HeirRow of "0" or blank means the slip is the member's own; any other
                    // value selects heir mode, which needs an 8- or 9-character personnel code.
                    if (dgv1.CurrentRow.Cells["HeirRow"].Value.ToString().Equals("0")
                        || dgv1.CurrentRow.Cells["HeirRow"].Value.ToString().Equals(""))
                    {
                        saveMPay.person.SelectedValue =
                            Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                    }
                    else
                    {
                        // Length is checked on the trimmed code: "12345678" passes, while
                        // "1234567" shows the invalid-code message and returns before the form is
                        // shown.
                        if (dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString().Trim().Length == 8 ||
                            dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString().Trim().Length == 9)
                        {
                            // In heir mode the tick goes on first, then the personnel code is
                            // selected, then the heir row from HeirRow is set as the cmbVoras
                            // value.
                            saveMPay.chkVoras.Checked = true;
                            saveMPay.person.SelectedValue =
                                Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                            saveMPay.cmbVoras.SelectedValue =
                                Convert.ToInt64(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());

                        }
                        else
                        {
                            common.FarsiMSGBox.Show("کد پرسنلی نامعتبر می باشد");
                            return;
                        }
                    }
                    // Walks the payment form's installment rows. The row whose GhestCode equals
                    // kasrCode receives payAmount, and every other row is unticked with its
                    // payAmount locked. With kasrCode 12 and rows 12 and 15, for example, row 12
                    // gets the amount and row 15 drops out of the payment. Blank codes are
                    // skipped, but a non-numeric code makes long.Parse throw.
                    foreach (System.Windows.Forms.DataGridViewRow dgvr in saveMPay.dgv1.Rows)
                    {
                        if (dgvr.Cells["GhestCode"].Value == null)
                            continue;
                        if (dgvr.Cells["GhestCode"].Value.ToString().Trim() == "")
                            continue;
                        if (long.Parse(dgvr.Cells["GhestCode"].Value.ToString()) == kasrCode)
                        {
                            dgvr.Cells["payAmount"].Value = payAmount;
                        }
                        else
                        {
                            dgvr.Cells["IsChecked"].Value = false;
                            dgvr.Cells["payAmount"].ReadOnly = true;
                        }
                    }
                    // The flag is set before txtPayment.Text is written, so it is already true
                    // when the new text is handled by the form.
                    saveMPay.DoNotRuntxtPayment_TextChanged = true;
                    saveMPay.txtPayment.Text = (payAmount).ToString();
                    saveMPay.txtPayment.ReadOnly = true;
                    if (dgv1.CurrentRow.Cells["FishNo"].Value != null)
                        saveMPay.txtFishNo.Text = dgv1.CurrentRow.Cells["FishNo"].Value.ToString().Trim();
                    // CalculateAmounts runs after the rows, payment box and fish number are
                    // filled, so it works on the slip's values.
                    saveMPay.CalculateAmounts();
                    saveMPay.cmbGoal.SelectedIndex = 0; //بدهي

                    // The bound PayDate value has its non-numeric characters removed by
                    // removeNonNumericChar and is then parsed; long.Parse throws if nothing
                    // numeric remains.
                    saveMPay.faDate1.SetDate(long.Parse(commonFunction.removeNonNumericChar(dgv1.CurrentRow.Cells["PayDate"].Value.ToString())));
                    AccountingEngin.AccountClass[] accounts = null;

                    accounts = saveMPay.accounts;
                    int ind = 0;

                    // Finds the position of the account whose number equals the slip's HesaabNo
                    // (both trimmed) and uses it as the combo index. This relies on
                    // cmbBankAccounts listing accounts in the same order as saveMPay.accounts; a
                    // match on the third account, for example, gives index 2. With no match, the
                    // selection is left as it was.
                    foreach (AccountingEngin.AccountClass ac in accounts)
                    {
                        if (ac.bankAccountNo.Trim().Equals(dgv1.CurrentRow.Cells["HesaabNo"].Value.ToString().Trim()))
                        {
                            saveMPay.cmbBankAccounts.SelectedIndex = ind;
                            break;
                        }
                        ind++;
                    }
                    // Person and heir controls are disabled so that the payment cannot be moved to
                    // another member before it is saved.
                    saveMPay.mustBeClose = true;
                    saveMPay.person.Enabled = false;
                    saveMPay.chkVoras.Enabled = false;
                    saveMPay.cmbVoras.Enabled = false;
                    saveMPay.ShowDialog();
                    // Only NEXT_STATE removes the slip; closing the dialog any other way leaves
                    // the slip in the list.
                    if (saveMPay.winState == common.vars.NEXT_STATE)
                    {
                        common.Request.DeleteFishPaid(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                        dgv1.SetDataBinding(common.Request.getAllFishPaid().Copy(), "Request");
                    }
                }
                else if (dgv1.CurrentRow.Cells["IsBedehi"].Value.ToString().Trim().Equals("0"))
                {// طلب
                    // Member and heir selection work as in the debt branch, but the form is
                    // created inside each valid case, so an invalid code returns without creating
                    // it.
                    LoanAndShare.frmIncreaseMemberCapital frm;
                    if (dgv1.CurrentRow.Cells["HeirRow"].Value.ToString().Equals("0")
                        || dgv1.CurrentRow.Cells["HeirRow"].Value.ToString().Equals(""))
                    {
                        frm = new LoanCenter.LoanAndShare.frmIncreaseMemberCapital("", 0);
                        frm.person.SelectedValue =
                            Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                    }
                    else
                    {
                        if (dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString().Trim().Length == 8 ||
                            dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString().Trim().Length == 9)
                        {
                            frm = new LoanCenter.LoanAndShare.frmIncreaseMemberCapital("", 0);
                            frm.chkVoras.Checked = true;
                            frm.person.SelectedValue =
                                Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                            frm.cmbVoras.SelectedValue =
                                Convert.ToInt64(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());

                        }
                        else
                        {
                            common.FarsiMSGBox.Show("کد پرسنلی نامعتبر می باشد");
                            return;
                        }
                    }
                    // Unlike the debt branch, rows that do not match keep their ticked state.
                    // Every PickAmount is locked, including the one that receives payAmount.
                    // The form leaves its first PickAmount open for editing; that edit is closed
                    // first, or committing it later puts its 0 back over payAmount.
                    frm.dgv1.EndEdit();
                    // Rows with a blank KasrCode are skipped; a non-numeric code makes long.Parse
                    // throw.
                    foreach (System.Windows.Forms.DataGridViewRow dgvr in frm.dgv1.Rows)
                    {
                        if (dgvr.Cells["KasrCode"].Value == null)
                            continue;
                        if (dgvr.Cells["KasrCode"].Value.ToString().Trim() == "")
                            continue;
                        if (long.Parse(dgvr.Cells["KasrCode"].Value.ToString()) == kasrCode)
                        {
                            dgvr.Cells["PickAmount"].Value = payAmount;
                        }
                        dgvr.Cells["PickAmount"].ReadOnly = true;
                    }
                    if (dgv1.CurrentRow.Cells["FishNo"].Value != null)
                        frm.txtFishNo.Text = dgv1.CurrentRow.Cells["FishNo"].Value.ToString().Trim();


                    // The date is set the same way as in the debt branch, from the digits of the
                    // bound PayDate value.
                    frm.faDate1.SetDate(long.Parse(commonFunction.removeNonNumericChar(dgv1.CurrentRow.Cells["PayDate"].Value.ToString())));

                    frm.mustBeClose = true;
                    frm.person.Enabled = false;
                    frm.chkVoras.Enabled = false;
                    frm.cmbVoras.Enabled = false;
                    frm.ShowDialog();
                    // As in the debt branch, the slip is deleted and the grid rebound only when
                    // the form ends in NEXT_STATE.
                    if (frm.winState == common.vars.NEXT_STATE)
                    {
                        common.Request.DeleteFishPaid(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                        dgv1.SetDataBinding(common.Request.getAllFishPaid().Copy(), "Request");
                    }
                }
            }
            else if (e.Column.Key == "btnDelete")
            {
                // The confirmation defaults to No; only an explicit Yes deletes the slip by its ID
                // and reloads the list.
                if (common.FarsiMSGBox.Show("آیا از حذف این فیش مطمئن هستید؟", "هشدار",
                    common.FarsiMSGBoxButtons.YES_NO,
                    common.FarsiMSGBoxDefaultButtons.NO) == System.Windows.Forms.DialogResult.Yes)
                {
                    common.Request.DeleteFishPaid(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                    dgv1.SetDataBinding(common.Request.getAllFishPaid().Copy(), "Request");
                }
            }
        }

        /// <summary>
        /// Releases the designer components when disposing, then hands over to the DockContent
        /// base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a right-to-left tool window with the grid anchored on all sides
        /// inside groupBox1, an automatic filter row and a fixed bottom total row. It also wires up
        /// the FormattingRow and LinkClicked handlers; the layout loaded from resources gives way
        /// to the RootTable built in Load.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout dgv1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFishPaid));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(14, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1133, 447);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "لیست فیش های پرداختی رسیده از پایگاه";
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(216, 221, 236);
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupTotalRowFormatStyle.FontSize = 8F;
            this.dgv1.GroupTotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.GroupTotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this.dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            dgv1_Layout_0.IsCurrentLayout = true;
            dgv1_Layout_0.Key = "test";
            dgv1_Layout_0.LayoutString = resources.GetString("dgv1_Layout_0.LayoutString");
            this.dgv1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            dgv1_Layout_0});
            this.dgv1.Location = new System.Drawing.Point(7, 22);
            this.dgv1.Name = "dgv1";
            this.dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Blue;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dgv1.Size = new System.Drawing.Size(1118, 419);
            this.dgv1.TabIndex = 14;
            this.dgv1.TabStop = false;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.UseCompatibleTextRendering = true;
            this.dgv1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dgv1_FormattingRow);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dgv1_LinkClicked);
            // 
            // frmFishPaid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(1161, 476);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmFishPaid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "فیش های پرداخت شده";
            this.Load += new System.EventHandler(this.frmFishPaid_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
