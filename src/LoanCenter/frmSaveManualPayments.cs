/*
 * Records a deposit receipt against a member's or an heir's outstanding loans. It posts an
 * accounting document and updates the loan rows and the related Form3 rows to match. Choosing a
 * person, and an heir when the heir checkbox is on, makes LoadData fill the grid with loans in
 * state Payed plus a trailing total row. CalculateAmounts then spreads the typed amount over the
 * ticked rows in grid order. On confirm, btnOk_Click validates the input and checks the balance
 * and the electronic-ledger date. It then debits the chosen bank or cash account and credits one
 * loan account per row that received money. The isFirstTime2 flag is shared across these handlers
 * to stop LoadData and RemainedDept from running while combos are being refilled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccountingEngin;
using Common;
using common;
using WeifenLuo.WinFormsUI.Docking;
using LoanCenter.Models;
using System.Linq;

namespace LoanCenter
{
    public partial class frmSaveManualPayments : DockContent
    {
        /// <summary>
        /// Dock panel the form was opened in; it is used to show the capital-increase form when the
        /// receipt exceeds what was allocated.
        /// </summary>
        DockPanel _dockPanel;

        /// <summary>
        /// Guard flag: while true, LoadData and RemainedDept return at once. Handlers set it around
        /// combo refills so that half-reset selections are never loaded.
        /// </summary>
        public bool isFirstTime2 = true;
        /// <summary>
        /// Result state for the caller; it stays CANCEL_STATE unless a save succeeds while
        /// mustBeClose is set, and then it becomes NEXT_STATE.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// When a caller sets this, a successful save closes the form instead of reloading the
        /// grid.
        /// </summary>
        public bool mustBeClose = false;

        /// <summary>
        /// Overwritten by RemainedDept with the id of the last person account it found.
        /// </summary>
        long accountId = -1;
        long orgId = -1;
        /// <summary>
        /// Lets a caller change txtPayment.Text without triggering CalculateAmounts from the
        /// TextChanged handler.
        /// </summary>
        public bool DoNotRuntxtPayment_TextChanged = false;

        /// <summary>
        /// Kept parallel to cmbBankAccounts.Items: item i of the combo was built from accounts[i].
        /// btnOk_Click relies on this when it reads the debit account by SelectedIndex.
        /// </summary>
        public AccountingEngin.AccountClass[] accounts = null;

        /// <summary>
        /// Set by LoadData for the selected member or heir; exactly one of the two is non-null
        /// after a successful load, depending on chkVoras.
        /// </summary>
        Common.MemberClass CurrentMember = null;
        Common.HeirClass CurrentHeir = null;

        /// <summary>
        /// A non-blank personCode preselects that person in the search box; null or whitespace
        /// leaves the selection empty.
        /// </summary>
        public frmSaveManualPayments(string personCode, DockPanel dockPanel)
        {
            InitializeComponent();
            _dockPanel = dockPanel;
            // The bank accounts are loaded while isFirstTime2 is still true, and the flag is
            // cleared only before the person combo is filled.
            LoadBankAccounts();
            isFirstTime2 = false;
            FillPersonCombo();

            if (personCode != null)
                if (!personCode.Trim().Equals(""))
                {
                    person.SelectedCode = personCode;
                }
            // Setting the goal raises cmbGoal_SelectedIndexChanged, which ticks the loan rows and
            // runs CalculateAmounts.
            cmbGoal.SelectedIndex = 0;
        }

        /// <summary>
        /// Picks the search source for the person box. With the heir checkbox on, it lists persons
        /// that have heirs; otherwise it restricts the member search to personnel codes present in
        /// the Member table.
        /// </summary>
        void FillPersonCombo()
        {
            common.SearchFormItems items = Common.CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
            {
                items = Common.CF.GetAllPersonsHasHeirSearchSetting();
            }
            else
            {
                // The base condition is applied only to the member search settings; the heir
                // search settings are used as returned.
                items.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            }
            person.FillFromDb(common.commonFunction.getDB(), items);
        }

        /// <summary>
        /// Refills the heir search box with the heirs of the currently selected person. It always
        /// clears the box first, so with the checkbox off the box ends up empty.
        /// </summary>
        void ShowVoras()
        {
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;

            if (!chkVoras.Checked)
                return;

            common.DBAccess db = common.commonFunction.getDB("Heir");
            // Heirs are matched on their parent's personnel code, taken from the selected person's
            // Code rather than its ID.
            string cond = "(ParentPersonnelCode=N'" + person.SelectedItem.Code + "')";
            db.SetCondition(cond);
            DataSet ds = db.GetDataSet();
            db.Clear();

            if (common.commonFunction.isDataSetEmpty(ds))
                return;

            // Each heir's HeirRow serves as both the item ID and the code. The title is the
            // relation in brackets followed by first and last name, e.g. "[X]Ali Rezaei".
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                cmbVoras.AddItem(Convert.ToInt32(dr["HeirRow"].ToString()), "[" + dr["Relation"].ToString() + "]" +
                                                                        dr["FirstName"].ToString() + " " +
                                                                        dr["LastName"].ToString(),
                                                                        dr["HeirRow"].ToString()
                                );
            }
            // A single heir is selected automatically, so the user does not have to pick the only
            // choice.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }

        /// <summary>
        /// Fills the deposit-account combo from the cash and bank sub-accounts. If the lookup
        /// returns null, the combo stays empty and IsDataEntryValid will refuse to save.
        /// </summary>
        void LoadBankAccounts()
        {
            cmbBankAccounts.Items.Clear();
            accounts = AccountingEngin.Accounts.getSubNaghdoBank("");
            if (accounts == null)
                return;
            foreach (AccountingEngin.AccountClass accObj in accounts)
            {
                // Bank accounts show as "[account number]name branch"; other accounts show their
                // title. Either way, one combo item is added per array entry, which keeps the
                // indexes aligned.
                if (accObj.isBankAccount)
                    cmbBankAccounts.Items.Add("[" + accObj.bankAccountNo + "]" + accObj.bankAccountName + " " + accObj.bankAccountBranch);
                else
                    cmbBankAccounts.Items.Add(accObj.title);
            }
            // With exactly one account available it is preselected.
            if (cmbBankAccounts.Items.Count == 1)
                cmbBankAccounts.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the loan grid for the selected member or heir and then reallocates the payment.
        /// The grid always ends with a gray total row when any loans were returned, and every other
        /// method treats the last row as that footer.
        /// </summary>
        void LoadData()
        {
            if (isFirstTime2)
                return;

            // Both are cleared first, so a failed or early return leaves no stale person behind.
            // btnOk_Click depends on the one matching chkVoras being set.
            CurrentMember = null;
            CurrentHeir = null;

            LoanManager MI = new LoanManager();
            int heirRow = 0;
            LoanClass[] loans = null;
            // Re-enabled on every load; only the heir branch can disable it again.
            btnOK.Enabled = true;

            if (chkVoras.Checked)
            {
                // With no heir chosen the method returns before clearing the grid, so rows from
                // the previous selection remain on screen.
                if (cmbVoras.SelectedItem.ID <= 0)
                    return;

                heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = MI.GetHeir(
                    Convert.ToInt64(person.SelectedItem.Code),
                    heirRow
                    );
                loans = CurrentHeir.loans;
                // An heir with no accounts keeps the grid but cannot be saved: OK is disabled and
                // a message is shown.
                if (CurrentHeir.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    common.FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                }
            }
            else
            {
                CurrentMember = MI.GetMember(
                        Convert.ToInt64(person.SelectedItem.Code));
                loans = CurrentMember.loans;
            }

            AccountingEngin.BalanceManager BM = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess dbv = commonFunction.getDB();

            // Rows are cleared even when loans is null, in which case no footer is added and the
            // grid stays empty.
            dgv1.Rows.Clear();

            if (loans != null)
            {
                long total = 0;

                foreach (LoanClass loan in loans)
                {
                    // Only loans in state Payed are listed; every other state is skipped.
                    if (loan.state != LoanState.Payed)
                        continue;

                    dgv1.Rows.Add();
                    var r = dgv1.Rows[dgv1.Rows.Count - 1];

                    r.Cells[VamId.Name].Value = loan.ID.ToString();
                    // Row number is 1-based, e.g. the third added row shows "3".
                    r.Cells[rowIndex.Name].Value = Convert.ToString(r.Index + 1);
                    r.Cells[amount.Name].Value = commonFunction.changeToCurencyText(loan.PaymentAmount.ToString());
                    r.Cells[remain.Name].Value = commonFunction.changeToCurencyText(loan.RemainAmount.ToString());
                    r.Cells[GhestCode.Name].Value = loan.GhestCode.ToString();
                    r.Cells[payAmount.Name].Value = "0";
                    r.Cells[ghestAmount.Name].Value = commonFunction.changeToCurencyText(loan.GhestAmount.ToString());
                    r.Cells[vamNo.Name].Value = loan.OrderNumber.ToString();
                    // The footer's remain value is the sum of raw RemainAmount values of the
                    // listed loans, e.g. 400,000 + 250,000 = 650,000.
                    total += loan.RemainAmount;

                    // Rows start ticked only when the first goal is selected.
                    r.Cells[IsChecked.Name].Value = cmbGoal.SelectedIndex == 0;
                }

                // Footer row: it holds the total remaining debt and, after CalculateAmounts, the
                // total amount allocated. It has no VamId, which is why all row loops skip the
                // last index.
                dgv1.Rows.Add();
                var last = dgv1.Rows[dgv1.Rows.Count - 1];
                last.Cells[rowIndex.Name].Value = "";
                last.Cells[amount.Name].Value = "جمع کل : ";
                last.Cells[amount.Name].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                last.Cells[remain.Name].Value = commonFunction.changeToCurencyText(total.ToString());
                last.Cells[GhestCode.Name].Value = "";
                last.DefaultCellStyle.BackColor = Color.LightGray;
                last.Cells[IsChecked.Name].ReadOnly = true;
            }

            // Allocation runs even with an empty grid so that the totals match the current payment
            // text.
            CalculateAmounts();
        }

        /// <summary>
        /// Spreads the amount in txtPayment over ticked loan rows top to bottom, filling each row's
        /// remaining balance before moving on. Example: payment 1,500,000 with remains 1,000,000
        /// and 800,000 gives 1,000,000 (green), 500,000 (pink) and a footer of 1,500,000. A payment
        /// of 2,000,000 would allocate 1,800,000 and leave 200,000 unallocated.
        /// </summary>
        public void CalculateAmounts()
        {
            // Resets every row to zero allocation and a white background, then restores the
            // footer's gray.
            if (dgv1.Rows.Count > 0)
            {
                foreach (DataGridViewRow r in dgv1.Rows)
                {
                    r.DefaultCellStyle.BackColor =
                    Color.White;
                    r.Cells[payAmount.Name].Value = "0";
                }
                dgv1.Rows[dgv1.Rows.Count - 1].Cells[payAmount.Name].Value =
                    "0";
                dgv1.Rows[dgv1.Rows.Count - 1].DefaultCellStyle.BackColor
                    = Color.LightGray;
            }

            long payment = 0;
            // Currency separators are stripped before parsing; unparsable text leaves payment at
            // 0.
            long.TryParse(commonFunction.removeNonNumericChar(txtPayment.Text), out payment);

            long remainedPayment = payment;
            // A zero or negative payment stops here, leaving all rows at zero.
            if (remainedPayment <= 0)
                return;

            // Allocation happens only for the first goal; any other goal leaves every row at zero.
            if (dgv1.Rows.Count > 0 && cmbGoal.SelectedIndex == 0)
            {
                foreach (DataGridViewRow r in dgv1.Rows)
                {
                    if (remainedPayment <= 0)
                        break;

                    // The footer is skipped because its IsChecked cell is never set and it has no
                    // loan of its own.
                    if (r.Index == dgv1.Rows.Count - 1)
                        continue;
                    if (!(bool)r.Cells[IsChecked.Name].Value)
                        continue;

                    long remainAmount =
                        Convert.ToInt64(
                        commonFunction.removeNonNumericChar(r.Cells[remain.Name].Value.ToString()));

                    // A payment that covers the whole remaining balance settles the row (green). A
                    // smaller one takes everything left and marks the row partial (pink).
                    if (remainedPayment >= remainAmount)
                    {
                        r.Cells[payAmount.Name].Value =
                        commonFunction.changeToCurencyText(remainAmount.ToString());
                        r.DefaultCellStyle.BackColor = Color.LightGreen;
                        remainedPayment -= remainAmount;
                    }
                    else
                    {
                        r.Cells[payAmount.Name].Value =
                        commonFunction.changeToCurencyText(remainedPayment.ToString());
                        r.DefaultCellStyle.BackColor = Color.LightPink;
                        remainedPayment = 0;
                    }
                }

                // Footer shows the allocated total, payment minus what is left over. btnOk_Click
                // reads this cell as the document amount.
                dgv1.Rows[dgv1.Rows.Count - 1].Cells[payAmount.Name].Value =
                    commonFunction.changeToCurencyText(
                    Convert.ToString(payment - remainedPayment));

            }
        }

        /// <summary>
        /// Checks the form before saving, in order: open fiscal year, person, heir when needed,
        /// amount, receipt number, date, date inside the fiscal year, then deposit account. It
        /// stops at the first failure, focuses that field and shows a message. A likely duplicate
        /// receipt is the last check and can be overridden by the user.
        /// </summary>
        bool IsDataEntryValid()
        {
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(
                AppSetting.LoanCenterID,
                AccountingEngin.AccountingVariables.FiscalYearId
                ))
            {
                common.FarsiMSGBox.Show("سال مالی بسته شده است");
                return false;
            }

            if (person.SelectedItem.ID <= 0)
            {
                person.Focus();
                common.FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return false;
            }

            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    cmbVoras.Focus();
                    common.FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }

            // Starts at -1 so that a failed conversion falls through to the "must be greater than
            // zero" message.
            long payment = -1;
            try
            {
                payment = Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayment.Text));
            }
            catch
            { }
            if (payment <= 0)
            {
                txtPayment.Focus();
                common.FarsiMSGBox.Show("مبلغ واريز شده بايد عددي بزرگتر از 0 باشد");
                return false;
            }

            if (txtFishNo.Text.Trim().Equals(""))
            {
                txtFishNo.Focus();
                common.FarsiMSGBox.Show("شماره فيش واريزي را وارد کنيد");
                return false;
            }

            if (!faDate1.IsValidDate())
            {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }

            // The date must be valid before this check runs, since GetDateLong is only trusted
            // after IsValidDate passes.
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }

            if (cmbBankAccounts.SelectedIndex == -1)
            {
                cmbBankAccounts.Focus();
                common.FarsiMSGBox.Show("شماره حساب محل واريز مبلغ انتخاب نشده است");
                return false;
            }

            //فيش مشابهفعلي 
            common.DBAccess db = commonFunction.getDB("docDetails");
            // An existing document line with the same amount and the same bill number counts as a
            // possible duplicate. Single quotes in the receipt number are doubled before it is
            // placed in the query.
            db.SelectSql = @"SELECT     docDetails.amount, docs.docNo, docDetails.billNo, docs.issueDate  FROM         docs INNER JOIN                        docDetails ON docs.docId = docDetails.docId  " +
            "WHERE (docDetails.amount=" + commonFunction.removeNonNumericChar(txtPayment.Text) + ")" +
            "AND(docDetails.billNo = N'" + txtFishNo.Text.Trim().Replace("'", "''") + "')";
            DataSet ds = db.GetDataSet();
            db.Clear();

            if (!commonFunction.isDataSetEmpty(ds))
            {
                DataRow dr = ds.Tables[0].Rows[0];
                string msg = "قبلا يک فيش با اين شماره و همين مبلغ، در سند شماره " + dr["docNo"].ToString() + " به تاريخ ";
                msg += DateTimeManager.ChangeDate(Convert.ToInt64(dr["issueDate"].ToString())) + " ثبت شده است";
                msg += "\nآيا از  ثبت فيش با همين شماره مطمئن هستيد؟";
                // Only an explicit Yes continues; the dialog defaults to No.
                if (FarsiMSGBox.Show(msg, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the deposit. It validates, checks that allocation does not exceed the ledger debt,
        /// and enforces the electronic-ledger cutoff date. It then builds one balanced document:
        /// one debit to the bank account for the allocated total and one credit per loan row with a
        /// positive allocation. Loan rows, the per-document payment table and Form3 rows are
        /// updated, and the form is then reset or closed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;

            //------------------------------------------------
            long amt = 0;
            // amt is the footer's allocated total, not the typed payment; any unallocated excess
            // is handled separately below.
            if (dgv1.Rows.Count > 1)
            {
                amt = Convert.ToInt64(
                    commonFunction.removeNonNumericChar(
                    dgv1.Rows[dgv1.Rows.Count - 1].Cells[payAmount.Name].Value.ToString()
                    ));
            }

            // One row or fewer means only the footer or nothing, so there are no loans to reduce.
            if (dgv1.Rows.Count <= 1)
            {
                FarsiMSGBox.Show("وامی برای این فرد در لیست وام های تسویه نشده موجود نیست. شما نمی توانید کاهش بدهی  انجام دهید");
                return;
            }

            // Allocation may not exceed the ledger balance of the person's loan accounts, so the
            // accounts never end up in credit.
            decimal rdept = RemainedDept();
            if (rdept < amt)
            {
                FarsiMSGBox.Show("مبلغ وارد شده جهت کاهش بدهی باعث بستانکار شدن صورتحساب وام این فرد می شود .");
                return;
            }

            if (amt <= 0)
            {
                FarsiMSGBox.Show("وامی برای این عضو موجود نیست. عملیات قابل انجام نیست .");
                return;
            }

            //بررسی وضعیت تسویه هر وام وغيره
            int pCount = 0;
            long totalPayment = 0;
            // Recounts the rows with a positive allocation and their sum. pCount later sizes the
            // document rows, and totalPayment is compared with the receipt amount.
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                if (r.Index == dgv1.Rows.Count - 1)
                    continue;
                long rremain =
                    Convert.ToInt64(
                    commonFunction.removeNonNumericChar(
                    r.Cells[payAmount.Name].Value.ToString()));
                if (rremain > 0)
                {
                    pCount++;
                    totalPayment += rremain;
                }
            }

            long p = 0;
            long.TryParse(commonFunction.removeNonNumericChar(txtPayment.Text), out p);
            // Example: receipt 2,000,000 with 1,800,000 allocated asks for confirmation. After the
            // save, a capital-increase form opens for the 200,000 difference.
            if (p > totalPayment)
            {
                if (FarsiMSGBox.Show("مبلغ فیش وارد شده از مانده بدهی فرد بیشتر است. " + "\n" +
                    "در صورتی که مبلغ وارد شده صحیح می باشد شما بایستی مبلغ مابه تفاوت " +
                    commonFunction.getFarsiText(commonFunction.changeToCurencyText((p - totalPayment).ToString())) + " ریال " +
                    "\n" + " را با استفاده از منوی افزایش سپرده به سپرده فرد بیفزایید." +
                    "\n" + "\n" + "آیا از انجام عملیات مطمئن هستید؟        ",
                    "هشدار", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.No)
                    return;
            }

            common.DBAccess dbDaftarElectronicSetting = commonFunction.getDB("DaftarElectronicSetting");
            var setting = new DaftarElectronicSettingModel();
            var result = setting.GetDaftarElectronicSetting(dbDaftarElectronicSetting, AccountingVariables.FiscalYearId);
            dbDaftarElectronicSetting.DisConnect();

            // A ToDate of 0 means no electronic ledger has been sent; otherwise the deposit date
            // must be strictly later than the last sent date.
            if (result.ToDate > 0)
            {
                var valueDate = faDate1.GetDateLong();
                if (valueDate <= result.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + System.DateTimeManager.ChangeDate(result.ToDate) + " می باشد" + Environment.NewLine + "تاریخ واریز نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return;
                }
            }

            //------------------------------------------------

            AccountingEngin.DocWorker DW = new AccountingEngin.DocWorker();

            if (DW.db == null)
                DW.db = commonFunction.getDB();

            //به ازای هر گرفتن رديف تفصیل سند
            AccountingEngin.docClass doc = new AccountingEngin.docClass();
            // The attachment text carries the receipt number and is reused as the description of
            // the debit row's detail.
            doc.attachment = "فيش شماره " + txtFishNo.Text;
            // Debit and credit totals are both the allocated amount. The credit rows below add up
            // to the same value because they are the per-row allocations that produced the footer.
            doc.debtorSum = amt;
            doc.creditorSum = doc.debtorSum;
            doc.docId = -1;
            doc.orgId = AppSetting.LoanCenterID;
            doc.docNo = DW.getProperDocNo(doc.orgId,
                AccountingEngin.AccountingVariables.FiscalYearId);

            if (amt > 0)
            {
                doc.docType = AccountingEngin.AccountingVariables.DocType_DecreaseLoanDebt;
                doc.title = AccountingEngin.AccountingVariables.DocTitle_DecreaseLoanDebt;
                // Adds one slot for the debit row. Example: two loans receiving money give pCount
                // 2 then 3, one debit row plus two credit rows.
                pCount++;
            }
            if (chkVoras.Checked)
                doc.title += " " + CurrentHeir.firstName + " " + CurrentHeir.lastName;
            else
                doc.title += " " + CurrentMember.firstName + " " + CurrentMember.lastName;

            doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = faDate1.GetDateLong();
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;

            //به ازای هر گرفتن رديف تفصیل سند
            int index = 0;
            doc.docRows = new AccountingEngin.docRowClass[pCount];
            // The combo index selects the matching entry of the parallel accounts array.
            long AccIdDebtor = accounts[cmbBankAccounts.SelectedIndex].accountId;

            //بدهکارسند
            doc.docRows[index] = DW.createDocRow(doc.orgId, AccIdDebtor,
                    true/*.debtor*/, doc.debtorSum, doc.issueDate,
                    1, null, "");
            //---------رديف تفصيل سند----------------------
            DW.AttachDetail(doc.docRows[index], doc.attachment,
                doc.docRows[index].isDebtor, doc.debtorSum, txtFishNo.Text.Trim());

            // index now points at the first credit row; each credit row gets index + 1 as its row
            // number, so numbering continues from the debit row's 1.
            index++;

            //بستانکار سند
            Common.Form3Manager f3Manager = new Common.Form3Manager();
            // Read here even when the heir checkbox is off; the value is passed to every Form3
            // call below.
            int selectedHeirRow = (int)cmbVoras.SelectedItem.ID;
            long personelCode = -1;
            if (chkVoras.Checked)
                personelCode = CurrentHeir.ParentPersonnelCode;
            else
                personelCode = CurrentMember.PersonCode;

            if (amt > 0)
            {
                //for update vam table status
                common.DBAccess dbVam = commonFunction.getDB("Vams");
                // One connection is kept open for the loan updates, the account lookups and
                // creation, and the ManuallyPaymentLoanRemain inserts, and is closed after those
                // inserts.
                dbVam.KeepConnection = true;
                // Aggregates per deduction code: the remaining balance after this payment, total
                // loan amount and installment amount. It drives the Form3 changes once the
                // document is saved.
                var codeRemainList = new List<CodeRemainClass>();

                foreach (DataGridViewRow r in dgv1.Rows)
                {
                    if (r.Index == dgv1.Rows.Count - 1)
                        continue;
                    long remained = Convert.ToInt64(
                        commonFunction.removeNonNumericChar(
                        r.Cells[remain.Name].Value.ToString()));
                    long payamt = Convert.ToInt64(
                        commonFunction.removeNonNumericChar(
                        r.Cells[payAmount.Name].Value.ToString()));
                    int ghestCode = Convert.ToInt32(
                        commonFunction.removeNonNumericChar(
                        r.Cells[GhestCode.Name].Value.ToString()));
                    // Rows with no allocation are left untouched: no loan update, no Form3 entry
                    // and no document row.
                    if (payamt > 0)
                    {
                        //Update vam table remain amount
                        dbVam.ResetFieldCount();
                        dbVam.SetTableName("Vams");
                        dbVam.AddLong("RemainAmount",
                            remained - payamt);
                        // A payment equal to the remaining balance closes the loan: its state
                        // becomes PaidOf and the deposit date is stored as FinishDate.
                        if (payamt == remained)
                        {
                            dbVam.AddInteger("LoanState",
                                (int)LoanState.PaidOf);
                            dbVam.AddLong("FinishDate", faDate1.GetDateLong());
                        }
                        dbVam.SetCondition("id=" + r.Cells[VamId.Name].Value.ToString());
                        dbVam.Update();
                        //--------

                        //--------
                        int findex = -1;
                        bool isFound = false;
                        // Linear search for an entry with the same deduction code. findex ends on
                        // the matching position when found.
                        foreach (CodeRemainClass item in codeRemainList)
                        {
                            findex++;
                            if (item.code == Convert.ToInt64(r.Cells[GhestCode.Name].Value.ToString()))
                            {
                                isFound = true;
                                break;
                            }
                        }
                        if (isFound)
                        {
                            codeRemainList[findex].remain +=
                            remained - payamt;

                            codeRemainList[findex].all +=
                            Convert.ToInt64(
                            commonFunction.removeNonNumericChar(
                            r.Cells[amount.Name].Value.ToString()));

                            codeRemainList[findex].ghest +=
                            Convert.ToInt64(
                            commonFunction.removeNonNumericChar(
                            r.Cells[ghestAmount.Name].Value.ToString()));

                            // For a repeated code, remain, all and ghest are summed, but vamNo is
                            // overwritten, so the last row with that code wins.
                            codeRemainList[findex].vamNo =
                            Convert.ToInt64(
                            commonFunction.removeNonNumericChar(
                            r.Cells[vamNo.Name].Value.ToString()));
                        }
                        else
                        {
                            CodeRemainClass item = new CodeRemainClass();

                            item.code = Convert.ToInt64(r.Cells[GhestCode.Name].Value.ToString());

                            item.all =
                            Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[amount.Name].Value.ToString()));

                            item.ghest =
                            Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[ghestAmount.Name].Value.ToString()));

                            item.remain = remained - payamt;

                            item.vamNo = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[vamNo.Name].Value.ToString()));
                            codeRemainList.Add(item);
                        }
                        //--------

                        //سطر بستانکار سند
                        long personCode = 0;
                        long memberId = 0;
                        long heirId = 0;
                        int heirRow = 0;
                        string persoName = "";
                        long regionId = 0;
                        long AccIdCreditor = 0;
                        // The credit side is booked to the person's own account whose KasrCode
                        // equals the row's deduction code. When several match, the last one in the
                        // array is used.
                        if (chkVoras.Checked)
                        {
                            personCode = CurrentHeir.ParentPersonnelCode;
                            memberId = 0;
                            heirId = CurrentHeir.HeirId;
                            heirRow = CurrentHeir.HeirRow;
                            persoName = CurrentHeir.firstName + " " + CurrentHeir.lastName;
                            regionId = CurrentHeir.regionId;

                            for (int j = 0; j < CurrentHeir.Accounts.Length; j++)
                            {
                                if (CurrentHeir.Accounts[j].KasrCode == ghestCode)
                                    AccIdCreditor = CurrentHeir.Accounts[j].AccountID;
                            }
                        }
                        else
                        {
                            personCode = CurrentMember.PersonCode;
                            memberId = CurrentMember.MemberId;
                            heirId = 0;
                            heirRow = 0;
                            persoName = CurrentMember.firstName + " " + CurrentMember.lastName;
                            regionId = CurrentMember.regionId;

                            for (int j = 0; j < CurrentMember.Accounts.Length; j++)
                            {
                                if (CurrentMember.Accounts[j].KasrCode == ghestCode)
                                    AccIdCreditor = CurrentMember.Accounts[j].AccountID;
                            }
                        }

                        long accid = 0;
                        // Without a matching account, one is created from the KossooratCodes row
                        // for that code, whose region replaces the person's region. If no code row
                        // exists, AccIdCreditor stays 0.
                        if (AccIdCreditor <= 0)
                        {
                            dbVam.RemoveCondition();
                            dbVam.ResetFieldCount();
                            dbVam.SelectSql = "select * from KossooratCodes where code=" + ghestCode.ToString();
                            DataSet ds1 = dbVam.GetDataSet();
                            if (!common.commonFunction.isDataSetEmpty(ds1))
                            {
                                regionId = long.Parse(ds1.Tables[0].Rows[0]["regionid"].ToString());
                                AccIdCreditor = Common.LoanManager.CreateMemberAccount(
                                    personCode,
                                    memberId,
                                    heirId, heirRow,
                                    ghestCode, persoName, regionId, "VamAccount", dbVam, ref accid, true);
                            }
                        }

                        // Each credit row carries that loan's allocation, so the credits together
                        // equal doc.debtorSum.
                        doc.docRows[index] = DW.createDocRow(doc.orgId, AccIdCreditor,
                            false, payamt, doc.issueDate,
                                index + 1, null, "");

                        //---------

                        index++;
                    }
                }

                //ثبت سند نرم افزار
                doc = DW.SaveDoc(doc);
                //-----------

                //Save Manual Payment Remain
                foreach (DataGridViewRow r in dgv1.Rows)
                {
                    if (r.Index == dgv1.Rows.Count - 1)
                        continue;
                    long payamt = Convert.ToInt64(
                        commonFunction.removeNonNumericChar(
                        r.Cells[payAmount.Name].Value.ToString()));
                    if (payamt > 0)
                    {
                        // One ManuallyPaymentLoanRemain row per paid loan links the saved document
                        // id to the loan and the amount taken from it.
                        dbVam.ResetFieldCount();
                        dbVam.SetTableName("ManuallyPaymentLoanRemain");
                        dbVam.AddLong("DocId", doc.docId);
                        dbVam.AddLong("VamId", Convert.ToInt64(r.Cells[VamId.Name].Value.ToString()));
                        dbVam.AddLong("Amount", payamt);
                        dbVam.Insert();
                    }
                }
                //----------
                dbVam.DisConnect();
                dbVam.Clear();

                //DO Change In Form3 
                foreach (CodeRemainClass item in codeRemainList)
                {
                    // A code whose loans are now fully paid has its Form3 row deleted and a Delete
                    // action recorded against this document.
                    if (item.remain == 0)
                    {
                        f3Manager.DeleteForm3(personelCode, selectedHeirRow, item.code, false);
                        f3Manager.CreateNewRow(personelCode, item.code, Form3ActionType.Delete, -1, -1, -1, selectedHeirRow, -1, AppSetting.CurentMonth, Form3Operations.ManualPayMent, doc.docId);
                    }
                    else
                    {
                        // For a partial payment, an existing row created with the Create action
                        // keeps that action; anything else is recorded as Edit. The old row is
                        // then replaced with the new remaining, total and installment figures.
                        var a = Form3ActionType.Edit;
                        var form3 = f3Manager.GetForm3Row(personelCode, selectedHeirRow, item.code);
                        if (form3 != null)
                            if (form3.Action == Form3ActionType.Create)
                                a = Form3ActionType.Create;

                        f3Manager.DeleteForm3(personelCode, selectedHeirRow, item.code, false);

                        f3Manager.CreateNewRow(personelCode, item.code, a, item.ghest, item.all,
                            item.remain, selectedHeirRow, item.vamNo, AppSetting.CurentMonth, Form3Operations.ManualPayMent,
                            doc.docId);
                    }
                }
            }

            // The event log entry is written whether or not any loan row was paid.
            EventsLogManager.SaveEvent(
                new EventsLogClass("صندوق",
                    "واريز به حساب صندوق" + person.SelectedItem.Title,
                    Convert.ToInt64(person.SelectedItem.Code),
                    0,
                    EventLogOperation.Insert
                ));

            FarsiMSGBox.Show("عمليات با موفقيت انجام شد");
            // Clearing the amount re-runs CalculateAmounts through TextChanged before the grid is
            // reloaded.
            txtPayment.Text = "0";
            txtFishNo.Text = "";
            cmbGoal.SelectedIndex = 0;
            // When mustBeClose is set, the form closes instead of reloading the person's loans.
            if (mustBeClose)
            {
                winState = vars.NEXT_STATE;
                Close();
            }
            else
            {
                LoadData();
            }
            // Runs after reset or close; the excess is passed to the capital-increase form
            // together with the parent personnel code for heirs.
            if (p > totalPayment)
            {
                var fim = new LoanAndShare.frmIncreaseMemberCapital(personelCode.ToString(), (p - totalPayment));
                fim.Show(_dockPanel);
            }
        }

        /// <summary>
        /// Total ledger balance, debits minus credits, of the person's accounts for the deduction
        /// codes listed in the grid. Each loan row looks up its account by person code, heir row
        /// and code. Returns 0 while the guard is set or when no person or heir is chosen.
        /// </summary>
        private decimal RemainedDept()
        {
            if (isFirstTime2)
                return 0;

            if (person.SelectedItem.ID <= 0)
                return 0;

            int heirRow = 0;
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                    return 0;
                heirRow = (int)cmbVoras.SelectedItem.ID;
            }

            decimal ret = 0;

            AccountingEngin.AccountClass acc = null;
            DBAccess db = commonFunction.getDB();
            // Rows sharing a deduction code resolve to the same account, and each such row adds
            // that account's balance again.
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                if (r.Index == dgv1.Rows.Count - 1)
                    continue;
                int ghestCode = Convert.ToInt32(
                    commonFunction.removeNonNumericChar(
                    r.Cells[GhestCode.Name].Value.ToString()));

                // The account id comes from the person, heir row and code, then the account object
                // is read on a separate connection.
                acc = AccountingEngin.Accounts.getAccountById(
                    db,
                    AccountingEngin.Accounts.getPersonAccountId(
                         Convert.ToInt64(person.SelectedItem.Code),
                         heirRow,
                         commonFunction.getDB(), ghestCode));

                if (acc != null)
                {
                    // Remembers the last account found in the shared field.
                    accountId = acc.accountId;

                    AccountingEngin.BookRowClass[] br =
                        new DocWorker().getFullBookRows(acc);
                    // A null book-row result ends the scan and returns the sum gathered so far.
                    if (br == null) return ret;
                    foreach (BookRowClass brr in br)
                        ret += brr.debtor - brr.creditor;
                }
            }
            db.Clear();
            return ret;
        }

        /// <summary>
        /// The heir search box is usable only while the heir checkbox is ticked.
        /// </summary>
        private void RepeallMembership_Load(object sender, EventArgs e)
        {
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reformats the amount as currency and reallocates. Exceptions from the reallocation are
        /// swallowed so that typing never shows an error.
        /// </summary>
        private void txtPayment_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency((TextBox)sender);
            try
            {
                if (!DoNotRuntxtPayment_TextChanged)
                    CalculateAmounts();
            }
            catch
            { }
        }

        /// <summary>
        /// With the heir checkbox on, the heir list is rebuilt under the guard so that the
        /// automatic selection of a single heir does not trigger a load midway. The grid is then
        /// loaded once.
        /// </summary>
        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (chkVoras.Checked)
            {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadData();
        }

        /// <summary>
        /// Releases the database object held by the person search box.
        /// </summary>
        private void frmSaveManualPayments_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }

        /// <summary>
        /// The grid is read-only, so the check column is toggled by hand here. Header clicks (row
        /// -1) and the footer row are ignored.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            if (e.ColumnIndex == IsChecked.Index)
            {
                var r = dgv1.Rows[e.RowIndex];
                if (r.Index == dgv1.Rows.Count - 1)
                    return;
                // Flipping a tick reallocates immediately, e.g. unticking the first loan moves its
                // share to the next ticked row.
                r.Cells[IsChecked.Name].Value = !((bool)r.Cells[IsChecked.Name].Value);
                CalculateAmounts();
            }
        }

        /// <summary>
        /// Switching between member and heir mode clears both selections and reloads the person
        /// list for the new mode. The guard stops loads from running midway.
        /// </summary>
        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            isFirstTime2 = true;

            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();

            isFirstTime2 = false;
            // Runs after the guard is cleared. With no heir selected in heir mode, LoadData
            // returns without touching the grid.
            LoadData();
        }

        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// KeyPreview is on, so form-wide key handling is passed to the shared handler before the
        /// controls see the keys.
        /// </summary>
        private void frmSaveManualPayments_KeyDown(object sender, KeyEventArgs e)
        {
            string key = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender as Control, e);
        }

        /// <summary>
        /// Ticks every loan row for any goal except index 1, then reallocates. Errors while
        /// touching the cells, e.g. on an empty grid, are ignored.
        /// </summary>
        private void cmbGoal_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow r in dgv1.Rows)
                {
                    if (r.Index == dgv1.Rows.Count - 1)
                        continue;

                    r.Cells[IsChecked.Name].Value = cmbGoal.SelectedIndex != 1;
                }
            }
            catch
            {
            }
            CalculateAmounts();
        }

        /// <summary>
        /// Handler for a button that the designer hides by default. It converts account codes at
        /// three levels: general, middle and detail, using the source and destination codes typed
        /// in the hidden text boxes. For each level with a destination code above zero, the
        /// converted accounts are loaded first.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DBAccess dbc = commonFunction.getDB("accounts");
            dbc.KeepConnection = true;

            CovertAccountEngin test = new CovertAccountEngin();
            // Each text box must hold a number; they default to "0", and long.Parse throws on
            // anything non-numeric.
            var rr = test.GetConvertedAccounts_General(long.Parse(txtsourceaccountcodeKol.Text), long.Parse(txtdestinationaccountcodeKol.Text));
            if (long.Parse(txtdestinationaccountcodeKol.Text) > 0)
            {
                foreach (var test1 in rr)
                    test1.LoadData(dbc);

            }
            var mm = test.GetConvertedAccounts_Middle(long.Parse(txtsourceaccountcodemoein.Text), long.Parse(txtdestinatinaccountcodemoein.Text));
            if (long.Parse(txtdestinatinaccountcodemoein.Text) > 0)
            {
                foreach (var test2 in mm)
                    test2.LoadData(dbc);

            }
            var hh = test.GetConvertedAccounts_Formal(long.Parse(txtsourceaccountcodeTafsil.Text), long.Parse(txtdestinatinaccountcodeTafsil.Text));
            if (long.Parse(txtdestinatinaccountcodeTafsil.Text) > 0)
            {
                foreach (var test3 in hh)
                    test3.LoadData(dbc);
            }

            var pldtbhomepage = new ConvertAccountClass();
            // Only one conversion runs, the most detailed level with a destination above zero:
            // detail before middle before general. With all three at zero, a message is shown
            // instead.
            if (long.Parse(txtdestinatinaccountcodeTafsil.Text) > 0)
                test.StartConvert_Formal(dbc, hh);
            else if (long.Parse(txtdestinatinaccountcodemoein.Text) > 0)
                test.StartConvert_Middle(dbc, mm);
            else if (long.Parse(txtdestinationaccountcodeKol.Text) > 0)
                test.StartConvert_General(dbc, rr);
            else
                FarsiMSGBox.Show("ابتدا کد حسابی را وارد کنید");

            dbc.Clear();
            dbc.DisConnect();
        }
    }
}
