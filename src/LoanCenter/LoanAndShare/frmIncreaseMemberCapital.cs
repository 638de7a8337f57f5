/*
 * Records a capital increase for one member or, when the heir checkbox is ticked, for one heir of
 * a member. The constructor loads the bank accounts and the person search list. Choosing a person
 * (and, in heir mode, an heir) runs LoadData. LoadData fills CurrentMember or CurrentHeir, builds
 * one grid row per share-type deduction code of that person's region, and shows their capital,
 * debt and loan totals. Editing the amount column keeps txtMaxAmount equal to the sum of all rows.
 * OK validates the input, creates any missing capital accounts, saves an accounting document
 * debiting the chosen bank account and crediting each account, then rewrites the Form3 rows for
 * those deduction codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using common;
using Common;
using AccountingEngin;

namespace LoanCenter.LoanAndShare
{
    public partial class frmIncreaseMemberCapital : Form
    {
        /// <summary>
        /// Amount handed in by the caller; LoadData writes it into the first grid row's amount cell
        /// every time it rebuilds the grid.
        /// </summary>
        private long _amount;
        /// <summary>
        /// Joins refund requests to member accounts through the deduction code. The WHERE clauses
        /// are appended later, so the string ends without one. Its column list matches
        /// SelectSQLHier so the two can be combined with UNION.
        /// </summary>
        string SelectSQL = "SELECT distinct EsterdadRequestList.*,MemberAcountIDs.AccountID FROM EsterdadRequestList inner join " +
            " MemberAcountIDs on MemberAcountIDs.MemberId=EsterdadRequestList.Memberid inner join KossooratCodes on " +
            "MemberAcountIDs.KossoratCodeID=KossooratCodes.ID and EsterdadRequestList.KasrCode=KossooratCodes.Code  ";
        /// <summary>
        /// Heir counterpart of SelectSQL, joined on HeirID instead of MemberId; it must keep the
        /// same column shape for the UNION in IsDataEntryValid.
        /// </summary>
        string SelectSQLHier = "SELECT distinct EsterdadRequestList.*,HeirAcountIDs.AccountID FROM EsterdadRequestList inner join " +
           " HeirAcountIDs on HeirAcountIDs.HeirID=EsterdadRequestList.HeirID inner join KossooratCodes on " +
           "HeirAcountIDs.KossoratCodeID=KossooratCodes.ID and EsterdadRequestList.KasrCode=KossooratCodes.Code   ";
        /// <summary>
        /// Stays CANCEL_STATE unless a save succeeds while mustBeClose is set; the caller can read
        /// it after the form closes.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// When true, a successful save sets winState to NEXT_STATE and closes the form instead of
        /// leaving it open for another entry.
        /// </summary>
        public bool mustBeClose = false;
        bool IsFirstTime = true;
        /// <summary>
        /// Filled by LoadBankAccounts in the same order as the cmbBankAccounts items, so a combo
        /// index doubles as an index into this array when the document is built.
        /// </summary>
        public AccountingEngin.AccountClass[] accounts = null;
        /// <summary>
        /// Set by LoadData and read by btnOK_Click; LoadData resets both to null and then sets only
        /// the one that matches the checkbox mode.
        /// </summary>
        MemberClass CurrentMember = null;
        HeirClass CurrentHeir = null;

        /// <summary>
        /// The load guard is turned off before the person list is filled. If setting SelectedCode
        /// raises ItemSelected, LoadData then actually runs. A null or blank code leaves no person
        /// selected.
        /// </summary>
        public frmIncreaseMemberCapital(string personCode, long addamount)
        {
            InitializeComponent();
            _amount = addamount;
            isFirstTime2 = false;
            LoadBankAccounts();
            FillPersonCombo();
            if (personCode != null)
            {
                if (!personCode.Trim().Equals(""))
                    person.SelectedCode = personCode;
            }
        }

        /// <summary>
        /// Starts from the member search setting. In heir mode it swaps in the setting for persons
        /// who have heirs. Otherwise it limits the list to personnel codes found in the Member
        /// table. Runs at construction and whenever the heir checkbox changes.
        /// </summary>
        void FillPersonCombo()
        {

            common.SearchFormItems searchSetting = Common.CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
            {
                searchSetting = Common.CF.GetAllPersonsHasHeirSearchSetting();
            }
            else
            {
                searchSetting.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            }
            person.FillFromDb(commonFunction.getDB(), searchSetting);
        }

        private void ShowVoras()
        {


            // The heir box is cleared on every call, even when heir mode is off, so an heir from a
            // previously selected person cannot linger.
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;

            if (!chkVoras.Checked)
                return;

            DBAccess db = commonFunction.getDB("Heir");
            // Heirs are looked up by the selected person's code, with single quotes doubled
            // because the code is spliced into the SQL text.
            string cond = "(ParentPersonnelCode=N'" + ("" + this.person.SelectedItem.Code).Replace("'", "''") + "')";
            db.SetCondition(cond);
            DataSet ds1 = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds1))
                return;

            foreach (DataRow row in ds1.Tables[0].Rows)
            {
                // Each heir is added with HeirRow as its id, so cmbVoras.SelectedItem.ID later is
                // the heir row number passed to GetHeir.
                cmbVoras.AddItem(Convert.ToInt32(row["HeirRow"].ToString()), "[" + row["Relation"].ToString() + "]" + row["FirstName"].ToString() + " " + row["LastName"].ToString(), row["HeirRow"].ToString());
            }
            // With exactly one heir, that heir is selected automatically, so the user does not
            // have to pick it.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }

        private void LoadBankAccounts()
        {
            cmbBankAccounts.Items.Clear();

            // Every returned account becomes one combo item in the same order, keeping the
            // array-to-index mapping that btnOK_Click depends on.
            accounts = Accounts.getSubNaghdoBank("");
            if (accounts == null)
                return;

            foreach (AccountClass ac in accounts)
            {
                // Bank accounts are shown as "[number]name branch"; any other account shows only
                // its title.
                if (ac.isBankAccount)
                    cmbBankAccounts.Items.Add("[" + ac.bankAccountNo + "]" + ac.bankAccountName + " " + ac.bankAccountBranch);
                else
                    cmbBankAccounts.Items.Add(ac.title);
            }

            // A single account is preselected, so the bank-account check in IsDataEntryValid
            // passes without user action.
            if (cmbBankAccounts.Items.Count == 1)
                cmbBankAccounts.SelectedIndex = 0;
        }


        void LoadData()
        {
            // Skips loading while a handler is changing the person or heir selections, so the grid
            // is not rebuilt from half-changed state.
            if (isFirstTime2)
                return;
            CurrentMember = null;
            CurrentHeir = null;
            // With no person chosen, the method leaves the grid and the totals as they are, and
            // both current-person fields stay null.
            if (person.SelectedItem.ID <= 0)
                return;
            Common.LoanManager loanManager = new Common.LoanManager();

            int HeirRow = 0;
            long curRegion = 0;
            Common.LoanClass[] LoanList = null;
            // OK is re-enabled on every load; only the heir branch disables it, when the chosen
            // heir has no accounts.
            btnOK.Enabled = true;

            long sumMemberAccounts = 0;// sum mianded capital
            AccountingEngin.BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            DBAccess db = commonFunction.getDB();
            // The grid is cleared before either branch refills it. An early return in heir mode
            // with no heir chosen therefore leaves it empty.
            dgv1.Rows.Clear();
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                    return;
                HeirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = loanManager.GetHeir(Convert.ToInt64(person.SelectedItem.Code), HeirRow);
                // A heir with no accounts still gets grid rows built from the code list, but OK
                // stays disabled until another selection reloads the data.
                if (CurrentHeir.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    FarsiMSGBox.Show("ورثه بگیر انتخاب شده عضو صندوق نمی باشد");
                }
                KossooratCodes k=new KossooratCodes ();
                // One grid row is produced per share-type deduction code of the heir's region,
                // whether or not the heir already has an account for it.
                List<KossooratCodes> lstRes=k.GetKossooratCodes(Common.KossooratType.parSaham,CurrentHeir.regionId);
                for (int i = 0; i < lstRes.Count; i++)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow row=dgv1.Rows[dgv1.Rows.Count-1];
                    row.Cells[this.RowIndex.Name].Value = row.Index + 1;
                    row.Cells[this.PickAmount.Name].Value = 0;
                    bool bHas =false;
                    // The first heir account with the same deduction code fills the row.
                    // KossooratCodeID always comes from the code list, not from the account.
                    for (int j = 0; j < CurrentHeir.Accounts.Length; j++)
                    {
                        if (CurrentHeir.Accounts[j].KasrCode == lstRes[i].Code)
                        {
                            row.Cells[this.AccountId.Name].Value = CurrentHeir.Accounts[j].AccountID;
                            row.Cells[this.KasrCode.Name].Value = CurrentHeir.Accounts[j].KasrCode;
                            row.Cells[this.ParentAccountID.Name].Value = CurrentHeir.Accounts[j].ParentAccountID;
                            row.Cells[this.KossooratCodeID.Name].Value = lstRes[i].ID;
                            bHas = true;
                            break;
                        }
                    }
                    // AccountId 0 is the marker btnOK_Click uses to create a new capital account,
                    // under the code's own parent account.
                    if (!bHas)
                    {
                        row.Cells[this.AccountId.Name].Value = 0;
                        row.Cells[this.KasrCode.Name].Value = lstRes[i].Code;
                        row.Cells[this.ParentAccountID.Name].Value = lstRes[i].accountId;
                        row.Cells[this.KossooratCodeID.Name].Value = lstRes[i].ID;
                    }
                }

                // Current capital is the sum of this fiscal year's creditor remainders over
                // non-installment accounts (IsGhest 0). For example, remainders of 1,000,000 and
                // 500,000 give 1,500,000. A missing balance adds nothing.
                for (int i = 0; i < CurrentHeir.Accounts.Length; i++)
                {
                    if (CurrentHeir.Accounts[i].IsGhest == 0)
                    {
                        AccountBalanceClass ss = bm.getAccountBalance(CurrentHeir.Accounts[i].AccountID, AccountingVariables.FiscalYearId, true,db);
                        if (ss != null)
                        {
                            sumMemberAccounts += (long)ss.creditorRemain;
                        }
                    }
                }
                LoanList = CurrentHeir.loans;
                curRegion = CurrentHeir.regionId;
                // Shows the heir's account number in the label next to the person box.
                lblBankNo.Text = CurrentHeir.AcountNum;
            }
            else
            {
                CurrentMember = loanManager.GetMember(System.Convert.ToInt64(person.SelectedItem.Code));
                
                KossooratCodes k = new KossooratCodes();
                // Same row building as the heir branch, using the member's region to pick the
                // deduction codes.
                List<KossooratCodes> lstRes = k.GetKossooratCodes(Common.KossooratType.parSaham, CurrentMember.regionId);
                for (int i = 0; i < lstRes.Count; i++)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
                    row.Cells[this.RowIndex.Name].Value = row.Index + 1;
                    row.Cells[this.PickAmount.Name].Value = 0;
                    bool bHas = false;
                    for (int j = 0; j < CurrentMember.Accounts.Length; j++)
                    {
                        if (CurrentMember.Accounts[j].KasrCode == lstRes[i].Code)
                        {
                            // An account with the right code but from another region is treated
                            // like a missing one. AccountId becomes 0 and the parent comes from
                            // the code list, so OK creates a new account in the member's current
                            // region.
                            if (CurrentMember.regionId == CurrentMember.Accounts[j].RegionId)
                            {
                                row.Cells[this.AccountId.Name].Value = CurrentMember.Accounts[j].AccountID;
                                row.Cells[this.ParentAccountID.Name].Value = CurrentMember.Accounts[j].ParentAccountID;
                            }
                            else
                            {
                                row.Cells[this.AccountId.Name].Value =0;
                                row.Cells[this.ParentAccountID.Name].Value = lstRes[i].accountId;
                            }
                            row.Cells[this.KasrCode.Name].Value = CurrentMember.Accounts[j].KasrCode;
                            row.Cells[this.KossooratCodeID.Name].Value = lstRes[i].ID;
                            bHas = true;
                            break;
                        }
                    }
                    if (!bHas)
                    {
                        row.Cells[this.AccountId.Name].Value = 0;
                        row.Cells[this.KasrCode.Name].Value = lstRes[i].Code;
                        row.Cells[this.ParentAccountID.Name].Value = lstRes[i].accountId;
                        row.Cells[this.KossooratCodeID.Name].Value = lstRes[i].ID;
                    }
                }

                // Member capital is summed the same way as for heirs, skipping installment
                // accounts.
                for (int i = 0; i < CurrentMember.Accounts.Length; i++)
                {
                    if (CurrentMember.Accounts[i].IsGhest == 0)
                    {
                       
                        AccountBalanceClass ss = bm.getAccountBalance(CurrentMember.Accounts[i].AccountID, AccountingVariables.FiscalYearId, true,db);
                        if (ss != null)
                        {
                            sumMemberAccounts += (long)ss.creditorRemain;
                        }
                    }
                }
                LoanList = CurrentMember.loans;
                curRegion = CurrentMember.regionId;
                lblBankNo.Text = CurrentMember.AcountNum;
            }
            db.Clear();
            long sumLoan = 0;
            long sumPayments = 0;
            long sumMongAmount = 0;
            int loanCount = 0;
            int PayedLoanCount = 0;
            // Paid loans add their remaining amount to the debt figure and their payment amount to
            // the loan total. Finished loans are skipped, and any other state is counted
            // separately. Example: one paid loan with 2,000,000 remaining of 5,000,000 paid, plus
            // one finished loan, shows debt 2,000,000 and loan total 5,000,000.
            if (LoanList != null)
            {
                foreach (Common.LoanClass Loan in LoanList)
                {
                    if (Loan.state == Common.LoanState.Payed)
                    {
                        sumLoan += Loan.RemainAmount;
                        sumPayments += Loan.PaymentAmount;
                        PayedLoanCount++;
                    }
                    else if (Loan.state == Common.LoanState.Finished)
                    {
                        continue;
                    }
                    else
                    {
                        loanCount++;
                        sumMongAmount += Loan.PaymentAmount;
                    }
                }
            }
            // These assignments raise the boxes' TextChanged handlers, which reformat the numbers
            // as currency.
            txtLoanSum.Text = sumPayments.ToString();
            txtCurrentCapital.Text = sumMemberAccounts.ToString();
            txtCurrentDebtor.Text = sumLoan.ToString();

            // The caller's preset amount goes into the first row and an edit starts there. Setting
            // the value raises CellValueChanged, which refreshes the total in txtMaxAmount.
            if (dgv1.Rows.Count > 0)
            {
                dgv1.Focus();
                dgv1.Rows[0].Cells["PickAmount"].Value =_amount;
                dgv1.CurrentCell = dgv1.Rows[0].Cells["PickAmount"];
                dgv1.CurrentCell.Selected = true;
                dgv1.BeginEdit(true);
            }
        }
        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // In heir mode the guard is held on while the heir list is rebuilt. Any selection made
            // during the rebuild, such as the single-heir auto pick, then does not load data.
            // LoadData runs once afterwards.
            if (chkVoras.Checked)
            {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }

            LoadData();
        }

        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            // The guard stays on while both selections are reset and the person list is refilled
            // for the new mode; LoadData runs once at the end.
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            // The heir box and its label are usable only in heir mode.
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadData();
        }
        long regionId = 0;
        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {

            // Picking an heir reloads the grid and totals for that heir of the already selected
            // person.
            LoadData();
        }

        private void txtCurrentCapital_TextChanged(object sender, EventArgs e)
        {
            // These four read-only boxes are reformatted as currency whenever their text changes.
            // Readers strip the formatting with removeNonNumericChar before parsing.
            Common.CF.repairTextBoxToCurency(txtCurrentCapital);
        }

        private void txtCurrentDebtor_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtCurrentDebtor);
        }

        private void txtLoanSum_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtLoanSum);
        }

        private void txtMaxAmount_TextChanged(object sender, EventArgs e)
        {
            // txtMaxAmount holds the running grid total, and btnOK_Click reads it back as the
            // document's debit and credit sum.
            Common.CF.repairTextBoxToCurency(txtMaxAmount);
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        bool isFirstTime2 = true;
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. Each failure shows a message,
        /// and most also move focus to the offending control. Returns true only when all checks
        /// pass and any duplicate-receipt warning was confirmed.
        /// </summary>
        private bool IsDataEntryValid()
        {
            // Matches refund requests with any of four state bits set, on non-installment codes,
            // whose KasrCode is null. The query has no person filter, so such a row for anyone
            // blocks this form.
            string condition = " WHERE  ((EsterdadState&" + Convert.ToString(2) + "=" + Convert.ToString(2) + ") OR(EsterdadState&" + Convert.ToString(0x10) + "=" + Convert.ToString(0x10) + ") OR(EsterdadState&" + Convert.ToString(0x8) + "=" + Convert.ToString(0x8) + ") OR(EsterdadState&" + Convert.ToString(0x4) + "=" + Convert.ToString(0x4) + ") )  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid and KasrCode is null ";
            string condition2 = " WHERE  ((EsterdadState&" + Convert.ToString(2) + "=" + Convert.ToString(2) + ") OR(EsterdadState&" + Convert.ToString(0x10) + "=" + Convert.ToString(0x10) + ") OR(EsterdadState&" + Convert.ToString(0x8) + "=" + Convert.ToString(0x8) + ") OR(EsterdadState&" + Convert.ToString(0x4) + "=" + Convert.ToString(0x4) + ") )  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID and KasrCode is null ";

            // The member and heir queries are combined with UNION, so a match in either table
            // fails validation.
            string sql = SelectSQL + condition + " Union " + SelectSQLHier + condition2;
            DBAccess db = commonFunction.getDB("Esterdads");
            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                FarsiMSGBox.Show("ابتدا بایستی وضعیت برگشت سپرده را از منوی مربوطه مشخص کنید سپس اقدام نمایید.");
                return false;
            }
            else if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالی بسته شده است");
                return false;
            }


            if (person.SelectedItem.ID <= 0)
            {
                this.person.Focus();
                FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return false;
            }

            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    this.cmbVoras.Focus();
                    FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }

            if (txtFishNo.Text.Trim().Equals(""))
            {
                this.txtFishNo.Focus();
                FarsiMSGBox.Show("شماره فيش واريزي را وارد کنيد");
                return false;
            }

            if (!this.faDate1.IsValidDate())
            {
                this.faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }

            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                this.faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }

            // Reads the electronic ledger setting for the current fiscal year; the connection is
            // closed right after the read.
            DBAccess dbSetting = commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel daft = new LoanCenter.Models.DaftarElectronicSettingModel();
            LoanCenter.Models.DaftarElectronicSettingModel.Item DElectronic = daft.GetDaftarElectronicSetting(dbSetting, AccountingEngin.AccountingVariables.FiscalYearId);
            dbSetting.DisConnect();

            // When a last-sent date is recorded (ToDate above 0), the deposit date must come
            // strictly after it; a date equal to ToDate is rejected.
            if (DElectronic.ToDate > 0)
            {
                long CurentDate = faDate1.GetDateLong();
                if (CurentDate <= DElectronic.ToDate)
                {
                    FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + System.DateTimeManager.ChangeDate(DElectronic.ToDate) + " می باشد" + Environment.NewLine + "تاریخ واریز نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }

            if (cmbBankAccounts.SelectedIndex == -1)
            {
                cmbBankAccounts.Focus();
                FarsiMSGBox.Show("شماره حساب محل واريز مبلغ انتخاب نشده است");
                return false;
            }

            // Unparseable cells count as 0 because TryParse leaves the value at 0. Any negative
            // row fails. The total must be above zero, so rows of 0, 2,000,000 and 0 pass, while
            // all zeros fail.
            long mablagh_ezafi = 0;
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                long mablagh = 0;
                Int64.TryParse(commonFunction.removeNonNumericChar(row.Cells["PickAmount"].Value.ToString()), out mablagh);
                if (mablagh < 0)
                {
                    FarsiMSGBox.Show("مبلغ تعيين شده براي افزایش سرمایه بايد بزرگتر یا مساوی با صفر باشد");
                    return false;
                }
                
                mablagh_ezafi += mablagh;
            }

            if (mablagh_ezafi <= 0)
            {
                FarsiMSGBox.Show("مجموع مبالغ برای افزایش سرمایه بايد بيشتر از 0 باشد");
                return false;
            }

            // بررسي دو بار وارد شدن شماره فيش واريزي با اصل مبلغ
            db.RemoveCondition();
            // The Esterdads connection is reused and pointed at docDetails to look for an earlier
            // document row with this receipt number and exactly this total.
            db.SetTableName("docDetails");
            db.SelectSql = "SELECT     docDetails.amount, docs.docNo, docDetails.billNo, docs.issueDate " +
                " FROM         docs INNER JOIN " +
                "                       docDetails ON docs.docId = docDetails.docId " +
                " WHERE (docDetails.amount=" + mablagh_ezafi.ToString() + ")AND(docDetails.billNo = N'" + txtFishNo.Text.Trim().Replace("'", "''") + "')";
            DataSet ds2 = db.GetDataSet();
            db.Clear();
            if (!commonFunction.isDataSetEmpty(ds2))
            {
                // Only the first matching document is shown. The user must answer Yes, where No is
                // the default, to continue with a repeated receipt.
                DataRow row = ds2.Tables[0].Rows[0];
                string msg = "قبلا يک فيش با اين شماره و همين مبلغ، در سند شماره " + row["docNo"].ToString() +
                                        " به تاريخ " + System.DateTimeManager.ChangeDate(System.Convert.ToInt64(row["issueDate"].ToString())) + " ثبت شده است";
                msg += "\nآيا از  ثبت فيش با همين شماره مطمئن هستيد؟";

                if (FarsiMSGBox.Show(msg, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return false;
            }

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every validation passes.
            if (!IsDataEntryValid())
                return;

            // In member mode heirRow stays -1 and heirID 0. In heir mode memberId stays 0. These
            // defaults are passed on to the account and Form3 calls.
            int heirRow = -1;
            string name = "";
            long personCode = 0;
            long memberId = 0;
            long heirID = 0;



            if (chkVoras.Checked)
            {
                name = CurrentHeir.firstName + " " + CurrentHeir.lastName;
                heirRow = CurrentHeir.HeirRow;
                heirID = CurrentHeir.HeirId;
                // For an heir, the person code is the parent member's personnel code.
                personCode = CurrentHeir.ParentPersonnelCode;
            }
            else
            {
                name = CurrentMember.firstName + " " + CurrentMember.lastName;
                memberId = CurrentMember.MemberId;
                personCode = CurrentMember.PersonCode;
            }


            AccountingEngin.DocWorker dw = new DocWorker();
            // Uses the shared connection only when DocWorker did not create one itself.
            if (dw.db == null)
                dw.db = commonFunction.getDB();



            if (dgv1.Rows.Count < 1)
            {
                FarsiMSGBox.Show("کد کسری برای این فرد در لیست کد کسر سرمایه عضو موجود نیست. شما نمی توانید  افزایش سرمایه بدهید انجام دهید");
            }
            else
            {
                // These four lists are filled together and stay aligned by index: a payment, its
                // account, its parent account and its deduction code.
                List<long> accountIDs = new List<long>();
                List<long> parentAccountID = new List<long>();
                List<long> payamnts = new List<long>();
                List<long> deductions = new List<long>();

                DBAccess dbMember = commonFunction.getDB();
                foreach (DataGridViewRow row in dgv1.Rows)
                {
                    
                    long mablagh = 0;
                    Int64.TryParse(commonFunction.removeNonNumericChar(row.Cells["PickAmount"].Value.ToString()), out mablagh);
                    // Only rows with a positive amount take part. Zero rows create no account and
                    // no document row.
                    if (mablagh > 0)
                    {
                        payamnts.Add(mablagh);

                        // An existing account only gets its deduction-code link registered; a row
                        // marked 0 gets a new capital account, and the returned id is credited.
                        if (Int64.Parse(row.Cells["AccountId"].Value.ToString()) > 0)
                        {
                            accountIDs.Add(Int64.Parse(row.Cells["AccountId"].Value.ToString()));

                            LoanManager.CreateDeductionCodeID(memberId, heirID, heirRow, Int32.Parse(row.Cells["KasrCode"].Value.ToString()),
                                                      long.Parse(row.Cells["KossooratCodeID"].Value.ToString()), dbMember);
                        }
                        else
                        {
                            long AccountId = LoanManager.CreateMemberAccount(personCode, memberId, heirID, heirRow, Int32.Parse(row.Cells["KasrCode"].Value.ToString()),
                                                                                     name,
                                                Convert.ToInt64(row.Cells["ParentAccountID"].Value.ToString()), long.Parse(row.Cells["KossooratCodeID"].Value.ToString()), "CapitalAccount",
                                                 dbMember, false);
                            accountIDs.Add(AccountId);
                        }
                        parentAccountID.Add(Convert.ToInt64(row.Cells["ParentAccountID"].Value.ToString()));
                        deductions.Add(Int64.Parse(row.Cells["KasrCode"].Value.ToString()));

                    }
                }

                // Each credited deduction code is checked for a pending refund request with no
                // document yet. This runs after the accounts above were created, so a return here
                // leaves them in place and writes no document.
                if (chkVoras.Checked)
                {
                    foreach (long kasr in deductions)
                    {
                        dbMember.RemoveCondition();

                        string condition2 = " WHERE  ((EsterdadState&" + Convert.ToString(2) + "=" + Convert.ToString(2) + ") OR(EsterdadState&" + Convert.ToString(0x10) + "=" + Convert.ToString(0x10) + ") OR(EsterdadState&" + Convert.ToString(0x8) + "=" + Convert.ToString(0x8) + ") OR(EsterdadState&" + Convert.ToString(0x4) + "=" + Convert.ToString(0x4) + ") )  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID and EsterdadRequestList.docid is null and EsterdadRequestList.HeirId=" + heirID.ToString() + " and EsterdadRequestList.KasrCode=" + kasr.ToString();

                        string sql = SelectSQLHier + condition2;
                        dbMember.SelectSql = sql;
                        DataSet ds1 = dbMember.GetDataSet();
                        if (!commonFunction.isDataSetEmpty(ds1))
                        {
                            FarsiMSGBox.Show("در منوی برگشت سرمایه برای این عضو ردیف وجود دارد.\nابتدا وضعیت آن را مشخص کرده سپس اقدام نمایید.");
                            dbMember.Clear();
                            return;
                        }
                    }
                }
                else
                {
                    foreach (long kasr in deductions)
                    {
                        dbMember.RemoveCondition();
                        string condition = " WHERE  ((EsterdadState&" + Convert.ToString(2) + "=" + Convert.ToString(2) + ") OR(EsterdadState&" + Convert.ToString(0x10) + "=" + Convert.ToString(0x10) + ") OR(EsterdadState&" + Convert.ToString(0x8) + "=" + Convert.ToString(0x8) + ") OR(EsterdadState&" + Convert.ToString(0x4) + "=" + Convert.ToString(0x4) + ") )  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid and EsterdadRequestList.docid is null and EsterdadRequestList.KasrCode=" + kasr.ToString() + " and EsterdadRequestList.MemberID=" + memberId.ToString();

                        string sql = SelectSQL + condition;
                        dbMember.SelectSql = sql;
                        DataSet ds1 = dbMember.GetDataSet();
                        if (!commonFunction.isDataSetEmpty(ds1))
                        {
                            FarsiMSGBox.Show("در منوی برگشت سرمایه برای این عضو ردیف وجود دارد.\nابتدا وضعیت آن را مشخص کرده سپس اقدام نمایید.");
                            dbMember.Clear();
                            return;
                        }
                    }                    
                }
                dbMember.RemoveCondition();
                // The document total comes from txtMaxAmount, the sum CellValueChanged keeps in
                // step with the grid, rather than from the payment list.
                long mablaghKol = System.Convert.ToInt64(commonFunction.removeNonNumericChar(txtMaxAmount.Text));
                docClass doc = new docClass();
                doc.attachment = "فيش شماره " + txtFishNo.Text;
                doc.debtorSum = mablaghKol;
                doc.creditorSum = doc.debtorSum;
                doc.docId = -1;
                doc.orgId = AppSetting.LoanCenterID;
                // Asks DocWorker for the next document number in this organisation and fiscal year
                // before the rows are built.
                doc.docNo = dw.getProperDocNo(doc.orgId, AccountingVariables.FiscalYearId);
                // One debit row plus one credit row per positive amount. For example, amounts of
                // 3,000,000 and 1,000,000 give three rows: the bank debited 4,000,000, then two
                // credits.
                int docRowCount = payamnts.Count + 1;
                doc.docType = AccountingVariables.DocType_IncreaseCapital;
                doc.title = AccountingVariables.DocTitle_IncreaseCapital;
                doc.title += " " + name;
                doc.fiscalYearId = AccountingVariables.FiscalYearId;

                doc.isFinalized = false;
                doc.isManual = false;
                doc.issueDate = faDate1.GetDateLong();
                doc.signer1 = AccountingEngin.AccountingVariables.signer1;
                doc.signer2 = AccountingEngin.AccountingVariables.signer2;
                doc.signer3 = AccountingEngin.AccountingVariables.signer3;
                doc.signer4 = AccountingEngin.AccountingVariables.signer4;
                doc.signer5 = AccountingEngin.AccountingVariables.signer5;

                int rowIndex = 0;

                doc.docRows = new AccountingEngin.docRowClass[docRowCount];
                // The combo index maps straight into the accounts array loaded by
                // LoadBankAccounts.
                long AccountID = accounts[cmbBankAccounts.SelectedIndex].accountId;
                int radif = 1;
                doc.docRows[rowIndex] = dw.createDocRow(doc.orgId, AccountID, true, doc.debtorSum, doc.issueDate, radif, null, "");
                // The receipt number is attached only to the debit row with the total amount; this
                // is the pair the duplicate check in IsDataEntryValid searches for.
                dw.AttachDetail(doc.docRows[rowIndex], doc.attachment, doc.docRows[rowIndex].isDebtor, doc.debtorSum, txtFishNo.Text.Trim());
                rowIndex++;

                for (int i = 0; i < accountIDs.Count; i++)
                {
                    radif++;
                    doc.docRows[rowIndex] = dw.createDocRow(doc.orgId, accountIDs[i], false, payamnts[i], doc.issueDate, radif, null, "");
                    rowIndex++;
                }
                // SaveDoc returns the stored document, whose docId links the Form3 rows below and
                // whose docNo appears in the success message.
                doc = dw.SaveDoc(doc);
                BalanceManager bmMAnger = new BalanceManager(AppSetting.LoanCenterID);
                AccountBalanceClass bmd = null;
                Common.Form3Manager f3Manager = new Common.Form3Manager();
                Common.Form3Class f3 = null;
                long personelCode = -1;
                long kasrCode = -1;
                long shareamount = 0;
                if (chkVoras.Checked)
                {
    
                    // For each credited account, the share amount comes from the heir's
                    // deduction-code entry with the same code (0 if none). The balance is read
                    // after the save, so it includes this increase.
                    for (int i = 0; i < accountIDs.Count; i++)
                    {

                        personelCode = CurrentHeir.ParentPersonnelCode;
                        kasrCode = deductions[i];
                        shareamount = 0;
                       
                        for (int j = 0; j < CurrentHeir.DeductionsCode.Length; j++)
                        {
                            if (kasrCode == CurrentHeir.DeductionsCode[j].DeductionsCodeID)
                            {
                                shareamount = CurrentHeir.DeductionsCode[j].ShredShareAmount;
                                break;
                            }
                        }                                             
                       
                        bmd = bmMAnger.getAccountBalance(accountIDs[i], AccountingVariables.FiscalYearId, true,dbMember);
                        long balance = 0;
                        if (bmd != null)
                            balance = (long)bmd.creditorRemain;
                        f3 = f3Manager.GetForm3Row(personelCode, heirRow, kasrCode);
                        Form3ActionType fType = Form3ActionType.Edit;
                        // An existing Form3 row is deleted and replaced. Its Create action is
                        // kept; anything else becomes Edit, as does a code with no prior row.
                        if (f3 != null)
                        {
                            if (f3.Action == Form3ActionType.Create)
                                fType = Form3ActionType.Create;
                            f3Manager.DeleteForm3(personelCode, heirRow, kasrCode,false);

                        }
                        f3Manager.CreateNewRow(personelCode, kasrCode, fType, shareamount, balance, balance, heirRow, -1, AppSetting.CurentMonth, Form3Operations.IncreaseCapital, doc.docId);
                    } 
                }
                else
                {

                    // Same Form3 rewrite for a member, using the member's personnel code; heirRow
                    // is still -1 here.
                    for (int i = 0; i < accountIDs.Count; i++)
                    {

                        personelCode = CurrentMember.PersonCode;
                        kasrCode = deductions[i];
                        shareamount = 0;

                        for (int j = 0; j < CurrentMember.DeductionsCode.Length; j++)
                        {
                            if (kasrCode == CurrentMember.DeductionsCode[j].DeductionsCodeID)
                            {
                                shareamount = CurrentMember.DeductionsCode[j].ShredShareAmount;
                                break;
                            }
                        }

                        bmd = bmMAnger.getAccountBalance(accountIDs[i], AccountingVariables.FiscalYearId, true, dbMember);
                        long balance = 0;
                        if (bmd != null)
                            balance = (long)bmd.creditorRemain;
                        f3 = f3Manager.GetForm3Row(personelCode, heirRow, kasrCode);
                        Form3ActionType fType = Form3ActionType.Edit;
                        if (f3 != null)
                        {
                            if (f3.Action == Form3ActionType.Create)
                                fType = Form3ActionType.Create;
                            f3Manager.DeleteForm3(personelCode, heirRow, kasrCode, false);

                        }
                        f3Manager.CreateNewRow(personelCode, kasrCode, fType, shareamount, balance, balance, heirRow, -1, AppSetting.CurentMonth, Form3Operations.IncreaseCapital, doc.docId);
                    } 
                }

                FarsiMSGBox.Show("عملیات با موفقیت انجام شد\nسند شماره " + doc.docNo.ToString() + " ایجاد شد.");

                // With mustBeClose the form closes. Either way LoadData then refreshes the
                // balances and resets the grid for another entry.
                if (mustBeClose)
                {
                    this.winState = vars.NEXT_STATE;
                    this.Close();
                }
                LoadData();
            }
        }

        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Column 5 is PickAmount, the sixth column added to the grid. Any change there
            // recomputes the total over all rows, with unparseable cells counted as 0.
            if (e.ColumnIndex == 5)
            {
                long sum = 0;
                foreach (DataGridViewRow row in dgv1.Rows)
                {
                    long mablagh = 0;
                    Int64.TryParse(commonFunction.removeNonNumericChar(row.Cells["PickAmount"].Value.ToString()), out mablagh);
                    sum += mablagh;
                }
                txtMaxAmount.Text = sum.ToString();
            }

        }

        private void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // After an edit the amount is stripped to digits and then stored as currency text.
            // This is why every reader removes non-numeric characters before parsing, and the new
            // value again triggers the total recalculation.
            if (e.ColumnIndex == 5)
            {
                DataGridViewRow row = dgv1.Rows[e.RowIndex];
                row.Cells[PickAmount.Name].Value = commonFunction.removeNonNumericChar(row.Cells[PickAmount.Name].Value.ToString());
                row.Cells[PickAmount.Name].Value = commonFunction.changeToCurencyText(row.Cells[PickAmount.Name].Value.ToString());
            }
        }
    }
}
