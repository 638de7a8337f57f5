/*
 * Lets an operator take money out of a member's or an heir's capital account, either one person at
 * a time or as a batch list. Picking a person, and also an heir when the heirs box is ticked, runs
 * LoadData. LoadData reads that person's loans and account balances, works out the largest amount
 * that may be withdrawn, and fills the read-only boxes. The single and batch payment handlers both
 * follow the same steps: confirm, get a payment date or issue a cheque, create one
 * capital-decrease accounting document, and then replace the person's Form3 row and, for salary
 * payment, the Form4 row. The isFirstTime2 field stops LoadData from running while selections are
 * being reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using common;
using Common;
using AccountingEngin;
using LoanCenter.sms;

namespace LoanCenter
{
    ///<summary>
    ///برداشت وام از سرمایه
    ///</summary>
    public class frmPickFromCapital : WeifenLuo.WinFormsUI.Docking.DockContent
    {

        #region " Constructor "

        #region " implicit "

        ///<summary>
        ///پارامتر ورود
        ///</summary>
        public frmPickFromCapital(String personCode)
        {
            // Controls must exist before anything below touches them. The isFirstTime2 field
            // starts true, so LoadData returns early until it is cleared here.
            InitializeComponent();

            // Cleared before the person list is filled and the preset code is applied, so later
            // selections can load data.
            isFirstTime2 = false;

            // The person list depends on chkVoras, which is still unticked after
            // InitializeComponent, so it starts in member mode.
            FillPersonCombo();


            // A null or blank code leaves the person box with no selection.
            if (personCode != null)
            {
                if (!personCode.Trim().Equals(""))
                {
                    person.SelectedCode = personCode;

                }
            }

        }

        #endregion

        #endregion



        #region " Methods "

        #region " پر کردن  ترکیب انتخاب کارمند "

        /// <summary>
        /// پر کردن  ترکیب انتخاب کارمند 
        /// </summary>
        private void FillPersonCombo()
        {

            // The member search setting is the default. In heirs mode it is replaced by the
            // setting for people who have heirs. Otherwise it is narrowed by an SQL base condition
            // to personnel codes that appear in the Member table.
            common.SearchFormItems si = Common.CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
            {
                si = Common.CF.GetAllPersonsHasHeirSearchSetting();
            }
            else
            {
                si.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            }

            // The combo reads its rows from the database using whichever setting was chosen above.
            person.FillFromDb(common.commonFunction.getDB(), si);
        }

        #endregion

        #region " نمایش ورثه "

        private void ShowVoras()
        {
            // Clears the heir list and sets the selection to -1. LoadData and IsDataEntryValid
            // treat an ID of 0 or less as no heir chosen.
            cmbVoras.Clear();
            cmbVoras.SelectedValue = (long)-1;

            //*****************
            if (!chkVoras.Checked) return;
            //*****************


            common.DBAccess db = common.commonFunction.getDB("Heir");
            // Matches Heir rows by the parent's personnel code, written as an N'' string literal
            // with any single quote doubled.
            string cond = "(ParentPersonnelCode=N'" + Convert.ToString(person.SelectedItem.Code).Replace("'", "''") + "')";



            // The condition is set on this DBAccess, the rows are read, and the object is cleared
            // before the rows are used.
            db.SetCondition(cond);
            DataSet ds = db.GetDataSet();
            db.Clear();
            // A person with no heir rows leaves the heir box empty and unselected.
            if (common.commonFunction.isDataSetEmpty(ds))
                return;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Each heir uses its HeirRow as both the ID and the code, and is shown as
                // "[relation]first last".
                cmbVoras.AddItem(
                    (long)Convert.ToInt32(dr["HeirRow"].ToString()),
                    "[" + dr["Relation"].ToString() + "]" + dr["FirstName"].ToString() + " " + dr["LastName"].ToString(),
                    dr["HeirRow"].ToString()
                    );
            }


            // When there is exactly one heir, it is selected automatically so the user need not
            // pick it.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());

            }

        }

        #endregion


        #region " لود کردن اطلاعات "

        /// <summary>
        /// لود کردن اطلاعات
        /// </summary>
        private void LoadData()
        {
            //**************

            if (isFirstTime2) return;

            //*****************

            CurrentMember = null;
            // Both snapshots are cleared first, so an early return below leaves neither one set
            // from an earlier selection.
            CurrentHeir = null;
            //***************

            if (person.SelectedItem.ID <= 0)
                return;

            //*************

            Common.LoanManager Mngr = new Common.LoanManager();
            // These defaults stay in place only if no member or heir is loaded. Every path that
            // continues past this point overwrites them.
            int heirId = 0;
            long creditorAccountId = -1;
            long debtorAccountId = -1;
            long regionId = 0;
            Common.LoanClass[] Loans = null;

            // Enabled again on each load. Only the heir branch below may disable it.
            btnOK.Enabled = true;

            if (chkVoras.Checked)
            {
                // Heirs mode with no heir chosen stops here, with CurrentHeir still null.
                if (cmbVoras.SelectedItem.ID <= 0) return;

                heirId = (int)cmbVoras.SelectedItem.ID;
                // The heir is identified by the parent's personnel code and the HeirRow chosen in
                // the heir box.
                CurrentHeir = Mngr.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirId);
                creditorAccountId = CurrentHeir.CreditorACID;
                debtorAccountId = CurrentHeir.DebtorACID;
                //*************

                if (CurrentHeir.CreditorACID <= 0)
                {
                    // An heir whose creditor account ID is 0 or less is reported as not a fund
                    // member, and single payment is disabled. The figures are still loaded below.
                    btnOK.Enabled = false;
                    common.FarsiMSGBox.Show("ورثه بگیر انتخاب شده عضو صندوق نمی باشد");
                }

                Loans = CurrentHeir.loans;
                regionId = CurrentHeir.regionId;
                lblBankNo.Text = CurrentHeir.AcountNum;
            }
            else
            {
                // In member mode, the person's code is parsed as a long and used to load the
                // member with its loans and accounts.
                CurrentMember = Mngr.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                creditorAccountId = CurrentMember.CreditorAccountId;
                debtorAccountId = CurrentMember.DebtorAccountId;
                //*************

                Loans = CurrentMember.loans;
                regionId = CurrentMember.regionId;
                lblBankNo.Text = CurrentMember.AcountNum;
            }
            //*************
            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            // Both balances for the current fiscal year are read through one shared connection,
            // which is cleared once afterwards.
            common.DBAccess db = common.commonFunction.getDB();
            AccountingEngin.AccountBalanceClass creditorBalance = bm.getAccountBalance(creditorAccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
            AccountingEngin.AccountBalanceClass debtorBalance = bm.getAccountBalance(debtorAccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
            db.Clear();

            //*************

            long currentDebtor = 0;
            long loansSum = 0;
            long loanRemainsSum = 0;
            int loansCount = 0;
            int payedLoansCount = 0;
            long minCapitalSum = 0;
            long minCapital = 0;

            // The amount types are loaded first, so the count checked just below and the
            // GetVamAmountType lookups in the loop use what was just loaded.
            Common.VamAmountTypeClass.LoadVamAmountTypes();
            bool hasVamAmountTypes = false;
            if (Common.LoanManager.VamAmountTypes.Count > 0)
                hasVamAmountTypes = true;

            //*************
            if (Loans != null)
            {
                // Paid loans add their remaining amount to the debt and their payment amount to
                // loansSum. Finished loans are skipped. Every other state counts as pending and
                // adds a minimum capital, either from its amount type or as payment divided by
                // SarmayeZarib. For example, a 10,000,000 pending loan with no type and a
                // SarmayeZarib of 5 adds 2,000,000.
                foreach (Common.LoanClass loan in Loans)
                {
                    if (loan.state == Common.LoanState.Payed)
                    {
                        currentDebtor += loan.RemainAmount;
                        loansSum += loan.PaymentAmount;
                        payedLoansCount++;
                    }
                    else if (loan.state == Common.LoanState.Finished)
                    {
                        continue;
                    }
                    else
                    {
                        loansCount++;
                        //جمع تسهیلات پرداختي
                        loanRemainsSum += loan.PaymentAmount;

                        Common.VamAmountTypeClass vt = Common.VamAmountTypeClass.GetVamAmountType(loan.VamAmountTypeID);
                        if (vt == null)
                            minCapitalSum += (long)((decimal)loan.PaymentAmount / Common.LoanManager.SarmayeZarib);
                        else
                            minCapitalSum += vt.MinCapital;
                    }

                }

            }

            // The minimum capital for paid loans is found from their total when amount types
            // exist. Otherwise it is LoanMaxAmount divided by SarmayeZarib.
            Common.VamAmountTypeClass vamAmountType = new Common.VamAmountTypeClass();
            if (hasVamAmountTypes)
            {
                vamAmountType = Common.VamAmountTypeClass.getVamAmountTypeClassByVamAmount(loansSum);
                minCapital = vamAmountType.MinCapital;
            }
            else
                minCapital = (long)((decimal)Common.LoanManager.LoanMaxAmount / Common.LoanManager.SarmayeZarib);


            //*************
            txtLoanSum.Text = loansSum.ToString();
            // With no balance record, the capital is shown as 0.
            long currentCreditor = 0;
            if (creditorBalance != null)
                currentCreditor = (long)creditorBalance.creditorRemain;
            txtCurrentCapital.Text = currentCreditor.ToString();
            txtCurrentDebtor.Text = currentDebtor.ToString();

            // As the form's notes say, the maximum withdrawable amount is the capital less 1.2 times
            // the minimum capital of the paid loans (minCapital) and of the pending ones
            // (minCapitalSum), and nothing while the debt is half of the paid loans or more.
            long maxAmount = currentCreditor - (long)(1.2m * ((payedLoansCount > 0 ? minCapital : 0) + minCapitalSum));
            // Worked example: capital 20,000,000, minCapital 5,000,000, minCapitalSum 2,000,000
            // and one paid loan gives 20,000,000 - 1.2 × 7,000,000 = 11,600,000. A debt of
            // 6,000,000 against loans of 10,000,000 gives 12,000,000 ≥ 10,000,000, so the result
            // becomes 0.
            if (maxAmount < 0 || (currentDebtor > 0 && currentDebtor * 2 >= loansSum))
                maxAmount = 0;
            txtMaxAmount.Text = maxAmount.ToString();

            // The max-amount text has already been formatted as currency by its TextChanged
            // handler, so separators are stripped before parsing. The suggested amount starts at
            // the maximum withdrawable amount.
            txtAmount.Value = Convert.ToInt64(common.commonFunction.removeNonNumericChar(txtMaxAmount.Text));
        }

        #endregion


        #region " بررسی صحت داده ها "

        /// <summary>
        /// بررسی صحت  داده های لازم جهت برداشت
        /// </summary>
        private bool IsDataEntryValid()
        {


            // A closed fiscal year blocks the withdrawal before any other check runs.
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("سال مالی بسته شده است");
                return false;
            }


            // No person selected means ID 0 or less. The focus moves back to the person box.
            if (person.SelectedItem.ID <= 0)
            {
                person.Focus();
                common.FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return false;
            }

            // In heirs mode an heir must also be chosen, because the payment handlers read
            // CurrentHeir.
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    cmbVoras.Focus();
                    common.FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }

            // The maximum is read back from its currency-formatted text. If parsing fails, the
            // value stays -1 and is treated as nothing withdrawable.
            long maxAmount = -1;
            try
            {
                maxAmount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(txtMaxAmount.Text));
            }
            catch
            {
            }
            if (maxAmount <= 0)
            {
                common.FarsiMSGBox.Show("هيچ مبلغي از سرمايه قابل برداشت نمي باشد");
                return false;
            }

            // Amount above the maximum is checked before the zero check, so a 0 maximum is already
            // caught above.
            if (txtAmount.Value > maxAmount)
            {
                txtAmount.Focus();
                common.FarsiMSGBox.Show("مبلغ تعيين شده از حداکثر مجاز بيشتر مي باشد");
                return false;
            }

            if (txtAmount.Value <= 0)
            {
                txtAmount.Focus();
                common.FarsiMSGBox.Show("مبلغ تعيين شده براي برداشت بايد بيشتر از 0 باشد");
                return false;
            }

            // Salary payment needs the creditors account configured in accounting settings. A
            // value of 0 or less means it is not configured.
            if (PayWithSallary.Checked)
            {
                if (AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId <= 0)
                {
                    string message = "حساب بستانکاران مربوط به ذيحسابی در سيستم تعريف نشده است";
                    message += "\nبرای پرداخت با حقوق، باید این حساب انتخاب شده باشد";
                    message += "\nجهت انتخاب اين حساب، به قسمت تنظيمات حسابداري در نوار ابزار مراجعه نمائيد";
                    common.FarsiMSGBox.Show(message);
                    return false;
                }
            }



            return true;
        }

        #endregion

        #region " برداشت از سرمایه "

        /// <summary>
        /// برداشت از سرمایه
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {


            //**************
            if (!IsDataEntryValid()) return;

            //****************************
            AccountingEngin.chequeClass cheq = null;
            long chequeDate = 0;

            string reciverName = "";
            int heirRow = -1;

            // The receiver name goes on the cheque and the document. heirRow stays -1 for a
            // member, and that value keys the Form3 and Form4 rows.
            if (chkVoras.Checked)
            {
                reciverName = CurrentHeir.firstName + " " + CurrentHeir.lastName;
                heirRow=CurrentHeir.HeirRow;
            }
            else
            {
                reciverName = CurrentMember.firstName + " " + CurrentMember.lastName;
            }


            // Salary path: after a confirmation, the user picks a payment date. Declining either
            // dialog returns before anything is saved.
            if (PayWithSallary.Checked)
            {
                string messages = "انتخاب تاريخ به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                if (common.FarsiMSGBox.Show(messages, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                frmSelectDate frm = new frmSelectDate("تاريخ پرداخت را انتخاب کنيد");
                frm.ShowDialog();

                if (frm.winState == common.vars.NEXT_STATE)
                {
                    chequeDate = frm.GetDate();
                }
                else return;
            }
            else
            {

                // Cheque path: the cheque form gets the amount, which is locked, and the receiver
                // name. The saved cheque's issue date becomes the document date.
                string messages = "صدور چک به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                if (common.FarsiMSGBox.Show(messages, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                AccountingEngin.frmIssueCheque frm2 = new AccountingEngin.frmIssueCheque(AppSetting.LoanCenterID);

                frm2.amount.Text = txtAmount.Value.ToString();
                frm2.amount.Enabled = false;
                frm2.rdoBoss.Checked = true;
                frm2.recieverName.Text = reciverName;

                frm2.ShowDialog();
                if (frm2.winState == common.vars.NEXT_STATE)
                {
                    AccountingEngin.ChequeManager Mngr1 = new AccountingEngin.ChequeManager();
                    cheq = Mngr1.SaveCheque(frm2.getCheque());
                    chequeDate = cheq.issueDate;
                }
                else return;
            }

            //***************
            AccountingEngin.docClass doc = null;
            // The single withdrawal is passed as a one-item array to the same document builder
            // that batch payment uses with many items.
            AccountingEngin.LoanCenterDocWorker cdw = new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);
            // In heirs mode the heir's creditor account is debited. In member mode it is the
            // member's creditor account.
            long pickAccountId = chkVoras.Checked ? CurrentHeir.CreditorACID : CurrentMember.CreditorAccountId;
            doc = cdw.CreateDecreaseCapitalDoc(new AccountingEngin.PickFromCapitalClass[] { new AccountingEngin.PickFromCapitalClass(pickAccountId, txtAmount.Value, reciverName) }, chequeDate, cheq);


            //مبلغ باقیمانده از سرمایه پس از برداشت
            long newCapital = Convert.ToInt64(common.commonFunction.removeNonNumericChar(txtCurrentCapital.Text)) - txtAmount.Value;

            //***************
            //فرم3
            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess db = common.commonFunction.getDB();

            // The creditor balance is read after the document is created, and its creditorRemain
            // becomes the value stored in Form3.
            AccountingEngin.AccountBalanceClass creditorBalance = null;
            long personCode = -1;
            long creditorId = -1;
            long newValue = 0;
            long shredShareAccount = 0;
            if (chkVoras.Checked)
            {
                personCode = CurrentHeir.ParentPersonnelCode;
                shredShareAccount = CurrentHeir.ShredShareAmount;
                creditorBalance = bm.getAccountBalance(CurrentHeir.CreditorACID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
            }
            else
            {
                personCode = CurrentMember.PersonCode;
                shredShareAccount = CurrentMember.ShredShareAmount;

                creditorBalance = bm.getAccountBalance(CurrentMember.CreditorAccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
            }
            if (creditorBalance != null)
                newValue = (long)creditorBalance.creditorRemain;
            Common.Form3Manager form3Mgr = new Common.Form3Manager();

            Common.Form3Class form3Row = null;
            // The existing Form3 row for this key is looked up. If it was a Create action, the new
            // row keeps Create; otherwise it is Edit. The old row is deleted, so one row remains.
            form3Row = form3Mgr.GetForm3Row(personCode, heirRow, creditorId);
            Common.Form3ActionType action = Common.Form3ActionType.Edit;
            if (form3Row != null)
            {
                if (form3Row.Action == Common.Form3ActionType.Create)
                    action = Common.Form3ActionType.Create;
                form3Mgr.DeleteForm3(personCode, heirRow, creditorId, false);
            }

            // newValue is passed for both value arguments, tagged with the current month, the
            // PickFromCapital operation and the new document's ID.
            form3Mgr.CreateNewRow(personCode, creditorId, action, shredShareAccount, newValue, newValue, heirRow, -1L, AppSetting.CurentMonth, Common.Form3Operations.PickFromCapital, doc.docId);

            // For salary payment, any Form4 row for this person and heirRow is replaced with one
            // holding the withdrawn amount. It shares db and leaves it open, and db.Clear below
            // releases it.
            if (PayWithSallary.Checked)
            {
                Common.Form4Manager form4Mgr = new Common.Form4Manager();
                form4Mgr.db = db;
                form4Mgr.DBMustBeClosed = false;
                if (chkVoras.Checked)
                {
                    form4Mgr.DeleteForm4(CurrentHeir.ParentPersonnelCode, heirRow);
                    form4Mgr.CreateNewRow(CurrentHeir.ParentPersonnelCode, txtAmount.Value, heirRow);
                }
                else
                {
                    form4Mgr.DeleteForm4(CurrentMember.PersonCode, heirRow);
                    form4Mgr.CreateNewRow(CurrentMember.PersonCode, txtAmount.Value, heirRow);
                }

            }
            // The event log records the receiver, the selected person's ID and the amount as an
            // insert.
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("سرمايه", "برداشت از سرمايه " + reciverName, person.SelectedItem.ID, txtAmount.Value, common.EventLogOperation.Insert));
            db.Clear();
            common.FarsiMSGBox.Show("عمليات با موفقيت انجام شد\nسند شماره : " + doc.docNo.ToString());
            // Reloads the figures so the capital, maximum and suggested amount reflect the
            // withdrawal.
            LoadData();
        }

        #endregion

        #endregion

        //****************************


        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosed, which releases the person box's database object.
            this.Close();
        }



        /// <summary>
        /// Reformats the text as currency on every change. This is why numeric reads of these boxes
        /// strip non-digit characters first.
        /// </summary>
        private void txtCurrentCapital_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtCurrentCapital);
        }

        private void txtCurrentDebtor_TextChanged(object sender, EventArgs e)
        {

            Common.CF.repairTextBoxToCurency(txtCurrentDebtor);
        }

        private void txtMaxAmount_TextChanged(object sender, EventArgs e)
        {

            Common.CF.repairTextBoxToCurency(txtMaxAmount);
        }

        /// <summary>
        /// In heirs mode the heir list is refilled with the flag set, so any selection made during
        /// the refill does not load data. LoadData then runs once for the new person.
        /// </summary>
        private void person_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            if (chkVoras.Checked)
            {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadData();
        }

        private void frmPickFromCapital_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the person box's database object when it exists.
            if (person.db != null)
                person.db.Clear();
        }

        #region " Fields "

        private GroupBox groupBox3;
        private Label label4;
        private ImageList imageList1;
        private Button BTNExit;
        private Button btnOK;
        private GroupBox groupBox4;
        private TextBox txtCurrentDebtor;
        private Label label6;
        private TextBox txtCurrentCapital;
        private Label label5;
        private TextBox txtMaxAmount;
        private Label label1111;
        public common.SearchBox person;
        private TextBox txtLoanSum;
        private Label label2;
        private Label label3;
        private Label label7;
        private Label label8;
        private common.NumberBox txtAmount;
        private CheckBox PayWithSallary;
        private Label label1;
        public common.SearchBox cmbVoras;
        private CheckBox chkVoras;
        private Button button1;
        private GroupBox groupBox1;
        private Button button2;
        private DataGridView dgv1;
        private CheckBox PayWithSallary2;
        private Label lblBankNo;
        private Label label9;
        private DataGridViewImageColumn btnDelete;
        private DataGridViewTextBoxColumn DeductionsCodeID;
        private DataGridViewTextBoxColumn ShredShareAmount;
        private DataGridViewTextBoxColumn RowIndex;
        private DataGridViewTextBoxColumn PersonCode;
        private DataGridViewTextBoxColumn HeirRow;
        private DataGridViewTextBoxColumn AccountId;
        private DataGridViewTextBoxColumn FirstAndLastName;
        private DataGridViewTextBoxColumn PickAmount;
        private DataGridViewTextBoxColumn BankNo;
        private DataGridViewImageColumn dataGridViewImageColumn1;

        /// <summary>
        /// When true, LoadData returns immediately. It is set around the steps that change several
        /// selections at once.
        /// </summary>
        private bool isFirstTime2 = true;
        /// <summary>
        /// The snapshot of the member chosen by the last LoadData in member mode. The payment and
        /// add-to-list handlers read its accounts and names.
        /// </summary>
        private Common.MemberClass CurrentMember = null;
        /// <summary>
        /// The heirs-mode counterpart of CurrentMember. It is set only when an heir is chosen.
        /// </summary>
        private Common.HeirClass CurrentHeir = null;
        private IContainer components = null;

        #endregion

        private void txtLoanSum_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtLoanSum);
        }

        /// <summary>
        /// Switching modes clears both selections and refills the person list while the flag is
        /// set. With no person selected, the LoadData at the end stops after clearing the
        /// snapshots.
        /// </summary>
        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            isFirstTime2 = true;
            cmbVoras.SelectedValue = (long)-1;
            person.SelectedValue = -1L;
            // The heir box and its label are enabled only in heirs mode.
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadData();
        }

        private void cmbVoras_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Brings the heir box's enabled state in line with the checkbox when the form first shows.
        /// </summary>
        private void frmPickFromCapital_Load(object sender, EventArgs e)
        {
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
        }

        /// <summary>
        /// Key handling is delegated to the shared helper. KeyPreview is on, so the form sees keys
        /// before its controls do.
        /// </summary>
        private void frmPickFromCapital_KeyDown(object sender, KeyEventArgs e)
        {
            string s = e.KeyCode.ToString();
            s = s.ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1 and are ignored.
            if (e.RowIndex == -1) return;

            // Only clicks on the delete image column remove a row. The remaining rows are then
            // renumbered 1..n in the RowIndex column.
            if (e.ColumnIndex == btnDelete.Index)
            {
                dgv1.Rows.RemoveAt(e.RowIndex);

                int i = 1;
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    dr.Cells[this.RowIndex.Name].Value = i;
                    i++;
                }
            }
        }

        private void dgv1_Sorted(object sender, EventArgs e)
        {
            //تنظیم رديف

            int i = 1;
            // Sorting reorders the rows, so the row numbers are rewritten from 1 in the new order.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                dr.Cells[this.RowIndex.Name].Value = i;
                i++;
            }
        }

        /// <summary>
        /// Adds the current selection to the batch list. It runs the same checks as single payment
        /// but writes nothing to the database.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //*****************
            if (!IsDataEntryValid()) return;
            //*****************
            string fullName = "";
            // Members are listed with heirRow 0, and batch payment keys their Form3 and Form4 rows
            // with that value.
            int heirRow = 0;
            long pCode = 0;
            long accountId = 0;
            // DCI stays 0 here. It fills the hidden DeductionsCodeID column, which button2_Click
            // reads back as the third Form3 key.
            long DCI = 0;
            long shredShare = 0;
            if (chkVoras.Checked)
            {
                fullName = CurrentHeir.firstName + " " + CurrentHeir.lastName;
                pCode = CurrentHeir.ParentPersonnelCode;
                heirRow = CurrentHeir.HeirRow;
                accountId = CurrentHeir.CreditorACID;
                shredShare = CurrentHeir.ShredShareAmount;
            }
            else
            {
                fullName = CurrentMember.firstName + " " + CurrentMember.lastName;
                pCode = CurrentMember.PersonCode;
                accountId = CurrentMember.CreditorAccountId;
                shredShare = CurrentMember.ShredShareAmount;
            }

            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                // A person and heir pair already in the list is rejected. Both sides are compared
                // as strings, for example "1234" with heirRow "0".
                if (dr.Cells[PersonCode.Name].Value.ToString().Equals(pCode.ToString()) &&
                    dr.Cells[HeirRow.Name].Value.ToString().Equals(heirRow.ToString())
                    )
                {
                    common.FarsiMSGBox.Show("اين فرد قبلا به ليست اضافه شده است");
                    return;
                }
            }


            // Rows can only be added here, because the grid disallows user-added rows. The new row
            // is always the last one.
            dgv1.Rows.Add();



            DataGridViewRow dr1 = dgv1.Rows[dgv1.Rows.Count - 1];
            dr1.Cells[this.RowIndex.Name].Value = dr1.Index + 1;
            dr1.Cells[btnDelete.Name].ToolTipText = "حذف از ليست";
            dr1.Cells[PersonCode.Name].Value = pCode;
            dr1.Cells[HeirRow.Name].Value = heirRow;
            dr1.Cells[FirstAndLastName.Name].Value = fullName;
            // The amount is captured now, so later changes to txtAmount do not alter rows already
            // listed.
            dr1.Cells[PickAmount.Name].Value = txtAmount.Value;
            dr1.Cells[AccountId.Name].Value = accountId;
            dr1.Cells[DeductionsCodeID.Name].Value = DCI;
            dr1.Cells[ShredShareAmount.Name].Value = shredShare;
            // The bank number is copied from the label that LoadData filled for the current
            // selection.
            dr1.Cells[BankNo.Name].Value = lblBankNo.Text;

        }

        /// <summary>
        /// Pays every row in the list under one accounting document. An empty list is rejected
        /// first.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            //***************
            if (dgv1.Rows.Count == 0)
            {
                common.FarsiMSGBox.Show("هيچ فردي در ليست وجود ندارد");
                return;
            }

            #region " پرداخت با حقوق "
            // The salary-account check is repeated here because the batch path does not call
            // IsDataEntryValid.
            if (PayWithSallary2.Checked)
            {
                if (AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId <= 0)
                {
                    string message = "حساب بستانکاران مربوط به ذيحسابی در سيستم تعريف نشده است";
                    message += "\nبرای پرداخت با حقوق، باید این حساب انتخاب شده باشد";
                    message += "\nجهت انتخاب اين حساب، به قسمت تنظيمات حسابداري در نوار ابزار مراجعه نمائيد";
                    common.FarsiMSGBox.Show(message);
                    return;
                }

            }
            #endregion


            AccountingEngin.chequeClass cheq = null;
            long chequeDate = 0;

            string reciverName = "";

            #region " تاریخ و چک و حلقه پرداخت "


            // Salary path: after a confirmation, the user picks a date. Cancelling either dialog
            // leaves the list untouched.
            if (PayWithSallary2.Checked)
            {
                string messages = "انتخاب تاريخ به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                if (common.FarsiMSGBox.Show(messages, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                frmSelectDate frm = new frmSelectDate("تاريخ پرداخت را انتخاب کنيد");
                frm.ShowDialog();
                if (frm.winState == common.vars.NEXT_STATE)
                {
                    chequeDate = frm.GetDate();



                }
                else return;
            }
            else
            {
                long amount = 0;
                // The cheque amount is the sum of the PickAmount cells, so rows of 3,000,000 and
                // 2,000,000 give a 5,000,000 cheque.
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    amount += Convert.ToInt64(dr.Cells[PickAmount.Name].Value.ToString());
                }


                string messages = "صدور چک به منزله خاتمه عمليات است\nآيا مي خواهيد پرداخت را انجام دهيد؟";
                if (common.FarsiMSGBox.Show(messages, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
                AccountingEngin.frmIssueCheque frm2 = new AccountingEngin.frmIssueCheque(AppSetting.LoanCenterID);

                frm2.amount.Text = amount.ToString();
                frm2.amount.Enabled = false;
                frm2.rdoBoss.Checked = true;
                frm2.recieverName.Text = reciverName;
                frm2.ShowDialog();

                if (frm2.winState == common.vars.NEXT_STATE)
                {
                    AccountingEngin.ChequeManager Mngr1 = new AccountingEngin.ChequeManager();
                    // The cheque is saved before the document is created, and its issue date
                    // becomes the document date.
                    cheq = Mngr1.SaveCheque(frm2.getCheque());
                    chequeDate = cheq.issueDate;
                }
                else return;
            }
            #endregion


            AccountingEngin.docClass doc = null;
            AccountingEngin.LoanCenterDocWorker cdw = new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);
            List<AccountingEngin.PickFromCapitalClass> capitals = new List<AccountingEngin.PickFromCapitalClass>();
            // Each row's hidden account ID, amount and name become one withdrawal item in the
            // shared document.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                capitals.Add(new AccountingEngin.PickFromCapitalClass(Convert.ToInt64(dr.Cells[AccountId.Name].Value.ToString()), Convert.ToInt64(dr.Cells[PickAmount.Name].Value.ToString())
                    , dr.Cells[FirstAndLastName.Name].Value.ToString()));
            }
            doc = cdw.CreateDecreaseCapitalDoc(capitals.ToArray(), chequeDate, cheq);


            //***************
            //فرم3
            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            Common.Form3Manager form3Mgr = new Common.Form3Manager();

            Common.Form3Class form3Row = null;
            common.DBAccess db = common.commonFunction.getDB();
            AccountingEngin.AccountBalanceClass creditorBalance = null;
            long personCode = -1;
            int CivilAffairId = 0;
            long shredShareAccount = 0;

            // For each row, the creditor balance is read again and that row's Form3 entry is
            // replaced using the same Create-or-Edit rule as single payment, keyed by person,
            // heirRow and the DeductionsCodeID value.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                creditorBalance = bm.getAccountBalance(Convert.ToInt64(dr.Cells[AccountId.Name].Value.ToString()), AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                CivilAffairId = Convert.ToInt32(dr.Cells[DeductionsCodeID.Name].Value.ToString());
                shredShareAccount = Convert.ToInt64(dr.Cells[ShredShareAmount.Name].Value.ToString());
                personCode = Convert.ToInt64(dr.Cells[PersonCode.Name].Value.ToString());
                int heirRow = Convert.ToInt32(dr.Cells[HeirRow.Name].Value.ToString());

                long valueNew = 0;
                if (creditorBalance != null)
                    valueNew = (long)creditorBalance.creditorRemain;

                form3Row = form3Mgr.GetForm3Row(personCode, heirRow, CivilAffairId);
                Common.Form3ActionType action = Common.Form3ActionType.Edit;
                if (form3Row != null)
                {
                    if (form3Row.Action == Common.Form3ActionType.Create)
                        action = Common.Form3ActionType.Create;
                    form3Mgr.DeleteForm3(personCode, heirRow, CivilAffairId, false);
                }

                form3Mgr.CreateNewRow(personCode, CivilAffairId, action, shredShareAccount, valueNew, valueNew, heirRow, -1L, AppSetting.CurentMonth, Common.Form3Operations.PickFromCapital, doc.docId);

                // For salary payment, each person's Form4 row is replaced with that row's amount,
                // using the shared db.
                if (PayWithSallary2.Checked)
                {
                    Common.Form4Manager form4Mgr = new Common.Form4Manager();
                    form4Mgr.db = db;
                    form4Mgr.DBMustBeClosed = false;
                    form4Mgr.DeleteForm4(personCode, heirRow);
                    form4Mgr.CreateNewRow(personCode, Convert.ToInt64(dr.Cells[PickAmount.Name].Value.ToString()), heirRow);
                }


                common.EventsLogManager.SaveEvent(new common.EventsLogClass("سرمايه", "برداشت از سرمايه " + reciverName, person.SelectedItem.ID, txtAmount.Value, common.EventLogOperation.Insert));
            }

            // The shared connection is released after the loop, and the list is emptied only after
            // every row is processed.
            db.Clear();
            dgv1.Rows.Clear();

            common.FarsiMSGBox.Show("عمليات با موفقيت انجام شد\nسند شماره : " + doc.docNo.ToString());
            // Reloads the figures for whoever is selected in the person box.
            LoadData();


        }

        private void PayWithSallary_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void PayWithSallary2_CheckedChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base class
            // release the window.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The label3 and label7 texts describing the rules are hidden.
        /// The grid's DeductionsCodeID, ShredShareAmount and AccountId columns are hidden but hold
        /// values that button2_Click reads back by column name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPickFromCapital));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            groupBox3 = new GroupBox();
            lblBankNo = new Label();
            label9 = new Label();
            label1 = new Label();
            cmbVoras = new common.SearchBox();
            chkVoras = new CheckBox();
            person = new common.SearchBox();
            label4 = new Label();
            imageList1 = new ImageList(components);
            groupBox4 = new GroupBox();
            label7 = new Label();
            PayWithSallary = new CheckBox();
            label3 = new Label();
            label8 = new Label();
            txtAmount = new common.NumberBox();
            txtLoanSum = new TextBox();
            label2 = new Label();
            txtMaxAmount = new TextBox();
            label1111 = new Label();
            txtCurrentDebtor = new TextBox();
            label6 = new Label();
            txtCurrentCapital = new TextBox();
            label5 = new Label();
            groupBox1 = new GroupBox();
            dgv1 = new DataGridView();
            DeductionsCodeID = new DataGridViewTextBoxColumn();
            ShredShareAmount = new DataGridViewTextBoxColumn();
            RowIndex = new DataGridViewTextBoxColumn();
            PersonCode = new DataGridViewTextBoxColumn();
            HeirRow = new DataGridViewTextBoxColumn();
            AccountId = new DataGridViewTextBoxColumn();
            FirstAndLastName = new DataGridViewTextBoxColumn();
            PickAmount = new DataGridViewTextBoxColumn();
            BankNo = new DataGridViewTextBoxColumn();
            PayWithSallary2 = new CheckBox();
            dataGridViewImageColumn1 = new DataGridViewImageColumn();
            button2 = new Button();
            btnDelete = new DataGridViewImageColumn();
            button1 = new Button();
            btnOK = new Button();
            BTNExit = new Button();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)dgv1).BeginInit();
            SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox3.Controls.Add(lblBankNo);
            groupBox3.Controls.Add(label9);
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(cmbVoras);
            groupBox3.Controls.Add(chkVoras);
            groupBox3.Controls.Add(person);
            groupBox3.Controls.Add(label4);
            groupBox3.Location = new Point(12, 12);
            groupBox3.Margin = new Padding(2, 3, 2, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(2, 3, 2, 3);
            groupBox3.RightToLeft = RightToLeft.Yes;
            groupBox3.Size = new Size(666, 106);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // lblBankNo
            // 
            lblBankNo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblBankNo.Location = new Point(40, 74);
            lblBankNo.Name = "lblBankNo";
            lblBankNo.Size = new Size(199, 17);
            lblBankNo.TabIndex = 593;
            lblBankNo.Text = "-";
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label9.Location = new Point(102, 43);
            label9.Name = "label9";
            label9.Size = new Size(137, 17);
            label9.TabIndex = 592;
            label9.Text = "شماره حساب : ";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.Location = new Point(582, 71);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(68, 18);
            label1.TabIndex = 591;
            label1.Text = "ورثه بگير :";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbVoras
            // 
            cmbVoras.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbVoras.BackColor = Color.White;
            cmbVoras.BorderStyle = BorderStyle.FixedSingle;
            cmbVoras.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
            cmbVoras.Location = new Point(272, 68);
            cmbVoras.MainSearchMode = common.DefaultSearchMode.Name;
            cmbVoras.Margin = new Padding(3, 4, 3, 4);
            cmbVoras.MaxItemShow = 0;
            cmbVoras.MinCharSearch = 3;
            cmbVoras.MinDigitSearch = 8;
            cmbVoras.MinimumSize = new Size(70, 24);
            cmbVoras.Name = "cmbVoras";
            cmbVoras.ShowItemMode = common.ShowSearchItemMode.CodeAndName;
            cmbVoras.Size = new Size(301, 24);
            cmbVoras.TabIndex = 590;
            cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            chkVoras.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkVoras.FlatStyle = FlatStyle.Flat;
            chkVoras.Location = new Point(579, 36);
            chkVoras.Name = "chkVoras";
            chkVoras.Size = new Size(68, 18);
            chkVoras.TabIndex = 589;
            chkVoras.Text = "وراث";
            chkVoras.UseVisualStyleBackColor = true;
            chkVoras.CheckedChanged += new EventHandler(chkVoras_CheckedChanged);
            // 
            // person
            // 
            person.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            person.BackColor = Color.White;
            person.BorderStyle = BorderStyle.FixedSingle;
            person.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
            person.Location = new Point(272, 36);
            person.MainSearchMode = common.DefaultSearchMode.Name;
            person.Margin = new Padding(3, 4, 3, 4);
            person.MaxItemShow = 0;
            person.MinCharSearch = 3;
            person.MinDigitSearch = 8;
            person.MinimumSize = new Size(70, 24);
            person.Name = "person";
            person.ShowItemMode = common.ShowSearchItemMode.CodeAndName;
            person.Size = new Size(301, 24);
            person.TabIndex = 0;
            person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(person_ItemSelected);
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.Location = new Point(468, 17);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(108, 15);
            label4.TabIndex = 575;
            label4.Text = "نام ونام خانوادگي : ";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "OK.png");
            imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            imageList1.Images.SetKeyName(2, "plus_16.png");
            // 
            // groupBox4
            // 
            groupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox4.Controls.Add(button1);
            groupBox4.Controls.Add(label7);
            groupBox4.Controls.Add(PayWithSallary);
            groupBox4.Controls.Add(btnOK);
            groupBox4.Controls.Add(label3);
            groupBox4.Controls.Add(label8);
            groupBox4.Controls.Add(txtAmount);
            groupBox4.Controls.Add(txtLoanSum);
            groupBox4.Controls.Add(label2);
            groupBox4.Controls.Add(txtMaxAmount);
            groupBox4.Controls.Add(label1111);
            groupBox4.Controls.Add(txtCurrentDebtor);
            groupBox4.Controls.Add(label6);
            groupBox4.Controls.Add(txtCurrentCapital);
            groupBox4.Controls.Add(label5);
            groupBox4.Location = new Point(12, 124);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(667, 173);
            groupBox4.TabIndex = 1;
            groupBox4.TabStop = false;
            groupBox4.Text = "وضعيت سرمايه و بدهي";
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label7.Location = new Point(6, 128);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new Size(269, 37);
            label7.TabIndex = 577;
            label7.Text = "حداکثر ميزان برداشت از سرمايه، برابر است با کل سرمايه منهاي(1.2 * حداقل سرمايه)";
            label7.Visible = false;
            // 
            // PayWithSallary
            // 
            PayWithSallary.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PayWithSallary.FlatStyle = FlatStyle.Flat;
            PayWithSallary.Location = new Point(309, 103);
            PayWithSallary.Name = "PayWithSallary";
            PayWithSallary.Size = new Size(179, 19);
            PayWithSallary.TabIndex = 46;
            PayWithSallary.Text = "پرداخت با حقوق انجام شود";
            PayWithSallary.UseVisualStyleBackColor = true;
            PayWithSallary.CheckedChanged += new EventHandler(PayWithSallary_CheckedChanged);
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.Location = new Point(6, 89);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(266, 35);
            label3.TabIndex = 576;
            label3.Text = "برداشت از سرمايه در صورتي امکان پذير است که ميزان بدهي از نصف جمع وام ها کمتر باشد";
            label3.Visible = false;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label8.Location = new Point(516, 80);
            label8.Name = "label8";
            label8.Size = new Size(137, 17);
            label8.TabIndex = 30;
            label8.Text = "مبلغ برداشتي از سرمايه :";
            // 
            // txtAmount
            // 
            txtAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtAmount.BackColor = SystemColors.Window;
            txtAmount.BorderStyle = BorderStyle.FixedSingle;
            txtAmount.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
            txtAmount.Location = new Point(494, 102);
            txtAmount.MaxLength = 32767;
            txtAmount.Name = "txtAmount";
            txtAmount.ReadOnly = false;
            txtAmount.ShowZeroValue = true;
            txtAmount.Size = new Size(156, 22);
            txtAmount.TabIndex = 29;
            txtAmount.TextAlign = HorizontalAlignment.Left;
            txtAmount.UseAsCurrency = true;
            txtAmount.Value = 0L;
            // 
            // txtLoanSum
            // 
            txtLoanSum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtLoanSum.BackColor = Color.Beige;
            txtLoanSum.BorderStyle = BorderStyle.FixedSingle;
            txtLoanSum.Location = new Point(168, 42);
            txtLoanSum.MaxLength = 20;
            txtLoanSum.Name = "txtLoanSum";
            txtLoanSum.ReadOnly = true;
            txtLoanSum.Size = new Size(205, 22);
            txtLoanSum.TabIndex = 2;
            txtLoanSum.Text = "0";
            txtLoanSum.TextChanged += new EventHandler(txtLoanSum_TextChanged);
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
            label2.Location = new Point(168, 18);
            label2.Name = "label2";
            label2.Size = new Size(205, 17);
            label2.TabIndex = 28;
            label2.Text = "جمع وام هاي پرداختي يا در نوبت پرداخت :";
            // 
            // txtMaxAmount
            // 
            txtMaxAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtMaxAmount.BackColor = Color.Beige;
            txtMaxAmount.BorderStyle = BorderStyle.FixedSingle;
            txtMaxAmount.Location = new Point(6, 42);
            txtMaxAmount.MaxLength = 20;
            txtMaxAmount.Name = "txtMaxAmount";
            txtMaxAmount.ReadOnly = true;
            txtMaxAmount.Size = new Size(156, 22);
            txtMaxAmount.TabIndex = 3;
            txtMaxAmount.Text = "0";
            txtMaxAmount.TextChanged += new EventHandler(txtMaxAmount_TextChanged);
            // 
            // label1111
            // 
            label1111.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1111.Location = new Point(6, 18);
            label1111.Name = "label1111";
            label1111.Size = new Size(152, 17);
            label1111.TabIndex = 26;
            label1111.Text = "حداکثر مبلغ قابل برداشت :";
            // 
            // txtCurrentDebtor
            // 
            txtCurrentDebtor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtCurrentDebtor.BackColor = Color.Beige;
            txtCurrentDebtor.BorderStyle = BorderStyle.FixedSingle;
            txtCurrentDebtor.Location = new Point(379, 42);
            txtCurrentDebtor.MaxLength = 20;
            txtCurrentDebtor.Name = "txtCurrentDebtor";
            txtCurrentDebtor.ReadOnly = true;
            txtCurrentDebtor.Size = new Size(131, 22);
            txtCurrentDebtor.TabIndex = 1;
            txtCurrentDebtor.Text = "0";
            txtCurrentDebtor.TextChanged += new EventHandler(txtCurrentDebtor_TextChanged);
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label6.Location = new Point(369, 18);
            label6.Name = "label6";
            label6.Size = new Size(137, 17);
            label6.TabIndex = 24;
            label6.Text = "بدهي فعلي :";
            // 
            // txtCurrentCapital
            // 
            txtCurrentCapital.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtCurrentCapital.BackColor = Color.Beige;
            txtCurrentCapital.BorderStyle = BorderStyle.FixedSingle;
            txtCurrentCapital.Location = new Point(516, 42);
            txtCurrentCapital.MaxLength = 20;
            txtCurrentCapital.Name = "txtCurrentCapital";
            txtCurrentCapital.ReadOnly = true;
            txtCurrentCapital.Size = new Size(134, 22);
            txtCurrentCapital.TabIndex = 0;
            txtCurrentCapital.Text = "0";
            txtCurrentCapital.TextChanged += new EventHandler(txtCurrentCapital_TextChanged);
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.Location = new Point(545, 18);
            label5.Name = "label5";
            label5.Size = new Size(101, 17);
            label5.TabIndex = 22;
            label5.Text = "سرمايه فعلي :";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(dgv1);
            groupBox1.Location = new Point(12, 303);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(668, 163);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "ليست پرداخت دسته جمعي";
            // 
            // dgv1
            // 
            dgv1.AllowUserToAddRows = false;
            dgv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.Lavender;
            dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv1.BackgroundColor = Color.White;
            dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(170, 186, 213);
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9f);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new Padding(0, 2, 0, 2);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv1.Columns.AddRange(new DataGridViewColumn[] { btnDelete, DeductionsCodeID, ShredShareAmount, RowIndex, PersonCode, HeirRow, AccountId, FirstAndLastName, PickAmount, BankNo });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9f);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(244, 232, 197);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            dgv1.EnableHeadersVisualStyles = false;
            dgv1.Location = new Point(10, 21);
            dgv1.Name = "dgv1";
            dgv1.ReadOnly = true;
            dgv1.RowHeadersVisible = false;
            dgv1.Size = new Size(650, 135);
            dgv1.TabIndex = 0;
            dgv1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);
            dgv1.Sorted += new EventHandler(dgv1_Sorted);
            // 
            // DeductionsCodeID
            // 
            DeductionsCodeID.HeaderText = "DeductionsCodeID";
            DeductionsCodeID.Name = "DeductionsCodeID";
            DeductionsCodeID.ReadOnly = true;
            DeductionsCodeID.Visible = false;
            // 
            // ShredShareAmount
            // 
            ShredShareAmount.HeaderText = "ShredShareAmount";
            ShredShareAmount.Name = "ShredShareAmount";
            ShredShareAmount.ReadOnly = true;
            ShredShareAmount.Visible = false;
            // 
            // RowIndex
            // 
            RowIndex.HeaderText = "رديف";
            RowIndex.Name = "RowIndex";
            RowIndex.ReadOnly = true;
            RowIndex.Width = 60;
            // 
            // PersonCode
            // 
            PersonCode.HeaderText = "کد پرسنلي";
            PersonCode.Name = "PersonCode";
            PersonCode.ReadOnly = true;
            // 
            // HeirRow
            // 
            HeirRow.HeaderText = "رديف ورثه";
            HeirRow.Name = "HeirRow";
            HeirRow.ReadOnly = true;
            HeirRow.Width = 80;
            // 
            // AccountId
            // 
            AccountId.HeaderText = "AccountId";
            AccountId.Name = "AccountId";
            AccountId.ReadOnly = true;
            AccountId.Visible = false;
            // 
            // FirstAndLastName
            // 
            FirstAndLastName.HeaderText = "نام و نام خانوادگي";
            FirstAndLastName.Name = "FirstAndLastName";
            FirstAndLastName.ReadOnly = true;
            FirstAndLastName.Width = 170;
            // 
            // PickAmount
            // 
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            PickAmount.DefaultCellStyle = dataGridViewCellStyle4;
            PickAmount.HeaderText = "مبلغ برداشت از سرمايه";
            PickAmount.Name = "PickAmount";
            PickAmount.ReadOnly = true;
            PickAmount.Width = 160;
            // 
            // BankNo
            // 
            BankNo.HeaderText = "شماره حساب";
            BankNo.Name = "BankNo";
            BankNo.ReadOnly = true;
            BankNo.Width = 150;
            // 
            // PayWithSallary2
            // 
            PayWithSallary2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            PayWithSallary2.FlatStyle = FlatStyle.Flat;
            PayWithSallary2.Location = new Point(480, 479);
            PayWithSallary2.Name = "PayWithSallary2";
            PayWithSallary2.Size = new Size(182, 19);
            PayWithSallary2.TabIndex = 47;
            PayWithSallary2.Text = "پرداخت با حقوق انجام شود";
            PayWithSallary2.UseVisualStyleBackColor = true;
            PayWithSallary2.CheckedChanged += new EventHandler(PayWithSallary2_CheckedChanged);
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewImageColumn1.HeaderText = "";
            dataGridViewImageColumn1.Image = LoanCenter.Properties.Resources.Delete16;
            dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            dataGridViewImageColumn1.Resizable = DataGridViewTriState.False;
            dataGridViewImageColumn1.Width = 25;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            button2.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            button2.FlatStyle = FlatStyle.Flat;
            button2.ImageAlign = ContentAlignment.MiddleLeft;
            button2.ImageKey = "OK.png";
            button2.ImageList = imageList1;
            button2.Location = new Point(333, 475);
            button2.Name = "button2";
            button2.Size = new Size(140, 26);
            button2.TabIndex = 5;
            button2.Text = "پرداخت دسته جمعي";
            button2.TextAlign = ContentAlignment.MiddleRight;
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // btnDelete
            // 
            btnDelete.HeaderText = "";
            btnDelete.Image = LoanCenter.Properties.Resources.Delete16;
            btnDelete.Name = "btnDelete";
            btnDelete.ReadOnly = true;
            btnDelete.Resizable = DataGridViewTriState.False;
            btnDelete.Width = 25;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button1.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            button1.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            button1.FlatStyle = FlatStyle.Flat;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.ImageKey = "plus_16.png";
            button1.ImageList = imageList1;
            button1.Location = new Point(299, 139);
            button1.Name = "button1";
            button1.Size = new Size(228, 26);
            button1.TabIndex = 578;
            button1.Text = "افزودن به ليست پرداخت دسته جمعي";
            button1.TextAlign = ContentAlignment.MiddleRight;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            btnOK.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            btnOK.ImageKey = "OK.png";
            btnOK.ImageList = imageList1;
            btnOK.Location = new Point(533, 139);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(117, 26);
            btnOK.TabIndex = 2;
            btnOK.Text = "پرداخت انفرادي";
            btnOK.TextAlign = ContentAlignment.MiddleRight;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOk_Click);
            // 
            // BTNExit
            // 
            BTNExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BTNExit.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            BTNExit.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            BTNExit.FlatStyle = FlatStyle.Flat;
            BTNExit.ImageAlign = ContentAlignment.MiddleLeft;
            BTNExit.ImageKey = "Delete, Cancel.png";
            BTNExit.ImageList = imageList1;
            BTNExit.Location = new Point(253, 475);
            BTNExit.Name = "BTNExit";
            BTNExit.Size = new Size(74, 26);
            BTNExit.TabIndex = 3;
            BTNExit.Text = "بستن";
            BTNExit.TextAlign = ContentAlignment.MiddleRight;
            BTNExit.UseVisualStyleBackColor = true;
            BTNExit.Click += new EventHandler(btnExit_Click);
            // 
            // frmPickFromCapital
            // 
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            ClientSize = new Size(691, 510);
            Controls.Add(PayWithSallary2);
            Controls.Add(button2);
            Controls.Add(groupBox1);
            Controls.Add(groupBox4);
            Controls.Add(BTNExit);
            Controls.Add(groupBox3);
            DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "FormBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            Font = LoanCenter.Properties.Settings.Default.GlobalFont;
            KeyPreview = true;
            Name = "frmPickFromCapital";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            Text = "برداشت از سرمايه";
            FormClosed += new FormClosedEventHandler(frmPickFromCapital_FormClosed);
            Load += new EventHandler(frmPickFromCapital_Load);
            KeyDown += new KeyEventHandler(frmPickFromCapital_KeyDown);
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)dgv1).EndInit();
            ResumeLayout(false);
        }

    }
}
