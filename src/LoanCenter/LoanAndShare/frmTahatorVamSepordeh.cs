/*
 * Offsets a member's or heir's deposit balance against one of their loan installment balances.
 * Optionally, the same accounting document also settles the future-year fee accounts. The person
 * box (members, or people with heirs when chkVoras is ticked) and the heir box drive LoadData.
 * LoadData sorts the person's accounts by IsGhest into the deposit combo (0) and the installment
 * combo (1), and sums the other balances into the fee box. Picking codes fetches live balances and
 * shows their difference. btnOK_Click validates everything, may queue a deposit return, builds and
 * saves the document, and rewrites Form3 rows. The isFirstTime2 flag suppresses LoadData while
 * selections are being changed in code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace LoanCenter.LoanAndShare
{
    public partial class frmTahatorVamSepordeh : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Guard read by LoadData. While true, LoadData returns at once. Handlers raise it around
        /// code that changes selections and lower it afterwards, so a LoadData reached in between
        /// does nothing.
        /// </summary>
        private bool isFirstTime2 = true;
        /// <summary>
        /// Starts as CANCEL_STATE and is set to NEXT_STATE after each completed deposit return or
        /// offset in btnOK_Click. Nothing in this class reads it back.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;
        /// <summary>
        /// Member half of the return-request query. It joins each request to the member's account
        /// through the deduction code, so every row carries the AccountID of the code named in the
        /// request. checkEsterdad appends WHERE clauses to it.
        /// </summary>
        string SelectSQL = @"SELECT distinct EsterdadRequestList.*,MemberAcountIDs.AccountID FROM EsterdadRequestList inner join  MemberAcountIDs on MemberAcountIDs.MemberId=EsterdadRequestList.Memberid inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID and EsterdadRequestList.KasrCode=KossooratCodes.Code  ";
        /// <summary>
        /// Heir counterpart of SelectSQL, joined through HeirAcountIDs on HeirID. checkEsterdad
        /// unions it with the member query or runs it alone when chkVoras is ticked.
        /// </summary>
        string SelectSQLHier = @"SELECT distinct EsterdadRequestList.*,HeirAcountIDs.AccountID FROM EsterdadRequestList inner join  HeirAcountIDs on HeirAcountIDs.HeirID=EsterdadRequestList.HeirID inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID and EsterdadRequestList.KasrCode=KossooratCodes.Code   ";

        /// <summary>
        /// Exactly one of these two is filled by LoadData, depending on chkVoras. Both are reset to
        /// null at the start of every LoadData. The combo handlers and btnOK_Click treat null as
        /// "no one selected yet".
        /// </summary>
        Common.MemberClass CurrentMember = null;
        Common.HeirClass CurrentHeir = null;

        /// <summary>
        /// The controls must exist before the date can be set and the person list filled. At this
        /// point chkVoras is unchecked, so FillPersonCombo loads the member search. clearForm then
        /// decides whether the fee controls are shown.
        /// </summary>
        public frmTahatorVamSepordeh()
        {
            InitializeComponent();
            // Defaults the document date to today. btnOK_Click later requires it to fall inside
            // the current fiscal year and after the last electronic-ledger date.
            this.faDate1.SetDate(DateTimeManager.GetNowDateLong());
            isFirstTime2 = false;
            // The guard is lowered before filling, so a selection raised while the list loads can
            // reach LoadData.
            FillPersonCombo();
            clearForm();
        }

        /// <summary>
        /// Reloads the person search box for the current mode. Callers must set chkVoras first,
        /// because the checkbox state alone picks which search setting is passed to FillFromDb.
        /// </summary>
        private void FillPersonCombo()
        {
            common.SearchFormItems setting = CF.GetMemberSearchSetting();
            // In heir mode the variable is reassigned on the next line, so the object passed to
            // FillFromDb is the one returned by GetAllPersonsHasHeirSearchSetting.
            if (chkVoras.Checked)
            {
                setting.baseCondition = "(PersonnelCode IN (SELECT ParentPersonnelCode FROM Heir Where SuspendState=1 or SuspendState=0))";
                setting = CF.GetAllPersonsHasHeirSearchSetting();
            }
            else
            {
                // Member mode limits the search to personnel codes present in Member with
                // SuspendState 0 or 1.
                setting.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member Where SuspendState=1 or SuspendState=0))";
            }
            // This uses a fresh default connection from getDB on every refill.
            person.FillFromDb(common.commonFunction.getDB(), setting);
        }

        /// <summary>
        /// Rebuilds the heir list for the selected person. It only fills the list when chkVoras is
        /// ticked, and it returns early when the Heir query comes back empty. The list is keyed by
        /// HeirRow, which LoadData later passes to GetHeir together with the parent's code.
        /// </summary>
        void ShowVoras()
        {
            cmbVoras.Clear();
            // -1 is the "nothing chosen" value. LoadData and the validation treat any
            // SelectedItem.ID of 0 or below as no heir.
            cmbVoras.SelectedValue = -1;
            if (!chkVoras.Checked)
                return;
            common.DBAccess db = common.commonFunction.getDB("Heir");
            // The person's Code is matched against ParentPersonnelCode. Single quotes are doubled
            // so the value stays inside the N'…' literal.
            string condition = "(ParentPersonnelCode=N'" + Convert.ToString(((common.ClassItem)person.SelectedItem).Code).Replace("'", "''") + "')";
            db.SetCondition(condition);
            DataSet heirDataSet = db.GetDataSet();
            db.Clear();
            if (common.commonFunction.isDataSetEmpty(heirDataSet))
                return;
            foreach (DataRow heirDataRow in heirDataSet.Tables[0].Rows)
            {
                // Each heir's ID is its HeirRow, parsed as Int32 and widened to long. The title
                // reads "[Relation]FirstName LastName" and the code is HeirRow again.
                cmbVoras.AddItem((long)Convert.ToInt32(heirDataRow["HeirRow"].ToString()), "[" + heirDataRow["Relation"].ToString() + "]" + heirDataRow["FirstName"].ToString() + " " + heirDataRow["LastName"].ToString(), heirDataRow["HeirRow"].ToString());
            }
            // When a person has exactly one heir, that heir is selected automatically, so the user
            // does not have to pick it.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }

        /// <summary>
        /// Resets both code combos and the three balance boxes before the next person's data is
        /// loaded. It also shows or hides the fee-settlement controls depending on
        /// LoanManager.NahveyeDaryaftKarmozd.
        /// </summary>
        private void clearForm()
        {
            cmbParesahamCode.Items.Clear();
            cmbParesahamCode.Text = "";
            cmbGhestCode.Items.Clear();
            cmbGhestCode.Text = "";
            txtCurrentCapital.Text = "";
            txtCurrentDebtor.Text = "";
            txtRemain.Text = "";
            // The fee row is offered only when NahveyeDaryaftKarmozd is positive. btnOK_Click
            // applies the same test and zeroes the fee amount otherwise.
            if (LoanManager.NahveyeDaryaftKarmozd > 0)
            {
                txtRemainKarmozd.Visible = true;
                label8.Visible = true;
                label10.Visible = true;
                chkKarmozdTasvieh.Visible = true;
            }
            else
            {
                txtRemainKarmozd.Visible = false;
                label8.Visible = false;
                label10.Visible = false;
                // Unticking before hiding matters: btnOK_Click reads chkKarmozdTasvieh.Checked,
                // and a hidden box left ticked would still count.
                chkKarmozdTasvieh.Checked = false;
                chkKarmozdTasvieh.Visible = false;
            }
        }

        /// <summary>
        /// Reloads the selected member's or heir's accounts into the two combos and the fee total.
        /// Account IDs go in ListItem.Value and deduction codes in ListItem.Text. btnOK_Click later
        /// parses both fields back: Value as the document account and Text as the Form3 code.
        /// </summary>
        private void LoadData()
        {
            // Callers raise isFirstTime2 while they change selections in code, so this early
            // return keeps one user action from loading twice.
            if (isFirstTime2) return;
            clearForm();
            CurrentMember = null;
            CurrentHeir = null;
            // With no valid person selected, the form stays cleared and both current-person fields
            // stay null.
            if (person.SelectedItem.ID > 0)
            {
                LoanManager loanManager = new Common.LoanManager();
                int heirRow = 0;
                // OK is re-enabled for each new person. The no-accounts branches below disable it
                // again.
                btnOK.Enabled = true;
                // A blank entry with Value -1 is always placed first in the installment combo.
                // Because of it, Items.Count is 1 only when no IsGhest==1 account exists.
                ListItem item = new ListItem();
                item.Text = "";
                item.Value = "-1";
                cmbGhestCode.Items.Add(item);

                // A single balance connection is reused for every fee-account lookup in the loop
                // and closed once after the loop.
                AccountingEngin.BalanceManager balanceManager = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                common.DBAccess balanceDB = common.commonFunction.getDB();

                decimal remainKarmozd = 0;

                // Heir mode needs both a person and a heir. Without a selected heir, the method
                // stops here with the combos left empty.
                if (chkVoras.Checked)
                {
                    if (cmbVoras.SelectedItem.ID <= 0)
                        return;
                    heirRow = (int)cmbVoras.SelectedItem.ID;
                    // The heir is looked up by the parent's personnel code, parsed from the person
                    // box's Code, together with the HeirRow chosen in cmbVoras.
                    CurrentHeir = loanManager.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                    // No accounts means the heir is not a fund member. OK is disabled and a
                    // message is shown, but the empty loop below still runs and the fee total
                    // stays 0.
                    if (CurrentHeir.Accounts.Length == 0)
                    {
                        btnOK.Enabled = false;
                        common.FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                    }
                    // Accounts are sorted by IsGhest. 0 goes to the deposit combo, 1 to the
                    // installment combo, and every other value is treated as a fee account whose
                    // balance is summed.
                    foreach (var accountItem in CurrentHeir.Accounts)
                    {
                        // Deposit entry. Text shows the deduction code and Value stores the
                        // AccountID that the balance lookups and document rows use.
                        if (accountItem.IsGhest == 0)
                        {
                            ListItem item1 = new ListItem();
                            item1.Text = accountItem.KasrCode.ToString();
                            item1.Value = accountItem.AccountID.ToString();
                            cmbParesahamCode.Items.Add(item1);
                        }
                        else if (accountItem.IsGhest == 1)
                        {
                            ListItem item1 = new ListItem();
                            item1.Text = accountItem.KasrCode.ToString();
                            item1.Value = accountItem.AccountID.ToString();
                            cmbGhestCode.Items.Add(item1);
                        }
                        else
                        {
                            // The fee balance is added as debtor minus creditor. For example,
                            // debtor 1,200,000 and creditor 200,000 adds 1,000,000. A null balance
                            // adds nothing.
                            AccountingEngin.AccountBalanceClass accountBalanceClass = null;
                            accountBalanceClass = balanceManager.getAccountBalance(accountItem.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, balanceDB);
                            if (accountBalanceClass != null)
                                remainKarmozd += accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain;
                        }
                    }
                }
                else
                {
                    // Member mode looks the member up by the person box's Code, parsed to long.
                    CurrentMember = loanManager.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                    // Same check as the heir branch: with no accounts, OK is disabled and the
                    // combos stay empty apart from the blank installment entry.
                    if (CurrentMember.Accounts.Length == 0)
                    {
                        btnOK.Enabled = false;
                        common.FarsiMSGBox.Show("فرد انتخاب شده عضو صندوق نمي باشد");
                    }
                    // Same IsGhest split as the heir branch, applied to the member's own accounts.
                    foreach (var accountItem in CurrentMember.Accounts)
                    {
                        if (accountItem.IsGhest == 0)
                        {
                            ListItem item1 = new ListItem();
                            item1.Text = accountItem.KasrCode.ToString();
                            item1.Value = accountItem.AccountID.ToString();
                            cmbParesahamCode.Items.Add(item1);
                        }
                        else if (accountItem.IsGhest == 1)
                        {
                            ListItem item1 = new ListItem();
                            item1.Text = accountItem.KasrCode.ToString();
                            item1.Value = accountItem.AccountID.ToString();
                            cmbGhestCode.Items.Add(item1);
                        }
                        else
                        {
                            AccountingEngin.AccountBalanceClass accountBalanceClass = null;
                            accountBalanceClass = balanceManager.getAccountBalance(accountItem.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, balanceDB);
                            if (accountBalanceClass != null)
                                remainKarmozd += accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain;
                        }
                    }
                }
                // The balance connection is released here. The heir branch's early return above
                // leaves the method before reaching it.
                balanceDB.Clear();
                balanceDB.DisConnect();

                // Setting the text raises txtRemainKarmozd_TextChanged, which reformats the value
                // as currency. btnOK_Click strips that formatting when it parses the value back.
                txtRemainKarmozd.Text = remainKarmozd.ToString();
                // Count is 1 only when just the blank entry exists. Index 0 then selects that
                // blank item, and its handler runs with account ID -1.
                if (cmbGhestCode.Items.Count == 1)
                    cmbGhestCode.SelectedIndex = 0;
                // A person with exactly one deposit account gets it selected automatically, which
                // fires cmbParesahamCode_SelectedIndexChanged and fills the deposit balance.
                if (cmbParesahamCode.Items.Count == 1)
                    cmbParesahamCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks that a person is chosen, that a heir is chosen in heir mode, and that the
        /// document date lies in the current fiscal year. It returns false after showing a message
        /// on the first failure.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (!(person.SelectedItem.ID > 0))
            {
                string MSG = "شخص بدرستي انتخاب نشده است";
                common.FarsiMSGBox.Show(MSG);
                return false;
            }
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    ((Control)cmbVoras).Focus();
                    common.FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }
            // The date comes from the FaDate control as a long and is checked against
            // AccountingVariables.FiscalYearId.
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("تاریخ در محدوده سال مالی نمی باشد.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// All four balance boxes reformat themselves on every change. btnOK_Click reads them back
        /// by removing non-numeric characters and looking for '-', so that parsing has to undo
        /// whatever format is applied here.
        /// </summary>
        private void txtCurrentCapital_TextChanged(object sender, EventArgs e)
        {
            CF.repairTextBoxToCurencyWithSign(this.txtCurrentCapital);
        }

        private void txtCurrentDebtor_TextChanged(object sender, EventArgs e)
        {
            CF.repairTextBoxToCurencyWithSign(this.txtCurrentDebtor);
        }

        private void txtRemain_TextChanged(object sender, EventArgs e)
        {
            CF.repairTextBoxToCurencyWithSign(this.txtRemain);
        }

        /// <summary>
        /// Picking a person in heir mode first rebuilds the heir list with the guard raised, so an
        /// automatic single-heir selection cannot start a load of its own. LoadData then runs once
        /// for the new selection.
        /// </summary>
        private void person_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            // In member mode no heir list is involved and the data loads directly.
            if (chkVoras.Checked)
            {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadData();
        }

        /// <summary>
        /// Releases the search box's database object, if one was created, when the form closes.
        /// </summary>
        private void frmRemoveMemberShip_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }

        /// <summary>
        /// Switching between member and heir mode clears both selections, enables the heir box only
        /// in heir mode, and reloads the person search with the matching setting. The guard keeps
        /// those resets from loading data part-way through. The final LoadData clears the form and
        /// both current-person fields.
        /// </summary>
        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            // label1 is enabled and disabled together with the heir box.
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadData();
        }

        /// <summary>
        /// Choosing a heir reloads that heir's accounts. The person must already be selected,
        /// because LoadData reads both boxes.
        /// </summary>
        private void cmbVoras_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            LoadData();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the selected deposit account's balance and recomputes the gap against the debt
        /// already displayed. The result is green when the deposit exceeds the debt and red
        /// otherwise, including when they are equal.
        /// </summary>
        private void cmbParesahamCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard stays up for the whole handler and is lowered on every exit path,
            // including the two early returns.
            isFirstTime2 = true;
            if (!chkVoras.Checked)
            {
                if (CurrentMember == null)
                {
                    common.FarsiMSGBox.Show("ابتدا عضوی را انتخاب کنید");
                    isFirstTime2 = false;
                    return;
                }
            }
            else
            {
                if (CurrentHeir == null)
                {
                    common.FarsiMSGBox.Show("ابتدا عضوی را انتخاب کنید");
                    isFirstTime2 = false;
                    return;
                }
            }
            // The handler opens its own balance connection and closes it before returning, unlike
            // the early returns above, which open nothing.
            AccountingEngin.BalanceManager balanceManager = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess balanceDB = common.commonFunction.getDB();

            AccountingEngin.AccountBalanceClass accountBalanceClass = null;

            // OK is re-enabled here even if LoadData disabled it for a person without accounts.
            btnOK.Enabled = true;
            decimal selectedRemain = 0;
            decimal currentDebtorValue = 0;
            if (cmbParesahamCode.SelectedIndex >= 0)
            {
                ListItem item1 = (ListItem)cmbParesahamCode.SelectedItem;
                // The Value of the selected entry is the AccountID. The deposit balance is
                // creditor minus debtor, so a credit of 5,000,000 against a debit of 0 shows
                // 5,000,000.
                accountBalanceClass = balanceManager.getAccountBalance(long.Parse(item1.Value), AccountingEngin.AccountingVariables.FiscalYearId, true, balanceDB);
                if (accountBalanceClass != null)
                    selectedRemain += accountBalanceClass.creditorRemain - accountBalanceClass.debtorRemain;
            }

            // Writing the capital box raises its TextChanged handler, which reformats it before
            // the debt comparison below reads the other box.
            txtCurrentCapital.Text = selectedRemain.ToString();
            // With no debt displayed yet, only the deposit is shown and txtRemain is left as it
            // was.
            if (txtCurrentDebtor.Text.Trim() != "")
            {
                string cleanDebtor = common.commonFunction.removeNonNumericChar(txtCurrentDebtor.Text);
                if (cleanDebtor != "")
                {
                    currentDebtorValue = long.Parse(cleanDebtor);
                    // Example: deposit 5,000,000 and debt 3,000,000 gives 2,000,000 in green.
                    // Deposit 2,000,000 and debt 3,000,000 takes the other branch and gives
                    // 1,000,000 in red.
                    if (selectedRemain > currentDebtorValue)
                    {
                        if (selectedRemain < 0)
                            txtRemain.Text = Convert.ToString(Math.Abs(selectedRemain - currentDebtorValue));
                        else
                            txtRemain.Text = Convert.ToString(selectedRemain - currentDebtorValue);
                        txtRemain.ForeColor = Color.Green;
                    }
                    else
                    {
                        // In the debt-exceeds branch the absolute difference is used when the debt
                        // is negative. Otherwise the deposit is subtracted from the debt.
                        if (currentDebtorValue < 0)
                            txtRemain.Text = Convert.ToString(Math.Abs(selectedRemain - currentDebtorValue));
                        else
                            txtRemain.Text = Convert.ToString(currentDebtorValue - selectedRemain);
                        txtRemain.ForeColor = Color.Red;
                    }
                }
            }
            balanceDB.Clear();
            balanceDB.DisConnect();
            isFirstTime2 = false;
        }

        /// <summary>
        /// Mirror of the deposit handler for the installment account. It fills the debt box and
        /// recomputes the gap against the deposit already displayed, with the same green/red rule.
        /// </summary>
        private void cmbGhestCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            isFirstTime2 = true;
            if (!chkVoras.Checked)
            {
                if (CurrentMember == null)
                {
                    common.FarsiMSGBox.Show("ابتدا عضوی را انتخاب کنید");
                    isFirstTime2 = false;
                    return;
                }
            }
            else
            {
                if (CurrentHeir == null)
                {
                    common.FarsiMSGBox.Show("ابتدا عضوی را انتخاب کنید");
                    isFirstTime2 = false;
                    return;
                }
            }
            AccountingEngin.BalanceManager balanceManager = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess balanceDB = common.commonFunction.getDB();

            AccountingEngin.AccountBalanceClass accountBalanceClass = null;
            decimal selectedRemain = 0;
            decimal currentCapitalValue = 0;
            // Selecting the blank entry passes its Value, -1, as the account ID. If no balance
            // comes back, the debt shown is 0.
            if (cmbGhestCode.SelectedIndex >= 0)
            {
                ListItem item1 = (ListItem)cmbGhestCode.SelectedItem;
                // The installment balance is debtor minus creditor. For example, debtor 3,500,000
                // and creditor 500,000 gives a debt of 3,000,000.
                accountBalanceClass = balanceManager.getAccountBalance(long.Parse(item1.Value), AccountingEngin.AccountingVariables.FiscalYearId, true, balanceDB);
                if (accountBalanceClass != null)
                    selectedRemain += accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain;
            }
            // As in the deposit handler, writing this box reformats it before the comparison reads
            // the capital box.
            txtCurrentDebtor.Text = selectedRemain.ToString();
            if (txtCurrentCapital.Text.Trim() != "")
            {
                string cleanCapital = common.commonFunction.removeNonNumericChar(txtCurrentCapital.Text);
                if (cleanCapital != "")
                {
                    currentCapitalValue = long.Parse(cleanCapital);
                    // Example: deposit 5,000,000 and debt 3,000,000 gives 2,000,000 in green.
                    // Equal values fall to the red branch with 0.
                    if (currentCapitalValue > selectedRemain)
                    {
                        if (currentCapitalValue < 0)
                            txtRemain.Text = Convert.ToString(Math.Abs(currentCapitalValue - selectedRemain));
                        else
                            txtRemain.Text = Convert.ToString(currentCapitalValue - selectedRemain);
                        txtRemain.ForeColor = Color.Green;
                    }
                    else
                    {
                        // The absolute difference is used only when the debt is negative.
                        // Otherwise the deposit is subtracted from the debt.
                        if (selectedRemain < 0)
                            txtRemain.Text = Convert.ToString(Math.Abs(currentCapitalValue - selectedRemain));
                        else
                            txtRemain.Text = Convert.ToString(selectedRemain - currentCapitalValue);
                        txtRemain.ForeColor = Color.Red;
                    }
                }
            }
            balanceDB.Clear();
            balanceDB.DisConnect();
            isFirstTime2 = false;
        }

        /// <summary>
        /// Performs the operation after a chain of checks, each of which stops with a message. The
        /// checks are: a person is loaded, the date is in the fiscal year, the date is after the
        /// last electronic-ledger date, the debt is not above the deposit, the deposit is positive,
        /// and fee rules are met. It then either queues a deposit return, when there is no debt, or
        /// saves an offset document and rewrites Form3 rows.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // This name, taken from the current member or heir, is appended to the document title.
            string nameCompany = "";
            if (!chkVoras.Checked)
            {
                if (CurrentMember == null)
                {
                    common.FarsiMSGBox.Show("ابتدا عضوی را انتخاب کنید");
                    return;
                }
                nameCompany = CurrentMember.firstName + " " + CurrentMember.lastName;
            }
            else
            {
                if (CurrentHeir == null)
                {
                    common.FarsiMSGBox.Show("ابتدا عضوی را انتخاب کنید");
                    return;
                }
                nameCompany = CurrentHeir.firstName + " " + CurrentHeir.lastName;
            }

            // The same fiscal-year test as IsDataEntryValid, repeated here because this handler
            // does not call it.
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("تاریخ ایجاد سند پایاپایی در سال مالی جاری نمی باشد");
                return;
            }

            // Reads the electronic-ledger settings for the current fiscal year. Its ToDate is the
            // last date already sent.
            var db = common.commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel daftarElectronicSettingModel = new LoanCenter.Models.DaftarElectronicSettingModel();
            LoanCenter.Models.DaftarElectronicSettingModel.Item setting = daftarElectronicSettingModel.GetDaftarElectronicSetting(db, AccountingEngin.AccountingVariables.FiscalYearId);
            db.DisConnect();
            // A ToDate of 0 or less means nothing has been sent yet and any date is accepted.
            // Otherwise the document date must be strictly later than ToDate, compared as long
            // values.
            if (setting.ToDate > 0)
            {
                long currentDate = faDate1.GetDateLong();
                if (currentDate <= setting.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(setting.ToDate) + " می باشد" + System.Environment.NewLine + "تاریخ ایجاد سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return;
                }
            }

            // These unsigned values are used only for the debt-over-deposit check. The signed
            // deposit is rebuilt further down.
            long CurrentCapital = 0;
            if (txtCurrentCapital.Text != "")
                CurrentCapital = long.Parse(common.commonFunction.removeNonNumericChar(txtCurrentCapital.Text));
            long CurrentDebtor = 0;
            if (txtCurrentDebtor.Text != "")
                CurrentDebtor = long.Parse(common.commonFunction.removeNonNumericChar(txtCurrentDebtor.Text));
            // The deposit must cover the debt. For example, debt 7,000,000 against a deposit of
            // 5,000,000 asks for a payment of 2,000,000 first.
            if (CurrentDebtor > CurrentCapital)
            {
                common.FarsiMSGBox.Show("مقدار بدهی از مقدار سرمایه بیشتر است ابتدا به مبلغ " + System.Environment.NewLine + common.commonFunction.changeToCurencyText((CurrentDebtor - CurrentCapital).ToString()) + " واریز به حساب کنید سپس اقدام به پایاپایی نمایید.");
                return;
            }

            // An empty deposit box means no deposit code was chosen.
            if (txtCurrentCapital.Text.Trim() == "")
            {
                common.FarsiMSGBox.Show("مبلغ سپرده موجود نمی باشد.");
                return;
            }

            // The sign is restored by looking for '-' in the displayed text, since only the digits
            // are parsed.
            long capitalValue = Convert.ToInt64(common.commonFunction.removeNonNumericChar(txtCurrentCapital.Text));
            if (txtCurrentCapital.Text.IndexOf("-") >= 0)
                capitalValue = -capitalValue;
            long debtorValue = 0;
            // TryParse leaves debtorValue at 0 when the debt box is empty or has no digits, which
            // the branch below treats as "no debt".
            long.TryParse(common.commonFunction.removeNonNumericChar(txtCurrentDebtor.Text), out debtorValue);
            // A zero or negative deposit cannot be offset or returned.
            if (!(capitalValue > 0))
            {
                common.FarsiMSGBox.Show("مبلغ سپرده موجود نمی باشد.");
                return;
            }
            string kasrCodeDescription = "";

            //************ تسویه کارمزد سالهای آتی
            long remainKarmozdValue = 0;
            // The fee total keeps its sign the same way as the deposit.
            if (txtRemainKarmozd.Text != null)
                if (txtRemainKarmozd.Text.Trim() != "")
                {
                    remainKarmozdValue = long.Parse(common.commonFunction.removeNonNumericChar(txtRemainKarmozd.Text));
                    if (txtRemainKarmozd.Text.IndexOf("-") >= 0)
                        remainKarmozdValue = -remainKarmozdValue;
                }

            // A negative fee balance blocks the whole operation only when settling fees is
            // requested.
            if (chkKarmozdTasvieh.Checked)
                if (remainKarmozdValue < 0)
                {
                    common.FarsiMSGBox.Show("مانده کارمزدسالهای آتی منفی می باشد ابتدا آن را تعیین تکلیف کنید سپس اقدام نمایید.");
                    return;
                }

            // The fee is dropped unless the feature is enabled and the box is ticked. From here
            // on, a non-zero value means fee rows will be added to the document.
            if (LoanManager.NahveyeDaryaftKarmozd <= 0)
                remainKarmozdValue = 0;
            if (chkKarmozdTasvieh.Checked == false)
                remainKarmozdValue = 0;

            // Two fixed-size buffers that ExistAccountsOfSalhayeAti fills by ref. Only the first
            // element of salhayeAtiOrg is used below, as the first of the two fee-offset accounts.
            long[] salhayeAtiOrg = new long[10];
            long[] salhayeAtiKasr = new long[10];
            if (remainKarmozdValue != 0)
            {
                // A non-empty result is an error message, and nothing is written.
                string result = CF.ExistAccountsOfSalhayeAti(ref salhayeAtiOrg, ref salhayeAtiKasr);
                if (result != "")
                {
                    common.FarsiMSGBox.Show(result);
                    return;
                }
            }
            //******* /\ ***** تسویه کارمزد سالهای آتی

            common.DBAccess db2 = common.commonFunction.getDB();
            // Text holds the deduction code and Value the AccountID, as LoadData stored them. The
            // installment item may be the blank entry with Value -1.
            ListItem capitalListItem = (ListItem)cmbParesahamCode.SelectedItem;
            ListItem debtorListItem = (ListItem)cmbGhestCode.SelectedItem;

            // Both the deposit-return path and the offset path use this manager to replace the
            // person's Form3 rows.
            Form3Manager F3_manager = new Form3Manager();
            // There are three cases. With no debt, the question offers to return the whole deposit
            // and the method ends. With a debt smaller than the deposit, a Yes queues the surplus
            // for return and then continues into the offset. When the debt equals the deposit, the
            // question is skipped and the offset proceeds directly.
            if (debtorValue == 0 || debtorValue < capitalValue)
            {
                string MSG = "آيا میخواهید مانده سپرده عضو به لیست برگشت سپرده اضافه شود؟";
                // Answering No ends the operation with the "no debt for offset" message, even when
                // some debt exists.
                if (common.FarsiMSGBox.Show(MSG, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                {
                    List<long> selectedKasrCodes = new List<long>();
                    selectedKasrCodes.Add(long.Parse(capitalListItem.Text.ToString()));
                    // Any open return request, per checkEsterdad, stops the operation before
                    // anything is inserted.
                    if (!checkEsterdad(selectedKasrCodes))
                    {
                        db2.DisConnect();
                        db2.Clear();
                        return;
                    }
                    // ID and OrderNumber for the new Esterdads row both come from DBAccess on that
                    // table.
                    db2.SetTableName("Esterdads");
                    long esterdadID = db2.GetProperValue("ID");
                    long orderNumber = db2.GetProperValue("OrderNumber");
                    string q = "";
                    // A heir row stores HeirId and leaves MemberID out. A member row stores
                    // MemberID and leaves HeirId out.
                    if (chkVoras.Checked)
                    {
                        // PaymentAmount is the surplus: deposit 5,000,000 minus debt 3,000,000
                        // queues 2,000,000, and with no debt the whole deposit is queued. The row
                        // is inserted as OrderComplate with PayDate 0.
                        q = "INSERT INTO [dbo].[Esterdads] ([ID],[ReqNum],[RequestDate],[EsterdadState],[OrderNumber],[PaymentAmount],[PayDate],[HeirId],[KasrCode])  VALUES("
            + esterdadID.ToString() + ",N''," + faDate1.GetDateLong().ToString() + "," + ((int)Esterdad_EsterdadState.OrderComplate).ToString() + "," + orderNumber.ToString() + "," + (capitalValue - debtorValue).ToString() + ",0," + CurrentHeir.HeirId.ToString() + "," + capitalListItem.Text.ToString() + ")";
                        db2.ExecuteSQL(q);
                    }
                    else
                    {
                        q = "INSERT INTO [dbo].[Esterdads] ([ID],[MemberID],[ReqNum],[RequestDate],[EsterdadState],[OrderNumber],[PaymentAmount],[PayDate],[KasrCode])  VALUES("
            + esterdadID.ToString() + "," + CurrentMember.MemberId.ToString() + ",N''," + faDate1.GetDateLong().ToString() + "," + ((int)Esterdad_EsterdadState.OrderComplate).ToString() + "," + orderNumber.ToString() + "," + (capitalValue - debtorValue).ToString() + ",0," + capitalListItem.Text.ToString() + ")";
                        db2.ExecuteSQL(q);
                    }
                    // Only the no-debt case finishes here. With a debt, the return row is already
                    // inserted and control continues to the offset confirmation below.
                    if (debtorValue == 0)
                    {
                        Int64 deductionsCodeAmount = 0;
                        if (chkVoras.Checked)
                        {
                            // Finds the share amount recorded for the selected deposit code. If no
                            // code matches, it stays 0.
                            for (int i = 0; i < CurrentHeir.DeductionsCode.Length; i++)
                            {
                                if (long.Parse(capitalListItem.Text.ToString()) == CurrentHeir.DeductionsCode[i].DeductionsCodeID)
                                {
                                    deductionsCodeAmount = CurrentHeir.DeductionsCode[i].ShredShareAmount;
                                    break;
                                }
                            }
                            // Existing Form3 rows for this heir and code are removed before the
                            // new one is created. Heirs are keyed by the parent's code plus
                            // HeirRow.
                            F3_manager.DeleteForm3(CurrentHeir.ParentPersonnelCode, CurrentHeir.HeirRow, long.Parse(capitalListItem.Text.ToString()), false);
                            // The radio choice decides the new row. Edit carries the share amount
                            // with the full deposit as both amounts. Delete carries zeros. Both
                            // use the current month and document ID 0.
                            if (rdoEditForm3.Checked)
                                F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                            long.Parse(capitalListItem.Text.ToString()),
                                                            Form3ActionType.Edit, deductionsCodeAmount, capitalValue, capitalValue, CurrentHeir.HeirRow, 0,
                                                            AppSetting.CurentMonth, Form3Operations.PickFromCapital, 0);
                            else if (rdoDeleteForm3.Checked)
                                F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                            long.Parse(capitalListItem.Text.ToString()),
                                                            Form3ActionType.Delete, 0, 0, 0, CurrentHeir.HeirRow, 0,
                                                            AppSetting.CurentMonth, Form3Operations.PickFromCapital, 0);
                        }
                        else
                        {
                            for (int i = 0; i < CurrentMember.DeductionsCode.Length; i++)
                            {
                                if (long.Parse(capitalListItem.Text.ToString()) == CurrentMember.DeductionsCode[i].DeductionsCodeID)
                                {
                                    deductionsCodeAmount = CurrentMember.DeductionsCode[i].ShredShareAmount;
                                    break;
                                }
                            }
                            // Members use their own PersonCode with -1 in place of a heir row.
                            F3_manager.DeleteForm3(CurrentMember.PersonCode, -1, long.Parse(capitalListItem.Text.ToString()), false);
                            if (rdoEditForm3.Checked)
                                F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                                            long.Parse(capitalListItem.Text.ToString()),
                                                            Form3ActionType.Edit, deductionsCodeAmount, capitalValue, capitalValue, -1, 0,
                                                            AppSetting.CurentMonth, Form3Operations.PickFromCapital, 0);
                            else if (rdoDeleteForm3.Checked)
                                F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                                            long.Parse(capitalListItem.Text.ToString()),
                                                            Form3ActionType.Delete, 0, 0, 0, -1, 0,
                                                            AppSetting.CurentMonth, Form3Operations.PickFromCapital, 0);
                        }

                        db2.DisConnect();
                        db2.Clear();
                        // The log stores the person's code and the heir box's ID, which belongs to
                        // no heir when in member mode.
                        common.EventsLogManager.SaveEvent(new common.EventsLogClass("پرسنل", " افزودن سپرده عضو  به لیست برگشت سپرده برای کد کسر  و مانده سپرده کد کسر " + capitalListItem.Text + " " + person.SelectedItem.Title,
                                  Convert.ToInt64(person.SelectedItem.Code), cmbVoras.SelectedItem.ID, common.EventLogOperation.Add));
                        common.FarsiMSGBox.Show("عملیات انجام شد");
                        this.winState = common.vars.NEXT_STATE;
                        // Reloading refreshes the balances and combos from the database after the
                        // write.
                        LoadData();
                        return;
                    }
                }
                else
                {
                    // This path also releases the connection opened for the operation.
                    common.FarsiMSGBox.Show("برای عملیات پایاپایی مبلغ بدهی موجود نمی باشد.");
                    db2.DisConnect();
                    db2.Clear();
                    return;
                }
            }

            // Everything from here writes data. A No only closes the connection.
            string MSG2 = "آيا از پایاپایی مطمئن هستيد؟";
            if (common.FarsiMSGBox.Show(MSG2, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
            {
                // The connection is reused for balance reads and deletes, so any leftover
                // condition is cleared first.
                db2.RemoveCondition();

                // For every fee account (IsGhest 2) with a non-zero balance, pending Form3 and
                // Form3Behind rows for that code are deleted before the document is built.
                if (chkVoras.Checked)
                {
                    AccountingEngin.BalanceManager balanceManager1 = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);

                    foreach (var accountItem in CurrentHeir.Accounts)
                        if (accountItem.IsGhest == 2)
                        {
                            AccountingEngin.AccountBalanceClass accountBalanceClass = null;
                            accountBalanceClass = balanceManager1.getAccountBalance(accountItem.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db2);
                            if (accountBalanceClass != null)
                                if ((accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain) != 0)
                                {
                                    // Heir rows are matched by the parent's personnel code and
                                    // HeirRow.
                                    db2.ExecuteSQL("delete from Form3 where PersonCode=" + CurrentHeir.ParentPersonnelCode.ToString() + " AND HeirRow = " + CurrentHeir.HeirRow.ToString() + " AND KasrCode= " + accountItem.KasrCode.ToString());
                                    db2.ExecuteSQL("delete from Form3Behind where PersonCode=" + CurrentHeir.ParentPersonnelCode.ToString() + " AND HeirRow = " + CurrentHeir.HeirRow.ToString() + " AND KasrCode= " + accountItem.KasrCode.ToString());
                                }
                        }
                }
                else
                {
                    AccountingEngin.BalanceManager balanceManager1 = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);

                    foreach (var accountItem in CurrentMember.Accounts)
                        if (accountItem.IsGhest == 2)
                        {
                            AccountingEngin.AccountBalanceClass accountBalanceClass = null;
                            accountBalanceClass = balanceManager1.getAccountBalance(accountItem.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db2);
                            if (accountBalanceClass != null)
                                if ((accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain) != 0)
                                {
                                    // Member rows are matched with HeirRow -1 or 0, so both forms
                                    // of "no heir" are cleared.
                                    db2.ExecuteSQL("delete from Form3 where PersonCode=" + CurrentMember.PersonCode.ToString() + " AND (HeirRow = -1 OR HeirRow = 0) AND KasrCode= " + accountItem.KasrCode.ToString());
                                    db2.ExecuteSQL("delete from Form3Behind where PersonCode=" + CurrentMember.PersonCode.ToString() + " AND (HeirRow = -1 OR HeirRow = 0) AND KasrCode= " + accountItem.KasrCode.ToString());
                                }
                        }
                }
                decimal debtorSum = 0;
                decimal moveableValue = 0;
                // The amount moved is the smaller of debt and deposit. For example, debt 3,000,000
                // and deposit 5,000,000 moves 3,000,000 and leaves 2,000,000 of deposit.
                if (debtorValue > capitalValue)
                    moveableValue = capitalValue;
                else
                    moveableValue = debtorValue;

                debtorSum = moveableValue;

                // A DocWorker builds and saves the document. Its connection is created here if it
                // has none, and it is kept open for the document-number lookup and the save.
                AccountingEngin.DocWorker worker = new AccountingEngin.DocWorker();
                if (worker.db == null)
                    worker.db = common.commonFunction.getDB();
                worker.db.KeepConnection = true;
                AccountingEngin.docClass doc = new AccountingEngin.docClass();

                doc.attachment = "ندارد";
                // Both totals start equal to the moved amount. Fee rows, if any, add the same
                // figure to both sides.
                doc.debtorSum = moveableValue;
                doc.creditorSum = moveableValue;
                // Starts at -1. The doc returned by SaveDoc replaces this object, and the later
                // Form3 rows read its docId.
                doc.docId = -1;
                // The document number is requested per loan center and fiscal year before saving.
                doc.docNo = worker.getProperDocNo(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId);
                doc.docType = AccountingEngin.AccountingVariables.DocType_PayapaCapitalAndLoan;
                doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
                doc.isFinalized = false;
                doc.isManual = false;
                doc.issueDate = faDate1.GetDateLong();
                doc.orgId = AppSetting.LoanCenterID;

                doc.signer1 = AccountingEngin.AccountingVariables.signer1;
                doc.signer2 = AccountingEngin.AccountingVariables.signer2;
                doc.signer3 = AccountingEngin.AccountingVariables.signer3;
                doc.signer4 = AccountingEngin.AccountingVariables.signer4;
                doc.signer5 = AccountingEngin.AccountingVariables.signer5;

                // The title is the standard offset title followed by the member's or heir's name.
                doc.title = AccountingEngin.AccountingVariables.DocTitle_PayapaCapitalAndLoan + " " + nameCompany;
                // The array starts with two slots: one for the deposit row at index 0 and one for
                // the installment row written last. Each fee row grows the array by one first, so
                // the final index always fits.
                doc.docRows = new AccountingEngin.docRowClass[2];

                int currentDocRowCount = 0;
                // The first row moves the amount out of the deposit account, identified by the
                // deposit item's Value, with the side flag set to true. The installment row at the
                // end uses false, so the two rows balance.
                doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, long.Parse(capitalListItem.Value.ToString()), true, moveableValue, doc.issueDate, currentDocRowCount + 1, null, "");

                // Fee settlement adds two rows on the fee-offset accounts, then one row for each
                // fee account with a non-zero balance.
                if (remainKarmozdValue != 0)
                {
                    if (remainKarmozdValue < 0)
                    {
                        // The totals grow by the absolute fee, so both sides stay equal.
                        doc.debtorSum += -remainKarmozdValue;
                        doc.creditorSum += -remainKarmozdValue;
                    }
                    else
                    {
                        doc.debtorSum += remainKarmozdValue;
                        doc.creditorSum += remainKarmozdValue;
                    }
                    AccountingEngin.BalanceManager balanceManager1 = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                    decimal accountRemain = 0;
                    long c1 = 0;
                    long c2 = 0;
                    currentDocRowCount += 1;
                    // The fee is split across two accounts. c1 is half, rounded down by integer
                    // division, and c2 is the rest. For example, 1,000,001 gives 500,000 on
                    // salhayeAtiOrg[0] and 500,001 on salhayeAtiOrg[1].
                    Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                    if (remainKarmozdValue > 0)
                    {
                        // This row gets c1. The next row recomputes the same split and takes c2,
                        // so the two rows together equal the fee.
                        c1 = remainKarmozdValue / 2;
                        c2 = remainKarmozdValue - c1;
                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, salhayeAtiOrg[0], true, c1, doc.issueDate, currentDocRowCount + 1, null, "");
                    }
                    else
                    {
                        c1 = (-remainKarmozdValue) / 2;
                        c2 = -remainKarmozdValue - c1;
                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, salhayeAtiOrg[0], false, c1, doc.issueDate, currentDocRowCount + 1, null, "");
                    }
                    // Second fee-offset row, on salhayeAtiOrg[1], with the larger half c2.
                    currentDocRowCount += 1;
                    Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                    if (remainKarmozdValue > 0)
                    {
                        c1 = remainKarmozdValue / 2;
                        c2 = remainKarmozdValue - c1;
                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, salhayeAtiOrg[1], true, c2, doc.issueDate, currentDocRowCount + 1, null, "");
                    }
                    else
                    {
                        c1 = (-remainKarmozdValue) / 2;
                        c2 = -remainKarmozdValue - c1;
                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, salhayeAtiOrg[1], false, c2, doc.issueDate, currentDocRowCount + 1, null, "");
                    }

                    // Each fee account is cleared on the side opposite its balance. A debit
                    // balance of 400,000 gets a 400,000 row with flag false, and a credit balance
                    // gets a row with flag true.
                    if (chkVoras.Checked)
                    {
                        foreach (var accountItem in CurrentHeir.Accounts)
                            if (accountItem.IsGhest == 2)
                            {
                                AccountingEngin.AccountBalanceClass accountBalanceClass = null;
                                accountBalanceClass = balanceManager1.getAccountBalance(accountItem.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db2);
                                if (accountBalanceClass != null && (accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain) != 0)
                                {
                                    accountRemain = accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain;
                                    // The array is resized before the index moves, so the slot for
                                    // the final installment row is still free.
                                    Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                                    currentDocRowCount += 1;
                                    if (accountRemain > 0)
                                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, accountItem.AccountID, false,
                                            accountRemain, doc.issueDate, currentDocRowCount + 1, null, "");
                                    else if (accountRemain < 0)
                                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, accountItem.AccountID, true,
                                            -accountRemain, doc.issueDate, currentDocRowCount + 1, null, "");
                                }
                            }
                    }
                    else
                    {
                        foreach (var accountItem in CurrentMember.Accounts)
                            if (accountItem.IsGhest == 2)
                            {
                                AccountingEngin.AccountBalanceClass accountBalanceClass = null;
                                accountBalanceClass = balanceManager1.getAccountBalance(accountItem.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db2);
                                if (accountBalanceClass != null && (accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain) != 0)
                                {
                                    accountRemain = accountBalanceClass.debtorRemain - accountBalanceClass.creditorRemain;
                                    Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                                    currentDocRowCount += 1;
                                    if (accountRemain > 0)
                                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, accountItem.AccountID, false,
                                            accountRemain, doc.issueDate, currentDocRowCount + 1, null, "");
                                    else if (accountRemain < 0)
                                        doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, accountItem.AccountID, true,
                                            -accountRemain, doc.issueDate, currentDocRowCount + 1, null, "");
                                }
                            }
                    }
                }

                // The last row credits the installment account, identified by the installment
                // item's Value, with the same moved amount as the deposit row.
                currentDocRowCount += 1;
                doc.docRows[currentDocRowCount] = worker.createDocRow(AppSetting.LoanCenterID, long.Parse(debtorListItem.Value.ToString()), false, moveableValue, doc.issueDate, currentDocRowCount + 1, null, "");
                // The saved document comes back with its docId, which every Form3 row below
                // records.
                doc = worker.SaveDoc(doc);
                if (worker.db != null)
                {
                    worker.db.Clear();
                    worker.db.DisConnect();
                }

                AccountingEngin.BalanceManager balanceManager2 = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);

                AccountingEngin.AccountBalanceClass abc = null;

                // These totals feed the Form3 rows. They hold the deposit code's share amount, the
                // installment sum for loans whose installment account still has debt, and the
                // payment amounts of loans with a remaining balance.
                long ccdeductionsCodeAmount = 0;
                long ghestDetuctionsCodeAmount = 0;
                long remainGhestForF3 = 0;
                if (chkVoras.Checked)
                {
                    for (int i = 0; i < CurrentHeir.DeductionsCode.Length; i++)
                    {
                        if (long.Parse(capitalListItem.Text.ToString()) == CurrentHeir.DeductionsCode[i].DeductionsCodeID)
                        {
                            ccdeductionsCodeAmount = CurrentHeir.DeductionsCode[i].ShredShareAmount;
                            break;
                        }
                    }

                    // The heir's loan list may be null, in which case both installment figures
                    // stay 0.
                    if (CurrentHeir.loans != null)
                        for (int i = 0; i < CurrentHeir.loans.Length; i++)
                        {
                            if (long.Parse(debtorListItem.Text.ToString()) == CurrentHeir.loans[i].GhestCode)
                            {
                                for (int j = 0; j < CurrentHeir.Accounts.Length; j++)
                                {
                                    if (long.Parse(debtorListItem.Text.ToString() ) == CurrentHeir.Accounts[j].KasrCode)
                                    {
                                        // For each loan on the chosen installment code, its
                                        // GhestAmount is added once per matching account whose
                                        // balance is still in debit, read with the false flag.
                                        abc = balanceManager2.getAccountBalance(CurrentHeir.Accounts[j].AccountID, AccountingEngin.AccountingVariables.FiscalYearId, false, db2);
                                        if (abc.debtorRemain - abc.creditorRemain > 0)
                                            ghestDetuctionsCodeAmount += CurrentHeir.loans[i].GhestAmount;
                                    }
                                }
                                // A loan still counts toward remainGhestForF3 with its full
                                // PaymentAmount while its RemainAmount is positive.
                                if (CurrentHeir.loans[i].RemainAmount > 0)
                                    remainGhestForF3 += CurrentHeir.loans[i].PaymentAmount;
                            }
                        }

                    // Form3 rows for both the deposit code and the installment code are removed
                    // before new ones are written.
                    F3_manager.DeleteForm3(CurrentHeir.ParentPersonnelCode, CurrentHeir.HeirRow, long.Parse(capitalListItem.Text.ToString()), false);
                    F3_manager.DeleteForm3(CurrentHeir.ParentPersonnelCode, CurrentHeir.HeirRow, long.Parse(debtorListItem.Text.ToString()), false);
                    // When the debt exceeds the deposit, the deposit row is rewritten with zero
                    // amounts or deleted. The installment row is kept with the new remaining debt,
                    // debt minus deposit.
                    if (debtorValue > capitalValue)
                    {
                        if (rdoEditForm3.Checked)
                            F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                        long.Parse(capitalListItem.Text.ToString()),
                                                        Form3ActionType.Edit,
                                                        ccdeductionsCodeAmount,
                                                        0, 0, CurrentHeir.HeirRow, 0,
                                                        AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);
                        else if (rdoDeleteForm3.Checked)
                            F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                        long.Parse(capitalListItem.Text.ToString()),
                                                        Form3ActionType.Delete, 0, 0, 0, CurrentHeir.HeirRow, 0,
                                                        AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);

                        // For heirs, the installment row is written only when some loan on that
                        // code still has a positive installment sum.
                        if (ghestDetuctionsCodeAmount > 0)
                            F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                            long.Parse(debtorListItem.Text.ToString()),
                                                            Form3ActionType.Edit,
                                                            ghestDetuctionsCodeAmount,
                                                            remainGhestForF3,
                                                            debtorValue - capitalValue,
                                                            CurrentHeir.HeirRow, 0,
                                                            AppSetting.CurentMonth, Form3Operations.ChangeGhest, doc.docId);
                    }
                    else
                    {
                        // The deposit covered the debt. The deposit row keeps the original deposit
                        // and the leftover (5,000,000 − 3,000,000 = 2,000,000), or is deleted. The
                        // installment row is always deleted with the RemoveMemberShip operation.
                        if (rdoEditForm3.Checked)
                            F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                        long.Parse(capitalListItem.Text.ToString()),
                                                        Form3ActionType.Edit,
                                                        ccdeductionsCodeAmount,
                                                        capitalValue, capitalValue - debtorValue, CurrentHeir.HeirRow, 0,
                                                        AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);
                        else if (rdoDeleteForm3.Checked)
                            F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                        long.Parse(capitalListItem.Text.ToString()),
                                                        Form3ActionType.Delete, 0, 0, 0, CurrentHeir.HeirRow, 0,
                                                        AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);

                        // The installment code is always removed from Form3 in this case,
                        // whichever radio is chosen.
                        F3_manager.CreateNewRow(CurrentHeir.ParentPersonnelCode,
                                                        long.Parse(debtorListItem.Text.ToString()),
                                                        Form3ActionType.Delete, 0, 0, 0, CurrentHeir.HeirRow, 0,
                                                        AppSetting.CurentMonth, Form3Operations.RemoveMemberShip, doc.docId);
                    }
                }
                else
                {
                    for (int i = 0; i < CurrentMember.DeductionsCode.Length; i++)
                    {
                        if (long.Parse(capitalListItem.Text.ToString()) == CurrentMember.DeductionsCode[i].DeductionsCodeID)
                        {
                            ccdeductionsCodeAmount = CurrentMember.DeductionsCode[i].ShredShareAmount;
                            break;
                        }
                    }

                    // Unlike the heir branch, the member's loan list is read without a null check.
                    for (int i = 0; i < CurrentMember.loans.Length; i++)
                    {
                        if (long.Parse(debtorListItem.Text.ToString()) == CurrentMember.loans[i].GhestCode)
                        {
                            for (int j = 0; j < CurrentMember.Accounts.Length; j++)
                            {
                                if (long.Parse(debtorListItem.Text.ToString()) == CurrentMember.Accounts[j].KasrCode)
                                {
                                    abc = balanceManager2.getAccountBalance(CurrentMember.Accounts[j].AccountID, AccountingEngin.AccountingVariables.FiscalYearId, false, db2);
                                    if (abc.debtorRemain - abc.creditorRemain > 0)
                                        ghestDetuctionsCodeAmount += CurrentMember.loans[i].GhestAmount;
                                }
                            }
                            if (CurrentMember.loans[i].RemainAmount > 0)
                                remainGhestForF3 += CurrentMember.loans[i].PaymentAmount;
                        }
                    }

                    // Member rows use -1 as the heir row, for both the deposit and installment
                    // codes.
                    F3_manager.DeleteForm3(CurrentMember.PersonCode, -1, long.Parse(capitalListItem.Text.ToString()), false);
                    F3_manager.DeleteForm3(CurrentMember.PersonCode, -1, long.Parse(debtorListItem.Text.ToString()), false);
                    if (debtorValue > capitalValue)
                    {
                        if (rdoEditForm3.Checked)
                            F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                            long.Parse(capitalListItem.Text.ToString()),
                                            Form3ActionType.Edit,
                                            ccdeductionsCodeAmount,
                                            0, 0, -1, 0,
                                            AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);
                        else if (rdoDeleteForm3.Checked)
                            F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                                        long.Parse(capitalListItem.Text.ToString()),
                                                        Form3ActionType.Delete, 0, 0, 0, -1, 0,
                                                        AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);

                        // For members, the installment Edit row is written unconditionally, even
                        // when ghestDetuctionsCodeAmount is 0.
                        F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                        long.Parse(debtorListItem.Text.ToString()),
                                        Form3ActionType.Edit,
                                        ghestDetuctionsCodeAmount,
                                        remainGhestForF3,
                                        debtorValue - capitalValue,
                                        -1, 0,
                                        AppSetting.CurentMonth, Form3Operations.ChangeGhest, doc.docId);
                    }
                    else
                    {
                        if (rdoEditForm3.Checked)
                            F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                            long.Parse(capitalListItem.Text.ToString()),
                                            Form3ActionType.Edit,
                                            ccdeductionsCodeAmount,
                                            capitalValue, capitalValue - debtorValue, -1, 0,
                                            AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);
                        else if (rdoDeleteForm3.Checked)
                            F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                                        long.Parse(capitalListItem.Text.ToString()),
                                                        Form3ActionType.Delete, 0, 0, 0, -1, 0,
                                                        AppSetting.CurentMonth, Form3Operations.PickFromCapital, doc.docId);

                        F3_manager.CreateNewRow(CurrentMember.PersonCode,
                                        long.Parse(debtorListItem.Text.ToString()),
                                        Form3ActionType.Delete, 0, 0, 0, -1, 0,
                                        AppSetting.CurentMonth, Form3Operations.RemoveMemberShip, doc.docId);
                    }
                }
                db2.Clear();
                db2.DisConnect();
                // The log records both codes and the person's title, with the heir box's ID as the
                // second key.
                common.EventsLogManager.SaveEvent(new common.EventsLogClass("پرسنل", "پایاپایی مانده بدهی کد کسر " + debtorListItem.Text + " و مانده سپرده کد کسر " + capitalListItem.Text + " " + person.SelectedItem.Title, Convert.ToInt64(person.SelectedItem.Code), cmbVoras.SelectedItem.ID, common.EventLogOperation.Add));

                string MSG = "عملیات پایاپایی با موفقیت انجام گرديد\n";
                MSG += "سند با شماره " + doc.docNo.ToString() + " ایجاد شد.";
                common.FarsiMSGBox.Show(MSG);
                // NEXT_STATE is set and the form reloads, so the balances show the posted
                // document.
                this.winState = common.vars.NEXT_STATE;
                LoadData();
            }
            else
            {
                // Declining the offset only releases the connection. Any Esterdads row inserted
                // above stays in place.
                db2.DisConnect();
                db2.Clear();
            }
        }


        /// <summary>
        /// Returns false, after a message, if any return request is still in an open state. The
        /// first query covers all persons, filtered on KasrCode being null. The loop then checks
        /// each given deduction code for the current member or heir. Every connection path ends
        /// disconnected.
        /// </summary>
        private bool checkEsterdad(List<long> kasrCodes)
        {
            // Each state is tested as a bit: EsterdadState & flag = flag. A request carrying any
            // one of OrderComplate, InProgress, Arrested or ArrestCanceled therefore matches.
            string WHERECLAUSE = @" WHERE  ((EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + ") )  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid and KasrCode is null ";
            string WHERECLAUSE_H = @" WHERE  ((EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + ") )  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID and KasrCode is null ";

            // Member and heir requests are combined with UNION, so the distinct rows of both sides
            // are checked in a single query.
            string q = SelectSQL + WHERECLAUSE + " Union " + SelectSQLHier + WHERECLAUSE_H;
            common.DBAccess db3 = common.commonFunction.getDB("Esterdads");
            db3.SelectSql = q;
            DataSet ds = db3.GetDataSet();
            // Any row blocks the operation until its return status is settled elsewhere.
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                common.FarsiMSGBox.Show("ابتدا بایستی وضعیت برگشت سپرده را از منوی مربوطه مشخص کنید سپس اقدام نمایید.");
                db3.Clear();
                db3.DisConnect();

                return false;
            }
            db3.RemoveCondition();
            // The per-code check uses the current heir or member, matching the mode used by
            // btnOK_Click. It looks only at requests with no document yet, docid being null.
            if (chkVoras.Checked)
            {
                foreach (long kasrCode in kasrCodes)
                {
                    db3.RemoveCondition();
                    // The heir filter adds the HeirId and the deduction code to the same state
                    // test.
                    WHERECLAUSE_H = @" WHERE  ((EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + ") )  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID and EsterdadRequestList.docid is null and EsterdadRequestList.HeirId=" + CurrentHeir.HeirId.ToString() + @" and EsterdadRequestList.KasrCode=" + kasrCode.ToString();
                    q = SelectSQLHier + WHERECLAUSE_H;
                    db3.SelectSql = q;
                    DataSet ds2 = db3.GetDataSet();

                    // A matching request for this person and code stops the operation.
                    if (!common.commonFunction.isDataSetEmpty(ds2))
                    {
                        common.FarsiMSGBox.Show("در منوی برگشت سرمایه برای این عضو ردیف وجود دارد.\nابتدا وضعیت آن را مشخص کرده سپس اقدام نمایید.");
                        db3.DisConnect();
                        db3.Clear();
                        return false;
                    }
                }
            }
            else
            {
                foreach (long kasrCode in kasrCodes)
                {
                    db3.RemoveCondition();
                    WHERECLAUSE = @" WHERE  ((EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.OrderComplate) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.InProgress) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.Arrested) + ") OR(EsterdadState&" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + "=" + Convert.ToString((Int64)Esterdad_EsterdadState.ArrestCanceled) + ") )  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid and EsterdadRequestList.docid is null and EsterdadRequestList.KasrCode=" + kasrCode.ToString() + @" and EsterdadRequestList.MemberID=" + CurrentMember.MemberId.ToString();
                    q = SelectSQL + WHERECLAUSE;
                    db3.SelectSql = q;
                    DataSet ds2 = db3.GetDataSet();

                    if (!common.commonFunction.isDataSetEmpty(ds2))
                    {
                        common.FarsiMSGBox.Show("در منوی برگشت سرمایه برای این عضو ردیف وجود دارد.\nابتدا وضعیت آن را مشخص کرده سپس اقدام نمایید.");
                        db3.Clear();
                        db3.DisConnect();
                        return false;
                    }
                }
            }
            // All codes passed the check, so the connection is released and the caller may insert.
            db3.Clear();
            db3.DisConnect();
            return true;
        }

        /// <summary>
        /// Reformats the fee total. btnOK_Click later restores its sign by checking for '-' in this
        /// text.
        /// </summary>
        private void txtRemainKarmozd_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurencyWithSign(this.txtRemainKarmozd);
        }
    }
}
