/*
 * Builds ledger rows with a running balance for one account, or for a list of accounts that share
 * a level. The account's level picks the table that is read: docRows, docMiddles or docFormals.
 * Each method first sums debits and credits dated before the start date into an opening row. It
 * then reads the rows inside the date range in a fixed order and adds each amount to those sums,
 * so every row shows the balance after it. All methods share the db field: they create it on first
 * use and clear its condition and ordering before setting their own SQL. A null result means no
 * opening balance and no rows, or an account level that is not recognised.
 */
namespace AccountingEngin
{
    using common;
    using LoanCenter;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public partial class DocWorker
    {
        /// <summary>
        /// Returns an opening row plus one row per line in the range, each with its running
        /// balance. A false ContainEftetahyeh drops lines from documents of type
        /// DocType_CreateNewFiscalYear or DocType_MainFirstDoc. A false ContainEkhtetahyeh drops
        /// lines from DocType_CloseFiscalYearDoc or DocType_CloseFiscalYearTemporaryDoc documents.
        /// The same exclusions apply to the opening sum and to the range query, so both count the
        /// same kinds of document.
        /// </summary>
        public BookRowClass[] getBookRows(AccountClass acc, long startDate, long endDate, long fiscalYearId, bool ContainEftetahyeh, bool ContainEkhtetahyeh)
        {
            // Both dates are clamped into the fiscal year. For example, a requested start before
            // the year's first day becomes that first day, so the opening sum below covers an
            // empty range and no opening row is produced.
            long fiscalYearStartDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long num2 = FiscalYears.getFiscalYearEndDate(fiscalYearId);
            if (startDate < fiscalYearStartDate)
            {
                startDate = fiscalYearStartDate;
            }
            if (endDate > num2)
            {
                endDate = num2;
            }
            // db is created on first use and then reused across calls. Condition and ordering are
            // cleared so nothing left from an earlier query on this object is applied to the SQL
            // built here.
            if (this.db == null)
            {
                this.db = commonFunction.getDB();
            }
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            // str holds the table name that every later clause uses. str2 and str3 stay empty
            // unless a document-type exclusion is asked for, so they add nothing to the WHERE
            // clause when both flags are true.
            string str = "";
            string str2 = "";
            string str3 = "";
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                str = "docRows";
                if (!ContainEftetahyeh)
                {
                    // At the main level, rows are linked to documents directly through docid, so
                    // excluded documents are found by their own DocType.
                    str2 = " AND docRows.docid not in(select Docid from Docs where DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "' OR DocType=N'" + AccountingVariables.DocType_MainFirstDoc + "' )";
                }
                if (!ContainEkhtetahyeh)
                {
                    str3 = " AND docRows.docid not in(select Docid from Docs where DocType=N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "' OR DocType=N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "' )";
                }
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                str = "docMiddles";
                if (!ContainEftetahyeh)
                {
                    // A middle row has no docid column of its own. Excluded rows are found by
                    // joining Docs to docrows and comparing against docrowid.
                    str2 = " AND docMiddles.docrowid not in(select docrowid from Docs inner join docrows on docs.docid=docrows.docid where DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "' OR DocType=N'" + AccountingVariables.DocType_MainFirstDoc + "' )";
                }
                if (!ContainEkhtetahyeh)
                {
                    str3 = " AND docMiddles.docrowid not in(select docrowid from Docs inner join docrows on docs.docid=docrows.docid where DocType=N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "' OR DocType=N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "' )";
                }
            }
            else
            {
                // Any level other than main, middle or formal returns null before any query runs.
                if (!acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                {
                    return null;
                }
                str = "docFormals";
                if (!ContainEftetahyeh)
                {
                    // Formal rows point to a middle row, so the exclusion walks Docs to docrows to
                    // docmiddles and compares against docMiddleId.
                    str2 = " AND docFormals.docMiddleId not in(select docMiddleId from Docs inner join docrows on docs.docid=docrows.docid inner join docmiddles on docrows.docrowid=docmiddles.docrowid where DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "' OR DocType=N'" + AccountingVariables.DocType_MainFirstDoc + "' )";
                }
                if (!ContainEkhtetahyeh)
                {
                    str3 = " AND docFormals.docMiddleId not in(select docMiddleId from Docs inner join docrows on docs.docid=docrows.docid inner join docmiddles on docrows.docrowid=docmiddles.docrowid where DocType=N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "' OR DocType=N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "' )";
                }
            }
            // The opening sum covers only this fiscal year, from its first day up to but not
            // including startDate. It is also limited to this loan center's orgId and this
            // account.
            string selectSql = "SELECT Sum(" + str + ".debtor) AS debtorSum, Sum(" + str + ".creditor) AS creditorSum  FROM " + str + "  WHERE (" + str + ".issueDate<" + startDate.ToString() + ")  AND (" + str + ".issueDate>=" + fiscalYearStartDate.ToString() + ") AND (" + str + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str + ".accountId=" + acc.accountId.ToString() + ")" + str2 + str3;
            this.db.SelectSql = selectSql;
            decimal num3 = 0M;
            decimal num4 = 0M;
            decimal num5 = 0M;
            DataSet dataSet = this.db.GetDataSet();
            string idebtor = "";
            // A single aggregate row comes back. When no row matches, SUM yields DB null, and
            // DBNull's ToString gives an empty string, so the empty-string checks below leave the
            // totals at zero.
            if (!commonFunction.isDataSetEmpty(dataSet))
            {
                DataRow row = dataSet.Tables[0].Rows[0];
                if (row["debtorSum"] != null)
                {
                    if (!row["debtorSum"].ToString().Equals(""))
                    {
                        num3 = Convert.ToDecimal(row["debtorSum"].ToString());
                    }
                }
                if (row["creditorSum"] != null)
                {
                    if (!row["creditorSum"].ToString().Equals(""))
                    {
                        num4 = Convert.ToDecimal(row["creditorSum"].ToString());
                    }
                }
                // The balance is always the positive difference of the two sums. The marker string
                // records which side is larger. For example, debits 500 and credits 200 give 300
                // with the debit-side marker. When the sums are equal, the balance stays 0 and the
                // marker stays empty.
                if (num3 > num4)
                {
                    num5 = num3 - num4;
                    idebtor = "بد";
                }
                else if (num4 > num3)
                {
                    num5 = num4 - num3;
                    idebtor = "بس";
                }
            }
            List<BookRowClass> list = new List<BookRowClass>();
            // The opening row is added only when the balance is non-zero. Its debit and credit
            // fields hold the cumulative sums, not the amounts of a single line. Its ids and date
            // are 0.
            if (num5 > 0M)
            {
                BookRowClass item = new BookRowClass(0L, 0L, 0L, "مانده از قبل", num3, num4, num5, idebtor);
                list.Add(item);
            }
            // When DisplayJozTitleAndAmount is 1, each line takes its title from the docDetails
            // row linked through relationId if that title is non-empty, and otherwise from the
            // document title. The left join keeps lines that have no detail row.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
                }
                else
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId left join docDetails on docRows.docRowId=docDetails.relationId   ";
                }
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                }
                else
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId left join docDetails on docMiddles.docmiddleid=docDetails.relationId ";
                }
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                }
                else
                {
                    selectSql = "SELECT docs.docId, docs.docNo,  docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId left join docDetails on docFormals.docFormalId=docDetails.relationId ";
                }
            }
            // The range is inclusive on both ends. Ordering by issue date, then document number,
            // then rowOrder fixes the order in which the running balance is built. Changing the
            // order changes every balance shown after the first reordered line.
            selectSql = selectSql + " WHERE (" + str + ".issueDate>=" + startDate.ToString() + ")  AND (" + str + ".issueDate<=" + endDate.ToString() + ") AND (" + str + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str + ".accountId=" + acc.accountId.ToString() + ")" + str2 + str3 + " ORDER BY " + str + ".issueDate, docs.docNo, " + str + ".rowOrder ";
            this.db.SelectSql = selectSql;
            dataSet = this.db.GetDataSet();
            // When the range has no lines, the opening row alone is returned if it exists;
            // otherwise the result is null.
            if (commonFunction.isDataSetEmpty(dataSet))
            {
                if (list.Count == 0)
                {
                    return null;
                }
                return list.ToArray();
            }
            // A null or empty debtor or creditor cell counts as 0, so a line carrying only one
            // side still updates the balance correctly.
            foreach (DataRow row2 in dataSet.Tables[0].Rows)
            {
                decimal num6 = 0M;
                decimal num7 = 0M;
                if (row2["debtor"] != null)
                {
                    if (!row2["debtor"].ToString().Equals(""))
                    {
                        num6 = Convert.ToDecimal(row2["debtor"].ToString());
                    }
                }
                if (row2["creditor"] != null)
                {
                    if (!row2["creditor"].ToString().Equals(""))
                    {
                        num7 = Convert.ToDecimal(row2["creditor"].ToString());
                    }
                }
                // num3 and num4 continue from the opening sums, so the first line's balance
                // already includes everything before startDate. For example, opening debits 500
                // and credits 200 followed by a 400 credit line give totals 500 and 600, which is
                // a balance of 100 with the credit-side marker.
                num3 += num6;
                num4 += num7;
                if (num3 > num4)
                {
                    num5 = num3 - num4;
                    idebtor = "بد";
                }
                else if (num4 > num3)
                {
                    num5 = num4 - num3;
                    idebtor = "بس";
                }
                else
                {
                    // With equal totals the difference is 0, and the marker keeps whatever value
                    // the previous line or the opening sum set.
                    num5 = num3 - num4;
                }
                // dailyRowIndex and issueDate are parsed from the row's text. Any line whose cell
                // cannot be read as a whole number throws here, and the rows gathered so far are
                // lost.
                BookRowClass item = new BookRowClass(Convert.ToInt64(row2["docId"].ToString()), Convert.ToInt64(row2["dailyRowIndex"].ToString()), Convert.ToInt64(row2["issueDate"].ToString()), row2["docTitle"].ToString(), num6, num7, num5, idebtor);
                list.Add(item);
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Works like the overload above but has no document-type exclusions, so documents of every
        /// type are counted. Its range query groups lines, giving one ledger row per document,
        /// title, issue date and dailyRowIndex, with debits and credits summed inside each group.
        /// </summary>
        public BookRowClass[] getBookRows(AccountClass acc, long startDate, long endDate, long fiscalYearId)
        {
            long fiscalYearStartDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long num2 = FiscalYears.getFiscalYearEndDate(fiscalYearId);
            if (startDate < fiscalYearStartDate)
            {
                startDate = fiscalYearStartDate;
            }
            if (endDate > num2)
            {
                endDate = num2;
            }
            if (this.db == null)
            {
                this.db = commonFunction.getDB();
            }
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            string str = "";
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                str = "docRows";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                str = "docMiddles";
            }
            else
            {
                if (!acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                {
                    return null;
                }
                str = "docFormals";
            }
            // The opening sum has the same fiscal-year, orgId and account limits as in the
            // overload above, but with no exclusion clauses.
            string selectSql = "SELECT Sum(" + str + ".debtor) AS debtorSum, Sum(" + str + ".creditor) AS creditorSum  FROM " + str + "  WHERE (" + str + ".issueDate<" + startDate.ToString() + ")  AND (" + str + ".issueDate>=" + fiscalYearStartDate.ToString() + ") AND (" + str + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str + ".accountId=" + acc.accountId.ToString() + ")";
            this.db.SelectSql = selectSql;
            decimal num3 = 0M;
            decimal num4 = 0M;
            decimal num5 = 0M;
            DataSet dataSet = this.db.GetDataSet();
            string idebtor = "";
            if (!commonFunction.isDataSetEmpty(dataSet))
            {
                DataRow row = dataSet.Tables[0].Rows[0];
                if (row["debtorSum"] != null)
                {
                    if (!row["debtorSum"].ToString().Equals(""))
                    {
                        num3 = Convert.ToDecimal(row["debtorSum"].ToString());
                    }
                }
                if (row["creditorSum"] != null)
                {
                    if (!row["creditorSum"].ToString().Equals(""))
                    {
                        num4 = Convert.ToDecimal(row["creditorSum"].ToString());
                    }
                }
                if (num3 > num4)
                {
                    num5 = num3 - num4;
                    idebtor = "بد";
                }
                else if (num4 > num3)
                {
                    num5 = num4 - num3;
                    idebtor = "بس";
                }
            }
            List<BookRowClass> list = new List<BookRowClass>();
            if (num5 > 0M)
            {
                BookRowClass item = new BookRowClass(0L, 0L, 0L, "مانده از قبل", num3, num4, num5, idebtor);
                list.Add(item);
            }
            // str3 carries extra GROUP BY columns. It is filled only when detail columns appear in
            // the select list, because every non-aggregated selected column must then also be
            // grouped.
            string str3 = "";
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docs.issueDate,sum(docrows.debtor) debtor , sum(docrows.creditor) creditor ,docRows.dailyRowIndex  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
                }
                else
                {
                    // When a detail row exists and isDebtor is 1, the detail amount replaces the
                    // summed debit. When isDebtor is 0, it replaces the summed credit. With no
                    // detail row, isDebtor is null, so neither case matches and both sides fall
                    // back to the sums.
                    selectSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docs.issueDate,debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docRows.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docRows.creditor) end  ,docRows.dailyRowIndex  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId left join docDetails on docRows.docRowId=docDetails.relationId ";
                    str3 = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                }
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle,docs.issueDate, sum(docMiddles.debtor) debtor , sum(docMiddles.creditor) creditor ,docMiddles.dailyRowIndex   FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                }
                else
                {
                    selectSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docMiddles.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docMiddles.creditor) end  ,docMiddles.dailyRowIndex   FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId left join docDetails on docMiddles.docMiddleId=docDetails.relationId ";
                    str3 = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                }
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle,docs.issueDate, sum(docFormals.debtor) debtor , sum(docFormals.creditor) creditor ,docFormals.dailyRowIndex   FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                }
                else
                {
                    selectSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docFormals.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docFormals.creditor) end  ,docFormals.dailyRowIndex   FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId left join docDetails on docFormals.docFormalId=docDetails.relationId ";
                    str3 = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                }
            }
            // The rows are filtered on the level table's issueDate but grouped and ordered by
            // docs.issueDate and document number. Lines that fall in one group are therefore
            // merged before the running balance is applied.
            selectSql = selectSql + " WHERE (" + str + ".issueDate>=" + startDate.ToString() + ")  AND (" + str + ".issueDate<=" + endDate.ToString() + ") AND (" + str + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str + ".accountId=" + acc.accountId.ToString() + ") group by docs.docId, docs.docNo, docs.title , docs.issueDate," + str + ".dailyRowIndex " + str3 + " ORDER BY docs.issueDate, docs.docNo";
            this.db.SelectSql = selectSql;
            dataSet = this.db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dataSet))
            {
                if (list.Count == 0)
                {
                    return null;
                }
                return list.ToArray();
            }
            foreach (DataRow row2 in dataSet.Tables[0].Rows)
            {
                decimal num6 = 0M;
                decimal num7 = 0M;
                if (row2["debtor"] != null)
                {
                    if (!row2["debtor"].ToString().Equals(""))
                    {
                        num6 = Convert.ToDecimal(row2["debtor"].ToString());
                    }
                }
                if (row2["creditor"] != null)
                {
                    if (!row2["creditor"].ToString().Equals(""))
                    {
                        num7 = Convert.ToDecimal(row2["creditor"].ToString());
                    }
                }
                // The running balance accumulates per grouped row, using the same rules as the
                // single-account overload.
                num3 += num6;
                num4 += num7;
                if (num3 > num4)
                {
                    num5 = num3 - num4;
                    idebtor = "بد";
                }
                else if (num4 > num3)
                {
                    num5 = num4 - num3;
                    idebtor = "بس";
                }
                else
                {
                    num5 = num3 - num4;
                }
                // Each grouped row yields one BookRowClass, built from the same columns as in the
                // other overloads.
                BookRowClass item = new BookRowClass(Convert.ToInt64(row2["docId"].ToString()), Convert.ToInt64(row2["dailyRowIndex"].ToString()), Convert.ToInt64(row2["issueDate"].ToString()), row2["docTitle"].ToString(), num6, num7, num5, idebtor);
                list.Add(item);
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Builds one combined ledger for several accounts. The level of acc[0] decides the table
        /// for all of them, so every account in the array is read from that table whatever its own
        /// level. An empty array makes acc[0] throw an IndexOutOfRangeException after the id list
        /// is built.
        /// </summary>
        public BookRowClass[] getBookRows(AccountClass[] acc, long startDate, long endDate, long fiscalYearId)
        {
            string str = "";
            // Account ids are joined with commas for the SQL IN lists. For example, ids 10 and 12
            // give "10,12" once the trailing comma is cut below.
            foreach (AccountClass class2 in acc)
            {
                str = str + class2.accountId.ToString() + ",";
            }
            if (str != "")
            {
                str = str.Substring(0, str.Length - 1);
            }
            long fiscalYearStartDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long num2 = FiscalYears.getFiscalYearEndDate(fiscalYearId);
            if (startDate < fiscalYearStartDate)
            {
                startDate = fiscalYearStartDate;
            }
            if (endDate > num2)
            {
                endDate = num2;
            }
            if (this.db == null)
            {
                this.db = commonFunction.getDB();
            }
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            string str2 = "";
            // Only the first account's level is checked, against the same three levels as in the
            // single-account overloads.
            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                str2 = "docRows";
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                str2 = "docMiddles";
            }
            else
            {
                if (!acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                {
                    return null;
                }
                str2 = "docFormals";
            }
            // The opening balance is one figure summed over all listed accounts, limited to this
            // fiscal year before startDate and to this orgId.
            string selectSql = "SELECT Sum(" + str2 + ".debtor) AS debtorSum, Sum(" + str2 + ".creditor) AS creditorSum  FROM " + str2 + "  WHERE (" + str2 + ".issueDate<" + startDate.ToString() + ")  AND (" + str2 + ".issueDate>=" + fiscalYearStartDate.ToString() + ") AND (" + str2 + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str2 + ".accountId in (" + str + "))";
            this.db.SelectSql = selectSql;
            decimal num3 = 0M;
            decimal num4 = 0M;
            decimal num5 = 0M;
            DataSet dataSet = this.db.GetDataSet();
            string idebtor = "";
            if (!commonFunction.isDataSetEmpty(dataSet))
            {
                DataRow row = dataSet.Tables[0].Rows[0];
                if (row["debtorSum"] != null)
                {
                    if (!row["debtorSum"].ToString().Equals(""))
                    {
                        num3 = Convert.ToDecimal(row["debtorSum"].ToString());
                    }
                }
                if (row["creditorSum"] != null)
                {
                    if (!row["creditorSum"].ToString().Equals(""))
                    {
                        num4 = Convert.ToDecimal(row["creditorSum"].ToString());
                    }
                }
                if (num3 > num4)
                {
                    num5 = num3 - num4;
                    idebtor = "بد";
                }
                else if (num4 > num3)
                {
                    num5 = num4 - num3;
                    idebtor = "بس";
                }
            }
            List<BookRowClass> list = new List<BookRowClass>();
            if (num5 > 0M)
            {
                BookRowClass item = new BookRowClass(0L, 0L, 0L, "مانده از قبل", num3, num4, num5, idebtor);
                list.Add(item);
            }
            string str4 = "";
            if (acc[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
                }
                else
                {
                    // With DisplayJozTitleAndAmount set to 1, each line's amount is replaced per
                    // line, without grouping. The detail amount takes the debit or credit side
                    // according to isDebtor, and the line's own amount is used otherwise.
                    selectSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docs.issueDate,debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docRows.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docRows.creditor end  ,docRows.dailyRowIndex  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId left join docDetails on docRows.docRowId=docDetails.relationId ";
                }
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                }
                else
                {
                    selectSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docMiddles.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docMiddles.creditor end  ,docMiddles.dailyRowIndex   FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId left join docDetails on docMiddles.docMiddleId=docDetails.relationId ";
                }
            }
            else if (acc[0].accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                {
                    selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                }
                else
                {
                    selectSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else docFormals.debtor end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else docFormals.creditor end  ,docFormals.dailyRowIndex   FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId left join docDetails on docFormals.docFormalId=docDetails.relationId ";
                }
            }
            // Lines of all listed accounts are merged into one sequence ordered by date, document
            // number and rowOrder. The running balance therefore mixes the accounts together in
            // that order.
            selectSql = selectSql + " WHERE (" + str2 + ".issueDate>=" + startDate.ToString() + ")  AND (" + str2 + ".issueDate<=" + endDate.ToString() + ") AND (" + str2 + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str2 + ".accountId in(" + str + ")) ORDER BY " + str2 + ".issueDate, docs.docNo, " + str2 + ".rowOrder ";
            this.db.SelectSql = selectSql;
            dataSet = this.db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dataSet))
            {
                if (list.Count == 0)
                {
                    return null;
                }
                return list.ToArray();
            }
            // The loop accumulates the balance across lines of the different accounts, exactly as
            // the single-account overloads do.
            foreach (DataRow row2 in dataSet.Tables[0].Rows)
            {
                decimal num6 = 0M;
                decimal num7 = 0M;
                if (row2["debtor"] != null)
                {
                    if (!row2["debtor"].ToString().Equals(""))
                    {
                        num6 = Convert.ToDecimal(row2["debtor"].ToString());
                    }
                }
                if (row2["creditor"] != null)
                {
                    if (!row2["creditor"].ToString().Equals(""))
                    {
                        num7 = Convert.ToDecimal(row2["creditor"].ToString());
                    }
                }
                num3 += num6;
                num4 += num7;
                if (num3 > num4)
                {
                    num5 = num3 - num4;
                    idebtor = "بد";
                }
                else if (num4 > num3)
                {
                    num5 = num4 - num3;
                    idebtor = "بس";
                }
                else
                {
                    num5 = num3 - num4;
                }
                BookRowClass item = new BookRowClass(Convert.ToInt64(row2["docId"].ToString()), Convert.ToInt64(row2["dailyRowIndex"].ToString()), Convert.ToInt64(row2["issueDate"].ToString()), row2["docTitle"].ToString(), num6, num7, num5, idebtor);
                list.Add(item);
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Unlike the getBookRows overloads, this method takes no fiscal year and does not clamp
        /// the dates. The opening sum covers every earlier date, and the balance therefore carries
        /// across years. Documents of type DocType_CreateNewFiscalYear are left out of both
        /// queries. The detail-title option is not used here.
        /// </summary>
        public BookRowClass[] getFullBookRows(AccountClass acc, long startDate, long endDate)
        {
            if (this.db == null)
            {
                this.db = commonFunction.getDB();
            }
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            string str = "";
            string str2 = "";
            // str2 is a required condition here, not an optional suffix. It is wrapped in AND (
            // ... ) in both queries. Each level reaches the excluded document type through its
            // chain of parent rows.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                str2 = "docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')";
                str = "docRows";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                str2 = "docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "'))";
                str = "docMiddles";
            }
            else
            {
                if (!acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                {
                    return null;
                }
                str2 = "docFormals.docMiddleId IN (SELECT docMiddles.docMiddleID FROM docMiddles WHERE docMiddles.docRowId IN (SELECT docRows.docRowId FROM docRows WHERE docRows.docId NOT IN (SELECT docs.docId FROM docs WHERE docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')))";
                str = "docFormals";
            }
            // The only lower bound is the exclusion condition, so the opening balance covers all
            // history before startDate for this orgId and account.
            string selectSql = "SELECT Sum(" + str + ".debtor) AS debtorSum, Sum(" + str + ".creditor) AS creditorSum  FROM " + str + "  WHERE (" + str + ".issueDate<" + startDate.ToString() + ")  AND (" + str + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str + ".accountId=" + acc.accountId.ToString() + ") AND (" + str2 + ")";
            this.db.SelectSql = selectSql;
            decimal num2 = 0M;
            decimal num3 = 0M;
            decimal num4 = 0M;
            DataSet dataSet = this.db.GetDataSet();
            string idebtor = "";
            if (!commonFunction.isDataSetEmpty(dataSet))
            {
                DataRow row = dataSet.Tables[0].Rows[0];
                if (row["debtorSum"] != null)
                {
                    if (!row["debtorSum"].ToString().Equals(""))
                    {
                        num2 = Convert.ToDecimal(row["debtorSum"].ToString());
                    }
                }
                if (row["creditorSum"] != null)
                {
                    if (!row["creditorSum"].ToString().Equals(""))
                    {
                        num3 = Convert.ToDecimal(row["creditorSum"].ToString());
                    }
                }
                if (num2 > num3)
                {
                    num4 = num2 - num3;
                    idebtor = "بد";
                }
                else if (num3 > num2)
                {
                    num4 = num3 - num2;
                    idebtor = "بس";
                }
            }
            List<BookRowClass> list = new List<BookRowClass>();
            if (num4 > 0M)
            {
                BookRowClass item = new BookRowClass(0L, 0L, 0L, "مانده از قبل", num2, num3, num4, idebtor);
                list.Add(item);
            }
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                selectSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            }
            // The range query uses the same exclusion and the same ordering as the first overload,
            // so the running balance follows date, document number and rowOrder.
            selectSql = selectSql + " WHERE (" + str + ".issueDate>=" + startDate.ToString() + ")  AND (" + str + ".issueDate<=" + endDate.ToString() + ") AND (" + str + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + str + ".accountId=" + acc.accountId.ToString() + ") AND (" + str2 + ") ORDER BY " + str + ".issueDate, docs.docNo, " + str + ".rowOrder ";
            this.db.SelectSql = selectSql;
            dataSet = this.db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dataSet))
            {
                if (list.Count == 0)
                {
                    return null;
                }
                return list.ToArray();
            }
            foreach (DataRow row2 in dataSet.Tables[0].Rows)
            {
                decimal num5 = 0M;
                decimal num6 = 0M;
                if (row2["debtor"] != null)
                {
                    if (!row2["debtor"].ToString().Equals(""))
                    {
                        num5 = Convert.ToDecimal(row2["debtor"].ToString());
                    }
                }
                if (row2["creditor"] != null)
                {
                    if (!row2["creditor"].ToString().Equals(""))
                    {
                        num6 = Convert.ToDecimal(row2["creditor"].ToString());
                    }
                }
                num2 += num5;
                num3 += num6;
                if (num2 > num3)
                {
                    num4 = num2 - num3;
                    idebtor = "بد";
                }
                else if (num3 > num2)
                {
                    num4 = num3 - num2;
                    idebtor = "بس";
                }
                else
                {
                    // When totals are equal the balance is set to 0 explicitly, and the marker
                    // keeps its previous value.
                    num4 = 0M;
                }
                // Each line carries its own debit and credit amounts together with the cumulative
                // balance after it.
                BookRowClass item = new BookRowClass(Convert.ToInt64(row2["docId"].ToString()), Convert.ToInt64(row2["dailyRowIndex"].ToString()), Convert.ToInt64(row2["issueDate"].ToString()), row2["docTitle"].ToString(), num5, num6, num4, idebtor);
                list.Add(item);
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list.ToArray();
        }
    }
}
