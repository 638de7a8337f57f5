/*
 * Runs a batch collection of loan installments for one region, either at one fixed amount for
 * every indebted member and heir on a chosen deduction code, or from an .xlsx sheet that lists
 * people and amounts one per row. A click on OK first validates the input; in sheet mode that step
 * also loads the sheet, checks it row by row and resolves each row's account. The result becomes a
 * list of GhestMemberClass entries and a running total. One accounting document is then saved from
 * that list, and Form3 rows can be written for each entry. The form's `accounts` array must stay
 * in step with the items in the bank account combo box, because the document reads the selected
 * account by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter.LoanAndShare
{
    public partial class frmGetAllMemberGhest : DockContent
    {
        /// <summary>
        /// Reports the outcome to whoever opened the form. It stays at the cancel value unless a
        /// document was saved in btnOK_Click.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;
        /// <summary>
        /// Runs parallel to cmbBankAccounts.Items: entry i is the account shown as item i.
        /// CreateDoc depends on this to turn the selected index into an account id.
        /// </summary>
        private AccountingEngin.AccountClass[] accounts = null;
        /// <summary>
        /// Order matters: the controls exist only after InitializeComponent, and the date starts as
        /// today. Regions are filled before the accounts, and the deduction code list stays empty
        /// until a region selection fires cmbRegion_SelectedIndexChanged.
        /// </summary>
        public frmGetAllMemberGhest()
        {
            // Builds the designer controls, so it must run before anything touches faDate1,
            // cmbRegion or cmbBankAccounts.
            InitializeComponent();            
            faDate1.SetDate(System.DateTimeManager.GetNowDateLong());
            Common.CF.FillActiveRegionsCombo(cmbRegion, false);
            LoadBankAccounts();
        }
        /// <summary>
        /// Fills the account combo in three groups, always in this order: the loan center's bank
        /// accounts, then the fee revenue account, then each sub-account of the configured debtors
        /// account. Every item added to the combo is also appended to `accounts`, so the indexes of
        /// both stay the same.
        /// </summary>
        private void LoadBankAccounts() {
            cmbBankAccounts.Items.Clear();
            accounts = AccountingEngin.Accounts.getBankAccounts(AppSetting.LoanCenterID);
            // With no bank accounts the combo stays empty and the other two groups are skipped.
            // This early exit is also what lets the Array.Resize calls below assume `accounts` is
            // not null.
            if (accounts == null) 
                return;
            foreach (AccountingEngin.AccountClass acc in accounts) {
                cmbBankAccounts.Items.Add("[" + acc.bankAccountNo + "]" + acc.bankAccountName + " " + acc.bankAccountBranch);
            }

            // A setting of zero or less means the fee account is not configured. The user gets a
            // message, but loading still goes on to the debtors group.
            if (AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId > 0) {
                common.DBAccess tempDB = common.commonFunction.getDB();
                AccountingEngin.AccountClass acc= AccountingEngin.Accounts.getAccountById(tempDB, AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId);
                // The temporary connection is cleared right after the lookup, so it is not held
                // open while the rest of the combo is filled.
                tempDB.Clear();
                if(acc!=null)
                    if (acc.accountCode > 0)
                    {
                        cmbBankAccounts.Items.Add("[" + acc.accountCode.ToString() + "]" + acc.title );
                        // Grows the array by one and puts the account in the new last slot,
                        // matching the combo item just added. With 3 bank accounts, for example,
                        // this account becomes index 3.
                        Array.Resize(ref accounts, accounts.Length + 1);
                        accounts[accounts.Length - 1] = acc;
                    }
               
            }
            else
                common.FarsiMSGBox.Show("حساب کارمزد در منوی تنظیمات حسابداری تنظیم نشده است");

            if (AccountingEngin.AccountingVariables.BedehkaranMotefaregheAccountId > 0)
            {
                // The sub-accounts found under the debtors account are appended in the order the
                // lookup returns them. Entries that are null or have an account code of zero or
                // less are skipped in both the combo and the array.
                AccountingEngin.AccountClass[] accs = AccountingEngin.Accounts.GetSubAccount(long.Parse(AccountingEngin.AccountingVariables.BedehkaranMotefaregheAccountId.ToString()));
                if (accs != null)
                {
                    foreach (AccountingEngin.AccountClass acc in accs)
                    {
                        if (acc != null)
                            if (acc.accountCode > 0)
                            {
                                cmbBankAccounts.Items.Add("[" + acc.accountCode.ToString() + "]" + acc.title );
                                Array.Resize(ref accounts, accounts.Length + 1);
                                accounts[accounts.Length - 1] = acc;
                            }

                    }
                   
                }
            }
            else
            {
                // Returning here skips the single-item auto-select below, so the user must pick an
                // account by hand.
                common.FarsiMSGBox.Show("حساب بدهکاران را در منوی تنظیمات حسابداری انتخاب کنید");
                return;
            }
            
                // Preselects the account only when exactly one item exists, so the user never has
                // to choose when there is no choice.
                if(cmbBankAccounts.Items.Count==1)
                    cmbBankAccounts.SelectedIndex = 0;

        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// usually focuses the offending control. In fixed-amount mode `ds` stays null. In sheet
        /// mode it holds the loaded sheet, and CheckDataSet has already added a resolved account
        /// column to it. btnOK_Click passes that `ds` straight on.
        /// </summary>
        private bool isDataEntryValid(ref DataSet ds)
        {
            // Starts as null, so any early return leaves the caller with no data set.
            ds = null;
            if (!faDate1.IsValidDate())
            {
                common.FarsiMSGBox.Show("تاريخ انتخاب نشده است");
                faDate1.Focus();
                return false;
            }
            // The issue date must fall inside the current fiscal year. The error message shows the
            // year's start and end dates so the user can correct the date.
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                string msg = "تاريخ انتخاب شده در محدوده سال مالي نيست";
                msg += "\nتاريخ شروع سال مالي :" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString();
                msg += "\nتاريخ پايان سال مالي :" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString();
                common.FarsiMSGBox.Show(msg);
                faDate1.Focus();
                return false;
            }
            // Reads the electronic ledger settings for the current fiscal year. The connection is
            // closed before the date comparison below.
            common.DBAccess db = common.commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel DTESM = new LoanCenter.Models.DaftarElectronicSettingModel();
            LoanCenter.Models.DaftarElectronicSettingModel.Item Row = DTESM.GetDaftarElectronicSetting(db, AccountingEngin.AccountingVariables.FiscalYearId);
            db.DisConnect();
            // A ToDate of zero or less means nothing has been sent yet, so no lower bound applies.
            if (Row.ToDate > 0)
            {
                long ndate = faDate1.GetDateLong();
                // The new document must be dated strictly after the last transaction already sent.
                // A date equal to ToDate is rejected, just like an earlier one.
                if (ndate <= Row.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + System.DateTimeManager.ChangeDate(Row.ToDate) + " می باشد" + Environment.NewLine +
                    "تاریخ ایجاد سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }
            if (cmbBankAccounts.SelectedIndex == -1)
            {
                cmbBankAccounts.Focus();
                common.FarsiMSGBox.Show("حسابی را انتخاب نمائيد");
                return false;
            }
            // A selectedValue of zero or less means no region is chosen. Both the deduction codes
            // and the member queries depend on the region.
            if (cmbRegion.selectedValue <= 0){
                cmbRegion.Focus();
                common.FarsiMSGBox.Show("منطقه را مشخص نمائيد");
                return false;
            }
            if (rdoAll.Checked)
            {
                // Amount must be positive. It also serves as the cap per person in
                // CreateGhestMemberList, so zero would produce only zero-amount rows.
                if (Amount.Value <= 0){
                    Amount.Focus();
                    common.FarsiMSGBox.Show("مبلغ قسط را مشخص نمائيد");
                    return false;
                }
                if (cmbKasrCodes.SelectedIndex < 0)
                {
                    cmbKasrCodes.Focus();
                    common.FarsiMSGBox.Show("کد کسر را مشخص نمائيد");
                    return false;
                }
            }
            else
            {
                // "-" is the label's starting text from the designer and means no file was picked
                // yet. The label text itself is the file path used below.
                if (lblFileName.Text.Equals("-") || lblFileName.Text.Equals(""))
                {
                    btnSelectFile.Focus();
                    common.FarsiMSGBox.Show("فايل اکسل انتخاب نشده است");
                    return false;
                }
               
                // Covers a file that was moved or deleted after it was picked.
                if (!File.Exists(lblFileName.Text))
                {
                    btnSelectFile.Focus();
                    common.FarsiMSGBox.Show("فايل اکسل انتخاب شده، وجود ندارد");
                    return false;
                }
                #region open file
               
                // Any error while reading the workbook is reported as an invalid file instead of
                // being thrown to the caller.
                try
                {
                    DataTable df= new Common.CF().GetExcelFileUsingOpenXml(lblFileName.Text);
                    if (df != null)
                    {
                        ds = new DataSet();
                        // A DataTable can belong to only one DataSet, so a copy is added. This
                        // keeps the new set from depending on who else owns `df`.
                        ds.Tables.Add(df.Copy());
                    }
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Normal, btnOK, "فايل انتخاب شده نامعتبر است");
                    return false;
                }

               
                #endregion 
                // Sheet mode passes only when every row checks out and has been given an account
                // id.
                if (!CheckDataSet(ref ds))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Validates the sheet and resolves accounts in one pass. Whole-blank rows are removed
        /// first. Each remaining row must have the layout: personnel code, heir row, first name,
        /// last name, amount, deduction code. The method appends a MemberAccountId column, which
        /// becomes index 6 and is later read by the sheet overload of CreateGhestMemberList. On
        /// success, every remaining row has that column filled.
        /// </summary>
        private bool CheckDataSet(ref DataSet ds) 
        {
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Normal, btnOK, "فايل انتخاب شده خالي است");
                return false;
            }
            if (ds.Tables[0].Rows.Count < 1)
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Normal, btnOK , "فايل انتخاب شده خالي است");
                return false;
            }
            // Exactly six columns are required. The column positions 0 to 5 used below depend on
            // this, and so does MemberAccountId landing at index 6.
            if (ds.Tables[0].Columns.Count != 6)
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Normal, btnOK, "ساختار فايل (تعداد ستونها) نامعتبر است");
                return false;
            }
            #region delete empty rows
            // Walks backwards so that RemoveAt(i) shifts only rows that have already been checked.
            for (int i = ds.Tables[0].Rows.Count - 1; i >= 0  ; i--)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                bool[] eemp = new bool[ds.Tables[0].Columns.Count];
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    eemp[j] = false;
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    // Blank sheet cells usually arrive as DBNull, whose ToString() is "", so the
                    // empty-string test is the one that catches them.
                    if (dr[j] == null)
                        eemp[j] = true;
                    else if(dr[j].ToString().Equals(""))                        
                         eemp[j] = true;
                }
                bool allEmpty = true;
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    if (!eemp[j])
                        allEmpty = false;

                // A row is dropped only when all six cells are blank. A row with even one value
                // stays and is validated below.
                if (allEmpty)
                {
                    ds.Tables[0].Rows.RemoveAt(i);
                }
            }
            // A sheet that held only blank rows is treated the same as an empty file.
            if (ds.Tables[0].Rows.Count == 0)
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Normal, btnOK, "فايل انتخاب شده خالي است");
                return false;
            }
            #endregion 
            // One connection is kept open for all per-row queries and inserts. Because of that,
            // every early return below must call db.Clear() and close the progress form.
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            Common.KossooratCodes k = new Common.KossooratCodes();
            // The region's installment deduction codes are loaded once. Every row's deduction code
            // must be one of them.
            List<Common.KossooratCodes> Kors = k.GetKossooratCodes(Common.KossooratType.Ghest, cmbRegion.selectedValue);
            #region get heirs and full names
            // Counts the surviving data rows from 1 for the error messages. After blank rows are
            // removed, it can differ from the sheet's own line number.
            int row = 1;
            ds.Tables[0].Columns.Add("MemberAccountId");
            db.RemoveCondition();
            db.ResetFieldCount();
            string strNotHeirs = "";
            string strNotGhest = "";
            // The progress form is sized to the row count and advanced once per row.
            // Application.DoEvents keeps it repainting during the long loop.
            common.frmProgress frm1 = common.frmProgress.ShowProgress("در حال بررسی فایل اکسل...", ds.Tables[0].Rows.Count);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                frm1.Increase();
                Application.DoEvents();
                Int64 persCode = 0;
                int heirType = 0;
                try
                {
                    // The personnel code must parse as a positive 64-bit integer. A non-number and
                    // a value of zero or less both give the same message.
                    persCode = Convert.ToInt64(dr[0].ToString());
                    if (persCode <= 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " کد پرسنلي بايد عددي بزرگتر از 0 باشد");
                        db.Clear();
                        frm1.Close();
                        return false;
                    }                    
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " کد پرسنلي بايد عددي بزرگتر از 0 باشد");
                    db.Clear();
                    frm1.Close();
                    return false;
                }
                // The heir row is optional. A blank cell leaves heirType at 0, which means the
                // member themself. Values 1 to 10 select an heir.
                if (dr[1] != null)
                {
                    if (!dr[1].ToString().Equals(""))
                    {
                        if (!int.TryParse(dr[1].ToString(), out heirType))
                        {
                            Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " رديف ورثه را بصورت عددي وارد نمائيد");
                            db.Clear();
                            frm1.Close();
                            return false;
                        }
                        if (heirType < 0 || heirType > 10)
                        {
                            Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " رديف ورثه بايد عددي از 0 تا 10 باشد");
                            db.Clear();
                            frm1.Close();
                            return false;
                        }
                    }
                    
                }
                if (dr[2] == null)
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " نام شخص وارد نشده است");
                    db.Clear();
                    frm1.Close();
                    return false;
                    
                }
                if (dr[2].ToString().Equals(""))
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " نام شخص وارد نشده است");
                    db.Clear();
                    frm1.Close();
                    return false;
                }

                if (dr[3] == null)
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " نام خانوادگي وارد نشده است");
                    db.Clear();
                    frm1.Close();
                    return false;
                }

                if (dr[3].ToString().Equals(""))
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " نام خانوادگي وارد نشده است");
                    db.Clear();
                    frm1.Close();
                    return false;
                }
                try
                {
                    // The amount is only validated here. The sheet overload of
                    // CreateGhestMemberList parses it again when it builds the list.
                    Int64 amount = Convert.ToInt64(dr[4].ToString());
                    if (amount <= 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK , "در رکورد شماره " + row.ToString() + " مبلغ قسط بايد عددي بزرگتر از 0 باشد");
                        db.Clear();
                        frm1.Close();
                        return false;
                    }
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK , "در رکورد شماره " + row.ToString() + " مبلغ قسط بايد عددي بزرگتر از 0 باشد");
                    db.Clear();
                    frm1.Close();
                    return false;
                }
                
                 
                Int64 KasrCode = 0;
                try
                {
                    // The deduction code is parsed twice. This first block only rejects values of
                    // zero or less and non-numbers. The next block checks that the code belongs to
                    // the selected region.
                    Int64 kasr = Convert.ToInt64(dr[5].ToString());
                    if (kasr <= 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر وام بايد عددي بزرگتر از 0 باشد");
                        db.Clear();
                        frm1.Close();
                        return false;
                    }
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر وام بايد عددي بزرگتر از 0 باشد");
                    db.Clear();
                    frm1.Close();
                    return false;
                }
                try
                {
                    KasrCode = Convert.ToInt64(dr[5].ToString());
                    // FindIndex returns -1 when no code in the region's list matches. For example,
                    // if the region has codes 51 and 52, a row with 60 fails here.
                    int x = Kors.FindIndex(a => a.Code == KasrCode);
                    if (x < 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر وام مربوط به منطقه انتخاب شده نمی باشد");
                        db.Clear();
                        frm1.Close();
                        return false;
                    }
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.Medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر وام مربوط به منطقه انتخاب شده نمی باشد");
                    db.Clear();
                    frm1.Close();
                    return false;
                }
                db.RemoveCondition();
                db.ResetFieldCount();
                // A heir row of 0, including a blank cell, selects the member query. Any other
                // value goes to the heir query with heirType as HeirRow.
                // The left outer join still returns the person when no account link exists for
                // this code. In that case AccountID comes back empty.
                if (heirType == 0)  
                    db.SelectSql = "select eee.*,m.*,0 as MemberAccountId from Member m left outer join (\r\n" +
                    "                    select ma.PersonelCode as mapersonelode,ma.MemberId,ma.AccountID,k.Code,k.id as KossoratCodeID from MemberAcountIDs ma " +
                    " inner join KossooratCodes k on ma.KossoratCodeID=k.ID \r\n" +
                    " where k.regionid=" + cmbRegion.selectedValue.ToString() + " and k.code=" + KasrCode.ToString() + " ) as eee on m.ID=eee.MemberId\r\n" +
                    " where m.PersonelCode in (select PersonnelCode from Personnel where AreaCodeID=" + cmbRegion.selectedValue.ToString() + "  ) and SuspendState <> " + ((int)Common.SuspendStates.NotHeir).ToString() +
                    " and PersonelCode=" + persCode.ToString();
                else
                    db.SelectSql = "select eee.*,H.*,0 as MemberAccountId from Heir H left outer join (\r\n" +
                    "                    select Ha.HeirPersCode as mapersonelode,Ha.HeirID as MemberId,Ha.AccountID,k.Code,k.id as KossoratCodeID from HeirAcountIDs Ha " +
                    " inner join KossooratCodes k on Ha.KossoratCodeID=k.ID \r\n" +
                    "    where k.regionid=" + cmbRegion.selectedValue.ToString() + " and k.code=" + KasrCode.ToString() + " ) as eee on H.ID=eee.MemberId\r\n" +
                    "    where  H.ParentPersonnelCode in (select PersonnelCode from Personnel where AreaCodeID=" + cmbRegion.selectedValue.ToString() + "  ) and SuspendState <> " + ((int)Common.SuspendStates.NotHeir).ToString() +
                    " and ParentPersonnelCode=" + persCode.ToString() + " and HeirRow=" + heirType.ToString();
                  // No row means the person is not in the region, is suspended as not-heir, or,
                  // for heirs, has no such HeirRow. Such codes are collected and reported together
                  // after the loop, not one by one.
                  DataSet dst1= db.GetDataSet();
                  if (dst1.Tables[0].Rows.Count <= 0)
                  {
                      if (strNotHeirs == "")
                          strNotHeirs = persCode.ToString();
                      else
                          strNotHeirs += ","+persCode.ToString();
                  }
                  else
                  {
                      // The member or heir ID comes from the first returned row. When the left
                      // join found a link row, its AccountID comes with it.
                      Int64 memberId = Int64.Parse(dst1.Tables[0].Rows[0]["ID"].ToString());
                      Int64 accId = 0;
                      // An empty AccountID means no link row exists yet for this person and
                      // deduction code. The code then tries to find the account by a code built
                      // from the person's identifiers.
                      if (!Int64.TryParse(dst1.Tables[0].Rows[0]["AccountID"].ToString(), out accId))
                      {
                          // Gives the deduction code's own record for the region. Its ID is stored
                          // in the new link row below.
                          Common.KossooratCodes kors = k.GetKossooratCodes((int)KasrCode, cmbRegion.selectedValue);
                          // The account code is made by joining text, not by adding numbers. A
                          // member with personnel code 1234 and deduction code 56 looks up 123456.
                          // An heir in row 2 of the same person looks up 1234256, since the raw
                          // heir-row cell sits between the two codes.
                          if(heirType == 0)
                              db.SelectSql = "select * from accounts where accountCode=" + persCode.ToString()  + KasrCode.ToString();
                          else
                            db.SelectSql = "select * from accounts where accountCode=" + persCode.ToString() + dr[1].ToString() + KasrCode.ToString();
                          dst1 = db.GetDataSet();
                          // When the account exists, a link row is inserted at once. The link
                          // stays in the table even if a later row makes this method return false.
                          if (dst1.Tables[0].Rows.Count > 0)
                          {
                              db.RemoveCondition();
                              db.ResetFieldCount();
                              if (heirType == 0)
                              {
                                  db.SetTableName("MemberAcountIDs");
                                  db.AddLong("PersonelCode", persCode);
                                  db.AddLong("MemberId", memberId);
                                  db.AddLong("AccountID", Int64.Parse(dst1.Tables[0].Rows[0]["accountId"].ToString()));
                                  db.AddInteger("KossoratCodeID", kors.ID);
                                  db.Insert();
                                  // Stores the resolved account on the sheet row so the list
                                  // builder can read it from column 6 without another query.
                                  dr["MemberAccountId"] = dst1.Tables[0].Rows[0]["accountId"].ToString();
                              }
                              else
                              {
                                  db.SetTableName("HeirAcountIDs");
                                  db.AddLong("HeirPersCode", persCode);
                                  db.AddLong("HeirID", memberId);
                                  db.AddInteger("HeirRow", int.Parse(dr[1].ToString()));
                                  db.AddLong("AccountID", Int64.Parse(dst1.Tables[0].Rows[0]["accountId"].ToString()));
                                  db.AddInteger("KossoratCodeID", kors.ID);
                                  db.Insert();
                                  dr["MemberAccountId"] = dst1.Tables[0].Rows[0]["accountId"].ToString();
                              }
                              
                          }
                          else
                          {
                              // No account for the built code means the person was found but has
                              // no installment account on this deduction code. These codes are
                              // reported separately.
                              if (strNotGhest == "")
                                  strNotGhest = persCode.ToString();
                              else
                                  strNotGhest += ","+persCode.ToString();
                          }
                      }
                      else
                          dr["MemberAccountId"] = dst1.Tables[0].Rows[0]["AccountID"].ToString();
                           

                  }
                  // Advances only after a row has been handled in full, so the early-return
                  // messages above name the row that failed.
                  row++;
            }
            db.Clear();
            frm1.Close();
            #endregion 
            // People who could not be found are reported before people with no installment
            // account. Either list makes the whole sheet fail, even though any link rows inserted
            // above are kept.
            if (strNotHeirs != "")
            {
                common.FarsiMSGBox.Show("کد های پرسنلی زیر یا عضو منطقه انتخابی نمی باشند یا کد کسر آنها اشتباه می باشد\n و یا شماره ردیف ورثه صحیح نمی باشد.\n"  + strNotHeirs);
                return false;
            }
            if (strNotGhest != "")
            {
                common.FarsiMSGBox.Show("کد های پرسنلی زیر با شماره ردیف ورثه داده شده یا عضو منطقه انتخابی نمی باشند.\n و یا برای کد کسر داده شده بدهکار نمی باشند.\n" + strNotGhest);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Opens the sample picture stored in the install folder with the shell, showing the user
        /// the expected column layout.
        /// </summary>
        private void btnSampleExcel_Click(object sender, EventArgs e)
        {
            string InstallPath = common.commonFunction.getInstallPath();
            System.Diagnostics.Process.Start("explorer", InstallPath + "\\PayAllMemberGhestSample.jpg");
        }
        /// <summary>
        /// The save happens only after validation, building the member list and a yes/no
        /// confirmation that shows the member count and total. Any earlier failure returns with the
        /// form still open. After saving, Form3 rows are optionally written under the new
        /// document's id, and the form closes with winState set to the next-step value.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DataSet ds = null;
            if (!isDataEntryValid(ref ds))
                return;
            List<GhestMemberClass> MemList = null;
            Int64 Sum = 0;
            if (rdoAll.Checked)
            {
                // The deduction combo holds the code values themselves, so the selected item's
                // text is parsed as the code.
                if (!CreateGhestMemberList(cmbRegion.selectedValue, Int32.Parse(cmbKasrCodes.Items[cmbKasrCodes.SelectedIndex].ToString()), ref MemList, ref Sum))
                    return;
            }
            else
            {
                if (!CreateGhestMemberList(ds, ref MemList, ref Sum))
                    return;
            }
            string msg = "تعداد کل اعضاء جهت ثبت اقساط : " + MemList.Count.ToString();
            msg += "\n\nجمع کل اقساط : " + common.commonFunction.changeToCurencyText(Sum.ToString());
            msg += "\n\nآيا از ثبت اقساط اعضاء مطمئن هستيد؟";
            if (common.FarsiMSGBox.Show(msg, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.YES) != DialogResult.Yes)
                return;
            // The document is saved first because CreateForm3 needs its docId, and the Form3 rows
            // record the balances left after this document.
            AccountingEngin.docClass NewDoc = CreateDoc(MemList, Sum);
            if (chkCreatForm3.Checked)
                CreateForm3(MemList, NewDoc.docId);
            common.FarsiMSGBox.Show("با موفقيت ثبت گرديد\nسند با شماره " + NewDoc.docNo.ToString() + " ایجاد شد.");
            this.winState = common.vars.NEXT_STATE;
            this.Close();
        }
        /// <summary>
        /// Builds the list straight from a sheet that CheckDataSet has already validated, so the
        /// parses here assume clean data. Each amount is taken as written, with no cap by the
        /// current debt, and the sum adds them all. For example, rows of 200000 and 150000 give a
        /// sum of 350000.
        /// </summary>
        private bool CreateGhestMemberList(System.Data.DataSet ds, ref List<GhestMemberClass> list, ref Int64 sum)
        {
            sum = 0;
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            Int64 persCode, accId;
            list = new List<GhestMemberClass>();
            int heirRow, kasrCode;
            common.frmProgress frm1 = common.frmProgress.ShowProgress("در حال ايجاد ليست اعضاء...", ds.Tables[0].Rows.Count);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                frm1.Increase();
                
                persCode = Convert.ToInt64(dr[0].ToString());
                heirRow = 0;
                // A blank heir-row cell gives 0 here too, matching how CheckDataSet chose the
                // member query.
                if (dr[1] != null)
                    if (!dr[1].ToString().Equals(""))
                        heirRow = Convert.ToInt32(dr[1].ToString());
                kasrCode = Convert.ToInt32(dr[5].ToString());
                // Column 6 is the MemberAccountId column that CheckDataSet appended and filled for
                // each row.
                accId = Convert.ToInt64(dr[6].ToString());
                GhestMemberClass g = new GhestMemberClass();
                g.AccountId = accId;
                g.HeirRow = heirRow;
                g.PersonCode = persCode;
                g.SalaryCode = kasrCode;
                g.Amount = Convert.ToInt64(dr[4].ToString());
                list.Add(g);
                sum += g.Amount;
            }
            db.Clear();
            frm1.Close();
            return true;
        }
        /// <summary>
        /// Fixed-amount mode. The method runs two queries: one for members whose deduction code has
        /// IsGhest 1 or 2, then one for heirs whose code has IsGhest 1 only. Both are limited to
        /// the region and the chosen code. People with no remaining debt are skipped. Each included
        /// person pays the smaller of Amount and their debt, and sum is the total of what is
        /// actually charged.
        /// </summary>
        private bool CreateGhestMemberList(Int64 regionCode, int kasrCode, ref List<GhestMemberClass> list, ref Int64 sum)
        {
            sum = 0;
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            Int64 persCode, accId;
            list = new List<GhestMemberClass>();
            int heirRow;
            string strsql = "\tSELECT p.PersonnelCode, ma.AccountID, k.Code as KasrCode \r\n" +
                "\t                FROM  member m inner join Personnel p on m.PersonelCode=p.PersonnelCode inner join MemberAcountIDs ma on m.ID=ma.MemberId inner join\r\n" +
                "\t                      KossooratCodes k on ma.KossoratCodeID=k.ID \r\n" +
                "\t                WHERE  (m.SuspendState<>" + ((int)Common.SuspendStates.NotHeir).ToString() + ") and AreaCodeID=" + regionCode.ToString() +
                "  and ((k.IsGhest=1)OR(k.IsGhest=2)) and k.Code=" + kasrCode.ToString();
            db.SelectSql = strsql;
            DataSet dst = db.GetDataSet();
            AccountingEngin.BalanceManager BMng = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            if (!common.commonFunction.isDataSetEmpty(dst))
            {
                common.frmProgress frm1 = common.frmProgress.ShowProgress("در حال ايجاد ليست اعضاء...", dst.Tables[0].Rows.Count);
                foreach (DataRow dr1 in dst.Tables[0].Rows)
                {
                    frm1.Increase();
                    persCode = Convert.ToInt64(dr1["PersonnelCode"].ToString());
                    heirRow = 0;
                    accId = Convert.ToInt64(dr1["AccountID"].ToString());
                    // Reads the remaining debt on the installment account for the current fiscal
                    // year, over the shared open connection.
                    long bebehke = (long)BMng.getAccountBalance(accId, AccountingEngin.AccountingVariables.FiscalYearId, true, db).debtorRemain;
                    if (bebehke <= 0)
                        continue;
                    GhestMemberClass g = new GhestMemberClass();
                    g.AccountId = accId;
                    g.HeirRow = heirRow;
                    g.PersonCode = persCode;
                    g.SalaryCode = Convert.ToInt32(dr1["KasrCode"].ToString());
                    // Caps the charge at the debt. With Amount at 500000 and a debt of 300000, the
                    // charge is 300000. With a debt of 800000, it is 500000.
                    if (Amount.Value > bebehke)
                        g.Amount = bebehke;
                    else
                        g.Amount = Amount.Value;
                    list.Add(g);
                    sum += g.Amount;
                }
                frm1.Close();

            }
            // The heir query reads HeirRow from the Heir table, so each heir entry carries its own
            // row number, not the 0 used for members.
            strsql = "\tSELECT p.PersonnelCode,H.HeirRow,  Ha.AccountID, k.Code as KasrCode\r\n" +
                "\t            FROM  Heir H inner join Personnel p on H.ParentPersonnelCode=p.PersonnelCode inner join HeirAcountIDs Ha on H.ID=Ha.HeirID inner join\r\n" +
                "\t                  KossooratCodes k on Ha.KossoratCodeID=k.ID \r\n" +
                "\t                WHERE  (H.SuspendState<>" + ((int)Common.SuspendStates.NotHeir).ToString() + ") and AreaCodeID=" + regionCode.ToString() +
                "  and k.IsGhest=1 and k.Code=" + kasrCode.ToString();
            db.SelectSql = strsql;
            dst = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(dst))
            {
                common.frmProgress frm1=common.frmProgress.ShowProgress("در حال ايجاد ليست اعضاء...", dst.Tables[0].Rows.Count);
                foreach (DataRow dr1 in dst.Tables[0].Rows)
                {
                    frm1.Increase();
                    persCode = Convert.ToInt64(dr1["PersonnelCode"].ToString());
                    heirRow = Convert.ToInt32(dr1["HeirRow"].ToString());
                    accId = Convert.ToInt64(dr1["AccountID"].ToString());
                    long bebehke = (long)BMng.getAccountBalance(accId, AccountingEngin.AccountingVariables.FiscalYearId, true, db).debtorRemain;
                    if (bebehke <= 0)
                        continue;
                    GhestMemberClass g = new GhestMemberClass();
                    g.AccountId = accId;
                    g.HeirRow = heirRow;
                    g.PersonCode = persCode;
                    g.SalaryCode = Convert.ToInt32(dr1["KasrCode"].ToString());
                    if (Amount.Value > bebehke)
                        g.Amount = bebehke;
                    else
                        g.Amount = Amount.Value;
                    list.Add(g);
                    sum += g.Amount;
                }
                frm1.Close();
            }
            db.Clear();
            return true;
        }
        /// <summary>
        /// Builds one balanced document. The first row puts the full total on the selected combo
        /// account with the flag set to true. Then one row per list entry puts that entry's amount
        /// on its own account with the flag set to false. Rows are numbered from 1, so with three
        /// members the rows are 1 to 4. debtorSum and creditorSum are both set to AllSum.
        /// </summary>
        private AccountingEngin.docClass CreateDoc(List<GhestMemberClass> list, Int64 AllSum)
        {
            AccountingEngin.DocWorker Worker = new AccountingEngin.DocWorker();
            if (Worker.db == null)
                Worker.db = common.commonFunction.getDB();
            Worker.db.KeepConnection = true;
                        
            AccountingEngin.docClass doc = new AccountingEngin.docClass();
            doc.attachment = "";
            doc.debtorSum = AllSum;
            doc.creditorSum = doc.debtorSum;
            doc.docId = -1;
            doc.orgId = AppSetting.LoanCenterID;
            // The document number is requested for this loan center and fiscal year before any
            // rows are built.
            doc.docNo = Worker.getProperDocNo(doc.orgId, AccountingEngin.AccountingVariables.FiscalYearId);
            doc.docType = AccountingEngin.AccountingVariables.DocType_IncreaseAllMemberLoan;
            doc.title = AccountingEngin.AccountingVariables.DocTitle_IncreaseAllMemberLoan;
            doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            // The issue date is the form's date, which isDataEntryValid already checked against
            // the fiscal year and the electronic ledger cut-off.
            doc.issueDate = faDate1.GetDateLong();            
            doc.signer1 = AccountingEngin.AccountingVariables.signer1;
            doc.signer2 = AccountingEngin.AccountingVariables.signer2;
            doc.signer3 = AccountingEngin.AccountingVariables.signer3;
            doc.signer4 = AccountingEngin.AccountingVariables.signer4;
            doc.signer5 = AccountingEngin.AccountingVariables.signer5;

            int i=0;
            AccountingEngin.docRowClass[] rows = null;           
            AccountingEngin.docRowClass[] row = new AccountingEngin.docRowClass[1];
            // The combo index picks the account through the parallel `accounts` array filled by
            // LoadBankAccounts.
            row[0] = Worker.createDocRow(AppSetting.LoanCenterID, accounts[cmbBankAccounts.SelectedIndex].accountId, true, AllSum, doc.issueDate, i + 1, null, "");
            rows = Worker.MergDocRows(rows, row, false);
            i++;
            common.frmProgress frm1 = common.frmProgress.ShowProgress("در حال ايجاد سند حسابداري...", list.Count);
            foreach (GhestMemberClass g in list)
            {
                frm1.Increase();
                row[0] = Worker.createDocRow(AppSetting.LoanCenterID, g.AccountId, false, g.Amount, doc.issueDate, i + 1, null, "");
                rows = Worker.MergDocRows(rows, row, false);
                i++;
            }
            doc.docRows = rows;
            // The result of SaveDoc replaces the local doc. btnOK_Click reads docId and docNo from
            // that result.
            doc = Worker.SaveDoc(doc);
            frm1.Close();
            if (Worker.db != null)
                Worker.db.Clear();
            return doc;
        }
        
        /// <summary>
        /// For each list entry, the method reads the existing Form3 row and the debt left after the
        /// new document. It then deletes any existing row and writes a new one marked as a manual
        /// payment under docId. Entries with debt left pass the installment amount and the
        /// remaining balance. Entries that are paid off pass -1 in those fields.
        /// </summary>
        private void CreateForm3(List<GhestMemberClass> list, Int64 docId)
        {
            Common.Form3Manager Mng = new Common.Form3Manager();
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;

            AccountingEngin.BalanceManager Bmng = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            
            common.frmProgress frmp = common.frmProgress.ShowProgress("در حال ايجاد فرم 3...",list.Count);
            // The manager shares this open connection and is told not to close it. The connection
            // is cleared once, after the loop.
            Mng.db = db;
            Mng.DBMustBeClosed = false;
            foreach (GhestMemberClass g in list)
            {
                frmp.Increase();
                Common.Form3Class fc = Mng.GetForm3Row(g.PersonCode, g.HeirRow, g.SalaryCode);
                // This balance is read after the document was saved, so it is the debt left after
                // this collection.
                long credit = (long)Bmng.getAccountBalance(g.AccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, db).debtorRemain;
                
             // Action rules. With no existing row, the action stays Edit. With an existing row and
             // debt left, it stays Edit unless the old row was Create, which is kept. With an
             // existing row and no debt left, it becomes Delete.
             Common.Form3ActionType at = Common.Form3ActionType.Edit;
                if (fc != null)
                {
                    if (credit > 0)
                    {
                        if (fc.Action == Common.Form3ActionType.Create)
                            at = Common.Form3ActionType.Create;
                    }
                    else
                        at = Common.Form3ActionType.Delete;
                }
                if (credit > 0)
                {
                    // Any current row for this person, heir row and code is removed before the
                    // replacement is created, so only one row is left.
                    Mng.DeleteForm3(g.PersonCode, g.HeirRow, g.SalaryCode, false);
                    Mng.CreateNewRow(g.PersonCode, g.SalaryCode, at, g.Amount, credit, credit,
                        g.HeirRow,-1, AppSetting.CurentMonth,Common.Form3Operations.ManualPayMent,docId);
                
                }
                else
                {
                        Mng.DeleteForm3(g.PersonCode, g.HeirRow, g.SalaryCode, false);
                        Mng.CreateNewRow(g.PersonCode, g.SalaryCode, at, -1, -1, -1,
                            g.HeirRow, -1, AppSetting.CurentMonth, Common.Form3Operations.ManualPayMent, docId);
                }
               
                
            }
            frmp.Close();
            db.Clear();
        }
        /// <summary>
        /// Fixed-amount mode enables the amount and deduction code inputs and disables the file
        /// controls. Switching between the radio buttons fires both handlers.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            Amount.Enabled = rdoAll.Checked;
            cmbKasrCodes.Enabled = rdoAll.Checked;
            btnSelectFile.Enabled = rdoExcel.Checked;
            lblFileName.Enabled = rdoExcel.Checked;
            btnSampleExcel.Enabled = rdoExcel.Checked;
        }

        /// <summary>
        /// Sets the amount and file controls from the current radio states. The deduction combo's
        /// enabled state is left to rdoAll_CheckedChanged, which also runs on every switch.
        /// </summary>
        private void rdoExcel_CheckedChanged(object sender, EventArgs e)
        {
            Amount.Enabled = rdoAll.Checked;
            btnSelectFile.Enabled = rdoExcel.Checked;
            lblFileName.Enabled = rdoExcel.Checked;
            btnSampleExcel.Enabled = rdoExcel.Checked;
        }

        /// <summary>
        /// Rebuilds the deduction codes for the new region. The list is cleared first so codes from
        /// the old region cannot stay selected. With no region chosen, the list stays empty.
        /// </summary>
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbKasrCodes.Items.Clear();
            cmbKasrCodes.Text = "";
            if (cmbRegion.selectedValue <= 0)
                return;
            Common.KossooratCodes k = new Common.KossooratCodes();
            List<Common.KossooratCodes> Kors = k.GetKossooratCodes(Common.KossooratType.Ghest, cmbRegion.selectedValue);
            foreach (Common.KossooratCodes K in Kors)
            {
                cmbKasrCodes.Items.Add( K.Code);
            }
            // Preselects the code only in fixed-amount mode and only when the region has exactly
            // one code.
            if (rdoAll.Checked)
                if(cmbKasrCodes.Items.Count==1)
                    cmbKasrCodes.SelectedIndex=0;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Only .xlsx files can be picked, which matches the Open XML reader used in
            // isDataEntryValid. The dialog's result is not checked here because the FileOk handler
            // records the choice.
            openFileDialog1.Filter = "excelFile|*.xlsx";
            openFileDialog1.ShowDialog();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// FileOk fires only when the user confirms a file, so a cancelled dialog leaves the
        /// previous path in the label.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            if(openFileDialog1.FileName.Length>0)
                lblFileName.Text=openFileDialog1.FileName;
        }
        /// <summary>
        /// One person in the collection. HeirRow is 0 for a member. SalaryCode holds the deduction
        /// code. Amount is what this document charges to AccountId.
        /// </summary>
        public class GhestMemberClass{
            public Int64 PersonCode;
            public Int64 AccountId;
            public int HeirRow;
            public Int64 Amount;
            public int SalaryCode;
        }
       

     

    }
}
