/*
 * Builds account-balance reports and per-member balance totals from the accounts table and the
 * three levels of document lines (docRows, docMiddles, docFormals). Most paths end in
 * GetAccountsBalances, which groups one of those line tables by account and returns summed debits,
 * credits and a one-sided remainder. getAccountBalanceByDate narrows that to one account, and
 * GetBalances adds date, level, document-type and document-number filters.
 * GetBalancesByStartAndEndDate merges tables from several levels into one, and the member methods
 * add up single-account balances. Several methods share a DBAccess whose condition and ordering
 * state is cleared before each query, and the instance field orderByFields is read by one overload
 * of GetAccountsBalances.
 */
using System;
using System.Collections.Generic;
using common;
using System.Windows.Forms;
using System.Data;

namespace AccountingEngin
{
    public class BalanceManager
    {
     /// <summary>
     /// Read only by the four-argument GetAccountsBalances, where any non-empty value switches on a
     /// fixed ORDER BY accounts.accountCode; GetBalances sets it to empty again after its query.
     /// </summary>
     private string orderByFields = "";
        private long orgId = -1;

        public BalanceManager(long orgId)
        {
            this.orgId = orgId;
        }


        /// <summary>
        /// جدول مانده حسابها را بر می گرداند
        /// </summary>
        public DataTable GetAccountsBalances(string tableName, string cond, bool IncludeZeroRow, DBAccess db
            ,string orderByFields)
        {

            // Clears condition and ordering state held on the shared DBAccess, so only the
            // SelectSql built below shapes the query.
            db.RemoveCondition();
            db.RemoveOrderBy();

            // The LEFT JOIN keeps accounts that have no lines in tableName, and cond is placed
            // straight after WHERE, so it must be a non-empty SQL predicate. Each remainder uses
            // (x + |x|) / 2, which keeps a positive x and turns a negative one into 0. For
            // example, debits 500 and credits 200 give SUM(debtor-creditor) = 300, so debtorRemain
            // = (300+300)/2 = 300 and creditorRemain = (-300+300)/2 = 0. The fiscalYearId column
            // is the constant 1.
            string sql = "SELECT accounts.orgId, 1 AS fiscalYearId, accounts.accountId, accounts.title AS title, " +
                 "accounts.accountCode,  " +
                "		SUM(debtor) AS debtor,   " +
                "		SUM(creditor) AS creditor ,  " +
                "		CAST(((SUM(debtor-creditor)+ABS(SUM(debtor-creditor)))/2) AS bigint) AS debtorRemain,  " +
                "		CAST(((SUM(creditor-debtor)+ABS(SUM(creditor-debtor)))/2) AS bigint) AS creditorRemain " +
            " FROM accounts LEFT JOIN   " + tableName + " ON accounts.accountId=" + tableName + ".accountId   WHERE  " + cond + " GROUP BY accounts.orgId, accounts.accountId, accounts.title, accounts.accountCode ";

          

            // Drops groups whose debit and credit sums are both zero. An account with no joined
            // lines has NULL sums, which fail both comparisons, so it is dropped as well.
            if (!IncludeZeroRow)
            {
                sql += " HAVING (SUM(debtor)>0)or(SUM(creditor)>0)";
            }

            // The orderByFields parameter hides the field of the same name and is appended as
            // given. GetBalances passes "Accountcode", and an empty string leaves the result
            // unordered.
            if (!orderByFields.Equals(""))
            {
                sql += " ORDER BY " + orderByFields;
            }

            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();


            // Returns null rather than an empty table when the query gives no rows. Callers such
            // as getAccountBalanceByDate and GetBalancesByStartAndEndDate test for that null.
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            

            return ds.Tables[0];
        }

        
        /// <summary>
        /// this overloaded version takes no orderby fields
        /// </summary>
        public DataTable GetAccountsBalances(string tableName, string cond, bool IncludeZeroRow, DBAccess db)
        {

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Same grouping and remainder arithmetic as the five-argument version, except that the
            // row whose accountId equals AccountingVariables.SarmayeAccountId gets a fixed Persian
            // label in place of its stored title. Grouping is still on accounts.title, so that
            // account still forms one group.
            string sql = "SELECT accounts.orgId, 1 AS fiscalYearId, accounts.accountId,  title =CASE WHEN  accounts.accountId !=" + AccountingVariables.SarmayeAccountId.ToString() +
                " THEN  accounts.title          ELSE N'سپرده اعضاء'          END ,    " +
 "accounts.accountCode,  " +
"		SUM(debtor) AS debtor,   " +
"		SUM(creditor) AS creditor ,  " +
"		CAST(((SUM(debtor-creditor)+ABS(SUM(debtor-creditor)))/2) AS bigint) AS debtorRemain,  " +
"		CAST(((SUM(creditor-debtor)+ABS(SUM(creditor-debtor)))/2) AS bigint) AS creditorRemain " +
" FROM accounts LEFT JOIN   " + tableName + " ON accounts.accountId=" + tableName + ".accountId   WHERE  " + cond + " GROUP BY accounts.orgId, accounts.accountId, accounts.title, accounts.accountCode ";



            if (!IncludeZeroRow)
            {
                sql += " HAVING (SUM(debtor)>0)or(SUM(creditor)>0)";
            }

            // Tests the instance field, not a parameter. The appended ordering is always
            // accounts.accountCode, whatever the field holds, as long as it is non-empty.
            if (!orderByFields.Equals(""))
            {
                sql += " ORDER BY accounts.accountCode ";
            }

            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();


            if (commonFunction.isDataSetEmpty(ds))
                return null;


            return ds.Tables[0];
        }


        /// <summary>
        /// مانده حساب مورد نظر را با تاریخ خاصی بر می گرداند
        /// </summary>
        public AccountBalanceClass getAccountBalanceByDate(long accountId, long fromDate,long toDate, bool IncludeZeroRow, DBAccess db)
        {
            // The batch below deletes orphaned lines level by level: docRows whose doc is gone,
            // then docMiddles whose docRow is gone, then docFormals whose docMiddle is gone.
            // Running them in that order lets lines orphaned by one delete be removed by the next
            // delete in the same call.
            db.RemoveCondition();
            db.RemoveOrderBy();

            //delete unvalid docs

            db.ExecuteSQL("delete from docrows where docid not in (select docid from docs) " +
                    "delete from docmiddles where docrowid not in (select docrowid from docrows) " +
                    "delete from docformals where docmiddleid not in (select docmiddleid from docmiddles)");


            db.RemoveCondition();
            db.RemoveOrderBy();

            //ابتدا حساب مورد نظر را می گیریم
            AccountClass account = Accounts.getAccountById(db, accountId);

            // The orphan deletes above have already run even when the account is not found and
            // null is returned here.
            if (account == null)
                return null;


            // The account's level picks which line table holds its postings: docRows by default,
            // docMiddles for the middle level and docFormals for the formal level.
            string tabesName = "docRows";
            if (account.accountLevel == AccountingVariables.MiddleAccountLevel)
                tabesName = "docMiddles";
            else if (account.accountLevel == AccountingVariables.FormalAccountLevel)
                tabesName = "docFormals";
             

            // The "issueDate is null" branch keeps the LEFT JOIN row of an account with no
            // postings, so a date filter cannot remove it. fromDate and toDate are compared as
            // plain numbers.
            string cond = "(accounts.accountId=" + accountId.ToString() +
                ")AND(((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))OR(issueDate is null))";

            cond += "AND(accountLevel=" + account.accountLevel.ToString() + ")";

            // Calls the four-argument overload, so ordering follows the orderByFields field, and
            // the Sarmaye account comes back under the substituted title. With IncludeZeroRow
            // false, an account with no nonzero postings yields null here.
            DataTable table = GetAccountsBalances(tabesName, cond, IncludeZeroRow, db);


            // Id, code and title come from the account record, so a caller gets them even when no
            // balance row is found.
            AccountBalanceClass acountBalance = new AccountBalanceClass();
            acountBalance.accountId = account.accountId;
            acountBalance.accountCode = account.accountCode;
            acountBalance.accountTitle = account.title;

            // With no rows, the amount fields keep whatever AccountBalanceClass starts them at.
            if (table == null)
                return acountBalance;

            // cond pins a single accountId and the query groups by account, so at most one row
            // comes back.
            DataRow dr = table.Rows[0];

            // A DBNull field turns into an empty string through ToString, so this check skips NULL
            // sums and leaves the amount unset.
            if (dr["debtor"] != null)
                if (!dr["debtor"].ToString().Equals(""))
                    acountBalance.debtor = Convert.ToDecimal(dr["debtor"].ToString());

            if (dr["creditor"] != null)
                if (!dr["creditor"].ToString().Equals(""))
                    acountBalance.creditor = Convert.ToDecimal(dr["creditor"].ToString());

            // The remainder is computed again in decimal, on one side only. For example, debtor
            // 500 and creditor 200 give debtorRemain 300. When the two are equal, the else branch
            // sets creditorRemain to 0 and leaves debtorRemain untouched.
            if (acountBalance.debtor > acountBalance.creditor)
            {
                acountBalance.debtorRemain = acountBalance.debtor - acountBalance.creditor;
            }
            else
            {
                acountBalance.creditorRemain = acountBalance.creditor - acountBalance.debtor;
            }

            return acountBalance;

        }

        /// <summary>
        /// مانده حساب مورد نظر را در سال مالی جاری بر می گرداند
        /// </summary>
        public AccountBalanceClass getAccountBalance(long accountId, 
            long fiscalYearId, bool IncludeZeroRow, DBAccess db)
        {

            // Balance over the whole fiscal year, taking both bounds from FiscalYears.
            long fromDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long toDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);


            return getAccountBalanceByDate(accountId, fromDate, toDate, IncludeZeroRow, db);


        }

        /// <summary>
        /// Balance from the fiscal year's start up to the caller's toDate. No check is made that
        /// toDate falls inside that year.
        /// </summary>
        public AccountBalanceClass getAccountBalance(long accountId,
            long fiscalYearId, long toDate, bool IncludeZeroRow, DBAccess db)
        {

            long fromDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);


            return getAccountBalanceByDate(accountId, fromDate, toDate, IncludeZeroRow, db);


        }


        /// <summary>
        /// جدول مانده حسابها را بر می گرداند
        /// </summary>
        public DataTable GetBalances(bool IncludeHaschild, int level, long fromDate,long toDate, bool IncludeZeroRow, DBAccess db,
            bool ShowEftetahieh, bool ShowEkhtetamieh,int FromDocNo ,int ToDocNo)
        {

            // Builds a trial-balance table for one account level. cond limits the dates and the
            // level, cond1 and cond2 hold document-type and document-number filters, and cond3
            // applies them through a subquery that walks from the level's line table up to docs.
            db.RemoveCondition();
            db.RemoveOrderBy();

            //delete un valid docs

            db.ExecuteSQL("delete from docrows where docid not in (select docid from docs) " +
                "delete from docmiddles where docrowid not in (select docrowid from docrows) " +
                  "delete from docformals where docmiddleid not in (select docmiddleid from docmiddles)");


            db.RemoveCondition();
            db.RemoveOrderBy();




            // The null-date branch keeps accounts that have no lines in the range, as in
            // getAccountBalanceByDate.
            string cond = "(((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))OR(issueDate is null))";           
            cond += "AND(accountLevel=" + level.ToString() + ")";

            // With IncludeHaschild false, only accounts with haschild=0 are returned.
            // GetBalancesByStartAndEndDate relies on this when it merges higher levels.
            if(!IncludeHaschild)
                cond += "AND(accounts.haschild=0)";
           

            string cond1 = "";

            // cond1 begins with AND because it is appended after the date test inside the docs
            // subquery in cond3. ShowEftetahieh false excludes the opening document types, and
            // ShowEkhtetamieh false excludes the three closing document types.
            if (!ShowEftetahieh)
                cond1 += "AND(DocType!='MainFirstDoc' AND DocType!='CreateNewFiscalYear')";

            if (!ShowEkhtetamieh)
                cond1 += "AND(DocType!='CloseFiscalYearDoc' AND DocType!='CloseFiscalYearTemporaryDoc' AND DocType!='CloseUnPermanentAcountsDoc')";


            string cond2 = "";

            if (FromDocNo > 0)
                cond2 += "AND(DocNo>=" + FromDocNo.ToString() + ")";
            if (ToDocNo > 0)
                cond2 += "AND(DocNo<=" + ToDocNo.ToString() + ")";



            string cond3 = "";
            // The subquery chain grows with the level: main lines link to docs by docid, middle
            // lines through docRows, and formal lines through docMiddles and then docRows. A level
            // matching none of the three constants adds no filter. The docs subquery repeats the
            // date range, so the document's own issue date must also fall in range.
            if ((ShowEftetahieh == false) || (ShowEkhtetamieh == false))
            {

                if (level == AccountingVariables.MainAccountLevel)
                    cond3 += " AND (docid in (select docId from docs where  ((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))" + cond1 + cond2 + "))";

                else if (level == AccountingVariables.MiddleAccountLevel)
                    cond3 += " AND (docrowid in (select docrowid from docRows where docid in (select docId from docs where  ((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))" +
                        cond1 + cond2 + ")))";



                else if (level == AccountingVariables.FormalAccountLevel)
                    cond3 += " AND (docmiddleid in (select docmiddleid from docMiddles where docrowid in (select docrowid from docRows where docid in " +
                        "(select docId from docs where  ((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))" +
                       cond1 + cond2 + "))))";
                

               
            }

            else if (cond2!="")
            {
                // This branch applies when both document-type flags are true but a document-number
                // bound was given. The subquery is the same but carries only cond2. With no flags
                // off and no bounds, cond3 stays empty.
                if (level == AccountingVariables.MainAccountLevel)
                    cond3 += " AND (docid in (select docId from docs where  ((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))" + cond2 + "))";

                else if (level == AccountingVariables.MiddleAccountLevel)
                    cond3 += " AND (docrowid in (select docrowid from docRows where docid in (select docId from docs where  ((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))" +
                        cond2 + ")))";



                else if (level == AccountingVariables.FormalAccountLevel)
                    cond3 += " AND (docmiddleid in (select docmiddleid from docMiddles where docrowid in (select docrowid from docRows where docid in " +
                        "(select docId from docs where  ((issueDate>=" + fromDate.ToString() + ")AND(issueDate<=" + toDate.ToString() + "))" +
                        cond2 + "))))";
            }

               



            // The line table follows the requested level, as in getAccountBalanceByDate.
            string tabesName = "docRows";
            orderByFields = "accounts.accountCode";


            if (level == AccountingVariables.MiddleAccountLevel)
            {
                tabesName = "docMiddles";
            }
            else if (level == AccountingVariables.FormalAccountLevel)
            {
                tabesName = "docFormals";
                orderByFields = "";

            }
            


            // The "Accountcode" argument sets the ORDER BY for this call. The date, level and
            // child filters are joined with the document subquery here.
            DataTable t= GetAccountsBalances(tabesName, cond + cond3, IncludeZeroRow, db,"Accountcode");

            // Puts the shared field back to empty, so later calls to the four-argument overload
            // add no ordering.
            orderByFields = "";
            return t;
        }

        /// <summary>
        /// Full fiscal year with every account at the level, including parents. No document-type or
        /// document-number filter applies, so cond3 stays empty.
        /// </summary>
        public DataTable GetBalances(int level, long fiscalYearId, bool IncludeZeroRow, DBAccess db)
        {



            long fromDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long toDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);

            DataTable t= GetBalances(true, level, fromDate, toDate, IncludeZeroRow, db,true,true,0,0);

             
            return t;
             
        }

        /// <summary>
        /// From the fiscal year's start to the given toDate, with the same unfiltered settings as
        /// the fiscal-year overload above.
        /// </summary>
        public DataTable GetBalancesByFiscalYear(int level, long fiscalYearId, long toDate, bool IncludeZeroRow, DBAccess db)
        {



            long fromDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long endDate = toDate;

            DataTable t= GetBalances(true, level, fromDate, endDate, IncludeZeroRow, db, true, true, 0, 0);

           

            return t;

        }

       
        public DataTable GetBalancesByStartAndEndDate(int level, long fiscalYearId, long fromDate, long toDate,
           bool IncludeZeroRow, DBAccess db, bool ShowEftetahieh, bool ShowEkhtetamieh, int FromDocNo, int ToDocNo)
        {
            

            //برای نمایش از سال مالی بعدی استفاده نشود ابتدای سال مالی بدست می آید و در صورت نیاز تاریخ شروع تغییر می کند
            long fiscalYearStartDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            // A fromDate earlier than the fiscal year's start is raised to that start. For
            // example, if the year starts at 14020101 and the caller passes 14011201, the query
            // runs from 14020101.
            if (fromDate < fiscalYearStartDate)
                fromDate = fiscalYearStartDate;


            // At the main level a single query is enough. Deeper levels merge tables built at each
            // level above.
            if (level == AccountingVariables.MainAccountLevel)
            {
                return GetBalances(true, level, fromDate, toDate, IncludeZeroRow, db,
                           ShowEftetahieh, ShowEkhtetamieh, FromDocNo, ToDocNo);
            }
            else if (level == AccountingVariables.MiddleAccountLevel)
            {
                // Childless main accounts are added to all middle accounts, so a main account with
                // children appears only through its middle-level rows.
                DataTable tmain = GetBalances(false, AccountingVariables.MainAccountLevel, fromDate, toDate, IncludeZeroRow, db,
                           ShowEftetahieh, ShowEkhtetamieh, FromDocNo, ToDocNo);

                DataTable tmiddle = GetBalances(true, level, fromDate, toDate, IncludeZeroRow, db,
                             ShowEftetahieh, ShowEkhtetamieh, FromDocNo, ToDocNo);

                // When the middle query gives null, the main table is returned as is, and may
                // itself be null.
                if (tmiddle == null)
                    return tmain;

                if (tmain != null)
                {
                    if (tmain.Rows.Count > 0)
                    {
                        foreach (DataRow dr in tmain.Rows)
                        {
                            // ImportRow copies each main row into tmiddle. Both tables come from
                            // the same SELECT, so their columns line up, and main rows land after
                            // the middle rows.
                            tmiddle.ImportRow(dr);
                        }
                    }
                    
                }

                return tmiddle;

            }
           
            else
            {
                // Formal level: childless main accounts and childless middle accounts are combined
                // with all formal accounts.
                DataTable tmain = GetBalances(false, AccountingVariables.MainAccountLevel, fromDate, toDate, IncludeZeroRow, db,
                           ShowEftetahieh, ShowEkhtetamieh, FromDocNo, ToDocNo);
                
                DataTable tmiddle = GetBalances(false, AccountingVariables.MiddleAccountLevel, fromDate, toDate, IncludeZeroRow, db,
                           ShowEftetahieh, ShowEkhtetamieh, FromDocNo, ToDocNo);

                DataTable tformal = GetBalances(true, level, fromDate, toDate, IncludeZeroRow, db,
                             ShowEftetahieh, ShowEkhtetamieh, FromDocNo, ToDocNo);

                // With no formal rows but some middle rows, an empty table with the middle table's
                // columns is made so the imports below have a target. If middle and formal are
                // both null, the main table is returned, possibly null.
                if (tformal == null)
                {
                    if (tmiddle == null)
                        return tmain;
                    tformal = tmiddle.Clone();
                }

                if (tmiddle != null)
                {
                    if (tmiddle.Rows.Count > 0)
                    {
                        foreach (DataRow dr in tmiddle.Rows)
                        {
                            tformal.ImportRow(dr);
                        }
                    }
                }

                if (tmain != null)
                {
                    if (tmain.Rows.Count > 0)
                    {
                        foreach (DataRow dr in tmain.Rows)
                        {
                            tformal.ImportRow(dr);
                        }
                    }
                }
                // Row order is formal rows, then middle rows, then main rows, each in the order
                // its query returned them.
                return tformal;
            }
        }


        /// <summary>
        /// Adds up the debit remainder, for the current fiscal year, of every account marked
        /// BeMadrak, and records each such account's KasrCode when its remainder is positive. It
        /// opens and closes its own Vams connection, and the BalanceManager it uses is built with
        /// the loan center id, not this instance's orgId.
        /// </summary>
        public long GetRemainDebtorMemberAccounts(Common.MemberClass member, Common.HeirClass heir,
            ref List<int> kasrCodesWithRemainDebtor)
        {
            BalanceManager mBManager = new BalanceManager(LoanCenter.AppSetting.LoanCenterID);
            DBAccess db = commonFunction.getDB(commonFunction.DatbaseTypes.Vams.ToString());
            AccountBalanceClass acountBalance = null;
            long totalRemainDebtorMemberAccounts = 0;

            // The caller's list is emptied first, so it holds only the codes from this call.
            kasrCodesWithRemainDebtor.Clear();

            // When heir is given, only the heir's accounts are read and member is not touched, so
            // member may be null in that case.
            if (heir != null)
            {
                foreach (Common.HeirAccountsClass heiraccount in heir.Accounts)
                {
                    if (heiraccount.IsGhest == (int)Common.AccountIsGhestType.BeMadrak)
                    {
                        acountBalance = mBManager.getAccountBalance(heiraccount.AccountID,
                            AccountingVariables.FiscalYearId, true, db);

                        if (acountBalance != null)
                        {
                            // debtorRemain is decimal, and the cast to long drops any fraction
                            // before adding. A null balance, meaning an unknown account, adds
                            // nothing.
                            totalRemainDebtorMemberAccounts += (long)acountBalance.debtorRemain;
                            if ((long)acountBalance.debtorRemain > 0)
                                kasrCodesWithRemainDebtor.Add(heiraccount.KasrCode);
                        }
                    }
                }
            }
            else
            {
                foreach (Common.MemberAccountsClass memberaccount in member.Accounts)
                {
                    if (memberaccount.IsGhest == (int)Common.AccountIsGhestType.BeMadrak)
                    {
                        acountBalance = mBManager.getAccountBalance(memberaccount.AccountID,
                            AccountingVariables.FiscalYearId, true, db);

                        if (acountBalance != null)
                        {
                            totalRemainDebtorMemberAccounts += (long)acountBalance.debtorRemain;
                            if ((long)acountBalance.debtorRemain > 0)
                                kasrCodesWithRemainDebtor.Add(memberaccount.KasrCode);
                        }

                    }
                }
            }


            // The connection opened at the top is cleared and closed here, and only on the normal
            // return path.
            db.Clear();
            db.DisConnect();

            return totalRemainDebtorMemberAccounts;
        }

        /// <summary>
        /// Sums the creditor remain of the GhetEghtesadi accounts together with the Sarmaye account
        /// found by GetOtherMemberAccount. The Sarmaye balance is added once, when the first
        /// matching account is found.
        /// </summary>
        public long GetRemainCreditorMemberAccounts(Common.MemberClass member, Common.HeirClass heir)
        {
            // Opens its own Vams connection, as GetRemainDebtorMemberAccounts does. For example,
            // two GhetEghtesadi accounts with creditor remainders 100 and 50 plus a Sarmaye
            // remainder of 1000 give 1150.
            BalanceManager mBManager = new BalanceManager(LoanCenter.AppSetting.LoanCenterID);
            DBAccess db = commonFunction.getDB(commonFunction.DatbaseTypes.Vams.ToString());
            AccountBalanceClass acountBalance = null;
            AccountBalanceClass acountBalanceOtherMemberAccounts = null;

            long totalRemainCreditorMemberAccounts = 0;
            long accountId = 0;

            if (heir != null)
            {
                foreach (Common.HeirAccountsClass heiraccount in heir.Accounts)
                {
                    if (heiraccount.IsGhest == (int)Common.AccountIsGhestType.GhetEghtesadi)
                    {
                        acountBalance = mBManager.getAccountBalance(heiraccount.AccountID,
                            AccountingVariables.FiscalYearId, true, db);

                        // The Sarmaye lookup is retried on each later match while its balance
                        // stays null, that is, while getAccountBalance finds no account for the
                        // returned id. If no account matches GhetEghtesadi, the Sarmaye balance is
                        // never added.
                        if (acountBalanceOtherMemberAccounts == null)
                        {
                            // An heir's Sarmaye account is found by the parent's personnel code
                            // and the heir row. The member branch below uses PersonCode with row
                            // 0.
                            accountId = Common.LoanManager.GetOtherMemberAccount(db, heir.ParentPersonnelCode, heir.HeirRow, AccountTypes.Sarmaye);

                            acountBalanceOtherMemberAccounts = mBManager.getAccountBalance(accountId,
                                                     AccountingVariables.FiscalYearId, true, db);

                            if (acountBalanceOtherMemberAccounts != null)
                                totalRemainCreditorMemberAccounts += (long)acountBalanceOtherMemberAccounts.creditorRemain;
                        }

                        if (acountBalance != null)
                            totalRemainCreditorMemberAccounts += (long)acountBalance.creditorRemain;
                    }
                }
            }
            else
            {
                foreach (Common.MemberAccountsClass memberaccount in member.Accounts)
                {
                    if (memberaccount.IsGhest == (int)Common.AccountIsGhestType.GhetEghtesadi)
                    {
                        acountBalance = mBManager.getAccountBalance(memberaccount.AccountID,
                            AccountingVariables.FiscalYearId, true, db);

                        if (acountBalanceOtherMemberAccounts == null)
                        {
                            accountId = Common.LoanManager.GetOtherMemberAccount(db, member.PersonCode, 0, AccountTypes.Sarmaye);

                            acountBalanceOtherMemberAccounts = mBManager.getAccountBalance(accountId,
                                                     AccountingVariables.FiscalYearId, true, db);

                            if (acountBalanceOtherMemberAccounts != null)
                                totalRemainCreditorMemberAccounts += (long)acountBalanceOtherMemberAccounts.creditorRemain;
                        }

                        if (acountBalance != null)
                            totalRemainCreditorMemberAccounts += (long)acountBalance.creditorRemain;

                    }
                }
            }

            db.Clear();
            db.DisConnect();

            return totalRemainCreditorMemberAccounts;
        }


        /// <summary>
        /// Same sum as the two-argument overload, limited to the GhetEghtesadi account whose id
        /// equals accountID. The Sarmaye remainder is added on each match, so an id listed twice in
        /// the account list adds it twice. If no account matches, the result is 0.
        /// </summary>
        public long GetRemainCreditorMemberAccounts(Common.MemberClass member, Common.HeirClass heir, long accountID)
        {
            BalanceManager mBManager = new BalanceManager(LoanCenter.AppSetting.LoanCenterID);
            // Uses the connection returned by getDB with no type argument, not the Vams one the
            // other member methods request.
            DBAccess db = commonFunction.getDB();
            AccountBalanceClass acountBalance = null;
            AccountBalanceClass acountBalanceOtherMemberAccounts = null;

            long totalRemainCreditorMemberAccounts = 0;
            long _accountId = 0;

            if (heir != null)
            {
                foreach (Common.HeirAccountsClass heiraccount in heir.Accounts)
                {
                    if (heiraccount.IsGhest == (int)Common.AccountIsGhestType.GhetEghtesadi && accountID == heiraccount.AccountID)
                    {
                        acountBalance = mBManager.getAccountBalance(heiraccount.AccountID,
                            AccountingVariables.FiscalYearId, true, db);

                        // The Sarmaye account is looked up inside the loop, once per matching
                        // account, with the same keys as in the two-argument overload.
                        _accountId = Common.LoanManager.GetOtherMemberAccount(db, heir.ParentPersonnelCode, heir.HeirRow,
                            AccountTypes.Sarmaye);

                        acountBalanceOtherMemberAccounts = mBManager.getAccountBalance(_accountId,
                                                 AccountingVariables.FiscalYearId, true, db);


                        if (acountBalance != null)
                            totalRemainCreditorMemberAccounts += (long)acountBalance.creditorRemain;

                        if (acountBalanceOtherMemberAccounts != null)
                            totalRemainCreditorMemberAccounts += (long)acountBalanceOtherMemberAccounts.creditorRemain;
                    }
                }
            }
            else
            {
                foreach (Common.MemberAccountsClass memberaccount in member.Accounts)
                {
                    if (memberaccount.IsGhest == (int)Common.AccountIsGhestType.GhetEghtesadi && accountID == memberaccount.AccountID)
                    {
                        acountBalance = mBManager.getAccountBalance(memberaccount.AccountID,
                            AccountingVariables.FiscalYearId, true, db);

                        _accountId = Common.LoanManager.GetOtherMemberAccount(db, member.PersonCode, 0, AccountTypes.Sarmaye);

                        acountBalanceOtherMemberAccounts = mBManager.getAccountBalance(_accountId,
                                                 AccountingVariables.FiscalYearId, true, db);

                        if (acountBalance != null)
                            totalRemainCreditorMemberAccounts += (long)acountBalance.creditorRemain;

                        if (acountBalanceOtherMemberAccounts != null)
                            totalRemainCreditorMemberAccounts += (long)acountBalanceOtherMemberAccounts.creditorRemain;

                    }
                }
            }


            // Clears and closes the connection opened at the top of this method.
            db.Clear();
            db.DisConnect();

            return totalRemainCreditorMemberAccounts;
        }


        /// <summary>
        /// Builds a two-column balance-sheet table for a fiscal year up to toDate. The left column
        /// holds permanent accounts of types 0 and 3, the right column holds types 1, 2 and 4, a
        /// profit-and-loss line comes from types 5 and 6, and a totals row is added last. It closes
        /// the caller's db before returning a table.
        /// </summary>
        public DataTable GetMainBalanceData(long fiscalYearId, long toDate,
            bool OnlyFinalizedDocs, DBAccess db)
        {
            // Both closing document types are always excluded. The same filter is rebuilt for the
            // profit-and-loss query below.
            string condition
                = "(docs.fiscalYearId=" + fiscalYearId.ToString() + ")AND(docs.issueDate<=" + toDate.ToString() + ")";

            //هیچ وقت سند بستن سال در گزارش تراز نشان داده نمی شود

            condition += "AND(docs.DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "')";
            condition += "AND(docs.DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')";




            // With OnlyFinalizedDocs, only documents marked isFinalized=1 count.
            if (OnlyFinalizedDocs)
            {
                condition += "AND(docs.isFinalized=1)";
            }


            // Only permanent accounts of types 0 to 4 reach the column pass. Types 5 and 6 are
            // handled separately below.
            condition += "AND(accounts.isPermanent=1)AND(accounts.isPermanent=1)AND(accounts.accountType IN(0,1,2,3,4))";
          
            // Reads only docRows, so this report works at the main line level. The ORDER BY on
            // accountType then accountCode sets the order in which each column fills.
            string sql = "SELECT     accounts.accountId, accounts.accountCode, accounts.title AS AccountTitle, accounts.accountType, " +
       "       SUM(docRows.Debtor) AS Debtor, SUM(docRows.Creditor) AS Creditor " +
" FROM  docs INNER JOIN " +
                          "                          docRows ON docs.docId = docRows.docId INNER JOIN " +
                          "                          accounts ON docRows.accountId = accounts.accountId " +
" WHERE " + condition +
" GROUP BY accounts.accountId, accounts.accountCode, accounts.title, accounts.accountType " +
" ORDER BY accounts.accountType, accounts.accountCode ";





            db.RemoveCondition();
            db.RemoveOrderBy();


            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();

            // On an empty result, null is returned before the profit-and-loss query runs and
            // without closing db.
            if(commonFunction.isDataSetEmpty(ds))
                return null;


            // Each output row can hold one left entry (AccountId, AccountTitle, Amount) and one
            // right entry (AccountId2, AccountTitle2, Amount2) side by side. Ids are stored as
            // strings.
            DataTable t = new DataTable("aaaa");
            t.Columns.Add("AccountId", typeof(string));
            t.Columns.Add("AccountTitle", typeof(string));
            t.Columns.Add("Amount", typeof(long));

            t.Columns.Add("AccountId2", typeof(string));
            t.Columns.Add("AccountTitle2", typeof(string));
            t.Columns.Add("Amount2", typeof(long));
            t.Columns.Add("IsBedehi", typeof(string));

            

            // index1 and index2 count filled rows in each column separately, so row i holds the
            // i-th left entry and the i-th right entry. For example, three type-0 accounts and one
            // type-1 account give three rows, with a right entry only in row 0.
            int index1 = -1;
            int index2 = -1;

            DataRow dr;
            long debtor,creditor;
            long debtorAmounts = 0;
            long creditorAmounts = 0;

            foreach (DataRow dr0 in ds.Tables[0].Rows)
            {
                debtor = 0;
                if (dr0["Debtor"] != null)
                    if (!dr0["Debtor"].ToString().Equals(""))
                        debtor = Convert.ToInt64(dr0["Debtor"].ToString());

                 creditor = 0;
                if (dr0["Creditor"] != null)
                    if (!dr0["Creditor"].ToString().Equals(""))
                        creditor = Convert.ToInt64(dr0["Creditor"].ToString());


                // An account whose debits equal its credits takes no place in either column.
                if (debtor == creditor) continue;
                int accountType = Convert.ToInt32(dr0["accountType"].ToString());
                // Left-column amounts are debit minus credit, and debtorAmounts keeps their
                // running total. A new row is added only when the column runs past the rows
                // already there.
                if (accountType == 0 ||
                    accountType == 3)
                {
                    index1++;
                    if (t.Rows.Count <= index1)
                    {
                        dr = t.NewRow();
                        t.Rows.Add(dr);
                    }
                    dr = t.Rows[index1];
                    dr["AccountId"] = dr0["AccountId"].ToString();
                    dr["AccountTitle"] = dr0["AccountTitle"].ToString();
                    dr["Amount"] = debtor - creditor;
                    debtorAmounts += debtor - creditor;
                    dr["IsBedehi"]= 0;
                }
                else
                {
                    // Right-column amounts are credit minus debit for every type there, and
                    // creditorAmounts keeps their total. Only the IsBedehi flag differs by type.
                    index2++;
                    if (t.Rows.Count <= index2)
                    {
                        dr = t.NewRow();
                        t.Rows.Add(dr);
                    }
                    dr = t.Rows[index2];
                    dr["AccountId2"] = dr0["AccountId"].ToString();
                    dr["AccountTitle2"] = dr0["AccountTitle"].ToString();


                    // Types 1 and 4 set IsBedehi to 1, and type 2 sets it to 0. Both side branches
                    // write this same column of the row.
                    if (accountType == 1 ||
                        accountType == 4)
                    {
                        dr["IsBedehi"]= 1;
                        dr["Amount2"] = creditor - debtor;
                        creditorAmounts += creditor - debtor;
                        
                        
                    }
                    else
                    {
                        dr["IsBedehi"]= 0;
                        dr["Amount2"] = creditor - debtor;
                        creditorAmounts += creditor - debtor;
                    }
                    
                }

             
         }

            //محاسبه سود و زیان
            //این شرط برای حسابهای نوع 5 و 6 گزارش تراز گذاشته می شود
            condition
                = "(docs.fiscalYearId=" + fiscalYearId.ToString() + ")AND(docs.issueDate<=" + toDate.ToString() + ")";
            condition += "AND(docs.DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "')";
            condition += "AND(docs.DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')";

            if (OnlyFinalizedDocs)
            {
                condition += "AND(docs.isFinalized=1)";
            }

            // The docs filter is wrapped as a subquery on DocRows.DocId, because this query joins
            // docRows and accounts without joining docs.
            condition
                = "(DocRows.DocId IN(SELECT docId FROM Docs WHERE " + condition + "))";

            // Only types 5 and 6 feed the profit-and-loss sum. ISNULL makes the query return one
            // row of zeros when nothing matches.
            condition += "AND(accounts.accountType IN(5,6))";


            /*بدست آوردن جمع سود و زیان*/

            sql = "SELECT  ISNULL(SUM(DocRows.Debtor),0) AS Debtor, ISNULL(SUM(DocRows.Creditor), 0) AS Creditor FROM " +
              "        DocRows INNER JOIN " +
                                 "                          accounts ON docRows.accountId = accounts.accountId " +
        " WHERE " + condition; 


            db.RemoveCondition();
            db.RemoveOrderBy();

            db.SelectSql = sql;
            ds = db.GetDataSet();




            if (!commonFunction.isDataSetEmpty(ds))
            {

                /*بدست آوردن حساب سود و زیان در صورت نیاز*/

                db.RemoveCondition();
                db.RemoveOrderBy();

                // Fetches the profit-and-loss summary account to get its title. The row is read
                // without a count check, so that account must exist in accounts.
                db.SelectSql = "SELECT * FROM accounts WHERE accountId=" + AccountingVariables.KholaseHesabSoodZianAccountId.ToString();
                DataRow dr0 = db.GetDataSet().Tables[0].Rows[0];




                DataTable t2 = ds.Tables[0];

                dr = t2.Rows[0];


                debtor = 0;                  
                  if (dr["Debtor"] != null)
                    if (!dr["Debtor"].ToString().Equals(""))
                      debtor = Convert.ToInt64(dr["Debtor"].ToString());

                creditor = 0;

                  if (dr["Creditor"] != null)
                      if (!dr["Creditor"].ToString().Equals(""))
                          creditor = Convert.ToInt64(dr["Creditor"].ToString());

                string title = dr0["title"].ToString();
                long accountId= AccountingVariables.KholaseHesabSoodZianAccountId;

                if (creditor != debtor)
                {
                    // The profit-and-loss line goes into the right column in the row after the
                    // longer of the two columns. For example, with index1 2 and index2 0, index2
                    // becomes 3, so it sits in a fresh fourth row below every left entry.
                    if (index1 > index2) index2 = index1;

                    index2++;
                    if (t.Rows.Count <= index2)
                    {
                        dr = t.NewRow();
                        t.Rows.Add(dr);
                    }

                    dr = t.Rows[index2];
                    dr["AccountId2"] = accountId;
                    dr["AccountTitle2"] = title;
                    // Credit minus debit makes a net profit positive and a loss negative, and the
                    // same signed value is added to creditorAmounts.
                    dr["Amount2"] = creditor - debtor;
                    dr["IsBedehi"] = 0;
                    
                    creditorAmounts += (creditor - debtor);
                }

            }  


                // A totals row is always added at the end unless both sums are zero. It carries id
                // 0 and fixed Persian labels on both sides.
                if(!(debtorAmounts==0 && creditorAmounts==0) )
                {

                    dr = t.NewRow();
                    t.Rows.Add(dr);


                    dr = t.Rows[t.Rows.Count - 1];

                    dr["AccountId"] = 0;
                    dr["AccountTitle"] = "جمع کل دارائي";
                    dr["Amount"] = debtorAmounts;


                    dr["AccountId2"] = 0;
                    dr["AccountTitle2"] = "جمع سرمايه و بدهي";
                    dr["Amount2"] = creditorAmounts;
                }




                // Closes the DBAccess the caller passed in, so that object needs reconnecting
                // before further use.
                db.DisConnect();

                return t;
        }
    }
}
