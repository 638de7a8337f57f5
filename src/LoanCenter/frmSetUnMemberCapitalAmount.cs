/*
 * Records an increase to a person's deposit as an accounting document. Picking a person in the
 * search box loads that member into CurrentMember and fills the code list with the member region's
 * parSaham codes. Choosing a code enables the inputs and shows the current creditor balance of the
 * member's account for that code. Confirming validates the inputs and creates the account if it is
 * missing. It then checks the electronic ledger cutoff date and saves a two-row document for the
 * added amount. Then it reloads the balance, so a person must be chosen before a code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Common;
using common;
using LoanCenter.Models;
using AccountingEngin;

namespace LoanCenter
{
    public partial class frmSetUnMemberCapitalAmount : DockContent
    {
        /// <summary>
        /// Filled by LoadData from the selected search item; Repeal_Click reads its regionId,
        /// Accounts, PersonCode and names, so it must be loaded before the confirm button is used.
        /// </summary>
        MemberClass CurrentMember = null;
        public frmSetUnMemberCapitalAmount()
        {
            InitializeComponent();
            // The search box loads its candidate people from the database using the search setting
            // returned by CF.
            this.person.FillFromDb(common.commonFunction.getDB(), Common.CF.GetManuallyCreatedMemberSearchSetting());
            this.faDate1.SetDate(DateTimeManager.GetNowDateLong());
           
            // The amount and date inputs stay disabled until a code is picked, and
            // cmbKasrCode_SelectedIndexChanged enables them.
            this.CurrentCapital.Enabled = false;
            this.AddedCapital.Enabled = false;
            this.faDate1.Enabled = false;
        }

        private void PersonnelCode_ItemSelected(object sender, EventArgs e)
        {  

        }
        /// <summary>
        /// Runs the checks in a fixed order, with the fiscal-year closure first; at the first
        /// failure it focuses the control involved where there is one, shows a message and returns
        /// false.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("سال مالي بسته شده است");
                return false;
            }
            if (this.person.SelectedItem.ID <= 0)
            {
                this.person.Focus();
                common.FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return false;
            }
            // The combo is a DropDownList, so its text is empty only while no code is selected.
            if (this.cmbKasrCode.Text.Trim().Length <= 0)
            {
                this.cmbKasrCode.Focus();
                common.FarsiMSGBox.Show("کد کسر سپرده را انتخاب کنید.");
                return false;
            }            
            // Zero and negative amounts are both rejected.
            if (this.AddedCapital.Value <= 0)
            {
                this.AddedCapital.Focus();
                common.FarsiMSGBox.Show("مبلغ کل وام را وارد نمائيد");
                return false;
            }
            if (this.faDate1.IsValidDate() == false)
            {
                this.faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده نامعتبر است");
                return false;
            }
            // The document date must fall inside the current fiscal year, not only be a valid
            // date.
            if (AccountingEngin.FiscalYears.isInFiscalYear(this.faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId) == false)
            {
                this.faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }
            
            

            return true;
        }

        private void Repeal_Click(object sender, EventArgs e)
        {
            if (this.IsDataEntryValid() == false)
                return;

            // The combo items are the Code values added in person_ItemSelected, so the selected
            // text is parsed back to the numeric code.
            int kasrCode = int.Parse(this.cmbKasrCode.Text);
            Common.KossooratCodes Kkasr = new Common.KossooratCodes();
            Common.KossooratCodes kcode = Kkasr.GetKossooratCodes(kasrCode, CurrentMember.regionId);
            long memberAccountId = 0;
            // If several accounts share the code, the last one wins; 0 means the member has no
            // account for this code yet.
            foreach (var item in CurrentMember.Accounts)
            {
                if (item.KasrCode == kasrCode)
                    memberAccountId = item.AccountID;
            }

            common.DBAccess db = common.commonFunction.getDB();
            // The account is created before the confirmation prompt, so it exists even if the user
            // then answers No.
            if (memberAccountId <= 0)
            {
                memberAccountId = Common.LoanManager.CreateMemberAccount(CurrentMember.PersonCode, CurrentMember.MemberId, 0, 0, kasrCode, CurrentMember.firstName + " " + CurrentMember.lastName, kcode.accountId, kcode.ID, "LoanAccount", db, false);
            }


            if (common.FarsiMSGBox.Show("آيا از افزايش سپرده مطمئن هستيد؟", "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != System.Windows.Forms.DialogResult.Yes)
                return;

            common.DBAccess db1 = common.commonFunction.getDB("DaftarElectronicSetting");
            DaftarElectronicSettingModel clssF = new DaftarElectronicSettingModel();
            LoanCenter.Models.DaftarElectronicSettingModel.Item setting_obj = clssF.GetDaftarElectronicSetting(db1, AccountingEngin.AccountingVariables.FiscalYearId);
            db1.DisConnect();
            // A positive ToDate is a cutoff for the electronic ledger, and the document date must
            // be strictly later; for example, a document dated exactly on ToDate is refused.
            if (setting_obj.ToDate > 0)
            {
                long newDate = faDate1.GetDateLong();
                if (newDate <= setting_obj.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + System.DateTimeManager.ChangeDate(setting_obj.ToDate) + " می باشد" + Environment.NewLine + "تاریخ سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return;
                }
            }

            // Falls back to the default connection when the worker has none of its own.
            DocWorker dW = new DocWorker();
            if (dW.db == null)
                dW.db = common.commonFunction.getDB();

            docClass document = new docClass();
            document.attachment = "";
            // Both sums equal the added amount, matching the two rows built below.
            document.debtorSum = this.AddedCapital.Value;
            document.creditorSum = this.AddedCapital.Value;
            document.docId = -1;
            document.docNo = dW.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            document.docType = AccountingVariables.DocType_SetUnMemberLoanAmountAndCapitalAmount;
            document.fiscalYearId = AccountingVariables.FiscalYearId;
            document.isFinalized = false;
            document.isManual = true;
            document.issueDate = this.faDate1.GetDateLong();
            document.orgId = AppSetting.LoanCenterID;
            document.signer1 = AccountingVariables.signer1;
            document.signer2 = AccountingVariables.signer2;
            document.signer3 = AccountingVariables.signer3;
            document.signer4 = AccountingVariables.signer4;
            document.signer5 = AccountingVariables.signer5;


            document.title = AccountingVariables.DocTitle_SetUnMemberLoanAmountAndCapitalAmount + " برای " + CurrentMember.firstName + " " + CurrentMember.lastName;

            // Rows are built one at a time in a single-element array and merged into
            // docRowsFamilyA; the index is 0 for the first row and 1 for the second.
            long docrowNumberIndex = 0;
            AccountingEngin.docRowClass[] docRowsFamilyA = null;
            AccountingEngin.docRowClass[] docrows = new docRowClass[1];
            docrows[0] = new docRowClass();

            long ccId = AccountingVariables.SarmayeNamoshakhasAccountId;
            // The two rows carry the same amount with opposite flag values, the first on
            // SarmayeNamoshakhasAccountId and the second on the member's account.
            docrows[0] = dW.createDocRow(document.orgId, ccId, true, this.AddedCapital.Value, document.issueDate, docrowNumberIndex, null, "");
            docRowsFamilyA = dW.MergDocRows(docRowsFamilyA, docrows, false);

            docrowNumberIndex++;
            ccId = memberAccountId;
            docrows[0] = dW.createDocRow(document.orgId, ccId, false, this.AddedCapital.Value, document.issueDate, docrowNumberIndex, null, "");
            docRowsFamilyA = dW.MergDocRows(docRowsFamilyA, docrows, false);
            
            document.docRows = docRowsFamilyA;            
            // SaveDoc returns the saved document, and its docNo is the one shown in the success
            // message.
            document = dW.SaveDoc(document);
            if (dW.db != null) dW.db.Clear();

            common.EventsLogManager.SaveEvent(new EventsLogClass("سرمايه", "افزايش سرمايه براي افراد متفرقه " + CurrentMember.firstName + " " + CurrentMember.lastName, CurrentMember.PersonCode, CurrentMember.PersonCode,
             common.EventLogOperation.Add));

            
            // Reloads the member and balance so the shown current capital includes this increase,
            // and resets the added amount to 0.
            LoadData();
            common.FarsiMSGBox.Show("با موفقيت ثبت گرديد" + "\n" +
            "سند شماره : " + document.docNo.ToString());
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads CurrentMember whenever a person is selected, even if no code is chosen yet; the
        /// balance lookup runs only once a code is selected.
        /// </summary>
        private void LoadData()
        {
            if (this.person.SelectedItem.ID <= 0)
                return;
            LoanManager loanMgr = new LoanManager();
            // The member is looked up by the search item's Code converted to a number, not by its
            // ID.
            CurrentMember = loanMgr.GetMember(Convert.ToInt64(this.person.SelectedItem.Code));

            if (this.cmbKasrCode.Text.Length <= 0)
                return;

            int kasrCode = int.Parse(this.cmbKasrCode.Text);
            long memberAccountId = 0;
            foreach (var item in CurrentMember.Accounts)
            {
                if(item.KasrCode == kasrCode)
                    memberAccountId = item.AccountID;
            }

            common.DBAccess db = common.commonFunction.getDB("Vams");
            AccountingEngin.BalanceManager balanceMgr = new BalanceManager(AppSetting.LoanCenterID);
            // Reads the balance of the account matching the selected code for the current fiscal
            // year through a separate database connection, which is cleared right after.
            AccountBalanceClass cAB = balanceMgr.getAccountBalance(memberAccountId, AccountingVariables.FiscalYearId, true, db);
            db.Clear();
            this.CurrentCapital.Value = 0;
            // With no balance record the shown capital stays 0; otherwise the creditor remainder
            // is shown.
            if (cAB != null)
                this.CurrentCapital.Value = (long)cAB.creditorRemain;
            this.AddedCapital.Value = 0;

        }

        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (this.person.SelectedItem.ID <= 0)
                return;
            LoadData();

            // Clears the codes of the previously selected person before the new person's region
            // codes are added.
            this.cmbKasrCode.Items.Clear();

            Common.KossooratCodes Kkasr = new Common.KossooratCodes();
            // Only codes of type parSaham for the member's region are offered.
            List<Common.KossooratCodes> kasrList = Kkasr.GetKossooratCodes(Common.KossooratType.parSaham, CurrentMember.regionId);

            foreach (var item in kasrList)
            {
                this.cmbKasrCode.Items.Add(item.Code);
            }

        }

        /// <summary>
        /// Releases the search box's database connection when the form closes.
        /// </summary>
        private void frmChangeGhestAmount_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.person.db != null)
                this.person.db.Clear();
        }

        private void frmSetUnMemberLoanAmount_KeyDown(object sender, KeyEventArgs e)
        {
            string keyCode = e.KeyCode.ToString().ToUpper();

            // Shortcut keys are handled by the shared CF helper, which receives the form itself.
            Common.CF.HandleKeyDown(this, sender, e);
        }

        private void cmbKasrCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a code unlocks the inputs and loads the balance for that code's account.
            this.CurrentCapital.Enabled = true;
            this.AddedCapital.Enabled = true;
            this.faDate1.Enabled = true;
            LoadData();
        }
    }
}
