/*
 * Scans the accounting documents of the current fiscal year for consistency problems and turns
 * each finding into a DocErrorClass record that carries a message and a DocErrorTypes value.
 * getErrors runs createErrorsNew, which issues a fixed sequence of set-based SQL checks and
 * appends every hit in that order. Those checks cover unbalanced documents, balances on the wrong
 * side for member, heir and ordinary leaf accounts, bank accounts that go credit on some date, and
 * parent accounts posted without sub-rows. getOneError and createErrors instead walk leaf accounts
 * one at a time through getAccountBaseError, which replays an account's rows to find a missing
 * sub-account or a final balance against its base. Every path shares one DBAccess with
 * KeepConnection set for the whole run and shows a frmProgress window that is refreshed with
 * Application.DoEvents, because the work runs on the calling UI thread.
 */
using System.Collections.Generic;
using common;
using Common;

namespace AccountingEngin
{
    /// <summary>
    /// Holds only the organisation id. Each public call opens its own database handle and progress
    /// window, so calls do not depend on each other and can be made in any order.
    /// </summary>
    public class CheckDocErrors
    {
        /// <summary>
        /// Organisation filter for the per-account scan and the unbalanced-document query. The -1
        /// initial value is always replaced by the constructor.
        /// </summary>
        private long orgId = -1;
        /// <summary>
        /// Stores the organisation id used by getOneError, createErrors and the unbalanced-document
        /// check. The balance and child-account queries in createErrorsNew filter only by
        /// AccountingVariables.FiscalYearId, not by this id.
        /// </summary>
        public CheckDocErrors(long orgId)
        {
            this.orgId = orgId;
        }

        /// <summary>
        /// Stops at the first leaf account that getAccountBaseError reports and returns that single
        /// error. Accounts are taken in the order Accounts.getAccountsFromDB returns them, and the
        /// progress bar advances one step per account.
        /// </summary>
        public DocErrorClass getOneError()
        {
            DocErrorClass err = new DocErrorClass();
            // db is used for every per-account query and has KeepConnection set so the loop does
            // not reconnect for each account. It is cleared on both the early-return path and the
            // normal exit.
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            // A second handle loads the account list so that db's select state is left untouched.
            // It is cleared as soon as the array is filled.
            DBAccess db1 = commonFunction.getDB();
            // Only leaf accounts (haschild=0) of this organisation are checked, and accounts with
            // accountBase 2 are excluded. getAccountBaseError only raises a balance error for base
            // 0 or 1.
            AccountClass[] accs = Accounts.getAccountsFromDB(db1, "(orgId=" + orgId.ToString() + ")  And (haschild=0) and (accountBase!=2)");
            db1.Clear();
            // Progress window showing one step per account, so Maximum is the account count.
            frmProgress frm = new frmProgress();

            frm.label1.Text = "در حال بررسی اشکالات اسناد";
            frm.Show();
            System.Windows.Forms.Application.DoEvents();
            frm.TopLevel = true;
            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = accs.Length;
            foreach (AccountClass acc in accs)
            {
                frm.progressBar1.Value++;
                // A non-null result ends the scan immediately. The window is closed and db is
                // cleared before returning, because the return skips the shared cleanup below.
                err = getAccountBaseError(acc, db);
                if (err != null)
                {
                    db.Clear();
                    frm.Close();
                    return err;
                }
            }

            db.Clear();
            frm.Close();

            return err;
        }
        /// <summary>
        /// Public entry point for the full scan. It returns every error found by createErrorsNew,
        /// and an empty array when nothing is found.
        /// </summary>
        public DocErrorClass[] getErrors()
        {
            DocErrorClass[] errs= createErrorsNew();
            return errs;
        }

        /// <summary>
        /// Runs the checks one after another on the UI thread, appending each hit to one list, so
        /// the array order follows the order of the checks. The progress bar is reset for each
        /// result set. Balance checks compare the total for the whole fiscal year with the
        /// account's expected side, except the bank check, which replays rows by date. Several
        /// checks skip commission-related and loan-fund accounts, which are collected first into
        /// sandoghaye_vam.
        /// </summary>
        private DocErrorClass[] createErrorsNew()
        {
            List<DocErrorClass> errors = new List<DocErrorClass>();
            // The shared handle runs most queries. Two of the member and heir checks go through
            // their own SqlConnection so that they can use a long command timeout.
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;

            frmProgress frm = new frmProgress();
            frm.Show();
            System.Windows.Forms.Application.DoEvents();
            frm.TopLevel = true;
            // Comma-joined account ids that the level-specific balance checks further down skip.
            // It stays empty unless LoanManager.NahveyeDaryaftKarmozd is positive and
            // CF.ExistAccountsOfSalhayeAti returns an empty error string.
            string sandoghaye_vam = "";
            // Both arrays are passed by ref to CF.ExistAccountsOfSalhayeAti, which may fill or
            // replace them. Only salhayeAtAccountIDs feeds the skip list, and karmozdAccountIDs is
            // not read afterwards.
            long[] salhayeAtAccountIDs = new long[10];
            long[] karmozdAccountIDs = new long[10];

            if (LoanManager.NahveyeDaryaftKarmozd > 0)
            {
                // An empty string means success. Any other value leaves sandoghaye_vam empty, so
                // no loan-fund accounts are skipped later.
                string err = CF.ExistAccountsOfSalhayeAti(ref salhayeAtAccountIDs, ref karmozdAccountIDs);
                if (err == "")
                {
                    // Example: ids 15 and 22 produce "15,22". The leading comma is left off by
                    // checking whether the string is still empty.
                    foreach (long ac in salhayeAtAccountIDs)
                    {
                        if (sandoghaye_vam == "")
                            sandoghaye_vam += ac.ToString();
                        else
                            sandoghaye_vam += "," + ac.ToString();
                    }
                }
            }
            // Check 1: documents of this organisation and fiscal year whose stored debtorSum and
            // creditorSum differ. These are the only records in this method that carry a real
            // docId.
            db.SelectSql = "select * from docs  where [orgId]=" + orgId.ToString() + " and fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and debtorSum!=creditorSum";
            System.Data.DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    // The header's own title, date and number are used, and accountCode is 0
                    // because the error belongs to the whole document rather than to an account.
                    d.docId = System.Convert.ToInt64(dr["docId"].ToString());
                    d.accountTitle = dr["title"].ToString();
                    d.accountCode = 0;
                    d.docDate = System.Convert.ToInt64(dr["issueDate"].ToString());
                    d.docNo = System.Convert.ToInt32(dr["docNo"].ToString());
                    d.msg = "این سند بالانس نیست";
                    d.errorType = DocErrorTypes.DocIsNotBalance;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // Shared db is reset before the next query is built on it.
            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 2 runs on its own connection and transaction so that CommandTimeout can be
            // raised to 1800 seconds for this query. The transaction is only disposed, never
            // committed, because the command only reads.
            string connString = common.SQLDB.SQL_SERVER_CONNECTION;
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connString);
            conn.Open();
            System.Data.SqlClient.SqlTransaction trans = conn.BeginTransaction();
            ds = new System.Data.DataSet();
            try
            {

                string sql1 = "";

                // Member instalment accounts (IsGhest=1): debit minus credit is summed per
                // PersonelCode and deduction code, and groups with a negative total are returned.
                // Example: debits 500 and credits 700 give debt -200, so the group is returned
                // with amount 200, the sign flipped by the multiplication by -1. max(AccountID)
                // picks one account per group for the title and code.
                sql1 = "select rr.accountId,N'مانده حساب بدهکاری ' + accounts.title + N' بستانکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.debt * (-1) as amount  from " +
 " ( "+
"select sum(docformals.debtor-docformals.creditor) debt, ma.PersonelCode,k.code , max(ma.AccountID) accountId "+
"from docFormals inner join "+
"     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId inner join "+
"	 MemberAcountIDs ma on ma.AccountID=docFormals.accountId inner join "+ 
"	 KossooratCodes k on k.id=ma.KossoratCodeID "+
"where IsGhest=1 and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by ma.PersonelCode,k.code "+
"having sum(docformals.debtor-docformals.creditor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";


                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sql1.ToString(), conn, trans);
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(command);
                // Timeout is in seconds and is set before Fill runs the command.
                command.CommandTimeout = 1800;

                System.Windows.Forms.Application.DoEvents();
                adapter.Fill(ds);

            }
            catch (System.Exception ex)
            {
                throw ex;

            }
            finally
            {
                // The finally block releases the connection even when Fill throws. The exception
                // still propagates, so createErrorsNew ends without closing the progress window.
                trans.Dispose();
                conn.Close();
            }
            // Every row found here becomes an AccountBaseDebtorError with no document, date or
            // number, because the query returns totals per group rather than per row.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    DocErrorClass d = new DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseDebtorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }


            // Check 3 repeats check 2 for IsGhest=2 member accounts. It runs on the shared db, so
            // it uses db's default timeout.
            db.RemoveCondition();
            db.RemoveOrderBy();
            // Same grouping and sign rule as the IsGhest=1 query. Only the IsGhest filter differs.
            db.SelectSql = "select rr.accountId,N'مانده حساب بدهکاری ' + accounts.title + N' بستانکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.debt * (-1) as amount  from " +
 " ( " +
"select sum(docformals.debtor-docformals.creditor) debt, ma.PersonelCode,k.code , max(ma.AccountID) accountId "+
"from docFormals inner join "+
"     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId inner join "+
"	 MemberAcountIDs ma on ma.AccountID=docFormals.accountId inner join "+ 
"	 KossooratCodes k on k.id=ma.KossoratCodeID "+
"where IsGhest=2 and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by ma.PersonelCode,k.code "+
"having sum(docformals.debtor-docformals.creditor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseDebtorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Check 4 again uses a separate connection with the long timeout, this time for
            // IsGhest=0 member accounts.
            connString = common.SQLDB.SQL_SERVER_CONNECTION;
            conn = new System.Data.SqlClient.SqlConnection(connString);
            conn.Open();
            trans = conn.BeginTransaction();
            ds = new System.Data.DataSet();
            try
            {

                string sql1 = "";
                 // These accounts are expected to stay on the credit side. Credit minus debit is
                 // summed per account, not per person and code, and a negative total means the
                 // account has ended up in debit. Example: credits 300 and debits 450 give cred
                 // -150, which is reported as 150.
                 sql1=("select rr.accountId,N'مانده حساب بستانکاری ' + accounts.title + N' بدهکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.cred * (-1) as amount from " +
 " ( "+
" select sum(docformals.creditor-docformals.debtor) cred,docformals.accountId "+
" from docFormals inner join "+
"      docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId inner join "+
"	 MemberAcountIDs on MemberAcountIDs.AccountID=docFormals.accountId inner join "+ 
"	 KossooratCodes on KossooratCodes.id=MemberAcountIDs.KossoratCodeID "+
" where IsGhest=0 and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docformals.accountId "+
"having sum(docformals.creditor-docformals.debtor)<0) rr inner join accounts on accounts.accountId=rr.accountId");
                
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sql1.ToString(), conn, trans);
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(command);
                command.CommandTimeout = 1800;

                System.Windows.Forms.Application.DoEvents();
                adapter.Fill(ds);

            }
            catch (System.Exception ex)
            {
                throw ex;

            }
            finally
            {
                trans.Dispose();
                conn.Close();
            }
            // Hits become AccountBaseCreditorError because the expected side here is credit.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    DocErrorClass d = new DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseCreditorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 5 is the heir counterpart of check 2, grouped by HeirPersCode, HeirRow and
            // deduction code for IsGhest=1.
            db.SelectSql = "select rr.accountId,N'مانده حساب بدهکاری ' + accounts.title + N' بستانکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.debt  * (-1) as amount from " +
 " ( "+
"select sum(docformals.debtor-docformals.creditor) debt, ha.HeirPersCode,ha.HeirRow,k.code , max(ha.AccountID) accountId "+
"from docFormals inner join "+
"     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId inner join "+
"	 HeirAcountIDs ha on ha.AccountID=docFormals.accountId inner join "+ 
"	 KossooratCodes k on k.id=ha.KossoratCodeID "+
"where IsGhest=1 and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by ha.HeirPersCode,ha.HeirRow,k.code "+
"having sum(docformals.debtor-docformals.creditor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseDebtorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Check 6 is the same heir grouping for IsGhest=2. Both heir debit checks report
            // AccountBaseDebtorError.
            db.SelectSql = "select rr.accountId,N'مانده حساب بدهکاری ' + accounts.title + N' بستانکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.debt * (-1) as amount  from " +
 " ( " +
"select sum(docformals.debtor-docformals.creditor) debt, ha.HeirPersCode,ha.HeirRow,k.code , max(ha.AccountID) accountId "+
"from docFormals inner join "+
"     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId inner join "+
"	 HeirAcountIDs ha on ha.AccountID=docFormals.accountId inner join "+ 
"	 KossooratCodes k on k.id=ha.KossoratCodeID "+
"where IsGhest=2 and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by ha.HeirPersCode,ha.HeirRow,k.code "+
"having sum(docformals.debtor-docformals.creditor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";



            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseDebtorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Check 7 covers heir accounts with IsGhest=0, summing credit minus debit per account
            // just like check 4.
            db.SelectSql = "select rr.accountId,N'مانده حساب بستانکاری ' + accounts.title + N' بدهکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.cred * (-1) as amount from " +
 " ( "+
" select sum(docformals.creditor-docformals.debtor) cred,docformals.accountId "+
" from docFormals inner join "+
"      docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId  inner join "+
"	 HeirAcountIDs on HeirAcountIDs.AccountID=docFormals.accountId inner join "+ 
"	 KossooratCodes on KossooratCodes.id=HeirAcountIDs.KossoratCodeID "+
" where IsGhest=0 and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docformals.accountId "+
"having sum(docformals.creditor-docformals.debtor)<0) rr inner join accounts on accounts.accountId=rr.accountId";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseCreditorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }


            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 8 covers ordinary level-3 leaf accounts with accountbase 0 that appear in
            // neither the member nor the heir tables. Those accounts are already handled by checks
            // 2 to 7, so excluding them avoids reporting them twice. Totals are per account over
            // the fiscal year, and a negative debit-minus-credit total is reported.
            db.SelectSql = "select rr.accountId,N'مانده حساب بدهکاری ' + accounts.title + N' بستانکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.debt * (-1) as amount ,accounts.parentId from " +
 " ( "+
"select sum(docformals.debtor-docformals.creditor) debt,docformals.accountId "+
"from docFormals inner join "+
"     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId "+
"where docformals.accountId not in (select accountid from MemberAcountIDs ) and docformals.accountId not in (select accountid from HeirAcountIDs ) and "+
"       docformals.accountId in (select accountid from accounts where accountLevel=3 and haschild=0 and accountbase=0)and "+
"      docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docformals.accountId "+
"having sum(docformals.debtor-docformals.creditor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    // The three commission accounts configured in AccountingVariables are always
                    // skipped. Skipped rows do not advance the progress bar.
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSaleJariAccountId)
                        continue;

                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSalhayeAtiAccountId)
                        continue;
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId)
                        continue;
                    // sandoghaye_vam is a comma-joined list of account ids, so the id is matched
                    // with commas on both sides, giving an exact id comparison. When the list is
                    // empty, nothing is skipped here.
                    if (sandoghaye_vam != "")
                        if (("," + sandoghaye_vam + ",").Contains("," + dr["accountId"].ToString().Trim() + ","))
                            continue;

                    DocErrorClass d = new DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseDebtorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }






            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 9 is the credit-side counterpart of check 8, for level-3 leaf accounts with
            // accountbase 1, again excluding member and heir accounts.
            db.SelectSql = "select rr.accountId,N'مانده حساب بستانکاری ' + accounts.title + N' بدهکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.cred * (-1) as amount ,accounts.parentId from " +
 " ( " +
"select sum(docformals.creditor-docformals.debtor) cred,docformals.accountId "+
"from docFormals inner join "+
"     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join "+
"	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId "+
"where docformals.accountId not in (select accountid from MemberAcountIDs ) and docformals.accountId not in (select accountid from HeirAcountIDs ) and "+
"       docformals.accountId in (select accountid from accounts where accountLevel=3 and haschild=0 and accountbase=1)and "+
"      docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docformals.accountId "+
"having sum(docformals.creditor-docformals.debtor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSaleJariAccountId)
                        continue;

                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSalhayeAtiAccountId)
                        continue;
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId)
                        continue;

                    if (sandoghaye_vam != "")
                        if (("," + sandoghaye_vam + ",").Contains("," + dr["accountId"].ToString().Trim() + ","))
                            continue;

                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseCreditorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 10 sums docMiddles rows for level-2 leaf accounts with accountbase 0. Level-2
            // postings live in docMiddles rather than docFormals, so this query joins one table
            // less.
            db.SelectSql = "select rr.accountId,N'مانده حساب بدهکاری ' + accounts.title + N' بستانکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.debt * (-1) as amount ,accounts.parentId from " +
 " ( " +
 "select sum(docMiddles.debtor-docMiddles.creditor) debt,docMiddles.accountId "+
 "from docMiddles  inner join "+
	 "docRows on docMiddles.docRowId=docRows.docRowId inner join "+
	 "docs on docRows.docId=docs.docId "+
 "where docMiddles.accountId in (select accountid from accounts where accountLevel=2 and haschild=0 and accountbase=0) and "+
       "docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docMiddles.accountId "+
"having sum(docMiddles.debtor-docMiddles.creditor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSaleJariAccountId)
                        continue;

                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSalhayeAtiAccountId)
                        continue;
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId)
                        continue;
                    if (sandoghaye_vam != "")
                        if (("," + sandoghaye_vam + ",").Contains("," + dr["accountId"].ToString().Trim() + ","))
                            continue;

                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseDebtorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Check 11 covers level-2 leaf accounts with accountbase 1 whose credit-minus-debit
            // total is negative.
            db.SelectSql = "select rr.accountId,N'مانده حساب بستانکاری ' + accounts.title + N' بدهکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.cred* (-1) as amount ,accounts.parentId from " +
 " ( "+
 "select sum(docMiddles.creditor -docMiddles.debtor) cred,docMiddles.accountId "+
 "from docMiddles  inner join "+
	 "docRows on docMiddles.docRowId=docRows.docRowId inner join "+
	 "docs on docRows.docId=docs.docId "+
 "where docMiddles.accountId in (select accountid from accounts where accountLevel=2 and haschild=0 and accountbase=1) and "+
       "docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docMiddles.accountId "+
"having sum(docMiddles.creditor -docMiddles.debtor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSaleJariAccountId)
                        continue;

                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSalhayeAtiAccountId)
                        continue;
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId)
                        continue;

                    if (sandoghaye_vam != "")
                        if (("," + sandoghaye_vam + ",").Contains("," + dr["accountId"].ToString().Trim() + ","))
                            continue;

                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseCreditorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 12 sums docRows for level-1 leaf accounts with accountbase 0, since level-1
            // postings are stored on docRows.
            db.SelectSql = "select rr.accountId,N'مانده حساب بدهکاری ' + accounts.title + N' بستانکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.debt * (-1) as amount ,accounts.parentId from " +
 " ( " +
    " select sum(docRows.debtor-docRows.creditor) debt,docRows.accountId " +
    " from docRows  inner join " +
    " docs on docRows.docId=docs.docId " +
" where docRows.accountId in (select accountid from accounts where accountLevel=1 and haschild=0 and accountbase=0) and " +
      "docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docRows.accountId " +
"having sum(docRows.debtor-docRows.creditor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSaleJariAccountId)
                        continue;

                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSalhayeAtiAccountId)
                        continue;
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId)
                        continue;

                    if (sandoghaye_vam != "")
                        if (("," + sandoghaye_vam + ",").Contains("," + dr["accountId"].ToString().Trim() + ","))
                            continue;

                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseDebtorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 13 covers level-1 leaf accounts with accountbase 1. The commission and
            // loan-fund skip rules are the same as in checks 8 to 12.
            db.SelectSql = "select rr.accountId,N'مانده حساب بستانکاری ' + accounts.title + N' بدهکار شده است' as errorMsg , accountCode,accounts.title as accountTitle ,rr.cred* (-1) as amount ,accounts.parentId from " +
 " ( " +
" select sum(docRows.creditor - docRows.debtor) cred,docRows.accountId " +
" from docRows  inner join " +
" docs on docRows.docId=docs.docId " +
" where docRows.accountId in (select accountid from accounts where accountLevel=1 and haschild=0 and accountbase=1) and " +
       "docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " group by docRows.accountId " +
"having sum(docRows.creditor - docRows.debtor)<0) rr inner join accounts on accounts.accountId=rr.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSaleJariAccountId)
                        continue;

                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeSalhayeAtiAccountId)
                        continue;
                    if (long.Parse(dr["accountId"].ToString()) == AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId)
                        continue;

                    if (sandoghaye_vam != "")
                        if (("," + sandoghaye_vam + ",").Contains("," + dr["accountId"].ToString().Trim() + ","))
                            continue;

                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["accountTitle"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = 0;
                    d.docNo = 0;
                    d.msg = dr["errorMsg"].ToString();
                    d.errorType = DocErrorTypes.AccountBaseCreditorError;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 14 covers bank accounts. Unlike the checks above, it looks at the running
            // balance date by date rather than only the year-end total.
            db.SelectSql = "select * from accounts where isBankAccount =1 and haschild=0";
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {

                // foreach reads ds.Tables[0].Rows once at the start, so reassigning ds inside the
                // loop does not change which bank accounts are visited.
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    db.RemoveCondition();
                    db.RemoveOrderBy();
                    // Picks the posting table that matches the account's level: 3 reads
                    // docFormals, 2 reads docMiddles, 1 reads docRows. Rows are ordered by issue
                    // date and then by creditor ascending, so on the same date, rows with no
                    // credit come before withdrawals.
                    if (dr["accountLevel"].ToString() == "3")
                        db.SelectSql = "select docFormals.*,docs.docNo from docFormals inner join " +
                             "     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join " +
                "	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId " +
                "where  docFormals.accountId=" + dr["accountid"].ToString() + " and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + "  order by docFormals.issuedate,docFormals.creditor ";
                    else
                        if (dr["accountLevel"].ToString() == "2")
                            db.SelectSql = "select docMiddles.*,docs.docNo from docMiddles inner join " +
                                         "	 docRows on docMiddles.docRowId=docRows.docRowId inner join	 docs on docRows.docId=docs.docId " +
                                         "where  docMiddles.accountId=" + dr["accountid"].ToString() + " and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + "  order by docMiddles.issuedate,docMiddles.creditor ";
                        else
                            if (dr["accountLevel"].ToString() == "1")
                                db.SelectSql = "select docRows.*,docs.docNo from docRows inner join " +
                                "	                   	 docs on docRows.docId=docs.docId " +
                                "where  docRows.accountId=" + dr["accountid"].ToString() + " and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + "  order by docRows.issuedate,docRows.creditor ";


                    // The progress bar is restarted for each bank account, so it shows progress
                    // within the current account only.
                    ds = db.GetDataSet();
                    if (!commonFunction.isDataSetEmpty(ds))
                    {
                        frm.progressBar1.Value = 0;
                        frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                        // Running debit and credit totals for this one bank account. They start at
                        // zero for each account.
                        long sumBed = 0;
                        long sumBes = 0;
                        foreach (System.Data.DataRow dr2 in ds.Tables[0].Rows)
                        {
                            long bed = 0;
                            long bes = 0;
                            // A missing or empty amount counts as 0. The amounts are parsed as
                            // whole numbers with Convert.ToInt64.
                            if (dr2["debtor"] != null)
                                if (!dr2["debtor"].ToString().Equals(""))
                                    bed = System.Convert.ToInt64(dr2["debtor"].ToString());
                            if (dr2["creditor"] != null)
                                if (!dr2["creditor"].ToString().Equals(""))
                                    bes = System.Convert.ToInt64(dr2["creditor"].ToString());

                            sumBed += bed;
                            sumBes += bes;
                            // The first row where cumulative credit exceeds cumulative debit is
                            // reported with that row's date and document number. Example: a
                            // deposit of 100 and then a withdrawal of 150 on a later date gives
                            // sumBes 150 against sumBed 100 on the second row.
                            if (sumBes > sumBed)
                            {
                                DocErrorClass d = new DocErrorClass();

                                d.docId = 0;
                                d.accountTitle = dr["Title"].ToString();
                                d.accountCode = long.Parse(dr["accountCode"].ToString());
                                d.docDate = System.Convert.ToInt64(dr2["issueDate"].ToString());
                                d.docNo = System.Convert.ToInt32(dr2["docNo"].ToString());
                                d.msg = "حساب بانک در این تاریخ بستانکار شده است";
                                d.errorType = DocErrorTypes.AccountBaseCreditorError;

                                errors.Add(d);
                                // At most one error is reported per bank account. Later rows of
                                // the same account are not examined.
                                break;

                            }
                            frm.progressBar1.Value++;
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 15 finds documents where a level-2 account that has children was posted with
            // no docFormals row under it. The left join leaves docFormals.accountId null in that
            // case. distinct collapses repeats within the same document.
            db.SelectSql = "select distinct docNo,docs.issueDate,accounts.title, accounts.accountCode from docs inner join docRows on docs.docid=docRows.docId inner join \r\ndocMiddles on docRows.docRowId=docMiddles.docRowId left join docFormals on docMiddles.docMiddleId=docFormals.docMiddleId inner join accounts on accounts.accountId=docMiddles.accountId\r\n where docMiddles.accountId in(select accountId from accounts where accountLevel=2 and haschild=1) and docFormals.accountId is null and fiscalYearId=" + AccountingVariables.FiscalYearId.ToString();
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["Title"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = System.Convert.ToInt64(dr["issueDate"].ToString());
                    d.docNo = System.Convert.ToInt32(dr["docNo"].ToString());
                    d.msg = "حساب معین دارای زیر حساب که در این سند زیر حسابش موجود نمی باشد";
                    d.errorType = DocErrorTypes.AccountHasChild;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            db.RemoveCondition();
            db.RemoveOrderBy();
            // Check 16 is the same test one level up: a level-1 account with children posted with
            // no docMiddles row. This query has no distinct, so one document can appear more than
            // once.
            db.SelectSql = "select docNo,docs.issueDate,accounts.title, accounts.accountCode from docs inner join docRows on docs.docId=docRows.docId  left join \r\ndocMiddles on docRows.docRowId=docMiddles.docRowId  inner join accounts on accounts.accountId=docRows.accountId\r\n where docRows.accountId in(select accountId from accounts where accountLevel=1 and haschild=1) and docMiddles.accountId is null and fiscalYearId=" + AccountingVariables.FiscalYearId.ToString();
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Value = 0;
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    AccountingEngin.DocErrorClass d = new AccountingEngin.DocErrorClass();

                    d.docId = 0;
                    d.accountTitle = dr["Title"].ToString();
                    d.accountCode = long.Parse(dr["accountCode"].ToString());
                    d.docDate = System.Convert.ToInt64(dr["issueDate"].ToString());
                    d.docNo = System.Convert.ToInt32(dr["docNo"].ToString());
                    d.msg = "حساب کل دارای زیر حساب که در این سند زیر حسابش موجود نمی باشد";
                    d.errorType = DocErrorTypes.AccountHasChild;

                    errors.Add(d);
                    frm.progressBar1.Value++;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // Normal exit: the shared db is cleared and the progress window closed. An empty list
            // yields an empty array, not null.
            db.Clear();
            frm.Close();
            return errors.ToArray();
        }
        /// <summary>
        /// An account-by-account scan that also checks unbalanced documents and, for the Eghtesad
        /// fund type, commission postings. When Settings.DocsErrorCount is positive, collection
        /// stops once that many errors exist. Returns null rather than an empty array when nothing
        /// is found.
        /// </summary>
        private DocErrorClass[] createErrors()
        {
            List<DocErrorClass> errors = new List<DocErrorClass>();
            DocErrorClass err;
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            DBAccess db1 = commonFunction.getDB();
            // Same leaf-account filter as getOneError: leaf accounts of this organisation with
            // accountBase other than 2.
            AccountClass[] accs = Accounts.getAccountsFromDB(db1, "(orgId=" + orgId.ToString() + ") And (haschild=0) and (accountBase!=2)");
            db1.Clear();
            frmProgress frm = new frmProgress();
            frm.Show();
            System.Windows.Forms.Application.DoEvents();
            frm.TopLevel = true;
            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = accs.Length;
            foreach (AccountClass acc in accs)
            {

                frm.progressBar1.Value++;

                err = getAccountBaseError(acc, db);
                if (err != null)
                {
                    errors.Add(err);
                    // A limit of 0 or less means no limit. Otherwise reaching the limit ends the
                    // account loop, and the check after the loop returns at once.
                    if (LoanCenter.Properties.Settings.Default.DocsErrorCount > 0)
                    {
                        if (errors.Count >= LoanCenter.Properties.Settings.Default.DocsErrorCount)
                            break;
                    }
                }
            }

            db.Clear();
            frm.Close();
            // When the limit was hit during the account pass, the document checks below are
            // skipped entirely.
            if (LoanCenter.Properties.Settings.Default.DocsErrorCount > 0)
            {
                if (errors.Count >= LoanCenter.Properties.Settings.Default.DocsErrorCount)
                    return errors.ToArray();
            }
            // A second progress window is opened for the unbalanced-document pass.
            frmProgress frm1 = new frmProgress();
            System.Windows.Forms.Application.DoEvents();
            frm1.TopLevel = true;
            frm1.Show();
            frm1.progressBar1.Value = 0;

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Same unbalanced-document query as check 1 of createErrorsNew. Here each hit also
            // counts toward the DocsErrorCount limit.
            db.SelectSql = "select * from docs  where [orgId]=" + orgId.ToString() + " and fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and debtorSum!=creditorSum";
            System.Data.DataSet ds = db.GetDataSet();
            frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                DocErrorClass d = new DocErrorClass();

                d.docId = System.Convert.ToInt64(dr["docId"].ToString());
                d.accountTitle = dr["title"].ToString();
                d.accountCode = 0;
                d.docDate = System.Convert.ToInt64(dr["issueDate"].ToString());
                d.docNo = System.Convert.ToInt32(dr["docNo"].ToString());
                d.msg = "این سند بالانس نیست";
                d.errorType = DocErrorTypes.DocIsNotBalance;

                errors.Add(d);
                if (LoanCenter.Properties.Settings.Default.DocsErrorCount > 0)
                {
                    if (errors.Count >= LoanCenter.Properties.Settings.Default.DocsErrorCount)
                        break;
                }
            }
            db.Clear();
            frm1.Close();
            // Only the Eghtesad fund type goes on to the commission check. Every other type
            // returns at this point, with null when no error was collected.
            if ((Sandoogh)LoanCenter.AppSetting.SandooghType != Sandoogh.Eghtesad)
            {
                if (errors.Count == 0)
                {
                    return null;
                }
                else
                {
                    return errors.ToArray();
                }




            }

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Manual documents that debit an account with code 5 are reported when the same fiscal
            // year has no manual document row crediting an account with code 11 for exactly that
            // debit amount. A debit of 0 is ignored because the query requires d1.debtor > 0.
            db.SelectSql = "select docs.docNo ,accounts.title,d1.docId,docs.issueDate,accounts.accountCode   from docs  inner join docRows d1 on docs.docId=d1.docId    inner join accounts on d1.accountId=accounts.accountId   where accounts.accountCode=5 and docs.isManual=1 and d1.docId not in  (select docs.docId from docs  inner join docRows d2 on docs.docId=d2.docId  inner join accounts on d2.accountId=accounts.accountId  where accounts.accountCode=11 and docs.isManual=1 and  d1.debtor=d2.creditor  and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ") and d1.debtor>0 and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " order by d1.docId ";
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    DocErrorClass d = new DocErrorClass();

                    d.docId = System.Convert.ToInt64(dr["docId"].ToString());
                    d.accountTitle = dr["title"].ToString();
                    d.accountCode = long.Parse(dr["AccountCode"].ToString());
                    d.docDate = System.Convert.ToInt64(dr["issueDate"].ToString());
                    d.docNo = System.Convert.ToInt32(dr["docNo"].ToString());
                    d.msg = "در این سند کارمزد بدهکار شده درحالی که از حساب طرف حساب کارمزد استفاده نشده است یا به مقدار مبلغ طرف حساب کارمزد نیست";
                    d.errorType = DocErrorTypes.KarmozdWithoutTarafHesabKarmozd;

                    errors.Add(d);
                    if (LoanCenter.Properties.Settings.Default.DocsErrorCount > 0)
                    {
                        if (errors.Count >= LoanCenter.Properties.Settings.Default.DocsErrorCount)
                            break;
                    }
                }

            }

            // The method returns null rather than an empty array when nothing is found, so callers
            // must test for null.
            if (errors.Count == 0)
            {
                return null;
            }
            else
            {
                return errors.ToArray();
            }
        }
        /// <summary>
        /// Checks one account for two problems and returns the first one found, or null. It loads
        /// every posting of the account in the current fiscal year at the table for its level,
        /// ordered by document number and row order. For levels 1 and 2, a row with no sub-rows
        /// under it is reported as AccountHasChild when the account has child accounts. Otherwise
        /// the rows are replayed to a final balance, and a balance on the side opposite accountBase
        /// is reported with the document of the last row that left the balance non-zero.
        /// </summary>
        private DocErrorClass getAccountBaseError(AccountClass acc, DBAccess db)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel) &&
               acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel) &&
               acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                return null;
            string sql = "";
            decimal bedCol = 0;
            decimal besCol = 0;
            decimal mand = 0;
            string bedBes = "";
            int docNo = 0;
            int docDate = 0;

            // Level decides the table: MainAccountLevel reads docRows, MiddleAccountLevel reads
            // docMiddles and FormalAccountLevel reads docFormals. The join chain grows by one
            // table per level.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                sql = @"SELECT docRows.*, docs.docNo  " +
                @"FROM docs INNER JOIN docRows ON docs.docId = docRows.docId  " +
                @"WHERE (docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @")  " +
                @"AND (docRows.accountId=" + acc.accountId.ToString() + @")  " +
                @"ORDER BY docs.docNo, docRows.rowOrder ";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                sql = @"SELECT docMiddles.*, docs.docNo, docs.docId  " +
                @"FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId) INNER JOIN  " +
                @" docMiddles ON docRows.docRowId = docMiddles.docRowId  " +
                @"WHERE (docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @")  " +
                @"AND (docMiddles.accountId=" + acc.accountId.ToString() + @")  " +
                @"ORDER BY docs.docNo, docMiddles.rowOrder ";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                sql = @"SELECT docFormals.*, docs.docNo, docs.docId  " +
                @"FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId) INNER JOIN  " +
                @" docMiddles ON docRows.docRowId = docMiddles.docRowId) INNER JOIN  " +
                @" docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  " +
                @"WHERE (docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @")  " +
                @"AND (docFormals.accountId=" + acc.accountId.ToString() + @")  " +
                @"ORDER BY docs.docNo, docFormals.rowOrder ";
            }
            db.SelectSql = sql;
            System.Data.DataSet ds = db.GetDataSet();
            // An account with no postings in this fiscal year cannot be in error.
            if (commonFunction.isDataSetEmpty(ds))
                return null;

            // A separate handle is used for the per-row child queries so that db's current result
            // set and SelectSql stay as they are.
            DBAccess db2 = commonFunction.getDB();

            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                // For a level-1 row, its docMiddles children are looked up by docRowId. For a
                // level-2 row, its docFormals children are looked up by docMiddleId. Level-3 rows
                // have no lower level, so sql is cleared and the child test is skipped.
                if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
                {
                    sql = @"SELECT docMiddles.*  " +
                    @"FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId) INNER JOIN  " +
                    @" docMiddles ON docRows.docRowId = docMiddles.docRowId  " +
                    @"WHERE (docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @")  " +
                    @"AND (docRows.accountId=" + acc.accountId.ToString() + @")  " +
                    @"AND docMiddles.docRowId= " + dr["docRowId"].ToString();

                }
                else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                {
                    sql = @"SELECT docFormals.*  " +
                    @"FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId) INNER JOIN  " +
                    @" docMiddles ON docRows.docRowId = docMiddles.docRowId) INNER JOIN  " +
                    @" docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  " +
                    @"WHERE (docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @")  " +
                    @"AND (docMiddles.accountId=" + acc.accountId.ToString() + @")  " +
                    @"AND docFormals.docMiddleId= " + dr["docMiddleId"].ToString();
                }
                else
                    sql = "";
                if (sql != "")
                {
                    db2.SelectSql = sql;
                    System.Data.DataSet ds2 = db2.GetDataSet();
                    // When no sub-rows exist, the error is raised only if the account has child
                    // accounts other than systemic level-3 ones. A parent whose only children are
                    // systemic level-3 accounts may therefore be posted directly.
                    if (ds2.Tables[0].Rows.Count == 0)
                    {
                        sql = "select * from accounts where ([parentId]=" + acc.accountId.ToString() + " AND ([accountLevel]!=3 OR [isSystemic]=0))";
                        db2.SelectSql = sql;
                        ds2 = db2.GetDataSet();
                        if (ds2.Tables[0].Rows.Count > 0)
                        {
                            DocErrorClass derr = new DocErrorClass();
                            derr.docId = System.Convert.ToInt64(dr["docId"].ToString());
                            derr.accountTitle = acc.title;
                            derr.accountCode = acc.accountCode;
                            derr.docDate = System.Convert.ToInt64(dr["issueDate"].ToString());
                            derr.docNo = System.Convert.ToInt32(dr["docNo"].ToString());
                            derr.msg = " برای اين حساب زیر حساب موجود است یا سند را اصلاح کنید یا زیر حساب را حذف کنید";
                            derr.errorType = DocErrorTypes.AccountHasChild;
                            return derr;
                        }
                    }
                }
                // Missing or empty amounts count as 0. Decimal is used here, unlike the bank check
                // in createErrorsNew.
                decimal bed = 0;
                decimal bes = 0;

                if (dr["debtor"] != null)
                    if (!dr["debtor"].ToString().Equals(""))
                        bed = System.Convert.ToDecimal(dr["debtor"].ToString());
                if (dr["creditor"] != null)
                    if (!dr["creditor"].ToString().Equals(""))
                        bes = System.Convert.ToDecimal(dr["creditor"].ToString());

                bedCol += bed;
                besCol += bes;
                // bedCol and besCol are running totals in document order. After each row that
                // leaves them unequal, the larger side is stored in bedBes as the debit or credit
                // marker, together with that row's document number and date. A row that brings
                // them back to equal leaves the previous values in place.
                if (bedCol > besCol)
                {
                    mand = bedCol - besCol;
                    bedBes = "بد";
                    // TryParse leaves docNo or docDate at 0 when the column text is not a valid
                    // int.
                    int.TryParse(dr["docNo"].ToString(), out docNo);
                    int.TryParse(dr["issueDate"].ToString(), out docDate);
                }
                else
                    if (bedCol < besCol)
                    {
                        mand = besCol - bedCol;
                        bedBes = "بس";
                        int.TryParse(dr["docNo"].ToString(), out docNo);
                        int.TryParse(dr["issueDate"].ToString(), out docDate);
                    }
            }
            // Only the year-end result matters here. A balance that crosses to the wrong side
            // during the year but ends equal or on the right side is not reported.
            if (besCol != bedCol)
            {
                // Base 0 accounts must end on the debit side and base 1 accounts on the credit
                // side. Example: base 0 with a debit of 100 and then a credit of 300 ends with
                // besCol 300 against bedCol 100, so bedBes holds the credit marker and an
                // AccountBaseDebtorError is returned. Any other accountBase value never matches
                // either condition.
                if ((bedBes == "بس" && acc.accountBase == 0)
                    || (bedBes == "بد" && acc.accountBase == 1))
                {
                    DocErrorClass derr = new DocErrorClass();
                    derr.docId = 0;
                    derr.accountTitle = acc.title;
                    derr.accountCode = acc.accountCode;
                    derr.docDate = docDate;
                    derr.docNo = docNo;
                    // The error type names the side the account should have been on:
                    // AccountBaseDebtorError for base 0 and AccountBaseCreditorError for base 1.
                    if (acc.accountBase == 0)
                    {
                        derr.msg = "اين سرفصل هميشه بايد بدهکار باشد، اما در اين تاريخ و سند مقدار آن بستانکار شده است";
                        derr.errorType = DocErrorTypes.AccountBaseDebtorError;
                    }
                    else
                    {
                        derr.msg = "اين سرفصل هميشه بايد بستانکار باشد، اما در اين تاريخ و سند مقدار آن بدهکار شده است";
                        derr.errorType = DocErrorTypes.AccountBaseCreditorError;
                    }
                    return derr;
                }
            }

            // Reached when the account has no child-account problem and its final balance is zero
            // or on its expected side.
            return null;
        }
    }
}
