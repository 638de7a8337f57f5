/*
 * Builds and saves the year-end voucher that zeroes every cost and revenue leaf account. When the
 * window opens, LoadData reads each account's balance for the current fiscal year and writes one
 * reversing row per account into the grid, plus a balancing row for the closing balance account.
 * On confirmation, btnOK_Click runs its checks and then CreateCloseTemporaryAccountsDoc. That
 * method turns the grid rows back into voucher rows and saves them through DocWorker, so the grid
 * is the only carrier of the amounts between loading and saving.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using common;
using LoanCenter;

namespace AccountingEngin
{
    /// <summary>
    /// بستن حسابهاي موقت
    /// First step of closing the fiscal year: one finalized voucher, dated the end of the year,
    /// that brings every temporary (cost and revenue) leaf account to zero. Each account is posted
    /// on the side opposite its balance for this year, and the difference goes to the closing
    /// balance account (TarazEkhtetahiehAccountId), which frmCloseFiscalYear asks for before it
    /// opens this window. The grid is filled when the window opens and the voucher is built from it.
    /// </summary>
    public partial class frmCloseTemporaryAccounts : DockContent
    {
        frmMain frmParent = null;

        public frmCloseTemporaryAccounts(frmMain frmParent)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            // The grid is filled once, here. Any voucher posted after the window opens is not
            // reflected unless the window is reopened.
            LoadData();
        }

        /// <summary>
        /// The balances are read as frmCloseFiscalYear reads them to decide whether this step is
        /// needed: leaf accounts with isCost or isRevenue, from the voucher level of the account's
        /// level, over the vouchers of the current fiscal year.
        /// </summary>
        private void LoadData()
        {
            DocWorker dw = new DocWorker();
            // The number shown is only what getProperDocNo returns now;
            // CreateCloseTemporaryAccountsDoc asks for the number again when it saves.
            lblDocNo.Text = dw.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId).ToString();
            lblDate.Text = DateTimeManager.ChangeDate(FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId));

            // Remain1 sums docRows of the year's vouchers, Remain2 sums docMiddles under those
            // rows, and Remain3 sums docFormals under those middles. The leaf test keeps only
            // accounts that are no account's parent. Costs come first, then accounts in code
            // order.
            string sql = "SELECT accounts.accountId,accounts.accountCode,accounts.parentId, accounts.title ," +
                "         accounts.isCost , accounts.isRevenue, accounts.accountType, accounts.accountLevel, accounts.accountBase" +
                "         ,ISNULL((SELECT SUM(debtor-creditor) FROM docRows WHERE (docRows.accountId=accounts.accountId)AND" +
                "(docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=@fiscalYearId))),0) AS Remain1" +
                "         ,ISNULL((SELECT SUM(debtor-creditor) FROM docMiddles WHERE (docMiddles.accountId=accounts.accountId)AND" +
                "(docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=@fiscalYearId)))),0) AS Remain2" +
                "         ,ISNULL((SELECT SUM(debtor-creditor) FROM docFormals WHERE (docFormals.accountId=accounts.accountId)AND" +
                "(docFormals.docMiddleId IN(SELECT docMiddleId FROM docMiddles WHERE  docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE " +
                "docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=@fiscalYearId))))),0) AS Remain3" +
                "  FROM accounts" +
                "  WHERE((accounts.isCost = 1)OR(accounts.isRevenue = 1))AND(accounts.accountId NOT IN(SELECT T2.parentId FROM accounts T2))" +
                "  ORDER BY isCost DESC, accountCode ";
            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;
            db.AddParameter("@fiscalYearId", AccountingVariables.FiscalYearId);
            DataTable dt = db.GetDataSet().Tables[0];

            dgv1.Rows.Clear();
            long sumDebtor = 0;
            long sumCreditor = 0;
            foreach (DataRow row in dt.Rows)
            {
                // A level other than 1, 2 or 3 leaves remain at 0, so such an account is skipped.
                int accountLevel = Convert.ToInt32(row["accountLevel"].ToString());
                long remain = 0;
                if (accountLevel == 1) remain = Convert.ToInt64(row["Remain1"].ToString());
                else if (accountLevel == 2) remain = Convert.ToInt64(row["Remain2"].ToString());
                else if (accountLevel == 3) remain = Convert.ToInt64(row["Remain3"].ToString());
                if (remain == 0)
                    continue;
                // The row reverses the balance: a cost with a debit balance of 500 gets a credit of
                // 500, a revenue with a credit balance of 300 a debit of 300.
                long debtor = remain < 0 ? -remain : 0;
                // At most one side is nonzero, which CreateCloseTemporaryAccountsDoc relies on
                // when it picks the side by comparing the two.
                long creditor = remain > 0 ? remain : 0;
                AddRow(row["accountId"].ToString(), row["accountCode"].ToString(), row["title"].ToString(), debtor, creditor);
                sumDebtor += debtor;
                sumCreditor += creditor;
            }

            // The closing balance account takes the difference on the short side, so the voucher
            // balances: with the example above, debit 200 (a loss of 200).
            if (sumDebtor != sumCreditor)
            {
                AccountClass acc = Accounts.getAccountById(db, AccountingVariables.TarazEkhtetahiehAccountId);
                // If the account is not found, the grid shows its id as the code and a fixed
                // title; the id column still holds the real id.
                string code = acc == null ? AccountingVariables.TarazEkhtetahiehAccountId.ToString() : acc.accountCode.ToString();
                string title = acc == null ? "تراز اختتاميه" : acc.title;
                if (sumDebtor > sumCreditor)
                    AddRow(AccountingVariables.TarazEkhtetahiehAccountId.ToString(), code, title, 0, sumDebtor - sumCreditor);
                else
                    AddRow(AccountingVariables.TarazEkhtetahiehAccountId.ToString(), code, title, sumCreditor - sumDebtor, 0);
            }
            // db.Clear runs only after getAccountById has used the same connection.
            db.Clear();
        }

        /// <summary>
        /// Amounts are stored as currency text; CreateCloseTemporaryAccountsDoc recovers them by
        /// stripping non-numeric characters, which works because both amounts are never negative.
        /// </summary>
        private void AddRow(string accountIdValue, string accountCode, string title, long debtor, long creditor)
        {
            dgv1.Rows.Add();
            DataGridViewRow r = dgv1.Rows[dgv1.Rows.Count - 1];
            // Rows.Count after the add gives a 1-based row number, so the first row shows 1.
            r.Cells[RowIndex.Name].Value = dgv1.Rows.Count;
            r.Cells[accountId.Name].Value = accountIdValue;
            r.Cells[AccountCode.Name].Value = accountCode;
            r.Cells[Title.Name].Value = title;
            r.Cells[DebtorAmount.Name].Value = commonFunction.changeToCurencyText(debtor.ToString());
            r.Cells[CreditorAmount.Name].Value = commonFunction.changeToCurencyText(creditor.ToString());
        }

        private bool HasDocsError()
        {
            CheckDocErrors cde = new CheckDocErrors(AppSetting.LoanCenterID);
            // Any single error found for this loan center blocks closing.
            return cde.getOneError() != null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty grid means no leaf account had a balance; in that case both sums stay 0 and
            // no closing row is added either.
            if (dgv1.Rows.Count == 0)
            {
                FarsiMSGBox.Show("حساب موقتي با مانده در سال مالي جاري وجود ندارد");
                return;
            }
            if (HasDocsError())
            {
                FarsiMSGBox.Show("در بین اسناد اشکالاتی موجود است \nابتدا اشکالات را رفع کنید سپس اقدام کنید؟");
                return;
            }
            // The success message and Close run only after SaveDoc returns without throwing.
            CreateCloseTemporaryAccountsDoc();
            FarsiMSGBox.Show("حسابهاي موقت با موفقيت بسته شدند");
            Close();
        }

        private void CreateCloseTemporaryAccountsDoc()
        {
            DBAccess db = commonFunction.getDB();
            // The DocWorker is given this same DBAccess with a kept connection, so the number
            // lookup and SaveDoc share one connection until Clear.
            db.KeepConnection = true;
            DocWorker dw = new DocWorker();
            dw.db = db;
            docClass doc = new docClass();
            doc.attachment = "";
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_CloseUnPermanentAcountsDoc;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            // The voucher is saved as finalized and non-manual, with the fiscal year's end date as
            // its issue date.
            doc.isFinalized = true;
            doc.isManual = false;
            doc.issueDate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            doc.orgId = AppSetting.LoanCenterID;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_CloseUnPermanentAcountsDoc;

            long sumDebtor = 0;
            long sumCreditor = 0;
            docRowClass[] rows = null;
            // One single-element array is filled on each pass and handed to MergDocRows, which
            // builds up rows starting from null.
            docRowClass[] row1 = new docRowClass[1];
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                DataGridViewRow r = dgv1.Rows[i];
                long id = Convert.ToInt64(r.Cells[accountId.Name].Value.ToString());
                long debtor = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[DebtorAmount.Name].Value.ToString()));
                long creditor = Convert.ToInt64(commonFunction.removeNonNumericChar(r.Cells[CreditorAmount.Name].Value.ToString()));
                sumDebtor += debtor;
                sumCreditor += creditor;
                // The flag is true for a debit row, and the amount is the nonzero side. For
                // example, a grid row with debit 0 and credit 500 gives flag false and 500. Row
                // numbers follow grid order starting at 1.
                row1[0] = dw.createDocRow(doc.orgId, id, debtor > creditor, debtor > creditor ? debtor : creditor, doc.issueDate, i + 1, null, "");
                rows = dw.MergDocRows(rows, row1, false);
            }
            // The sums are recomputed from the grid; because LoadData added the balancing row,
            // they come out equal.
            doc.debtorSum = sumDebtor;
            doc.creditorSum = sumCreditor;
            doc.docRows = rows;
            dw.SaveDoc(doc);
            db.Clear();
        }

        private void chkAccept_CheckedChanged(object sender, EventArgs e)
        {
            // btnOK_Click can only be reached after the confirmation box is ticked, and unticking
            // it disables the button again.
            btnOK.Enabled = chkAccept.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCloseTemporaryAccounts_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
