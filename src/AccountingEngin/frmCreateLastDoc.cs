/*
 * Closes the current fiscal year for the org in AppSetting.LoanCenterID and opens the next one.
 * LoadData runs at construction: it computes each permanent leaf account's balance for the year,
 * reverses it, and fills dgv1 with a balanced list that starts and ends with account 806 rows.
 * Confirming runs these steps in order: a check for document errors, a closing doc built from the
 * grid in the current year, marking that year closed and creating or selecting the next one (which
 * changes AccountingVariables.FiscalYearId), and an opening doc in the new year that reverses the
 * grid again, with 806 mapped to 805. Both doc builders read only the grid, which is read-only and
 * allows no added or deleted rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using common;
using Janus.Data;
using System.IO;
using Common;
using WeifenLuo.WinFormsUI.Docking;
using LoanCenter;

namespace AccountingEngin
{
    public partial class frmCreateLastDoc : DockContent
    {
        /// <summary>
        /// Kept so btnOK_Click can refresh the main form's system details and close all open forms
        /// once the new year exists.
        /// </summary>
        private frmMain frmParent = null;

        public frmCreateLastDoc(frmMain frmParent)
        {
            InitializeComponent();

            this.frmParent = frmParent;
            // Runs after InitializeComponent because it fills dgv1 and the labels, so the grid is
            // complete before the form is shown.
            LoadData();
        }

        /// <summary>
        /// Fills dgv1 with the reversing entries of the closing doc. It makes three passes over the
        /// same query result: one to total both sides, one to add accounts whose balance was a
        /// debit, and one to add accounts whose balance was a credit. An 806 row before and after
        /// them makes each side's total match.
        /// </summary>
        private void LoadData()
        {
            DocWorker dw = new DocWorker();
            // Informational only: CreateCloseFiscalYearDoc asks getProperDocNo again when it saves
            // the doc.
            lblDocNo.Text = dw.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId).ToString();
            // The closing doc is dated the current year's end date, and the same date is used in
            // CreateCloseFiscalYearDoc.
            lblDate.Text = System.DateTimeManager.ChangeDate(FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId));

            DBAccess db = commonFunction.getDB();
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);

            AccountBalanceClass remain = new AccountBalanceClass();
            AccountBalanceClass docRemain = null;

            // Selects permanent accounts that are no account's parent, so only leaves are listed.
            // Remain1, Remain2 and Remain3 each sum debtor minus creditor over the current year's
            // docs at a different depth: docRows directly, docMiddles under those rows, and
            // docFormals under those middles. A positive value is a debit balance. The ORDER BY
            // fixes the order of grid rows and of the doc rows built from them.
            string Sql = @"SELECT accounts.accountId,accounts.accountCode,accounts.parentId, accounts.title
         ,accounts.accountType, accounts.accountLevel, accounts.accountBase
         ,ISNULL((SELECT SUM(debtor-creditor) FROM docRows WHERE (docRows.accountId=accounts.accountId)AND(docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString()  + "))),0) AS Remain1 "
 + @"        ,ISNULL((SELECT SUM(debtor-creditor) FROM docMiddles WHERE (docMiddles.accountId=accounts.accountId)AND(docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")))),0) AS Remain2 "
 + @"        ,ISNULL((SELECT SUM(debtor-creditor) FROM docFormals WHERE (docFormals.accountId=accounts.accountId)AND(docFormals.docMiddleId IN(SELECT docMiddleId FROM docMiddles WHERE  docMiddles.docRowId IN(SELECT docRowId FROM DocRows WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + "))))),0) AS Remain3 "
 + @"        ,0 AS Debtor, 0 AS Creditor "
 + @"        FROM accounts "
 + @"        WHERE (isPermanent=1)AND(accounts.accountId NOT IN(SELECT T2.parentId FROM accounts T2))"
 + @"        ORDER BY accountBase, parentId, accountCode ";
            
            // Clears any condition or ordering left on the DBAccess so that only the hand-written
            // SQL applies.
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = Sql;
            System.Data.DataTable dt = db.GetDataSet().Tables[0];

            DataGridViewRow dgvr;
            // Sum1 collects balances that were credits and Sum2 balances that were debits. They
            // size the two 806 balancing rows.
            long Sum1 = 0;
            long Sum2 = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                long Remain1 = System.Convert.ToInt64(dr["Remain1"].ToString());
                long Remain2 = System.Convert.ToInt64(dr["Remain2"].ToString());
                long Remain3 = System.Convert.ToInt64(dr["Remain3"].ToString());

                // accountLevel picks which remain applies. A level outside 1 to 3 leaves both
                // sides 0, so the later passes skip that account.
                int Level = System.Convert.ToInt32(dr["accountLevel"].ToString());
                long Debtor = 0;
                long Creditor = 0;
                if (Level == 1) Debtor = Remain1;
                else if (Level == 2) Debtor = Remain2;
                else if (Level == 3) Debtor = Remain3;

                // A negative remain is a credit balance. It becomes a positive Creditor so that
                // only one side is ever nonzero, for example -300 gives Debtor 0 and Creditor 300.
                if (Debtor < 0)
                {
                    Creditor = Debtor * -1;
                    Debtor = 0;
                }

                //بدهکار و بستانکار را عوض میلیم تا عکس تزار ترازنامه دوره را صفر کند
                long temp = Debtor;
                Debtor = Creditor;
                Creditor = temp;

                // Trace: a debit balance of 500 becomes Debtor 0 and Creditor 500 after the swap,
                // so Sum2 grows by 500. A credit balance of 300 ends as Debtor 300 and adds 300 to
                // Sum1.
                Sum1 += Debtor;
                Sum2 += Creditor;
            }

            // The leading 806 row takes on the debit side the total that the next pass puts on the
            // credit side. It is left out when there are no such accounts, since Sum2 is a sum of
            // non-negative values.
            if (Sum2 > 0)
            {
                dgv1.Rows.Add();
                dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                dgvr.Cells[this.RowIndex.Name].Value = dgv1.Rows.Count;
                dgvr.Cells[this.accountId.Name].Value = 806;
                dgvr.Cells[this.AccountCode.Name].Value = 806;
                dgvr.Cells[this.Title.Name].Value = "تراز اختتاميه";
                // The 806 rows store IsCreditor as the number 0 and their zero amount as an int.
                // Other rows store accountBase and formatted text.
                dgvr.Cells[this.IsCreditor.Name].Value =  0;
                dgvr.Cells[this.DebtorAmount.Name].Value = commonFunction.changeToCurencyText(Sum2.ToString());
                dgvr.Cells[this.CreditorAmount.Name].Value = 0;
            }

             // Second pass: only accounts whose reversed amount sits on the credit side, that is,
             // accounts whose balance was a debit.
             foreach (System.Data.DataRow dr in dt.Rows)
            {
                long Remain1 = System.Convert.ToInt64(dr["Remain1"].ToString());
                long Remain2 = System.Convert.ToInt64(dr["Remain2"].ToString());
                long Remain3 = System.Convert.ToInt64(dr["Remain3"].ToString());

                int Level = System.Convert.ToInt32(dr["accountLevel"].ToString());
                long Debtor = 0;
                long Creditor = 0;
                if (Level == 1) Debtor = Remain1;
                else if (Level == 2) Debtor = Remain2;
                else if (Level == 3) Debtor = Remain3;

                if (Debtor < 0)
                {
                    Creditor = Debtor * -1;
                    Debtor = 0;
                }
                //بدهکار و بستانکار را عوض میلیم تا عکس تزار ترازنامه دوره را صفر کند
                long temp = Debtor;
                Debtor = Creditor;
                Creditor = temp;

                // Accounts reversed onto the debit side belong to the third pass.
                if (Debtor > 0) continue;

                // Zero-balance accounts, including any level outside 1 to 3, get no row.
                if ((Debtor + Creditor) == 0) continue;

                dgv1.Rows.Add();
                dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                dgvr.Cells[this.RowIndex.Name].Value = dgv1.Rows.Count;
                dgvr.Cells[this.accountId.Name].Value = dr["accountId"].ToString();
                dgvr.Cells[this.AccountCode.Name].Value = dr["accountCode"].ToString();
                dgvr.Cells[this.Title.Name].Value = dr["title"].ToString();
                dgvr.Cells[this.IsCreditor.Name].Value =  dr["accountBase"].ToString();
                dgvr.Cells[this.DebtorAmount.Name].Value = commonFunction.changeToCurencyText(Debtor.ToString());
                dgvr.Cells[this.CreditorAmount.Name].Value = commonFunction.changeToCurencyText(Creditor.ToString());
            }

            // Third pass: only accounts whose reversed amount sits on the debit side, that is,
            // accounts whose balance was a credit.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                long Remain1 = System.Convert.ToInt64(dr["Remain1"].ToString());
                long Remain2 = System.Convert.ToInt64(dr["Remain2"].ToString());
                long Remain3 = System.Convert.ToInt64(dr["Remain3"].ToString());

                int Level = System.Convert.ToInt32(dr["accountLevel"].ToString());
                long Debtor = 0;
                long Creditor = 0;
                if (Level == 1) Debtor = Remain1;
                else if (Level == 2) Debtor = Remain2;
                else if (Level == 3) Debtor = Remain3;

                if (Debtor < 0)
                {
                    Creditor = Debtor * -1;
                    Debtor = 0;
                }

                //بدهکار و بستانکار را عوض میلیم تا عکس تزار ترازنامه دوره را صفر کند
                long temp = Debtor;
                Debtor = Creditor;
                Creditor = temp;

                if (Creditor > 0) continue;

                if ((Debtor + Creditor) == 0) continue;

                Sum2 += Debtor;

                dgv1.Rows.Add();
                dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                dgvr.Cells[this.RowIndex.Name].Value = dgv1.Rows.Count;
                dgvr.Cells[this.accountId.Name].Value = dr["accountId"].ToString();
                dgvr.Cells[this.AccountCode.Name].Value = dr["accountCode"].ToString();
                dgvr.Cells[this.Title.Name].Value = dr["title"].ToString();
                dgvr.Cells[this.IsCreditor.Name].Value = dr["accountBase"].ToString();
                dgvr.Cells[this.DebtorAmount.Name].Value = commonFunction.changeToCurencyText(Debtor.ToString());
                dgvr.Cells[this.CreditorAmount.Name].Value = commonFunction.changeToCurencyText(Creditor.ToString());
            }
             // The closing 806 row balances the third pass. With the trace above, the grid reads
             // 806 debit 500, the first account credit 500, the second account debit 300, and 806
             // credit 300, so both columns total 800.
             if (Sum1 > 0)
             {
                 dgv1.Rows.Add();
                 dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                 dgvr.Cells[this.RowIndex.Name].Value = dgv1.Rows.Count;
                 dgvr.Cells[this.accountId.Name].Value = 806;
                 dgvr.Cells[this.AccountCode.Name].Value = 806;
                 dgvr.Cells[this.Title.Name].Value = "تراز اختتاميه";
                 dgvr.Cells[this.IsCreditor.Name].Value = 0;
                 dgvr.Cells[this.DebtorAmount.Name].Value = 0;
                 dgvr.Cells[this.CreditorAmount.Name].Value = commonFunction.changeToCurencyText(Sum1.ToString());
             }
        }

        /// <summary>
        /// KeyPreview is set on the form, so it sees key presses before its controls do. Handling
        /// is passed to Common.CF.HandleKeyDown.
        /// </summary>
        private void frmSelectFiscalYear_KeyDown(object sender, KeyEventArgs e)
        {
            string kc = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }
        /// <summary>
        /// Returns true without inspecting anything and leaves CloseType as it was, so btnOK_Click
        /// always continues past this check.
        /// </summary>
        private bool isDataEntryValid(ref string CloseType)
        {
            bool result = true;

            return result;
        }
        /// <summary>
        /// True when CheckDocErrors reports at least one error among the org's documents.
        /// </summary>
        private bool HasDocsError()
        {
            CheckDocErrors cde = new CheckDocErrors(AppSetting.LoanCenterID);
            DocErrorClass dec = cde.getOneError();

            if (dec == null) return false;
            return true;
        }
        /// <summary>
        /// The order matters. The closing doc must be saved while FiscalYearId still names the old
        /// year. CreateNewFiscalYear then switches FiscalYearId, and the opening doc depends on
        /// that new id.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            common.DBAccess db = commonFunction.getDB("accounts");
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            // Stops before anything is written, so documents with errors leave the year untouched.
            if (HasDocsError())
            {
                FarsiMSGBox.Show("در بین اسناد اشکالاتی موجود است \nابتدا اشکالات را رفع کنید سپس اقدام کنید؟");
                return;
            }

            string CloseType = "";
            if (isDataEntryValid(ref CloseType) == false) return;

            // Runs before either doc is built.
            Common.LoanManager.deleteInvalidVam();
            CreateCloseFiscalYearDoc();
            CreateNewFiscalYear();
            CreateNewFiscalYearDoc();
            // The form closes first. The parent is then refreshed, the user is told, and every
            // open form is closed last.
            this.Close();

            frmParent.ShowSystemDetail();
            FarsiMSGBox.Show("سال مالي جاري با موفقيت بسته شد\n و سال مالي جديد با موفقيت ايجاد گرديد");
            frmParent.CloseAllForms();
        }
        /// <summary>
        /// Saves the closing doc in the current year. Each grid row becomes one doc row on its
        /// nonzero side, so the doc reverses every leaf balance against account 806.
        /// </summary>
        private void CreateCloseFiscalYearDoc()
        {
            DBAccess db = commonFunction.getDB();
            DocWorker dw = new DocWorker();
            dw.db = db;
            docClass doc = new docClass();
            DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
            long totalDebt = 0;
            long totalCreditor = 0;

            frmProgress frp = new frmProgress();
            
            frp.label1.Text = "در حال جمع آوری اطلاعات...";
            frp.TopLevel = true;
            frp.Show();

            // Progress only. The loop also calls DoEvents so the progress form repaints while the
            // totals are added up.
            frp.progressBar1.Maximum = dgv1.Rows.Count - 1;
            Application.DoEvents();
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                dgvr = dgv1.Rows[i];
                // Cells hold currency-formatted text or the int 0. removeNonNumericChar strips the
                // formatting before parsing.
                totalDebt += long.Parse(commonFunction.removeNonNumericChar(dgvr.Cells[this.DebtorAmount.Name].Value.ToString()));
                totalCreditor += long.Parse(commonFunction.removeNonNumericChar(dgvr.Cells[this.CreditorAmount.Name].Value.ToString()));
                frp.Increase();
                Application.DoEvents();
            }

            frp.Close();

            doc.attachment = "";
            // The grid is balanced by its 806 rows, so these two totals are equal.
            doc.debtorSum = totalDebt;
            doc.creditorSum = totalCreditor;
            doc.docId = -1;
            // The number is requested now, at save time, rather than read from lblDocNo.
            doc.docNo = dw.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_CloseFiscalYearDoc;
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
            doc.title = "بابت بستن سال مالي";

            frp = new frmProgress();
            frp.label1.Text = "در حال بستن سال مالی...";
            frp.TopLevel = true;
            frp.Show();

            frp.progressBar1.Maximum = dgv1.Rows.Count-1;
            Application.DoEvents();
            // Doc rows are numbered from 1 in grid order.
            long rowIndex = 0;
            docRowClass[] dr = null;
            docRowClass[] drTemp = new docRowClass[1];
            drTemp[0] = new docRowClass();
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                rowIndex++;
                dgvr = dgv1.Rows[i];
                long accountId = System.Convert.ToInt64(dgvr.Cells[this.accountId.Name].Value.ToString());
                long accountCode = System.Convert.ToInt64(dgvr.Cells[this.AccountCode.Name].Value.ToString());
                long debtor = System.Convert.ToInt64(commonFunction.removeNonNumericChar(dgvr.Cells[this.DebtorAmount.Name].Value.ToString()));
                long creditor = System.Convert.ToInt64(commonFunction.removeNonNumericChar(dgvr.Cells[this.CreditorAmount.Name].Value.ToString()));

                // Each row has only one nonzero side, so the absolute difference is that side's
                // amount. For example, debtor 0 and creditor 500 give temp1 500 and isDebt false.
                long temp1 = debtor - creditor;
                if (temp1 < 0) temp1 = creditor - debtor;
                bool isDebt = debtor > creditor;

                // drTemp is a one-element array reused on every pass. MergDocRows folds it into
                // dr, which starts as null.
                drTemp[0] = dw.createDocRow(doc.orgId, accountId, isDebt, temp1, doc.issueDate, rowIndex, null, "");
                dr = dw.MergDocRows(dr, drTemp,false);
                frp.Increase();
            }
            doc.docRows = dr;
            // The saved doc replaces the local one. The worker's DBAccess is cleared afterwards.
            doc = dw.SaveDoc(doc);
            if(dw.db!=null)
               dw.db.Clear();
            frp.Close();
        }
        /// <summary>
        /// Marks the current year closed for this org, then creates or selects the following year
        /// and makes it current in AccountingVariables and the setting table.
        /// </summary>
        private void CreateNewFiscalYear()
        {
            long so = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            // The first four digits of the start date are taken as the year. A start date of Y
            // followed by MMDD gives a new year running from (Y+1)0101 to the last day of its
            // twelfth month, (Y+1)1229, or (Y+1)1230 in a leap year.
            so = Convert.ToInt64(so.ToString().Substring(0, 4));
            so = so + 1;
            long startDate = long.Parse(so.ToString() + "0101");

            DBAccess db = commonFunction.getDB("orgFiscalYears");
            db.KeepConnection = true;
            // This runs while FiscalYearId still names the year being closed.
            db.SetCondition("(orgId=" + AppSetting.LoanCenterID.ToString() + ")AND(fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")");
            db.AddBoolean("isClosed", true);
            db.Update();
            db.RemoveCondition();

            db.SetTableName("fiscalYears");
            // The next year is found by the start date computed above, for example 14000101 when
            // the current year starts 13990101.
            db.SetCondition("(startDate=" + startDate.ToString() + ")");
            int Count = db.GetCount();
            // A new fiscalYears row and a matching orgFiscalYears row for this org are inserted
            // only when no year with this start date exists. Otherwise the existing year's id is
            // reused and an orgFiscalYears row is added for this org if it has none.
            if (Count == 0)
            {
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("fiscalYears");
                // The new id goes straight into AccountingVariables.FiscalYearId, so all later
                // code, including the opening doc, works in the new year.
                AccountingVariables.FiscalYearId = db.GetProperValue("fiscalYearId");
                db.AddLong("fiscalYearId", AccountingVariables.FiscalYearId);
                db.AddString("title", "سال مالي " + so.ToString());
                db.AddLong("startDate", System.Convert.ToInt64(so.ToString() + "0101"));
                // Month 12 always has two-digit day counts, so the end date keeps the eight-digit
                // form of the start date.
                db.AddLong("endDate", System.Convert.ToInt64(so.ToString() + "12" + new System.Globalization.PersianCalendar().GetDaysInMonth((int)so, 12).ToString()));
                db.Insert();

                db.ResetFieldCount();
                db.SetTableName("orgFiscalYears");
                db.AddLong("orgId", AppSetting.LoanCenterID);
                db.AddLong("fiscalYearId", AccountingVariables.FiscalYearId);
                // The new org year starts open with all sums at zero.
                db.AddLong("isClosed", 0);
                db.AddLong("debtorSum", 0);
                db.AddLong("creditorSum", 0);
                db.AddLong("debtorRemain", 0);
                db.AddLong("creditorRemain", 0);
                db.AddLong("is_updating_done", 0);
                db.Insert();
            }
            else
            {
                // Takes the id of the existing year that matched the start date.
                AccountingVariables.FiscalYearId = db.GetLong("fiscalYearId");
                FiscalYears.createFiscalYearForOrg(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            }

            db.RemoveCondition();
            db.ResetFieldCount();
            // The condition was removed above, so the fiscalYears filter does not carry over to
            // this update of the setting table.
            db.SetTableName("setting");
            db.AddLong("fiscalYearId", AccountingVariables.FiscalYearId);
            db.Update();


            // Reloads the cached years so that getFiscalYearStartDate in CreateNewFiscalYearDoc
            // knows about the new year.
            FiscalYears.loadFiscalYears();

        }
        /// <summary>
        /// Saves the opening doc in the new year by reversing the grid once more, which brings back
        /// each account's original balance side.
        /// </summary>
        private void CreateNewFiscalYearDoc()
        {
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            DocWorker dw = new DocWorker();
            dw.db = db;

            db.SetTableName("docs");
            // An opening doc already in the new year is deleted first, so running this again
            // replaces that doc rather than adding a second one. Only the doc whose docId GetLong
            // returns is deleted.
            db.SetCondition("(fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")AND(DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')");
            int count = db.GetCount();
            if (count > 0)
            {
                long docId = db.GetLong("docId");
                docClass doc2 = dw.getDoc(docId);
                dw.DeleteDoc(doc2);
            }
            db.RemoveCondition();

            docClass doc = new docClass();
            DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
            long totalDebt = 0;
            long totalCreditor = 0;

            frmProgress frp = new frmProgress();
            frp.label1.Text = "در حال جمع آوری اطلاعات...";
            frp.TopLevel = true;
            frp.Show();

            frp.progressBar1.Maximum = dgv1.Rows.Count-1;
            Application.DoEvents();
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                dgvr = dgv1.Rows[i];
                totalDebt += long.Parse(commonFunction.removeNonNumericChar(dgvr.Cells[this.DebtorAmount.Name].Value.ToString()));
                totalCreditor += long.Parse(commonFunction.removeNonNumericChar(dgvr.Cells[this.CreditorAmount.Name].Value.ToString()));
                frp.Increase();
                Application.DoEvents();
            }

            frp.Close();

            doc.attachment = "";
            doc.debtorSum = totalDebt;
            doc.creditorSum = totalCreditor;
            doc.docId = -1;
            // The opening doc is always number 1 in the new year.
            doc.docNo = 1;
            doc.docType = AccountingVariables.DocType_CreateNewFiscalYear;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = true;
            doc.isManual = false;
            // Dated the new year's start date, which becomes available once loadFiscalYears has
            // run.
            doc.issueDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            doc.orgId = AppSetting.LoanCenterID;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;

            doc.title = "سند افتتاحیه";

            
            frp = new frmProgress();
            frp.label1.Text = "در حال ثبت سند افتتاحیه...";
            frp.TopLevel = true;
            frp.Show();

            frp.progressBar1.Maximum = dgv1.Rows.Count-1;
            Application.DoEvents();
            long rowIndex = 0;
            docRowClass[] dr = null;
            docRowClass[] drTemp = new docRowClass[1];
            drTemp[0] = new docRowClass();

            // Walks the grid from last row to first, so the closing 806 row becomes doc row 1.
            for (int i = dgv1.Rows.Count - 1; i >= 0; i--)
            {
                rowIndex++;
                dgvr = dgv1.Rows[i];
                long accountId = System.Convert.ToInt64(dgvr.Cells[this.accountId.Name].Value.ToString());
                long accountCode = System.Convert.ToInt64(dgvr.Cells[this.AccountCode.Name].Value.ToString());
                long debtor = System.Convert.ToInt64(commonFunction.removeNonNumericChar(dgvr.Cells[this.DebtorAmount.Name].Value.ToString()));
                long creditor = System.Convert.ToInt64(commonFunction.removeNonNumericChar(dgvr.Cells[this.CreditorAmount.Name].Value.ToString()));

                long temp1 = debtor - creditor;
                if (temp1 < 0) temp1 = creditor - debtor;
                // The swap undoes the closing reversal. A row with credit 500 becomes debtor 500
                // with isDebt true, reopening the account's original debit balance of 500. The
                // amount temp1 is computed before the swap and stays the same.
                long tempDebtor = debtor;
                debtor = creditor;
                creditor = tempDebtor;
                bool isDebt = debtor > creditor;

                // The balancing rows post to account 805 in the opening doc instead of 806.
                if (accountId == 806)
                {
                    accountId = 805;
                }

                drTemp[0] = dw.createDocRow(doc.orgId, accountId, isDebt, temp1, doc.issueDate, rowIndex, null, "");
                dr = dw.MergDocRows(dr, drTemp , false);
                frp.Increase();
            }
            doc.docRows = dr;
            doc = dw.SaveDoc(doc);
            if (dw.db != null)
                dw.db.Clear();
            frp.Close();

        }

        /// <summary>
        /// btnOK starts disabled and is usable only while the confirmation box is checked.
        /// </summary>
        private void chkAccept_CheckedChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = chkAccept.Checked;
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Esc closes the form the same way.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCloseFiscalYear_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the saved print options for this grid when their file exists. The last argument is
        /// true exactly when no saved options were found.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            PrintedOption opt = null;
            if (System.IO.File.Exists(common.PrintManagment.GetPrintOptionFileName(this, dgv1, null)))
            {
                opt = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, dgv1, null));
            }
            common.PrintDataGridView pdgv = new common.PrintDataGridView();
            pdgv.print(dgv1, this, opt, opt == null);
        }


    }
}
