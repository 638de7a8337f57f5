/*
 * Builds the printable monthly general ledger for the fiscal year held in
 * AccountingVariables.FiscalYearId. One SQL query totals debits and credits per account and month,
 * separately for opening, regular and closing documents, and orders the result by account and a
 * computed month-end date. The method then walks those rows in that order and writes three kinds
 * of row for each account: a header row, one row per monthly total with a running balance and a
 * document number, and a footer row with the account totals. The document types come from
 * AccountingVariables, and the connection from commonFunction.getDB is closed in finally.
 */
using System;
using System.Data. OleDb;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using common;

namespace AccountingEngin 
{
    public partial class DocWorker
    {

        /// <summary>
        /// IssueDate2 is IssueDate divided by 100, a year-month number, and IssueDate3 adds a day
        /// to it to give a sortable date for the month's row. Example: IssueDate2 139905 has month
        /// 5, which falls in 2 to 6, so IssueDate3 is 13990531. Month 1 gets day 1 in the two
        /// opening halves but day 31 elsewhere, so an opening row sorts before the regular rows of
        /// month 1. For month 12 the SQL picks 30 for the listed years and 29 otherwise. Within one
        /// account and date, the final order by bes then bed breaks ties.
        /// </summary>
        public DataTable GetDaftareKolForPrintTajamoee()
        {
            // Six SELECTs joined by UNION: opening documents, regular documents and closing
            // documents, each split into a debit half and a credit half. Each half sums per
            // account and month, so a month can give one debit row and one credit row. UNION also
            // drops rows that are identical in every column.
            string s = "select accountId,N'سند افتتاحیه' as title2,title, sum(Debtor) bed , sum(Creditor) bes,IssueDate2,              \r\n" + 
                       "             IssueDate3=case when (t.IssueDate2%100)=1 then t.IssueDate2 *100 +1 else case when (t.IssueDate2%100)=2 or (t.IssueDate2%100)=3 or (t.IssueDate2%100)=4 or (t.IssueDate2%100)=5 or (t.IssueDate2%100)=6 then t.IssueDate2 *100 +31 \r\n" +
                       "                  else case when (t.IssueDate2%100)=7 or (t.IssueDate2%100)=8 or (t.IssueDate2%100)=9 or (t.IssueDate2%100)=10 or (t.IssueDate2%100)=11  then t.IssueDate2 *100 +30  \r\n" + 
                       "\t\t          else case when (t.IssueDate2/100)=1395 or (t.IssueDate2/100)=1399 or (t.IssueDate2/100)=1403 or (t.IssueDate2/100)=1407 or (t.IssueDate2/100)=1411 or (t.IssueDate2/100)=1415 or (t.IssueDate2/100)=1419 or (t.IssueDate2/100)=1423 or (t.IssueDate2/100)=1427 then t.IssueDate2 *100 +30 else t.IssueDate2 *100 +29 end end  end end\r\n" + 
                       "             from(\r\n" + 
                        "\t\t            select dr.accountId,a.Title, dr.Debtor, dr.Creditor , (d.IssueDate / 100) as IssueDate2 \r\n" +
                        "\t\t            from docs d inner join DocRows dr on (d.DocId=dr.DocId) inner join accounts a on (a.accountId=dr.accountId )\r\n" +
                        "\t\t            where d.FiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and debtor>0 and d.DocType in (N'" + AccountingVariables.DocType_MainFirstDoc + "',N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')) t\r\n" +
                        "            group by accountId, IssueDate2,Title\r\n" +
                        "            union\r\n" +
                        "            select accountId,N'سند افتتاحیه' as title2,title, sum(Debtor) bed , sum(Creditor) bes,IssueDate2,              \r\n" + 
                        "            IssueDate3=case when (t.IssueDate2%100)=1 then t.IssueDate2 *100 +1 else case when (t.IssueDate2%100)=2 or (t.IssueDate2%100)=3 or (t.IssueDate2%100)=4 or (t.IssueDate2%100)=5 or (t.IssueDate2%100)=6 then t.IssueDate2 *100 +31 \r\n" +
                        "                              else case when (t.IssueDate2%100)=7 or (t.IssueDate2%100)=8 or (t.IssueDate2%100)=9 or (t.IssueDate2%100)=10 or (t.IssueDate2%100)=11  then t.IssueDate2 *100 +30  \r\n" + 
                        "\t\t                      else case when (t.IssueDate2/100)=1395 or (t.IssueDate2/100)=1399 or (t.IssueDate2/100)=1403 or (t.IssueDate2/100)=1407 or (t.IssueDate2/100)=1411 or (t.IssueDate2/100)=1415 or (t.IssueDate2/100)=1419 or (t.IssueDate2/100)=1423 or (t.IssueDate2/100)=1427 then t.IssueDate2 *100 +30 else t.IssueDate2 *100 +29 end end  end end\r\n" +
                        "             from(\r\n" +
                        "\t\t            select dr.accountId,a.Title, dr.Debtor, dr.Creditor , (d.IssueDate / 100) as IssueDate2 \r\n" +
                        "\t\t            from docs d inner join DocRows dr on (d.DocId=dr.DocId) inner join accounts a on (a.accountId=dr.accountId )\r\n" +
                        "\t\t            where d.FiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and Creditor>0 and d.DocType in (N'" + AccountingVariables.DocType_MainFirstDoc + "',N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')) t\r\n" +
                        "            group by accountId, IssueDate2,Title\r\n" +
                        "            union\r\n" +
                        "            select accountId,title as title2,title, sum(Debtor) bed , sum(Creditor) bes,IssueDate2,              \r\n" +
                        "                         IssueDate3=case when (t.IssueDate2%100)=1 or (t.IssueDate2%100)=2 or (t.IssueDate2%100)=3 or (t.IssueDate2%100)=4 or (t.IssueDate2%100)=5 or (t.IssueDate2%100)=6 then t.IssueDate2 *100 +31 \r\n" +
                        "                              else case when (t.IssueDate2%100)=7 or (t.IssueDate2%100)=8 or (t.IssueDate2%100)=9 or (t.IssueDate2%100)=10 or (t.IssueDate2%100)=11  then t.IssueDate2 *100 +30  \r\n" +
                        "\t\t                      else case when (t.IssueDate2/100)=1395 or (t.IssueDate2/100)=1399 or (t.IssueDate2/100)=1403 or (t.IssueDate2/100)=1407 or (t.IssueDate2/100)=1411 or (t.IssueDate2/100)=1415 or (t.IssueDate2/100)=1419 or (t.IssueDate2/100)=1423 or (t.IssueDate2/100)=1427 then t.IssueDate2 *100 +30 else t.IssueDate2 *100 +29 end end  end \r\n" +
                        "             from(\r\n" +
                        "\t\t            select dr.accountId,a.Title, dr.Debtor, dr.Creditor , (d.IssueDate / 100) as IssueDate2 \r\n" +
                        "\t\t            from docs d inner join DocRows dr on (d.DocId=dr.DocId ) inner join accounts a on (a.accountId=dr.accountId)\r\n" +
                        "\t\t            where  d.FiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and debtor>0 and d.DocType not in (N'" + AccountingVariables.DocType_MainFirstDoc + "',N'" + AccountingVariables.DocType_CreateNewFiscalYear + "',N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "',N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')) t\r\n" +
                        "            group by accountId, IssueDate2,Title\r\n" +
                        "            union \r\n" +
                        "            select accountId,title as title2,title, sum(Debtor) bed , sum(Creditor) bes,IssueDate2,              \r\n" +
                        "                         IssueDate3=case when (t.IssueDate2%100)=1 or (t.IssueDate2%100)=2 or (t.IssueDate2%100)=3 or (t.IssueDate2%100)=4 or (t.IssueDate2%100)=5 or (t.IssueDate2%100)=6 then t.IssueDate2 *100 +31 \r\n" +
                        "                              else case when (t.IssueDate2%100)=7 or (t.IssueDate2%100)=8 or (t.IssueDate2%100)=9 or (t.IssueDate2%100)=10 or (t.IssueDate2%100)=11  then t.IssueDate2 *100 +30  \r\n" +
                        "\t\t                      else case when (t.IssueDate2/100)=1395 or (t.IssueDate2/100)=1399 or (t.IssueDate2/100)=1403 or (t.IssueDate2/100)=1407 or (t.IssueDate2/100)=1411 or (t.IssueDate2/100)=1415 or (t.IssueDate2/100)=1419 or (t.IssueDate2/100)=1423 or (t.IssueDate2/100)=1427 then t.IssueDate2 *100 +30 else t.IssueDate2 *100 +29 end end  end \r\n" +
                        "             from(\r\n" +
                        "\t\t            select dr.accountId,a.Title, dr.Debtor, dr.Creditor , (d.IssueDate / 100) as IssueDate2 \r\n" +
                        "\t\t            from docs d inner join DocRows dr on (d.DocId=dr.DocId) inner join accounts a on (a.accountId=dr.accountId)\r\n" +
                        "\t\t            where  d.FiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and Creditor>0 and d.DocType not in (N'" + AccountingVariables.DocType_MainFirstDoc + "',N'" + AccountingVariables.DocType_CreateNewFiscalYear + "',N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "',N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')) t\r\n" +
                        "            group by accountId, IssueDate2,Title\r\n" +
                        "            union\r\n" +
                        "            select accountId,N'سند اختتامیه' as title2,title, sum(Debtor) bed , sum(Creditor) bes,IssueDate2,              \r\n" +
                        "                         IssueDate3=case when (t.IssueDate2%100)=1 or (t.IssueDate2%100)=2 or (t.IssueDate2%100)=3 or (t.IssueDate2%100)=4 or (t.IssueDate2%100)=5 or (t.IssueDate2%100)=6 then t.IssueDate2 *100 +31 \r\n" +
                        "                              else case when (t.IssueDate2%100)=7 or (t.IssueDate2%100)=8 or (t.IssueDate2%100)=9 or (t.IssueDate2%100)=10 or (t.IssueDate2%100)=11  then t.IssueDate2 *100 +30  \r\n" +
                        "\t\t                      else case when (t.IssueDate2/100)=1395 or (t.IssueDate2/100)=1399 or (t.IssueDate2/100)=1403 or (t.IssueDate2/100)=1407 or (t.IssueDate2/100)=1411 or (t.IssueDate2/100)=1415 or (t.IssueDate2/100)=1419 or (t.IssueDate2/100)=1423 or (t.IssueDate2/100)=1427 then t.IssueDate2 *100 +30 else t.IssueDate2 *100 +29 end end  end \r\n" +
                        "             from(\r\n" +
                        "\t\t            select dr.accountId,a.Title, dr.Debtor, dr.Creditor , (d.IssueDate / 100) as IssueDate2 \r\n" +
                        "\t\t            from docs d inner join DocRows dr on (d.DocId=dr.DocId) inner join accounts a on (a.accountId=dr.accountId)\r\n" +
                        "\t\t            where d.FiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and debtor>0 and d.DocType in (N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "',N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')) t\r\n" +
                        "            group by accountId, IssueDate2,Title\r\n" +
                        "            union\r\n" +
                        "            select accountId,N'سند اختتامیه' as title2,title, sum(Debtor) bed , sum(Creditor) bes,IssueDate2,              \r\n" +
                        "            IssueDate3=case when (t.IssueDate2%100)=1 or (t.IssueDate2%100)=2 or (t.IssueDate2%100)=3 or (t.IssueDate2%100)=4 or (t.IssueDate2%100)=5 or (t.IssueDate2%100)=6 then t.IssueDate2 *100 +31 \r\n" +
                        "                              else case when (t.IssueDate2%100)=7 or (t.IssueDate2%100)=8 or (t.IssueDate2%100)=9 or (t.IssueDate2%100)=10 or (t.IssueDate2%100)=11  then t.IssueDate2 *100 +30  \r\n" +
                        "\t\t                      else case when (t.IssueDate2/100)=1395 or (t.IssueDate2/100)=1399 or (t.IssueDate2/100)=1403 or (t.IssueDate2/100)=1407 or (t.IssueDate2/100)=1411 or (t.IssueDate2/100)=1415 or (t.IssueDate2/100)=1419 or (t.IssueDate2/100)=1423 or (t.IssueDate2/100)=1427 then t.IssueDate2 *100 +30 else t.IssueDate2 *100 +29 end end  end \r\n" +
                        "             from(\r\n" +
                        "\t\t            select dr.accountId,a.Title, dr.Debtor, dr.Creditor , (d.IssueDate / 100) as IssueDate2 \r\n" +
                        "\t\t            from docs d inner join DocRows dr on (d.DocId=dr.DocId) inner join accounts a on (a.accountId=dr.accountId)\r\n" +
                        "\t\t            where d.FiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and Creditor>0 and d.DocType in (N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "',N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')) t\r\n" +
                        "            group by accountId, IssueDate2,Title\r\n" +
                        "            order by accountId, IssueDate3,bes,bed";
            DBAccess dbo1 = commonFunction.getDB();
            // The query text reaches the DBAccess object through SelectSql and is run by
            // GetDataSet, so this assignment has to come first.
            dbo1.SelectSql = s;
            // The rows of all six SELECTs arrive as one result set, and the code below reads it
            // through dsTemp.Tables[0].
            DataSet dsTemp = dbo1.GetDataSet();
            DataTable dt = new DataTable();
            // When the query returns nothing, dt stays an empty table. The loop then does not run,
            // and the result has columns but no rows.
            if (!commonFunction.isDataSetEmpty(dsTemp))
                dt = dsTemp.Tables[0];


            // dtOrdered is the returned table. Its ten columns are untyped, and every cell holds
            // display text, whether the row is a header, a ledger row or a footer.
            DataTable dtOrdered=new DataTable();
            try
            {
                // These hold the running debit and credit totals for the current account. They
                // feed the balance on each row and the footer totals, and they are reset at every
                // header and footer.
                long debtorSum = 0;
                long creditorSum = 0;
                long debtorSumAll = 0;
                long creditorSumAll = 0;
                string currdocNo = "0";
                // state is never assigned below, so a row whose balance is exactly zero prints an
                // empty State.
                string state="";
                string pastState="";

                dtOrdered.Columns.Add("debtor");
                dtOrdered.Columns.Add("creditor");
                dtOrdered.Columns.Add("DocNo");
                dtOrdered.Columns.Add("IssueDate");
                dtOrdered.Columns.Add("RowTitle");
                // RowTitle holds the row caption (the month, opening, closing or carry text),
                // while Title holds the account title from the accounts table.
                dtOrdered.Columns.Add("Title");
                dtOrdered.Columns.Add("State");
                dtOrdered.Columns.Add("Remain");
                dtOrdered.Columns.Add("currPageNo");
                dtOrdered.Columns.Add("EndOfPage");



                // After each row, curIssueDate holds that row's month, pastIssueDate its
                // IssueDate3 and curaccountId its account. The next row compares against these to
                // detect a change of day or account.
                long curIssueDate = 0;
                long pastIssueDate = 0;
                long curaccountId = 0;
                int curdocNo = 0;
                // pageNo counts account headers across the whole report and is never reset.
                int pageNo = 0;


                // Output per account: one carry-in header row, one row per query row with the
                // running balance, then one carry-out footer row holding the account's debit and
                // credit totals.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each query row is one account, one month and one debit or credit half,
                    // already in accountId and IssueDate3 order.
                    DataRow dLedger = dt.Rows[i];
                    // curaccountId starts at 0, so the first row always opens a header. This
                    // assumes no account has id 0.
                    if (curaccountId != long.Parse(dLedger["accountId"].ToString()))
                    {
                        // The header carries only the account title, the fixed caption and the
                        // page number. Its amounts, date and balance stay blank.
                        DataRow dNew1 = dtOrdered.NewRow();
                        dNew1["debtor"] = "";
                        dNew1["creditor"] = "";
                        dNew1["DocNo"] = "";
                        dNew1["IssueDate"] = "";
                        dNew1["RowTitle"] = "--- منقول از صفحه ";
                        dNew1["Title"] = dLedger["Title"];
                        dNew1["State"] = "";
                        dNew1["Remain"] = "";
                        // pageNo advances once per account header. The footer of the final account
                        // also advances it, which the footers between accounts do not.
                        pageNo += 1;
                        // The counter is raised before it is written, so the first account's
                        // header shows page 1.
                        dNew1["currPageNo"] = commonFunction.getFarsiText(pageNo.ToString());
                        dNew1["EndOfPage"] = "0";

                        dtOrdered.Rows.Add(dNew1);
                        // Totals and document numbering restart for every account.
                        creditorSum = 0;
                        debtorSum = 0;
                        curdocNo = 0;
                    }

           
                    DataRow dNew = dtOrdered.NewRow();
                    long creditor = 0;
                    // Both amounts start at 0 for each row, so a row with a missing sum adds
                    // nothing instead of repeating the previous row's value.
                    long debtor = 0;
                    // A missing or unparsable sum leaves the amount at 0, so that side adds
                    // nothing to the balance.
                    if (dLedger["bed"] != null)
                        if (!dLedger["bed"].ToString().Equals(""))
                            long.TryParse(dLedger["bed"].ToString(), out debtor);
                    if (dLedger["bes"] != null)
                        if (!dLedger["bes"].ToString().Equals(""))
                            long.TryParse(dLedger["bes"].ToString(), out creditor);
                    // The sums cover every row of the account so far and so give a running
                    // balance. Example: a debit of 500 and then a credit of 200 leave debtorSum
                    // 500 and creditorSum 200, so the second row shows Remain 300 with State بد.
                    debtorSum += debtor;
                    creditorSum += creditor;
                    // The document number goes up only when the day or the account changes. A
                    // debit row and a credit row for the same month therefore share one number.
                    if (pastIssueDate != long.Parse(dLedger["IssueDate3"].ToString()) || curaccountId != long.Parse(dLedger["accountId"].ToString()))
                    {
                        // At this point curaccountId still holds the previous row's account, so
                        // the first row of each account always gets number 1 after the header
                        // resets curdocNo. Example: rows dated 13990131, 13990131 and 13990231 for
                        // one account get numbers 1, 1 and 2.
                        curdocNo += 1;

                    }
                    // Zero amounts print as blank cells instead of a zero.
                    dNew["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((debtor == 0 ? "" : debtor.ToString())));
                    dNew["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((creditor == 0 ? "" : creditor.ToString())));
                    // DocNo is this per-account sequence over distinct dates; the query selects no
                    // voucher number from docs.
                    dNew["DocNo"] = commonFunction.getFarsiText(curdocNo.ToString());
                    long farsiissueDate = 0;
                    // Example for month 12: 13991229 gives 13991229 / 100 % 100 = 12, so the day
                    // is replaced by the day count PersianCalendar returns for year 1399, month
                    // 12.
                    long.TryParse(dLedger["IssueDate3"].ToString(), out farsiissueDate); 
                    // The last day of Esfand is taken from the Persian calendar: 30 in a leap year,
                    // otherwise 29.
                    if (farsiissueDate / 100 % 100 == 12)
                        farsiissueDate = farsiissueDate / 100 * 100 + new System.Globalization.PersianCalendar().GetDaysInMonth((int)(farsiissueDate / 10000), 12);
                    // An IssueDate3 that does not parse becomes 0 and prints as an empty date.
                    if (farsiissueDate!=0)
                        dNew["IssueDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(farsiissueDate));
                    else
                        dNew["IssueDate"] = "";
                    // This leaves only the month. Example: 139905 - 1399 * 100 = 5. GetRowTitle
                    // maps it to the row caption.
                    curIssueDate = long.Parse(dLedger["IssueDate2"].ToString());
                    curIssueDate -= (long.Parse(dLedger["IssueDate2"].ToString()) / 100) * 100;
                    // Both sides pass through RepairFarsiText before comparing, so the fixed
                    // opening and closing captions still match when the character forms in the
                    // database differ.
                    if (commonFunction.RepairFarsiText(dLedger["Title2"].ToString().Trim()) == commonFunction.RepairFarsiText("سند افتتاحیه"))
                        dNew["RowTitle"] = "سند افتتاحیه";
                    else if (commonFunction.RepairFarsiText(dLedger["Title2"].ToString().Trim()) == commonFunction.RepairFarsiText("سند اختتامیه"))
                        dNew["RowTitle"] = "سند اختتامیه";
                    else
                        dNew["RowTitle"] = GetRowTitle(curIssueDate);
                    // State shows whether the running balance is a debit or a credit. When the
                    // balance is exactly zero, the value held in state is used instead.
                    if (debtorSum - creditorSum > 0)
                        dNew["State"] = "بد";
                    else if (debtorSum - creditorSum < 0)
                        dNew["State"] = "بس";
                    else
                        dNew["State"] = state;
                    // Remain is always the absolute balance; its side is shown by State.
                    dNew["Remain"] = ((debtorSum - creditorSum) < 0 ? commonFunction.getFarsiText(commonFunction.changeToCurencyText((creditorSum - debtorSum).ToString())) : commonFunction.getFarsiText(commonFunction.changeToCurencyText((debtorSum - creditorSum).ToString())));
                    // Ledger rows take the page number of their account's header.
                    dNew["currPageNo"] = commonFunction.getFarsiText(pageNo.ToString());
                    dNew["EndOfPage"] = "0";
                    // The ledger row is added before any footer, so a footer always follows the
                    // last row of its account.
                    dtOrdered.Rows.Add(dNew);
                    // This is set only after the document number check, because that check needs
                    // the previous row's account to spot the first row of a new account.
                    curaccountId = long.Parse(dLedger["accountId"].ToString());
                    // Remembered so the next row can tell whether a new document number is needed.
                    pastIssueDate = long.Parse(dLedger["IssueDate3"].ToString());
                    // This look-ahead closes the account when the next row belongs to another
                    // account. The last row in the table is handled in the else branch instead.
                    if (i + 1 < dt.Rows.Count)
                    {
                        // Comparing with the next row works because the query orders by accountId,
                        // so all rows of one account come together.
                        if (long.Parse(dLedger["accountId"].ToString()) != long.Parse(dt.Rows[i + 1]["accountId"].ToString()))
                        {
                            // The footer holds the account's total debit and total credit rather
                            // than the balance, and leaves State and Remain blank.
                            DataRow dNew1 = dtOrdered.NewRow();
                            dNew1["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtorSum.ToString()));
                            dNew1["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(creditorSum.ToString()));
                            dNew1["DocNo"] = "";
                            dNew1["IssueDate"] = "";
                            dNew1["RowTitle"] = "--- نقل به صفحه ";
                            dNew1["Title"] = dLedger["Title"];
                            dNew1["State"] = "";
                            dNew1["Remain"] = "";
                            // A footer between accounts keeps the current page number; the next
                            // account's header then raises it.
                            dNew1["currPageNo"] = commonFunction.getFarsiText(pageNo.ToString());
                            // EndOfPage "1" marks a footer row, and "0" marks every other row.
                            dNew1["EndOfPage"] = "1";

                            dtOrdered.Rows.Add(dNew1);
                            // The totals are reset here and again by the next account's header, so
                            // the next account starts from zero either way.
                            creditorSum = 0;
                            debtorSum = 0;
                            curdocNo = 0;
                        }
                    }
                    else
                    {
                        // The last row of the table always ends with a footer, so the final
                        // account is closed like the others.
                        DataRow dNew1 = dtOrdered.NewRow();
                        dNew1["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtorSum.ToString()));
                        dNew1["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(creditorSum.ToString()));
                        dNew1["DocNo"] = "";
                        dNew1["IssueDate"] = "";
                        dNew1["RowTitle"] = "--- نقل به صفحه ";
                        dNew1["Title"] = dLedger["Title"];
                        dNew1["State"] = "";
                        dNew1["Remain"] = "";
                        // Example: with three accounts, the headers show pages 1, 2 and 3, and the
                        // last footer shows 4.
                        pageNo += 1;
                        dNew1["currPageNo"] = commonFunction.getFarsiText(pageNo.ToString());
                        dNew1["EndOfPage"] = "1";

                        dtOrdered.Rows.Add(dNew1);
                        creditorSum = 0;
                        debtorSum = 0;
                        curdocNo = 0;

                    }
                }
                // DisConnect also runs in finally, so it is reached on both normal return and
                // error.
                dbo1.DisConnect();
                return dtOrdered;
            }
            catch
            {
                // Any failure, such as a null accountId that long.Parse cannot read, is passed on
                // to the caller instead of returning a partial ledger.
                throw;
            }

            finally
            {
                dbo1.DisConnect();
            }

        }

    }
}
