/*
 * Lets an operator withdraw money from the capital accounts of a fund member, or of an heir of a
 * member, either one person at a time or as a batch. Choosing a person (and, in heir mode, an
 * heir) makes LoadData fill dgv1 with one row per non-installment account, giving its creditor
 * balance and an editable withdrawal amount. The summary boxes show the total capital, the
 * outstanding loan debt and the loan payments. The individual path (btnOK_Click) validates the
 * grid, asks how to pay, posts one decrease-capital document, rewrites the person's Form3 rows
 * (and Form4 when paying with salary), then reloads. The batch path first collects people into
 * dgv2 with button1_Click, storing each person's amounts, accounts and deduction codes as
 * index-aligned comma lists, and button2_Click then posts one document for all of them.
 */
#region using...
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccountingEngin;
using LoanCenter.sms;
using Common;
using common;
#endregion

namespace LoanCenter.LoanAndShare
{
	/// <summary>
	/// A single form runs both withdrawal paths. The shared state is CurrentMember or CurrentHeir,
	/// which LoadData fills and every button handler reads. Because of that, the handlers assume
	/// LoadData has already run for the person shown at the top of the form.
	/// </summary>
	public class frmPickFromCapitalList : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ImageList imageList1;
        private Label label4;
        public common.SearchBox person;
        private CheckBox chkVoras;
        public common.SearchBox cmbVoras;
        private Label label1;
        private Label label9;
        private Label lblBankNo;
        private GroupBox groupBox3;
        private Label label5;
        private TextBox txtCurrentCapital;
        private Label label6;
        private TextBox txtCurrentDebtor;
        private Label label1111;
        private TextBox txtMaxAmount;
        private Label label2;
        private TextBox txtLoanSum;
        private GroupBox groupBox4;
        private DataGridView dgv1;
        private GroupBox groupBox1;
        private Button btnOK;
        private Button BTNExit;
        private GroupBox groupBox2;
        private DataGridView dgv2;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Guard flag that makes LoadData return at once. Handlers set it to true while they reset
        /// or refill the person and heir selectors, so those changes don't start a half-finished
        /// reload, and set it back to false before the one real LoadData call.
        /// </summary>
        private bool isFirstTime2 = true;
        /// <summary>
        /// Base query that joins withdrawal-request rows to the member's account IDs and to the
        /// deduction codes, matching the request's KasrCode to the code's Code column.
        /// IsDataEntryValid and checkEsterdad append their own WHERE clause to it.
        /// </summary>
        private string SelectSQL = "SELECT distinct EsterdadRequestList.*,MemberAcountIDs.AccountID FROM EsterdadRequestList inner join  MemberAcountIDs on MemberAcountIDs.MemberId=EsterdadRequestList.Memberid inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID and EsterdadRequestList.KasrCode=KossooratCodes.Code  ";
        /// <summary>
        /// Heir counterpart of SelectSQL: the same join, but it goes through HeirAcountIDs on
        /// HeirID. It is combined with SelectSQL either by UNION or on its own, depending on the
        /// caller.
        /// </summary>
        private string SelectSQLHier = "SELECT distinct EsterdadRequestList.*,HeirAcountIDs.AccountID FROM EsterdadRequestList inner join  HeirAcountIDs on HeirAcountIDs.HeirID=EsterdadRequestList.HeirID inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID and EsterdadRequestList.KasrCode=KossooratCodes.Code   ";
        /// <summary>
        /// Hidden dgv1 column holding the account's creditor balance as loaded. IsDataEntryValid
        /// compares each requested withdrawal against this value.
        /// </summary>
        DataGridViewTextBoxColumn RemainCaptitalAmount;
        DataGridViewTextBoxColumn AccountId;
        DataGridViewTextBoxColumn RowIndex;
        DataGridViewTextBoxColumn KasrCode;
        /// <summary>
        /// Editable dgv1 column for the amount to withdraw. LoadData pre-fills it with the full
        /// balance, and it sits at column index 4 in the grid, which dgv1_CellEndEdit relies on.
        /// </summary>
        DataGridViewTextBoxColumn PickAmount;
        /// <summary>
        /// When checked, the individual path pays through salary (Form4) instead of by cheque or
        /// account. The designer creates this checkbox hidden.
        /// </summary>
        private CheckBox PayWithSallary;
        /// <summary>
        /// Batch-path counterpart of PayWithSallary, read only in button2_Click's validation and
        /// payment-method choice.
        /// </summary>
        private CheckBox PayWithSallary2;

        /// <summary>
        /// Set by LoadData when heir mode is off; null otherwise or when no person is selected.
        /// </summary>
        MemberClass CurrentMember = null;
        /// <summary>
        /// Set by LoadData in heir mode. LoadData clears both this and CurrentMember first, so at
        /// most one of the two is non-null at a time.
        /// </summary>
        HeirClass CurrentHeir = null;
        DataGridViewImageColumn btnDelete;
        /// <summary>
        /// Hidden dgv2 column holding a person's positive withdrawal amounts as a comma list. Its
        /// order matches AccountIdsGroup and KasrCodeGroup position by position.
        /// </summary>
        DataGridViewTextBoxColumn AmountsGroup;
        DataGridViewTextBoxColumn AccountIdsGroup;
        DataGridViewTextBoxColumn KasrCodeGroup;
        DataGridViewTextBoxColumn RowIdGroup;
        /// <summary>
        /// Visible dgv2 key column. Together with HeirRow it identifies a batch entry, and
        /// button1_Click uses the pair to refuse duplicates.
        /// </summary>
        DataGridViewTextBoxColumn PersonCode;
        /// <summary>
        /// Heir row number for a batch entry. button1_Click stores 0 for members, and button2_Click
        /// treats any value above zero as an heir.
        /// </summary>
        DataGridViewTextBoxColumn HeirRow;
        DataGridViewTextBoxColumn FirstAndLastName;
        DataGridViewTextBoxColumn PickAmountGroup;
        DataGridViewTextBoxColumn BankNo;
        private IContainer components = null;

        /// <summary>
        /// The constructor clears the guard right after the controls are built, so a pre-supplied
        /// person code set through SelectedCode can take the normal selection path. A null or blank
        /// code leaves the person selector empty.
        /// </summary>
        public frmPickFromCapitalList(string personCode)
        {
            InitializeComponent();
            isFirstTime2 = false;
            FillPersonCombo();
            if (personCode != null) if (!personCode.Trim().Equals("")) person.SelectedCode = personCode;

        }




        /// <summary>
        /// Chooses which people the person search box offers. Heir mode uses the search setting for
        /// persons who have heirs. Otherwise it starts from the member setting and limits it to
        /// personnel codes found in the Member table. The list is then loaded from the database.
        /// </summary>
        private void FillPersonCombo()
        {
            SearchFormItems sfi = CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
            {
                sfi = CF.GetAllPersonsHasHeirSearchSetting();
            } else
            {
                sfi.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";//همه اعضایی که حساب سرمایه دارند
            }
            person.FillFromDb(commonFunction.getDB(), sfi);
        }


        /// <summary>
        /// Refills the heir selector for the currently selected parent person. The selector is
        /// always cleared first, so leaving heir mode leaves it empty.
        /// </summary>
        private void ShowVoras()
        {
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;
            if (!chkVoras.Checked) return;

            DBAccess dbperson = commonFunction.getDB("Heir");
            // Builds the filter by text. Single quotes in the code are doubled so the value stays
            // inside the N'...' literal.
            string cond = "(ParentPersonnelCode=N'" + ("" + person.SelectedItem.Code).Replace("'", "''") + "')";
            dbperson.SetCondition(cond);
            DataSet ds = dbperson.GetDataSet();
            // Clears the heir DBAccess once the DataSet has been read; only the returned DataSet
            // is used after this.
            dbperson.Clear();

            if (commonFunction.isDataSetEmpty(ds)) return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Each item uses HeirRow as both its ID and its code, with display text of the
                // form "[Relation]FirstName LastName". LoadData later reads the ID back as the
                // heir row number.
                cmbVoras.AddItem(Convert.ToInt32(row["HeirRow"].ToString()), ("[" + row["Relation"].ToString() + "]" + row["FirstName"].ToString()) + " " + row["LastName"].ToString(), row["HeirRow"].ToString());

            }
            // When the person has exactly one heir, it is selected automatically, so LoadData can
            // continue without another click.
            if (cmbVoras.Items.Rows.Count == 1) cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());

        }

        /// <summary>
        /// Rebuilds dgv1 and the summary boxes for the selected member or heir. It stops early when
        /// the guard is set, when no person is chosen, or in heir mode when no heir is chosen. In
        /// each early exit the grid keeps whatever it already held, except that the current-person
        /// fields are cleared.
        /// </summary>
        private void LoadData()
        {
            if (isFirstTime2) return;
            CurrentMember = null;
            CurrentHeir = null;
            if (person.SelectedItem.ID <= 0) return;

            LoanManager LM = new LoanManager();
            int heirRow = 0;
            long regionId = 0;
            LoanClass[] ls = null;
            // The OK button is re-enabled on every load. It is turned off again below only when
            // the chosen heir has no accounts.
            btnOK.Enabled = true;
            long capital = 0;
            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess db = common.commonFunction.getDB();
            // Cleared before the heir check, so returning for a missing heir leaves an empty grid.
            dgv1.Rows.Clear();



            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0) return;
                heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = LM.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                if (CurrentHeir.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    FarsiMSGBox.Show("ورثه بگیر انتخاب شده عضو صندوق نمی باشد");
                }
                // Only accounts with IsGhest equal to 0 get a row. Accounts whose balance lookup
                // returns null are skipped and add nothing to capital. Example: balances of
                // 5,000,000 and 3,000,000 give two rows and capital 8,000,000.
                for (int i = 0; i < CurrentHeir.Accounts.Length; i++)
                {

                    if (CurrentHeir.Accounts[i].IsGhest == 0)
                    {
                        AccountingEngin.AccountBalanceClass abl = bm.getAccountBalance(CurrentHeir.Accounts[i].AccountID, AccountingVariables.FiscalYearId, true, db);
                        if (abl != null)
                        {
                            capital += (long)abl.creditorRemain;
                            dgv1.Rows.Add();
                            DataGridViewRow dr = dgv1.Rows[dgv1.Rows.Count - 1];
                            // The shown row number is the grid index plus one, so numbering stays
                            // 1..n however many accounts were skipped.
                            dr.Cells[RowIndex.Name].Value = dr.Index + 1;
                            // The withdrawal amount defaults to the whole remaining balance of the
                            // account. The operator lowers it in the grid.
                            dr.Cells[PickAmount.Name].Value = abl.creditorRemain;
                            dr.Cells[AccountId.Name].Value = CurrentHeir.Accounts[i].AccountID;
                            dr.Cells[KasrCode.Name].Value = CurrentHeir.Accounts[i].KasrCode;
                            dr.Cells[RemainCaptitalAmount.Name].Value = abl.creditorRemain;

                        }
                    }

                }

                ls = CurrentHeir.loans;
                regionId = CurrentHeir.regionId;
                // Shows the heir's account number. button1_Click copies this label into the batch
                // row, so it must be current before adding to the list.
                lblBankNo.Text = CurrentHeir.AcountNum;
            }
            else
            {
                // Member mode keys the lookup on the personnel code taken from the search box
                // item's Code.
                CurrentMember = LM.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                for (int i = 0; i < CurrentMember.Accounts.Length; i++)
                {
                   
                    if (CurrentMember.Accounts[i].IsGhest == 0)
                    {
                        AccountingEngin.AccountBalanceClass abl = bm.getAccountBalance(CurrentMember.Accounts[i].AccountID, AccountingVariables.FiscalYearId, true, db);
                        if (abl != null)
                        {
                            capital += (long)abl.creditorRemain;
                            dgv1.Rows.Add();
                            DataGridViewRow dr = dgv1.Rows[dgv1.Rows.Count - 1];
                            dr.Cells[RowIndex.Name].Value = dr.Index + 1;
                            dr.Cells[PickAmount.Name].Value = abl.creditorRemain;
                            dr.Cells[AccountId.Name].Value = CurrentMember.Accounts[i].AccountID;
                            dr.Cells[KasrCode.Name].Value = CurrentMember.Accounts[i].KasrCode;
                            dr.Cells[RemainCaptitalAmount.Name].Value = abl.creditorRemain;

                        }
                    }
                }
                ls = CurrentMember.loans;
                regionId = CurrentMember.regionId;
                lblBankNo.Text = CurrentMember.AcountNum;
            }

            // The summaries below are built from the loans of whichever person was just loaded.
            db.Clear();
            long qabz = 0;
            long prc = 0;
            long prhc = 0;
            int countQabz = 0;
            int countRemain = 0;
            if (ls != null)
            {
                // Loans in Payed state add their remaining amount to the displayed debt and their
                // payment amount to the displayed loan sum. Finished loans are ignored. Any other
                // state is counted separately and does not reach the text boxes. Example: one
                // Payed loan paying 10,000,000 with 4,000,000 remaining shows a debt of 4,000,000
                // and a loan sum of 10,000,000.
                foreach (LoanClass l in ls)
                {
                    if (l.state == LoanState.Payed)
                    {
                        qabz += (long)l.RemainAmount;
                        prc += (long)l.PaymentAmount;
                        countQabz++;
                    }
                    else
                    {
                        if (l.state == LoanState.Finished)
                        {
                            continue;
                        }
                        countRemain++;
                        prhc += (long)l.PaymentAmount;

                    }
                }
            }


            txtLoanSum.Text = prc.ToString();
            txtCurrentCapital.Text = capital.ToString();
            txtCurrentDebtor.Text = qabz.ToString();
            // The maximum withdrawable amount is set equal to the total capital. IsDataEntryValid
            // reads this box back as the upper limit for the sum of the grid amounts.
            txtMaxAmount.Text = txtCurrentCapital.Text;
            // Puts the cursor straight into the first withdrawal cell in edit mode, so the amount
            // can be typed without a click. The grid is looked up by column name.
            if (dgv1.Rows.Count > 0)
            {
                dgv1.Focus();
                dgv1.CurrentCell = dgv1.Rows[0].Cells["PickAmount"];
                dgv1.CurrentCell.Selected = true;
                dgv1.BeginEdit(true);
            }
        }

        /// <summary>
        /// In heir mode the heir list is rebuilt with the guard on, so filling cmbVoras does not
        /// reload. LoadData then runs once; it returns early unless an heir ended up selected, for
        /// example the single-heir auto-pick.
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

        private void BTNExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The capital, debt, maximum and loan-sum boxes receive plain numbers from LoadData and
        /// are reformatted as currency on every change. That is why readers of these boxes remove
        /// non-numeric characters before parsing.
        /// </summary>
        private void txtCurrentCapital_TextChanged(object sender, System.EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtCurrentCapital);
        }

        private void txtCurrentDebtor_TextChanged(object sender, System.EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtCurrentDebtor);
        }

        private void txtMaxAmount_TextChanged(object sender, System.EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtMaxAmount);
        }

        /// <summary>
        /// Releases the search box's database object, if it has one, when the form closes.
        /// </summary>
        private void frmPickFromCapitalList_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (person.db != null) person.db.Clear();
           
        }

        private void txtLoanSum_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtLoanSum);
        }

        /// <summary>
        /// Sets the heir selector and its label to match the checkbox when the form first loads.
        /// After that, chkVoras_CheckedChanged keeps them in step.
        /// </summary>
        private void frmPickFromCapitalList_Load(object sender, EventArgs e)
        {
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;

        }


        /// <summary>
        /// Key handling is passed to the shared CF.HandleKeyDown. The form sets KeyPreview, so it
        /// sees keys before the focused control does.
        /// </summary>
        private void frmPickFromCapitalList_KeyDown(object sender, KeyEventArgs e)
        {
            string str = e.KeyCode.ToString().ToUpper();
            CF.HandleKeyDown(this, sender, e);

        }

        /// <summary>
        /// Switching between member and heir mode resets both selections and refills the person
        /// list with the guard on. It then calls LoadData once, which with no person selected just
        /// clears the current-person fields.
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
            LoadData();
        }

        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Checks everything the individual and add-to-batch paths need before anything is written.
        /// Each failure shows a message, releases the request-query connection and returns false.
        /// The checks run in this order: open withdrawal requests, fiscal year, person, heir,
        /// available capital, per-row amounts, total amount, and the salary account.
        /// </summary>
        private bool IsDataEntryValid()
        {
            // Each term (EsterdadState & X) = X is true when flag X is set in the state, whatever
            // other bits are also set. So a request in any one of the four listed states matches.
            string RemainEsCond = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.BackApproved) + "=" + Convert.ToString((int)EsterdadState.BackApproved) + ") " +
               "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + "=" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + ") " +
               "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + ") " +
               "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + ") " +
               ")  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid and KasrCode is null ";
            string RemainEs2Cond = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.BackApproved) + "=" + Convert.ToString((int)EsterdadState.BackApproved) + ") " +
                "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + "=" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + ") " +
                "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + ") " +
                "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + ") " +
                ")  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID and KasrCode is null ";

            // The member and heir queries are combined with UNION and not filtered by the selected
            // person. Any matching request anywhere therefore blocks the withdrawal until its
            // state has been resolved in the withdrawal-request menu.
            string qr = SelectSQL + RemainEsCond + " Union " + SelectSQLHier + RemainEs2Cond;
            DBAccess dbEs = commonFunction.getDB("Esterdads");
            dbEs.SelectSql = qr;
            DataSet dsEs = dbEs.GetDataSet();
            if (!commonFunction.isDataSetEmpty(dsEs))
            {
                FarsiMSGBox.Show("ابتدا بایستی وضعیت برگشت سپرده را از منوی مربوطه مشخص کنید سپس اقدام نمایید.");
                dbEs.Clear(); dbEs.DisConnect(); return false;
            }
            //فعال سال مالی بودن بررسی می شود
            if (FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالی بسته شده است");
                dbEs.Clear(); dbEs.DisConnect(); return false;
            }
            //عضو انتخاب شده باشد

            if (person.SelectedItem.ID <= 0)
            {
                person.Focus();
                FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                dbEs.Clear(); dbEs.DisConnect(); return false;
            }
            //اگر حالت وراث انتخابگردیده باشد باید ورثه گیر انتخاب گردد
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    cmbVoras.Focus();
                    FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    dbEs.Clear(); dbEs.DisConnect(); return false;
                }
            }

            long sermayeh = -1;
            try
            {
                // A box that won't parse leaves the limit at -1, so it is rejected by the same
                // "nothing withdrawable" check that catches zero capital.
                sermayeh = Convert.ToInt64(commonFunction.removeNonNumericChar(txtMaxAmount.Text));
            }
            catch
            {

            }
            if (sermayeh <= 0)
            {
                FarsiMSGBox.Show("هيچ مبلغي از سرمايه قابل برداشت نمي باشد");
                dbEs.Clear(); dbEs.DisConnect(); return false;
            }
            long loanAmount = 0;

            // Checks every grid row. A blank or unparsable amount counts as 0. A negative amount,
            // or one larger than the row's loaded balance, stops the check. Example: balance
            // 3,000,000 and amount 3,500,000 is rejected and the message names that row's
            // deduction code.
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                long prcAmount = 0;

                long.TryParse(commonFunction.removeNonNumericChar(row.Cells["PickAmount"].Value.ToString()), out prcAmount);

                long remainAmount = long.Parse( commonFunction.removeNonNumericChar(row.Cells["RemainCaptitalAmount"].Value.ToString()));
                if (prcAmount < 0)
                {
                    FarsiMSGBox.Show("مبلغ تعيين شده براي برداشت بايد بزرگتر یا مساوی با صفر باشد");
                    dbEs.Clear(); dbEs.DisConnect(); return false;
                }
                if (remainAmount < prcAmount)
                {
                    FarsiMSGBox.Show("مبلغ برداشت از سرمایه برای کد کسر" + row.Cells["KasrCode"].Value.ToString()+" بیشتر از مانده سرمایه می باشد.");
                    dbEs.Clear(); dbEs.DisConnect(); return false;
                }
                loanAmount += prcAmount;
            }
            // The total must be positive and within the limit. Example: amounts 2,000,000 and 0
            // against capital 8,000,000 give a total of 2,000,000, which passes.
            if (loanAmount <= 0)
            {
                FarsiMSGBox.Show("مجموع مبالغ برداشت از سرمایه بايد بيشتر از 0 باشد");
                dbEs.Clear(); dbEs.DisConnect(); return false;
            }
            if (loanAmount > sermayeh)
            {
                FarsiMSGBox.Show("مجموع مبالغ برداشت از سرمایه از حداکثر مجاز بيشتر مي باشد");
                dbEs.Clear(); dbEs.DisConnect(); return false;
            }

            // Paying through salary requires the accounting setting for the
            // miscellaneous-creditors account to be configured, that is, greater than 0.
            if (PayWithSallary.Checked)
            {
                if (AccountingVariables.BestankaranMotefaregheAccountId <= 0)
                {
                    string msg = "حساب بستانکاران مربوط به ذيحسابی در سيستم تعريف نشده است";
                    msg += "\nبرای پرداخت با حقوق، باید این حساب انتخاب شده باشد";
                    
                   msg += "\nجهت انتخاب اين حساب، به قسمت تنظيمات حسابداري در نوار ابزار مراجعه نمائيد";
                   dbEs.Clear(); dbEs.DisConnect(); FarsiMSGBox.Show(msg);
                   return false;

                    
                }
            }

            dbEs.Clear(); dbEs.DisConnect();
            return true;
     
        }
        /// <summary>
        /// آیا برای هر کدا کسر مربوط به ورثه گیر امکان ایجاد سند هست یا خیر.به این ترتیب که
        /// آیا عضوی که برای بازپرداخت سپرده اش درخواست کرده موافقت شده و هنوز در لیست بازپرداخت سپرده اش منتظر بازپرداخت هست
        /// </summary>
        /// <param name="kasrCodes"></param>
        /// <returns></returns>
        private bool checkEsterdad(List<long> kasrCodes)
        {
            DBAccess dbEs = commonFunction.getDB();
            if (chkVoras.Checked)
            {

                foreach (long code in kasrCodes)
                {
                    // Drops any condition left from an earlier query before SelectSql is replaced
                    // for the next code.
                    dbEs.RemoveCondition();
                    string RemainEs2Cond = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.BackApproved) + "=" + Convert.ToString((int)EsterdadState.BackApproved) + ") " +
                 "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + "=" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + ") " +
                 "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + ") " +
                 "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + ") " +
                 ")  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID and EsterdadRequestList.docid is null and EsterdadRequestList.HeirId=" + CurrentHeir.HeirId.ToString() +
                 " and EsterdadRequestList.KasrCode=" + code.ToString();
                    // Uses CurrentHeir.HeirId, so it depends on LoadData having run in heir mode.
                    // The member branch below likewise uses CurrentMember.MemberId.
                    string qr = SelectSQLHier + RemainEs2Cond;
                    dbEs.SelectSql = qr;
                    DataSet dsEs = dbEs.GetDataSet();
                    if (!commonFunction.isDataSetEmpty(dsEs))
                    {
                        FarsiMSGBox.Show("در منوی برگشت سرمایه برای این عضو ردیف وجود دارد.\nابتدا وضعیت آن را مشخص کرده سپس اقدام نمایید.");
                        dbEs.Clear();
                        return false;

                    }
                }
            }
            else
            {
                foreach (long code in kasrCodes)
                {
                    dbEs.RemoveCondition();

                    string RemainEsCond = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.BackApproved) + "=" + Convert.ToString((int)EsterdadState.BackApproved) + ") " +
                       "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + "=" + Convert.ToString((int)EsterdadState.BackEsterdadAdded) + ") " +
                       "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargePaied) + ") " +
                       "OR(EsterdadState&" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + "=" + Convert.ToString((int)EsterdadState.BackPayedWithChargeNotPaied) + ") " +
                       ")  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid and EsterdadRequestList.docid is null and EsterdadRequestList.KasrCode=" + code.ToString() +
                       " and EsterdadRequestList.MemberID=" + CurrentMember.MemberId.ToString();
                    string qr = SelectSQL + RemainEsCond;
                    dbEs.SelectSql = qr;
                    DataSet dsEs = dbEs.GetDataSet();
                    if (!commonFunction.isDataSetEmpty(dsEs))
                    {
                        FarsiMSGBox.Show("در منوی برگشت سرمایه برای این عضو ردیف وجود دارد.\nابتدا وضعیت آن را مشخص کرده سپس اقدام نمایید.");
                        dbEs.Clear();
                        return false;

                    }
                }
            }

            dbEs.Clear();
            return true;
        }

        /// <summary>
        /// Posts one decrease-capital document for the selected person and updates that person's
        /// Form3 rows. Steps: validate; collect the rows with positive amounts; run the per-code
        /// request check; choose the payment method; create the document; rewrite Form3 for each
        /// affected deduction code; optionally replace Form4; log; reload the grid from the new
        /// balances.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //****check data entry validation
            if (!IsDataEntryValid()) return;


            chequeClass cheque = null;
            long issueDate = 0;
            string name = "";
            // Remains -1 for members. That value is passed as the heir row to Form4 below, while
            // the member Form3 calls use -1 explicitly.
            int heirRow = -1;
            if (chkVoras.Checked)
            {
                name = CurrentHeir.firstName + " " + CurrentHeir.lastName;
                heirRow = CurrentHeir.HeirRow;
            }
            else
            {
                name = CurrentMember.firstName + " " + CurrentMember.lastName;
            }

            //get decrease amount and update next decreas capital

             long decreaseAmount = 0;

            List<long> Prcs = new List<long>();
            List<long> AccountIds = new List<long>();
            List<long> Kasrs = new List<long>();
            // Builds three lists in grid order, one entry per row with a positive amount, so
            // Prcs[i], AccountIds[i] and Kasrs[i] always describe the same account. The document
            // call depends on that order. Zero rows add nothing to decreaseAmount either.
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                long prcAmount = 0;

                long.TryParse(commonFunction.removeNonNumericChar( row.Cells["PickAmount"].Value.ToString()),out prcAmount);
                decreaseAmount += prcAmount;

                if (prcAmount >0)
                {
                    Prcs.Add(long.Parse(commonFunction.removeNonNumericChar(row.Cells["PickAmount"].Value.ToString())));
                    AccountIds.Add(long.Parse(commonFunction.removeNonNumericChar(row.Cells["AccountId"].Value.ToString())));
                    Kasrs.Add(long.Parse(row.Cells["KasrCode"].Value.ToString()));

                }
                
            }
            if (Prcs.Count <= 0)
            {
                FarsiMSGBox.Show("هیچ مبلغی برای افزایش سرمایه تنظیم نشده است.");
                return;
            }
            //-----------check Esterdad
            if (!checkEsterdad(Kasrs)) return;

            long payAccountId = 0;
            // Three ways to pay are offered: salary (date only), cheque, or a chosen account.
            // Cancelling any confirmation or dialog returns before anything is written.
            if (PayWithSallary.Checked)
            {
                string s = "انتخاب تاريخ به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                if (FarsiMSGBox.Show(s, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                frmSelectDate fsd = new frmSelectDate("تاريخ پرداخت را انتخاب کنيد");
                fsd.ShowDialog();
                if (fsd.winState == vars.NEXT_STATE)
                {
                    issueDate = fsd.GetDate();
                }
                else
                {
                    return;
                }
            }
            else
            {
                frmSelectHowToDecreaseSepordeh frmselect = new frmSelectHowToDecreaseSepordeh();
                frmselect.ShowDialog();
                if (frmselect.winState == vars.CANCEL_STATE) return;
                // For a cheque, the amount is fixed to the total withdrawal and the recipient is
                // set to the person's name. The saved cheque's issue date becomes the document
                // date. payAccountId stays 0 here and the cheque itself is passed to the document
                // instead.
                if (frmselect.WhatSelect == "rdoPayWithCheque")
                {
                    string s = "صدور چک به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                    if (FarsiMSGBox.Show(s, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                    frmIssueCheque issueCheque = new frmIssueCheque(AppSetting.LoanCenterID);
                    issueCheque.amount.Text = decreaseAmount.ToString();
                    issueCheque.amount.Enabled = false;
                    issueCheque.rdoBoss.Checked = true;
                    issueCheque.recieverName.Text = name;
                    issueCheque.ShowDialog();
                    if (issueCheque.winState == vars.NEXT_STATE)
                    {
                        ChequeManager cm = new ChequeManager();
                        cheque = cm.SaveCheque(issueCheque.getCheque());
                        issueDate = cheque.issueDate;
                    }
                    else return;


                }
                else if (frmselect.WhatSelect == "rdoPayWithInternalFish")
                {
                    DBAccess dbes = commonFunction.getDB();
                    bool amountIsOk = false;
                    ChequeManager cm = new ChequeManager();
                    long ChequeBookId = cm.getActiveChequeBook(AppSetting.LoanCenterID);
                    ChequeBook cb = ChequeBook.GetChequeBook(ChequeBookId);
                    AccountClass bankAcc = Accounts.getAccountById(dbes, cb.bankAccountId);
                    if (bankAcc == null)
                    {
                        FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                        return;
                    }
                    if (bankAcc.accountId <= 0)
                    {
                        FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                        return;
                    }
                    AccountingEngin.BalanceManager bankBm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                    AccountingEngin.AccountBalanceClass bankAbl = bankBm.getAccountBalance(bankAcc.accountId, AccountingVariables.FiscalYearId, true, dbes);
                    dbes.DisConnect();
                    long bankBalance = 0;
                    if (bankAbl != null) bankBalance = (long)bankAbl.debtorRemain;

                    if (decreaseAmount > bankBalance)
                    {
                        FarsiMSGBox.Show("مبلغ پرداختي از مانده بانک بيشتر است");
                        return;
                    }
                    issueDate = frmselect.DocDate;
                    payAccountId = bankAcc.accountId;
                }
                else
                {
                    // Any other choice uses the date and creditor account picked in the selection
                    // dialog.
                    issueDate = frmselect.DocDate;
                    payAccountId = frmselect.selectedBesAcc.accountId;
                }
            }

            // Progress window with a maximum of 5, advanced by hand. DoEvents lets it repaint
            // between the long steps.
            common.frmProgress ff = new common.frmProgress();
            ff.progressBar1.Maximum = 5;
            ff.TopLevel = true;
            ff.Show();
            ff.progressBar1.Value++;
            Application.DoEvents();
            docClass createdDocClass = null;
            LoanCenterDocWorker DocWorker = new LoanCenterDocWorker(AppSetting.LoanCenterID);
            // The document receives the per-account amounts and account IDs as parallel lists,
            // together with the total, the date, any cheque, the person's name and the paying
            // account. Its docId is stored on every Form3 row written below.
            createdDocClass = DocWorker.CreateDecreaseCapitalDoc(Prcs, AccountIds, issueDate, (decimal)decreaseAmount, cheque, name, payAccountId);
            long newCapital = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentCapital.Text));
            newCapital -= decreaseAmount;
            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess db = common.commonFunction.getDB();
            AccountingEngin.AccountBalanceClass abl = null;
            Common.Form3Manager ft = new Common.Form3Manager();
            

            Common.Form3Class currForm3 = null;
            long personCode = -1;
                long KasrCodeID = -1;
                long KasrShareAmount = 0;
            
            
            ff.progressBar1.Value++;
            Application.DoEvents();
            if (chkVoras.Checked)
            {

                // Each row with a positive amount gets its Form3 row rebuilt. The share amount
                // comes from the DeductionsCode entry with the same code, or stays 0 if none
                // matches. The account comes from the Accounts entry with the same KasrCode. Its
                // balance is read after the document has been created.
                foreach (DataGridViewRow row in dgv1.Rows)
                {
                    long prcAmount = 0;

                    long.TryParse(commonFunction.removeNonNumericChar(row.Cells["PickAmount"].Value.ToString()), out prcAmount);
                    if (prcAmount > 0)
                    {

                        personCode = CurrentHeir.ParentPersonnelCode;
                        KasrCodeID = long.Parse(commonFunction.removeNonNumericChar(row.Cells["kasrCode"].Value.ToString()));
                        KasrShareAmount = 0;

                        for (int i = 0; i < CurrentHeir.DeductionsCode.Length; i++)
                        {
                            if (KasrCodeID == CurrentHeir.DeductionsCode[i].DeductionsCodeID)
                            {
                                KasrShareAmount = CurrentHeir.DeductionsCode[i].ShredShareAmount;
                                break;

                            }
                        }
                        long accountId = 0;
                        for (int i = 0; i < CurrentHeir.Accounts.Length; i++)
                        {
                            if (KasrCodeID == CurrentHeir.Accounts[i].KasrCode)
                            {
                                accountId = CurrentHeir.Accounts[i].AccountID;
                                break;
                            }

                        }
                        abl = bm.getAccountBalance(accountId, AccountingVariables.FiscalYearId, true, db);
                        long BalanceRemain = 0;
                        if (abl != null)
                            BalanceRemain = (long)abl.creditorRemain;
                        
                        currForm3 = ft.GetForm3Row(personCode, heirRow, KasrCodeID);

                        // A Form3 row that already existed with the Create action keeps Create.
                        // Any other existing row, or no row at all, is written as Edit. The old
                        // row is deleted before the new one is created, so each person/heir/code
                        // key holds at most one row.
                        Common.Form3ActionType ftAct = Common.Form3ActionType.Edit;
                        if (currForm3 != null)
                        {
                            if (currForm3.Action == Form3ActionType.Create) ftAct = Form3ActionType.Create;
                            ft.DeleteForm3(personCode, heirRow, KasrCodeID, false);
                        }

                        // The freshly read balance is passed in two positions, next to the share
                        // amount for the deduction code.
                        ft.CreateNewRow(personCode,  KasrCodeID, ftAct, KasrShareAmount, BalanceRemain, BalanceRemain, heirRow, -1, AppSetting.CurentMonth, Form3Operations.PickFromCapital, createdDocClass.docId);

                    }
                }

            } else
            {
                // Member version of the loop above. The heir-row key is -1 throughout, and the
                // person code comes from CurrentMember.PersonCode.
                foreach (DataGridViewRow row in dgv1.Rows)
                {
                    long prcAmount = 0;

                    long.TryParse(commonFunction.removeNonNumericChar(row.Cells["PickAmount"].Value.ToString()), out prcAmount);
                    if (prcAmount > 0)
                    {

                        personCode = CurrentMember.PersonCode;
                        KasrCodeID = long.Parse(commonFunction.removeNonNumericChar(row.Cells["kasrCode"].Value.ToString()));
                        KasrShareAmount = 0;

                        for (int i = 0; i < CurrentMember.DeductionsCode.Length; i++)
                        {
                            if (KasrCodeID == CurrentMember.DeductionsCode[i].DeductionsCodeID)
                            {
                                KasrShareAmount = CurrentMember.DeductionsCode[i].ShredShareAmount;
                                break;

                            }
                        }
                        long accountId = 0;
                        for (int i = 0; i < CurrentMember.Accounts.Length; i++)
                        {
                            if (KasrCodeID == CurrentMember.Accounts[i].KasrCode)
                            {
                                accountId = CurrentMember.Accounts[i].AccountID;
                                break;
                            }

                        }
                        abl = bm.getAccountBalance(accountId, AccountingVariables.FiscalYearId, true, db);
                        long BalanceRemain = 0;
                        if (abl != null)
                            BalanceRemain = (long)abl.creditorRemain;
                        currForm3 = ft.GetForm3Row(personCode, -1, KasrCodeID);
                        
                        Common.Form3ActionType ftAct = Common.Form3ActionType.Edit;
                        if (currForm3 != null)
                        {
                            if (currForm3.Action == Form3ActionType.Create) ftAct = Form3ActionType.Create;
                            ft.DeleteForm3(personCode, -1, KasrCodeID, false);
                        }

                        ft.CreateNewRow(personCode,  KasrCodeID, ftAct, KasrShareAmount, BalanceRemain, BalanceRemain, -1, -1, AppSetting.CurentMonth, Form3Operations.PickFromCapital, createdDocClass.docId);

                    }
                }
                    

            }
            ff.progressBar1.Value++;
            Application.DoEvents();
            //pay with sallary
            if (PayWithSallary.Checked)
            {
                Common.Form4Manager FourManager = new Common.Form4Manager();
                FourManager.db = db;
                FourManager.DBMustBeClosed = false;
                if (chkVoras.Checked)
                {
                    FourManager.DeleteForm4(CurrentHeir.ParentPersonnelCode, heirRow);
                    FourManager.CreateNewRow(CurrentHeir.ParentPersonnelCode, decreaseAmount, heirRow);
                }
                else
                {
                    FourManager.DeleteForm4(CurrentMember.PersonCode, heirRow);
                    FourManager.CreateNewRow(CurrentMember.PersonCode, decreaseAmount, heirRow);
                    
                }
            }
            //log
            EventsLogManager.SaveEvent(new EventsLogClass("سرمايه", "برداشت از سرمايه " + name, person.SelectedItem.ID, decreaseAmount, EventLogOperation.Change));
            db.Clear();
            ff.Close();
            FarsiMSGBox.Show("عمليات با موفقيت انجام شد\nسند شماره : " + createdDocClass.docNo.ToString());
            // Reloading shows the new balances and resets each withdrawal amount to the full
            // remaining balance.
            LoadData();
        }
        /// <summary>
        /// Pays every person in the batch list with one document. It chooses the payment method,
        /// flattens all rows' comma lists into two parallel lists, posts the document, then for
        /// each row reloads the member or heir and rewrites Form3 for each of that row's deduction
        /// codes. It ends by logging, reloading the top grid and emptying the batch list.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (dgv2.Rows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ فردي در ليست وجود ندارد");
                return;
            }
            long AccountId = 0;

            chequeClass cheque = null;
            long issueDate = 0;

            string fullNameGroup = "";
            long totalKosuratGroup = 0;
            string payMethod = "";


            // The salary account setting is checked before any dialog appears, because
            // IsDataEntryValid is not run on this path.
            if (PayWithSallary2.Checked)
            {
                if (AccountingVariables.BestankaranMotefaregheAccountId <= 0)
                {
                    string msg = "حساب بستانکاران مربوط به ذيحسابی در سيستم تعريف نشده است";
                    msg += "\nبرای پرداخت با حقوق، باید این حساب انتخاب شده باشد";

                    msg += "\nجهت انتخاب اين حساب، به قسمت تنظيمات حسابداري در نوار ابزار مراجعه نمائيد";
                    FarsiMSGBox.Show(msg);
                    return;


                }
            }

            if (PayWithSallary2.Checked)
            {
                string s = "انتخاب تاريخ به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                if (FarsiMSGBox.Show(s, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                frmSelectDate fsd = new frmSelectDate("تاريخ پرداخت را انتخاب کنيد");
                fsd.ShowDialog();
                if (fsd.winState == vars.NEXT_STATE)
                {
                    issueDate = fsd.GetDate();
                }
                else
                {
                    return;
                }

            }
            else
            {
                frmSelectHowToDecreaseSepordeh frmselect = new frmSelectHowToDecreaseSepordeh();
                frmselect.ShowDialog();
                if (frmselect.winState == vars.CANCEL_STATE) return;
                if (frmselect.WhatSelect == "rdoPayWithCheque")
                {
                    // The cheque amount is the sum of the batch rows' totals. The recipient name
                    // is left empty because the batch covers several people.
                    long totalAmount = 0;
                    foreach (DataGridViewRow row in dgv2.Rows)
                    {
                        totalAmount += Convert.ToInt64(row.Cells[this.PickAmountGroup.Name].Value.ToString());
                    }
                    string s = "صدور چک به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                    if (FarsiMSGBox.Show(s, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                    frmIssueCheque issueCheque = new frmIssueCheque(AppSetting.LoanCenterID);
                    issueCheque.amount.Text = totalAmount.ToString();
                    issueCheque.amount.Enabled = false;
                    issueCheque.rdoBoss.Checked = true;
                    issueCheque.recieverName.Text = fullNameGroup;
                    issueCheque.ShowDialog();
                    if (issueCheque.winState == vars.NEXT_STATE)
                    {
                        ChequeManager cm = new ChequeManager();
                        cheque = cm.SaveCheque(issueCheque.getCheque());
                        issueDate = cheque.issueDate;
                    }
                    else return;


                }
                else if (frmselect.WhatSelect == "rdoPayWithInternalFish")
                {
                    DBAccess dbes = commonFunction.getDB();
                    bool amountIsOk = false;
                    ChequeManager cm = new ChequeManager();
                    long ChequeBookId = cm.getActiveChequeBook(AppSetting.LoanCenterID);
                    ChequeBook cb = ChequeBook.GetChequeBook(ChequeBookId);
                    AccountClass bankAcc = Accounts.getAccountById(dbes, cb.bankAccountId);
                    if (bankAcc == null)
                    {
                        FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                        return;
                    }
                    if (bankAcc.accountId <= 0)
                    {
                        FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                        return;
                    }
                    AccountingEngin.BalanceManager bankBm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                    AccountingEngin.AccountBalanceClass bankAbl = bankBm.getAccountBalance(bankAcc.accountId, AccountingVariables.FiscalYearId, true, dbes);
                    dbes.DisConnect();
                    // In this branch the variable holds the bank account's debtor balance. It is
                    // compared with the batch total further down, once that total has been summed.
                    if (bankAbl != null) totalKosuratGroup = (long)bankAbl.debtorRemain;

                    payMethod = "rdoPayWithInternalFish";
                    issueDate = frmselect.DocDate;
                    AccountId = bankAcc.accountId;
                }
                else
                {
                    issueDate = frmselect.DocDate;
                    AccountId = frmselect.selectedBesAcc.accountId;
                }
             
            }

            docClass createdDocClass = null;
            LoanCenterDocWorker DocWorker = new LoanCenterDocWorker(AppSetting.LoanCenterID);

            List<long> TotalkosuratGroups = new List<long>();
            List<long> TotalAccIds = new List<long>();
             long TotaldecreaseAmount=0;
            // Concatenates every row's amounts and account IDs in row order. Example: rows with
            // "2000000,500000"/"101,102" and "300000"/"205" give amounts [2000000,500000,300000]
            // and accounts [101,102,205], still paired by position.
            foreach (DataGridViewRow row in dgv2.Rows)
            {
                TotaldecreaseAmount += Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[this.PickAmountGroup.Name].Value.ToString()));
                string[] groups  =  row.Cells[this.AmountsGroup.Name].Value.ToString().Split(',');
                foreach (string prGroup in groups) TotalkosuratGroups.Add(Convert.ToInt64(prGroup));
                string[] groups2 = row.Cells[this.AccountIdsGroup.Name].Value.ToString().Split(',');
                foreach (string accGroup in groups2) TotalAccIds.Add(Convert.ToInt64(accGroup));

            }
            // Only the active-cheque-book option is checked against the bank balance. It is
            // checked here, after the total is known.
            if (payMethod == "rdoPayWithInternalFish")
            {
                if (TotaldecreaseAmount > totalKosuratGroup)
                {
                    FarsiMSGBox.Show("مبلغ پرداختي از مانده بانک بيشتر است");
                    return;
                }
            }

            common.frmProgress ff = new common.frmProgress();
            ff.progressBar1.Maximum = 5;
            ff.TopLevel = true;
            ff.Show();
            ff.progressBar1.Value++;
            Application.DoEvents();
            // A single document covers the whole batch, with no person name. Every row's Form3
            // rows are tagged with its docId.
            createdDocClass = DocWorker.CreateDecreaseCapitalDoc(TotalkosuratGroups, TotalAccIds, issueDate, (decimal)TotaldecreaseAmount, cheque, "", AccountId);

            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            LoanManager LM = new LoanManager();
            common.DBAccess db = common.commonFunction.getDB();
            AccountingEngin.AccountBalanceClass abl = null;
            Common.Form3Manager ft = new Common.Form3Manager();
            Common.Form3Class currForm3 = null;
            long personCode = -1;
            int heirRow = -1;
            long KasrCodeID = -1;
            long KasrShareAmount = 0;

            ff.progressBar1.Value++;
            Application.DoEvents();



            // Each row's three comma lists are split in parallel, so groupsKasrCodes[mkl] and
            // groupsAccIds[mkl] refer to the same account. A row whose heir row is above zero is
            // reloaded as an heir, and any other row as a member. This replaces CurrentHeir or
            // CurrentMember until LoadData runs at the end.
            foreach (DataGridViewRow row in dgv2.Rows)
            {
                string[] groups = row.Cells[this.AmountsGroup.Name].Value.ToString().Split(',');
                string[] groupsAccIds = row.Cells[this.AccountIdsGroup.Name].Value.ToString().Split(',');
                string[] groupsKasrCodes = row.Cells[this.KasrCodeGroup.Name].Value.ToString().Split(',');



                personCode = Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[this.PersonCode.Name].Value.ToString()));
                heirRow = Convert.ToInt32(commonFunction.removeNonNumericChar(row.Cells[this.HeirRow.Name].Value.ToString()));
                if (heirRow > 0) CurrentHeir = LM.GetHeir(personCode, heirRow);
                else CurrentMember = LM.GetMember(personCode);
                for (int mkl = 0; mkl < groupsKasrCodes.Length; mkl++)
                {


                    KasrCodeID = long.Parse(groupsKasrCodes[mkl]);
                    KasrShareAmount = 0;

                    if (heirRow > 0)
                    {
                        for (int i = 0; i < CurrentHeir.DeductionsCode.Length; i++)
                        {
                            if (KasrCodeID == CurrentHeir.DeductionsCode[i].DeductionsCodeID)
                            {
                                KasrShareAmount = CurrentHeir.DeductionsCode[i].ShredShareAmount;
                                break;

                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < CurrentMember.DeductionsCode.Length; i++)
                        {
                            if (KasrCodeID == CurrentMember.DeductionsCode[i].DeductionsCodeID)
                            {
                                KasrShareAmount = CurrentMember.DeductionsCode[i].ShredShareAmount;
                                break;

                            }
                        }
                    }
                    long accountId = long.Parse(groupsAccIds[mkl]);//حسابی که از آن کسر گردیده
                    abl = bm.getAccountBalance(accountId, AccountingVariables.FiscalYearId, true, db);
                    long BalanceRemain = 0;
                    if (abl != null)
                        BalanceRemain = (long)abl.creditorRemain;
                    // Same rule as the individual path: an existing Create row keeps Create and
                    // anything else becomes Edit. The old row is deleted first, keyed by person,
                    // heir row and code.
                    currForm3 = ft.GetForm3Row(personCode, heirRow, KasrCodeID);
                    Common.Form3ActionType ftAct = Common.Form3ActionType.Edit;
                    if (currForm3 != null)
                    {
                        if (currForm3.Action == Form3ActionType.Create) ftAct = Form3ActionType.Create;
                        ft.DeleteForm3(personCode, heirRow, KasrCodeID, false);
                    }
                    ft.CreateNewRow(personCode, KasrCodeID, ftAct, KasrShareAmount, BalanceRemain, BalanceRemain, heirRow, -1, AppSetting.CurentMonth, Form3Operations.PickFromCapital, createdDocClass.docId);
                }
                // When PayWithSallary and chkVoras are both checked, the row's comma-listed
                // amounts are summed and its Form4 row is replaced with that total.
                if (PayWithSallary.Checked)
                {
                    long tAmount = 0;
                    foreach (string g in groups)
                    {
                        tAmount += long.Parse(g);

                    }
                    Common.Form4Manager FourManager = new Common.Form4Manager();

                    FourManager.db = db;
                    FourManager.DBMustBeClosed = false;
                    if (chkVoras.Checked)
                    {
                        FourManager.DeleteForm4(personCode, heirRow);
                        FourManager.CreateNewRow(personCode, tAmount, heirRow);
                    }
                }
            }
            ff.progressBar1.Value++;
            Application.DoEvents();
            // The log entry records a batch withdrawal with no person ID and an amount of 0.
            EventsLogManager.SaveEvent(new EventsLogClass("سرمايه", "برداشت از سرمايه به صورت گروهی", 0, 0, EventLogOperation.Change));
            db.Clear();
            ff.Close();
            FarsiMSGBox.Show("عمليات با موفقيت انجام شد\nسند شماره : " + createdDocClass.docNo.ToString());
            LoadData();
            dgv2.Rows.Clear();
        }

        /// <summary>
        /// Adds the currently loaded person to the batch list without posting anything. It applies
        /// the same validation as the individual path, rejects a person already in the list, runs
        /// the per-code request check, and then appends one dgv2 row.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //****check data entry validation
            if (!IsDataEntryValid()) return;



            string name = "";

            // Stays 0 for members, unlike the -1 used in btnOK_Click. button2_Click reads 0 as
            // "not an heir" because it tests for a value above zero.
            int heirRow = 0;
            long personCode = 0;
            string AccIds = "";
            string KasrCodes = "";
            string Amts = ""; 
            long totalKosurtAmount = 0;
            if (chkVoras.Checked)
            {
                name = CurrentHeir.firstName + " " + CurrentHeir.lastName;
                personCode = CurrentHeir.ParentPersonnelCode; heirRow = CurrentHeir.HeirRow;
            }
            else
            {
                name = CurrentMember.firstName + " " + CurrentMember.lastName;
                personCode = CurrentMember.PersonCode;
            }


            // Duplicates are found by comparing the stored person code and heir row as strings, so
            // the same member cannot be added twice, and neither can the same heir of a parent.
            foreach (DataGridViewRow row in dgv2.Rows)
            {
                if (row.Cells[PersonCode.Name].Value.ToString().Equals(personCode.ToString()) && (row.Cells[HeirRow.Name].Value.ToString().Equals(heirRow.ToString())))
                {
                    FarsiMSGBox.Show("اين فرد قبلا به ليست اضافه شده است");
                    return;
                }
            }


            long decreaseAmount = 0;

            List<long> Kasrs2 = new List<long>();
            // Builds the comma lists in grid order from rows with positive amounts only.
            // IsDataEntryValid has already required a positive total, so at least one entry
            // exists. Example: 2,000,000 on account 101, code 11, and 500,000 on account 102, code
            // 12, give "2000000,500000", "101,102", "11,12" and a total of 2,500,000.
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                long prcAmount = 0;
                long.TryParse(commonFunction.removeNonNumericChar(row.Cells[PickAmount.Name].Value.ToString()), out prcAmount);
                
                if (prcAmount > 0)
                {
                    if (AccIds=="") AccIds+=row.Cells[AccountId.Name].Value.ToString(); else AccIds+=","+row.Cells[AccountId.Name].Value.ToString();
                    if (KasrCodes == "") KasrCodes += row.Cells[KasrCode.Name].Value.ToString(); else KasrCodes += ","+ row.Cells[KasrCode.Name].Value.ToString();
                    if (Amts == "") Amts += prcAmount.ToString(); else Amts += ","+prcAmount.ToString();
                    totalKosurtAmount += Convert.ToInt64(commonFunction.removeNonNumericChar(prcAmount.ToString()));
                    Kasrs2.Add(long.Parse(row.Cells[KasrCode.Name].Value.ToString()));
                }
            }
            if (!checkEsterdad(Kasrs2)) return;
            
             // The new row is numbered by its index plus one. It also takes the account number
             // currently shown in lblBankNo.
             dgv2.Rows.Add();
             DataGridViewRow dr = dgv2.Rows[dgv2.Rows.Count - 1];
            dr.Cells[this.RowIdGroup.Name].Value = dr.Index + 1;
            dr.Cells[this.btnDelete.Name].ToolTipText = "حذف از ليست";
            dr.Cells[this.PersonCode.Name].Value = personCode;
            dr.Cells[this.HeirRow.Name].Value = heirRow;
            dr.Cells[this.FirstAndLastName.Name].Value = name;
            dr.Cells[this.PickAmountGroup.Name].Value = totalKosurtAmount;
            dr.Cells[this.AccountIdsGroup.Name].Value = AccIds;
            dr.Cells[this.AmountsGroup.Name].Value = Amts;
            dr.Cells[this.KasrCodeGroup.Name].Value = KasrCodes;
            dr.Cells[this.BankNo.Name].Value = lblBankNo.Text;
        }

        /// <summary>
        /// Clicks on the header row are ignored. A click in the delete column removes that entry
        /// and renumbers the rest from 1. Example: removing the second of three rows leaves rows
        /// numbered 1 and 2.
        /// </summary>
        private void dgv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == this.btnDelete.Index)
            {
                dgv2.Rows.RemoveAt(e.RowIndex);
                int i = 1;
                foreach (DataGridViewRow row in dgv2.Rows)
                {
                    row.Cells[this.RowIdGroup.Name].Value = i;
                    
                    i++;
                }
            }
            
        }

        /// <summary>
        /// Index 4 is PickAmount, because the designer adds dgv1's columns in the order
        /// RemainCaptitalAmount, AccountId, RowIndex, KasrCode, PickAmount. An edited amount is
        /// stripped to digits and then stored as currency text, which is why readers strip
        /// non-numeric characters again before parsing.
        /// </summary>
        private void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 4)
            {
                DataGridViewRow r = dgv1.Rows[e.RowIndex];
                r.Cells[this.PickAmount.Name].Value = commonFunction.removeNonNumericChar(r.Cells[this.PickAmount.Name].Value.ToString());
                r.Cells[this.PickAmount.Name].Value = commonFunction.changeToCurencyText(r.Cells[this.PickAmount.Name].Value.ToString());
                
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the image list, before the base
        /// form disposes its controls.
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
        /// Builds the layout. The order in which dgv1's columns are added fixes the index that
        /// dgv1_CellEndEdit tests. dgv2 is read-only, so batch rows can only be removed through the
        /// delete-image column. Both salary checkboxes start hidden. KeyPreview is on so the form
        /// sees keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPickFromCapitalList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.person = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.cmbVoras = new common.SearchBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblBankNo = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCurrentCapital = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCurrentDebtor = new System.Windows.Forms.TextBox();
            this.label1111 = new System.Windows.Forms.Label();
            this.txtMaxAmount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLoanSum = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.RemainCaptitalAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KasrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PickAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.BTNExit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.btnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.AmountsGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountIdsGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KasrCodeGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowIdGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstAndLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PickAmountGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.PayWithSallary = new System.Windows.Forms.CheckBox();
            this.PayWithSallary2 = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(2, "plus_16.png");
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(544, 17);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 15);
            this.label4.TabIndex = 575;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // person
            // 
            this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(348, 36);
            this.person.MainSearchMode = common.DefaultSearchMode.Faster;
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.NameAndCode;
            this.person.Size = new System.Drawing.Size(301, 24);
            this.person.TabIndex = 0;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(655, 36);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(68, 18);
            this.chkVoras.TabIndex = 589;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras.Location = new System.Drawing.Point(348, 68);
            this.cmbVoras.MainSearchMode = common.DefaultSearchMode.Faster;
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.NameAndCode;
            this.cmbVoras.Size = new System.Drawing.Size(301, 24);
            this.cmbVoras.TabIndex = 590;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(658, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 18);
            this.label1.TabIndex = 591;
            this.label1.Text = "ورثه بگير :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(178, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 17);
            this.label9.TabIndex = 592;
            this.label9.Text = "شماره حساب : ";
            // 
            // lblBankNo
            // 
            this.lblBankNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBankNo.Location = new System.Drawing.Point(116, 74);
            this.lblBankNo.Name = "lblBankNo";
            this.lblBankNo.Size = new System.Drawing.Size(199, 17);
            this.lblBankNo.TabIndex = 593;
            this.lblBankNo.Text = "-";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblBankNo);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(742, 106);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(619, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 17);
            this.label5.TabIndex = 22;
            this.label5.Text = "سپرده فعلي :";
            // 
            // txtCurrentCapital
            // 
            this.txtCurrentCapital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentCapital.BackColor = System.Drawing.Color.Beige;
            this.txtCurrentCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentCapital.Location = new System.Drawing.Point(590, 42);
            this.txtCurrentCapital.MaxLength = 20;
            this.txtCurrentCapital.Name = "txtCurrentCapital";
            this.txtCurrentCapital.ReadOnly = true;
            this.txtCurrentCapital.Size = new System.Drawing.Size(134, 22);
            this.txtCurrentCapital.TabIndex = 0;
            this.txtCurrentCapital.Text = "0";
            this.txtCurrentCapital.TextChanged += new System.EventHandler(this.txtCurrentCapital_TextChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(443, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 17);
            this.label6.TabIndex = 24;
            this.label6.Text = "بدهي فعلي :";
            // 
            // txtCurrentDebtor
            // 
            this.txtCurrentDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentDebtor.BackColor = System.Drawing.Color.Beige;
            this.txtCurrentDebtor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentDebtor.Location = new System.Drawing.Point(453, 42);
            this.txtCurrentDebtor.MaxLength = 20;
            this.txtCurrentDebtor.Name = "txtCurrentDebtor";
            this.txtCurrentDebtor.ReadOnly = true;
            this.txtCurrentDebtor.Size = new System.Drawing.Size(131, 22);
            this.txtCurrentDebtor.TabIndex = 1;
            this.txtCurrentDebtor.Text = "0";
            this.txtCurrentDebtor.TextChanged += new System.EventHandler(this.txtCurrentDebtor_TextChanged);
            // 
            // label1111
            // 
            this.label1111.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1111.Location = new System.Drawing.Point(80, 18);
            this.label1111.Name = "label1111";
            this.label1111.Size = new System.Drawing.Size(152, 17);
            this.label1111.TabIndex = 26;
            this.label1111.Text = "حداکثر مبلغ قابل برداشت :";
            // 
            // txtMaxAmount
            // 
            this.txtMaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxAmount.BackColor = System.Drawing.Color.Beige;
            this.txtMaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxAmount.Location = new System.Drawing.Point(80, 42);
            this.txtMaxAmount.MaxLength = 20;
            this.txtMaxAmount.Name = "txtMaxAmount";
            this.txtMaxAmount.ReadOnly = true;
            this.txtMaxAmount.Size = new System.Drawing.Size(156, 22);
            this.txtMaxAmount.TabIndex = 3;
            this.txtMaxAmount.Text = "0";
            this.txtMaxAmount.TextChanged += new System.EventHandler(this.txtMaxAmount_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(242, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(205, 17);
            this.label2.TabIndex = 28;
            this.label2.Text = "جمع وام هاي پرداختي يا در نوبت پرداخت :";
            // 
            // txtLoanSum
            // 
            this.txtLoanSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoanSum.BackColor = System.Drawing.Color.Beige;
            this.txtLoanSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoanSum.Location = new System.Drawing.Point(242, 42);
            this.txtLoanSum.MaxLength = 20;
            this.txtLoanSum.Name = "txtLoanSum";
            this.txtLoanSum.ReadOnly = true;
            this.txtLoanSum.Size = new System.Drawing.Size(205, 22);
            this.txtLoanSum.TabIndex = 2;
            this.txtLoanSum.Text = "0";
            this.txtLoanSum.TextChanged += new System.EventHandler(this.txtLoanSum_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.txtLoanSum);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtMaxAmount);
            this.groupBox4.Controls.Add(this.label1111);
            this.groupBox4.Controls.Add(this.txtCurrentDebtor);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtCurrentCapital);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(12, 124);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(741, 75);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "وضعيت سرمايه و بدهي";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RemainCaptitalAmount,
            this.AccountId,
            this.RowIndex,
            this.KasrCode,
            this.PickAmount});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(6, 21);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(728, 102);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellEndEdit);
            // 
            // RemainCaptitalAmount
            // 
            this.RemainCaptitalAmount.HeaderText = "RemainCaptitalAmount";
            this.RemainCaptitalAmount.Name = "RemainCaptitalAmount";
            this.RemainCaptitalAmount.Visible = false;
            // 
            // AccountId
            // 
            this.AccountId.HeaderText = "AccountId";
            this.AccountId.Name = "AccountId";
            this.AccountId.Visible = false;
            // 
            // RowIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RowIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.RowIndex.HeaderText = "رديف";
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.Width = 60;
            // 
            // KasrCode
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.KasrCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.KasrCode.HeaderText = "کد کسر";
            this.KasrCode.Name = "KasrCode";
            this.KasrCode.ReadOnly = true;
            // 
            // PickAmount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.PickAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.PickAmount.HeaderText = "مبلغ برداشت از سرمايه";
            this.PickAmount.MaxInputLength = 15;
            this.PickAmount.Name = "PickAmount";
            this.PickAmount.Width = 160;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(12, 205);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(742, 129);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست سرمایه عضو بر اساس کد کسر";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(403, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 26);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "پرداخت انفرادی";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(18, 606);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(78, 26);
            this.BTNExit.TabIndex = 7;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgv2);
            this.groupBox2.Location = new System.Drawing.Point(11, 372);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(743, 224);
            this.groupBox2.TabIndex = 580;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ليست پرداخت دسته جمعي";
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Lavender;
            this.dgv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            this.dgv2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnDelete,
            this.AmountsGroup,
            this.AccountIdsGroup,
            this.KasrCodeGroup,
            this.RowIdGroup,
            this.PersonCode,
            this.HeirRow,
            this.FirstAndLastName,
            this.PickAmountGroup,
            this.BankNo});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(7, 21);
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.Size = new System.Drawing.Size(728, 196);
            this.dgv2.TabIndex = 0;
            this.dgv2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellContentClick);
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "";
            this.btnDelete.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = true;
            this.btnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDelete.Width = 25;
            // 
            // AmountsGroup
            // 
            this.AmountsGroup.HeaderText = "Amounts";
            this.AmountsGroup.Name = "AmountsGroup";
            this.AmountsGroup.ReadOnly = true;
            this.AmountsGroup.Visible = false;
            // 
            // AccountIdsGroup
            // 
            this.AccountIdsGroup.HeaderText = "AccountIds";
            this.AccountIdsGroup.Name = "AccountIdsGroup";
            this.AccountIdsGroup.ReadOnly = true;
            this.AccountIdsGroup.Visible = false;
            // 
            // KasrCodeGroup
            // 
            this.KasrCodeGroup.HeaderText = "KasrCodeGroup";
            this.KasrCodeGroup.Name = "KasrCodeGroup";
            this.KasrCodeGroup.ReadOnly = true;
            this.KasrCodeGroup.Visible = false;
            // 
            // RowIdGroup
            // 
            this.RowIdGroup.HeaderText = "رديف";
            this.RowIdGroup.Name = "RowIdGroup";
            this.RowIdGroup.ReadOnly = true;
            this.RowIdGroup.Width = 60;
            // 
            // PersonCode
            // 
            this.PersonCode.HeaderText = "کد پرسنلي";
            this.PersonCode.Name = "PersonCode";
            this.PersonCode.ReadOnly = true;
            // 
            // HeirRow
            // 
            this.HeirRow.HeaderText = "رديف ورثه";
            this.HeirRow.Name = "HeirRow";
            this.HeirRow.ReadOnly = true;
            this.HeirRow.Width = 80;
            // 
            // FirstAndLastName
            // 
            this.FirstAndLastName.HeaderText = "نام و نام خانوادگي";
            this.FirstAndLastName.Name = "FirstAndLastName";
            this.FirstAndLastName.ReadOnly = true;
            this.FirstAndLastName.Width = 170;
            // 
            // PickAmountGroup
            // 
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.PickAmountGroup.DefaultCellStyle = dataGridViewCellStyle10;
            this.PickAmountGroup.HeaderText = "مبلغ برداشت از سرمايه";
            this.PickAmountGroup.Name = "PickAmountGroup";
            this.PickAmountGroup.ReadOnly = true;
            this.PickAmountGroup.Width = 160;
            // 
            // BankNo
            // 
            this.BankNo.HeaderText = "شماره حساب";
            this.BankNo.Name = "BankNo";
            this.BankNo.ReadOnly = true;
            this.BankNo.Width = 150;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "plus_16.png";
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(20, 344);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(228, 26);
            this.button1.TabIndex = 582;
            this.button1.Text = "افزودن به ليست پرداخت دسته جمعي";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.ImageKey = "OK.png";
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new System.Drawing.Point(379, 606);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 26);
            this.button2.TabIndex = 581;
            this.button2.Text = "پرداخت دسته جمعي";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // PayWithSallary
            // 
            this.PayWithSallary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PayWithSallary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PayWithSallary.Location = new System.Drawing.Point(587, 344);
            this.PayWithSallary.Name = "PayWithSallary";
            this.PayWithSallary.Size = new System.Drawing.Size(159, 19);
            this.PayWithSallary.TabIndex = 584;
            this.PayWithSallary.Text = "پرداخت با حقوق انجام شود";
            this.PayWithSallary.UseVisualStyleBackColor = true;
            this.PayWithSallary.Visible = false;
            // 
            // PayWithSallary2
            // 
            this.PayWithSallary2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PayWithSallary2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PayWithSallary2.Location = new System.Drawing.Point(555, 606);
            this.PayWithSallary2.Name = "PayWithSallary2";
            this.PayWithSallary2.Size = new System.Drawing.Size(159, 19);
            this.PayWithSallary2.TabIndex = 585;
            this.PayWithSallary2.Text = "پرداخت با حقوق انجام شود";
            this.PayWithSallary2.UseVisualStyleBackColor = true;
            this.PayWithSallary2.Visible = false;
            // 
            // frmPickFromCapitalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(764, 644);
            this.Controls.Add(this.PayWithSallary2);
            this.Controls.Add(this.PayWithSallary);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.Name = "frmPickFromCapitalList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "برداشت از سرمايه";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPickFromCapitalList_FormClosed);
            this.Load += new System.EventHandler(this.frmPickFromCapitalList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPickFromCapitalList_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
