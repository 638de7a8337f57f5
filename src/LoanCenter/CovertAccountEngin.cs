/*
 * Moves the amounts posted to a source account onto a target account in docRows, docMiddles and
 * docFormals, which the code treats as three linked levels. Each ConvertAccountClass item needs
 * LoadData called first so its ids, codes and titles are filled. The GetConvertedAccounts_ methods
 * only wrap two codes in a one-item list. Each StartConvert_ method builds T-SQL text, runs it
 * through the shared DBAccess once about 50 items or statements have built up, and flushes the
 * rest after the last item. A line that also holds other accounts is split: a new line takes the
 * moved part and the original is reduced.
 */
using common;
using System;
using System.Data;
using System.Collections.Generic;

namespace LoanCenter
{
    /// <summary>
    /// Keeps no state of its own. Every method works only on its arguments, and the StartConvert_
    /// methods change the database through the DBAccess they are given.
    /// </summary>
    public class CovertAccountEngin
    {
        /// <summary>
        /// Returns a list holding one item with the two codes. Its Id, Code and Title fields stay 0
        /// and empty until LoadData is called on it. The Middle and Formal variants build exactly
        /// the same item.
        /// </summary>
        public List<ConvertAccountClass> GetConvertedAccounts_General(long SCode, Int64 TCode)
        {
            List<ConvertAccountClass> ret = new List<ConvertAccountClass>();
            ret.Add(new ConvertAccountClass() { SourceCode = SCode, TargetCode = TCode });
            return ret;
        }
        public List<ConvertAccountClass> GetConvertedAccounts_Middle(long SCode, Int64 TCode)
        {
            List<ConvertAccountClass> ret = new List<ConvertAccountClass>();
            ret.Add(new ConvertAccountClass() { SourceCode = SCode, TargetCode = TCode });
            return ret;
        }
        public List<ConvertAccountClass> GetConvertedAccounts_Formal(long SCode, Int64 TCode)
        {
            List<ConvertAccountClass> ret = new List<ConvertAccountClass>();
            ret.Add(new ConvertAccountClass() { SourceCode = SCode, TargetCode = TCode });
            return ret;
        }


        public void StartConvert()
        {

        }


        /// <summary>
        /// Moves every docRows line from the source General account to the target one, with one
        /// UPDATE per item; the docMiddles and docFormals lines under those rows are not touched.
        /// </summary>
        public void StartConvert_General(common.DBAccess db, List<ConvertAccountClass> accounts)
        {
            // An empty list returns before the DBAccess is used at all.
            if (accounts.Count == 0)
                return;
            // Statements build up in sql and run together. In this method counter counts items,
            // not statements.
            string sql = "";
            int counter = 0;
            foreach (ConvertAccountClass c in accounts)
            {
                // Quotes in the title are doubled so it stays a single N'' Unicode literal.
                sql += " UPDATE docRows SET " +
                        "   accountId=" + c.TargetId_General.ToString() + " , accountCode=" + c.TargetCode_General.ToString() + " , title=N'" + c.TargetTitle_General.Replace("'", "''") + "' " +
                        " WHERE accountId=" + c.SourceId_General.ToString() + " ";
                counter++;
                // Runs the batch after every 50th item and after the last one. Example: 120 items
                // run three batches, after items 50, 100 and 120, so no statement is left unsent.
                if ((counter % 50 == 0) || (counter == accounts.Count))
                {
                    db.ExecuteSQL(sql);
                    sql = "";
                }
            }
        }

        /// <summary>
        /// Moves docMiddles lines from the source Middle account to the target one. When the
        /// General account also changes, it moves or splits the docRows lines above them so that
        /// each row's General account matches its moved middle lines.
        /// </summary>
        public void StartConvert_Middle(common.DBAccess db, List<ConvertAccountClass> accounts)
        {
            if (accounts.Count == 0)
                return;
            string sql = "";
            int counter = 0;
            int elementCounter = 0;

            // Clears conditions and ordering and sets docRows as the table, so GetProperValue
            // works on docRows.
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SetTableName("docRows");
            // Starting id for new docRows lines, taken from GetProperValue. It is raised by one
            // after each insert, so lines inserted in one call get consecutive ids.
            long docRowId = db.GetProperValue("docRowId");

            foreach (ConvertAccountClass c in accounts)
            {
                elementCounter++;
                // With the same General account on both sides no docRows line has to change, so a
                // single UPDATE retargets all docMiddles lines of the source Middle account.
                if (c.SourceId_General == c.TargetId_General)
                {  //اگر من سند همسان تشکیل دادم که فقط یکی از مراجع سند جاری مرا عوض می کنم
                    sql += " UPDATE docMiddles SET " +
                            "   accountId=" + c.TargetId_Middle.ToString() +
                            " , accountCode=" + c.TargetCode_Middle.ToString() +
                            " , title=N'" + c.TargetTitle_Middle.Replace("'", "''") + "' " +
                            " WHERE accountId=" + c.SourceId_Middle.ToString() + " ";
                    counter++;
                    // From here on counter counts statements, not items, and is reset to 0 at each
                    // flush.
                    if (counter >= 50)
                    {
                        counter = 0;
                        db.ExecuteSQL(sql);
                        sql = "";
                    }
                }
                else
                {
                    /* در ابتدا سند هایی که پایین دست مربوطه را دارند به عنوان به روز رسانی هر دو سطر گردش سند مورد بهره برداری قرارداده می شوند
                     * سپس سایر سند ها به صورت دوبل شده به روز رسانی به دست می آیند
                     */
                    db.SelectSql = "SELECT rMain.docId,rMain.docRowId, orgId, issueDate, rowOrder, isDebtor, dailyPageNo, dailyRowIndex, chequeId, fishNo \r\n" +
                                    "                                           , (select count(docMiddleId) from docMiddles where docMiddles.docRowId in (select rInner.docRowId from docRows rInner where rInner.docRowId=rMain.docRowId)) as cnt\r\n" +
                                    "                                           , (select sum(debtor) from docMiddles where (docMiddles.accountId = " + c.SourceId_Middle.ToString() + ")and(docMiddles.docRowId in (select rInner.docRowId from docRows rInner where rInner.docRowId=rMain.docRowId))) as debtor\r\n" +
                                    "                                           , (select sum(creditor) from docMiddles where (docMiddles.accountId = " + c.SourceId_Middle.ToString() + ")and(docMiddles.docRowId in (select rInner.docRowId from docRows rInner where rInner.docRowId=rMain.docRowId))) as creditor\r\n" +
                                    "                                        from docRows rMain \r\n" +
                                    "                                        where  (rMain.accountId=" + c.SourceId_General.ToString() + ")and(rMain.docRowId in (select docMiddles.docRowId from docMiddles where (docMiddles.accountId = " + c.SourceId_Middle.ToString() + ")))";
                    // The query picks docRows lines on the source General account that have at
                    // least one docMiddles line on the source Middle account. cnt counts all
                    // docMiddles lines under each row, while debtor and creditor sum only its
                    // lines on the source Middle account.
                    DataTable dt = db.GetDataSet().Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        // A cnt of 1 means the row carries only the moved middle line, so both can
                        // be renamed in place. A larger cnt means the row also carries other lines
                        // and must be split.
                        int cnt = Convert.ToInt32(dr["cnt"].ToString());
                        string docRowId_Source = dr["docRowId"].ToString();

                        if (cnt == 1)//کدینگ سند فقط از یک سند ثبت شده از سطر مربوطه تشکیل شده است
                        {
                            // Both UPDATEs are limited to this docRowId, so other rows of the same
                            // accounts are handled by their own pass through the loop.
                            sql += " UPDATE docMiddles SET " +
                                        "   accountId=" + c.TargetId_Middle.ToString() +
                                        " , accountCode=" + c.TargetCode_Middle.ToString() +
                                        " , title=N'" + c.TargetTitle_Middle.Replace("'", "''") + "' " +
                                        " WHERE (accountId=" + c.SourceId_Middle.ToString() + ")AND(docRowId=" +
                                        docRowId_Source + ") ";
                            sql += " UPDATE docRows SET " +
                                        "   accountId=" + c.TargetId_General.ToString() +
                                        " , accountCode=" + c.TargetCode_General.ToString() +
                                        " , title=N'" + c.TargetTitle_General.Replace("'", "''") + "' " +
                                        " WHERE (accountId=" + c.SourceId_General.ToString() +
                                        ")AND(docRowId=" + docRowId_Source + ") ";
                            // Two statements are added before the check, so a batch can reach 51
                            // statements before it runs.
                            counter += 2;
                            if (counter >= 50)
                            {
                                counter = 0;
                                db.ExecuteSQL(sql);
                                sql = "";
                            }
                        }
                        else//کدینگ سند از چند سند تشکیل شده است و باید سند مربوطه دوبل شود
                        {
                            // Example: a row with debtor 1000 whose middle lines are 300 on the
                            // source Middle and 700 elsewhere gives cnt=2 and debtor=300. A new
                            // row gets 300 on the target General, the 300 middle line moves to it,
                            // and the original row drops to 700.
                            long debtor = Convert.ToInt64(dr["debtor"].ToString());
                            long creditor = Convert.ToInt64(dr["creditor"].ToString());
                            // A DataRow holds DBNull rather than null for a NULL column, and
                            // DBNull prints as an empty string, so the empty-string test is what
                            // maps NULL to 0 here. Further down, a value of 0 or less is written
                            // back as NULL.
                            long dailyRowIndex = 0;
                            if (dr["dailyRowIndex"] != null)
                                if (!dr["dailyRowIndex"].ToString().Equals(""))
                                    dailyRowIndex = Convert.ToInt64(dr["dailyRowIndex"].ToString());
                            long dailyPageNo = 0;
                            if (dr["dailyPageNo"] != null)
                                if (!dr["dailyPageNo"].ToString().Equals(""))
                                    dailyPageNo = Convert.ToInt64(dr["dailyPageNo"].ToString());
                            long chequeId = 0;
                            if (dr["chequeId"] != null)
                                if (!dr["chequeId"].ToString().Equals(""))
                                    chequeId = Convert.ToInt64(dr["chequeId"].ToString());
                            string fishNo = "";
                            if (dr["chequeId"] != null)
                                fishNo = dr["fishNo"].ToString();

                            // The new row copies the document, organisation, date, row order, side
                            // and daily-book fields of the original row; only the account, code,
                            // title and amounts differ.
                            sql += "INSERT INTO [docRows]([docId],[docRowId],[orgId],[issueDate],[accountId],[accountCode],[title] " +
                                        " ,[debtor],[creditor],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[chequeId],[fishNo]) VALUES(";
                            sql += dr["docId"].ToString() + "," + docRowId.ToString() + "," + dr["orgId"].ToString() + ",N'" + dr["issueDate"].ToString().Replace("'", "''") + "'";
                            sql += "," + c.TargetId_General.ToString() + "," + c.TargetCode_General.ToString() + ",N'" + c.TargetTitle_General.Replace("'", "''") + "'," + debtor.ToString() + "," + creditor.ToString();
                            sql += "," + dr["rowOrder"].ToString() + "," + dr["isDebtor"].ToString();
                            if (dailyPageNo > 0)
                                sql += "," + dailyPageNo.ToString();
                            else
                                sql += ",NULL";
                            if (dailyRowIndex > 0)
                                sql += "," + dailyRowIndex.ToString();
                            else
                                sql += ",NULL";
                            if (chequeId > 0)
                                sql += "," + chequeId.ToString();
                            else
                                sql += ",NULL";
                            sql += ",N'" + fishNo.Replace("'", "''") + "'";
                            sql += ") ";

                            // The INSERT sits earlier in the same batch, so the docRowId these
                            // docMiddles lines are pointed at already exists when the UPDATE runs.
                            // The lines are matched by the source Middle account and the original
                            // row.
                            sql += " UPDATE docMiddles SET " +
                                        " docRowId=" + docRowId.ToString() +
                                        " , accountId=" + c.TargetId_Middle.ToString() +
                                        " , accountCode=" + c.TargetCode_Middle.ToString() +
                                        " , title=N'" + c.TargetTitle_Middle.Replace("'", "''") + "' " +
                                        " WHERE (accountId=" + c.SourceId_Middle.ToString() +
                                        ")AND(docRowId=" + docRowId_Source + ") ";
                            // Subtracting the moved sums leaves the original row with only the
                            // amount of the lines still under it, for example 1000 - 300 = 700.
                            sql += " UPDATE docRows SET " +
                                        "   debtor=(debtor-" + debtor.ToString() +
                                        ") , creditor=(creditor-" + creditor.ToString() +
                                        ") WHERE (accountId=" + c.SourceId_General.ToString() +
                                        ")AND(docRowId=" + docRowId_Source + ") ";
                            counter += 3;
                            if (counter >= 50)
                            {
                                counter = 0;
                                db.ExecuteSQL(sql);
                                sql = "";
                            }
                            // The next split in this call gets the next docRowId.
                            docRowId++;
                        }
                    }
                }
                // Leftover statements run only after the last item, so statements from earlier
                // items can wait here across several items until 50 have built up.
                if ((!sql.Equals("")) && (elementCounter == accounts.Count))
                {
                    db.ExecuteSQL(sql);
                    sql = "";
                }
            }
        }

        /// <summary>
        /// Moves docFormals lines from the source Formal account to the target one. It chooses
        /// among three paths by which higher levels also change: none, only Middle, or both Middle
        /// and General.
        /// </summary>
        public void StartConvert_Formal(common.DBAccess db, List<ConvertAccountClass> accounts)
        {
            if (accounts.Count == 0)
                return;
            string sql = "";
            int counter = 0;
            int elementCounter = 0;

            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SetTableName("docRows");
            // Starting ids for new docRows and docMiddles lines. Each comes from GetProperValue
            // after DBAccess is pointed at that table, and each is raised by one per line it is
            // used for.
            long docRowId = db.GetProperValue("docRowId");
            db.SetTableName("docMiddles");
            long docMiddleId = db.GetProperValue("docMiddleId");

            foreach (ConvertAccountClass c in accounts)
            {
                elementCounter++;
                // With the same Middle account on both sides, one UPDATE retargets all docFormals
                // lines of the source Formal account and nothing above them changes.
                if (c.SourceId_Middle == c.TargetId_Middle)
                {  //اگر من سند همسان تشکیل دادم که فقط یکی از مراجع سند جاری مرا عوض می کنم
                    sql += " UPDATE docFormals SET " +
                            "   accountId=" + c.TargetId_Formal.ToString() +
                            " , accountCode=" + c.TargetCode_Formal.ToString() +
                            " , title=N'" + c.TargetTitle_Formal.Replace("'", "''") + "' " +
                            " WHERE accountId=" + c.SourceId_Formal.ToString() + " ";
                    counter++;
                    if (counter >= 50)
                    {
                        counter = 0;
                        db.ExecuteSQL(sql);
                        sql = "";
                    }
                }
                else
                {
                    // Only Middle changes here. This follows the same steps as StartConvert_Middle
                    // one level lower, with docMiddles as the parents and docFormals as the
                    // children. New docMiddles lines stay under the original docRowId.
                    if (c.SourceId_General == c.TargetId_General)
                    {  //اگر من سند همسان تشکیل دادم که فقط روی ریز مربوطه سند جابجایی یا خلاصه نویسی اتفاق افتاده
                        // Selects docMiddles lines on the source Middle account that have at least
                        // one docFormals line on the source Formal account. cnt counts all formal
                        // lines under each middle line, while debtor and creditor sum only the
                        // source-Formal ones.
                        db.SelectSql = "SELECT rMain.docRowId,rMain.docMiddleId, orgId, issueDate, rowOrder, isDebtor, dailyPageNo, dailyRowIndex, chequeId, fishNo \r\n" +
                                        "                                           , (select count(docFormalId) from docFormals where docFormals.docMiddleId in (select rInner.docMiddleId from docMiddles rInner where rInner.docMiddleId=rMain.docMiddleId)) as cnt\r\n" +
                                        "                                           , (select sum(debtor) from docFormals where (docFormals.accountId = " + c.SourceId_Formal.ToString() + ")and(docFormals.docMiddleId in (select rInner.docMiddleId from docMiddles rInner where rInner.docMiddleId=rMain.docMiddleId))) as debtor\r\n" +
                                        "                                           , (select sum(creditor) from docFormals where (docFormals.accountId = " + c.SourceId_Formal.ToString() + ")and(docFormals.docMiddleId in (select rInner.docMiddleId from docMiddles rInner where rInner.docMiddleId=rMain.docMiddleId))) as creditor\r\n" +
                                        "                                        from docMiddles rMain \r\n" +
                                        "                                        where  (rMain.accountId=" + c.SourceId_Middle.ToString() + ")and(rMain.docMiddleId in (select docFormals.docMiddleId from docFormals where (docFormals.accountId = " + c.SourceId_Formal.ToString() + ")))";
                        DataTable dt = db.GetDataSet().Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            int cnt = Convert.ToInt32(dr["cnt"].ToString());
                            string docMiddleId_Source = dr["docMiddleId"].ToString();

                            // cnt == 1 means the middle line holds only the moved formal line, so
                            // both are renamed in place, limited to this docMiddleId.
                            if (cnt == 1)//کدینگ سند فقط از یک سند ثبت شده از سطر مربوطه تشکیل شده است
                            {
                                sql += " UPDATE docFormals SET " +
                                            "   accountId=" + c.TargetId_Formal.ToString() +
                                            " , accountCode=" + c.TargetCode_Formal.ToString() +
                                            " , title=N'" + c.TargetTitle_Formal.Replace("'", "''") + "' " +
                                            " WHERE (accountId=" + c.SourceId_Formal.ToString() + ")AND(docMiddleId=" + docMiddleId_Source + ") ";

                                sql += " UPDATE docMiddles SET " +
                                            "   accountId=" + c.TargetId_Middle.ToString() +
                                            " , accountCode=" + c.TargetCode_Middle.ToString() +
                                            " , title=N'" + c.TargetTitle_Middle.Replace("'", "''") + "' " +
                                            " WHERE (accountId=" + c.SourceId_Middle.ToString() + ")AND(docMiddleId=" +
                                            docMiddleId_Source + ") ";

                                counter += 2;
                                if (counter >= 50)
                                {
                                    counter = 0;
                                    db.ExecuteSQL(sql);
                                    sql = "";
                                }
                            }
                            else//کدینگ سند از چند سند تشکیل شده است و باید سند مربوطه دوبل شود
                            {
                                // Example: a middle line of 500 holding formal lines of 200 on the
                                // source account and 300 elsewhere gives cnt=2 and debtor=200. A
                                // new middle line of 200 on the target Middle takes the 200 formal
                                // line, and the original middle line falls to 300.
                                long debtor = Convert.ToInt64(dr["debtor"].ToString());
                                long creditor = Convert.ToInt64(dr["creditor"].ToString());
                                long dailyRowIndex = 0;
                                if (dr["dailyRowIndex"] != null)
                                    if (!dr["dailyRowIndex"].ToString().Equals(""))
                                        dailyRowIndex = Convert.ToInt64(dr["dailyRowIndex"].ToString());
                                long dailyPageNo = 0;
                                if (dr["dailyPageNo"] != null)
                                    if (!dr["dailyPageNo"].ToString().Equals(""))
                                        dailyPageNo = Convert.ToInt64(dr["dailyPageNo"].ToString());
                                long chequeId = 0;
                                if (dr["chequeId"] != null)
                                    if (!dr["chequeId"].ToString().Equals(""))
                                        chequeId = Convert.ToInt64(dr["chequeId"].ToString());
                                string fishNo = "";
                                if (dr["chequeId"] != null)
                                    fishNo = dr["fishNo"].ToString();


                                // The new docMiddles line takes its docMiddleId from the running
                                // counter and keeps the original docRowId, because the General
                                // account does not change on this path.
                                sql += "INSERT INTO [docMiddles]([docMiddleId],[docRowId],[orgId],[issueDate],[accountId],[accountCode],[title] " +
                                            " ,[debtor],[creditor],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[chequeId],[fishNo]) VALUES(";
                                sql += docMiddleId.ToString() + "," + dr["docRowId"].ToString() + "," + dr["orgId"].ToString() + ",N'" + dr["issueDate"].ToString().Replace("'", "''") + "'";
                                sql += "," + c.TargetId_Middle.ToString() + "," + c.TargetCode_Middle.ToString() + ",N'" + c.TargetTitle_Middle.Replace("'", "''") + "'," + debtor.ToString() + "," + creditor.ToString();
                                sql += "," + dr["rowOrder"].ToString() + "," + dr["isDebtor"].ToString();
                                if (dailyPageNo > 0)
                                    sql += "," + dailyPageNo.ToString();
                                else
                                    sql += ",NULL";
                                if (dailyRowIndex > 0)
                                    sql += "," + dailyRowIndex.ToString();
                                else
                                    sql += ",NULL";
                                if (chequeId > 0)
                                    sql += "," + chequeId.ToString();
                                else
                                    sql += ",NULL";
                                sql += ",N'" + fishNo.Replace("'", "''") + "'";
                                sql += ") ";

                                // Points the moved formal lines at the new docMiddleId and renames
                                // them to the target Formal account in one statement.
                                sql += " UPDATE docFormals SET " +
                                            " docMiddleId=" + docMiddleId.ToString() +
                                            " , accountId=" + c.TargetId_Formal.ToString() +
                                            " , accountCode=" + c.TargetCode_Formal.ToString() +
                                            " , title=N'" + c.TargetTitle_Formal.Replace("'", "''") + "' " +
                                            " WHERE (accountId=" + c.SourceId_Formal.ToString() +
                                            ")AND(docMiddleId=" + docMiddleId_Source + ") ";

                                sql += " UPDATE docMiddles SET " +
                                            "   debtor=(debtor-" + debtor.ToString() +
                                            ") , creditor=(creditor-" + creditor.ToString() +
                                            ") WHERE (accountId=" + c.SourceId_Middle.ToString() +
                                            ")AND(docMiddleId=" + docMiddleId_Source + ") ";
                                counter += 3;
                                if (counter >= 50)
                                {
                                    counter = 0;
                                    db.ExecuteSQL(sql);
                                    sql = "";
                                }
                                // The next split in this call gets the next docMiddleId.
                                docMiddleId++;
                            }
                        }
                    }
                    else
                    {
                        /* در ابتدا سند هایی که پایین دست مربوطه را دارند به عنوان به روز رسانی هر سه سطر گردش سند مورد بهره برداری قرارداده می شوند
                         * سپس سایر سند ها به صورت دوبل شده به روز رسانی به دست می آیند
                         */
                        db.RemoveCondition();
                        // Both General and Middle change here. The join returns each docFormals
                        // line on the source Formal account together with its docMiddles and
                        // docRows parents, filtered to the source Middle and General accounts,
                        // with the parents' amounts and daily-book fields.
                        db.RemoveOrderBy();
                        db.SelectSql = "SELECT        docRows.docId, docRows.docRowId, docMiddles.docMiddleId, docFormals.docFormalId, docRows.orgId, docRows.isDebtor, docRows.issueDate, docRows.debtor AS r_debtor, docRows.creditor AS r_creditor, " +
                        " docRows.rowOrder AS r_RowOrder, docRows.dailyPageNo AS r_dailyPageNo, docRows.dailyRowIndex AS r_dailyRowIndex, docRows.chequeId AS r_chequeId, docRows.fishNo AS r_fishNo, docMiddles.debtor AS m_debtor, " +
                        " docMiddles.creditor AS m_creditor, docMiddles.dailyPageNo AS m_dailyPageNo, docMiddles.dailyRowIndex AS m_dailyRowIndex, docMiddles.chequeId AS m_chequeId, docMiddles.fishNo AS m_fishNo, " +
                        " docMiddles.rowOrder AS m_RowOrder, docFormals.debtor AS f_debtor, docFormals.creditor AS f_creditor" +
                        " FROM            docRows INNER JOIN" +
                        "                          docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN" +
                        "                          docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId" +
                        " WHERE        (docRows.accountId = " + c.SourceId_General.ToString() + ") AND (docMiddles.accountId = " + c.SourceId_Middle.ToString() + ") AND (docFormals.accountId = " + c.SourceId_Formal.ToString() + ")";
                        DataTable dt = db.GetDataSet().Tables[0];
                        foreach (DataRow dr in dt.Rows)
                        {
                            // There is one result row per formal line. A parent with several
                            // matching formal lines appears several times, each time with the
                            // amounts it had when the query ran.
                            Int64 docRowId_Source = Convert.ToInt64(dr["docRowId"].ToString());
                            Int64 docMiddleId_Source = Convert.ToInt64(dr["docMiddleId"].ToString());
                            Int64 docFormalId_Source = Convert.ToInt64(dr["docFormalId"].ToString());
                            // Prefixes name the level: d_ and r_ come from the docRows line, m_
                            // from the docMiddles line and f_ from the docFormals line.
                            Int64 d_debtor = Convert.ToInt64(dr["r_debtor"].ToString());
                            Int64 m_debtor = Convert.ToInt64(dr["m_debtor"].ToString());
                            Int64 f_debtor = Convert.ToInt64(dr["f_debtor"].ToString());
                            Int64 d_creditor = Convert.ToInt64(dr["r_creditor"].ToString());
                            Int64 m_creditor = Convert.ToInt64(dr["m_creditor"].ToString());
                            Int64 f_creditor = Convert.ToInt64(dr["f_creditor"].ToString());
                            // NULL daily-book fields of both parents are read as 0, as in
                            // StartConvert_Middle, and written back as NULL.
                            long r_dailyRowIndex = 0;
                            if (dr["r_dailyRowIndex"] != null)
                                if (!dr["r_dailyRowIndex"].ToString().Equals(""))
                                    r_dailyRowIndex = Convert.ToInt64(dr["r_dailyRowIndex"].ToString());
                            long r_dailyPageNo = 0;
                            if (dr["r_dailyPageNo"] != null)
                                if (!dr["r_dailyPageNo"].ToString().Equals(""))
                                    r_dailyPageNo = Convert.ToInt64(dr["r_dailyPageNo"].ToString());
                            long r_chequeId = 0;
                            if (dr["r_chequeId"] != null)
                                if (!dr["r_chequeId"].ToString().Equals(""))
                                    r_chequeId = Convert.ToInt64(dr["r_chequeId"].ToString());
                            string r_fishNo = "";
                            if (dr["r_chequeId"] != null)
                                r_fishNo = dr["r_fishNo"].ToString();

                            long m_dailyRowIndex = 0;
                            if (dr["m_dailyRowIndex"] != null)
                                if (!dr["m_dailyRowIndex"].ToString().Equals(""))
                                    m_dailyRowIndex = Convert.ToInt64(dr["m_dailyRowIndex"].ToString());
                            long m_dailyPageNo = 0;
                            if (dr["m_dailyPageNo"] != null)
                                if (!dr["m_dailyPageNo"].ToString().Equals(""))
                                    m_dailyPageNo = Convert.ToInt64(dr["m_dailyPageNo"].ToString());
                            long m_chequeId = 0;
                            if (dr["m_chequeId"] != null)
                                if (!dr["m_chequeId"].ToString().Equals(""))
                                    m_chequeId = Convert.ToInt64(dr["m_chequeId"].ToString());
                            string m_fishNo = "";
                            if (dr["m_chequeId"] != null)
                                m_fishNo = dr["m_fishNo"].ToString();

                            // The action comes from comparing the three amounts, and a pair counts
                            // as equal only if both debtor and creditor match. Example: row 1000,
                            // middle 1000, formal 1000 gives action 1. Row 1000, middle 1000,
                            // formal 400 gives 2. Row 1000, middle 400, formal 400 gives 3. Row
                            // 1000, middle 600, formal 400 gives 4.
                            int action = 0;
                            if ((d_debtor == m_debtor) && (d_debtor == f_debtor) && (d_creditor == m_creditor) && (d_creditor == f_creditor))
                                action = 1; // سند فقط یک ریز دارد و بنابراین فقط باید عناوین سند ها دستکاری شود
                            else if ((d_debtor == m_debtor) && (d_creditor == m_creditor))
                                action = 2; // سند یک ریز، بیشتراز یک سطر دارد یا بالعکس و سند ریز و سطر باید ثابت بمانند
                            else if ((m_debtor == f_debtor) && (m_creditor == f_creditor))
                                action = 3; // سند یک ریز دارد و بیشتراز یک سطر که سند به روز رسانی سطر بامشکل مواجه می گردد
                            else
                                action = 4; // سند هم ریز واضافه سطر ندارد مستلزم جداسازی است

                            // Action 1: each level holds only this amount, so all three lines are
                            // renamed in place by their own ids.
                            if (action == 1)
                            {
                                sql += " UPDATE docFormals SET   accountId=" + c.TargetId_Formal.ToString()
                                        + " , accountCode=" + c.TargetCode_Formal.ToString()
                                        + " , title=N'" + c.TargetTitle_Formal.Replace("'", "''") + "' "
                                        + " WHERE (docFormalId=" + docFormalId_Source.ToString() + ") ";
                                sql += " UPDATE docMiddles SET   accountId=" + c.TargetId_Middle.ToString()
                                        + " , accountCode=" + c.TargetCode_Middle.ToString()
                                        + " , title=N'" + c.TargetTitle_Middle.Replace("'", "''") + "' "
                                        + " WHERE (docMiddleId=" + docMiddleId_Source.ToString() + ") ";
                                sql += " UPDATE docRows SET   accountId=" + c.TargetId_General.ToString()
                                        + " , accountCode=" + c.TargetCode_General.ToString()
                                        + " , title=N'" + c.TargetTitle_General.Replace("'", "''") + "' "
                                        + " WHERE (docRowId=" + docRowId_Source.ToString() + ") ";
                                counter += 3;
                                if (counter >= 50)
                                {
                                    counter = 0;
                                    db.ExecuteSQL(sql);
                                    sql = "";
                                }
                            }
                            else if ((action == 2) || (action == 4))
                            {
                                // Actions 2 and 4 split both parents. A new docRows line and a new
                                // docMiddles line under it each take the formal amount. The formal
                                // line moves to the new middle line, and the amount is subtracted
                                // from the original middle and row. Example: row 1000, middle
                                // 1000, formal 400 leaves 600 on both originals.
                                sql += "INSERT INTO [docRows]([docId],[docRowId],[orgId],[issueDate],[accountId],[accountCode],[title] " +
                                            " ,[debtor],[creditor],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[chequeId],[fishNo]) VALUES(";
                                sql += dr["docId"].ToString() + "," + docRowId.ToString() + "," + dr["orgId"].ToString() + ",N'" + dr["issueDate"].ToString().Replace("'", "''") + "'";
                                sql += "," + c.TargetId_General.ToString() + "," + c.TargetCode_General.ToString() + ",N'" + c.TargetTitle_General.Replace("'", "''") + "'," + f_debtor.ToString() + "," + f_creditor.ToString();
                                sql += "," + dr["r_RowOrder"].ToString() + "," + dr["isDebtor"].ToString();
                                if (r_dailyPageNo > 0)
                                    sql += "," + r_dailyPageNo.ToString();
                                else
                                    sql += ",NULL";
                                if (r_dailyRowIndex > 0)
                                    sql += "," + r_dailyRowIndex.ToString();
                                else
                                    sql += ",NULL";
                                if (r_chequeId > 0)
                                    sql += "," + r_chequeId.ToString();
                                else
                                    sql += ",NULL";
                                sql += ",N'" + r_fishNo.Replace("'", "''") + "'";
                                sql += ") ";

                                // The new middle line points at the docRowId inserted just above
                                // and copies its own row order and daily-book fields from the
                                // original middle line.
                                sql += "INSERT INTO [docMiddles]([docMiddleId],[docRowId],[orgId],[issueDate],[accountId],[accountCode],[title] " +
                                            " ,[debtor],[creditor],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[chequeId],[fishNo]) VALUES(";
                                sql += docMiddleId.ToString() + "," + docRowId.ToString() + "," + dr["orgId"].ToString() + ",N'" + dr["issueDate"].ToString().Replace("'", "''") + "'";
                                sql += "," + c.TargetId_Middle.ToString() + "," + c.TargetCode_Middle.ToString() + ",N'" + c.TargetTitle_Middle.Replace("'", "''") + "'," + f_debtor.ToString() + "," + f_creditor.ToString();
                                sql += "," + dr["m_rowOrder"].ToString() + "," + dr["isDebtor"].ToString();
                                if (m_dailyPageNo > 0)
                                    sql += "," + m_dailyPageNo.ToString();
                                else
                                    sql += ",NULL";
                                if (m_dailyRowIndex > 0)
                                    sql += "," + m_dailyRowIndex.ToString();
                                else
                                    sql += ",NULL";
                                if (m_chequeId > 0)
                                    sql += "," + m_chequeId.ToString();
                                else
                                    sql += ",NULL";
                                sql += ",N'" + m_fishNo.Replace("'", "''") + "'";
                                sql += ") ";

                                // The formal line moves to the new middle line and is renamed; its
                                // amounts do not change.
                                sql += " UPDATE docFormals SET   docMiddleId=" + docMiddleId.ToString()
                                        + " , accountId=" + c.TargetId_Formal.ToString()
                                        + " , accountCode=" + c.TargetCode_Formal.ToString()
                                        + " , title=N'" + c.TargetTitle_Formal.Replace("'", "''") + "' "
                                        + " WHERE (docFormalId=" + docFormalId_Source.ToString() + ") ";
                                sql += " UPDATE docMiddles SET debtor=(debtor-" + f_debtor.ToString()
                                        + ") , creditor=(creditor-" + f_creditor.ToString()
                                        + ") WHERE (docMiddleId=" + docMiddleId_Source.ToString() + ") ";
                                sql += " UPDATE docRows SET debtor=(debtor-" + f_debtor.ToString()
                                        + ") , creditor=(creditor-" + f_creditor.ToString()
                                        + ") WHERE (docRowId=" + docRowId_Source.ToString() + ") ";
                                // Each split adds five statements toward the 50-statement flush.
                                counter += 5;
                                if (counter >= 50)
                                {
                                    counter = 0;
                                    db.ExecuteSQL(sql);
                                    sql = "";
                                }
                                // Both counters advance together, because each split of this kind
                                // uses one new id of each kind.
                                docRowId++;
                                docMiddleId++;
                            }
                            else if (action == 3)
                            {
                                // Action 3: the middle line already equals the formal line, so
                                // only the row is split. A new docRows line with the formal amount
                                // is inserted, the middle line moves under it and is renamed, and
                                // the original row loses that amount. Example: row 1000, middle
                                // 400, formal 400 leaves 600 on the original row.
                                sql += "INSERT INTO [docRows]([docId],[docRowId],[orgId],[issueDate],[accountId],[accountCode],[title] " +
                                            " ,[debtor],[creditor],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[chequeId],[fishNo]) VALUES(";
                                sql += dr["docId"].ToString() + "," + docRowId.ToString() + "," + dr["orgId"].ToString() + ",N'" + dr["issueDate"].ToString().Replace("'", "''") + "'";
                                sql += "," + c.TargetId_General.ToString() + "," + c.TargetCode_General.ToString() + ",N'" + c.TargetTitle_General.Replace("'", "''") + "'," + f_debtor.ToString() + "," + f_creditor.ToString();
                                sql += "," + dr["r_RowOrder"].ToString() + "," + dr["isDebtor"].ToString();
                                if (r_dailyPageNo > 0)
                                    sql += "," + r_dailyPageNo.ToString();
                                else
                                    sql += ",NULL";
                                if (r_dailyRowIndex > 0)
                                    sql += "," + r_dailyRowIndex.ToString();
                                else
                                    sql += ",NULL";
                                if (r_chequeId > 0)
                                    sql += "," + r_chequeId.ToString();
                                else
                                    sql += ",NULL";
                                sql += ",N'" + r_fishNo.Replace("'", "''") + "'";
                                sql += ") ";

                                // The formal line is renamed by its own id. Its docMiddleId stays
                                // the same because its middle line moves with it.
                                sql += " UPDATE docFormals SET   accountId=" + c.TargetId_Formal.ToString()
                                        + " , accountCode=" + c.TargetCode_Formal.ToString()
                                        + " , title=N'" + c.TargetTitle_Formal.Replace("'", "''") + "' "
                                        + " WHERE (docFormalId=" + docFormalId_Source.ToString() + ") ";
                                sql += " UPDATE docMiddles SET   docRowId=" + docRowId.ToString()
                                        + " , accountId=" + c.TargetId_Middle.ToString()
                                        + " , accountCode=" + c.TargetCode_Middle.ToString()
                                        + " , title=N'" + c.TargetTitle_Middle.Replace("'", "''") + "' "
                                        + " WHERE (docMiddleId=" + docMiddleId_Source.ToString() + ") ";
                                sql += " UPDATE docRows SET   debtor=(debtor-" + f_debtor.ToString()
                                        + ") , creditor=(creditor-" + f_creditor.ToString()
                                        + ") WHERE (docRowId=" + docRowId_Source.ToString() + ") ";
                                counter += 4;
                                if (counter >= 50)
                                {
                                    counter = 0;
                                    db.ExecuteSQL(sql);
                                    sql = "";
                                }
                                // Only a new docRows id was used here, so docMiddleId does not
                                // advance.
                                docRowId++;
                            }
                        }
                    }
                }
                // Same final flush as in StartConvert_Middle: whatever is still pending runs once
                // the last item is done.
                if ((!sql.Equals("")) && (elementCounter == accounts.Count))
                {
                    db.ExecuteSQL(sql);
                    sql = "";
                }
            }
        }
    }
}
