/*
 * Drives the year-end closing screen, whose buttons are enabled or disabled from the ledger state
 * of the current fiscal year. The constructor first copies attributes of top-level accounts onto
 * their direct children. LoadData then checks two things: whether any leaf cost or revenue account
 * still has a balance, and whether a temporary-close document already exists. It sets the buttons
 * from those two facts. LoadData runs again on Load, on every Activated and when the
 * temporary-accounts form closes, so the buttons follow the work done in the child forms opened
 * from here; only the delete button changes data directly.
 */
using System;
using System.Windows.Forms;
using LoanCenter;
using System.Data;
using System.Data.SqlClient;
using Common;
namespace AccountingEngin
{
    public partial class frmCloseFiscalYear : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region Declare

        /// <summary>
        /// Main window passed on to every child form opened from this screen.
        /// </summary>
        frmMain frmParent = null;

        #endregion
        #region Constractor

        public frmCloseFiscalYear(frmMain frmParent)
        {
            this.InitializeComponent();
            this.frmParent = frmParent;
            // Runs before LoadData because LoadData selects accounts by isCost, which
            // repairaccounts copies down from the parent accounts.
            repairaccounts();
            LoadData();
        }

        private void LoadData()
        {
            #region خواندن جمع ستون ایندکس  که برای بردن سند به سال جدید محاسبه می شود

            Int64 TotalBalance = 0;
            Int64 creditorTotal = 0;
            common.DBAccess DB = common.commonFunction.getDB();
            {
                BalanceManager BM = new BalanceManager((AppSetting.LoanCenterID));
                // Only leaf accounts are read, meaning no other account names them as parent.
                // Remain1, Remain2 and Remain3 sum debtor minus creditor for the current fiscal
                // year at the docRows, docMiddles and docFormals levels, each defaulting to 0 when
                // an account has no rows there.
                string Sql = "SELECT accounts.accountId,accounts.accountCode,accounts.parentId, accounts.title ," +
                    "         accounts.isCost , accounts.isRevenue, accounts.accountType, accounts.accountLevel, accounts.accountBase" +
                    "         ,ISNULL((SELECT SUM(debtor-creditor) FROM docRows WHERE (docRows.accountId=accounts.accountId)AND" +
                    "(docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() +
                    "))),0) AS Remain1" +
                    "         ,ISNULL((SELECT SUM(debtor-creditor) FROM docMiddles WHERE (docMiddles.accountId=accounts.accountId)AND" +
                    "(docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" +
                    AccountingVariables.FiscalYearId.ToString() + ")))),0) AS Remain2" +
                    "         ,ISNULL((SELECT SUM(debtor-creditor) FROM docFormals WHERE (docFormals.accountId=accounts.accountId)AND" +
                    "(docFormals.docMiddleId IN(SELECT docMiddleId FROM docMiddles WHERE  docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE " +
                    "docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + "))))),0) AS Remain3" +
                    "         ,0 AS Debtor, 0 AS Creditor" +
                    "  FROM accounts" +
                    "  WHERE((accounts.isCost = 1)OR(accounts.isRevenue = 1))AND(accounts.accountId NOT IN(SELECT T2.parentId FROM accounts T2))" +
                    "  ORDER BY isCost, accountCode ";

                DB.RemoveCondition();
                DB.RemoveOrderBy();
                DB.SelectSql =  Sql;

                DataTable dt = DB.GetDataSet().Tables[0];
                foreach (DataRow row in dt.Rows)
                {

                    Int64 Remain1 = Convert.ToInt64(row["Remain1"].ToString());
                    Int64 Remain2 = Convert.ToInt64(row["Remain2"].ToString());
                    Int64 Remain3 = Convert.ToInt64(row["Remain3"].ToString());
                    
                    int accountLevel = Convert.ToInt32(row["accountLevel"].ToString());

                    Int64 Debtor = 0;
                    Int64 Creditor = 0;

                    // The account's level picks which remainder counts; any level other than 1, 2
                    // or 3 leaves both sides at 0, so the account is skipped below.
                    if (accountLevel == 1)
                    {
                        Debtor = Remain1;
                    }
                    else if (accountLevel == 2)
                    {
                        Debtor = Remain2;
                    }
                    else if (accountLevel == 3)
                    {
                        Debtor = Remain3;
                    }


                    // A negative balance becomes a positive creditor amount, then the swap
                    // reverses the sides, as a closing entry would. Example: level 2 with Remain2
                    // of -500 gives Creditor 500 and Debtor 0, then after the swap Debtor 500 and
                    // Creditor 0, adding 500 to TotalBalance.
                    if (Debtor < 0)
                    {
                        Creditor = Debtor * -1;
                        Debtor = 0;
                    }

                    Int64 t = Debtor;
                    Debtor = Creditor;
                    Creditor = t;

                    if (Debtor + Creditor == 0)
                        continue;

                    TotalBalance += Debtor;
                    creditorTotal += Creditor;
                }

            }

            #endregion

            #region حالت بستن حساب های موقت و بسته نبودن سند الحاقی حساب های موقت

            // Both totals are never negative, so their sum is above zero exactly when some leaf
            // cost or revenue account still has a balance; in that case only the first step is
            // offered.
            if (TotalBalance + creditorTotal > 0)
            {
                btnCloseTemporaryAccounts.Enabled = true;
                btnCloseFiscalYearTemporary.Enabled = false;
                btnCloseFiscalYear.Enabled = false;
            }
            else
            {
                btnCloseTemporaryAccounts.Enabled = false;
                btnCloseFiscalYearTemporary.Enabled = true;
                btnCloseFiscalYear.Enabled = true;
            }
            #endregion
            #region حالت بسته نبودن موقت سال مالی

            // Counts this year's temporary-close documents; if one exists it can be deleted, while
            // the temporary close and final close stay disabled.
            DB.RemoveCondition();
            DB.SetTableName("docs");
            DB.SetCondition("(fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")AND(DocType=N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')");
            int docCount = DB.GetCount();
            if (docCount > 0)
            {
                btnDeleteTemporaryCloseFiscalYear.Enabled = true;
                btnCloseFiscalYearTemporary.Enabled = false;
                btnCloseFiscalYear.Enabled = false;
            }
            else
            {
                btnDeleteTemporaryCloseFiscalYear.Enabled = false;
                // Keeps the outcome of the balance check above, so a pending first step still
                // blocks the later steps.
                if (!btnCloseTemporaryAccounts.Enabled)
                {
                    btnCloseFiscalYearTemporary.Enabled = true;
                    // btnCloseFiscalYear sits inside groupBox3, which the designer hides, so
                    // enabling it here does not make it visible.
                    btnCloseFiscalYear.Enabled = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// For every top-level account (parentId 0), copies isInbalance, isActive, accountBase,
        /// accountType, isCost and isPermanent onto its direct children with one UPDATE per parent;
        /// deeper levels are not reached by this pass.
        /// </summary>
        private void repairaccounts()
        {
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = @"select * from accounts where parentId=0";

            DataSet ds = db.GetDataSet();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                db.RemoveCondition();
                db.ExecuteSQL("update accounts set isInbalance=" + row["isInbalance"].ToString() + ",isActive=" + row["isActive"].ToString() + ",accountBase=" + row["accountBase"].ToString() + ",accountType=" + row["accountType"].ToString() + ",isCost=" + row["isCost"].ToString() + ",isPermanent=" + row["isPermanent"].ToString() + " where parentid=" + row["accountId"].ToString());
            }
            db.Clear();
        }

        /// <summary>
        /// KeyPreview is set on the form, so keys arrive here before the focused control and are
        /// passed to the shared handler.
        /// </summary>
        private void frmSelectFiscalYear_KeyDown(object sender, KeyEventArgs e)
        {
            string KeyName = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
            if (e.Control)
            {
                if (KeyName.Equals("S"))
                {

                }
            }
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCloseFiscalYear_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Recomputes the button states each time the form is activated again, such as after
        /// returning from a child form opened from here.
        /// </summary>
        private void frmCloseFiscalYear_Activated(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnCloseTemporaryAccounts_Click(object sender, EventArgs e)
        {
            // Closing needs the closing-balance account from the accounting settings; without it
            // the user is told to set it and no form opens.
            if (AccountingVariables.TarazEkhtetahiehAccountId <= 0)
            {
                common.FarsiMSGBox.Show("حساب تراز اختتامیه در منوی تنظیمات حسابداری را تنظیم کنید");
                return;
            }
            frmCloseTemporaryAccounts f = new frmCloseTemporaryAccounts(frmParent);
            // Reloads when the child form closes so the buttons reflect whatever that form posted.
            f.FormClosed += new FormClosedEventHandler(frmCloseTemporaryAccounts_Closed);
            f.Show(DockPanel);
        }
        private void frmCloseTemporaryAccounts_Closed(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnCloseFiscalYear_Click(object sender, EventArgs e)
        {
             
            // Opens without the settings check or a close handler; the Activated refresh updates
            // the buttons once this form is active again.
            frmCreateLastDoc f = new frmCreateLastDoc(frmParent);
            f.Show(DockPanel);
        }

       

        private void btnCloseFiscalYearTemporary_Click(object sender, EventArgs e)
        {
            if (AccountingVariables.TarazEkhtetahiehAccountId <= 0)
            {
                common.FarsiMSGBox.Show("حساب تراز اختتامیه در منوی تنظیمات حسابداری را تنظیم کنید");
                return;
            }
            frmCreateTemporaryLastDoc f = new frmCreateTemporaryLastDoc(frmParent);
            f.Show(DockPanel);
        }

        private void btnDeleteTemporaryCloseFiscalYear_Click(object sender, EventArgs e)
        {
            common.DBAccess db = common.commonFunction.getDB();
            db.RemoveCondition();
            db.SetTableName("docs");
            db.SetCondition("(fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")AND(DocType=N'" +
                            AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')");
            int docCount = db.GetCount();
            // Takes a docId from the same filtered query on the shared db and deletes that
            // document through DocWorker, one document per click.
            if (docCount > 0)
            {
                long DocId= db.GetLong("docId");
                DocWorker worker = new DocWorker();
                worker.db = db;
                docClass doc = worker.getDoc(DocId);
                // Clears the docs filter before the worker, which uses this same db, runs its own
                // commands.
                db.RemoveCondition();
                worker.DeleteDoc(doc);
                common.FarsiMSGBox.Show("با موفقیت حذف شد");
            }
            // Runs even when nothing was deleted, so the buttons always match the current data.
            LoadData();
        }
    }
}
