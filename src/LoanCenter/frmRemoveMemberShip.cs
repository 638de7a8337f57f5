/*
 * Shows a member's, or in heir mode an heir's, deposit, debt and remaining karmozd balances, and
 * ends the membership when those figures allow it. Picking a person (and a heir) runs LoadData,
 * which sums current fiscal year account balances into read-only text boxes. Repeal_Click reads
 * those boxes back, checks them through IsDataEntryValid and asks for confirmation. It then
 * updates the Member or Heir row, queues Esterdads rows for any positive deposit, writes Form3
 * delete rows for each account and logs the event. The isFirstTime2 flag suppresses LoadData while
 * the lists are being reset, and CurrentMember/CurrentHeir carry the record loaded by LoadData
 * into Repeal_Click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using common;

namespace LoanCenter
{
    public partial class frmRemoveMemberShip : DockContent
    {
        /// <summary>
        /// While true, LoadData returns at once. Handlers set it around programmatic changes to the
        /// person and heir lists so that half-reset selections are not loaded.
        /// </summary>
        private bool isFirstTime2 = true;
        /// <summary>
        /// Starts as CANCEL_STATE and becomes NEXT_STATE only at the end of a completed
        /// Repeal_Click.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// Set by LoadData when heir mode is off. Each LoadData call that gets past the
        /// isFirstTime2 check first resets it to null.
        /// </summary>
        private Common.MemberClass CurrentMember = null;
        /// <summary>
        /// Heir counterpart of CurrentMember, filled only when the heir box is checked. After a
        /// LoadData run, at most one of the two is non-null.
        /// </summary>
        private Common.HeirClass CurrentHeir = null;

        /// <summary>
        /// ctor
        /// </summary>
        public frmRemoveMemberShip()
        {
            // The controls must exist before the date, the list and the flags below touch them.
            InitializeComponent();

            // The cancellation date defaults to today. IsDataEntryValid later requires it to fall
            // inside the current fiscal year.
            faDate1.SetDate(System.DateTimeManager.GetNowDateLong());

            // Cleared before the person list is filled, so later selections do run LoadData.
            isFirstTime2 = false;
            FillPersonCombo();

            // Starts with zeroed balances and decides whether the karmozd row is visible.
            clearForm();
        }

        /// <summary>
        /// clearForm
        /// </summary>
        private void clearForm()
        {
            // IsDataEntryValid reads the first and last character of these boxes, so they are
            // reset to "0" rather than left empty.
            txtCurrentCapital.Text = "0";
            txtCurrentDebtor.Text = "0";
            txtRemain.Text = "0";
            txtRemain.ForeColor = System.Drawing.Color.Green;
            // Both search boxes are set to -1, the value this form uses for no selection.
            person.SelectedValue = -1;
            cmbVoras.SelectedValue = -1;

            // The karmozd balance is shown only when NahveyeDaryaftKarmozd is positive.
            // Repeal_Click likewise forces remainKarmozd to 0 when it is not.
            if (Common.LoanManager.NahveyeDaryaftKarmozd > 0)
            {
                txtRemainKarmozd.Visible = true;
                label8.Visible = true;
            }
            else
            {
                txtRemainKarmozd.Visible = false;
                label8.Visible = false;
            }
        }

        /// <summary>
        /// FillPersonCombo
        /// </summary>
        private void FillPersonCombo()
        {
            // Starts from the member search setting and narrows it by a SQL base condition on
            // PersonnelCode.
            SearchFormItems searchItemProperty = Common.CF.GetMemberSearchSetting();

            // In heir mode, FillFromDb receives the setting returned by
            // GetAllPersonsHasHeirSearchSetting.
            if (chkVoras.Checked)
            {
                searchItemProperty.baseCondition = "(PersonnelCode IN (SELECT ParentPersonnelCode FROM Heir Where SuspendState=1))";
                searchItemProperty = Common.CF.GetAllPersonsHasHeirSearchSetting();
            }
            else
            {
                // Outside heir mode, only people whose Member row has SuspendState 1 are offered.
                searchItemProperty.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member Where SuspendState=1))";
            }

            // Reloads the person list with the chosen setting. chkVoras_CheckedChanged calls this
            // again whenever the mode flips.
            person.FillFromDb(commonFunction.getDB(), searchItemProperty);
        }

        /// <summary>
        /// ShowVoras
        /// </summary>
        private void ShowVoras()
        {
            // Empties the heir list first so a previous person's heirs never stay selectable, even
            // when heir mode is off.
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;
            if (!chkVoras.Checked)
                return;

            DBAccess db = commonFunction.getDB("Heir");

            // Builds an N-prefixed literal from the selected person's code, doubling single
            // quotes; a code O'B becomes N'O''B'.
            string cond = "(ParentPersonnelCode=N'" + ("" + person.SelectedItem.Code).Replace("'", "''") + "')";

            db.SetCondition(cond);
            // The rows are read into the DataSet before db.Clear(), and the loop below works only
            // on that DataSet.
            DataSet ds = db.GetDataSet();
            db.Clear();
            // A person with no heir rows leaves the list empty and unselected.
            if (commonFunction.isDataSetEmpty(ds))
                return;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Each heir is keyed by HeirRow, which LoadData later passes to GetHeir. The title
                // takes the form "[Relation]FirstName LastName".
                cmbVoras.AddItem(Convert.ToInt32(row["HeirRow"].ToString()),
                    "[" + row["Relation"].ToString() + "]" + row["FirstName"].ToString() + " " + row["LastName"].ToString(), row["HeirRow"].ToString());
            }

            // When there is exactly one heir, it is selected automatically through the ID column
            // of the list's only row.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }

        /// <summary>
        /// LoadData
        /// </summary>
        private void LoadData()
        {
            // Skipped while the selection lists are being reset or refilled.
            if (isFirstTime2)
                return;

            // Both cached records are dropped first, so an early return cannot leave a previous
            // person's record for Repeal_Click.
            CurrentMember = null;
            CurrentHeir = null;
            // With no person selected, the boxes keep their current values.
            if (!(person.SelectedItem.ID > 0))
                return;

            // retrieve person items
            Common.LoanManager lm = new Common.LoanManager();

            int HeirRow = 0;
            // Re-enabled on every load because a previous person with no accounts may have
            // disabled it.
            btnOK.Enabled = true;
            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            // One DBAccess is shared by every getAccountBalance call below and cleared once after
            // the loops.
            common.DBAccess db = commonFunction.getDB();
            AccountingEngin.AccountBalanceClass abc = null;
            AccountingEngin.AccountBalanceClass abc1 = null;
            AccountingEngin.AccountBalanceClass abc2 = null;
            AccountingEngin.AccountBalanceClass abc3 = null;
            btnOK.Enabled = true;
            // Running totals: dCapital for IsGhest 0 accounts, dDebtor for IsGhest 1, and dKarmozd
            // for any other value.
            decimal dCapital = 0;
            decimal dDebtor = 0;
            decimal dKarmozd = 0;

            long GhestCode = 0;

            // Heir mode needs a heir as well; without a heir selection the method returns and
            // leaves the boxes as they are.
            if (chkVoras.Checked)
            {
                if (!(cmbVoras.SelectedItem.ID > 0))
                    return;
                HeirRow = (int)cmbVoras.SelectedItem.ID;
                // The heir is found by the parent's personnel code plus the HeirRow stored as the
                // list item's ID.
                CurrentHeir = lm.GetHeir(Convert.ToInt64(person.SelectedItem.Code), HeirRow);

                // With no accounts, OK is disabled and a message is shown, but the loop still runs
                // and the totals stay at 0.
                if (CurrentHeir.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                }

                foreach (Common.HeirAccountsClass account in CurrentHeir.Accounts)
                {
                    if (account.IsGhest == 0)
                    {
                        // Deposit accounts count creditor minus debtor remain. For example,
                        // creditorRemain 1500 and debtorRemain 300 add 1200 to dCapital. A null
                        // balance adds nothing.
                        abc = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (abc != null)
                            dCapital += abc.creditorRemain - abc.debtorRemain;
                    }
                    else if (account.IsGhest == 1)
                    {
                        // Loan accounts count the other way, debtor minus creditor, so an open
                        // loan balance of 800 adds 800 to dDebtor.
                        abc1 = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (abc1 != null)
                            dDebtor += abc1.debtorRemain - abc1.creditorRemain;
                    }
                    else
                    {
                        // Every IsGhest value other than 0 and 1 is summed as karmozd, also as
                        // debtor minus creditor.
                        abc2 = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (abc2 != null)
                            dKarmozd += abc2.debtorRemain - abc2.creditorRemain;
                    }
                }
            }
            else
            {
                // Member mode mirrors the heir branch, using the member's own accounts.
                CurrentMember = lm.GetMember(Convert.ToInt64(person.SelectedItem.Code));

                if (CurrentMember.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    FarsiMSGBox.Show("فرد انتخاب شده عضو صندوق نمي باشد");
                }

                foreach (Common.MemberAccountsClass account in CurrentMember.Accounts)
                {
                    if (account.IsGhest == 0)
                    {
                        abc = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (abc != null)
                            dCapital += abc.creditorRemain - abc.debtorRemain;
                    }
                    else if (account.IsGhest == 1)
                    {
                        abc1 = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (abc1 != null)
                            dDebtor += abc1.debtorRemain - abc1.creditorRemain;
                    }
                    else
                    {
                        abc2 = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (abc2 != null)
                            dKarmozd += abc2.debtorRemain - abc2.creditorRemain;
                    }
                }
            }
            db.Clear();

            // Raw decimals are written here, and the TextChanged handlers then reformat them.
            txtRemainKarmozd.Text = dKarmozd.ToString();
            txtCurrentCapital.Text = dCapital.ToString();
            txtCurrentDebtor.Text = dDebtor.ToString();
            // txtRemain shows the gap between deposit and debt: green when the deposit covers it,
            // red when the debt is larger. For example, 500 and 200 give 300 in green, and 100 and
            // 400 give 300 in red.
            if (dCapital == dDebtor)
            {
                txtRemain.Text = "0";
                txtRemain.ForeColor = System.Drawing.Color.Green;
            }
            else if (dCapital > dDebtor)
            {
                // In this branch dCapital exceeds dDebtor, so both forms give the positive gap;
                // for example, -50 and -200 give 150.
                if (dCapital < 0)
                    txtRemain.Text = System.Convert.ToString(Math.Abs(dCapital - dDebtor));
                else
                    txtRemain.Text = System.Convert.ToString(dCapital - dDebtor);
                txtRemain.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                // Here too the shown gap is positive; dCapital 100 with dDebtor 400 gives 300.
                if (dDebtor < 0)
                    txtRemain.Text = System.Convert.ToString(Math.Abs(dCapital - dDebtor));
                else
                    txtRemain.Text = System.Convert.ToString(dDebtor - dCapital);
                txtRemain.ForeColor = System.Drawing.Color.Red;
            }

            return;
        }

        /// <summary>
        /// IsDataEntryValid
        /// </summary>
        /// <returns></returns>
        private bool IsDataEntryValid()
        {
            // The entry fails unless a person is selected, a heir too in heir mode, and the date
            // lies in the current fiscal year.
            if (!(person.SelectedItem.ID > 0L))
            {
                string sMsg = "شخص بدرستي انتخاب نشده است";
                FarsiMSGBox.Show(sMsg);
                return false;
            }

            if (chkVoras.Checked)
            {
                if (!(cmbVoras.SelectedItem.ID > 0))
                {
                    cmbVoras.Focus();
                    FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }

            // The date is checked against AccountingVariables.FiscalYearId, the same year LoadData
            // reads balances from.
            if (!AccountingEngin.FiscalYears.isInFiscalYear((Int64)faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("تاریخ در محدوده سال مالی نمی باشد.");
                return false;
            }

            // karmozd stays 0 when the karmozd box is empty.
            Int64 karmozd = 0;

            if (txtRemainKarmozd.Text != null)
                if (txtRemainKarmozd.Text.Trim() != "")
                    karmozd = Int64.Parse(commonFunction.removeNonNumericChar(txtRemainKarmozd.Text));

            // Amounts come from the formatted box text through removeNonNumericChar, not from
            // LoadData's decimals.
            Int64 capita = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentCapital.Text));
            Int64 debtor = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentDebtor.Text));

            // A minus at either the start or the end of the box text negates the parsed value.
            if (txtCurrentCapital.Text.Substring(0, 1).Equals("-") ||
                txtCurrentCapital.Text.Substring(txtCurrentCapital.Text.Length - 1, 1).Equals("-"))
                capita = -1 * capita;

            if (txtCurrentDebtor.Text.Substring(0, 1).Equals("-") ||
                txtCurrentDebtor.Text.Substring(txtCurrentDebtor.Text.Length - 1, 1).Equals("-"))
                debtor = -1 * debtor;

            // Checks run in this order: negative deposit, negative debt, debt above deposit, any
            // remaining debt, then leftover karmozd. The first one that matches shows its message
            // and returns false.
            if (capita < 0)
            {
                string st = "";
                st += " مبلغ سرمایه کمتر از 0 است";
                st += " واین به معنی اضافه پرداختی به عضو جهت سرمایه است ";
                st += "\nلغو عضويت تا 0 شدن بدهي امکان پذير نمي باشد";

                st += "\n" + " وضعیت صورتحساب سرمایه عضو را با استفاده از منوهای مربوطه تصحیح کنید";
                st += "\n" + " سپس اقدام به لغو عضویت نمایید";
                FarsiMSGBox.Show(st);
                return false;
            }
            else if (debtor < 0)
            {
                // The message is built from several pieces and shown in a single box.
                string st = "";
                st += " مبلغ بدهي کمتر از 0 است";
                st += " و این به معنی اضافه دریافتی از عضو جهت بدهی است ";
                st += "\nلغو عضويت تا صفر شدن بدهي امکان پذير نمي باشد";

                st += "\n" + " وضعیت صورتحساب وام عضو را با استفاده از منوهای مربوطه تصحیح کنید";
                st += "\n" + " سپس اقدام به لغو عضویت نمایید";
                FarsiMSGBox.Show(st);
                return false;
            }
            else if (debtor > capita)
            {
                // The debt exceeds the deposit, so the debt must be cleared before cancelling.
                string st = "مبلغ بدهي بزرگتر از صفر و بيشتر از سپرده موجود است";
                st += "\nلغو عضويت تا صفر شدن بدهي امکان پذير نمي باشد";
                st += "\nجهت ثبت واريز بدهي مي توانيد از طریق منوی 'ثبت واريزي به حساب صندوق'از گروه تغییرات اقدام کنيد";
                st += "\n" + "یا از طریق منوی 'عملیات پایاپایی وام و سپرده' از گروه وام و سپرده عملیات پایاپایی را انجام دهید.";
                FarsiMSGBox.Show(st);
                return false;
            }
            else if (debtor > 0)
            {
                // Any positive debt is refused, even when the deposit would cover it.
                string st = "شخص داراي بدهي را نمي توانيد لغو عضويت نمائيد" + "\nیا از طریق منوی 'عملیات پایاپایی وام و سپرده' از گروه وام و سپرده عملیات پایاپایی اقدام کنید" + "\n" + "یا از طریق منوی 'ثبت واريزي به حساب صندوق'از گروه تغییرات ثبت واريز بدهي را انجام دهید.." + "\n" + "سپس اقدام به ابطال عضویت بگیرید";
                FarsiMSGBox.Show(st);
                return false;
            }
            else
            {
                // With debt and deposit both zero, a positive karmozd blocks the cancellation.
                // Deposit 0, debt 0 and karmozd 50 fails, while deposit 1000 and debt 0 passes
                // whatever karmozd holds.
                if (debtor == 0 && capita == 0)
                {
                    if (karmozd > 0)
                    {
                        string st = "در منوی پایاپایی سپرده و بدهی بایستی مبلغ مانده کارمزد سالهای آتی تسویه شود" + "\n" + "سپس اقدام به ابطال عضویت بگیرید";
                        FarsiMSGBox.Show(st);
                        return false;
                    }
                }

                // Reached only with debt 0 and a deposit of 0 or more.
                return true;
            }
        }

        /// <summary>
        /// Repeal_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Repeal_Click(object sender, EventArgs e)
        {
            // Stays -1 unless a document is created below, and it is passed to every Form3 row.
            Int64 docId = -1;
            if (!IsDataEntryValid())
                return;

            string st = "آيا از لغو عضويت مطمئن هستيد؟";

            // The default button is No, so only an explicit Yes continues.
            if (FarsiMSGBox.Show(st, "", FarsiMSGBoxButtons.YES_NO,
                FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;

            // These buffers are filled through ref by ExistAccountsOfSalhayeAti. A non-empty
            // returned string is shown and aborts before anything is written.
            long[] accs = new long[10];
            long[] accIDs = new long[10];
            if (Common.LoanManager.NahveyeDaryaftKarmozd > 0)
            {
                string st1 = Common.CF.ExistAccountsOfSalhayeAti(ref accs, ref accIDs);
                if (st1 != "")
                {
                    FarsiMSGBox.Show(st1);
                    return;
                }
            }

            // These values choose the database path taken below.
            long capita = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentCapital.Text));
            long debtor = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentDebtor.Text));

            Common.Form3Manager f3 = new Common.Form3Manager();

            // remainKarmozd is only forwarded to the document worker, and it is forced to 0 when
            // NahveyeDaryaftKarmozd is not positive.
            long remainKarmozd = 0;
            if (txtRemainKarmozd.Text != null)
                if (txtRemainKarmozd.Text.Trim() != "")
                    remainKarmozd = Int64.Parse(commonFunction.removeNonNumericChar(txtRemainKarmozd.Text));

            if (!(Common.LoanManager.NahveyeDaryaftKarmozd > 0))
                remainKarmozd = 0;

            // With debt present, a document is created through CreateDecreaseCapitalAndLoanDoc and
            // the debt is then taken off capita.
            if (debtor > 0)
            {
                DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
                Models.DaftarElectronicSettingModel dm = new Models.DaftarElectronicSettingModel();
                Models.DaftarElectronicSettingModel.Item item = dm.GetDaftarElectronicSetting(db, AccountingEngin.AccountingVariables.FiscalYearId);
                db.DisConnect();
                // When DaftarElectronicSetting holds a ToDate for the fiscal year, the
                // cancellation date must be strictly later. A date equal to ToDate is refused.
                if (item.ToDate > 0)
                {
                    long curDate = faDate1.GetDateLong();
                    if (curDate <= item.ToDate)
                    {
                        FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(item.ToDate) + " می باشد" + Environment.NewLine + "تاریخ لغو نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                        return;
                    }
                }

                // Heir mode passes the parent's personnel code and HeirRow. Member mode passes
                // PersonCode and -1 in place of a heir row.
                if (chkVoras.Checked)
                {
                    AccountingEngin.LoanCenterDocWorker ldw = new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);
                    AccountingEngin.docClass d = ldw.CreateDecreaseCapitalAndLoanDoc(CurrentHeir.ParentPersonnelCode, CurrentHeir.HeirRow, faDate1.GetDateLong(), CurrentHeir.firstName + " " + CurrentHeir.lastName, CurrentMember, CurrentHeir, remainKarmozd);
                    docId = d.docId;
                }
                else
                {
                    AccountingEngin.LoanCenterDocWorker ldw = new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);
                    AccountingEngin.docClass d = ldw.CreateDecreaseCapitalAndLoanDoc(CurrentMember.PersonCode, -1, faDate1.GetDateLong(), CurrentMember.firstName + " " + CurrentMember.lastName, CurrentMember, CurrentHeir, remainKarmozd);
                    docId = d.docId;
                }
                // For example, a deposit of 1000 and a debt of 400 leave 600 for the refund path
                // below.
                capita = capita - debtor;
            }

            // One DBAccess on Member, or on Heir in heir mode, serves the status update, the
            // balance reads and the Esterdads inserts. KeepConnection holds one connection across
            // all of them.
            common.DBAccess db1 = commonFunction.getDB("Member");
            if (chkVoras.Checked)
                db1.SetTableName("Heir");
            db1.KeepConnection = true;

            // With nothing left to refund, the row is closed at once with SetMemberShipEnd and the
            // chosen date.
            if (capita == 0)
            {
                db1.AddInteger("SuspendState", (int)Common.MemberEvents.SetMemberShipEnd);
                db1.AddLong("MembershipEndDate", faDate1.GetDateLong());
                if (chkVoras.Checked)
                {
                    db1.SetCondition("ID=" + CurrentHeir.HeirId.ToString());
                    db1.Update();
                }
                else
                {
                    db1.SetCondition("ID=" + CurrentMember.MemberId.ToString());
                    db1.Update();
                }
            }
            else
            {
                // Otherwise the row waits for payment. With no debt, esterdadState 4 goes with the
                // _Chk state; with debt, state 2 goes with the plain waiting state. Both take a
                // SuspendOrder from GetProperValue.
                int esterdadState = 2;
                if (debtor == 0)
                {
                    esterdadState = 4;
                    db1.AddInteger("SuspendState", (int)Common.MemberEvents.SetMemberShipEnd_WaitingForPayment_Chk);
                    db1.AddLong("SuspendOrder", db1.GetProperValue("SuspendOrder"));
                    if (chkVoras.Checked)
                    {
                        db1.SetCondition("ID=" + CurrentHeir.HeirId.ToString());
                    }
                    else
                    {
                        db1.SetCondition("ID=" + CurrentMember.MemberId.ToString());
                    }
                    db1.Update();
                }
                else
                {
                    db1.AddInteger("SuspendState", (int)Common.MemberEvents.SetMemberShipEnd_WaitingForPayment);
                    db1.AddLong("SuspendOrder", db1.GetProperValue("SuspendOrder"));
                    if (chkVoras.Checked)
                    {
                        db1.SetCondition("ID=" + CurrentHeir.HeirId.ToString());
                    }
                    else
                    {
                        db1.SetCondition("ID=" + CurrentMember.MemberId.ToString());
                    }
                    db1.Update();
                }

                // Balances are read again through db1. Each IsGhest 0 account with a positive
                // creditor-minus-debtor remain gets one Esterdads row for that amount.
                decimal dp = 0;
                Common.LoanManager lm = new Common.LoanManager();
                AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                if (chkVoras.Checked)
                {
                    // The heir is reloaded from the current selection. Without a heir, the method
                    // returns after the status update, skipping the Form3 rows, the log and the
                    // message.
                    if (!(cmbVoras.SelectedItem.ID > 0))
                        return;
                    int HeirRow = (int)cmbVoras.SelectedItem.ID;
                    CurrentHeir = lm.GetHeir(Convert.ToInt64(person.SelectedItem.Code), HeirRow);

                    if (CurrentHeir.Accounts.Length == 0)
                    {
                        btnOK.Enabled = false;
                        FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                    }

                    foreach (Common.HeirAccountsClass account in CurrentHeir.Accounts)
                    {
                        if (account.IsGhest == 0)
                        {
                            AccountingEngin.AccountBalanceClass abc = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db1);
                            if (abc != null)
                            {
                                dp = abc.creditorRemain - abc.debtorRemain;

                                if (dp > 0)
                                {
                                    // The field list and condition from the status update are
                                    // cleared before db1 switches to Esterdads, so the insert
                                    // carries only the fields added below.
                                    db1.ResetFieldCount();
                                    db1.RemoveCondition();
                                    db1.SetTableName("Esterdads");
                                    // ID and OrderNumber come from GetProperValue after the table
                                    // switch, so they are taken for Esterdads.
                                    db1.AddLong("ID", db1.GetProperValue("ID"));
                                    db1.AddLong("HeirID", CurrentHeir.HeirId);
                                    db1.AddString("ReqNum", ReqNum.Text.Trim());
                                    db1.AddLong("RequestDate", faDate1.GetDateLong());
                                    db1.AddInteger("EsterdadState", esterdadState);
                                    db1.AddLong("OrderNumber", db1.GetProperValue("OrderNumber"));
                                    // Each row also stores the account's KasrCode, the trimmed
                                    // ReqNum, the cancellation date and a PayDate of 0.
                                    db1.AddLong("PaymentAmount", long.Parse(dp.ToString()));
                                    db1.AddInteger("KasrCode", account.KasrCode);
                                    db1.AddLong("PayDate", 0);
                                    db1.Insert();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Member mode reloads the member and walks the same deposit accounts, keyed by
                    // MemberID instead of HeirID.
                    CurrentMember = lm.GetMember(Convert.ToInt64(person.SelectedItem.Code));

                    foreach (Common.MemberAccountsClass account in CurrentMember.Accounts)
                    {
                        if (account.IsGhest == 0)
                        {
                            AccountingEngin.AccountBalanceClass abc = bm.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db1);
                            if (abc != null)
                            {
                                dp = abc.creditorRemain - abc.debtorRemain;

                                if (dp > 0)
                                {
                                    db1.ResetFieldCount();
                                    db1.RemoveCondition();
                                    db1.SetTableName("Esterdads");
                                    db1.AddLong("ID", db1.GetProperValue("ID"));
                                    db1.AddLong("MemberID", CurrentMember.MemberId);
                                    db1.AddString("ReqNum", ReqNum.Text.Trim());
                                    db1.AddLong("RequestDate", faDate1.GetDateLong());
                                    db1.AddInteger("EsterdadState", esterdadState);
                                    db1.AddLong("OrderNumber", db1.GetProperValue("OrderNumber"));
                                    db1.AddLong("PaymentAmount", long.Parse(dp.ToString()));
                                    db1.AddInteger("KasrCode", account.KasrCode);
                                    db1.AddLong("PayDate", 0);
                                    db1.Insert();
                                }
                            }
                        }
                    }
                }
            }

            // Every account, whatever its IsGhest value, has its Form3 entries deleted and gets a
            // Delete row for AppSetting.CurentMonth, tagged RemoveMemberShip and docId.
            if (chkVoras.Checked)
            {
                foreach (Common.HeirAccountsClass account in CurrentHeir.Accounts)
                {//remove from form3
                    f3.DeleteForm3(CurrentHeir.ParentPersonnelCode,
                        CurrentHeir.HeirRow,
                        account.KasrCode, false);
                    f3.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                        account.KasrCode,
                        Common.Form3ActionType.Delete,
                        -1, -1, -1,
                        CurrentHeir.HeirRow,
                        -1,
                        AppSetting.CurentMonth,
                        Common.Form3Operations.RemoveMemberShip,
                        docId);
                }
            }
            else
            {//remove from form3
                // Member rows pass -1 where the heir branch passes HeirRow.
                foreach (Common.MemberAccountsClass account in CurrentMember.Accounts)
                {
                    f3.DeleteForm3(CurrentMember.PersonCode, -1,
                        account.KasrCode, false);
                    f3.CreateNewRow(CurrentMember.PersonCode,
                        account.KasrCode,
                        Common.Form3ActionType.Delete,
                        -1, -1, -1,
                        -1,
                        -1,
                        AppSetting.CurentMonth,
                        Common.Form3Operations.RemoveMemberShip,
                        docId);
                }
            }


            // The log entry holds the person's title and code plus the heir list's selected ID.
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("پرسنل",
                "لغو عضويت" + person.SelectedItem.Title,
                Convert.ToInt64(person.SelectedItem.Code),
                cmbVoras.SelectedItem.ID, common.EventLogOperation.DeleteOperation));


            st = "لغو عضويت با موفقيت انجام گرديد";
            // A remaining deposit means the person is queued for a refund, so the success text is
            // replaced accordingly.
            if (capita > 0)
            {
                st = "شخص مورد نظر، جهت لغو عضويت، در نوبت پرداخت استرداد موجودي قرار گرفت";
                st += "\n" + "ثبت نهائي لغو عضويت پس از پرداخت سرمايه فعلي بصورت خودکار انجام خواهد شد";
            }

            db1.Clear();

            FarsiMSGBox.Show(st);

            // Zeroes the boxes and clears both selections before the next person is picked.
            clearForm();

            // Signals a completed cancellation through the public winState.
            winState = vars.NEXT_STATE;
        }

        /// <summary>
        /// RepeallMembership_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RepeallMembership_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// BTNExit_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// txtCurrentCapital_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCurrentCapital_TextChanged(object sender, EventArgs e)
        {
            // Reformats the box as signed currency on every change, including LoadData's raw
            // decimals. IsDataEntryValid looks for a minus at either end of the resulting text.
            Common.CF.repairTextBoxToCurencyWithSign(txtCurrentCapital);
        }

        /// <summary>
        /// txtCurrentDebtor_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCurrentDebtor_TextChanged(object sender, EventArgs e)
        {
            // Same signed-currency formatting for the debt box, which IsDataEntryValid parses the
            // same way.
            Common.CF.repairTextBoxToCurencyWithSign(txtCurrentDebtor);
        }

        /// <summary>
        /// txtRemain_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemain_TextChanged(object sender, EventArgs e)
        {
            // Same formatting for the remaining amount, whose color LoadData sets separately.
            Common.CF.repairTextBoxToCurencyWithSign(txtRemain);
        }

        /// <summary>
        /// person_ItemSelected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void person_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            // In heir mode, the heir list is rebuilt for the new person with LoadData suppressed.
            // LoadData then runs once, and in heir mode it needs a heir, which is picked
            // automatically when there is only one.
            if (chkVoras.Checked)
            {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadData();
        }

        /// <summary>
        /// frmRemoveMemberShip_FormClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRemoveMemberShip_FormClosed(object sender, FormClosedEventArgs e)
        {
            // person.db is checked for null before it is cleared.
            if (this.person.db != null)
                this.person.db.Clear();
        }

        /// <summary>
        /// chkVoras_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            // LoadData is suppressed while both selections are cleared and the person list is
            // refilled for the new mode. It then runs once on the reset selection.
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            // The heir list and label1 are enabled only in heir mode.
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadData();
        }

        /// <summary>
        /// cmbVoras_ItemSelected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbVoras_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            // Choosing a heir reloads the balances for that heir.
            LoadData();
        }

        /// <summary>
        /// frmRemoveMemberShip_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRemoveMemberShip_KeyDown(object sender, KeyEventArgs e)
        {
            string st = e.KeyCode.ToString().ToUpper();
            // Key handling is delegated to HandleKeyDown. KeyPreview in the designer lets the form
            // receive keys before the focused control.
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
