/*
 * Reads each permanent leaf account's balance for the current fiscal year and shows, in the grid,
 * the rows that would close those balances. On confirmation it turns that grid into two documents:
 * a closing document dated at the end of the current year, and an opening document dated at the
 * start of the next year. The OK handler runs its steps in a fixed order. The closing document
 * must be saved while AccountingVariables.FiscalYearId still points at the old year.
 * CreateNewFiscalYear then switches that global to the new year, and the opening document is
 * written against it. The grid is the only hand-off between loading and saving, so its cell layout
 * must stay as LoadData builds it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Common;
using common;
using LoanCenter;
using System.Data.SqlClient;
using System.IO;

namespace AccountingEngin
{
    public partial class frmCreateTemporaryLastDoc : DockContent
    {
        /// <summary>
        /// Main form that opened this one; after a successful close it is asked to refresh its
        /// system details and to close all its open forms.
        /// </summary>
        frmMain frmParent = null;
        public frmCreateTemporaryLastDoc(frmMain frmParent)
        {
            // LoadData runs in the constructor, so the grid and labels are filled before the form
            // is shown and before any button can act on them.
            InitializeComponent();
            this.frmParent = frmParent; 
           LoadData();
        }

        private void LoadData()
        {
            DocWorker docWorker = new DocWorker();
            // The number shown is the one getProperDocNo returns for the current year;
            // CreateCloseFiscalYearDoc asks for it again when saving rather than reading this
            // label.
            lblDocNo.Text = docWorker.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId).ToString();
            lblDate.Text = DateTimeManager.ChangeDate(FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId));
            DBAccess dbo = commonFunction.getDB();
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            AccountBalanceClass abcTarazekhtetahieh = new AccountBalanceClass();
            AccountBalanceClass abc = null;
            // For each permanent account that is no account's parent, the three subqueries sum
            // debtor minus creditor over this year's docRows, docMiddles and docFormals, each
            // reached through Docs.fiscalYearId; ISNULL turns an account with no entries into 0.
            string CommandText =
            @"SELECT accounts.accountId,accounts.accountCode,accounts.parentId, accounts.title 
         ,accounts.accountType, accounts.accountLevel, accounts.accountBase 
         ,ISNULL((SELECT SUM(debtor-creditor) FROM docRows WHERE (docRows.accountId=accounts.accountId)AND
(docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @"))),0) AS Remain1
         ,ISNULL((SELECT SUM(debtor-creditor) FROM docMiddles WHERE (docMiddles.accountId=accounts.accountId)AND
(docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE docRows.docId IN(SELECT Docs.docId FROM Docs
 WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @"))))
,0) AS Remain2
         ,ISNULL((SELECT SUM(debtor-creditor) FROM docFormals WHERE (docFormals.accountId=accounts.accountId)AND
(docFormals.docMiddleId IN(SELECT docMiddleId FROM docMiddles 
WHERE  docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE docRows.docId IN(SELECT Docs.docId FROM Docs
 WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @"))))),0) AS Remain3
         ,0 AS Debtor, 0 AS Creditor 
 FROM accounts 
 WHERE (isPermanent=1)AND(accounts.accountId NOT IN(SELECT T2.parentId FROM accounts T2)) 
 ORDER BY accountBase, parentId, accountCode ";

            dbo.RemoveCondition();
            dbo.RemoveOrderBy();

            dbo.SelectSql = CommandText;
            DataTable dt = dbo.GetDataSet().Tables[0];

            long sumCreditor = 0;
            long sumDebtor = 0;

            // First pass over the accounts only totals the closing amounts, because the balancing
            // row for the credit side must be added to the grid before any account row.
            foreach (DataRow row in dt.Rows)
            {
                long remain1 = Convert.ToInt64(row["Remain1"].ToString());
                long remain2 = Convert.ToInt64(row["Remain2"].ToString());
                long remain3 = Convert.ToInt64(row["Remain3"].ToString());
                int accountLevel = Convert.ToInt32(row["accountLevel"].ToString());
                long debtor = 0;
                long creditor = 0;
                // The level picks which remain column counts: level 1 uses Remain1, 2 uses
                // Remain2, 3 uses Remain3; any other level leaves both amounts at 0, so that
                // account is ignored.
                if (accountLevel == 1) debtor = remain1;
                else if (accountLevel == 2) debtor = remain2;
                else if (accountLevel == 3) debtor = remain3;
                // A negative balance is moved to the credit side as a positive value, so for
                // example -300 becomes debtor 0 and creditor 300.
                if (debtor < 0)
                {
                    creditor = debtor * -1;
                    debtor = 0;
                }
                // The swap reverses each balance to close it: a debit balance of 500 ends as
                // creditor 500, and a credit balance of 300 ends as debtor 300.
                long tmp = debtor; debtor = creditor; creditor = tmp;
                sumDebtor += debtor;
                sumCreditor += creditor;
            }
            // If any account closes on the credit side, the closing-balance row comes first and
            // carries the total of those credits as a debit; both its account and code cells hold
            // TarazEkhtetahiehAccountId.
            if (sumCreditor > 0)
            {
                dgv1.Rows.Add();
                DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
                row.Cells[RowIndex.Name].Value = dgv1.Rows.Count;
                row.Cells[accountId.Name].Value = AccountingVariables.TarazEkhtetahiehAccountId;
                row.Cells[AccountCode.Name].Value = AccountingVariables.TarazEkhtetahiehAccountId;
                row.Cells[Title.Name].Value = "تراز اختتاميه";
                row.Cells[IsCreditor.Name].Value = 0;
                row.Cells[DebtorAmount.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(sumCreditor));
                row.Cells[CreditorAmount.Name].Value = 0;
            }
            // Second pass adds the accounts whose closing amount falls on the credit side, which
            // are the accounts that had a debit balance; the empty branch skips accounts closing
            // on the debit side.
            foreach (DataRow row in dt.Rows)
            {
                long remain1 = Convert.ToInt64(row["Remain1"].ToString());
                long remain2 = Convert.ToInt64(row["Remain2"].ToString());
                long remain3 = Convert.ToInt64(row["Remain3"].ToString());
                int accountLevel = Convert.ToInt32(row["accountLevel"].ToString());
                long debtor = 0;
                long creditor = 0;
                if (accountLevel == 1) debtor = remain1;
                else if (accountLevel == 2) debtor = remain2;
                else if (accountLevel == 3) debtor = remain3;
                if (debtor < 0)
                {
                    creditor = debtor * -1;
                    debtor = 0;
                }
                long tmp = debtor; debtor = creditor; creditor = tmp;
                if (debtor > 0)
                {

                }    
                else
                {
                    // Accounts whose chosen balance is zero get no row.
                    if (debtor + creditor == 0)
                        continue;
                    dgv1.Rows.Add();
                    DataGridViewRow DGVrow = dgv1.Rows[dgv1.Rows.Count - 1];
                    DGVrow.Cells[RowIndex.Name].Value = dgv1.Rows.Count;
                    DGVrow.Cells[accountId.Name].Value = row["accountId"].ToString();
                    DGVrow.Cells[AccountCode.Name].Value = row["accountCode"].ToString();
                    DGVrow.Cells[Title.Name].Value = row["title"].ToString();
                    // The IsCreditor column is filled from accountBase here, while the two
                    // closing-balance rows put 0 in it.
                    DGVrow.Cells[IsCreditor.Name].Value = row["accountBase"].ToString();
                    DGVrow.Cells[DebtorAmount.Name].Value = commonFunction.changeToCurencyText(debtor.ToString());
                    DGVrow.Cells[CreditorAmount.Name].Value = commonFunction.changeToCurencyText(creditor.ToString());
                }

            }
            // Third pass adds the accounts whose closing amount falls on the debit side, that is,
            // those that had a credit balance, so they follow every credit-side row.
            foreach (DataRow row in dt.Rows)
            {
                long remain1 = Convert.ToInt64(row["Remain1"].ToString());
                long remain2 = Convert.ToInt64(row["Remain2"].ToString());
                long remain3 = Convert.ToInt64(row["Remain3"].ToString());
                int accountLevel = Convert.ToInt32(row["accountLevel"].ToString());
                long debtor = 0;
                long creditor = 0;
                if (accountLevel == 1) debtor = remain1;
                else if (accountLevel == 2) debtor = remain2;
                else if (accountLevel == 3) debtor = remain3;
                if (debtor < 0)
                {
                    creditor = debtor * -1;
                    debtor = 0;
                }
                long tmp = debtor; debtor = creditor; creditor = tmp;
                if (creditor > 0)
                {

                }
                else
                {
                    if (debtor + creditor == 0)
                        continue;
                    sumCreditor += debtor;
                    dgv1.Rows.Add();
                    DataGridViewRow DGVrow = dgv1.Rows[dgv1.Rows.Count - 1];
                    DGVrow.Cells[RowIndex.Name].Value = dgv1.Rows.Count;
                    DGVrow.Cells[accountId.Name].Value = row["accountId"].ToString();
                    DGVrow.Cells[AccountCode.Name].Value = row["accountCode"].ToString();
                    DGVrow.Cells[Title.Name].Value = row["title"].ToString();
                    DGVrow.Cells[IsCreditor.Name].Value = row["accountBase"].ToString();
                    DGVrow.Cells[DebtorAmount.Name].Value = commonFunction.changeToCurencyText(debtor.ToString());
                    DGVrow.Cells[CreditorAmount.Name].Value = commonFunction.changeToCurencyText(creditor.ToString());

                }

            }
            // The last row balances the debit-side rows with their total as a credit. With credits
            // of 500 and debits of 300, the grid reads debit 500+300 and credit 500+300, so both
            // columns total 800.
            if (sumDebtor > 0)
            {
                dgv1.Rows.Add();
                DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
                row.Cells[RowIndex.Name].Value = dgv1.Rows.Count;
                row.Cells[accountId.Name].Value = AccountingVariables.TarazEkhtetahiehAccountId;
                row.Cells[AccountCode.Name].Value = AccountingVariables.TarazEkhtetahiehAccountId;
                row.Cells[Title.Name].Value = "تراز اختتاميه";
                row.Cells[IsCreditor.Name].Value = 0;
                row.Cells[DebtorAmount.Name].Value = 0;
                row.Cells[CreditorAmount.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(sumDebtor));

            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so key presses reach this handler before the focused
        /// control sees them.
        /// </summary>
        private void frmSelectFiscalYear_KeyDown(object sender, KeyEventArgs e)
        {
            string s = e.KeyCode.ToString().ToUpper();
            CF.HandleKeyDown(this, sender, e);

            if (e.Control)
            {
                if (s.Equals("S"))
                {
                }
            }

        }

        /// <summary>
        /// Returns true for any input and does not change CloseType, so btnOK_Click always
        /// continues past this check.
        /// </summary>
        private bool isDataEntryValid(ref string CloseType)
        {
            return true;
        }

        /// <summary>
        /// True when CheckDocErrors reports at least one document error for this organisation.
        /// </summary>
        private bool HasDocsError()
        {
            CheckDocErrors Cde = new CheckDocErrors(AppSetting.LoanCenterID);
            DocErrorClass[] docErrors = Cde.getErrors();
            if (docErrors.Length == 0)
                return false;
            else
                return true;
        }
        
        /// <summary>
        /// Runs only after chkAccept is ticked, since the button is disabled until then.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DBAccess dbo = commonFunction.getDB("accounts");
            dbo.KeepConnection = true;

            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            // Any document error stops the whole close before anything is written.
            if (HasDocsError())
            {
                FarsiMSGBox.Show("در بین اسناد اشکالاتی موجود است \nابتدا اشکالات را رفع کنید سپس اقدام کنید؟");
                return;
            }
            string CloseType = "";
            if (!isDataEntryValid(ref CloseType))
                return;
            // deleteInvalidVam runs before the closing document is built, ahead of every other
            // write in this handler.
            Common.LoanManager.deleteInvalidVam();
            // Order matters: the closing document uses the old FiscalYearId, CreateNewFiscalYear
            // replaces it, and the opening document uses the new one.
            CreateCloseFiscalYearDoc();
            CreateNewFiscalYear();
            CreateNewFiscalYearDoc();
            // The form closes before the parent refreshes and closes its other forms, so the
            // success message appears after the new year is set.
            this.Close();
            frmParent.ShowSystemDetail();
            FarsiMSGBox.Show("سال مالي جاري با موفقيت بسته شد\n و سال مالي جديد با موفقيت ايجاد گرديد");
            this.frmParent.CloseAllForms();
        }



        /// <summary>
        /// Posts the grid as one finalized closing document in the current fiscal year, dated at
        /// that year's end.
        /// </summary>
        void CreateCloseFiscalYearDoc()
        {
            DBAccess dbo = commonFunction.getDB();
            dbo.KeepConnection = true;
            DocWorker dw = new DocWorker();
            dw.db = dbo;
            docClass doc = new docClass();
            DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
            long sumDebtor = 0;
            long sumCreditor = 0;
            frmProgress p = new frmProgress();
            p.label1.Text = "در حال جمع آوری اطلاعات...";
            p.TopLevel = true;
            p.Show();
            p.progressBar1.Maximum = dgv1.Rows.Count - 1;
            Application.DoEvents();
            // Cells hold formatted currency text or a plain 0, so non-numeric characters are
            // stripped before parsing. Because LoadData balances the grid, the two sums match.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                row = dgv1.Rows[i];
                sumDebtor += long.Parse(commonFunction.removeNonNumericChar(row.Cells[DebtorAmount.Name].Value.ToString())
                    );
                sumCreditor += long.Parse(commonFunction.removeNonNumericChar(row.Cells[CreditorAmount.Name].Value.ToString()));
                p.Increase();
                Application.DoEvents();
            }
            p.Close();
            doc.attachment = "";
            doc.debtorSum = sumDebtor;
            doc.creditorSum = sumCreditor;
            doc.docId = -1;
            // getProperDocNo is called here against the still-current year.
            doc.docNo = dw.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_CloseFiscalYearTemporaryDoc;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = true;
            doc.isManual = false;
            doc.issueDate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            doc.orgId = AppSetting.LoanCenterID;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = "بابت بستن موقت سال مالي";

            p = new frmProgress();
            p.label1.Text = "در حال بستن موقت سال مالی...";
            p.TopLevel = true;
            p.Show();
            p.progressBar1.Maximum = dgv1.Rows.Count - 1;
            Application.DoEvents();
            long rowId = 0;
            docRowClass[] mergDocRow = null;
            docRowClass[] docRow1 = new docRowClass[1];
            docRow1[0] = new docRowClass();
            // Grid order becomes document row order, with rowId counting up from 1.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                rowId++;
                row = dgv1.Rows[i];
                long accountId = Convert.ToInt64(row.Cells[this.accountId.Name].Value.ToString());
                long accountCode = Convert.ToInt64(row.Cells[AccountCode.Name].Value.ToString());
                long depter = Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[DebtorAmount.Name].Value.ToString()));
                long creditor = Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[CreditorAmount.Name].Value.ToString()));
                // The amount is the absolute difference of the two cells, for example debit 0 and
                // credit 500 gives 500.
                long amount = depter - creditor;
                if (amount < 0)
                    amount = creditor - depter;
                // t is true only when the row's debit cell exceeds its credit cell; for the
                // example above it is false.
                bool t = depter > creditor;
                docRow1[0] = dw.createDocRow(doc.orgId, accountId, t, amount, doc.issueDate, rowId, null, "");
                // Each single-row array is merged into mergDocRow, which starts as null and
                // gathers every grid row before the document is saved.
                mergDocRow = dw.MergDocRows(mergDocRow, docRow1, false);
                p.Increase();
            }

            doc.docRows = mergDocRow;
            // The document is saved once with all its rows; afterwards the worker's DBAccess is
            // cleared.
            doc = dw.SaveDoc(doc);
            if (dw.db != null) dw.db.Clear();
            p.Close();

        }
        

        /// <summary>
        /// Makes the next fiscal year current: it finds or creates that year, links it to this
        /// organisation, and stores it in the setting table.
        /// </summary>
        private void CreateNewFiscalYear()// آماده کردن بانک اطلاعاتی برای پذیرش سال مالی جدید
        {
            // Start dates are yyyymmdd numbers, so the first four digits are the year. For
            // example, 14020101 gives 1402, then 1403, and a new start date of 14030101.
            long t = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            t = Convert.ToInt64(t.ToString().Substring(0, 4));
            t = t + 1;
            long date = long.Parse(t.ToString() + "0101");
            DBAccess dbo = commonFunction.getDB("fiscalYears");
            dbo.KeepConnection = true;
            dbo.SetCondition("(startDate=" + date.ToString() + ")");
            // If a year with that start date already exists, it is reused rather than inserted
            // again, so repeating the close does not add a second year; this org gets its
            // orgFiscalYears row for it if it has none.
            int countNewFiscalYearId = dbo.GetCount();// اگر سال مالی ایجاد شده بود
            if (countNewFiscalYearId == 0)
            {
                dbo.RemoveCondition();
                dbo.ResetFieldCount();
                dbo.SetTableName("fiscalYears");
                // The new id comes from GetProperValue and is written straight into the global
                // FiscalYearId, which every later step reads.
                AccountingVariables.FiscalYearId = dbo.GetProperValue("fiscalYearId");
                dbo.AddLong("fiscalYearId", AccountingVariables.FiscalYearId);
                dbo.AddString("title", "سال مالي " + t.ToString());
                dbo.AddLong("startDate", Convert.ToInt64(t.ToString() + "0101"));
                // The end date joins the year, month 12 and the Persian calendar's day count for
                // that month. That count is 29 or 30, so year 1403 yields 14031229 or 14031230.
                dbo.AddLong("endDate", Convert.ToInt64(t.ToString() + "12" + new System.Globalization.PersianCalendar().GetDaysInMonth((int)t, 12).ToString()));
                dbo.Insert();
                dbo.ResetFieldCount();
                dbo.SetTableName("orgFiscalYears");
                dbo.AddLong("orgId", AppSetting.LoanCenterID);
                dbo.AddLong("fiscalYearId", AccountingVariables.FiscalYearId);
                // The new year's orgFiscalYears row starts open, with all sums and remains at
                // zero.
                dbo.AddLong("isClosed", 0);
                dbo.AddLong("debtorSum", 0);
                dbo.AddLong("creditorSum", 0);
                dbo.AddLong("debtorRemain", 0);
                dbo.AddLong("creditorRemain", 0);
                dbo.AddLong("is_updating_done", 0);
                dbo.Insert();

            }
            else
            {
                AccountingVariables.FiscalYearId = dbo.GetLong("fiscalYearId");
                FiscalYears.createFiscalYearForOrg(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            }
            // The condition is cleared before the setting update, so the startDate filter used
            // above does not apply to it.
            dbo.RemoveCondition();
            dbo.ResetFieldCount();
            dbo.SetTableName("setting");
            dbo.AddLong("fiscalYearId", AccountingVariables.FiscalYearId);
            dbo.Update();
            dbo.DisConnect();
            // Reloads the fiscal year list so that later reads, such as the opening document's
            // start date, see the new year.
            FiscalYears.loadFiscalYears();
        }
        /// <summary>
        /// Writes the opening document of the new fiscal year from the same grid, reversing the
        /// closing entries.
        /// </summary>
        private void CreateNewFiscalYearDoc()
        {
            DBAccess dbo = common.commonFunction.getDB();
            dbo.KeepConnection = true;
            DocWorker dw = new DocWorker();
            dw.db = dbo;

            // Any opening document already in the new year is deleted first, so running the close
            // again replaces it instead of adding a second one.
            dbo.SetTableName("docs");// if new fisccal year doc exists delete it :|
            dbo.SetCondition("(fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")AND(DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + @"')");
            int tmpDocCount = dbo.GetCount();
            if (tmpDocCount > 0)
            {
                long docId = dbo.GetLong("docId");
                docClass doc1 = dw.getDoc(docId);
                dw.DeleteDoc(doc1);
            }
            dbo.RemoveCondition();

            docClass doc = new docClass();
            DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
            long sumDebtor = 0;
            long sumCreditor = 0;
            frmProgress pf = new frmProgress();
            pf.label1.Text = "در حال جمع آوری اطلاعات...";
            pf.TopLevel = true;
            pf.Show();
            pf.progressBar1.Maximum = dgv1.Rows.Count - 1;
            Application.DoEvents();
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                row = dgv1.Rows[i];
                sumDebtor += long.Parse(commonFunction.removeNonNumericChar(row.Cells[DebtorAmount.Name].Value.ToString()));
                sumCreditor += long.Parse(commonFunction.removeNonNumericChar(row.Cells[CreditorAmount.Name].Value.ToString()));
                pf.Increase();
                Application.DoEvents();
            }
            pf.Close();
            doc.attachment = "";
            doc.debtorSum = sumDebtor;
            doc.creditorSum = sumCreditor;
            doc.docId = -1;
            // The opening document always takes number 1 in the new year.
            doc.docNo = 1;
            doc.docType = AccountingVariables.DocType_CreateNewFiscalYear;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = true;
            doc.isManual = false;
            // FiscalYearId now refers to the new year, so the issue date is its start date.
            doc.issueDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            doc.orgId = AppSetting.LoanCenterID;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = "سند افتتاحیه";

            pf = new frmProgress();
            pf.label1.Text = "در حال ثبت سند افتتاحیه...";
            pf.TopLevel = true;
            pf.Show();
            pf.progressBar1.Maximum = dgv1.Rows.Count - 1;
            Application.DoEvents();
            long rowId = 0;
            docRowClass[] mergDocRow = null;
            docRowClass[] docRow1 = new docRowClass[1];
            docRow1[0] = new docRowClass();
            // The grid is walked from its last row up, so the final closing-balance row becomes
            // document row 1.
            for (int i = dgv1.Rows.Count-1; i>=0; i--)
            {
                rowId++;
                row = dgv1.Rows[i];
                long accountId = Convert.ToInt64(row.Cells[this.accountId.Name].Value.ToString());
                long accountCode = Convert.ToInt64(row.Cells[AccountCode.Name].Value.ToString());
                long depter = Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[DebtorAmount.Name].Value.ToString()));
                long creditor = Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[CreditorAmount.Name].Value.ToString()));
                long amount = depter - creditor;
                if (amount < 0)
                    amount = creditor - depter;

                // Swapping after the amount is taken restores each account's original side: a row
                // closed as credit 500 opens as debit 500, and the amount stays 500.
                long temp = depter; depter = creditor; creditor = temp;
                bool t = depter > creditor;
                // Rows for account 806 are posted to account 805 in the opening document.
                if (accountId == 806)
                    accountId = 805;
                docRow1[0] = dw.createDocRow(doc.orgId, accountId, t, amount, doc.issueDate, rowId, null, "");
                mergDocRow = dw.MergDocRows(mergDocRow, docRow1, false);
                pf.Increase();
            }
            // Debit and credit sums were taken from the unswapped grid. Because the grid is
            // balanced, they equal the totals after the swap.
            doc.docRows = mergDocRow;
            doc = dw.SaveDoc(doc);
            if (dw.db != null) dw.db.Clear();
            pf.Close();
            return;
        }

        /// <summary>
        /// OK is enabled exactly while the agreement box is ticked; the designer starts it
        /// disabled.
        /// </summary>
        private void chkAccept_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAccept.Checked)
                btnOK.Enabled = true;
            else
                btnOK.Enabled = false;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCloseFiscalYear_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Prints the grid, using saved print options when an options file exists for this form and
        /// grid.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {// چاپ فرم
            PrintedOption po = null;
            if (File.Exists(PrintManagment.GetPrintOptionFileName(this, dgv1)))
            {
                po = PrintManagment.GetPrintedOptions(PrintManagment.GetPrintOptionFileName(this, dgv1));
            }
            PrintDataGridView tmpPrint = new PrintDataGridView();
            // The last argument is true only when no saved options were loaded.
            tmpPrint.print(dgv1, this, po, po == null);
        }

    }
}
