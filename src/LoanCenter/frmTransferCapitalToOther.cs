/*
 * Moves deposit balances from one fund member or heir (the source) to another person or heir (the
 * recipient), posts a balanced accounting document for the move, and rewrites the payroll
 * deduction (Form3) rows of both sides. The source is picked in person, plus an heir in cmbVoras
 * when chkVoras is ticked. LoadData then fills dgv1 with every non-IsGhest account that has a
 * positive creditor balance, and the user types an amount per row. The recipient is picked in
 * DebtorPerson, plus cmbVoras2 when chkVoras2 is ticked, and is held in OtherPerson or OtherHeir;
 * its deduction codes feed cmbKasrCode. btnOk_Click validates first, then creates a recipient
 * Member row, Heir data or account if missing, saves the document, and writes the Form3 rows last
 * because they need the saved docId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LoanCenter {
    public partial class frmTransferCapitalToOther : WeifenLuo.WinFormsUI.Docking.DockContent {
        #region UI Component
        /// <summary>
        /// While true, LoadData returns at once. It starts true so nothing loads during
        /// InitializeComponent, and the handlers set it around rebuilding the source lists so a
        /// half-filled selection is never looked up.
        /// </summary>
        private bool isFirstTime2 = true;
        private bool isFirstTime22 = true;
        #endregion

        /// <summary>
        /// Source member loaded by LoadData when chkVoras is unticked, and null in heir mode.
        /// btnOk_Click reads its names, PersonCode and MemberId, so it must match the current grid.
        /// </summary>
        Common.MemberClass CurrentMember = null;
        /// <summary>
        /// Source heir loaded by LoadData when chkVoras is ticked, and null in member mode. Its
        /// Accounts drive the grid, and its ParentPersonnelCode, HeirRow and HeirId key the source
        /// Form3 rows.
        /// </summary>
        Common.HeirClass CurrentHeir = null;

        /// <summary>
        /// Recipient in member mode, set by DebtorPerson_ItemSelected. It is either an existing
        /// member or a non-member person record; a MemberId of zero or less makes btnOk_Click
        /// insert a Member row first.
        /// </summary>
        Common.MemberClass OtherPerson = null;
        /// <summary>
        /// Recipient in heir mode, set by cmbVoras2_ItemSelected. When its Accounts is null,
        /// btnOk_Click writes the heir's deduction data with CreateHeir and reloads it before
        /// posting.
        /// </summary>
        Common.HeirClass OtherHeir = null;

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public frmTransferCapitalToOther(string personCode) {
            // The date is set before isFirstTime2 is cleared, and both search boxes are filled
            // afterwards, so a load triggered by the preselected code sees a ready form.
            InitializeComponent();
            faDate1.SetDate(System.DateTimeManager.GetNowDateLong());
            isFirstTime2 = false;
            FillPersonCombo();
            FillPersonCombo2();
            // A null or blank personCode opens the form with no source chosen; any other value
            // preselects that source in the person search box.
            if (personCode != null) {
                if (!personCode.Trim().Equals("")) {
                    person.SelectedCode = personCode;
                }
            }
        }
        /// <summary>
        /// تابع پر کردن جستجوگر نام اعضا
        /// </summary>
        private void FillPersonCombo() {
            // In heir mode the member setting is replaced whole by the has-heir setting, so the
            // baseCondition below applies only in member mode.
            common.SearchFormItems searchForm = Common.CF.GetMemberSearchSetting();
            if (chkVoras.Checked) {
                searchForm = Common.CF.GetAllPersonsHasHeirSearchSetting();
            } else {
                // Restricts the list to personnel codes that have a row in the Member table.
                searchForm.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            }
            person.FillFromDb(common.commonFunction.getDB(), searchForm);
        }
        /// <summary>
        /// نمایش ورثه بگیر های فرد انتخاب شده
        /// </summary>
        private void ShowVoras() {
            // The list is cleared and its selection reset before the mode check, so in member mode
            // the heir list stays empty.
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;
            if (!chkVoras.Checked)
                return;
            common.DBAccess db = common.commonFunction.getDB("Heir");
            // Single quotes in the code are doubled and the value is sent as an N'' Unicode
            // literal inside the SQL condition.
            string condition = "(ParentPersonnelCode=N'" + person.SelectedItem.Code.Replace("'", "''") + "')";
            db.SetCondition(condition);
            System.Data.DataSet ds = db.GetDataSet();
            db.Clear();
            if (common.commonFunction.isDataSetEmpty(ds))
                return;
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows) {
                // Each heir's item ID and code are its HeirRow, and its text reads
                // "[Relation]FirstName LastName". LoadData later treats the selected ID as the
                // heir row.
                cmbVoras.AddItem(
                    Convert.ToInt32(dr["HeirRow"].ToString()),
                    "[" + dr["Relation"].ToString() + "]" + dr["FirstName"].ToString() + " " + dr["LastName"].ToString(),
                    dr["HeirRow"].ToString());
            }
            // When the parent has exactly one heir it is selected automatically; a single heir
            // with HeirRow 2 gives SelectedValue 2.
            if (cmbVoras.Items.Rows.Count == 1) {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }
        /// <summary>
        /// تابع پر کردن جستجوگر نام اعضا
        /// </summary>
        private void FillPersonCombo2() {
            // Same shape as FillPersonCombo but for the recipient box: it starts from the
            // all-persons setting, switches wholly to the has-heir setting in heir mode, and
            // otherwise adds the Member condition.
            common.SearchFormItems searchForm = Common.CF.GetAllPersonsSearchSetting();
            if (chkVoras2.Checked) { 
                searchForm = Common.CF.GetAllPersonsHasHeirSearchSetting(); 
            } else {
                searchForm.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            }
            DebtorPerson.FillFromDb(common.commonFunction.getDB(), searchForm);
        }
        /// <summary>
        /// نمایش ورثه بگیر های فرد انتخاب شده
        /// </summary>
        private void ShowVoras2() {
            // Recipient copy of ShowVoras. It fills cmbVoras2 from the Heir rows of the person
            // chosen in DebtorPerson and auto-selects the only heir when there is exactly one.
            cmbVoras2.Clear();
            cmbVoras2.SelectedValue = -1;
            if (!chkVoras2.Checked)
                return;
            common.DBAccess db = common.commonFunction.getDB("Heir");
            string condition = "(ParentPersonnelCode=N'" + DebtorPerson.SelectedItem.Code.Replace("'", "''") + "')";
            db.SetCondition(condition);
            System.Data.DataSet ds = db.GetDataSet();
            db.Clear();
            if (common.commonFunction.isDataSetEmpty(ds))
                return;
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows) {
                cmbVoras2.AddItem(
                    Convert.ToInt32(dr["HeirRow"].ToString()),
                    "[" + dr["Relation"].ToString() + "]" + dr["FirstName"].ToString() + " " + dr["LastName"].ToString(),
                    dr["HeirRow"].ToString());
            }
            if (cmbVoras2.Items.Rows.Count == 1) {
                cmbVoras2.SelectedValue = Convert.ToInt64(cmbVoras2.Items.Rows[0]["ID"].ToString());
            }
        }
        /// <summary>
        /// بارگذاری اطلاعات در جدول
        /// </summary>
        private void LoadData() {
            // Returns early here and at the ID checks below. Such returns happen before dgv1 and
            // txtCurrentCapital are touched, so the previous rows stay on screen; the grid is only
            // cleared further down.
            if (isFirstTime2)
                return;
            // Both source objects are reset first, so after any early return btnOk_Click cannot
            // use a source from an earlier selection.
            CurrentMember = null;
            CurrentHeir = null;
            if (person.SelectedItem.ID <= 0)
                return;
            Common.LoanManager loanManager = new Common.LoanManager();
            int heirRow = 0;
            // The OK button is enabled again on every load and disabled only in the case below,
            // when the chosen heir has no accounts.
            btnOK.Enabled = true;
            if (chkVoras.Checked) {
                if (cmbVoras.SelectedItem.ID <= 0)
                    return;
                heirRow = (int)cmbVoras.SelectedItem.ID;
                // The search item's Code is parsed as the parent personnel code, and the heir row
                // comes from cmbVoras.
                CurrentHeir = loanManager.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                // An heir with no accounts gets a warning and a disabled OK button. The loop below
                // then adds no rows, so the grid ends empty and the total is zero.
                if (CurrentHeir.Accounts.Length == 0) {
                    btnOK.Enabled = false;
                    common.FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                }
            } else
                CurrentMember = loanManager.GetMember(Convert.ToInt64(person.SelectedItem.Code));

            // One balance manager and one database connection serve every account lookup in the
            // loop, and the connection is released after it.
            AccountingEngin.BalanceManager balance = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess db = common.commonFunction.getDB();
            AccountingEngin.AccountBalanceClass r = null;
            long capital = 0;

            dgv1.Rows.Clear();
            if (chkVoras.Checked) {
                foreach (Common.HeirAccountsClass account in CurrentHeir.Accounts) {
                    // Accounts with IsGhest above zero are never listed, so they cannot be
                    // transferred.
                    if (account.IsGhest > 0) {
                        continue;
                    }
                    // Reads the account's balance for the current fiscal year. A null result
                    // counts as 0, and creditorRemain is truncated to a whole long.
                    r = balance.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                    long Amount = 0;
                    if (r != null)
                        Amount = (long)r.creditorRemain;
                    // Only a positive creditor balance makes a row. For example, balances of
                    // 500,000, 0 and 250,000 give two rows and a total of 750,000.
                    if (Amount <= 0) {
                        continue;
                    }
                    capital += Amount;
                    dgv1.Rows.Add();
                    DataGridViewRow CurrentRow = dgv1.Rows[dgv1.Rows.Count - 1];

                    // Row numbers start at 1 and follow grid order, so skipped accounts leave no
                    // gaps.
                    CurrentRow.Cells[RowIndex.Name].Value = CurrentRow.Index + 1;
                    // The current amount is stored as formatted currency text. IsDataEntryValid
                    // and the Form3 step strip non-digits from it before parsing it back.
                    CurrentRow.Cells[OldSepordehAmount.Name].Value = common.commonFunction.changeToCurencyText(Amount.ToString());
                    // The transfer amount starts at 0, and the pink background marks the only
                    // column the user may edit.
                    CurrentRow.Cells[TransferSepordehAmount.Name].Value = 0;
                    CurrentRow.Cells[TransferSepordehAmount.Name].Style.BackColor = System.Drawing.Color.LightPink;
                    CurrentRow.Cells[KasrCode.Name].Value = account.KasrCode;

                    // These hidden cells carry the account IDs that btnOk_Click needs for the
                    // debit rows.
                    CurrentRow.Cells[AccountId.Name].Value = account.AccountID;
                    CurrentRow.Cells[KossooratCodeID.Name].Value = account.KossoratCodeID;
                    CurrentRow.Cells[ParentAccountID.Name].Value = account.ParentAccountID;
                }
            } else {
                // Same row building as the heir branch, but over the member's Accounts.
                foreach (Common.MemberAccountsClass account in CurrentMember.Accounts) {
                    if (account.IsGhest > 0) {
                        continue;
                    }

                    r = balance.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                    long Amount = 0;
                    if (r != null)
                        Amount = (long)r.creditorRemain;
                    if (Amount <= 0) {
                        continue;
                    }
                    capital += Amount;
                    dgv1.Rows.Add();
                    DataGridViewRow CurrentRow = dgv1.Rows[dgv1.Rows.Count - 1];

                    CurrentRow.Cells[RowIndex.Name].Value = CurrentRow.Index + 1;
                    CurrentRow.Cells[OldSepordehAmount.Name].Value = common.commonFunction.changeToCurencyText(Amount.ToString());
                    CurrentRow.Cells[TransferSepordehAmount.Name].Value = 0;
                    CurrentRow.Cells[TransferSepordehAmount.Name].Style.BackColor = System.Drawing.Color.LightPink;
                    CurrentRow.Cells[KasrCode.Name].Value = account.KasrCode;

                    CurrentRow.Cells[AccountId.Name].Value = account.AccountID;
                    CurrentRow.Cells[KossooratCodeID.Name].Value = account.KossoratCodeID;
                    CurrentRow.Cells[ParentAccountID.Name].Value = account.ParentAccountID;
                }
            }
            db.Clear();

            // Shows the sum of all listed balances, not the amounts chosen for transfer.
            txtCurrentCapital.Value = capital;
        }
        /// <summary>
        /// باز گذاری لیست کد های کسر سهام عضو در سیستم حقوق و دستمزد
        /// </summary>
        private void LoadPareSahamCodes() {
            // Cleared first, so when no recipient is loaded the list stays empty, SelectedIndex is
            // -1, and validation refuses to post.
            cmbKasrCode.Items.Clear();
            List<long> values = null;
            if (OtherHeir == null && OtherPerson == null)
                return;
            // The codes come from the recipient's region, taken from the heir in heir mode and
            // from the person otherwise.
            if (chkVoras2.Checked) {
                values = Common.CF.GetPareSahamCodes(OtherHeir.regionId);
            } else {
                values = Common.CF.GetPareSahamCodes(OtherPerson.regionId);
            }
            if (values != null) {
                foreach (long value in values) {
                    // Codes are stored as text, and btnOk_Click parses cmbKasrCode.Text back with
                    // int.Parse and long.Parse.
                    cmbKasrCode.Items.Add(value.ToString());
                }
            }
            // A single available code is selected automatically.
            if (cmbKasrCode.Items.Count == 1)
                cmbKasrCode.SelectedIndex = 0;
        }
        /// <summary>
        /// بررسی معتبر بودن اطلاعات وارد شده
        /// </summary>
        private bool IsDataEntryValid() {
            // The checks run in a fixed order and stop at the first failure. Each shows a message
            // and, where there is a field, focuses it. Fiscal-year and date checks come first,
            // then the source, the amounts, the recipient and the code, and the agreement box
            // last.
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId)) {
                common.FarsiMSGBox.Show("سال مالی بسته شده است");
                return false;
            }
            if (!faDate1.IsValidDate()) {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId)) {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }

            //بررسی تاریخ انتقال نسبت به دفتر الکترونیک دارایی
            common.DBAccess db = common.commonFunction.getDB("DaftarElectronicSetting");
            Models.DaftarElectronicSettingModel DBModel = new Models.DaftarElectronicSettingModel();
            Models.DaftarElectronicSettingModel.Item item = DBModel.GetDaftarElectronicSetting(db, AccountingEngin.AccountingVariables.FiscalYearId);
            db.DisConnect();

            // A ToDate above zero means an electronic ledger cutoff is set. The transfer date must
            // be strictly later, so a date equal to ToDate is refused.
            if (item.ToDate > 0) {
                long date = faDate1.GetDateLong();
                if (date <= item.ToDate) {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + System.DateTimeManager.ChangeDate(item.ToDate) + " می باشد" + Environment.NewLine + "تاریخ انتقال نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }

            if (person.SelectedItem.ID <= 0) {
                person.Focus();
                common.FarsiMSGBox.Show("شخص انتقال دهنده سپرده به درستی انتخاب نشده است");
                return false;
            }
            if (chkVoras.Checked) {
                if (cmbVoras.SelectedItem.ID <= 0) {
                    cmbVoras.Focus();
                    common.FarsiMSGBox.Show("ورثه بگير انتقال دهنده سپرده به درستی انتخاب نشده است");
                    return false;
                }
            }

            // Sums the positive transfer amounts. Text that fails TryParse counts as 0, so a grid
            // with nothing entered, or no rows at all, is refused below.
            long KasrAmount = 0;
            foreach (DataGridViewRow r in dgv1.Rows) {
                long tmpAmount = 0;
                long.TryParse(r.Cells[TransferSepordehAmount.Name].Value.ToString(), out tmpAmount);
                if (tmpAmount <= 0)
                    continue;                
                KasrAmount += tmpAmount;
            }
            if (KasrAmount <= 0) {
                common.FarsiMSGBox.Show("سپرده اي براي انتقال وجود ندارد");
                return false;
            }

            //بررسی مبلغ انتقالی نسبیت به مبالغ فعلی سپرده بر حسب کد کسر مربوطه
            foreach (DataGridViewRow r in dgv1.Rows) {
                long tmpAmount = 0;
                long.TryParse(r.Cells[TransferSepordehAmount.Name].Value.ToString(), out tmpAmount);
                if (tmpAmount <= 0)
                    continue;
                long tmpOrgAmount = 0;
                long.TryParse(common.commonFunction.removeNonNumericChar(r.Cells[OldSepordehAmount.Name].Value.ToString()), out tmpOrgAmount);
                if (tmpOrgAmount < tmpAmount) {
                    common.FarsiMSGBox.Show("مبلغ انتقالی برای کد کسر " + r.Cells[KasrCode.Name].Value.ToString() + " بیشتر از مبلغ فعلی برای این کد کسر می باشد.");
                    return false;
                }
            }

            // The recipient is checked only after the amounts, so a wrong amount is reported even
            // before a recipient is chosen.
            if (DebtorPerson.SelectedItem.ID <= 0) {
                DebtorPerson.Focus();
                common.FarsiMSGBox.Show("شخص گيرنده سپرده، انتخاب نشده است");
                return false;
            }

            if (chkVoras2.Checked) {
                if (cmbVoras2.SelectedItem.ID <= 0) {
                    cmbVoras2.Focus();
                    common.FarsiMSGBox.Show("ورثه بگير گيرنده سپرده، انتخاب نشده است");
                    return false;
                }
            }

            // The recipient needs a payroll deduction code; both the new account and the
            // recipient's Form3 row are keyed by it.
            if (cmbKasrCode.SelectedIndex == -1) {
                cmbKasrCode.Focus();
                common.FarsiMSGBox.Show("کد کسر در سیستم حقوق برای گیرنده سپرده انتخاب نشده است");
                return false;
            }

            //بررسی موافقت به دریافت سپرده
            if (!checkBox1.Checked) {
                checkBox1.Focus();
                common.FarsiMSGBox.Show("موافقت خود را با انتقال سپرده اعلام نمائيد");
                return false;
            }

            return true;
        }
        /// <summary>
        /// ایجاد ردیف جدید در جدول عضویت در صندوق
        /// </summary>
        private void CreateMember() {
            // Inserts a Member row so that a non-member recipient becomes a member. Start and
            // share dates are the transfer date, the deduction code is the chosen one, the share
            // is the minimum share amount, both account IDs are 0, and SuspendState is 1.
            // btnOk_Click reloads the member afterwards to get the new MemberId.
            RegionClass region = Regions.GetRegionById(OtherPerson.regionId);
            common.DBAccess db = common.commonFunction.getDB("Member");
            // Condition and field list are reset, so the insert carries only the fields added
            // below.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.SetTableName("Member");

            db.AddLong("PersonelCode", OtherPerson.PersonCode);
            db.AddString("RequestNum", "انتقال سپرده");
            db.AddDecimal("ShredShareAmount", Member.ShredShareAmountMin);
            db.AddLong("MembershipStartDate", faDate1.GetDateLong());
            db.AddLong("DeductionsCodeID", Convert.ToInt64(cmbKasrCode.Text));
            db.AddLong("ShredShareDate", faDate1.GetDateLong());
            db.AddLong("creditorAcountID", 0);
            db.AddLong("DebtorAcountID", 0);
            db.AddInteger("SuspendState", 1);
            db.AddInteger("SuspendOrder", 0);
            db.Insert();
            db.Clear();
        }

        /// <summary>
        /// نوشتن کد کسر در جدول ورثه بگیر
        /// </summary>
        private void CreateHeir() {
            // The heir already has a row in the Heir table, since it was picked from there. This
            // updates that row by HeirId with the chosen deduction code, dates, minimum share and
            // zero account IDs, rather than inserting a new one.
            RegionClass region = Regions.GetRegionById(OtherHeir.regionId);
            common.DBAccess db = common.commonFunction.getDB("accounts");
            db.RemoveCondition();
            db.ResetFieldCount();
            db.SetTableName("Heir");

            db.AddDecimal("ShredShareAmount", Member.ShredShareAmountMin);
            db.AddLong("MembershipStartDate", faDate1.GetDateLong());
            db.AddLong("DeductionsCodeID", Convert.ToInt64(cmbKasrCode.Text));
            db.AddLong("ShredShareDate", faDate1.GetDateLong());
            db.AddLong("CreditorACID", 0);
            db.AddLong("DebtorACID", 0);
            db.AddInteger("SuspendState", 1);
            db.AddInteger("SuspendOrder", 0);
            // Limits the update to the selected heir's row.
            db.SetCondition("ID=" + OtherHeir.HeirId.ToString());
            db.Update();
            db.Clear();
        }
        #region UI Event

        private void btnOk_Click(object sender, EventArgs e) {
            // Nothing is written unless every check in IsDataEntryValid passes.
            if (!IsDataEntryValid())
                return;
            // The document worker gets a default connection if it has none; it is released after
            // the Form3 step.
            AccountingEngin.DocWorker DW = new AccountingEngin.DocWorker();
            if (DW.db == null)
                DW.db = common.commonFunction.getDB();

            string PersonFN = "";
            string PersonLN = "";
            string OtherFN = "";
            string OtherLN = "";

            // The source names come from whichever source object LoadData filled and are used in
            // the document title and the event log.
            if (chkVoras.Checked) {
                PersonFN = CurrentHeir.firstName;
                PersonLN = CurrentHeir.lastName;
            } else {
                PersonFN = CurrentMember.firstName;
                PersonLN = CurrentMember.lastName;
            }

            bool createHeir = false;
            Common.LoanManager loanManager = new Common.LoanManager();
            bool createMember = false;
            // A recipient heir with no Accounts gets deduction data written and is reloaded.
            // createHeir then makes the recipient's Form3 row a fresh Create row with the
            // transferred total.
            if (chkVoras2.Checked) {
                if (OtherHeir.Accounts == null) {
                    CreateHeir();
                    OtherHeir = loanManager.GetHeir(OtherHeir.ParentPersonnelCode, OtherHeir.HeirRow);
                    createHeir = true;
                }
                OtherFN = OtherHeir.firstName;
                OtherLN = OtherHeir.lastName;
            } else {
                // A recipient with no MemberId is inserted as a member and reloaded, and
                // createMember has the same effect as createHeir below.
                if (OtherPerson.MemberId <= 0) {
                    CreateMember();
                    OtherPerson = loanManager.GetMember(OtherPerson.PersonCode);
                    createMember = true;
                }
                OtherFN = OtherPerson.firstName;
                OtherLN = OtherPerson.lastName;
            }

            // Counts the rows with a positive amount and sums them. For example, entries of
            // 300,000, 0 and 200,000 give RowCount 2 and TransferCapital 500,000.
            int RowCount = 0;
            long TransferCapital = 0;

            foreach (DataGridViewRow r in dgv1.Rows) {
                long tmpAmount = 0;
                if (r.Cells[TransferSepordehAmount.Name].Value != null)
                    long.TryParse(r.Cells[TransferSepordehAmount.Name].Value.ToString(), out tmpAmount);
                if (tmpAmount > 0) {
                    RowCount++;
                    TransferCapital += tmpAmount;
                }
            }

            // Both sums equal TransferCapital, so the document balances: one debit per source row
            // and one credit for the whole amount. A docId of -1 marks a new document, and docNo
            // is the next number for the org and fiscal year.
            AccountingEngin.docClass doc = new AccountingEngin.docClass();
            doc.attachment = "ندارد";
            doc.debtorSum = TransferCapital;
            doc.creditorSum = doc.debtorSum;
            doc.docId = -1;
            doc.orgId = AppSetting.LoanCenterID;
            doc.docNo = DW.getProperDocNo(doc.orgId, AccountingEngin.AccountingVariables.FiscalYearId);
            doc.docType = AccountingEngin.AccountingVariables.DocType_TransferCapitalToOther;
            doc.title = AccountingEngin.AccountingVariables.DocTitle_TransferCapitalToOther + " از " + PersonFN + " " + PersonLN + " به " + OtherFN + " " + OtherLN;
            doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = faDate1.GetDateLong();
            doc.signer1 = AccountingEngin.AccountingVariables.signer1;
            doc.signer2 = AccountingEngin.AccountingVariables.signer2;
            doc.signer3 = AccountingEngin.AccountingVariables.signer3;
            doc.signer4 = AccountingEngin.AccountingVariables.signer4;
            doc.signer5 = AccountingEngin.AccountingVariables.signer5;
            common.DBAccess dbCreditor = common.commonFunction.getDB();
            long CreditorID = 0;
            // Looks for a recipient account whose KasrCode equals the chosen code. A null or empty
            // Accounts array leaves CreditorID at 0.
            if (chkVoras2.Checked) {
                if (OtherHeir.Accounts != null) {
                    if (OtherHeir.Accounts.Length != 0) {
                        int tmpIndex = Array.FindIndex(OtherHeir.Accounts, row => row.KasrCode == int.Parse(cmbKasrCode.Text));
                        if (tmpIndex >= 0)
                            CreditorID = OtherHeir.Accounts[tmpIndex].AccountID;
                    }
                }
            } else {
                if (OtherPerson.Accounts != null) {
                    if (OtherPerson.Accounts.Length != 0) {
                        int tmpIndex = Array.FindIndex(OtherPerson.Accounts, row => row.KasrCode == int.Parse(cmbKasrCode.Text));
                        if (tmpIndex >= 0)
                            CreditorID = OtherPerson.Accounts[tmpIndex].AccountID;
                    }
                }
            }

            // With no matching account, the deduction-code record for the code and the recipient's
            // region supplies the parent account and code ID, and a new recipient account is
            // created. The heir variant passes a zero member ID plus the heir ID and row; the
            // member variant passes the MemberId and zeros.
            if (CreditorID <= 0) {
                Common.KossooratCodes kTable = new Common.KossooratCodes();
                Common.KossooratCodes kItem = kTable.GetKossooratCodes(int.Parse(cmbKasrCode.Text.Trim()), chkVoras2.Checked ? OtherHeir.regionId : OtherPerson.regionId);
                if (chkVoras2.Checked) {
                    CreditorID = Common.LoanManager.CreateMemberAccount(OtherHeir.ParentPersonnelCode, 0, OtherHeir.HeirId, OtherHeir.HeirRow, int.Parse(cmbKasrCode.Text.Trim()), OtherFN + " " + OtherLN, kItem.accountId, kItem.ID, "LoanAccount", dbCreditor, false);
                } else {
                    CreditorID = Common.LoanManager.CreateMemberAccount(OtherPerson.PersonCode, OtherPerson.MemberId, 0, 0, int.Parse(cmbKasrCode.Text.Trim()), OtherFN + " " + OtherLN, kItem.accountId, kItem.ID, "LoanAccount", dbCreditor, false);
                }
            }

            //قسمت ردیف های بدهکار
            int i = 0;

            // RowCount debit rows plus one credit row; the example above needs 3 rows.
            doc.docRows = new AccountingEngin.docRowClass[RowCount + 1];
            foreach (DataGridViewRow r in dgv1.Rows) {
                long tmpAmount = 0;
                if (r.Cells[TransferSepordehAmount.Name].Value != null)
                    long.TryParse(r.Cells[TransferSepordehAmount.Name].Value.ToString(), out tmpAmount);
                if (tmpAmount <= 0)
                    continue;
                long rowAccountId = 0;
                if (r.Cells[AccountId.Name].Value != null)
                    long.TryParse(r.Cells[AccountId.Name].Value.ToString(), out rowAccountId);
                // A row without an account ID stops here with no document saved. Any recipient
                // Member, Heir or account data created above stays written.
                if (rowAccountId <= 0) {
                    common.FarsiMSGBox.Show("کد حساب مربوط به کد کسر " + r.Cells[KasrCode.Name].Value.ToString() + " موجود نمی باشد بررسی کنید");
                    dbCreditor.Clear();
                    return;
                }
                // Debit rows (true) are posted to the source accounts and numbered from 1 in grid
                // order.
                doc.docRows[i] = DW.createDocRow(doc.orgId, rowAccountId, true, tmpAmount, doc.issueDate, i + 1, null, "");
                i++;
            }
            //قسمت ردیف های بستانکار
            doc.docRows[i] = DW.createDocRow(doc.orgId, CreditorID, false, TransferCapital, doc.issueDate, i + 1, null, "");
            // The returned document carries the docId that every Form3 row below records.
            doc = DW.SaveDoc(doc);

            #region Save Koser in Form3
            // For each transferred source row, the old Form3 row for the same person, heir row and
            // code is deleted and a new one is written carrying the remaining balance.
            Common.Form3Manager form3Manager = new Common.Form3Manager();
            foreach (DataGridViewRow r in dgv1.Rows) {
                long tmpAmount = 0;
                long.TryParse(r.Cells[TransferSepordehAmount.Name].Value.ToString(), out tmpAmount);
                if (tmpAmount <= 0)
                    continue;
                long tmpKasrCode = -1;
                long.TryParse(r.Cells[KasrCode.Name].Value.ToString(), out tmpKasrCode);
                long tmpKossooratCodeID = -1;
                long.TryParse(r.Cells[KossooratCodeID.Name].Value.ToString(), out tmpKossooratCodeID);
                // Rows whose deduction code does not parse to a positive number get no Form3
                // update, though they were already posted in the document.
                if (tmpKasrCode <= 0)
                    continue;
                long PastAmount = 0;
                long.TryParse(common.commonFunction.removeNonNumericChar(r.Cells[OldSepordehAmount.Name].Value.ToString()), out PastAmount);
                //مشخص کردن اینکه عملیات ایجاد یا ویرایش بر روی فیش حقوقی
                Common.Form3Class f3c = null;
                // Heirs are keyed by parent code and heir row; members use -1 as the heir row.
                if (chkVoras.Checked) {
                    f3c = form3Manager.GetForm3Row(CurrentHeir.ParentPersonnelCode, CurrentHeir.HeirRow, tmpKasrCode);
                } else {
                    f3c = form3Manager.GetForm3Row(CurrentMember.PersonCode, -1, tmpKasrCode);
                }
                // The new row is an Edit unless a pending row for the same key is a Create, in
                // which case it stays a Create.
                Common.Form3ActionType ActionType = Common.Form3ActionType.Edit;
                if (f3c != null)
                    if (f3c.Action == Common.Form3ActionType.Create)
                        ActionType = Common.Form3ActionType.Create;

                long tmpParentPersonnelCode = -1;
                int tmpHeirRow = -1;
                long tmpAmountMin = 0;
                if (chkVoras.Checked) {
                    tmpParentPersonnelCode = CurrentHeir.ParentPersonnelCode;
                    tmpHeirRow = CurrentHeir.HeirRow;
                    // The share amount stored for this deduction code becomes the new row's
                    // minimum amount.
                    Common.MemberHeirDeductionsCodes resultHeir = Common.LoanManager.GetMemberHeirDeductionsCodes(dbCreditor, CurrentHeir.HeirId, CurrentHeir.HeirRow, tmpKasrCode);
                    tmpAmountMin = resultHeir.ShredShareAmount;
                } else {
                    tmpParentPersonnelCode = CurrentMember.PersonCode;
                    Common.MemberHeirDeductionsCodes resultMember = Common.LoanManager.GetMemberHeirDeductionsCodes(dbCreditor, CurrentMember.MemberId, 0, tmpKasrCode);
                    tmpAmountMin = resultMember.ShredShareAmount;
                }

                // Delete then create, so each key has one current row. A balance of 1,200,000 with
                // 300,000 moved is written as 900,000.
                form3Manager.DeleteForm3(tmpParentPersonnelCode, tmpHeirRow, tmpKasrCode, false);
                form3Manager.CreateNewRow
                    (tmpParentPersonnelCode,
                    tmpKasrCode,
                    ActionType,
                    tmpAmountMin,
                    PastAmount - tmpAmount,
                    PastAmount - tmpAmount,
                    tmpHeirRow,
                    -1,
                    AppSetting.CurentMonth,
                    Common.Form3Operations.TranferCapitalToOther,
                    doc.docId);
            }
            // The recipient's Form3 row: a just-created member or heir gets a Create row with the
            // minimum share and TransferCapital as its amount.
            if (chkVoras2.Checked) {
                if (createHeir) {
                    form3Manager.CreateNewRow(
                        OtherHeir.ParentPersonnelCode,
                        Convert.ToInt64(cmbKasrCode.Text),
                        Common.Form3ActionType.Create,
                        Member.ShredShareAmountMin,
                        TransferCapital,
                        TransferCapital,
                        OtherHeir.HeirRow,
                        -1,
                        AppSetting.CurentMonth,
                        Common.Form3Operations.TransFerCapitalFromOther,
                        doc.docId);
                } else {
                    AccountingEngin.BalanceManager balanceManager = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                    dbCreditor.RemoveCondition();
                    dbCreditor.RemoveOrderBy();
                    dbCreditor.ResetFieldCount();
                    // Reads the recipient account's balance after the document is saved. cTotal is
                    // creditorRemain minus TransferCapital, and the row below adds TransferCapital
                    // back. A balance of 800,000 with 500,000 moved gives cTotal 300,000 and
                    // writes 800,000; no balance gives cTotal 0 and writes 500,000.
                    int CreditorIndex = Array.FindIndex(OtherHeir.Accounts, a => a.KasrCode == long.Parse(cmbKasrCode.Text));
                    long cAccountId = 0;
                    if (CreditorIndex >= 0)
                        cAccountId = OtherHeir.Accounts[CreditorIndex].AccountID;
                    AccountingEngin.AccountBalanceClass rCreditor = balanceManager.getAccountBalance(cAccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, dbCreditor);
                    dbCreditor.Clear();
                    long cTotal = 0;
                    if (rCreditor != null)
                        cTotal = (long)rCreditor.creditorRemain - TransferCapital;

                    Common.Form3Class f3c = null;
                    f3c = form3Manager.GetForm3Row(OtherHeir.ParentPersonnelCode, OtherHeir.HeirRow, Convert.ToInt64(cmbKasrCode.Text));
                    Common.Form3ActionType ActionType = Common.Form3ActionType.Edit;
                    if (f3c != null)
                        if (f3c.Action == Common.Form3ActionType.Create)
                            ActionType = Common.Form3ActionType.Create;
                    // Uses the recipient's own share amount for this code when present, else the
                    // minimum share.
                    CreditorIndex = Array.FindIndex(OtherHeir.DeductionsCode, a => a.DeductionsCodeID == long.Parse(cmbKasrCode.Text));
                    long shredShareAmount = 0;
                    if (CreditorIndex >= 0)
                        shredShareAmount = OtherHeir.DeductionsCode[CreditorIndex].ShredShareAmount;
                    else
                        shredShareAmount = Member.ShredShareAmountMin;
                    form3Manager.DeleteForm3(OtherHeir.ParentPersonnelCode, OtherHeir.HeirRow, Convert.ToInt64(cmbKasrCode.Text), false);
                    form3Manager.CreateNewRow(OtherHeir.ParentPersonnelCode,
                        Convert.ToInt64(cmbKasrCode.Text),
                        ActionType,
                        shredShareAmount,
                        TransferCapital + cTotal,
                        TransferCapital + cTotal,
                        OtherHeir.HeirRow,
                        -1,
                        AppSetting.CurentMonth,
                        Common.Form3Operations.TransFerCapitalFromOther,
                        doc.docId);
                }
            } else {
                if (createMember) {
                    form3Manager.CreateNewRow(
                        OtherPerson.PersonCode,
                        Convert.ToInt64(cmbKasrCode.Text),
                        Common.Form3ActionType.Create,
                        Member.ShredShareAmountMin,
                        TransferCapital,
                        TransferCapital,
                        -1,
                        -1,
                        AppSetting.CurentMonth,
                        Common.Form3Operations.TransFerCapitalFromOther,
                        doc.docId);
                } else {
                    AccountingEngin.BalanceManager balanceManager = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                    dbCreditor.RemoveCondition();
                    dbCreditor.RemoveOrderBy();
                    dbCreditor.ResetFieldCount();
                    // Member counterpart of the heir branch above, keyed by PersonCode with -1 as
                    // the heir row.
                    int CreditorIndex = Array.FindIndex(OtherPerson.Accounts, a => a.KasrCode == long.Parse(cmbKasrCode.Text));
                    long cAccountId = 0;
                    if (CreditorIndex >= 0)
                        cAccountId = OtherPerson.Accounts[CreditorIndex].AccountID;
                    AccountingEngin.AccountBalanceClass rCreditor = balanceManager.getAccountBalance(cAccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, dbCreditor);
                    dbCreditor.Clear();
                    long cTotal = 0;
                    if (rCreditor != null)
                        cTotal = (long)rCreditor.creditorRemain - TransferCapital;

                    Common.Form3Class f3c = null;
                    f3c = form3Manager.GetForm3Row(OtherPerson.PersonCode, -1, Convert.ToInt64(cmbKasrCode.Text));
                    Common.Form3ActionType ActionType = Common.Form3ActionType.Edit;
                    if (f3c != null)
                        if (f3c.Action == Common.Form3ActionType.Create)
                            ActionType = Common.Form3ActionType.Create;
                    CreditorIndex = Array.FindIndex(OtherPerson.DeductionsCode, a => a.DeductionsCodeID == long.Parse(cmbKasrCode.Text));
                    long shredShareAmount = 0;
                    if (CreditorIndex >= 0)
                        shredShareAmount = OtherPerson.DeductionsCode[CreditorIndex].ShredShareAmount;
                    else
                        shredShareAmount = Member.ShredShareAmountMin;
                    form3Manager.DeleteForm3(OtherPerson.PersonCode, -1, Convert.ToInt64(cmbKasrCode.Text), false);
                    form3Manager.CreateNewRow(OtherPerson.PersonCode,
                        Convert.ToInt64(cmbKasrCode.Text),
                        ActionType,
                        shredShareAmount,
                        TransferCapital + cTotal,
                        TransferCapital + cTotal,
                        -1,
                        -1,
                        AppSetting.CurentMonth,
                        Common.Form3Operations.TransFerCapitalFromOther,
                        doc.docId);
                }
            }
            #endregion
            if (DW.db != null)
                DW.db.Clear();

            // Logs the move with the search-item IDs of source and recipient.
            common.EventsLogManager.SaveEvent(
                new common.EventsLogClass("سپرده ها",
                    "انتقال مانده سپرده " + PersonFN + " " + PersonLN + " به " + OtherFN + " " + OtherLN,
                    person.SelectedItem.ID,
                    DebtorPerson.SelectedItem.ID,
                    common.EventLogOperation.Insert));
            common.FarsiMSGBox.Show("عمليات با موفقيت انجام شد" +
                "\nشماره سند : " + doc.docNo.ToString());
            // Clears the recipient and its selection, reloads the source grid so it shows the
            // reduced balances, and unticks the agreement box so the next transfer must be
            // confirmed again.
            OtherPerson = null;
            OtherHeir = null;
            DebtorPerson.SelectedValue = -1;
            LoadData();
            checkBox1.Checked = false;
        }

        /// <summary>
        /// بستن فرم
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// رویداد تغییر عضو مورد نظر
        /// </summary>
        private void person_ItemSelected(object sender, common.ItemSelectedEventArgs e) {
            // In heir mode the heir list is rebuilt while isFirstTime2 is true, so any load
            // reached during the rebuild returns at once. LoadData then runs once with the final
            // selection.
            if (chkVoras.Checked) {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadData();
        }

        /// <summary>
        /// ازاد سازی حافظه در زمان بسته شدن فرم
        /// </summary>
        private void frmSaveManualPayments_FormClosed(object sender, FormClosedEventArgs e) {
            // Each search box's connection is released separately, and errors are ignored so
            // closing always completes.
            try {
                if (person.db != null)
                    person.db.Clear();
            } catch { }
            try {
                if (DebtorPerson.db != null)
                    DebtorPerson.db.Clear();
            } catch { }
        }

        private void DebtorPerson_ItemSelected(object sender, common.ItemSelectedEventArgs e) {
            isFirstTime22 = true;
            // Both recipient objects are reset. In heir mode only the heir list is filled here;
            // OtherHeir is set later, when an heir is chosen.
            OtherPerson = null;
            OtherHeir = null;
            if (chkVoras2.Checked) {
                ShowVoras2();
            } else {
                Common.LoanManager loanManager = new Common.LoanManager();
                OtherPerson = loanManager.GetMember(Convert.ToInt64(DebtorPerson.SelectedItem.Code));
                if (OtherPerson == null) {
                    // A person who is not a member is loaded from the personnel records, taking
                    // the first match for the code, so CreateMember can enrol them on save.
                    if (Convert.ToInt64(DebtorPerson.SelectedItem.Code) > 0)
                        OtherPerson = loanManager.GetNotMembersPersons("(Personnel.PersonnelCode=" + Convert.ToInt64(DebtorPerson.SelectedItem.Code).ToString() + ")", "")[0];
                }
            }
            isFirstTime22 = false;
            LoadPareSahamCodes();
        }

        private void frmTransferCapitalToOther_Load(object sender, EventArgs e) {
            // The source heir controls start enabled or disabled to match chkVoras.
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
        }

        private void chkVoras_CheckedChanged(object sender, EventArgs e) {
            // Switching mode clears both source selections and refills the person list for the new
            // mode before one LoadData call.
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadData();
        }

        private void cmbVoras_ItemSelected(object sender, common.ItemSelectedEventArgs e) {
            LoadData();
        }

        /// <summary>
        /// Switching recipient mode clears both recipient selections, refills DebtorPerson for the
        /// mode, and rebuilds the code list.
        /// </summary>
        private void chkVoras2_CheckedChanged(object sender, EventArgs e) {
            isFirstTime22 = true;
            cmbVoras2.SelectedValue = -1;
            DebtorPerson.SelectedValue = -1;
            cmbVoras2.Enabled = chkVoras2.Checked;
            label12.Enabled = chkVoras2.Checked;
            FillPersonCombo2();
            isFirstTime22 = false;
            LoadPareSahamCodes();
        }

        private void cmbVoras2_ItemSelected(object sender, common.ItemSelectedEventArgs e) {
            OtherHeir = null;
            if (chkVoras2.Checked) {
                // The selected item's ID is the heir row, as set in ShowVoras2; zero or less
                // leaves OtherHeir null, so the code list stays empty.
                int heirRow = (int)cmbVoras2.SelectedItem.ID;
                if (heirRow > 0) {
                    Common.LoanManager loanManager = new Common.LoanManager();
                    OtherHeir = loanManager.GetHeir(Convert.ToInt64(DebtorPerson.SelectedItem.Code), heirRow);
                }
            }
            LoadPareSahamCodes();
        }

        private void frmTransferCapitalToOther_KeyDown(object sender, KeyEventArgs e) {
            String Code = e.KeyCode.ToString().ToUpper();
            // Keyboard shortcuts are handled by the shared helper; KeyPreview lets the form see
            // keys first.
            Common.CF.HandleKeyDown(this, sender, e);
        }
        #endregion       
    }
}
