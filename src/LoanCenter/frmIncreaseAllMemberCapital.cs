/*
 * Raises the deposit balances of many members and heirs at once and records the increase in one
 * accounting document. The user either gives a fixed amount for every member and heir of a region
 * under one deduction code, or supplies an Excel file with a separate amount per person. The OK
 * handler calls isDataEntryValid first. In Excel mode that also runs CheckDataSet, which finds
 * each person's account and adds two columns to the table. A CreateIncreaseCapitalList overload
 * then builds the list, and after confirmation CreateDoc posts it and CreateForm3 may follow. The
 * accounts array must stay index-aligned with the bank account combo, because CreateDoc picks the
 * debited account by the combo's SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;


namespace LoanCenter
{
    public class frmIncreaseAllMemberCapital : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Stays CANCEL_STATE unless the OK handler finishes a save, where it is set to NEXT_STATE
        /// just before the form closes, so a caller can tell a completed run from a cancel.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;
        public System.FaDate faDate1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbBankAccounts;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Holds one entry per item of cmbBankAccounts, in the same order, so
        /// cmbBankAccounts.SelectedIndex indexes straight into it when the debtor row of the
        /// document is built.
        /// </summary>
        private AccountingEngin.AccountClass[] accounts = null;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbKasrCodes;
        private System.Windows.Forms.Button btnSampleExcel;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.RadioButton rdoExcel;
        private common.NumberBox Amount;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label3;
        private Combo.Combo cmbRegion;
        private System.Windows.Forms.CheckBox chkCreatForm3;
        private System.ComponentModel.IContainer components = null;
        #region init
        /// <summary>
        /// Order matters here: the controls must exist before the date is set, and the region combo
        /// is filled before the bank accounts are loaded.
        /// </summary>
        public frmIncreaseAllMemberCapital()
        {
            InitializeComponent();
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
            Common.CF.FillActiveRegionsCombo(cmbRegion, false);
            LoadBankAccounts();

        }
        #endregion
     
        #region functions
        /// <summary>
        /// Fills the account combo and the accounts array in step: the bank accounts first, then
        /// the account configured as LoanIntrestRevenueAccountId, then each sub-account of
        /// BedehkaranMotefaregheAccountId. Every combo item appended gets a matching array element
        /// appended by resizing the array by one.
        /// </summary>
        private void LoadBankAccounts()
        {
            cmbBankAccounts.Items.Clear();
            accounts = AccountingEngin.Accounts.getBankAccounts(AppSetting.LoanCenterID);
            // With no bank accounts, the method stops here, so neither the extra account nor the
            // sub-accounts are added and the combo stays empty.
            if (accounts == null)
                return;
            foreach (AccountingEngin.AccountClass account in accounts)
            {
                cmbBankAccounts.Items.Add("[" + account.bankAccountNo + "]" + account.bankAccountName + " " + account.bankAccountBranch);
            }

            // When the setting is 0 or less, a message is shown and loading continues without this
            // account.
            if (AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId > 0)
            {
                common.DBAccess db = common.commonFunction.getDB();
                AccountingEngin.AccountClass ac = AccountingEngin.Accounts.getAccountById(db, AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId);
                db.Clear();
                // Only an account found with a positive accountCode is listed, so the combo and
                // the array both grow or neither does.
                if (ac != null)
                    if (ac.accountCode > 0)
                    {
                        cmbBankAccounts.Items.Add("[" + ac.accountCode.ToString() + "]" + ac.title);
                        // The array is grown only after the combo item is added, which keeps item
                        // index n pointing at accounts[n].
                        Array.Resize<AccountingEngin.AccountClass>(ref accounts, accounts.Length + 1);
                        accounts[accounts.Length - 1] = ac;
                    }
            }
            else
                common.FarsiMSGBox.Show("حساب کارمزد در منوی تنظیمات حسابداری تنظیم نشده است");

            if (AccountingEngin.AccountingVariables.BedehkaranMotefaregheAccountId > 0)
            {
                // The id setting is turned to a string and parsed as long because GetSubAccount is
                // called with a long id.
                AccountingEngin.AccountClass[] ar = AccountingEngin.Accounts.GetSubAccount(long.Parse(AccountingEngin.AccountingVariables.BedehkaranMotefaregheAccountId.ToString()));
                if (ar != null)
                {
                    foreach (AccountingEngin.AccountClass ac in ar)
                    {
                        // Null entries and entries with a code of 0 or less are skipped in the
                        // combo and the array alike, keeping both aligned.
                        if (ac != null)
                            if (ac.accountCode > 0)
                            {
                                cmbBankAccounts.Items.Add("[" + ac.accountCode.ToString() + "]" + ac.title);
                                Array.Resize<AccountingEngin.AccountClass>(ref accounts, accounts.Length + 1);
                                accounts[accounts.Length - 1] = ac;
                            }
                    }
                }
            }
            else
            {
                // Returning here skips the single-item auto-selection below, so the user must pick
                // an account by hand.
                common.FarsiMSGBox.Show("حساب بدهکاران را در منوی تنظیمات حسابداری انتخاب کنید");
                return;
            }

            // Only when exactly one account was listed is it chosen automatically; with two or
            // more, nothing is chosen and validation asks for a choice.
            if (cmbBankAccounts.Items.Count == 1)
                cmbBankAccounts.SelectedIndex = 0;

        }
        #endregion
   
        #region Form
        /// <summary>
        /// Checks the form in a fixed order and stops at the first failure, focusing the offending
        /// control and showing a message. ds is an output: it stays null in fixed-amount mode and
        /// is filled from the Excel file in file mode, after CheckDataSet has also changed it.
        /// </summary>
        private bool isDataEntryValid(ref DataSet ds)
        {
            // Clearing ds first means a caller never gets a DataSet from an earlier call when this
            // one fails or runs in fixed-amount mode.
            ds = null;
            if (!faDate1.IsValidDate())
            {
                common.FarsiMSGBox.Show("تاريخ انتخاب نشده است");
                faDate1.Focus();
                return false;
            }

            // The date must fall inside the current fiscal year; the message lists that year's
            // start and end dates so the user can correct it.
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                string str = "تاريخ انتخاب شده در محدوده سال مالي نيست";
                str += "\nتاريخ شروع سال مالي :" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString();
                str += "\nتاريخ پايان سال مالي :" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString();
                common.FarsiMSGBox.Show(str);
                faDate1.Focus();
                return false;
            }

            #region Check DateTime Form Daftar Electronic
            common.DBAccess dbDE = common.commonFunction.getDB("DaftarElectronicSetting");
            Models.DaftarElectronicSettingModel objModelDE = new Models.DaftarElectronicSettingModel();
            Models.DaftarElectronicSettingModel.Item objServiceDe = objModelDE.GetDaftarElectronicSetting(dbDE, AccountingEngin.AccountingVariables.FiscalYearId);
            // The connection is closed right after reading the setting because nothing else in
            // this method uses it.
            dbDE.DisConnect();
            // A ToDate of 0 or less means nothing has been sent yet, and the check is skipped.
            // Otherwise the chosen date must be strictly later, so a date equal to ToDate is
            // rejected as well.
            if (objServiceDe.ToDate > 0)
            {
                long checkDateBL = faDate1.GetDateLong();
                if (checkDateBL <= objServiceDe.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(objServiceDe.ToDate) + " می باشد" + Environment.NewLine + "تاریخ افزایش سپرده نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }
            #endregion

            if (cmbBankAccounts.SelectedIndex == -1)
            {
                cmbBankAccounts.Focus();
                common.FarsiMSGBox.Show("حسابی را انتخاب نمائيد");
                return false;
            }

            // Region values of 0 or less mean no region was picked; the combo starts with
            // selectedValue -1.
            if (cmbRegion.selectedValue <= 0)
            {
                cmbRegion.Focus();
                common.FarsiMSGBox.Show("منطقه را مشخص نمائيد");
                return false;
            }
            // In fixed-amount mode only the amount and the deduction code are checked, and no file
            // is read.
            if (rdoAll.Checked)
            {
                if (Amount.Value <= 0)
                {
                    Amount.Focus();
                    common.FarsiMSGBox.Show("ميزان افزايش سرمايه را مشخص نمائيد");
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
                // The label starts with the text "-" from the designer, so "-" as well as an empty
                // text counts as no file chosen.
                if (lblFileName.Text.Equals("-") || lblFileName.Text.Equals(""))
                {
                    btnSelectFile.Focus();
                    common.FarsiMSGBox.Show("فايل اکسل انتخاب نشده است");
                    return false;
                }

                if (!System.IO.File.Exists(lblFileName.Text))
                {
                    btnSelectFile.Focus();
                    common.FarsiMSGBox.Show("فايل اکسل انتخاب شده، وجود ندارد");
                    return false;
                }

                try
                {
                    // Any exception while reading the workbook is caught below and reported as an
                    // invalid file. If the reader returns null, ds stays null and is passed on as
                    // is.
                    DataTable dt = new Common.CF().GetExcelFileUsingOpenXml(lblFileName.Text);
                    if (dt != null)
                    {
                        ds = new DataSet();
                        // A copy of the table is added, so the DataSet owns its own table and not
                        // the reader's instance.
                        ds.Tables.Add(dt.Copy());
                    }
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.small, btnOK, "فايل انتخاب شده نامعتبر است", true);
                    return false;
                }

                // Checking the rows also fills in account ids and share amounts, so the DataSet
                // this method returns is ready for the Excel overload of
                // CreateIncreaseCapitalList.
                if (!CheckDataSet(ref ds))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Checks the Excel table row by row and adds what later steps need. Expected columns are:
        /// 0 personnel code, 1 heir row (blank means 0), 2 first name, 3 last name, 4 amount, 5
        /// deduction code. After fully empty rows are removed, each row is checked and the person
        /// is looked up. Two columns are appended and filled: MemberAccountId (index 6) and
        /// ShredShareAmount (index 7). It returns false at the first bad cell, or after the loop if
        /// any personnel codes could not be matched.
        /// </summary>
        private bool CheckDataSet(ref DataSet ds)
        {

            #region حذف سطرهاي خالي
            if(common.commonFunction.isDataSetEmpty(ds))
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.small, btnOK, "فايل انتخاب شده خالي است", true);
                return false;
            }
            
            if (ds.Tables[0].Rows.Count < 1)
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.small, btnOK, "فايل انتخاب شده خالي است", true);
                return false;
            }
            // The file must have exactly six columns. The two extra columns are added only after
            // this check, so the count here sees just the file's own columns.
            if (ds.Tables[0].Columns.Count != 6)
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.small, btnOK, "ساختار فايل (تعداد ستونها) نامعتبر است", true);
                return false;
            }
            // The loop runs backwards so RemoveAt(i) never shifts a row that has not been visited
            // yet.
            for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                bool[] flag = new bool[ds.Tables[0].Columns.Count];
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    flag[j] = false;
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    // A DBNull cell gives an empty string from ToString, so blank Excel cells
                    // count as empty here too.
                    if (dr[j] == null)
                        flag[j] = true;
                    else
                        if (dr[j].ToString().Equals(""))
                            flag[j] = true;

                }
                bool isEmptyRow = true;
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    if (flag[j] == false)
                        isEmptyRow = false;
                // A row is removed only when all six cells are empty; a row with any value stays
                // and is checked fully below.
                if (isEmptyRow == true)
                {
                    ds.Tables[0].Rows.RemoveAt(i);
                }

            }
            // If every row was blank, the file is treated as empty, the same as a file with no
            // rows.
            if (ds.Tables[0].Rows.Count == 0)
            {
                Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.small, btnOK, "فايل انتخاب شده خالي است", true);
                return false;
            }
            #endregion

            List<long> ghestcodes = new List<long>();
            common.DBAccess tmpdb = common.commonFunction.getDB();
            // One connection is kept open for the whole loop; every exit path below calls
            // tmpdb.Clear and closes the progress window together.
            tmpdb.KeepConnection = true;
            #region ghestcode
            if (ds.Tables[0].Columns.Count == 7)
            {
                tmpdb.SetTableName("[Level]");
                DataSet tmpds = tmpdb.GetDataSet();
                if (!common.commonFunction.isDataSetEmpty(tmpds))
                    ghestcodes.AddRange(tmpdb.GetLongArray("ID"));
            }
            #endregion

            Common.KossooratCodes KasrCodeObj = new Common.KossooratCodes();
            // These are the part-share deduction codes of the selected region; each row's column 5
            // must be one of them.
            List<Common.KossooratCodes> cods = KasrCodeObj.GetKossooratCodes(Common.KossooratType.parSaham, this.cmbRegion.selectedValue);

            // These columns are filled per row below and read by position (6 and 7) in the Excel
            // overload of CreateIncreaseCapitalList.
            ds.Tables[0].Columns.Add("MemberAccountId");
            ds.Tables[0].Columns.Add("ShredShareAmount");

            // Counts rows after the blank ones are removed, so the record number in messages is
            // the position among the non-empty rows.
            int row = 1;
            tmpdb.RemoveCondition(); tmpdb.ResetFieldCount();
            string erro1 = "", erro2 = "";
            common.frmProgress pg = common.frmProgress.ShowProgress("در حال بررسی فایل اکسل...", ds.Tables[0].Rows.Count);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // DoEvents lets the progress window repaint while the whole check runs on the UI
                // thread.
                pg.Increase(); Application.DoEvents();
                long personelCode = 0;
                int HeirRow=0;
                try
                {
                    // A non-numeric cell throws and a zero or negative value is rejected; both
                    // give the same message with the record number.
                    personelCode = Convert.ToInt64(dr[0].ToString());
                    if (personelCode <= 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " کد پرسنلي بايد عددي بزرگتر از 0 باشد", true);
                        tmpdb.Clear(); pg.Close();
                        return false;
                    }
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " کد پرسنلي بايد عددي بزرگتر از 0 باشد", true);
                    tmpdb.Clear(); pg.Close();
                    return false;
                }

                // A blank heir row cell leaves HeirRow at 0, meaning the member themself. A filled
                // cell must parse as an int from 0 to 10, so "3" is accepted and "11" or "x" stop
                // the check.
                if (dr[1] != null)
                {
                    if (!dr[1].ToString().Equals(""))
                    {
                        if (!int.TryParse(dr[1].ToString(),out HeirRow))
                        {
                            Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " رديف ورثه را بصورت عددي وارد نمائيد", true);
                            tmpdb.Clear(); pg.Close();
                            return false;
                        }
                        if (HeirRow <0 || HeirRow > 10)
                        {
                            Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " رديف ورثه بايد عددي از 0 تا 10 باشد", true);
                            tmpdb.Clear(); pg.Close();
                            return false;
                        }
                    }
                }


                if (dr[2] == null)
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " نام شخص وارد نشده است", true);
                    tmpdb.Clear(); pg.Close();
                    return false;
                }
                else
                    if (dr[2].ToString().Equals(""))
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " نام شخص وارد نشده است", true);
                        tmpdb.Clear(); pg.Close();
                        return false;
                    }

                if (dr[3] == null)
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " نام خانوادگي وارد نشده است", true);
                    tmpdb.Clear(); pg.Close();
                    return false;
                }
                else
                    if (dr[3].ToString().Equals(""))
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " نام خانوادگي وارد نشده است", true);
                        tmpdb.Clear(); pg.Close();
                        return false;
                    }


                try
                {
                    // The amount is only checked to be a positive whole number here; it is read
                    // again when the list is built.
                    long amount = Convert.ToInt64(dr[4].ToString());
                    if (amount <= 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " مبلغ افزايش سرمايه بايد عددي بزرگتر از 0 باشد", true);
                        tmpdb.Clear(); pg.Close();
                        return false;
                    }
                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " مبلغ افزايش سرمايه بايد عددي بزرگتر از 0 باشد", true);
                    tmpdb.Clear(); pg.Close();
                    return false;
                }

                try
                {
                    // Column 5 is first checked to be a positive number and then, below, matched
                    // against the region's deduction codes; each failure has its own message.
                    long parSaham = Convert.ToInt64(dr[5].ToString());
                    if (parSaham <= 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر پاره سهام بايد عددي بزرگتر از 0 باشد", true);
                        tmpdb.Clear(); pg.Close();
                        return false;
                    }

                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر پاره سهام بايد عددي بزرگتر از 0 باشد", true);
                    tmpdb.Clear(); pg.Close();
                    return false;
                }

                long KasrCode = 0;
                try
                {
                    KasrCode = Convert.ToInt64(dr[5].ToString());
                    // FindIndex returns -1 when no code of the region equals the row's code, for
                    // example code 56 when the region only has 51 and 52.
                    int index = cods.FindIndex(
                        delegate(Common.KossooratCodes a)
                        {
                            return a.Code == KasrCode;
                        }
                        );
                    if (index < 0)
                    {
                        Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر سپرده مربوط به منطقه انتخاب شده نمی باشد", true);
                        tmpdb.Clear(); pg.Close();
                        return false;
                    }

                }
                catch
                {
                    Common.frmShowShortMessage.ShowMessage(Common.ShortMessageFormSize.medium, btnOK, "در رکورد شماره " + row.ToString() + " کد کسر سپرده مربوط به منطقه انتخاب شده نمی باشد", true);
                    tmpdb.Clear(); pg.Close();
                    return false;
                }


                // Clears conditions and fields left from the previous row's queries or insert
                // before the next lookup is built.
                tmpdb.RemoveCondition(); tmpdb.ResetFieldCount();

                // Only a heir row of 0 (a cell of "0" or a blank cell) looks the person up in
                // Member and MemberAcountIDs. Any other value looks in Heir and HeirAcountIDs by
                // parent personnel code and HeirRow. Suspended records in the Saf state are
                // excluded in both.
                if (HeirRow == 0)
                    tmpdb.SelectSql =
                            @"select eee.*,m.*,0 as MemberAccountId from Member m left outer join (
                    select ma.PersonelCode as mapersonelode,ma.MemberId,ma.AccountID,k.Code,k.id as KossoratCodeID from MemberAcountIDs ma  inner join KossooratCodes k on ma.KossoratCodeID=k.ID 
                     where k.regionid=" + cmbRegion.selectedValue.ToString() + @" and k.code=" + KasrCode.ToString() + @" ) as eee on m.ID=eee.MemberId
                     where m.PersonelCode in (select PersonnelCode from Personnel where AreaCodeID=" + cmbRegion.selectedValue.ToString() + @"  ) and SuspendState <> " + ((int)MemberSuspendState.Saf).ToString() + @" and PersonelCode=" + personelCode.ToString();
                else
                    tmpdb.SelectSql =
@"select eee.*,H.*,0 as MemberAccountId from Heir H left outer join (
                    select Ha.HeirPersCode as mapersonelode,Ha.HeirID as MemberId,Ha.AccountID,k.Code,k.id as KossoratCodeID from HeirAcountIDs Ha  inner join KossooratCodes k on Ha.KossoratCodeID=k.ID 
                        where k.regionid=" + cmbRegion.selectedValue.ToString() + @" and k.code=" + KasrCode.ToString() + @" ) as eee on H.ID=eee.MemberId
                        where  H.ParentPersonnelCode in (select PersonnelCode from Personnel where AreaCodeID=" + cmbRegion.selectedValue.ToString() + @"  ) and SuspendState <> " + ((int)MemberSuspendState.Saf).ToString() + @" and ParentPersonnelCode=" + personelCode.ToString() + @" and HeirRow=" + HeirRow.ToString();
                // Only the first row returned is used; an empty result adds the personnel code to
                // erro1 below, and the loop goes on so all such codes are reported together.
                DataSet tmpds = tmpdb.GetDataSet();

                if (tmpds.Tables[0].Rows.Count > 0)
                {
                    // ID comes from the Member or Heir table columns of the join.
                    long MemberId = long.Parse(tmpds.Tables[0].Rows[0]["ID"].ToString());
                    long memberAcountId = 0;
                    // The left join leaves AccountID empty when no link row exists for this
                    // deduction code; the parse then fails and the account is searched by code.
                    if (!long.TryParse(tmpds.Tables[0].Rows[0]["AccountID"].ToString(), out memberAcountId))
                    {
                        // Read now because its ID is written into the link row if an account is
                        // found.
                        Common.KossooratCodes cog = KasrCodeObj.GetKossooratCodes((int)KasrCode, cmbRegion.selectedValue);
                        // The account code is built by joining the digits as text. Personnel code
                        // 1234 with deduction code 56 gives 123456; for an heir the raw heir row
                        // cell sits in between, so heir row 2 gives 1234256.
                        if (HeirRow == 0)
                            tmpdb.SelectSql = @"select * from accounts where accountCode=" + personelCode.ToString() + KasrCode.ToString();
                        else
                            tmpdb.SelectSql = @"select * from accounts where accountCode=" + personelCode.ToString() + dr[1].ToString() + KasrCode.ToString();

                        tmpds = tmpdb.GetDataSet();

                        // When the account exists, a link row is inserted so later lookups find it
                        // directly. This write happens during checking, before the user confirms,
                        // so the link stays even if a later row fails or the user answers No.
                        if (tmpds.Tables[0].Rows.Count > 0)
                        {
                            // Conditions and field lists are reset so the insert below carries
                            // only the fields added for it.
                            tmpdb.RemoveCondition(); tmpdb.ResetFieldCount();
                            if (HeirRow == 0)
                            {
                                tmpdb.SetTableName("MemberAcountIDs");
                                tmpdb.AddLong("PersonelCode", personelCode);
                                tmpdb.AddLong("MemberId", MemberId);
                                tmpdb.AddLong("AccountID", long.Parse(tmpds.Tables[0].Rows[0]["accountId"].ToString()));
                                tmpdb.AddInteger("KossoratCodeID", cog.ID);
                                tmpdb.Insert();
                                dr["MemberAccountId"] = tmpds.Tables[0].Rows[0]["accountId"].ToString();
                            }
                            else
                            {
                                tmpdb.SetTableName("HeirAcountIDs");
                                tmpdb.AddLong("HeirPersCode", personelCode);
                                tmpdb.AddLong("HeirID", MemberId);
                                tmpdb.AddInteger("HeirRow", int.Parse(dr[1].ToString()));
                                tmpdb.AddLong("AccountID", long.Parse(tmpds.Tables[0].Rows[0]["accountId"].ToString()));
                                tmpdb.AddInteger("KossoratCodeID", cog.ID);
                                tmpdb.Insert();
                                dr["MemberAccountId"] = tmpds.Tables[0].Rows[0]["accountId"].ToString();
                            }

                        }
                        else
                            if (erro2 == "")
                                erro2 = personelCode.ToString();
                            else
                                erro2 += "," + personelCode.ToString();

                    }
                    else
                        dr["MemberAccountId"] = tmpds.Tables[0].Rows[0]["AccountID"].ToString();

                    // Reset once more before the share amount query so the account lookup leaves
                    // nothing behind.
                    tmpdb.RemoveCondition(); tmpdb.ResetFieldCount();

                    // For a member the row is matched by memberid, for an heir by HeirID, each
                    // with the same deduction code.
                    if (HeirRow == 0)
                        tmpdb.SelectSql = @"select * from MemberHeirDeductionsCodes where memberid=" + MemberId.ToString() + " and DeductionsCodeID=" + KasrCode.ToString();
                    else
                        tmpdb.SelectSql = @"select * from MemberHeirDeductionsCodes where HeirID=" + MemberId.ToString() + " and DeductionsCodeID=" + KasrCode.ToString();
                    tmpds = tmpdb.GetDataSet();
                    // With no matching row the share amount is 0, so column 7 always holds a
                    // number for a person who was found.
                    if (tmpds.Tables[0].Rows.Count > 0)
                        dr["ShredShareAmount"] = tmpds.Tables[0].Rows[0]["ShredShareAmount"].ToString();
                    else
                        dr["ShredShareAmount"] = 0;
                    
                }
                else
                {
                    if (erro1 == "") erro1 = personelCode.ToString(); else erro1 = erro1 + "," + personelCode.ToString();
                }


                row++;
            }
            // Unmatched persons are only reported after all rows are checked. erro1 (not found in
            // the region) is shown first; erro2 (no account found) is shown only when erro1 is
            // empty.
            tmpdb.Clear();pg.Close();
            if (erro1 != "")
            {
                common.FarsiMSGBox.Show("کد های پرسنلی زیر یا عضو منطقه انتخابی نمی باشند یا کد کسر آنها اشتباه می باشد\n و یا شماره ردیف ورثه صحیح نمی باشد.\n" + erro1);
                return false;
            }
            if (erro2 != "")
            {
                common.FarsiMSGBox.Show("کد های پرسنلی زیر با شماره ردیف ورثه داده شده عضو منطقه انتخابی نمی باشند.\n" + erro2);
                return false;
            }


            return true;
        }
        /// <summary>
        /// Runs the whole operation for the OK button: validate, build the list for the chosen
        /// mode, confirm with the count and total, post the document, optionally create Form 3
        /// rows, then close. Any failed step returns early with the form still open.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            DataSet ds = null;
            if (!isDataEntryValid(ref ds))
                return;

            List<IncreaseMemberCapitalClass> list = null;
            long AllSum = 0;
            if (rdoAll.Checked)
            {
                // The combo items hold the codes added in cmbRegion_SelectedIndexChanged, so the
                // selected item's text parses back to the deduction code.
                if (!CreateIncreaseCapitalList(cmbRegion.selectedValue, int.Parse(cmbKasrCodes.Items[cmbKasrCodes.SelectedIndex].ToString()), ref list, ref AllSum))
                    return;
            }
            else
            {
                // ds here is the DataSet filled by isDataEntryValid, which already holds the
                // account id and share amount columns this overload reads.
                if (!CreateIncreaseCapitalList(ds, ref list, ref AllSum))
                    return;
            }

            string message = "تعداد کل اعضاء جهت افزايش سرمايه : " + list.Count.ToString();
            message += "\n\nجمع کل افزايش سرمايه : " + common.commonFunction.changeToCurencyText(AllSum.ToString());
            message += "\n\nآيا از افزايش سرمايه اعضاء مطمئن هستيد؟";

            // Any answer other than Yes stops here; nothing has been posted yet, though Excel
            // checking may already have added account link rows.
            if (common.FarsiMSGBox.Show(message, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.YES) != System.Windows.Forms.DialogResult.Yes)
                return;

            // CreateDoc must come first because the new document's id is passed to each Form 3
            // row.
            AccountingEngin.docClass doc = CreateDoc(list, AllSum);

            if (chkCreatForm3.Checked)
                CreateForm3(list, doc.docId);

            common.FarsiMSGBox.Show("با موفقيت ثبت گرديد");
            winState = common.vars.NEXT_STATE;
            this.Close();
        }
        /// <summary>
        /// Rewrites the Form 3 row of each person in the list, keyed by personnel code, heir row
        /// and deduction code. All calls share one open connection, so frm3man is told not to close
        /// it; it is released at the end. This runs after CreateDoc has saved the document.
        /// </summary>
        private void CreateForm3(List<IncreaseMemberCapitalClass> list, long docId)
        {
            Common.Form3Manager frm3man = new Common.Form3Manager();
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;

            AccountingEngin.BalanceManager manager = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.frmProgress pg = common.frmProgress.ShowProgress("در حال ايجاد فرم 3...", list.Count);
            frm3man.db = db;
            frm3man.DBMustBeClosed = false;
            foreach (IncreaseMemberCapitalClass cls in list)
            {
                pg.Increase();
                // The existing row must be read before DeleteForm3 below, because the new row's
                // action type depends on it.
                Common.Form3Class fclass = frm3man.GetForm3Row(cls.PersonCode, cls.HeirRow, cls.SalaryCode);
                // The creditor remainder of the person's account for the current fiscal year is
                // used for both balance arguments of the new row.
                long Balance = (long)manager.getAccountBalance(cls.AccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, db).creditorRemain;
                // The new row is an Edit unless a row already existed with action Create; then
                // Create is kept. When no row exists, Edit is used.
                Common.Form3ActionType type = Common.Form3ActionType.Edit;
                if (fclass != null)
                {
                    if (fclass.Action == Common.Form3ActionType.Create)
                        type = Common.Form3ActionType.Create;
                }
                // The old row is deleted first, so each person ends up with just the row created
                // next for this key.
                frm3man.DeleteForm3(cls.PersonCode, cls.HeirRow, cls.SalaryCode, false);
                frm3man.CreateNewRow(cls.PersonCode, cls.SalaryCode, type, cls.pareSahm, Balance, Balance,
                    cls.HeirRow, -1, AppSetting.CurentMonth, Common.Form3Operations.ManualPayMent, docId);
            }
            pg.Close();
            db.Clear();
        }
        /// <summary>
        /// Builds and saves one balanced document. Row 1 is on the account selected in the combo
        /// for AllSum, with the flag set to true; rows 2 onward, with the flag false, are one per
        /// list entry for that person's amount. For example, three entries of 500,000 give row 1 of
        /// 1,500,000 and rows 2 to 4 of 500,000 each. AllSum was summed from the same amounts, so
        /// debtor and creditor totals match.
        /// </summary>
        private AccountingEngin.docClass CreateDoc(List<IncreaseMemberCapitalClass> list, long AllSum)
        {
            AccountingEngin.DocWorker dworker = new AccountingEngin.DocWorker();
            if (dworker.db == null) dworker.db = common.commonFunction.getDB();
            dworker.db.KeepConnection = true;

            AccountingEngin.docClass doc = new AccountingEngin.docClass();
            doc.attachment = "";
            doc.debtorSum = (decimal)AllSum;
            doc.creditorSum= doc.debtorSum;
            // The id is -1 until SaveDoc runs; the caller uses the docId of the returned object.
            doc.docId = -1;
            doc.orgId = AppSetting.LoanCenterID;
            // The document number comes from DocWorker for this organization and fiscal year.
            doc.docNo = dworker.getProperDocNo(doc.orgId, AccountingEngin.AccountingVariables.FiscalYearId);
            doc.docType = AccountingEngin.AccountingVariables.DocType_IncreaseAllMemberCapital;
            doc.title=AccountingEngin.AccountingVariables.DocTitle_IncreaseAllMemberCapital;
            doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = faDate1.GetDateLong();
            doc.signer1 = AccountingEngin.AccountingVariables.signer1;
            doc.signer2 = AccountingEngin.AccountingVariables.signer2;
            doc.signer3 = AccountingEngin.AccountingVariables.signer3;
            doc.signer4 = AccountingEngin.AccountingVariables.signer4;
            doc.signer5 = AccountingEngin.AccountingVariables.signer5;
             int i=0;
            AccountingEngin.docRowClass[] rows=null;
            AccountingEngin.docRowClass[] temp = new AccountingEngin.docRowClass[1];

            #region create docrows
            // accounts[SelectedIndex] works only because LoadBankAccounts kept the array aligned
            // with the combo items; validation already made sure an item is selected.
            temp[0] = dworker.createDocRow(AppSetting.LoanCenterID, accounts[cmbBankAccounts.SelectedIndex].accountId, true, (decimal)AllSum,
            doc.issueDate, (i + 1), null, "");
            // The one-element temp array is filled and merged for each row, so rows grows by one
            // per call.
            rows = dworker.MergDocRows(rows, temp, false);
            i++;
            #region create docrow for member accounts
            common.frmProgress pg = common.frmProgress.ShowProgress("در حال ايجاد سند حسابداري...", list.Count);
            foreach (IncreaseMemberCapitalClass cls in list)
            {
                pg.Increase();
                // Row numbers continue from i + 1, so member rows are numbered 2, 3, 4 and so on
                // after the account row.
                temp[0] = dworker.createDocRow(AppSetting.LoanCenterID, cls.AccountId, false, (decimal)cls.Amount,
                    doc.issueDate, (i + 1), null, "");
                rows = dworker.MergDocRows(rows, temp, false); 
                i++;
            }
            #endregion
            doc.docRows = rows;
            #endregion
            // The progress window stays open through the save and is closed afterwards with the
            // connection.
            doc = dworker.SaveDoc(doc);
            pg.Close(); if(dworker.db!=null)dworker.db.Clear();

            return doc;
        }


        /// <summary>
        /// Builds the list from the DataSet prepared by CheckDataSet, one entry per remaining row.
        /// Columns are read by position: 0 personnel code, 1 heir row, 4 amount, 5 deduction code,
        /// 6 account id, 7 share amount, where 6 and 7 are the columns CheckDataSet appended. It
        /// must receive that DataSet; called on the raw file table, indexes 6 and 7 would not
        /// exist.
        /// </summary>
        private bool CreateIncreaseCapitalList(DataSet ds, ref List<IncreaseMemberCapitalClass> list, ref long sum)
        {
            sum = 0;
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;

            long accountId;
            long personelcode;
            long parsaham;
            int rowcount = 1;
            int ghestcode = 0;
            int HeirRow = 0;
            list = new List<IncreaseMemberCapitalClass>();
            common.frmProgress pg = common.frmProgress.ShowProgress("در حال ايجاد ليست اعضاء...", ds.Tables[0].Rows.Count);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                pg.Increase();
                personelcode = Convert.ToInt64(dr[0].ToString());
                // Reset for each row so a blank heir cell means 0 and does not keep the previous
                // row's value.
                HeirRow = 0;
                if (dr[1] != null)
                    if (!dr[1].ToString().Equals(""))
                        HeirRow = Convert.ToInt32(dr[1].ToString());

                ghestcode = Convert.ToInt32(dr[5].ToString());
                accountId = Convert.ToInt64(dr[6].ToString());
                parsaham = Convert.ToInt32(dr[7].ToString());

                IncreaseMemberCapitalClass incc = new IncreaseMemberCapitalClass();

                incc.AccountId = accountId;
                incc.HeirRow = HeirRow;
                incc.PersonCode = personelcode;
                incc.SalaryCode = ghestcode;
                incc.pareSahm = parsaham;
                incc.Amount = Convert.ToInt64(dr[4].ToString());
                list.Add(incc);
                // sum gathers the file amounts; for rows of 100,000 and 250,000 it ends at
                // 350,000, the total shown in the confirmation and posted on the document.
                sum += incc.Amount;
                rowcount++;
            }
            db.Clear();
            pg.Close();
            return true;
        }
        /// <summary>
        /// Builds the list for fixed-amount mode with two queries, one for members and one for
        /// heirs of the region. Both keep only rows whose deduction code matches kasrCode in this
        /// region, is not an installment code, and is not in the Saf suspend state; the inner joins
        /// also need an account link and a deduction row. Every entry gets the same Amount.Value,
        /// so 10 members and 3 heirs at 200,000 give 13 entries and a sum of 2,600,000. It returns
        /// true even when both queries find nothing.
        /// </summary>
        private bool CreateIncreaseCapitalList(long regionCode, int kasrCode, ref List<IncreaseMemberCapitalClass> list, ref long sum)
        {
            sum = 0;
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;

            long accountId;
            long personelcode;
            int rowcount = 1;
            int HeirRow = 0;
            list = new List<IncreaseMemberCapitalClass>();

            string sql = @"	SELECT p.PersonnelCode, ma.AccountID, k.Code as KasrCode, md.ShredShareAmount  
	                FROM  member m inner join Personnel p on m.PersonelCode=p.PersonnelCode inner join MemberAcountIDs ma on m.ID=ma.MemberId inner join
	                      KossooratCodes k on ma.KossoratCodeID=k.ID inner join MemberHeirDeductionsCodes md on md.memberID=m.ID and k.Code=md.DeductionsCodeID
	                WHERE  (m.SuspendState<>" + ((int)MemberSuspendState.Saf).ToString() + @") and AreaCodeID=" + regionCode.ToString() + @"  and k.IsGhest=0 and k.code=" + kasrCode.ToString() +
	@" and k.RegionId=" + regionCode.ToString();
            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();

            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                common.frmProgress pg = common.frmProgress.ShowProgress("در حال ايجاد ليست اعضاء...", ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    pg.Increase();
                    personelcode = Convert.ToInt64(dr["PersonnelCode"].ToString());
                    // Rows from the member query always have heir row 0.
                    HeirRow = 0;
                    accountId = Convert.ToInt64(dr["AccountID"].ToString());

                    IncreaseMemberCapitalClass incc = new IncreaseMemberCapitalClass();
                    incc.AccountId = accountId;
                    incc.HeirRow = HeirRow;
                    incc.PersonCode = personelcode;
                    incc.SalaryCode = Convert.ToInt32(dr["KasrCode"].ToString());
                    incc.pareSahm = Convert.ToInt64(dr["ShredShareAmount"].ToString());
                    // The amount comes from the form, not from the database; validation has
                    // already required it to be positive.
                    incc.Amount = Amount.Value;

                    list.Add(incc);
                    sum += incc.Amount;
                    rowcount++;
                }
                pg.Close();
            }
            // The heir query joins Personnel on the parent personnel code, so heirs are included
            // by their parent's region and carry the parent's code as PersonCode.
            sql = @"	SELECT p.PersonnelCode,H.HeirRow,  Ha.AccountID, k.Code as KasrCode, md.ShredShareAmount  
	            FROM  Heir H inner join Personnel p on H.ParentPersonnelCode=p.PersonnelCode inner join HeirAcountIDs Ha on H.ID=Ha.HeirID inner join
	                  KossooratCodes k on Ha.KossoratCodeID=k.ID inner join MemberHeirDeductionsCodes md on md.HeirID=H.ID and k.Code=md.DeductionsCodeID
	                WHERE  (H.SuspendState<>" + ((int)MemberSuspendState.Saf).ToString() + @") and AreaCodeID=" + regionCode.ToString() + @"  and k.IsGhest=0 and k.code=" + kasrCode.ToString() +
	@" and k.RegionId=" + regionCode.ToString();

            db.SelectSql = sql;
            ds = db.GetDataSet();

            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                common.frmProgress pg = common.frmProgress.ShowProgress("در حال ايجاد ليست اعضاء...", ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    pg.Increase();
                    personelcode = Convert.ToInt64(dr["PersonnelCode"].ToString());
                    HeirRow = Convert.ToInt32(dr["HeirRow"].ToString());
                    accountId = Convert.ToInt64(dr["AccountID"].ToString());

                    IncreaseMemberCapitalClass incc = new IncreaseMemberCapitalClass();
                    incc.AccountId = accountId;
                    incc.HeirRow = HeirRow;
                    incc.PersonCode = personelcode;
                    incc.SalaryCode = Convert.ToInt32(dr["KasrCode"].ToString());
                    incc.pareSahm = Convert.ToInt64(dr["ShredShareAmount"].ToString());
                    incc.Amount = Amount.Value;

                    list.Add(incc);
                    sum += incc.Amount;
                    rowcount++;
                }
                pg.Close();
            }

            db.Clear();
            return true;
        }
        #endregion
        #region form control
        private void BTNExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Passes every key to the shared handler; KeyPreview is true, so the form gets keys before
        /// the focused control.
        /// </summary>
        private void frmSelectDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string ss = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }
        /// <summary>
        /// Switches the form between its two modes: fixed-amount mode enables the amount and
        /// deduction code, and Excel mode enables file selection and the sample button.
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
        /// Keeps the same control states when the Excel radio button changes.
        /// </summary>
        private void rdoExcel_CheckedChanged(object sender, EventArgs e)
        {
            Amount.Enabled = rdoAll.Checked;
            btnSelectFile.Enabled = rdoExcel.Checked;
            lblFileName.Enabled = rdoExcel.Checked;
            btnSampleExcel.Enabled = rdoExcel.Checked;
        }
        /// <summary>
        /// Opens a new dialog filtered to .xls files and shows the chosen path in lblFileName,
        /// which validation later reads as the file to load.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 2003|*.xls";
            dlg.Title = "انتخاب فايل اکسل شامل ليست اعضاء و مبلغ افزايش سرمايه";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                lblFileName.Text = dlg.FileName;
            }
        }
        #endregion


        /// <summary>
        /// Shows the sample file form for the person capital layout as a top-most window.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            frmShowSampleExcelFile frm = new frmShowSampleExcelFile(ExcelFileSamples.PersonCapital);
            frm.TopLevel = true;
            frm.TopMost = true;
            frm.Show();
        }
        /// <summary>
        /// Reloads the deduction codes each time the region changes, so cmbKasrCodes only offers
        /// codes valid for the current region. In fixed-amount mode a single code is selected
        /// automatically.
        /// </summary>
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbKasrCodes.Items.Clear();cmbKasrCodes.Text = "";
            // With no region chosen (value 0 or less) the list stays empty.
            if (cmbRegion.selectedValue > 0)
            {

             
                Common.KossooratCodes KasrCodeObj = new Common.KossooratCodes();
                List<Common.KossooratCodes> cods = KasrCodeObj.GetKossooratCodes(
                    Common.KossooratType.parSaham, this.cmbRegion.selectedValue);


                foreach (Common.KossooratCodes cd in cods)
                {
                    cmbKasrCodes.Items.Add(cd.Code);
                }
                if (rdoAll.Checked)
                    if (cmbKasrCodes.Items.Count == 1) cmbKasrCodes.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Opens the sample image from the install folder in Explorer, to show the expected column
        /// layout of the Excel file.
        /// </summary>
        private void btnSampleExcel_Click(object sender, EventArgs e)
        {
            string a = common.commonFunction.getInstallPath();
            System.Diagnostics.Process.Start("explorer", a + "\\IncreaseAllSepordehSample.jpg");
        }

        /// <summary>
        /// The wired file button uses the designer's dialog filtered to .xlsx. Its FileOk event,
        /// not the dialog result, copies the path into lblFileName.
        /// </summary>
        private void btnSelectFile_Click_1(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "excelFile|*.xlsx";
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// An empty file name leaves the label unchanged, so it keeps "-" or the earlier path.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(openFileDialog1.FileName.Length>0)
                lblFileName.Text= openFileDialog1.FileName;
        }

        #region Designer code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components created by the designer are disposed here, and only when
            // called from Dispose rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-built layout: two nested group boxes for the date, account, region and mode
        /// controls, with the fixed-amount mode selected at start and the Excel controls disabled
        /// until the Excel option is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIncreaseAllMemberCapital));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkCreatForm3 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRegion = new Combo.Combo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbKasrCodes = new System.Windows.Forms.ComboBox();
            this.btnSampleExcel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.rdoExcel = new System.Windows.Forms.RadioButton();
            this.Amount = new common.NumberBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbBankAccounts = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkCreatForm3);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cmbRegion);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cmbBankAccounts);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.faDate1);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(811, 330);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تنظيمات مربوط به افزايش سپرده";
            // 
            // chkCreatForm3
            // 
            this.chkCreatForm3.AutoSize = true;
            this.chkCreatForm3.Location = new System.Drawing.Point(553, 296);
            this.chkCreatForm3.Name = "chkCreatForm3";
            this.chkCreatForm3.Size = new System.Drawing.Size(217, 18);
            this.chkCreatForm3.TabIndex = 41;
            this.chkCreatForm3.Text = "پس از دریافت اقساط فرم3 تولید شود؟";
            this.chkCreatForm3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 39;
            this.label3.Text = "منطقه:";
            // 
            // cmbRegion
            // 
            this.cmbRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbRegion.BackColor = System.Drawing.Color.White;
            this.cmbRegion.btnEditVisible = false;
            this.cmbRegion.fieldName = "";
            this.cmbRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.Items")));
            this.cmbRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.ItemsCode")));
            this.cmbRegion.Location = new System.Drawing.Point(35, 62);
            this.cmbRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.selectedCode = "-1";
            this.cmbRegion.SelectedIndex = -1;
            this.cmbRegion.selectedText = "";
            this.cmbRegion.selectedValue = ((long)(-1));
            this.cmbRegion.ShowDefaultSearch = true;
            this.cmbRegion.Size = new System.Drawing.Size(308, 24);
            this.cmbRegion.TabIndex = 38;
            this.cmbRegion.tableName = "";
            this.cmbRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbRegion.Values")));
            this.cmbRegion.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbRegion_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbKasrCodes);
            this.groupBox1.Controls.Add(this.btnSampleExcel);
            this.groupBox1.Controls.Add(this.lblFileName);
            this.groupBox1.Controls.Add(this.btnSelectFile);
            this.groupBox1.Controls.Add(this.rdoExcel);
            this.groupBox1.Controls.Add(this.Amount);
            this.groupBox1.Controls.Add(this.rdoAll);
            this.groupBox1.Location = new System.Drawing.Point(18, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(775, 178);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نحوه افزایش سپرده";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(231, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 17);
            this.label2.TabIndex = 35;
            this.label2.Text = "کد کسر پاره سهام :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbKasrCodes
            // 
            this.cmbKasrCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKasrCodes.FormattingEnabled = true;
            this.cmbKasrCodes.Location = new System.Drawing.Point(103, 32);
            this.cmbKasrCodes.Name = "cmbKasrCodes";
            this.cmbKasrCodes.Size = new System.Drawing.Size(122, 22);
            this.cmbKasrCodes.TabIndex = 34;
            // 
            // btnSampleExcel
            // 
            this.btnSampleExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSampleExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSampleExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSampleExcel.Enabled = false;
            this.btnSampleExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSampleExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSampleExcel.ImageKey = "Excel-16.png";
            this.btnSampleExcel.ImageList = this.imageList1;
            this.btnSampleExcel.Location = new System.Drawing.Point(188, 99);
            this.btnSampleExcel.Name = "btnSampleExcel";
            this.btnSampleExcel.Size = new System.Drawing.Size(169, 25);
            this.btnSampleExcel.TabIndex = 23;
            this.btnSampleExcel.Text = "مشاهده نمونه فايل اکسل";
            this.btnSampleExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSampleExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSampleExcel.UseVisualStyleBackColor = true;
            this.btnSampleExcel.Click += new System.EventHandler(this.btnSampleExcel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(2, "Search.png");
            this.imageList1.Images.SetKeyName(3, "Excel-16.png");
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Enabled = false;
            this.lblFileName.Location = new System.Drawing.Point(13, 127);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(742, 49);
            this.lblFileName.TabIndex = 22;
            this.lblFileName.Text = "-";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSelectFile.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSelectFile.Enabled = false;
            this.btnSelectFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectFile.ImageKey = "Search.png";
            this.btnSelectFile.ImageList = this.imageList1;
            this.btnSelectFile.Location = new System.Drawing.Point(363, 99);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(129, 25);
            this.btnSelectFile.TabIndex = 21;
            this.btnSelectFile.Text = "انتخاب فايل";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click_1);
            // 
            // rdoExcel
            // 
            this.rdoExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoExcel.Location = new System.Drawing.Point(432, 99);
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.Size = new System.Drawing.Size(323, 21);
            this.rdoExcel.TabIndex = 20;
            this.rdoExcel.Text = "انتخاب اعضاء و سپرده افزايشي از فايل اکسل";
            this.rdoExcel.UseVisualStyleBackColor = true;
            this.rdoExcel.CheckedChanged += new System.EventHandler(this.rdoExcel_CheckedChanged);
            // 
            // Amount
            // 
            this.Amount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Amount.BackColor = System.Drawing.SystemColors.Window;
            this.Amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Amount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Amount.Location = new System.Drawing.Point(417, 34);
            this.Amount.MaxLength = 15;
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = false;
            this.Amount.ShowZeroValue = false;
            this.Amount.Size = new System.Drawing.Size(125, 22);
            this.Amount.TabIndex = 19;
            this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Amount.UseAsCurrency = true;
            this.Amount.Value = ((long)(0));
            // 
            // rdoAll
            // 
            this.rdoAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAll.Checked = true;
            this.rdoAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoAll.Location = new System.Drawing.Point(523, 34);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(232, 21);
            this.rdoAll.TabIndex = 18;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "افزايش سپرده کل اعضاء با مبلغ ثابت";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(346, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 17);
            this.label7.TabIndex = 31;
            this.label7.Text = "شماره حساب :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBankAccounts
            // 
            this.cmbBankAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBankAccounts.FormattingEnabled = true;
            this.cmbBankAccounts.Location = new System.Drawing.Point(52, 25);
            this.cmbBankAccounts.Name = "cmbBankAccounts";
            this.cmbBankAccounts.Size = new System.Drawing.Size(288, 22);
            this.cmbBankAccounts.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(653, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "تاريخ افزايش سپرده : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(532, 32);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(118, 23);
            this.faDate1.TabIndex = 1;
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(640, 348);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(71, 30);
            this.BTNExit.TabIndex = 5;
            this.BTNExit.Text = "انصراف";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(718, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 30);
            this.btnOK.TabIndex = 576;
            this.btnOK.Text = "تائيد";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // frmIncreaseAllMemberCapital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.BTNExit;
            this.ClientSize = new System.Drawing.Size(833, 390);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmIncreaseAllMemberCapital";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "افزايش  دسته جمعي سپرده اعضاء";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectDate_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
