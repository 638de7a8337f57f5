/*
 * Reads and maintains a chart of accounts kept in the accounts table, where each row points to its
 * parent through parentId (0 for top-level accounts) and carries a level, a code and flag columns
 * such as haschild, isBankAccount and isPermanent. Most lookups go through getAccountsFromDB,
 * which sets the table, select text, condition and order on a DBAccess, runs the query and maps
 * each row into an AccountClass. When nothing matches, it returns null rather than an empty array.
 * Other methods find a member's or heir's account ids through the member and heir account tables
 * joined to KossooratCodes, pick the code for a new account and rewrite flags in bulk. The cascade
 * methods keep the document tables docRows, docMiddles and docFormals and the chequeBooks table in
 * step when an account changes, gains a sub-account or is removed. A DBAccess passed in by a
 * caller is left holding the table, condition and order the method last set on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using common;
using AccountingEngin;
using System.Windows.Forms;
namespace AccountingEngin
{
    public class Accounts
    {
        /// <summary>
        /// Rebuilds the haschild flag from scratch. Every flag is cleared first, then set again
        /// only on accounts of level 1 or 2 whose accountId appears as some row's parentId. A
        /// level-3 account therefore always ends with haschild 0, even if rows name it as their
        /// parent.
        /// </summary>
        public static void ReapairHasChild()
        {
            DBAccess db = commonFunction.getDB("accounts");
            db.ExecuteSQL("UPDATE accounts set haschild=0");
            db.ExecuteSQL("UPDATE accounts set haschild=1 WHERE (accountLevel<=2)AND(accountId IN (SELECT parentId FROM accounts))");
            db.Clear();
        }
        /// <summary>
        /// Same as the three-argument overload with rowsCount 0, so every matching row is returned.
        /// </summary>
        public static AccountClass[] getAccountsFromDB(DBAccess db, string cond)
        {
            return getAccountsFromDB(db, 0, cond);
        }
        /// <summary>
        /// Rebuilds isPermanent. A list of account codes is marked, then the flag is pushed down to
        /// their descendants. The literal codes and the two AccountingVariables values are all
        /// matched against the accountcode column.
        /// </summary>
        public static void SetIsPermanent()
        {
            List<long> acs = new List<long>();
            acs.Add(1);
            acs.Add(2);
            acs.Add(3);
            acs.Add(13);
            acs.Add(14);
            acs.Add(15);
            acs.Add(16);
            acs.Add(61);
            acs.Add(62);
            acs.Add(63);
            acs.Add(64);
            acs.Add(65);
            acs.Add(66);
            acs.Add(67);
            acs.Add(68);
            acs.Add(AccountingVariables.BedehiNamoshakhasAccountId);
            acs.Add(AccountingVariables.SarmayeNamoshakhasAccountId);
            acs.Add(12);

            DBAccess dba = commonFunction.getDB();
            // Only in this mode, the other children of the parent of the loan interest revenue
            // account are added to the list if they are already flagged. This read happens before
            // the reset further down, so it sees the flags as they stood before this call.
            if (LoanCenter.AppSetting.SandooghType == LoanCenter.SandooghTypes.Zaroori)
            {
                dba.SetTableName("Accounts");
                // getParentAccountById runs through getAccountsFromDB, which leaves the table, the
                // SelectSql text and an order on dba; only the condition is replaced next. If the
                // revenue account or its parent is missing, ac is null and reading accountId
                // throws.
                AccountClass ac = getParentAccountById(dba, (long)AccountingVariables.LoanIntrestRevenueAccountId);
                // For example, with parent id 40 and revenue account id 4005 this reads
                // "parentId=40 and accountid!=4005", so the revenue account itself is not added
                // here.
                dba.SetCondition("parentId=" + ac.accountId.ToString() + " and accountid!=" + AccountingVariables.LoanIntrestRevenueAccountId.ToString());
                DataSet ds = dba.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        if (r["ispermanent"].ToString().Equals("1"))
                            acs.Add(long.Parse(r["accountCode"].ToString()));
                    }
                }
                dba.RemoveCondition();
                // Clears the order that getAccountsFromDB left on dba, so the later statements run
                // on dba without it.
                dba.RemoveOrderBy();
            }


            // Builds one OR chain; for codes 1 and 2 the result is
            // "((accountcode=1)OR(accountcode=2))". The list always holds the literal codes, so
            // cond is never empty.
            string cond = "";
            foreach (long l in acs)
            {
                if (cond.Equals(""))
                    cond = "(accountcode=" + l.ToString() + ")";
                else
                    cond = cond + "OR(accountcode=" + l.ToString() + ")";
            }
            cond = "(" + cond + ")";
            // Clearing every flag first means that, after the method, only the listed accounts and
            // the descendants reached below carry isPermanent 1.
            dba.ExecuteSQL("UPDATE accounts SET isPermanent = 0");
            dba.ExecuteSQL("UPDATE accounts SET isPermanent = 1 WHERE " + cond);
            // One run marks the direct children of accounts already flagged. The identical second
            // run then marks their children too, so the listed accounts are covered two levels
            // down.
            dba.ExecuteSQL("UPDATE accounts SET isPermanent = 1 WHERE (parentId IN (SELECT accountId FROM accounts WHERE (isPermanent = 1)))");
            dba.ExecuteSQL("UPDATE accounts SET isPermanent = 1 WHERE (parentId IN (SELECT accountId FROM accounts WHERE (isPermanent = 1)))");
            dba.Clear();
        }
        /// <summary>
        /// rowsCount of zero or less selects every matching row; a positive value limits the query
        /// with TOP. Results are ordered by level, then parent, then code, so parents come before
        /// their children. Returns null when the query finds no rows.
        /// </summary>
        public static AccountClass[] getAccountsFromDB(DBAccess db, int rowsCount, string cond)
        {
            string selectSQL = "";
            if (rowsCount <= 0)
            {
                selectSQL = "SELECT * FROM accounts";
            }
            else
            {
                selectSQL = "SELECT TOP(" + rowsCount.ToString() + ") * FROM accounts";
            }
            // All query state is set on the shared db here. Callers that reuse db afterwards
            // inherit this table, SelectSql text, condition and order.
            db.SetTableName("accounts");
            db.RemoveOrderBy();
            db.SelectSql = selectSQL;
            db.SetCondition(cond);
            db.SetOrderBy("accountlevel, parentId, accountCode");
            DataSet ds = db.GetDataSet();
            AccountClass[] accounts = null;
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            accounts = new AccountClass[ds.Tables[0].Rows.Count];
            int i = 0;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                accounts[i] = new AccountClass();
                // Required numeric columns go through Convert, so an empty or non-numeric value in
                // accountId, orgId, parentId, accountBase, accountType, accountCode or
                // accountLevel throws a FormatException and aborts the whole read.
                accounts[i].accountId = Convert.ToInt64(r["accountId"].ToString());
                accounts[i].orgId = Convert.ToInt64(r["orgId"].ToString());
                accounts[i].title = r["title"].ToString();
                accounts[i].isInbalance = r["isInbalance"].ToString().Equals("1");
                accounts[i].isActive = r["isActive"].ToString().Equals("1");
                accounts[i].parentId = Convert.ToInt64(r["parentId"].ToString());
                accounts[i].hasChild = r["haschild"].ToString().Equals("1");
                accounts[i].isBankAccount = r["isBankAccount"].ToString().Equals("1");
                accounts[i].accountBase = Convert.ToInt32(r["accountBase"].ToString());
                accounts[i].accountType = Convert.ToInt32(r["accountType"].ToString());
                accounts[i].isCost = r["isCost"].ToString().Equals("1");
                accounts[i].isRevenue = r["isRevenue"].ToString().Equals("1");
                accounts[i].accountCode = Convert.ToInt64(r["accountCode"].ToString());
                accounts[i].isPermanent = r["isPermanent"].ToString().Equals("1");
                accounts[i].accountLevel = Convert.ToInt32(r["accountLevel"].ToString());
                accounts[i].isSystemic = r["isSystemic"].ToString().Equals("1");
                // int.TryParse writes 0 into its out argument when the text is not a number, so an
                // empty accgroup or tabagheh column ends as 0, not -1.
                accounts[i].accgroup = -1;
                int.TryParse(r["accgroup"].ToString(), out accounts[i].accgroup);
                accounts[i].tabagheh = -1;
                int.TryParse(r["tabagheh"].ToString(), out accounts[i].tabagheh);
                accounts[i].DaftarKolNum = 0;
                // A database null reaches ToString as an empty string, so DaftarKolNum stays 0 and
                // the bank strings stay empty for such rows.
                if (r["DaftarKolNum"] != null)
                    long.TryParse(r["DaftarKolNum"].ToString(), out accounts[i].DaftarKolNum);
                accounts[i].bankAccountNo = "";
                if (r["bankAccountNo"] != null)
                    accounts[i].bankAccountNo = r["bankAccountNo"].ToString();
                accounts[i].bankAccountName = "";
                if (r["bankAccountName"] != null)
                    accounts[i].bankAccountName = r["bankAccountName"].ToString();
                accounts[i].bankAccountBranch = "";
                if (r["bankAccountBranch"] != null)
                    accounts[i].bankAccountBranch = r["bankAccountBranch"].ToString();
                i++;
            }
            return accounts;
        }
        /// <summary>
        /// Returns the first row for that id, or null when there is none.
        /// </summary>
        public static AccountClass getAccountById(DBAccess db, long accountId)
        {
            AccountClass[] acs = getAccountsFromDB(db, "(accountId=" + accountId.ToString() + ")");
            if (acs == null)
                return null;
            return acs[0];
        }
        /// <summary>
        /// Joins the ids into one IN list; for example, {5, 9} gives "(accountId in (5,9))". The
        /// result follows the level/parent/code order of getAccountsFromDB, not the order of
        /// accountIds, and has one entry per matching row.
        /// </summary>
        public static AccountClass[] getAccountById(DBAccess db, long[] accountIds)
        {
            AccountClass[] acs;
            string conds = "";
            foreach (long i in accountIds)
            {
                conds += i.ToString() + ",";
            }
            if (conds != "")
                conds = conds.Substring(0, conds.Length - 1);
            acs = getAccountsFromDB(db, "(accountId in (" + conds + "))");
            if (acs == null)
                return null;
            return acs;

        }
        public static AccountClass getAccountByCode(DBAccess db, long accountCode)
        {
            AccountClass[] acs = getAccountsFromDB(db, "(accountCode=" + accountCode.ToString() + ")");
            if (acs == null)
                return null;
            return acs[0];
        }
        /// <summary>
        /// Takes two lookups, one for the account and one for its parent. Returns null for a
        /// top-level account, whose parentId 0 matches no row. An unknown accountId throws, because
        /// ac is null.
        /// </summary>
        public static AccountClass getParentAccountById(DBAccess db, long accountId)
        {
            AccountClass ac = getAccountById(db, accountId);
            return getAccountById(db, ac.parentId);
        }
        /// <summary>
        /// Climbs one parent per loop until it reaches an account with parentId 0 or less. Each
        /// step costs two queries, since getParentAccountById reloads the current account before
        /// loading its parent.
        /// </summary>
        public static AccountClass getMainParentAccountById(DBAccess db, long accountId)
        {
            AccountClass ac = getAccountById(db, accountId);
            while (ac.parentId > 0)
            {
                ac = getParentAccountById(db, ac.accountId);
            }
            return ac;
        }
        /// <summary>
        /// get accounts of sandogh with specified level
        /// </summary>
        /// <param name="orgId">sandogh org id</param>
        /// <param name="accountLevel">account level</param>
        /// <returns></returns>
        private static AccountClass[] getAccountsByLevel(long orgId, int accountLevel)
        {
            // Uses its own DBAccess and clears it before returning, so no query state leaks to
            // callers.
            DBAccess db = commonFunction.getDB();
            AccountClass[] acs = getAccountsFromDB(db, "(orgId=" + orgId.ToString() + ")AND(accountLevel=" + accountLevel.ToString() + ")");
            db.Clear();
            return acs;
        }
        /// <summary>
        /// get children of specified account 
        /// </summary>
        /// <param name="orgId">sandogh org id</param>
        /// <param name="parentId">parent id</param>
        /// <returns></returns>
        private static AccountClass[] getAccountsByParent(long orgId, long parentId)
        {
            // Filters on parentId alone; the orgId argument does not enter the condition.
            DBAccess db = commonFunction.getDB();
            AccountClass[] acs = getAccountsFromDB(db, "(parentId=" + parentId.ToString() + ")");
            db.Clear();
            return acs;
        }
        /// <summary>
        /// get children of specified account 
        /// </summary>
        /// <param name="parentId">parent id</param>
        /// <returns></returns>
        private static AccountClass[] getAccountsByParent(long parentId)
        {
            // A parentId of 0 returns the top-level accounts; getGeneralAccounts relies on this.
            DBAccess db = commonFunction.getDB();
            AccountClass[] acs = getAccountsFromDB(db, "(parentId=" + parentId.ToString() + ")");
            db.Clear();
            return acs;
        }
        /// <summary>
        /// gets bank accounts of sandogh
        /// </summary>
        /// <param name="orgId">sandogh org id</param>
        /// <returns></returns>
        public static AccountClass[] getBankAccounts(long orgId)
        {
            DBAccess db = commonFunction.getDB();
            // Only leaf accounts (haschild 0) flagged as bank accounts are returned.
            AccountClass[] acs = getAccountsFromDB(db, "(orgId=" + orgId.ToString() + ")AND(haschild=0)AND(isBankAccount=1)");
            db.Clear();
            return acs;
        }
        /// <summary>
        /// gets bank accounts of sandogh
        /// </summary>
        /// <param name="condition">extra condition on sub accounts of bank accounts</param>
        /// <returns></returns>
        public static AccountClass[] getSubNaghdoBank(string condition)
        {
            DBAccess db = commonFunction.getDB();
            // condition is pasted directly after "a1.haschild=0 ", so it must be empty or begin
            // with a connective such as AND. It can refer to a1 or a2, and it applies only to the
            // first set.
            string selectSQL = "select a2.* from accounts a1 inner join accounts a2 on a1.accountId=a2.parentId where a1.isBankAccount=1 and a1.haschild=0 " + condition + " union "//bank child only shoar
            + " select * from accounts where isBankAccount=1 and haschild=0 union\r\n"
            + "select * from accounts where tabagheh=0 and haschild=0  and accountbase=0 and accounttype=0 " //bank 200
            + " and accountId not in (select  accountId from MemberAcountIDs)\r\n"
            + "   and accountId not in (select  accountId from HeirAcountIDs) order by parentId desc, accountCode desc";
            db.SetTableName("accounts");
            db.RemoveOrderBy();
            // The ORDER BY is written into this SelectSql text and no condition is set, which is
            // why the order is removed first.
            db.SelectSql = selectSQL;
            DataSet ds = db.GetDataSet();
            AccountClass[] acs = null;
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear();
                db.DisConnect();
                return null;
            }
            // The row-to-AccountClass mapping below matches getAccountsFromDB column for column,
            // so a new column has to be added in both places.
            acs = new AccountClass[ds.Tables[0].Rows.Count];
            int i = 0;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                acs[i] = new AccountClass();
                acs[i].accountId = Convert.ToInt64(r["accountId"].ToString());
                acs[i].orgId = Convert.ToInt64(r["orgId"].ToString());
                acs[i].title = r["title"].ToString();
                acs[i].isInbalance = r["isInbalance"].ToString().Equals("1");
                acs[i].isActive = r["isActive"].ToString().Equals("1");
                acs[i].parentId = Convert.ToInt64(r["parentId"].ToString());
                acs[i].hasChild = r["haschild"].ToString().Equals("1");
                acs[i].isBankAccount = r["isBankAccount"].ToString().Equals("1");
                acs[i].accountBase = Convert.ToInt32(r["accountBase"].ToString());
                acs[i].accountType = Convert.ToInt32(r["accountType"].ToString());
                acs[i].isCost = r["isCost"].ToString().Equals("1");
                acs[i].isRevenue = r["isRevenue"].ToString().Equals("1");
                acs[i].accountCode = Convert.ToInt64(r["accountCode"].ToString());
                acs[i].isPermanent = r["isPermanent"].ToString().Equals("1");
                acs[i].accountLevel = Convert.ToInt32(r["accountLevel"].ToString());
                acs[i].isSystemic = r["isSystemic"].ToString().Equals("1");
                acs[i].accgroup = -1;
                int.TryParse(r["accgroup"].ToString(), out acs[i].accgroup);
                acs[i].tabagheh = -1;
                int.TryParse(r["tabagheh"].ToString(), out acs[i].tabagheh);
                acs[i].DaftarKolNum = 0;
                if (r["DaftarKolNum"] != null)
                    long.TryParse(r["DaftarKolNum"].ToString(), out acs[i].DaftarKolNum);
                acs[i].bankAccountNo = "";
                if (r["bankAccountNo"] != null)
                    acs[i].bankAccountNo = r["bankAccountNo"].ToString();
                acs[i].bankAccountName = "";
                if (r["bankAccountName"] != null)
                    acs[i].bankAccountName = r["bankAccountName"].ToString();
                acs[i].bankAccountBranch = "";
                if (r["bankAccountBranch"] != null)
                    acs[i].bankAccountBranch = r["bankAccountBranch"].ToString();
                i++;
            }

            // This method opens its own DBAccess, so it clears and disconnects it on both the
            // empty and the filled path.
            db.Clear();
            db.DisConnect();
            return acs;
        }
        /// <summary>
        /// get primary accounts of sandogh
        /// </summary>
        /// <param name="orgId">sandogh org id</param>
        /// <returns></returns>
        public static AccountClass[] getGeneralAccounts(long orgId)
        {
            return getAccountsByParent(orgId, 0);
        }
        public static AccountClass[] getGeneralAccounts()
        {
            return getAccountsByParent(0);
        }
        /// <summary>
        /// get middle level accounts of sandogh
        /// </summary>
        /// <param name="orgId">sandogh org id</param>
        /// <returns></returns>
        public static AccountClass[] getMiddleAccounts(long orgId, long generalAccountId)
        {
            return getAccountsByParent(orgId, generalAccountId);
        }
        public static AccountClass[] getMiddleAccounts(long generalAccountId)
        {
            return getAccountsByParent(generalAccountId);
        }
        /// <summary>
        /// get formal level accounts of sandogh
        /// </summary>
        /// <param name="orgId">sandogh org id</param>
        /// <returns></returns>
        public static AccountClass[] getFormalAccounts(long orgId, long middleAccountId)
        {
            return getAccountsByParent(orgId, middleAccountId);
        }
        public static AccountClass[] getFormalAccounts(long middleAccountId)
        {
            return getAccountsByParent(middleAccountId);
        }
        /// <summary>
        /// get person captial account id (row=0 for member)
        /// </summary>
        /// <param name="personId">person personal code</param>
        /// <param name="Row">row = 0 for member</param>
        /// <param name="db">dbaccess if not passed or null will create one</param>
        /// <returns>-1 noaccount</returns>
        public static long getPersonCapitalAccountId(long personId, int Row, DBAccess db,int KasrCode)
        {
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveOrderBy();
            if (Row > 0)
            {
                // The heir is found by the personnel code of the member they belong to
                // (ParentPersonnelCode) together with the heir's row number.
                db.SetTableName("Heir h inner join HeirAcountIDs ha on h.Id=ha.HeirID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID");
                db.SetCondition("(ParentPersonnelCode=N'" + personId.ToString() + "')AND(h.HeirRow=" + Row.ToString() + ")AND (Kc.Code=" + KasrCode.ToString() + ")");
                if (db.GetCount() == 0)
                    return -1;
                return db.GetLong("AccountID");
            }
            else
            {
                db.SetTableName("Member m inner join MemberAcountIDs ha on m.Id=ha.MemberID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID");
                // The condition text itself ends with ORDER BY MembershipStartDate, so the rows
                // are ordered by membership start date when AccountID is read.
                db.SetCondition("(m.PersonelCode=N'" + personId.ToString() + "')AND (Kc.Code=" + KasrCode.ToString() + ")ORDER BY MembershipStartDate");
                if (db.GetCount() == 0)
                    return -1;
                return db.GetLong("AccountID");
            }
        }
        /// <summary>
        /// get person captial account id (row=0 for member)
        /// </summary>
        /// <param name="personId">person personal code</param>
        /// <param name="Row">row = 0 for member</param>
        /// <param name="db">dbaccess if not passed or null will create one</param>
        /// <returns>-1 noaccount</returns>
        public static long[] getPersonCapitalAccountIds(long personId, int Row,int KasrCode, DBAccess db)
        {
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveOrderBy();
            // When nothing matches, the result is a one-element array holding -1, never an empty
            // array.
            long[] l = new long[1];
            l[0] = -1;
            if (Row > 0)
            {
                db.SetTableName("HeirAcountIDs inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID");
                if (KasrCode == 0)
                    db.SetCondition("(HeirPersCode=" + personId.ToString() + ")AND(HeirRow=" + Row.ToString() + ")AND (KossooratCodes.IsGhest=0)");
                else
                    db.SetCondition("(HeirPersCode=" + personId.ToString() + ")AND(HeirRow=" + Row.ToString() + ")AND (KossooratCodes.IsGhest=0) AND (KossooratCodes.Code=" + KasrCode.ToString() + ")");
            }
            else
            {
                db.SetTableName("MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID");
                if (KasrCode == 0)
                    db.SetCondition("(PersonelCode=" + personId.ToString() + ") AND (KossooratCodes.IsGhest=0) ");
                else
                    db.SetCondition("(PersonelCode=" + personId.ToString() + ") AND (KossooratCodes.IsGhest=0)AND (KossooratCodes.Code=" + KasrCode.ToString() + ")");
            }
            if (db.GetCount() == 0)
                return l;
            return db.GetLongArray("AccountID");
        }
        /// <summary>
        /// get person captial account id (row=0 for member)
        /// </summary>
        /// <param name="personId">person personal code</param>
        /// <param name="Row">row = 0 for member</param>
        /// <param name="db">dbaccess if not passed or null will create one</param>
        /// <returns>-1 noaccount</returns>
        public static long getPersonLoanAccountId(long personId, int Row, DBAccess db, int KasrCode)
        {
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveOrderBy();
            if (Row > 0)
            {
                db.SetTableName("Heir h inner join HeirAcountIDs ha on h.Id=ha.HeirID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID");
                db.SetCondition("(ParentPersonnelCode=N'" + personId.ToString() + "')AND(h.HeirRow=" + Row.ToString() + ")AND (Kc.Code=" + KasrCode.ToString() + ")");
                if (db.GetCount() == 0)
                    return -1;
                return db.GetLong("AccountID");
            }
            else
            {
                db.SetTableName("Member m inner join MemberAcountIDs ha on m.Id=ha.MemberID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID");
                db.SetCondition("(m.PersonelCode=N'" + personId.ToString() + "')AND (Kc.Code=" + KasrCode.ToString() + ")ORDER BY MembershipStartDate");
                if (db.GetCount() == 0)
                    return -1;
                return db.GetLong("AccountID");
            }
        }
        /// <summary>
        /// The heir path qualifies ParentPersonnelCode with the Heir alias h; otherwise the query
        /// and the -1 result follow getPersonCapitalAccountId.
        /// </summary>
        public static long getPersonAccountId(long personId, int Row, DBAccess db, int KasrCode)
        {
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveOrderBy();
            if (Row > 0)
            {
                db.SetTableName("Heir h inner join HeirAcountIDs ha on h.Id=ha.HeirID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID");
                db.SetCondition("(h.ParentPersonnelCode=N'" + personId.ToString() + "')AND(h.HeirRow=" + Row.ToString() + ")AND (Kc.Code=" + KasrCode.ToString() + ")");
                if (db.GetCount() == 0)
                    return -1;
                return db.GetLong("AccountID");
            }
            else
            {
                db.SetTableName("Member m inner join MemberAcountIDs ha on m.Id=ha.MemberID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID");
                db.SetCondition("(m.PersonelCode=N'" + personId.ToString() + "')AND (Kc.Code=" + KasrCode.ToString() + ")ORDER BY MembershipStartDate");
                if (db.GetCount() == 0)
                    return -1;
                return db.GetLong("AccountID");
            }
        }
        /// <summary>
        /// get person captial account id (row=0 for member)
        /// </summary>
        /// <param name="personId">person personal code</param>
        /// <param name="Row">row = 0 for member</param>
        /// <param name="db">dbaccess if not passed or null will create one</param>
        /// <returns>-1 noaccount</returns>
        public static long[] getPersonLoanAccountIds(long personId, int Row,int KasrCode, DBAccess db)
        {
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveOrderBy();
            long[] l = new long[1];
            l[0] = -1;
            if (Row > 0)
            {
                db.SetTableName("HeirAcountIDs inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID");
                if (KasrCode == 0)
                    db.SetCondition("(HeirPersCode=" + personId.ToString() + ")AND(HeirRow=" + Row.ToString() + ")AND (KossooratCodes.IsGhest=1)");
                else
                    db.SetCondition("(HeirPersCode=" + personId.ToString() + ")AND(HeirRow=" + Row.ToString() + ")AND (KossooratCodes.IsGhest=1) AND (KossooratCodes.Code=" + KasrCode.ToString() + ")");
            }
            else
            {
                db.SetTableName("MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID");
                if (KasrCode == 0)
                    db.SetCondition("(PersonelCode=" + personId.ToString() + ") AND (KossooratCodes.IsGhest=1)");
                else
                    db.SetCondition("(PersonelCode=" + personId.ToString() + ") AND (KossooratCodes.IsGhest=1) AND (KossooratCodes.Code=" + KasrCode.ToString() + ")");
            }
            if (db.GetCount() == 0)
                return l;
            return db.GetLongArray("AccountID");
        }
        /// <summary>
        /// Same shape as the other id-array lookups, selecting codes whose IsGhest is 2. With
        /// KasrCode 0, every such code for the person is returned.
        /// </summary>
        public static long[] getPersonKarmozdAccountIds(long personId, int Row,int KasrCode, DBAccess db)
        {
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveOrderBy();
            long[] l = new long[1];
            l[0] = -1;
            if (Row > 0)
            {
                db.SetTableName("HeirAcountIDs inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID");
                if (KasrCode == 0)
                    db.SetCondition("(HeirPersCode=" + personId.ToString() + ")AND(HeirRow=" + Row.ToString() + ")AND (KossooratCodes.IsGhest=2)");
                else
                    db.SetCondition("(HeirPersCode=" + personId.ToString() + ")AND(HeirRow=" + Row.ToString() + ")AND (KossooratCodes.IsGhest=2) AND (KossooratCodes.Code=" + KasrCode.ToString() + ")");
            }
            else
            {
                db.SetTableName("MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID");
                if (KasrCode == 0)
                    db.SetCondition("(PersonelCode=" + personId.ToString() + ") AND (KossooratCodes.IsGhest=2)");
                else
                    db.SetCondition("(PersonelCode=" + personId.ToString() + ") AND (KossooratCodes.IsGhest=2) AND (KossooratCodes.Code=" + KasrCode.ToString() + ")");
            }
            if (db.GetCount() == 0)
                return l;
            return db.GetLongArray("AccountID");
        }
        /// <summary>
        /// determine the account code for a new account if specified parent has no child it returns parentId+01
        /// </summary>
        /// <param name="orgId">sandogh org id </param>
        /// <param name="parent">parent account</param>
        /// <returns>proper account code</returns>
        public static long getProperAccountCode(long orgId, AccountClass parent)
        {
            long properCode = 0;
            DBAccess db = commonFunction.getDB();
            if (parent == null)
                db.SetCondition("(orgId=" + orgId.ToString() + ")AND(accountlevel=1)");
            else
                db.SetCondition("(orgId=" + orgId.ToString() + ")AND(parentid=" + parent.accountId.ToString() + ")");
            db.SetTableName("accounts");
            properCode = db.GetProperValue("accountcode");
            // Any value other than 1 is returned as it stands, as a full account code. A value of
            // 1 means the new account is the first under the parent, so a code is built from the
            // parent's code instead; the first general account (no parent) is code 1.
            if (properCode != 1 || parent == null)
                return properCode;
            // The parent code is followed by a two-digit sequence. For example, parent code 21
            // with value 1 gives 2101.
            return long.Parse(parent.accountCode.ToString() + (properCode < 10 ? "0" + properCode.ToString() : properCode.ToString()));
        }
        /// <summary>
        /// determine if the account is used in a record on daily, daftars, ...
        /// </summary>
        /// <param name="account">account to check</param>
        /// <returns>true if the is used somewile</returns>
        public static bool IsUsedAccount(AccountClass account)
        {
            DBAccess db = commonFunction.getDB();
            if (account.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                db.SetTableName("docRows");
            }
            else if (account.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                db.SetTableName("docMiddles");
            }
            else
            {
                db.SetTableName("docFormals");
            }
            db.SetCondition("accountId=" + account.accountId.ToString());
            int cnt = db.GetCount();
            db.Clear();
            return cnt > 0;
        }
        /// <summary>
        /// cascade changes in account (in doc rows, doc middles, doc formals , suntac accounts, cheque books and suntac)
        /// </summary>
        /// <param name="account">new account</param>
        public static void CascadeAccountChange(AccountClass account)
        {
            DBAccess db = commonFunction.getDB();
            string tblName = "";
            if (account.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                tblName = "docRows";
            }
            else if (account.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                tblName = "docMiddles";
            }
            else
            {
                tblName = "docFormals";
            }
            db.SetTableName(tblName);
            db.AddLong("accountCode", account.accountCode);
            db.AddString("title", account.title);
            db.SetCondition("accountId=" + account.accountId.ToString());
            // ResetFieldCount drops the code and title fields just written, so the accounts update
            // below sets only the three inherited columns.
            db.Update();
            db.RemoveCondition();
            db.ResetFieldCount();
            // An account without children has nothing to pass down, so only the document rows are
            // changed.
            if (!account.hasChild)
            {
                db.Clear();
                return;
            }
            db.SetTableName("accounts");
            db.AddBoolean("isBankAccount", account.isBankAccount);
            db.AddInteger("accountBase", account.accountBase);
            db.AddInteger("accountType", account.accountType);
            db.SetCondition("(parentId=" + account.accountId.ToString() + ")");
            db.Update();
            if (account.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                db.ResetFieldCount();

                // The child list comes from a separate DBAccess opened by getAccountsByParent. db
                // keeps its table and the fields reset just above.
                AccountClass[] acs = getAccountsByParent(account.orgId, account.accountId);
                if (acs == null)
                {
                    db.Clear();
                    return;
                }
                // Builds an OR over the children's ids; for example, children 1001 and 1002 give
                // "(parentId=1001)OR(parentId=1002)", which reaches the grandchildren.
                string cnd = "(parentId=" + acs[0].accountId.ToString() + ")";
                for (int i = 1; i < acs.Length; i++)
                {
                    cnd += "OR(parentId=" + acs[i].accountId.ToString() + ")";
                }
                db.AddBoolean("isBankAccount", account.isBankAccount);
                db.AddInteger("accountBase", account.accountBase);
                db.AddInteger("accountType", account.accountType);
                db.SetCondition(cnd);
                db.Update();
            }
            db.Clear();
        }
        /// <summary>
        /// cascade newly added subaccount (in doc rows, doc middles, doc formals , suntac accounts, cheque books and suntac)
        /// </summary>
        /// <param name="account">new account</param>
        public static void CascadeNewSubAccount(AccountClass account)
        {
            DBAccess db = commonFunction.getDB();
            string tbl1 = "";
            string tbl2 = "";
            long lastDocId = -1;
            string docKey = "";
            string refKey = "";
            if (account.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                tbl1 = "docRows";
                tbl2 = "docMiddles";
                docKey = "docMiddleId";
                refKey = "docRowId";
            }
            else if (account.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                tbl1 = "docMiddles";
                tbl2 = "docFormals";
                docKey = "docFormalId";
                refKey = "docMiddleId";
            }
            else
            {
                db.Clear();
                return;
            }
            // Loads every document line posted to the parent at the level above the new account.
            // If there are none, nothing needs copying.
            db.SetTableName(tbl1);
            db.SetCondition("accountId=" + account.parentId.ToString());
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear();
                return;
            }
            // The condition is removed so that GetProperValue on the new key works over the whole
            // lower table.
            db.RemoveCondition();
            db.SetTableName(tbl2);
            // The new lines take consecutive ids from this starting value; for example, a start of
            // 120 and three parent lines give 120, 121 and 122.
            lastDocId = db.GetProperValue(docKey);
            db.KeepConnection = true;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                db.ResetFieldCount();
                db.AddLong(docKey, lastDocId);
                lastDocId++;
                // Each copy keeps a link to the parent line it came from through refKey, along
                // with the same org, date, amounts, side and row order.
                db.AddLong(refKey, Convert.ToInt64(r[refKey].ToString()));
                db.AddLong("orgId", Convert.ToInt64(r["orgId"].ToString()));
                db.AddLong("issueDate", Convert.ToInt64(r["issueDate"].ToString()));
                db.AddLong("accountId", account.accountId);
                db.AddLong("accountCode", account.accountCode);
                db.AddString("title", account.title);
                db.AddDecimal("debtor", Convert.ToDecimal(r["debtor"].ToString()));
                db.AddDecimal("creditor", Convert.ToDecimal(r["creditor"].ToString()));
                db.AddLong("rowOrder", Convert.ToInt64(r["rowOrder"].ToString()));
                db.AddBoolean("isDebtor", r["isDebtor"].ToString().Equals("1"));

                long dailyPageNo = 0;
                long dailyRowIndex = 0;
                long chequeId = -1;

                // Empty page, row and cheque columns become 0, 0 and -1 in the copy, rather than
                // failing in Convert.
                if (r["dailyPageNo"] != null)
                {
                    if (!r["dailyPageNo"].ToString().Equals(""))
                    {
                        dailyPageNo = Convert.ToInt64(r["dailyPageNo"].ToString());
                    }
                }
                db.AddLong("dailyPageNo", dailyPageNo);

                if (r["dailyRowIndex"] != null)
                {
                    if (!r["dailyRowIndex"].ToString().Equals(""))
                    {
                        dailyRowIndex = Convert.ToInt64(r["dailyRowIndex"].ToString());
                    }
                }
                db.AddLong("dailyRowIndex", dailyRowIndex);

                if (r["chequeId"] != null)
                {
                    if (!r["chequeId"].ToString().Equals(""))
                    {
                        chequeId = Convert.ToInt64(r["chequeId"].ToString());
                    }
                }
                db.AddLong("chequeId", chequeId);

                // fishNo is added only when the source value is not null. ResetFieldCount at the
                // top of the loop keeps an earlier row's value from carrying over.
                if (r["fishNo"] != null)
                {
                    db.AddString("fishNo", r["fishNo"].ToString());
                }
                db.Insert();
            }
            // This runs after the inserts because it clears chequeId and fishNo on the parent's
            // lines. Doing it first would copy -1 and empty strings instead of the real values.
            db.ResetFieldCount();
            db.SetTableName(tbl1);
            db.SetCondition("accountId=" + account.parentId.ToString());
            db.AddLong("chequeId", -1);//for last rows wich not have chequeId
            db.AddString("fishNo", "");//for last rows wich not have chequeId
            db.Update();
            db.ResetFieldCount();
            // Cheque books attached to the parent move to the new sub-account.
            db.SetTableName("chequeBooks");
            db.SetCondition("bankAccountId=" + account.parentId.ToString());
            db.AddLong("bankAccountId", account.accountId);
            db.Update();
            db.Clear();
        }
        /// <summary>
        /// un cascade subaccount for deletion (from doc rows, doc middles, doc formals , suntac accounts, cheque books and suntac)
        /// </summary>
        /// <param name="account">deleted account</param>
        public static void UnCascadeSubAccountForDelete(AccountClass account, AccountClass newAcc)
        {
            DBAccess db = commonFunction.getDB();

            string tbl1 = "";
            string tbl2 = "";
            string docKey = "";
            // docKey names the column that links a lower-level line to its line one level up:
            // docRowId for docMiddles and docMiddleId for docFormals.
            if (account.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                tbl1 = "docRows";
                tbl2 = "docMiddles";
                docKey = "docRowId";
            }
            else if (account.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                tbl1 = "docMiddles";
                tbl2 = "docFormals";
                docKey = "docMiddleId";
            }
            else
            {
                db.Clear();
                return;
            }

            // Repointing keeps the lines at their current level and only swaps the account id,
            // code and title.
            if (account.parentId != newAcc.accountId)
            {
                db.SetTableName(tbl2);
                db.SetCondition("accountId=" + account.accountId.ToString());
                db.AddLong("accountId", newAcc.accountId);
                db.AddLong("accountCode", newAcc.accountCode);
                db.AddString("title", newAcc.title);
                db.Update();
                db.ResetFieldCount();
                db.SetTableName("chequeBooks");
                db.SetCondition("bankAccountId=" + account.accountId.ToString());
                db.AddLong("bankAccountId", newAcc.accountId);
                db.Update();
            }
            else
            {
                //prepare all sub child of this account (if parent of this account is same as new account (due to delete))
                db.SetTableName(tbl2);
                db.SetCondition("accountId=" + account.accountId.ToString());
                DataSet ds = db.GetDataSet();
                if (commonFunction.isDataSetEmpty(ds))
                {
                    db.Clear();
                    return;
                }
                db.RemoveCondition();
                db.SetTableName(tbl1);
                db.KeepConnection = true;
                // The rows were already loaded into ds, so each one can update its linked upper
                // line while the connection is reused.
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    db.ResetFieldCount();
                    long chequeId = -1;
                    if (r["chequeId"] != null)
                    {
                        if (!r["chequeId"].ToString().Equals(""))
                        {
                            chequeId = Convert.ToInt64(r["chequeId"].ToString());
                        }
                    }
                    db.AddLong("chequeId", chequeId);
                    if (r["fishNo"] != null)
                    {
                        db.AddString("fishNo", r["fishNo"].ToString());
                    }
                    // Each upper line is found through the key stored on the lower row; for
                    // example, a docMiddles row with docRowId 55 updates the docRows row whose
                    // docRowId is 55.
                    db.SetCondition(docKey + "=" + r[docKey].ToString());
                    db.Update();
                }
                // After their cheque and fishNo values have been written back, the account's own
                // lines at its level are deleted.
                db.SetTableName(tbl2);
                db.SetCondition("accountId=" + account.accountId.ToString());
                db.Delete();
                db.ResetFieldCount();
                // Cheque books return to the parent, which now stands in for the removed account.
                db.SetTableName("chequeBooks");
                db.SetCondition("bankAccountId=" + account.accountId.ToString());
                db.AddLong("bankAccountId", account.parentId);
                db.Update();
                db.Clear();
            }

        }
        /// <summary>
        /// get permenent subaccounts of sandogh accounts
        /// </summary>
        /// <param name="orgId">sandogh org id</param>
        /// <returns></returns>
        public static AccountClass[] getPermanentAccounts(long orgId)
        {
            DBAccess db = commonFunction.getDB();
            AccountClass[] acs = getAccountsFromDB(db, "(orgId=" + orgId.ToString() + ")AND(haschild=0)AND(isPermanent=1)");
            db.Clear();
            return acs;
        }

        /// <summary>
        /// Performs no check and returns false on every call.
        /// </summary>
        public static bool chechAccountsStatus()
        {
            return false;
        }
        /// <summary>
        /// Returns only the direct children of accountId that have no children of their own, or
        /// null when there are none.
        /// </summary>
        public static AccountClass[] GetSubAccount(long accountId)
        {
            DBAccess db = commonFunction.getDB();
            AccountClass[] acs = getAccountsFromDB(db, "(parentID=" + accountId.ToString() + ")AND(haschild=0)");
            db.Clear();
            return acs;
        }
    }
}
