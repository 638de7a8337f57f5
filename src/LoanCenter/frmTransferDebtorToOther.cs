/*
 * Moves outstanding loan balances, and optionally a remaining fee balance, from one debtor to
 * another person who agrees to pay them. The debtor is a fund member or one of a person's heirs,
 * and so is the new obligor. Choosing the debtor runs LoadData, which fills the grid with the
 * debtor's loans plus a trailing total row, sums the deposit and fee balances, and may preselect
 * the first guarantor as obligor; choosing the obligor runs LoadGhestCodes to offer deduction
 * codes for the obligor's region. On confirmation btnOk_Click validates through IsDataEntryValid,
 * creates missing member, heir or account records, posts one balanced accounting document, reduces
 * the source loans and rewrites their Form3 rows, then SaveNewVams creates the obligor's loans and
 * Form3 rows tied to that document. The shared flags IsFirstTime and isFirstTime2 silence the
 * grid's value-changed handler and LoadData while code, not the user, is changing values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using common;
using ReaportGenerator;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using Janus.Windows.GridEX;
using Stimulsoft.Report;
using MessageBox = common.FarsiMSGBox;

namespace LoanCenter
{
    public partial class frmTransferDebtorToOther : DockContent
    {
        /// <summary>
        /// Source debtor when the heir checkbox chkVoras is off; LoadData loads it with
        /// LoanManager.GetMember, and btnOk_Click reads its accounts, names, person code and region
        /// from it.
        /// </summary>
        Common.MemberClass CurrentMember = null;
        /// <summary>
        /// Source debtor when chkVoras is on, loaded by LoanManager.GetHeir from the parent
        /// personnel code and the heir row chosen in cmbVoras.
        /// </summary>
        Common.HeirClass CurrentHeir=null;
        /// <summary>
        /// While true, dgv1_CellValueChanged returns at once. It starts true so the first grid fill
        /// cannot trigger the handler, LoadData clears it at the end, and the handler sets it
        /// around its own cell writes so those writes do not re-enter it.
        /// </summary>
        bool IsFirstTime = true;
        /// <summary>
        /// While true, LoadData returns without doing anything. The constructor clears it before
        /// the combos are filled, and the debtor-side handlers raise it around resets so
        /// intermediate selection changes do not reload the grid.
        /// </summary>
        bool isFirstTime2 = true;
        /// <summary>
        /// Obligor when chkVoras2 is off: a member from GetMember or, failing that, a non-member
        /// person from GetNotMembersPersons. A null Accounts on it is what makes btnOk_Click insert
        /// a Member row.
        /// </summary>
        Common.MemberClass OtherPerson = null;
        /// <summary>
        /// Obligor when chkVoras2 is on, set in cmbVoras2_ItemSelected; a null Accounts on it makes
        /// btnOk_Click call CreateHeir.
        /// </summary>
        Common.HeirClass OtherHeir = null;
        /// <summary>
        /// Set by btnOk_Click when it had to create the obligor's member or heir record;
        /// SaveNewVams then writes a fresh Form3 row instead of merging with an existing one.
        /// </summary>
        bool IsNewMwmber = false;
        /// <summary>
        /// personCode may be null or blank, in which case no debtor is preselected.
        /// </summary>
        public frmTransferDebtorToOther(string personCode)
        {
            InitializeComponent();

            // Defaults the transfer date to today; IsDataEntryValid later requires it to lie in
            // the open fiscal year and after the last electronic ledger date.
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
            // Lowered before the combos are filled so that later selections, including the
            // preselected personCode below, are able to reach LoadData.
            isFirstTime2 = false;
            //----------------
            FillPersonCombo();
            FillPersonCombo2();
            if (personCode != null)
                if (!personCode.Trim().Equals(""))
                {
                    // Only the search box value is set here; the grid is filled when
                    // person_ItemSelected runs LoadData.
                    person.SelectedCode = personCode;
                }
            //---------------
           
        }
        /// <summary>
        /// Fills the debtor search box. The search setting depends on the heir checkbox, so this
        /// must run again whenever chkVoras changes, as chkVoras_CheckedChanged does.
        /// </summary>
        void FillPersonCombo()
        {
            SearchFormItems p = Common.CF.GetMemberSearchSetting();
           
            // In heir mode the list holds persons that have heirs; otherwise the member search is
            // narrowed by baseCondition to personnel codes present in the Member table, so a
            // non-heir debtor must be a fund member.
            if (chkVoras.Checked)
            {
                p = Common.CF.GetAllPersonsHasHeirSearchSetting();
            }
            else  p.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";

            person.FillFromDb(commonFunction.getDB(), p);
        }
        /// <summary>
        /// Refills the debtor's heir list from the Heir table for the selected person. Items use
        /// HeirRow as their numeric ID, which LoadData passes to GetHeir, and show "[relation]first
        /// last".
        /// </summary>
        void ShowVoras()
        {
            // The box is cleared even when heir mode is off, so heirs of a previous person never
            // linger after a mode switch.
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;
            if (!chkVoras.Checked) return;

            DBAccess db = commonFunction.getDB("Heir");
            // Relies on person.SelectedItem being set; person_ItemSelected only calls this after a
            // pick.
            string cond = "(ParentPersonnelCode=N'" + person.SelectedItem.Code + "')";
            db.SetCondition(cond);
            DataSet ds = db.GetDataSet();
            db.Clear();
            // With no heirs the box stays empty with value -1, so LoadData stops at its heir
            // check.
            if (commonFunction.isDataSetEmpty(ds)) return;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                cmbVoras.AddItem(Convert.ToInt32(dr["HeirRow"].ToString()), "[" + dr["Relation"].ToString() + "]" + dr["FirstName"].ToString() + " " + dr["LastName"].ToString(), dr["HeirRow"].ToString());
            }

            // A person with exactly one heir gets that heir selected without user action.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }

         
        }
        /// <summary>
        /// Fills the obligor search box with all persons, or only persons that have heirs when
        /// chkVoras2 is on. There is no Member restriction here because btnOk_Click can create a
        /// Member row for a non-member obligor.
        /// </summary>
        void FillPersonCombo2()
        {
            SearchFormItems p = Common.CF.GetAllPersonsSearchSetting();

            if (chkVoras2.Checked)
            { 
                p = Common.CF.GetAllPersonsHasHeirSearchSetting();
            }

            DebtorPerson.FillFromDb(commonFunction.getDB(), p);
        }

        /// <summary>
        /// Refills the obligor's heir list the same way ShowVoras does for the debtor; the HeirRow
        /// IDs stored here are what cmbVoras2_ItemSelected passes to GetHeir.
        /// </summary>
        void ShowVoras2()
        {
            cmbVoras2.Clear();
            cmbVoras2.SelectedValue = -1;
            if (!chkVoras2.Checked) return;

            DBAccess db = commonFunction.getDB("Heir");
            string cond = "(ParentPersonnelCode=N'" + DebtorPerson.SelectedItem.Code + "')";
            db.SetCondition(cond);
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                cmbVoras2.AddItem(Convert.ToInt32(dr["HeirRow"].ToString()), "[" + dr["Relation"].ToString() + "]" + dr["FirstName"].ToString() + " " + dr["LastName"].ToString(), dr["HeirRow"].ToString());
            }

            // A single heir is selected automatically, mirroring the debtor side.
            if (cmbVoras2.Items.Rows.Count == 1)
            {
                cmbVoras2.SelectedValue = Convert.ToInt64(cmbVoras2.Items.Rows[0]["ID"].ToString());
            }

          
        }
        /// <summary>
        /// Rebuilds everything derived from the debtor: fee deduction codes, fee balance, deposit
        /// total and the loan grid. It needs a debtor and, in heir mode, a selected heir; without
        /// them it stops early and the grid keeps its previous rows. The grid gets one row per loan
        /// in state Payed followed by a gray total row, and every later routine treats the last row
        /// as that total and skips it.
        /// </summary>
        void LoadData()
        {
            if (isFirstTime2) return;
            CurrentMember = null;
            CurrentHeir = null;
            // CurrentMember and CurrentHeir are cleared before this check, so a missing debtor
            // leaves both null and IsDataEntryValid then stops at its person check.
            if (person.SelectedItem.ID <= 0) return;

            Common.LoanManager LM = new Common.LoanManager();
            int vorasid = 0;
            Common.LoanClass[] LoanItems = null;
            // Re-enabled on every load and disabled below only when the debtor has no accounts at
            // all.
            btnOK.Enabled = true;
            // Fee fields are reset first; the amounts are filled again only through the fee code
            // selection handler.
            cmbkarmozdKasrCodeSource.Items.Clear();
            cmbkarmozdKasrCodeSource.Text = "";
            numkarmozdSourceAmount.Value = 0;
            numkarmozdDestinationAmount.Value = 0;
            if (chkVoras.Checked)
            {
                // Heir mode cannot proceed without a chosen heir.
                if (cmbVoras.SelectedItem.ID <= 0) return;
                vorasid = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = LM.GetHeir(Convert.ToInt64(person.SelectedItem.Code), vorasid);
                LoanItems = CurrentHeir.loans;
                // With no accounts the OK button is disabled, but the grid is still filled from
                // the heir's loans so they can be seen.
                if (CurrentHeir.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    MessageBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                }
                else
                {
                    foreach (Common.HeirAccountsClass account in CurrentHeir.Accounts)
                    {
                        if (account.IsGhest == 2)//کسر کارمزد
                        {
                            // Text holds the deduction code and Value the account ID;
                            // cmbkarmozdKasrCodeSource_SelectedIndexChanged parses Value to fetch
                            // the fee balance, and btnOk_Click uses it as the fee credit account.
                            ListItem lt = new ListItem();
                            lt.Text = account.KasrCode.ToString();
                            lt.Value = account.AccountID.ToString();
                            cmbkarmozdKasrCodeSource.Items.Add(lt);
                        }
                    }
                    // Selecting index 0 raises SelectedIndexChanged, which loads
                    // numkarmozdSourceAmount from the account balance and copies it into the
                    // destination amount.
                    if (cmbkarmozdKasrCodeSource.Items.Count == 1) cmbkarmozdKasrCodeSource.SelectedIndex = 0;
                }
            }
            else
            {
                CurrentMember = LM.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                LoanItems = CurrentMember.loans;
                // Same check for a member: no accounts means no fund membership, so saving is
                // blocked.
                if (CurrentMember.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    MessageBox.Show("فرد انتخاب شده عضو صندوق نمي باشد");
                }
                else
                {
                    foreach (Common.MemberAccountsClass account in CurrentMember.Accounts)
                    {
                        if (account.IsGhest == 2)//کسر کارمزد
                        {
                            ListItem lt = new ListItem();
                            lt.Text = account.KasrCode.ToString();
                            lt.Value = account.AccountID.ToString();
                            cmbkarmozdKasrCodeSource.Items.Add(lt);
                        }
                    }
                    if (cmbkarmozdKasrCodeSource.Items.Count == 1) cmbkarmozdKasrCodeSource.SelectedIndex = 0;
                }
            }
            // Starts the transferable fee equal to the whole remaining fee; when no code was
            // auto-selected both stay at the 0 set above.
            numkarmozdDestinationAmount.Value = numkarmozdSourceAmount.Value;
            //------
            AccountingEngin.BalanceManager accRep = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            // Deposit total: the creditor remains of every account with IsGhest 0 in the current
            // fiscal year are summed and shown truncated to long. Two such accounts with 4,000,000
            // and 1,500,000 show 5,500,000; a debtor without accounts shows 0.
            DBAccess db = commonFunction.getDB();
            AccountingEngin.AccountBalanceClass ab;
            decimal cap = 0;
            if (chkVoras.Checked)
            {
                foreach (Common.HeirAccountsClass account in CurrentHeir.Accounts)
                {
                    if (account.IsGhest == 0)
                    {
                        ab = accRep.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (ab != null) cap += ab.creditorRemain;
                    }
                }
            }
            else
            {
                foreach (Common.MemberAccountsClass account in CurrentMember.Accounts)
                {
                    if (account.IsGhest == 0)
                    {
                        ab = accRep.getAccountBalance(account.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                        if (ab != null) cap += ab.creditorRemain;
                    }
                }
            }
            db.Clear();
            txtCurrentCapital.Value = (long)cap;
            //-------
            dgv1.Rows.Clear();
            // A null loan list leaves the grid empty, which IsDataEntryValid reports as the person
            // having no debt.
            if (LoanItems != null)
            {
                DataGridViewRow dr;
                long allRemain = 0;
                bool isHostFilled = false;
                foreach (Common.LoanClass Loan in LoanItems)
                {
                    // Only loans in state Payed are listed; every other state is skipped.
                    if (Loan.state != Common.LoanState.Payed)
                        continue;
             
                    // A freshly added row is the last row while its cells are written, so
                    // dgv1_CellValueChanged ignores these writes even when IsFirstTime is already
                    // false from an earlier load.
                    dgv1.Rows.Add();
                    dr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dr.Cells[VamId.Name].Value = Loan.ID.ToString();
                    // One-based display number taken from the row's position.
                    dr.Cells[rowIndex.Name].Value = Convert.ToString(dr.Index + 1);
                    // Amounts are stored as currency text; every later reader strips separators
                    // with removeNonNumericChar before converting.
                    dr.Cells[amount.Name].Value = commonFunction.changeToCurencyText(Loan.PaymentAmount.ToString());
                    dr.Cells[remain.Name].Value = commonFunction.changeToCurencyText(Loan.RemainAmount.ToString());
                    dr.Cells[GhestCode.Name].Value = Loan.GhestCode.ToString();

                    // The pay amount starts at 0 and the pink background marks it as the cell the
                    // user edits.
                    dr.Cells[payAmount.Name].Value = 0;

                    dr.Cells[payAmount.Name].Style.BackColor = Color.LightPink;
                    dr.Cells[ghestAmount.Name].Value = commonFunction.changeToCurencyText(Loan.GhestAmount.ToString());
                    dr.Cells[vamNo.Name].Value = Loan.OrderNumber.ToString();
                    dr.Cells[DocID.Name].Value = Loan.DocId.ToString();
                    // The raw flag kept in a hidden column is compared as the strings "1" or "0"
                    // by IsDataEntryValid, SaveNewVams and btnOk_Click; the visible column shows a
                    // yes or no title.
                    dr.Cells[KarmozdWayBankMarkazi.Name].Value = Loan.KarmozdWayBankMarkazi.ToString();
                    if (Loan.KarmozdWayBankMarkazi == 1)
                        dr.Cells[KarmozdWayBankMarkaziTitle.Name].Value = "بلی";
                    else dr.Cells[KarmozdWayBankMarkaziTitle.Name].Value = "خیر";
                    
                    allRemain += Loan.RemainAmount;
                    // Every listed loan starts checked; CalculateAmounts sums only checked rows
                    // and casts this value to bool.
                    dr.Cells[IsChecked.Name].Value = true;
                    // Only the first loan with a non-empty guarantor list is used, and its first
                    // guarantor becomes the preselected obligor; later loans do not change it.
                    if (!isHostFilled)//متعهد پرداخت بدهی باید از ضامنین گرفته شود
                    {
                        if (Loan.zamenHa != null)
                        {
                            if (Loan.zamenHa.Length > 0)
                            {
                                isHostFilled = true;
                                DebtorPerson.SelectedValue = Loan.zamenHa[0].PersonCode;
                            }
                        }
                    }
                }
                //--------
                dgv1.Rows.Add();
                // The total row is appended even when no loan qualified, so the grid then has one
                // row and its zero pay total makes IsDataEntryValid reject the save.
                dr = dgv1.Rows[dgv1.Rows.Count - 1];
                dr.Cells[rowIndex.Name].Value = "";
                dr.Cells[amount.Name].Value = "جمع کل : ";
                dr.Cells[amount.Name].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dr.Cells[remain.Name].Value = commonFunction.changeToCurencyText(allRemain.ToString());
                // This allRemain value in the pay total is overwritten by CalculateAmounts below,
                // which sums the entered pay amounts, all 0 right after a load.
                dr.Cells[payAmount.Name].Value = commonFunction.changeToCurencyText(allRemain.ToString());
                dr.Cells[GhestCode.Name].Value = "";
                dr.DefaultCellStyle.BackColor = Color.LightGray;
                // The total row's checkbox and pay cell are locked so only loan rows can be
                // edited.
                dr.Cells[IsChecked.Name].ReadOnly = true;
                dr.Cells[payAmount.Name].ReadOnly = true;
            }
            CalculateAmounts();
            //----

            IsFirstTime = false;
        }
        /// <summary>
        /// Recomputes the total row from the loan rows. Unchecked rows are skipped, and so is any
        /// row whose pay text has no digits. Pay and installment amounts are summed separately and
        /// written back as currency text. Because a pay of 0 still contains a digit, every checked
        /// row's installment counts. Rows paying 1,000,000 and 500,000 with installments 200,000
        /// and 100,000 give totals 1,500,000 and 300,000.
        /// </summary>
        void CalculateAmounts()
        {
            if (dgv1.Rows.Count > 0)
            {
                long allPay = 0;
                long allGhest = 0;
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    // The last row is the total itself and must not be added into its own sum.
                    if (dr.Index == dgv1.Rows.Count - 1)
                        continue;
                    if ((bool)dr.Cells[IsChecked.Name].Value == false)
                        continue;
                    if (commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString()) != "")
                    {
                        allPay += Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString()));
                        allGhest += Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[ghestAmount.Name].Value.ToString()));
                    }
                }
                // Writing to the last row does not re-enter dgv1_CellValueChanged, which ignores
                // the total row.
                dgv1.Rows[dgv1.Rows.Count - 1].Cells[payAmount.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(allPay));
                dgv1.Rows[dgv1.Rows.Count - 1].Cells[ghestAmount.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(allGhest));
            }
        }
        /// <summary>
        /// Rebuilds the obligor's salary deduction codes and fee deduction codes for the obligor's
        /// region and resets the transferable fee. With no obligor loaded it returns leaving both
        /// combos empty.
        /// </summary>
        void LoadGhestCodes()
        {
            cmbKasrCode.Items.Clear();
            cmbKasrCode.Text = "";
            cmbkarmozdKasrCodeDestination.Items.Clear();
            cmbkarmozdKasrCodeDestination.Text = "";
            numkarmozdDestinationAmount.Value=0;
            if (OtherHeir == null && OtherPerson == null) return;
            List<long> lst=null;
            Common.KossooratCodes kc = new Common.KossooratCodes();
            // The heir checkbox decides whether the region comes from OtherHeir or OtherPerson;
            // the chosen one must be non-null at this point.
            if (chkVoras2.Checked)
            {
                lst = Common.CF.GetGhestCodes(OtherHeir.regionId);
                //------------
                List<Common.KossooratCodes> list2;
                list2 = kc.GetKossooratCodes(Common.KossooratType.karmozd, OtherHeir.regionId);
                foreach (Common.KossooratCodes kossooratCode in list2)
                {
                    ListItem lt = new ListItem();
                    lt.Text = kossooratCode.Code.ToString();
                    // Value holds the ledger account ID and Text the code; btnOk_Click parses Text
                    // when it looks up or creates the obligor's fee account.
                    lt.Value = kossooratCode.accountId.ToString();
                    cmbkarmozdKasrCodeDestination.Items.Add(lt);
                }
            }
            else
            {
                lst = Common.CF.GetGhestCodes(OtherPerson.regionId);
                //-------
                List<Common.KossooratCodes> list2;
                list2 = kc.GetKossooratCodes(Common.KossooratType.karmozd, OtherPerson.regionId);
                foreach (Common.KossooratCodes kossooratCode in list2)
                {
                    ListItem lt = new ListItem();
                    lt.Text = kossooratCode.Code.ToString();
                    lt.Value = kossooratCode.accountId.ToString();
                    cmbkarmozdKasrCodeDestination.Items.Add(lt);
                }
            }
            if (cmbkarmozdKasrCodeDestination.Items.Count == 1) cmbkarmozdKasrCodeDestination.SelectedIndex = 0;
            // The fee amount is copied only when the region has fee codes; otherwise it stays 0,
            // and btnOk_Click then moves no fee.
            if (cmbkarmozdKasrCodeDestination.Items.Count > 0) numkarmozdDestinationAmount.Value = numkarmozdSourceAmount.Value;
            
            if (lst != null)
            {
                foreach (long item in lst)
                {
                    cmbKasrCode.Items.Add(item.ToString());
                }
            }
            // A single available salary deduction code is preselected.
            if (cmbKasrCode.Items.Count == 1) cmbKasrCode.SelectedIndex = 0;
        }
        /// <summary>
        /// Runs checks in a fixed order; the first failure shows a message, focuses the offending
        /// control where there is one, and returns false. Form checks come first; the checks
        /// against each loan's ledger balance run last and use a kept connection that is cleared
        /// and disconnected on every exit path.
        /// </summary>
        bool IsDataEntryValid()
        {
            // No transfer may be posted into a closed fiscal year.
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId))
            {
                MessageBox.Show("سال مالی بسته شده است");
                return false;
            }
          
            if(!faDate1.IsValidDate())
            {
                faDate1.Focus();
                MessageBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }
            // The date must also fall inside the current fiscal year, since the document is posted
            // to it.
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                faDate1.Focus();
                MessageBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }
            //-------------------------
            DBAccess dbElec=commonFunction.getDB("DaftarElectronicSetting");
            // Loads the electronic ledger setting for the fiscal year; a ToDate of 0 imposes no
            // limit.
            Models.DaftarElectronicSettingModel dcSettingModel = new Models.DaftarElectronicSettingModel();
            Models.DaftarElectronicSettingModel.Item dItem= dcSettingModel.GetDaftarElectronicSetting(dbElec, AccountingEngin.AccountingVariables.FiscalYearId);
            dbElec.DisConnect();
            if (dItem.ToDate > 0)
            {
                long currDate = faDate1.GetDateLong();
                // The comparison is inclusive, so a transfer dated on ToDate itself is rejected
                // and only later dates pass.
                if (currDate <= dItem.ToDate)
                {
                    MessageBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(dItem.ToDate) + " می باشد" + Environment.NewLine
                        + "تاریخ انتقال نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }
            //--------------------------
            if(person.SelectedItem.ID<=0)
            {
                // A debtor must be chosen; person is focused so the user can pick one.
                person.Focus();
                MessageBox.Show("شخص بدهکار به درستی انتخاب نشده است");
                return false;
            }
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    cmbVoras.Focus();
                    MessageBox.Show("ورثه بگير بدهکار به درستی انتخاب نشده است");
                    return false;
                }
            }
          
            // An empty grid happens only when the debtor had no loan list at all.
            if (dgv1.Rows.Count == 0)
            {
                person.Focus();
                MessageBox.Show("شخص انتخاب شده داراي بدهي نمي باشد");
                return false;
            }
            long allPay = 0;
            // The total row's pay cell holds the CalculateAmounts sum of the entered amounts.
            DataGridViewRow dr = dgv1.Rows[dgv1.Rows.Count - 1];
            if (commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString()) != "")
            {
                allPay = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString()));
            }
            // A transfer of zero is refused and the total row is highlighted.
            if (allPay <= 0)
            {
                dr.Selected = true;
                MessageBox.Show("مبلغي براي انتقال اختصاص داده نشده است");
                return false;
            }
          
            if (DebtorPerson.SelectedItem.ID <= 0)
            {
                DebtorPerson.Focus();
                MessageBox.Show("متعهد پرداخت بدهي، انتخاب نشده است");
                return false;
            }
            if (chkVoras2.Checked)
            {
                if (cmbVoras2.SelectedItem.ID <= 0)
                {
                    cmbVoras2.Focus();
                    MessageBox.Show("ورثه بگير متعهد پرداخت بدهي، انتخاب نشده است");
                    return false;
                }
            }
           
            // SelectedIndex stays -1 when text was typed without choosing an item.
            if (cmbKasrCode.SelectedIndex == -1)
            {
                cmbKasrCode.Focus();
                MessageBox.Show("کد کسر از حقوق انتخاب نشده است");
                return false;
            }
            // A positive installment also protects SaveNewVams, which divides by it to get the
            // installment count.
            if (numGhestAmount.Value <= 0)
            {
                numGhestAmount.Focus();
                MessageBox.Show("مبلغ قسط جهت کسر از حقوق تعين نشده است");
                return false;
            }
            if (checkBox1.Checked==false)
            {
                checkBox1.Focus();
                MessageBox.Show("موافقت خود را با انتقال بدهي اعلام نمائيد");
                return false;
            }
            //------------------------

            if (numkarmozdDestinationAmount.Value < 0)
            {
                // Neither fee amount may be negative.
                numkarmozdDestinationAmount.Focus();
                MessageBox.Show("مبلغ کارمزد انتقالی نباید عددی منفی باشد.");
                return false;
            }
            if (numkarmozdSourceAmount.Value < 0)
            {
                numkarmozdSourceAmount.Focus();
                MessageBox.Show("مانده کارمزد عضو بدهکار نباید عددی منفی باشد.");
                return false;
            }
            // The transferred fee cannot exceed what the debtor still owes: a remaining fee of
            // 120,000 with 150,000 entered is rejected.
            if (numkarmozdDestinationAmount.Value > numkarmozdSourceAmount.Value)
            {
                numkarmozdDestinationAmount.Focus();
                MessageBox.Show("مبلغ کارمزد انتقالی نباید بیشتر از مانده کارمزد عضو بدهکار باشد");
                return false;
            }
            // A fee code is required only on a side whose amount is positive.
            if (numkarmozdSourceAmount.Value > 0)
            {
                if (cmbkarmozdKasrCodeSource.SelectedIndex < 0)
                {
                    cmbkarmozdKasrCodeSource.Focus();
                    MessageBox.Show("کد کسر کارمزد برای عضو بدهکار را انتخاب نمایید.");
                    return false;
                }
            }
            if (numkarmozdDestinationAmount.Value > 0)
            {
                if (cmbkarmozdKasrCodeDestination.SelectedIndex < 0)
                {
                    cmbkarmozdKasrCodeDestination.Focus();
                    MessageBox.Show("کد کسر کارمزد برای عضو فرد متعهد پرداخت بدهی را انتخاب نمایید.");
                    return false;
                }
            }
            //----------
            DBAccess db = commonFunction.getDB();
            // The connection is kept open for the loop below and closed at each return.
            db.KeepConnection = true;
            Common.LoanManager LM = new Common.LoanManager();
            long memberaccount;
            // Every loan row is checked here, whether or not it is ticked or has a pay amount.
            foreach (DataGridViewRow gridRow in dgv1.Rows)
            {
                if (gridRow.Index == dgv1.Rows.Count - 1)
                    continue;
                // The debtor's loan account is found from the debtor's ID, the loan's deduction
                // code and 0 as the last argument.
                memberaccount = Common.LoanManager.GetMemberAccountID(db, person.SelectedItem.ID, long.Parse(gridRow.Cells[GhestCode.Name].Value.ToString()), 0);
                AccountingEngin.BalanceManager accRep = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                AccountingEngin.AccountBalanceClass ab = accRep.getAccountBalance(memberaccount, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                decimal remainS = 0;
                // The ledger remain is debit minus credit, 0 when no balance exists; it must equal
                // the grid's remain exactly, otherwise the user is sent to reconcile the two
                // first.
                if (ab != null)
                    remainS = ab.debtorRemain - ab.creditorRemain;
                if ((long)remainS != long.Parse(commonFunction.removeNonNumericChar(gridRow.Cells[remain.Name].Value.ToString())))
                {
                    // همسان سازی شود
                    MessageBox.Show("برای کد کسر " + gridRow.Cells[GhestCode.Name].Value.ToString() + " مربوط به انتقال دهنده وام بین صورتحساب وام و مانده وام مغایرت وجود دارد" + Environment.NewLine 
                        +" از طریق منوی 'مشاهده اختلاف مبلغ وام با صورتحساب' ، مغایرت را از بین برده سپس اقدام نمایید");
                    db.Clear();
                    db.DisConnect();
                    return false;
                }
                if (gridRow.Cells[KarmozdWayBankMarkazi.Name].Value.ToString() == "1")//تابع بانک مرکزی
                {
                    // For these loans the pay amount must equal the remain: remain 3,000,000 with
                    // pay 2,000,000, or with pay 0, is rejected, so such loans can only be moved
                    // in full.
                    string s = commonFunction.removeNonNumericChar(gridRow.Cells[remain.Name].Value.ToString());
                    long remainL1 = 0;
                    if (s != "")
                        remainL1 = long.Parse(s);
                    s = commonFunction.removeNonNumericChar(gridRow.Cells[payAmount.Name].Value.ToString());
                    long remainL2 = 0;
                    if (s != "")
                        remainL2 = long.Parse(s);
                    if (remainL1 != remainL2)
                    {
                        MessageBox.Show("وام با شماره  " + gridRow.Cells[vamNo.Name].Value.ToString() + " از قوانین بانک مرکزی تبعیت می نماید " + Environment.NewLine
                        + " شما باید کل مبلغ مانده را انتقال دهید");
                        db.Clear();
                        db.DisConnect();
                        return false;
                    }
                }
            }
            db.Clear();
            db.DisConnect();
            return true;
        }
        /// <summary>
        /// Inserts a Member row so that a non-member obligor can be loaded by
        /// LoanManager.GetMember; btnOk_Click reloads OtherPerson right after calling this.
        /// Membership starts on the transfer date, share, code and account links are zero,
        /// SuspendState is 1, RequestNum is a fixed label and the ID comes from
        /// GetProperValue("ID").
        /// </summary>
        void CreateMember()
        {
            DBAccess dt = commonFunction.getDB("accounts");
            dt.RemoveCondition();
            dt.ResetFieldCount();
            dt.SetTableName("Member");
            dt.AddLong("PersonelCode", OtherPerson.PersonCode);
            dt.AddString("RequestNum", "متعهد پرداخت");
            dt.AddDecimal("ShredShareAmount", 0);
            dt.AddLong("MembershipStartDate", this.faDate1.GetDateLong());
            dt.AddLong("DeductionsCodeID", 0);
            dt.AddLong("ShredShareDate", 0); 
            dt.AddLong("creditorAcountID", 0);
            dt.AddLong("DebtorAcountID",0);
            dt.AddInteger("SuspendState", 1);
            dt.AddInteger("SuspendOrder", 0);
            dt.AddLong("ID", dt.GetProperValue("ID"));
            dt.Insert();
            dt.Clear();
        }
        /// <summary>
        /// Updates the existing Heir row selected by OtherHeir.HeirId rather than inserting one:
        /// membership and share dates become the transfer date, account links and suspend order are
        /// zeroed and SuspendState is 1. btnOk_Click reloads OtherHeir afterwards.
        /// </summary>
        void CreateHeir()
        {
            DBAccess db = commonFunction.getDB("Heir");
            db.RemoveCondition();
            db.ResetFieldCount();
            db.SetTableName("Heir");            
            db.AddLong("MembershipStartDate", faDate1.GetDateLong());
            db.AddLong("DeductionsCodeID", 0);
            db.AddLong("DeductionsCodeID", 0);
            db.AddLong("ShredShareDate", faDate1.GetDateLong());
            db.AddLong("CreditorACID", 0);
            db.AddLong("DebtorACID",0);
            db.AddInteger("SuspendState", 1);
            db.AddInteger("SuspendOrder", 0);
            db.SetCondition("ID=" + OtherHeir.HeirId.ToString());
            db.Update();
            db.Clear();
        }
        /// <summary>
        /// For each loan row with a nonzero pay amount, creates the obligor's new loan and updates
        /// the obligor's Form3 row for the chosen deduction code, then logs the event. docId links
        /// both to the document btnOk_Click just saved, so this must run after SaveDoc. It relies
        /// on IsNewMwmber, OtherPerson or OtherHeir, and CurrentMember or CurrentHeir as
        /// btnOk_Click left them.
        /// </summary>
        void SaveNewVams(long docId)
        {
            Common.Form3Manager Fm3 = new Common.Form3Manager();
            DBAccess dt = commonFunction.getDB("Vams");
            long newValue = 0;
            long newRemain = 0;
            // The first loan ID comes from GetProperValue and is incremented after each insert so
            // that inserted rows get consecutive IDs.
            long Vamid = dt.GetProperValue("ID");
            // Declared before the loop, so each processed row appends its names to the same
            // description text.
            string dis = "انتقال مانده وام از ";
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if (dr.Index == dgv1.Rows.Count - 1)
                    continue;
                newRemain = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[remain.Name].Value.ToString()));
                newValue = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString()));
                // Rows with a pay amount of 0 produce no loan and no Form3 change.
                if (newValue == 0)
                    continue;
                string reqnum = "انتقال از ";
                if (chkVoras.Checked)
                {
                    reqnum += "[" + CurrentHeir.ParentPersonnelCode.ToString() + "]" + CurrentHeir.firstName + " " + CurrentHeir.lastName;
                    dis += CurrentHeir.firstName + " " + CurrentHeir.lastName;
                }
                else
                {
                    reqnum += "[" + CurrentMember.PersonCode.ToString() + "]" + CurrentMember.firstName + " " + CurrentMember.lastName;
                    dis += CurrentMember.firstName + " " + CurrentMember.lastName;
                }
                // Long request labels are cut to their first 45 characters plus "...", so a
                // 60-character label becomes 48 characters.
                if (reqnum.Length > 45)
                {
                    reqnum = reqnum.Substring(0, 45) + "...";
                }

                #region fill vam
                dt.ResetFieldCount();
                dt.RemoveCondition();
                dt.AddString("ReqNum", reqnum);
                // Exactly one of MemberID and HeirID is set, the other is written as null.
                if (chkVoras2.Checked)
                {
                    dt.AddNull("MemberID");
                    dt.AddLong("HeirID", OtherHeir.HeirId);
                    dis += " به " + OtherHeir.firstName + " " + OtherHeir.lastName;
                }
                else
                {
                    dt.AddLong("MemberID", OtherPerson.MemberId);
                    dt.AddNull("HeirID");
                    dis += " به " + OtherPerson.firstName + " " + OtherPerson.lastName;
                }
                dt.AddLong("RequestDate",faDate1.GetDateLong()); 
                dt.AddLong("RequestAmount",newValue ); 
                dt.AddLong("VamNumber", Common.LoanManager.CalculateVamNumber(faDate1.GetDateLong()));
            

                long tmp=newValue;
                // The new loan's remain equals the transferred amount, since nothing has been
                // repaid on it yet.
                newRemain = tmp;
                long tmp2 = 0;
                // Ceiling division: 1,050,000 / 200,000 gives 5, and since 5 × 200,000 is below
                // 1,050,000 the count becomes 6. Validation guarantees the installment is
                // positive.
                long GhestCount = newValue/ numGhestAmount.Value;
                if (GhestCount * numGhestAmount.Value < newValue) GhestCount++;
                long ordNum = 0;
                // The source loan's order number is carried over; a missing or empty value becomes
                // 0.
                if (dr.Cells[vamNo.Name].Value != null)
                    if (!dr.Cells[vamNo.Name].Value.ToString().Equals(""))
                        ordNum = Convert.ToInt64(dr.Cells[vamNo.Name].Value.ToString());
                dt.AddLong("OrderNumber", ordNum);
                dt.AddLong("PaymentAmount", tmp);
                dt.AddLong("RemainAmount", newRemain);
                dt.AddLong("GhestAmount", numGhestAmount.Value);
                dt.AddLong("GhestCount", GhestCount);
                dt.AddLong("KarmozdAmount", tmp2);
                dt.AddLong("LastGhestYear",0);
                dt.AddLong("LastGhestMonth", 0);
                dt.AddLong("LastGhestAmount",0);
                dt.AddLong("FinishDate", 0);
                dt.AddLong("SendToCenterState",1);
                dt.AddLong("PayDate", faDate1.GetDateLong());
                // ParentVamId links the new loan to the source loan it came from.
                dt.AddLong("ParentVamId", Convert.ToInt64(dr.Cells[VamId.Name].Value.ToString()) );
                dt.AddNull("VamAmountTypeID"); 

                dt.AddLong("TransferToCapitalAmount", 0);
                dt.AddLong("ID", Vamid);
                dt.AddLong("docId", docId);
                dt.AddInteger("LoanState", (int)Common.LoanState.Transfer);
                dt.AddLong("GhestCode", Convert.ToInt64(cmbKasrCode.Text));
                // Only loans flagged "0" get a new Vams row and consume an ID; loans flagged "1"
                // skip the insert but still pass through the Form3 update below.
                if (dr.Cells[KarmozdWayBankMarkazi.Name].Value.ToString() == "0")
                {
                    dt.Insert();
                    Vamid++;
                }
                #endregion
                #region fill form3
                // Re-read for every row because the merge below adds existing amounts to it.
                long ghestval = numGhestAmount.Value;
                if (chkVoras2.Checked)
                {
                    // A freshly created obligor has no Form3 history, so a Create row is written
                    // directly with order number -1.
                    if (IsNewMwmber)
                    {
                        Fm3.CreateNewRow(OtherHeir.ParentPersonnelCode, Convert.ToInt64(cmbKasrCode.Text),
                                                Common.Form3ActionType.Create, ghestval, newValue, newRemain,
                                                OtherHeir.HeirRow, -1, AppSetting.CurentMonth, Common.Form3Operations.TransferDebtToOther,
                                                docId);
                    }
                    else
                    {
                        // Otherwise the action starts as Create, becomes Edit if the obligor
                        // already has a loan in state Payed, and returns to Create if the existing
                        // Form3 row is still a Create. Existing amounts are added in, the old row
                        // deleted and a merged row written: an existing 2,000,000 total, 800,000
                        // remain and 100,000 installment plus a 1,000,000 transfer at 200,000 give
                        // 3,000,000, 1,800,000 and 300,000.
                        Common.Form3Class f3 = Fm3.GetForm3Row(OtherHeir.ParentPersonnelCode,OtherHeir.HeirRow, Convert.ToInt64(cmbKasrCode.Text));
                        Common.Form3ActionType act = Common.Form3ActionType.Create;
                        if (OtherHeir.loans != null)
                            foreach (Common.LoanClass L in OtherHeir.loans)
                            {
                                if (L.state == Common.LoanState.Payed)
                                    act = Common.Form3ActionType.Edit;
                            }
                        if (f3 != null)
                        {
                            if (f3.Action == Common.Form3ActionType.Create)
                                act = Common.Form3ActionType.Create;
                            newValue += f3.AllAmount;
                            newRemain += f3.RemainAmount;
                            ghestval += f3.Amount;
                        }
                        Fm3.DeleteForm3(OtherHeir.ParentPersonnelCode,OtherHeir.HeirRow, Convert.ToInt64(cmbKasrCode.Text), false);
                        Fm3.CreateNewRow(OtherHeir.ParentPersonnelCode, Convert.ToInt64(cmbKasrCode.Text), act, ghestval, newValue, newRemain,
                                                    OtherHeir.HeirRow, ordNum, AppSetting.CurentMonth, Common.Form3Operations.TransferDebtToOther,docId);
                    }
                }
                else
                {
                    if (IsNewMwmber)
                    {
                        Fm3.CreateNewRow(OtherPerson.PersonCode, Convert.ToInt64(cmbKasrCode.Text), 
                                              Common.Form3ActionType.Create, ghestval, newValue, newRemain,-1, -1, 
                                              AppSetting.CurentMonth, Common.Form3Operations.TarnsferDebtFromOther,docId);
                    }
                    else
                    { 
                        // Same merge for a member obligor, with heir row -1 and the
                        // TarnsferDebtFromOther operation instead of TransferDebtToOther.
                        Common.Form3Class f3 = Fm3.GetForm3Row(OtherPerson.PersonCode,-1, Convert.ToInt64(cmbKasrCode.Text));
                        Common.Form3ActionType act = Common.Form3ActionType.Create;
                        if (OtherPerson.loans != null)
                        foreach (Common.LoanClass L in OtherPerson.loans)
                        {
                            if (L.state == Common.LoanState.Payed)
                                act = Common.Form3ActionType.Edit;
                        }
                        if (f3 != null)
                        {
                            if (f3.Action == Common.Form3ActionType.Create)
                                act = Common.Form3ActionType.Create;
                            newValue += f3.AllAmount;
                            newRemain += f3.RemainAmount;
                            ghestval += f3.Amount;
                        }
                        Fm3.DeleteForm3(OtherPerson.PersonCode, -1, Convert.ToInt64(cmbKasrCode.Text), false);
                        Fm3.CreateNewRow(OtherPerson.PersonCode, Convert.ToInt64(cmbKasrCode.Text), act, ghestval, newValue, newRemain, -1, ordNum,
                                                  AppSetting.CurentMonth, Common.Form3Operations.TarnsferDebtFromOther,docId);
                    }
                }
                #endregion
                // One create event is logged per processed row, carrying the loan ID counter and
                // order number.
                common.EventsLogManager.SaveEvent(new EventsLogClass("وام", dis, Vamid, ordNum, EventLogOperation.Create));
            }
            dt.Clear(); 
        }
        /// <summary>
        /// Performs the transfer once IsDataEntryValid passes. In order: make sure the obligor has
        /// a member or heir record, decide whether a fee moves, find or create the obligor's loan
        /// and fee accounts, create debtor accounts missing for a loan's code, build and save the
        /// document, reduce the source loans and rewrite their Form3 rows, create the obligor's
        /// loans through SaveNewVams, run CreateForm3FromBehind, then reset and reload. The
        /// progress bar, maximum 10, is advanced after each stage with Application.DoEvents so it
        /// repaints.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;
            frmProgress f = new frmProgress();
            f.progressBar1.Maximum = 10;
            f.TopLevel = true;
            f.Show(); f.progressBar1.Value++; Application.DoEvents();
            #region doc
            AccountingEngin.DocWorker db = new AccountingEngin.DocWorker();
            // DocWorker gets a default connection only if it did not create one.
            if (db.db == null)
                db.db = commonFunction.getDB();
            // The total to transfer is read from the total row, the sum CalculateAmounts keeps
            // there.
            long newValue = Convert.ToInt64(commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[payAmount.Name].Value.ToString()));
            string fromName = "";
            string toName = "";
            if (chkVoras.Checked)
            {
                fromName = CurrentHeir.firstName + " " + CurrentHeir.lastName;
            }
            else
            {
                fromName = CurrentMember.firstName + " " + CurrentMember.lastName;
            }
            Common.LoanManager LM = new Common.LoanManager();
            // Reset on every click so a previous save cannot leak into SaveNewVams.
            IsNewMwmber = false;
            if (chkVoras2.Checked)
            {
                // Null Accounts means the heir record has never been set up; after CreateHeir the
                // heir is reloaded so later steps see its IDs and accounts.
                if (OtherHeir.Accounts == null)
                {
                    CreateHeir();
                    IsNewMwmber = true;
                    OtherHeir = LM.GetHeir(Convert.ToInt64(DebtorPerson.SelectedItem.Code), (int)cmbVoras2.SelectedItem.ID);
                }
                toName = OtherHeir.firstName + " " + OtherHeir.lastName;
            }
            else
            {
                // Same for a member obligor: insert the Member row, then reload OtherPerson.
                if (OtherPerson.Accounts == null)
                {
                    CreateMember();
                    IsNewMwmber = true;
                    OtherPerson = LM.GetMember(Convert.ToInt64(DebtorPerson.SelectedItem.Code));
                }
                toName = OtherPerson.firstName + " " + OtherPerson.lastName;
            }
            bool isKarmozd = false;
            // The fee moves only when both fee codes are chosen and both amounts are positive;
            // otherwise no fee rows are added and the document covers loans only.
            if (cmbkarmozdKasrCodeDestination.SelectedIndex >= 0 && numkarmozdDestinationAmount.Value > 0 && cmbkarmozdKasrCodeSource.SelectedIndex >= 0 && numkarmozdSourceAmount.Value > 0) isKarmozd = true;
            f.progressBar1.Value++; Application.DoEvents();
            //-----------
            AccountingEngin.docClass doc = new AccountingEngin.docClass();
            doc.attachment = "ندارد";
            // Debit and credit totals are the loan sum plus the transferred fee, so the document
            // balances: 1,500,000 of loans and a 50,000 fee give 1,550,000 on each side.
            doc.debtorSum = newValue + numkarmozdDestinationAmount.Value; ;
            doc.creditorSum = doc.debtorSum;
            // -1 marks a new document; SaveDoc assigns the real ID.
            doc.docId = -1;
            doc.orgId = AppSetting.LoanCenterID;
            doc.docNo = db.getProperDocNo(doc.orgId, AccountingEngin.AccountingVariables.FiscalYearId);
            doc.docType = AccountingEngin.AccountingVariables.DocType_TransferDebtorToOther;
            doc.title = AccountingEngin.AccountingVariables.DocTitle_TransferDebtorToOther + " از " + fromName + " به " + toName;
            doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = faDate1.GetDateLong();
            doc.signer1 = AccountingEngin.AccountingVariables.signer1;
            doc.signer2 = AccountingEngin.AccountingVariables.signer2;
            doc.signer3 = AccountingEngin.AccountingVariables.signer3;
            doc.signer4 = AccountingEngin.AccountingVariables.signer4;
            doc.signer5 = AccountingEngin.AccountingVariables.signer5;

            DBAccess dt = commonFunction.getDB();
            long ac1 = 0, ac2 = 0;
            // Looks for the obligor's accounts matching the loan code (ac1) and the fee code
            // (ac2); the loop stops once ac1 is found when no fee moves, or once both are found.
            if (chkVoras2.Checked)
            {
                if (OtherHeir.Accounts != null)
                {
                    if (OtherHeir.Accounts.Length > 0)
                    {
                        foreach (Common.HeirAccountsClass F in OtherHeir.Accounts)
                        {
                            if (F.KasrCode == int.Parse(cmbKasrCode.Text.Trim()))
                            {
                                ac1 = F.AccountID;
                                if (!isKarmozd) break;
                            }
                            if (isKarmozd)
                                if (F.KasrCode == int.Parse(cmbkarmozdKasrCodeDestination.Text.Trim()))
                                    ac2 = F.AccountID;
                            if (ac1 > 0 && ac2 > 0) break;
                        }
                    }
                }
            }
            else
            {
                if (OtherPerson.Accounts != null)
                {
                    if (OtherPerson.Accounts.Length > 0)
                    {
                        foreach (Common.MemberAccountsClass F in OtherPerson.Accounts)
                        {
                            if (F.KasrCode == int.Parse(cmbKasrCode.Text.Trim()))
                            {
                                ac1 = F.AccountID;
                                if (!isKarmozd) break;
                            }
                            if (isKarmozd)
                                if (F.KasrCode == int.Parse(cmbkarmozdKasrCodeDestination.Text.Trim()))
                                    ac2 = F.AccountID;
                            if (ac1 > 0 && ac2 > 0) break;
                        }
                    }
                }
            }
            // With no existing loan account, one is created from the deduction code's ledger
            // settings for the obligor's region and its ID becomes ac1.
            if (ac1 <= 0)
            {
                Common.KossooratCodes kc = new Common.KossooratCodes();
                Common.KossooratCodes Z = kc.GetKossooratCodes(int.Parse(cmbKasrCode.Text.Trim()), chkVoras2.Checked ? OtherHeir.regionId : OtherPerson.regionId);
                if (chkVoras2.Checked)
                {
                    ac1 = Common.LoanManager.CreateMemberAccount(OtherHeir.ParentPersonnelCode, 0, OtherHeir.HeirId, OtherHeir.HeirRow, int.Parse(cmbKasrCode.Text.Trim()), toName, Z.accountId, Z.ID, "LoanAccount", dt, false);
                }
                else
                {
                    ac1 = Common.LoanManager.CreateMemberAccount(OtherPerson.PersonCode, OtherPerson.MemberId, 0, 0, int.Parse(cmbKasrCode.Text.Trim()), toName, Z.accountId, Z.ID, "LoanAccount", dt, false);
                }
            }
            // The fee account is created the same way, only when a fee moves.
            if (isKarmozd)
                if (ac2 <= 0)
                {
                    Common.KossooratCodes kc = new Common.KossooratCodes();
                    Common.KossooratCodes W = kc.GetKossooratCodes(int.Parse(cmbkarmozdKasrCodeDestination.Text.Trim()), chkVoras2.Checked ? OtherHeir.regionId : OtherPerson.regionId);
                    if (chkVoras2.Checked)
                    {
                        ac2 = Common.LoanManager.CreateMemberAccount(OtherHeir.ParentPersonnelCode, 0, OtherHeir.HeirId, OtherHeir.HeirRow, int.Parse(cmbkarmozdKasrCodeDestination.Text.Trim()), toName, W.accountId, W.ID, "LoanAccount", dt, false);
                    }
                    else
                    {
                        ac2 = Common.LoanManager.CreateMemberAccount(OtherPerson.PersonCode, OtherPerson.MemberId, 0,0,int.Parse(cmbkarmozdKasrCodeDestination.Text.Trim()), toName, W.accountId, W.ID, "LoanAccount", dt, false);
                    }
                }
            
            
            f.progressBar1.Value++; Application.DoEvents();
            #region calc row no
            // rowNo counts the loan rows with a positive pay amount, one credit row each; a debtor
            // lacking an account for a row's code gets one created here.
            int rowNo = 0;
            if (chkVoras.Checked)
            {
                foreach (DataGridViewRow gridRow in dgv1.Rows)
                {
                    if (gridRow.Index == dgv1.Rows.Count - 1)
                        continue;
                    if (long.Parse(commonFunction.removeNonNumericChar(gridRow.Cells[payAmount.Name].Value.ToString())) <= 0)
                        continue;
                    int gc = int.Parse(gridRow.Cells[GhestCode.Name].Value.ToString());
                    bool isInList = false;
                    foreach (Common.HeirAccountsClass F in CurrentHeir.Accounts)
                    {
                        if (F.KasrCode == gc)
                        {
                            isInList = true;
                            break;
                        }
                    }
                    rowNo++;
                    if (!isInList)
                    {
                        Common.KossooratCodes kc = new Common.KossooratCodes();
                        Common.KossooratCodes V = kc.GetKossooratCodes(gc, CurrentHeir.regionId);
                        Common.LoanManager.CreateMemberAccount(CurrentHeir.ParentPersonnelCode, 0,CurrentHeir.HeirId, CurrentHeir.HeirRow, gc, fromName, V.accountId, V.ID, "LoanAccount", dt, false);
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow gridRow in dgv1.Rows)
                {
                    if (gridRow.Index == dgv1.Rows.Count - 1)
                        continue;
                    if (long.Parse(commonFunction.removeNonNumericChar(gridRow.Cells[payAmount.Name].Value.ToString())) <= 0)
                        continue;
                    int gc = int.Parse(gridRow.Cells[GhestCode.Name].Value.ToString());
                    bool isInList = false;
                    foreach (Common.MemberAccountsClass F in CurrentMember.Accounts)
                    {
                        if (F.KasrCode == gc)
                        {
                            isInList = true;
                            break;
                        }
                    }
                    rowNo++;
                    if (!isInList)
                    {
                        Common.KossooratCodes kc = new Common.KossooratCodes();
                        Common.KossooratCodes V = kc.GetKossooratCodes(gc, CurrentMember.regionId);
                        Common.LoanManager.CreateMemberAccount(CurrentMember.PersonCode, CurrentMember.MemberId,0, 0, gc, fromName, V.accountId, V.ID, "LoanAccount", dt, false);
                    }
                }
            }
            #endregion
            f.progressBar1.Value++; Application.DoEvents();
            // Two more rows are needed when a fee moves: the obligor's fee debit and the debtor's
            // fee credit.
            if (isKarmozd)
                rowNo+= 2;
            int row = 0;
            // The extra slot holds the obligor's loan debit: two loans plus a fee give rowNo 4 and
            // five rows.
            doc.docRows = new AccountingEngin.docRowClass[rowNo+1];
            // First row debits the obligor's loan account with the whole transferred total.
            doc.docRows[row] = db.createDocRow(doc.orgId, ac1, true, newValue, doc.issueDate, 1, null, "");
            row++;
            if (isKarmozd)
            {
                // The fee debit goes to the obligor's fee account.
                doc.docRows[row] = db.createDocRow(doc.orgId, ac2, true, numkarmozdDestinationAmount.Value, doc.issueDate, 2, null, "");
                row++;
            }
            if (chkVoras.Checked)
            {
                if (isKarmozd)
                {
                    long acc = 0;
                    // The debtor's fee account comes from the selected source fee item's Value.
                    ListItem kasrC = (ListItem)cmbkarmozdKasrCodeSource.SelectedItem;
                    acc = long.Parse(kasrC.Value);
                    if (acc > 0)
                    {
                        doc.docRows[row] = db.createDocRow(doc.orgId, acc, false, numkarmozdDestinationAmount.Value, doc.issueDate, row, null, "");
                        row++;
                    }
                }
                // Each loan row with a positive pay amount credits the debtor's account of the
                // same deduction code; a code with no matching account in the loaded account list
                // adds no row.
                foreach (DataGridViewRow gridRow in dgv1.Rows)
                {
                    if (gridRow.Index == dgv1.Rows.Count - 1)
                        continue;
                    long pay = long.Parse(commonFunction.removeNonNumericChar(gridRow.Cells[payAmount.Name].Value.ToString()));
                    if (pay <= 0)
                        continue;
                    int gc = int.Parse(gridRow.Cells[GhestCode.Name].Value.ToString());
                    long acc = 0;
                    foreach (Common.HeirAccountsClass F in CurrentHeir.Accounts)
                    {
                        if (F.KasrCode == gc)
                        {
                            acc = F.AccountID;
                            break;
                        }
                    }
                    if (acc > 0)
                    {
                        doc.docRows[row] = db.createDocRow(doc.orgId, acc, false, pay, doc.issueDate, row, null, "");
                        row++;
                    }
                }
            }
            else
            {
                // Member branch of the same credits, using CurrentMember's accounts.
                if (isKarmozd)
                {
                    long acc = 0;
                    ListItem kasrC = (ListItem)cmbkarmozdKasrCodeSource.SelectedItem;
                    acc = long.Parse(kasrC.Value);
                    if (acc > 0)
                    {
                        doc.docRows[row] = db.createDocRow(doc.orgId, acc, false, numkarmozdDestinationAmount.Value, doc.issueDate, row, null, "");
                        row++;
                    }
                }
                foreach (DataGridViewRow gridRow in dgv1.Rows)
                {
                    if (gridRow.Index == dgv1.Rows.Count - 1)
                        continue;
                    long pay = long.Parse(commonFunction.removeNonNumericChar(gridRow.Cells[payAmount.Name].Value.ToString()));
                    if (pay <= 0)
                        continue;
                    int gc = int.Parse(gridRow.Cells[GhestCode.Name].Value.ToString());
                    long acc = 0;
                    foreach (Common.MemberAccountsClass F in CurrentMember.Accounts)
                    {
                        if (F.KasrCode == gc)
                        {
                            acc = F.AccountID;
                            break;
                        }
                    }
                    if (acc > 0)
                    {
                        doc.docRows[row] = db.createDocRow(doc.orgId, acc, false, pay, doc.issueDate, row, null, "");
                        row++;
                    }
                }
            }
            f.progressBar1.Value++; Application.DoEvents();
            // SaveDoc returns the stored document; its docId is what the Form3 rows and
            // SaveNewVams link to from here on.
            doc = db.SaveDoc(doc);//***save doc---------          
            #endregion

            Common.Form3Manager Fm3 = new Common.Form3Manager();
            dt.RemoveCondition();
            dt.RemoveOrderBy();
            dt.ResetFieldCount();
            // The connection stays open across the source loan updates below.
            dt.KeepConnection = true;

            List<CodeRemainClass> codeRemainList = new List<CodeRemainClass>();
            f.progressBar1.Value++; Application.DoEvents();
            long newValue1 = 0;
            long newRemain = 0;
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if (dr.Index == dgv1.Rows.Count - 1)
                    continue;
                newRemain = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[remain.Name].Value.ToString()));
                newValue1 = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString()));
                if (newValue1 > 0)
                {
                    // Only loans flagged "0" have their Vams remain reduced: remain 3,000,000 with
                    // pay 1,000,000 leaves 2,000,000. Moving the whole remain also sets the state
                    // to Payed and the finish date.
                    if (dr.Cells[KarmozdWayBankMarkazi.Name].Value.ToString() == "0")
                    {
                        dt.ResetFieldCount();
                        dt.RemoveCondition();
                        dt.SetTableName("vams");
                        dt.AddLong("RemainAmount", newRemain - newValue1);
                        if (newValue1 == newRemain)
                        {
                            dt.AddInteger("LoanState", (int)Common.LoanState.Payed);
                            dt.AddLong("FinishDate", this.faDate1.GetDateLong()); 
                        }

                        dt.SetCondition("id=" + dr.Cells[VamId.Name].Value.ToString());
                        dt.Update();
                    }
                    // Linear search of the per-code totals; ind ends on the matching entry.
                    int ind = -1;
                    bool isInList = false;
                    foreach (CodeRemainClass obj in codeRemainList)
                    {
                        ind++;
                        if (obj.code == Convert.ToInt64(dr.Cells[GhestCode.Name].Value.ToString()))
                        {
                            isInList = true;
                            break;
                        }
                    }
                    if (isInList)
                    {
                        // Rows sharing a deduction code are combined: remains after transfer, full
                        // loan amounts and installments are summed, and the order number of the
                        // last such row is kept.
                        codeRemainList[ind].remain = codeRemainList[ind].remain + (newRemain - newValue1);
                        codeRemainList[ind].all = codeRemainList[ind].all + Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[amount.Name].Value.ToString()));
                        codeRemainList[ind].ghest = codeRemainList[ind].ghest + Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[ghestAmount.Name].Value.ToString()));
                        codeRemainList[ind].vamNo = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[vamNo.Name].Value.ToString()));
                    }
                    else
                    {
                        CodeRemainClass obj = new CodeRemainClass();
                        obj.code = Convert.ToInt64(dr.Cells[GhestCode.Name].Value.ToString());
                        obj.all = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[amount.Name].Value.ToString()));
                        obj.ghest = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[ghestAmount.Name].Value.ToString()));
                        obj.remain = newRemain - newValue1;
                        obj.vamNo = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[vamNo.Name].Value.ToString()));
                        codeRemainList.Add(obj);
                    }
                }
            }
            f.progressBar1.Value++; Application.DoEvents();
            // A member debtor uses heir row -1 in the Form3 calls.
            long personCode = -1;
            int HeirRow= -1;
            if (chkVoras.Checked)
            {
                personCode = CurrentHeir.ParentPersonnelCode;
                HeirRow = CurrentHeir.HeirRow;
            }
            else
            {
                personCode = CurrentMember.PersonCode;
            }
            foreach (CodeRemainClass obj in codeRemainList)
            {
                // A code left with nothing owed gets its Form3 row deleted and a Delete action row
                // written with -1 amounts.
                if (obj.remain == 0)
                {
                    Fm3.DeleteForm3(personCode, HeirRow, obj.code, false);
                    Fm3.CreateNewRow(personCode, obj.code, Common.Form3ActionType.Delete, -1, -1, -1, HeirRow, -1, AppSetting.CurentMonth, Common.Form3Operations.TransferDebtToOther, doc.docId);
                }
                else
                {
                    // Otherwise the row is rewritten with the combined totals, keeping Create if
                    // the existing row was a Create and Edit in every other case.
                    Common.Form3Class f3 = Fm3.GetForm3Row(personCode, HeirRow, obj.code);
                    Common.Form3ActionType act = Common.Form3ActionType.Edit;
                    if (f3 !=null)
                        if (f3.Action == Common.Form3ActionType.Create)
                            act = Common.Form3ActionType.Create;
                    Fm3.DeleteForm3(personCode, HeirRow, obj.code, false);
                    Fm3.CreateNewRow(personCode, obj.code, act, obj.ghest, obj.all, obj.remain, HeirRow, obj.vamNo, AppSetting.CurentMonth,Common.Form3Operations.TransferDebtToOther,doc.docId);
                }
            }

            f.progressBar1.Value++; Application.DoEvents();

            // Runs after the document and the source updates so the new loans carry the saved
            // docId.
            SaveNewVams(doc.docId);//***save  vams--------------

            f.progressBar1.Value++; Application.DoEvents();
            

            // CreateForm3FromBehind is then run for the obligor and the chosen deduction code,
            // passing the obligor's ID and creditor account.
            if (chkVoras2.Checked)
            {
                Fm3.CreateForm3FromBehind(OtherHeir.HeirId,OtherHeir.ParentPersonnelCode, OtherHeir.HeirRow, Convert.ToInt64(cmbKasrCode.Text), true, OtherHeir.CreditorACID);
            }
            else
            {
                Fm3.CreateForm3FromBehind(OtherPerson.MemberId,OtherPerson.PersonCode, -1, Convert.ToInt64(cmbKasrCode.Text), true, OtherPerson.CreditorAccountId);
            }


            dt.Clear();

            f.Close();
            MessageBox.Show("عمليات با موفقيت انجام شد" + "\nشماره سند : " + doc.docNo.ToString());
            // Clears the obligor and reloads the debtor so the grid shows the reduced remains;
            // LoadData may preselect a guarantor as obligor again.
            OtherPerson = null;
            OtherHeir = null;
            DebtorPerson.SelectedValue = -1;
            LoadData();
            checkBox1.Checked = false;
            numGhestAmount.Value = 0;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads the debtor's data when a person is picked.
        /// </summary>
        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {


            if (chkVoras.Checked)
            {
                // In heir mode the heir list is refilled under the guard so any reload raised by
                // it is suppressed, then LoadData runs once.
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadData();
        }

        /// <summary>
        /// Releases the data connections held by both search boxes; exceptions from these calls are
        /// swallowed so closing the form cannot fail on them.
        /// </summary>
        private void frmSaveManualPayments_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (person.db != null) person.db.Clear();
            }
            catch { }
            try
            {
                if (DebtorPerson.db != null) DebtorPerson.db.Clear();
            }
            catch { }
        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Normalises a typed pay amount and refreshes the total.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            #region check entery in fildes
            if (IsFirstTime)
                return;
            // Header row events carry row index -1.
            if (e.RowIndex == -1)
                return;
            if (e.ColumnIndex == payAmount.Index)
            {
                if (e.RowIndex == dgv1.Rows.Count - 1)// a last row
                    return;// nothing



                #region row affected

                DataGridViewRow dr = dgv1.Rows[e.RowIndex];
                // The guard is raised because the writes below change this same cell and would
                // re-enter the handler.
                IsFirstTime = true;
                //--------
                dr.Cells[payAmount.Name].Value = commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString());
                dr.Cells[payAmount.Name].Value = commonFunction.changeToCurencyText(dr.Cells[payAmount.Name].Value.ToString());
                if (!dr.Cells[payAmount.Name].Value.ToString().Equals(""))
                {
                    // A pay above the remain is clamped: remain 2,500,000 with 3,000,000 typed
                    // leaves the remain's own text.
                    if (Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[payAmount.Name].Value.ToString())) >
                        Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[remain.Name].Value.ToString())))
                    {
                        dr.Cells[payAmount.Name].Value = dr.Cells[remain.Name].Value.ToString();
                    }
                }
                CalculateAmounts();
                #endregion
                IsFirstTime = false;
            }
            #endregion
        }

        /// <summary>
        /// Loads the chosen obligor: in heir mode only the heir list is refreshed and OtherHeir
        /// waits for cmbVoras2_ItemSelected; otherwise OtherPerson is loaded directly.
        /// </summary>
        private void DebtorPerson_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            OtherPerson = null;
            OtherHeir = null;
            if (chkVoras2.Checked)
            {
                ShowVoras2();
            }
            else
            {
                Common.LoanManager LM = new Common.LoanManager();
                OtherPerson = LM.GetMember(Convert.ToInt64(DebtorPerson.SelectedItem.Code));
                // A person who is not a member is loaded through GetNotMembersPersons by personnel
                // code and the first result is taken.
                if (OtherPerson == null)
                {
                    if (Convert.ToInt64(DebtorPerson.SelectedItem.Code) > 0)
                        OtherPerson = LM.GetNotMembersPersons("(Personnel.PersonnelCode=" + DebtorPerson.SelectedItem.Code + ")", "")[0];
                }
            }
            // Refills the deduction codes; with no obligor loaded yet it only clears them.
            LoadGhestCodes();
        }

        /// <summary>
        /// The debtor heir box is enabled only in heir mode.
        /// </summary>
        private void frmTransferDebtorToOther_Load(object sender, EventArgs e)
        {
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
        }

        /// <summary>
        /// Switching debtor mode clears the person and heir selections, enables the heir box
        /// accordingly and refills the person list under the guard, then runs LoadData once.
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

        /// <summary>
        /// Choosing an heir loads that heir's loans and accounts.
        /// </summary>
        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// Switching obligor mode clears both obligor selections, enables the heir box accordingly
        /// and refills the obligor list.
        /// </summary>
        private void chkVoras2_CheckedChanged(object sender, EventArgs e)
        {
            cmbVoras2.SelectedValue = -1;
            DebtorPerson.SelectedValue = -1;
            cmbVoras2.Enabled = chkVoras2.Checked;
            label12.Enabled = chkVoras2.Checked;
            FillPersonCombo2();
        }

        /// <summary>
        /// The item ID is the HeirRow stored by ShowVoras2; the obligor heir is loaded only for a
        /// positive ID, and the deduction codes are refreshed either way.
        /// </summary>
        private void cmbVoras2_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            OtherHeir = null;
            if (chkVoras2.Checked)
            {
                int hierId = (int)cmbVoras2.SelectedItem.ID;
                if (hierId > 0)
                {
                    Common.LoanManager LM = new Common.LoanManager();                   
                    OtherHeir = LM.GetHeir(Convert.ToInt64(DebtorPerson.SelectedItem.Code), hierId);
                }
            }
            LoadGhestCodes();
        }

        /// <summary>
        /// KeyPreview is set on the form, so key presses reach this shared handler before the
        /// focused control.
        /// </summary>
        private void frmTransferDebtorToOther_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void numGhestAmount_ValueChanged(object sender, ValueChangedEventArgs e)
        {

        }

        private void label1111_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The fee still owed is the selected fee account's debit minus credit, or 0 with no
        /// balance, and the same figure is copied into the transferable amount. Debit 300,000 and
        /// credit 180,000 give 120,000 on both sides.
        /// </summary>
        private void cmbkarmozdKasrCodeSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            AccountingEngin.BalanceManager accRep = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            DBAccess db = commonFunction.getDB();
            AccountingEngin.AccountBalanceClass ab = null;
            ListItem selectedItem = (ListItem)cmbkarmozdKasrCodeSource.SelectedItem;
            long accId = long.Parse(selectedItem.Value.ToString());
            ab = accRep.getAccountBalance(accId, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
            if (ab != null)
                numkarmozdSourceAmount.Value = (long)(ab.debtorRemain - ab.creditorRemain);
            else
                numkarmozdSourceAmount.Value = 0;
            numkarmozdDestinationAmount.Value = numkarmozdSourceAmount.Value;
        }
    }
}
