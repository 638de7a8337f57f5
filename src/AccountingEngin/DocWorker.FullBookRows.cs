/*
 * Builds ledger listings and daily-book totals from the accounting tables, which form the chain
 * docs, docRows, docMiddles and docFormals. The ledger methods pick the table from the account
 * level, then run a query ordered by date, document number and row order. They walk the rows,
 * keeping running debtor and creditor sums, and turn each row into a BookRowClass or a print row
 * holding the running remain and a side marker. Some variants first sum earlier rows into an
 * opening row. The ledger methods share the db field, which is created on first use and cleared of
 * any condition and ordering before each query, while the page-sum methods open their own
 * DBAccess.
 */
using System;
using System.Data;
using System.Collections.Generic;
using common;
using LoanCenter;
using AccountingEngin;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;

#region doc worker class
namespace AccountingEngin
{
    /// <summary>
    /// ساخت و بروز درآوردن سند حسابداری
    /// </summary>
    public partial class DocWorker
    {
        /// <summary>
        /// Returns the given accounts' rows dated between startDate and endDate, both inclusive,
        /// each with a running balance that starts from zero at the first row in the range, with no
        /// opening row. acc must hold at least one account, and only acc[0].accountLevel chooses
        /// the table, so every account is read at that level. Returns null when the level is none
        /// of the three known levels or when no rows come back.
        /// </summary>
        public BookRowClass[] getFullBookRows(AccountClass[] acc, long startDate, long endDate)
        {
            // Joins the account ids into the list for the SQL IN clause. For ids 5 and 9 the loop
            // builds "5,9," and the trim below leaves "5,9".
            string ids = "";
            foreach (AccountClass accF in acc)
            {
                ids += accF.accountId + ",";
            }
            // The trim runs only after at least one id was added, so Substring never gets a
            // negative length.
            if (ids != "")
                ids = ids.Substring(0, ids.Length - 1);

            // db is a field shared by this class's methods. It is created only when still null and
            // is otherwise reused from earlier calls.
            if (db == null)
                db = commonFunction.getDB();
            // Drops any condition and ordering left on the shared object by an earlier call, so
            // only the full SQL built below shapes this query.
            db.RemoveCondition();
            db.RemoveOrderBy();
            // tableName names the table that holds amounts at the chosen level. The WHERE and
            // ORDER BY clauses below filter and sort on its issueDate, orgId, accountId and
            // rowOrder columns.
            string tableName = "";
            string filterDoc = "";
            //deside which hesab is
            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                filterDoc = "docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')";
                tableName = "docRows";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                filterDoc = "docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "'))";
                tableName = "docMiddles";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                filterDoc = "docFormals.docMiddleId IN (SELECT docMiddles.docMiddleID FROM docMiddles WHERE docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')))";
                tableName = "docFormals";
            }
            else
                return null;

            string sqlS = "";
            decimal debtorSum = 0;
            decimal creditorSum = 0;
            decimal remain = 0;
            DataSet ds;
            string tashkhis = "";
            //اگر مرتبه حساب ساده باشد
            List<BookRowClass> bookRows = new List<BookRowClass>();
            // When DisplayJozTitleAndAmount is not 1, the level table's own columns are selected
            // with docRows.* or its counterpart, which supply debtor, creditor, issueDate and
            // dailyRowIndex to the loop.
            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                // With DisplayJozTitleAndAmount equal to 1, each row is left-joined to docDetails
                // on relationId. A non-empty detail title replaces the document title. debtor
                // takes the detail amount when isDebtor is 1, and creditor takes it when isDebtor
                // is 0. The other column keeps the row's own value. A row with several details
                // yields one result row per detail. A row with no detail has a NULL isDebtor, so
                // both CASE tests fail and it keeps its own amounts and the document title.
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
                else
                    sqlS = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docs.issueDate,debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docRows.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docRows.creditor end  ,docRows.dailyRowIndex  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId left join docDetails on docRows.docRowId=docDetails.relationId ";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                // The same two choices as for the main level, joined down through docRows to
                // docMiddles, with docDetails matched on docMiddleId.
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                else
                    sqlS = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docMiddles.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docMiddles.creditor end  ,docMiddles.dailyRowIndex   FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId left join docDetails on docMiddles.docMiddleId=docDetails.relationId ";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                // The same again one level lower: docFormals is reached through docMiddles, and
                // docDetails is matched on docFormalId.
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                else
                    sqlS = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docFormals.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docFormals.creditor end  ,docFormals.dailyRowIndex   FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId left join docDetails on docFormals.docFormalId=docDetails.relationId ";
            }
            // Dates are compared as plain numbers, and both bounds are inclusive. orgId comes from
            // AppSetting.LoanCenterID. The ORDER BY fixes the sequence in which the running
            // balance below accumulates, so changing it changes every remain value in the result.
            sqlS += " WHERE (" + tableName + ".issueDate>=" + startDate + ")  AND (" + tableName + ".issueDate<=" + endDate + ") AND (" + tableName + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + tableName + ".accountId in(" + ids + ")) ORDER BY " + tableName + ".issueDate, docs.docNo, " + tableName + ".rowOrder ";
            db.SelectSql = sqlS;
            ds = db.GetDataSet();
            // bookRows is still empty at this point, so an empty result set leads to a null
            // return.
            if (commonFunction.isDataSetEmpty(ds))
            {
                if (bookRows.Count == 0)
                    return null;
                else
                    return bookRows.ToArray();
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // debtor and creditor hold this row's own amounts. debtorSum and creditorSum carry
                // the totals of all rows processed so far.
                decimal debtor = 0;
                decimal creditor = 0;

                // A DataRow indexer gives DBNull.Value, not null, for an SQL NULL, and DBNull
                // turns into an empty string. The empty-string test is therefore what leaves a
                // NULL amount at 0.
                if (dr["debtor"] != null)
                    if (!dr["debtor"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(dr["debtor"].ToString());

                if (dr["creditor"] != null)
                    if (!dr["creditor"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(dr["creditor"].ToString());
                debtorSum += debtor;
                creditorSum += creditor;

                // Worked example: a debit of 100, then a credit of 30, then a credit of 70 gives
                // sums of 100/0, 100/30 and 100/100. remain is then 100 and 70, both with the
                // marker set for a debit surplus, and finally 0.
                if (debtorSum > creditorSum)
                {
                    remain = debtorSum - creditorSum;
                    tashkhis = "بد";
                }
                else if (creditorSum > debtorSum)
                {
                    remain = creditorSum - debtorSum;
                    tashkhis = "بس";
                }
                else
                    remain = 0;


                // docId, dailyRowIndex and issueDate go through ToString and Convert.ToInt64. A
                // NULL in any of them becomes an empty string, and Convert.ToInt64 throws
                // FormatException on it. The title is taken as text.
                BookRowClass bna = new BookRowClass(Convert.ToInt64(dr["docId"].ToString()), Convert.ToInt64(dr["dailyRowIndex"].ToString()), Convert.ToInt64(dr["issueDate"].ToString()), dr["docTitle"].ToString(), debtor, creditor, remain, tashkhis);
                bookRows.Add(bna);

            }
            if (bookRows.Count == 0)
                return null;
            else
                return bookRows.ToArray();

        }

        /// <summary>
        /// Runs the same query as the date-range getFullBookRows. Instead of objects it returns a
        /// DataTable of display strings: one row per ledger row plus a final totals row. Returns
        /// null for an unknown level or when no rows are found.
        /// </summary>
        public  DataTable getFullBookRowsForPrint(AccountClass[] acc, long startDate, long endDate)
        {
            string ids = "";
            foreach (AccountClass accF in acc)
            {
                ids += accF.accountId + ",";
            }
            if (ids != "")
                ids = ids.Substring(0, ids.Length - 1);

            if (db == null)
                db = commonFunction.getDB();
            db.RemoveCondition();
            db.RemoveOrderBy();
            string tableName = "";
            string filterDoc = "";
            //deside which hesab is
            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                filterDoc = "docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')";
                tableName = "docRows";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                filterDoc = "docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "'))";
                tableName = "docMiddles";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                filterDoc = "docFormals.docMiddleId IN (SELECT docMiddles.docMiddleID FROM docMiddles WHERE docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')))";
                tableName = "docFormals";
            }
            else
                return null;

            string sqlS = "";
            decimal debtorSum = 0;
            decimal creditorSum = 0;
            decimal remain = 0;
            DataSet ds;
            // tashkhis is set to one of two markers by whichever running sum is larger.
            string tashkhis = "";
            //اگر مرتبه حساب ساده باشد
            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
                else
                    sqlS = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docs.issueDate,debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docRows.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docRows.creditor end  ,docRows.dailyRowIndex  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId left join docDetails on docRows.docRowId=docDetails.relationId ";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                else
                    sqlS = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docMiddles.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docMiddles.creditor end  ,docMiddles.dailyRowIndex   FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId left join docDetails on docMiddles.docMiddleId=docDetails.relationId ";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                else
                    sqlS = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docFormals.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docFormals.creditor end  ,docFormals.dailyRowIndex   FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId left join docDetails on docFormals.docFormalId=docDetails.relationId ";
            }
            sqlS += " WHERE (" + tableName + ".issueDate>=" + startDate + ")  AND (" + tableName + ".issueDate<=" + endDate + ") AND (" + tableName + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + tableName + ".accountId in(" + ids + ")) ORDER BY " + tableName + ".issueDate, docs.docNo, " + tableName + ".rowOrder ";
            db.SelectSql = sqlS;
            ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
               
                return null;
            }
            // Every column is a string because the values are stored already formatted for
            // display, not as numbers to add up later.
            DataTable dt = new DataTable();

            dt.Columns.Add("Creditor",typeof( string));
            dt.Columns.Add("Debtor", typeof(string));
            dt.Columns.Add("Remain", typeof(string));
            dt.Columns.Add("IssueDate", typeof(string));
            dt.Columns.Add("Tashkhis", typeof(string));
            dt.Columns.Add("RowTitle", typeof(string));

            
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The running-balance steps match getFullBookRows. Only the output differs, being
                // a formatted DataRow instead of a BookRowClass.
                decimal debtor = 0;
                decimal creditor = 0;

                if (dr["debtor"] != null)
                    if (!dr["debtor"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(dr["debtor"].ToString());

                if (dr["creditor"] != null)
                    if (!dr["creditor"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(dr["creditor"].ToString());
                debtorSum += debtor;
                creditorSum += creditor;

                if (debtorSum > creditorSum)
                {
                    remain = debtorSum - creditorSum;
                    tashkhis = "بد";
                }
                else if (creditorSum > debtorSum)
                {
                    remain = creditorSum - debtorSum;
                    tashkhis = "بس";
                }
                else
                    remain = 0;


                DataRow bna = dt.NewRow();
                // Each amount goes through changeToCurencyText and then getFarsiText, in that
                // order, before it is stored.
                bna["Creditor"] =commonFunction.getFarsiText( commonFunction.changeToCurencyText( creditor.ToString()));
                bna["Debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtor.ToString()));
                bna["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(remain.ToString()));
                // issueDate is parsed as a long and passed to DateTimeManager.ChangeDate, then to
                // getFarsiText, for display. long.Parse throws if the column holds no number.
                bna["IssueDate"] = commonFunction.getFarsiText( DateTimeManager.ChangeDate( long.Parse(dr["issueDate"].ToString())));
                bna["Tashkhis"] = tashkhis.ToString();
                bna["RowTitle"] = dr["docTitle"].ToString();
                dt.Rows.Add(bna);

            }

            if (dt == null)
                return null;
            // A null return here means no ledger row was produced, so no totals row is added.
            if (dt.Rows.Count <= 0)
                return null;

            // The totals row comes after every ledger row and shows the grand debtor and creditor
            // sums and their difference. For totals of 1000 debit and 400 credit it shows Remain
            // 600 with the debit-side marker. When the totals are equal, Remain is the literal "0"
            // and Tashkhis is never assigned, so it stays DBNull.
            DataRow bnace = dt.NewRow();
            bnace["Creditor"] =commonFunction.getFarsiText( commonFunction.changeToCurencyText( creditorSum.ToString()));
            bnace["Debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtorSum.ToString()));
            if (debtorSum > creditorSum)
            {
                bnace["Tashkhis"] = "بد";
                bnace["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((debtorSum- creditorSum).ToString()));
            }
            else if (debtorSum < creditorSum)
            {
                bnace["Tashkhis"] = "بس";
                bnace["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((creditorSum - debtorSum).ToString()));
            }
            else
            {
                bnace["Remain"] = "0";
            }
            // The date is blank and the title is a fixed string, so the report can tell this row
            // apart from the dated ledger rows.
            bnace["IssueDate"] = "";
            bnace["RowTitle"] = "جمع کل";
            dt.Rows.Add(bnace);
            return dt;

        }

        /// <summary>
        /// Covers one account with no date bounds. It first sums all of the account's rows at its
        /// level into a possible opening row, then lists every row of the account with a running
        /// balance. Returns null for an unknown level, or when there is neither an opening row nor
        /// any listed row.
        /// </summary>
        public BookRowClass[] getFullBookRows(AccountClass acc)
        {
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveCondition();
            db.RemoveOrderBy();
            string tableName = "";
            string filterDoc = "";
            //deside which hesab is
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                // filterDoc is the always-true 1=1 at every level. This overload therefore
                // excludes no document type, unlike the range overloads that exclude
                // new-fiscal-year documents.
                filterDoc = "1=1";
                tableName = "docRows";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                filterDoc =  "1=1";
                tableName = "docMiddles";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                filterDoc = "1=1";
                tableName = "docFormals";
            }
            else
                return null;


            // The aggregate query returns one row. SUM over no matching rows is NULL, which the
            // reads below turn into 0.
            string sqlS = "SELECT Sum(" + tableName + ".debtor) AS debtorSum, Sum(" + tableName + ".creditor) AS creditorSum  FROM " + tableName + "  WHERE (" + tableName + ".orgId=" + LoanCenter.AppSetting.LoanCenterID.ToString() + ") AND (" + tableName + ".accountId=" + acc.accountId.ToString() + ") AND (" + filterDoc + ")";
            db.SelectSql = sqlS;
            decimal debtorSum=0;
            decimal creditorSum = 0;
            decimal remain = 0;
            DataSet ds = db.GetDataSet();
            string tashkhis = "";
            if (!commonFunction.isDataSetEmpty(ds))
            {
                // Only the first row is read, since an aggregate with no GROUP BY yields a single
                // row.
                DataRow dr = ds.Tables[0].Rows[0];
                if (dr["debtorSum"] != null)
                    if (!dr["debtorSum"].ToString().Equals(""))
                        debtorSum = Convert.ToDecimal(dr["debtorSum"].ToString());

                if (dr["creditorSum"] != null)
                    if (!dr["creditorSum"].ToString().Equals(""))
                        creditorSum = Convert.ToDecimal(dr["creditorSum"].ToString());
                // Neither branch runs when the totals are equal, so remain stays 0 and tashkhis
                // stays empty.
                if (debtorSum > creditorSum)
                {
                    remain = debtorSum - creditorSum;
                    tashkhis = "بد";
                }
                else if(creditorSum > debtorSum)
                {
                    remain = creditorSum - debtorSum;
                    tashkhis = "بس";
                }

            }
            List<BookRowClass> bookRows = new List<BookRowClass>();
            // An opening row is added only when the totals are unequal, so an account whose prior
            // debits and credits balance gets no opening row. The running sums of the listed rows
            // start from zero, since the listed rows are the ones those totals cover.
            if (remain > 0)
            {
                // The opening row uses 0 for docId, dailyRowIndex and issueDate, a fixed title,
                // the raw totals and their difference. Consumers can tell it apart by the zero
                // ids.
                BookRowClass bna = new BookRowClass(0, 0,0, "مانده از قبل", debtorSum, creditorSum, remain, tashkhis);
                bookRows.Add(bna);
            }
            debtorSum = 0;
            creditorSum = 0;

            // These are the plain column selections. This overload never applies the docDetails
            // join, whatever DisplayJozTitleAndAmount says.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            }
            // The list filter matches the aggregate above except for ORDER BY, which sets the
            // order in which the running balance accumulates.
            sqlS += " WHERE (" + tableName + ".orgId=" + LoanCenter.AppSetting.LoanCenterID.ToString() + ") AND (" + tableName + ".accountId=" + acc.accountId.ToString() + ") AND (" + filterDoc + ") ORDER BY " + tableName + ".issueDate, docs.docNo, " + tableName + ".rowOrder ";
            db.SelectSql = sqlS;
            ds = db.GetDataSet();
            // If only the opening row exists, it is returned alone. If there is not even that, the
            // result is null.
            if (commonFunction.isDataSetEmpty(ds))
            {
                if (bookRows.Count == 0)
                    return null;
                else
                    return bookRows.ToArray();
            }
            // The same per-row accumulation as the other ledger methods, starting from the sums
            // reset just above.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                decimal debtor = 0;
                decimal creditor = 0;
               
                if (dr["debtor"] != null)
                    if (!dr["debtor"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(dr["debtor"].ToString());

                if (dr["creditor"] != null)
                    if (!dr["creditor"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(dr["creditor"].ToString());
                debtorSum += debtor;
                creditorSum += creditor;

                // When the sums become equal, remain is zero and tashkhis keeps its previous value.
                if (debtorSum > creditorSum)
                {
                    remain = debtorSum - creditorSum;
                    tashkhis = "بد";
                }
                else if (creditorSum > debtorSum)
                {
                    remain = creditorSum - debtorSum;
                    tashkhis = "بس";
                }
                else
                    remain = 0;
                BookRowClass bna = new BookRowClass( Convert.ToInt64(dr["docId"].ToString()), Convert.ToInt64(dr["dailyRowIndex"].ToString()),Convert.ToInt64(dr["issueDate"].ToString()), dr["docTitle"].ToString(),debtor, creditor,remain,tashkhis);
                bookRows.Add(bna);

            }
            if (bookRows.Count == 0)
                return null;
            else
                return bookRows.ToArray();
        }

        /// <summary>
        /// Works like the date-range getFullBookRows, with two differences. It drops rows whose
        /// document DocType is DocType_CreateNewFiscalYear or DocType_IncreaseSarmayeh. It also
        /// prepends an opening row built from the rows dated before startDate. It always uses the
        /// plain column selections without docDetails. acc must be non-empty, and acc[0] decides
        /// the level.
        /// </summary>
        public BookRowClass[] getFullBookRowsHasNotSarmaye(AccountClass[] acc, long startDate, long endDate)
        {
            string ids = "";
            foreach (AccountClass accF in acc)
            {
                ids += accF.accountId + ",";
            }
            if (ids != "")
                ids = ids.Substring(0, ids.Length - 1);

            if (db == null)
                db = commonFunction.getDB();
            db.RemoveCondition();
            db.RemoveOrderBy();
            string tableName = "";
            string filterDoc = "";
            //deside which hesab is
            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                // At each level the filter climbs the parent chain to docs, through docRows, and
                // from lower levels through docMiddles first. It keeps a row only if its document
                // is of neither excluded type. The filter is used in both the opening-sum query
                // and the listing query.
                filterDoc = "docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')"+
                "and (docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_IncreaseSarmayeh + "'))";
                tableName = "docRows";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                filterDoc = "docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')" +
                "and (docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_IncreaseSarmayeh + "')))";
                tableName = "docMiddles";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                filterDoc = "docFormals.docMiddleId IN (SELECT docMiddles.docMiddleID FROM docMiddles WHERE docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')" +
                "and (docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_IncreaseSarmayeh + "'))))";
                tableName = "docFormals";
            }
            else
                return null;
            // issueDate is compared with a strict less-than, so a row dated exactly startDate
            // counts in the listing below and never in the opening totals.
            string sqlS = "SELECT Sum(" + tableName + ".debtor) AS debtorSum, Sum(" + tableName + ".creditor) AS creditorSum  FROM " + tableName + "  WHERE (" + tableName + ".issueDate<" + startDate + ")  AND (" + tableName + ".orgId=" + LoanCenter.AppSetting.LoanCenterID.ToString() + ") AND (" + tableName + ".accountId in (" + ids + ")) AND (" + filterDoc + ")";
            db.SelectSql = sqlS;
            decimal debtorSum = 0;
            decimal creditorSum = 0;
            decimal remain = 0;
            DataSet ds = db.GetDataSet();
            string tashkhis = "";
            // An empty set or NULL sums leave both totals at 0, so no opening row is produced.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DataRow dr = ds.Tables[0].Rows[0];
                if (dr["debtorSum"] != null)
                    if (!dr["debtorSum"].ToString().Equals(""))
                        debtorSum = Convert.ToDecimal(dr["debtorSum"].ToString());

                if (dr["creditorSum"] != null)
                    if (!dr["creditorSum"].ToString().Equals(""))
                        creditorSum = Convert.ToDecimal(dr["creditorSum"].ToString());
                if (debtorSum > creditorSum)
                {
                    remain = debtorSum - creditorSum;
                    tashkhis = "بد";
                }
                else if (creditorSum > debtorSum)
                {
                    remain = creditorSum - debtorSum;
                    tashkhis = "بس";
                }

            }
            List<BookRowClass> bookRows = new List<BookRowClass>();
            // debtorSum and creditorSum are not reset after this, so the running balance of the
            // listed rows continues from the opening totals. For example, earlier rows of 500
            // debit and 200 credit give an opening remain of 300. A first listed row crediting 100
            // then brings the sums to 500/300 and its remain to 200 with the debit-side marker.
            if (remain > 0)
            {
                BookRowClass bna = new BookRowClass(0, 0, 0, "مانده از قبل", debtorSum, creditorSum, remain, tashkhis);
                bookRows.Add(bna);
            }

            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                sqlS = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            }
            sqlS += " WHERE (" + tableName + ".issueDate>=" + startDate + ")  AND (" + tableName + ".issueDate<=" + endDate + ") AND (" + tableName + ".orgId=" + LoanCenter.AppSetting.LoanCenterID.ToString() + ") AND (" + tableName + ".accountId in(" + ids + ")) AND (" + filterDoc + ") ORDER BY " + tableName + ".issueDate, docs.docNo, " + tableName + ".rowOrder ";
            db.SelectSql = sqlS;
            ds = db.GetDataSet();
            // With an opening row but no rows in the range, only the opening row is returned.
            if (commonFunction.isDataSetEmpty(ds))
            {
                if (bookRows.Count == 0)
                    return null;
                else
                    return bookRows.ToArray();
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                decimal debtor = 0;
                decimal creditor = 0;

                if (dr["debtor"] != null)
                    if (!dr["debtor"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(dr["debtor"].ToString());

                if (dr["creditor"] != null)
                    if (!dr["creditor"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(dr["creditor"].ToString());
                debtorSum += debtor;
                creditorSum += creditor;

                if (debtorSum > creditorSum)
                {
                    remain = debtorSum - creditorSum;
                    tashkhis = "بد";
                }
                else if (creditorSum > debtorSum)
                {
                    remain = creditorSum - debtorSum;
                    tashkhis = "بس";
                }
                else
                    remain = 0;

                
                BookRowClass bna = new BookRowClass(Convert.ToInt64(dr["docId"].ToString()), Convert.ToInt64(dr["dailyRowIndex"].ToString()), Convert.ToInt64(dr["issueDate"].ToString()), dr["docTitle"].ToString(), debtor, creditor, remain, tashkhis);
                bookRows.Add(bna);

            }
            if (bookRows.Count == 0)
                return null;
            else
                return bookRows.ToArray();

        }

        /// <summary>
        /// Returns the debtor and creditor totals of all docRows for one org and fiscal year whose
        /// dailyPageNo is below pageNO, the amounts carried into that page. With pageNO 3, rows on
        /// page numbers below 3 are summed. When no row qualifies, both totals are 0.
        /// </summary>
        public prePageSumDetail getDailyBookSumToPage(long pageNO, long orgId, long fiscalYearId)
        {
            prePageSumDetail result = new prePageSumDetail();
            // The fiscal year is matched through docs.fiscalYearId in a subquery, because docRows
            // is filtered by docId only.
            string sql = "SELECT Sum(creditor) AS SumOfcreditor, Sum(debtor) AS SumOfdebtor  FROM docRows  WHERE (docRows.dailyPageNo<"+pageNO.ToString()+") AND (docRows.orgId="+orgId.ToString()+") AND (docRows.docId IN (SELECT docId FROM docs WHERE docs.fiscalYearId="+fiscalYearId.ToString()+")) ";
            // Uses a fresh DBAccess from commonFunction.getDB instead of the shared db field. It
            // is cleared on both return paths.
            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();
            if(commonFunction.isDataSetEmpty(ds))
            {
                result.prePageCreditorSum = 0;
                result.prePageDebtorSum = 0;
                db.Clear();
                return result;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            // SUM over no rows yields NULL. Both the null test and the empty-string test map it to
            // 0 before Convert.ToDecimal runs.
            if (dr["SumOfdebtor"] == null)
                result.prePageDebtorSum = 0;
            else if (dr["SumOfdebtor"].ToString().Equals(""))
                result.prePageDebtorSum = 0;
            else
                result.prePageDebtorSum = Convert.ToDecimal(dr["SumOfdebtor"].ToString());

            if (dr["SumOfcreditor"] == null)
                result.prePageCreditorSum = 0;
            else if (dr["SumOfcreditor"].ToString().Equals(""))
                result.prePageCreditorSum = 0;
            else
                result.prePageCreditorSum = Convert.ToDecimal(dr["SumOfcreditor"].ToString());
            db.Clear();
            return result;
        }
        /// <summary>
        /// The same carried totals as the overload above, with one added rule: a row's document
        /// must also have issueDate between StartDate and EndDate, both inclusive.
        /// </summary>
        public prePageSumDetail getDailyBookSumToPage(long pageNO, long orgId, long fiscalYearId,long StartDate, long EndDate)
        {
            prePageSumDetail result = new prePageSumDetail();
            string sql = "SELECT Sum(creditor) AS SumOfcreditor, Sum(debtor) AS SumOfdebtor  FROM docRows  WHERE (docRows.dailyPageNo<" + pageNO.ToString() + ") AND (docRows.orgId=" + orgId.ToString() + ") AND (docRows.docId IN (SELECT docId FROM docs WHERE (docs.fiscalYearId=" + fiscalYearId.ToString() + ") And (docs.issueDate >=" + StartDate.ToString() + ") AND (docs.issueDate <=" + EndDate.ToString()+ " ) )) ";
            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                result.prePageCreditorSum = 0;
                result.prePageDebtorSum = 0;
                db.Clear();
                return result;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            if (dr["SumOfdebtor"] == null)
                result.prePageDebtorSum = 0;
            else if (dr["SumOfdebtor"].ToString().Equals(""))
                result.prePageDebtorSum = 0;
            else
                result.prePageDebtorSum = Convert.ToDecimal(dr["SumOfdebtor"].ToString());

            if (dr["SumOfcreditor"] == null)
                result.prePageCreditorSum = 0;
            else if (dr["SumOfcreditor"].ToString().Equals(""))
                result.prePageCreditorSum = 0;
            else
                result.prePageCreditorSum = Convert.ToDecimal(dr["SumOfcreditor"].ToString());
            db.Clear();
            return result;
        }

        /// <summary>
        /// Returns the highest dailyPageNo among docRows of the org whose document belongs to the
        /// fiscal year. The condition is applied through SetCondition alongside SelectSql, and
        /// GetInt reads the aliased column "result".
        /// </summary>
        public int getMaxDailysPageNo(long orgId, long fiscalYearId)
        {
            DBAccess db = commonFunction.getDB();
            try
            {
                string condition = ("(orgId=" + orgId.ToString() + ")AND(docId in (SELECT docId FROM docs WHERE fiscalYearId=" + fiscalYearId.ToString() + "))");
                string strQuery = "SELECT MAX(dailyPageNo)AS result FROM docRows";
                db.SelectSql = strQuery;
                db.SetCondition(condition);
                int c = db.GetInt("result");
                db.Clear();
                return c;
            }
            catch
            {
                db.Clear();
                return 0;
            }
        }
        /// <summary>
        /// Produces the page numbers 1 through the maximum page number, in order. A maximum of 4
        /// gives {1,2,3,4}, and a maximum of 0 gives an empty array.
        /// </summary>
        public long[] getDailyPageNos(long orgId, long fiscalYearId)
        {

            long[] pages = new long[getMaxDailysPageNo(orgId, fiscalYearId)];
            for (int i = 1; i <= pages.Length; i++)
            {
                pages[i - 1] = i;
            }
            return pages;
        }

        /// <summary>
        /// Counts the creditor rows, where isDebtor is 0, of one document on one daily page. It
        /// uses the DBAccess passed in by the caller and overwrites that object's table name and
        /// condition. These are not cleared afterwards, so they stay on the caller's object.
        /// </summary>
        public int getCreditorNo(long docId, long pageNo,DBAccess db)
        {
           
            db.RemoveOrderBy();
            db.SetTableName("docRows");
            string condtion = "(docId=" + docId.ToString() + ")AND(isDebtor=0)AND(dailyPageNo=" + pageNo.ToString() + ")";
            db.SetCondition(condtion);
            return db.GetCount();
        }


    }
}
#endregion
