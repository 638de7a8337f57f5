/*
 * Turns posted accounting documents into data shaped for printing.
 * GetDaftareMoeinForPrintTemperory reads per-account sums of docMiddles for the current fiscal
 * year. It lays them out as a paginated ledger table of text columns, carrying running balances
 * and page totals across page and account breaks. getDocsForPrint reads documents joined to their
 * docRows and docMiddles, and to docFormals when AccountingVariables.FormalAccountMustBeInDocPrint
 * is set. It folds that flat, ordered join back into a docClass tree and attaches details, cheque
 * ids and attachments, each read by a separate query on the shared db field. GetRowTitle maps a
 * month number to a fixed label.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using common;

namespace AccountingEngin
{
    public partial class DocWorker
    {
        //---------------------------------------------
        public DataTable GetDaftareMoeinForPrintTemperory()
        {
            // Builds the ledger print table. The DBAccess is kept in a local variable, not the db
            // field. It is disconnected right after the read and again in the finally block, so
            // the connection is released even if the layout loop throws.
            DBAccess db = commonFunction.getDB();
            // result stays an empty table when the query returns nothing. The loop then does no
            // work and the caller gets temp with its columns but no rows.
            DataTable result = new DataTable();
            DataTable temp = new DataTable();
            try
            {
                // The inner query groups by document, middle-row title and account and sums Debtor
                // and Creditor, giving one row per combination for the fiscal year in
                // AccountingVariables.FiscalYearId. Ordering by accountId first keeps each
                // account's rows adjacent, so a change of accountId between consecutive rows marks
                // an account boundary. Within an account, rows follow IssueDate and then DocNo
                // (aliased DailyPageNo).
                db.SelectSql = "select DocTitle,DocrowTitle,accountId,MiddleAccountTitle , Debtor  , Creditor ,IssueDate,DailyPageNo,0 as PageBreak" +
                    "\tfrom(\t\r\n\tselect d.docid, d.Title as DocTitle,dm.Title as DocrowTitle, a.accountId,a.Title as MiddleAccountTitle, " +
                    "\r\n\t   sum(dm.Debtor) as Debtor, sum(dm.Creditor) as Creditor , d.IssueDate ,d.DocNo as DailyPageNo " +
                    "\r\n\tfrom docs d inner join docrows dr on d.docid=dr.docId inner join docMiddles dm on dr.docRowId=dm.docRowId inner join accounts a on dm.accountId=a.accountId" +
                    "\r\n\twhere  d.FiscalYearId=" + AccountingVariables.FiscalYearId + "" +
                    "\r\n\tgroup by d.docid, d.Title ,dm.Title , a.accountId,a.Title, d.IssueDate ,d.DocNo ) t" +
                    "\torder by accountId, IssueDate,DailyPageNo";
                // An empty DataSet leaves result as the empty table created above.
                DataSet ds = db.GetDataSet();
                if (commonFunction.isDataSetEmpty(ds) == false)
                    result = ds.Tables[0];


                // The layout below needs no database, so the connection is dropped as soon as the
                // data is in memory.
                db.DisConnect();

                // Columns are added by name only, so every column is a string column. Amounts,
                // page numbers and the flags are all stored as text.
                temp.Columns.Add("debtor");
                temp.Columns.Add("creditor");
                temp.Columns.Add("DailyPageNo");
                temp.Columns.Add("IssueDate");
                temp.Columns.Add("RowTitle");
                temp.Columns.Add("State");
                temp.Columns.Add("Remain");
                temp.Columns.Add("currPageNo");
                // CorrectFromatRow is 0 on carry rows, 1 when a data row has a positive debtor
                // amount, and 2 when it has a positive creditor amount (creditor wins if both). It
                // stays unset when neither is positive.
                temp.Columns.Add("CorrectFromatRow");
                temp.Columns.Add("MiddleAccountTitle");
                // PageBreak is 1 only on the footer row that closes a page; every other row gets
                // 0.
                temp.Columns.Add("PageBreak");
                // totalDebtor and totalCreditor are running sums for the current account,
                // including the current row. They feed the balance shown on each data row.
                long totalDebtor = 0;
                long totalCreditor = 0;
                long remain = 0;
                string state = "";
                // PageCounter is the page being written. It starts at 1 and is incremented at
                // every account break and every full-page break.
                int PageCounter = 1;
                // PageBreaker and AccountBreaker stay false for the first row and are recomputed
                // for every later row.
                bool PageBreaker = false;
                bool AccountBreaker = false;
                // tempRowCount counts data rows on the current page, starting at 1; a page break
                // fires when it reaches Variables.CountofRows + 1. Example with CountofRows = 20:
                // rows get counts 1 to 20, and the 21st sees 21 % 21 == 0. A footer and header are
                // then written before it, the count restarts at 1, and that row becomes the first
                // of the new page.
                int tempRowCount = 1;
                // temptotalDebtor and temptotalCreditor are added at the bottom of the loop, so
                // they lag one row behind the running totals. At a break they hold the account's
                // sums up to the previous row, and they are reset only on an account change. A
                // plain page break therefore carries cumulative account totals, not just that
                // page's rows.
                long temptotalDebtor = 0;
                long temptotalCreditor = 0;
                // When there is any data, an opening header row for page 1 is written with zero
                // amounts and the first row's account title and id.
                if (result.Rows.Count > 0)
                {
                    DataRow rowea = temp.NewRow();
                    rowea["debtor"] = commonFunction.getFarsiText("0");
                    rowea["creditor"] = commonFunction.getFarsiText("0");
                    rowea["DailyPageNo"] = "";
                    rowea["RowTitle"] = "---- منقول از صفحه ";
                    rowea["IssueDate"] = "";
                    // state is still empty at this point, so the opening row shows no balance
                    // side.
                    rowea["State"] = state;
                    rowea["debtor"] = commonFunction.getFarsiText("0");
                    rowea["creditor"] = commonFunction.getFarsiText("0");
                    rowea["Remain"] = commonFunction.getFarsiText("0");
                    rowea["currPageNo"] = commonFunction.getFarsiText(PageCounter.ToString());
                    rowea["CorrectFromatRow"] = 0;
                    // The account label is the title, a space, the accountId and a trailing space,
                    // each passed through getFarsiText. Carry rows and data rows build it the same
                    // way from their own result row.
                    rowea["MiddleAccountTitle"] = commonFunction.getFarsiText(result.Rows[0]["MiddleAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(result.Rows[0]["accountId"].ToString())
                        + " ";
                    rowea["PageBreak"] = 0;

                    temp.Rows.Add(rowea);
                }
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    // From the second row on, a change of accountId sets both flags and an
                    // unchanged account clears both. PageBreaker is therefore true only on an
                    // account change; breaks for page length are handled in the else branch.
                    if (i >= 1)
                    {
                        if (long.Parse(result.Rows[i]["accountId"].ToString()) != long.Parse(result.Rows[i - 1]["accountId"].ToString()))
                        {
                            AccountBreaker = true; PageBreaker = true;
                        }
                        else { AccountBreaker = false; PageBreaker = false; }
                    }
                    // nextRow records whether the row object created before the branch has already
                    // been added as a page header, so the data row needs a fresh one.
                    bool nextRow = false;
                    long deb;
                    // TryParse leaves deb at 0 for a value it cannot parse. On an account change
                    // the running totals restart from this row's amount instead of accumulating.
                    long.TryParse(result.Rows[i]["debtor"].ToString(), out deb);
                    if (AccountBreaker)
                        totalDebtor = deb;
                    else
                        totalDebtor += deb;
                    deb = 0;
                    long.TryParse(result.Rows[i]["creditor"].ToString(), out deb);
                    if (AccountBreaker)
                        totalCreditor = deb;
                    else
                        totalCreditor += deb;
                    // The balance side comes from the running totals. Example: debtor 500 and
                    // creditor 200 give the debit-side marker and remain 300. Debtor 200 and
                    // creditor 500 give the credit-side marker and remain 300. Equal totals give
                    // an empty state and remain 0.
                    if (totalDebtor - totalCreditor > 0)
                    {
                        state = "بد";
                        remain = totalDebtor - totalCreditor;
                    }
                    else if (totalDebtor - totalCreditor < 0)
                    {
                        state = "بس";
                        remain = totalCreditor - totalDebtor;
                    }
                    else
                    {
                        state = "";
                        remain = 0;
                    }
                    string tempTitle = "";
                    // The document title becomes the RowTitle of the data row written for this
                    // result row.
                    tempTitle = commonFunction.getFarsiText(result.Rows[i]["DocTitle"].ToString());


                    // This row is not yet in the table. The account-break path fills it as the
                    // footer. The normal path fills it as the footer at a full page, or otherwise
                    // as the data row.
                    DataRow row = temp.NewRow();
                    // On an account change, the previous account's page is closed with a footer, a
                    // new page is opened with a zeroed header, and then the data row is written.
                    // The footer amounts are still the previous account's because temptotals are
                    // cleared only after this block.
                    if (PageBreaker)
                    {
                        // The new account always starts on a new page number.
                        PageCounter++;
                        row["DailyPageNo"] = "";
                        row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalDebtor.ToString()));
                        row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalCreditor.ToString()));
                        // The footer balance is the absolute difference of the carried totals,
                        // with the matching side marker. Example: carried debtor 1200 and creditor
                        // 700 give remain 500 on the debit side.
                        if (temptotalDebtor > temptotalCreditor)
                        {
                            row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalDebtor - temptotalCreditor).ToString()));
                            row["State"] = "بد";
                        }
                        else if (temptotalDebtor < temptotalCreditor)
                        {
                            row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalCreditor - temptotalDebtor).ToString()));
                            row["State"] = "بس";
                        }
                        else
                        {
                            row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                            row["State"] = "";
                        }
                        // On an account change the footer title carries no page number; otherwise
                        // the number of the next page is appended.
                        if (AccountBreaker)
                            row["RowTitle"] = "---- نقل به صفحه ";
                        else
                            row["RowTitle"] = " نقل به صفحه " + commonFunction.getFarsiText(PageCounter.ToString());
                        row["IssueDate"] = "";
                        row["CorrectFromatRow"] = 0;
                        // The footer's account label is taken from the current row i, the same as
                        // the header and data rows that follow.
                        row["MiddleAccountTitle"] = commonFunction.getFarsiText(result.Rows[i]["MiddleAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(result.Rows[i]["accountId"].ToString())
                             + " ";
                        // PageBreak = 1 marks this footer as the last row on its page. It is the
                        // only place besides the full-page footer that sets 1.
                        row["PageBreak"] = 1;
                        temp.Rows.Add(row);
                        // This is the header row of the new page. An account change starts it from
                        // zero amounts, while a plain break repeats the carried totals and
                        // balance.
                        row = temp.NewRow();
                        row["DailyPageNo"] = "";
                        if (AccountBreaker)
                        {
                            row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                            row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                            row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                            row["State"] = "";
                        }
                        else
                        {
                            row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalDebtor.ToString()));
                            row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalCreditor.ToString()));
                            if (temptotalDebtor > temptotalCreditor)
                            {
                                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalDebtor - temptotalCreditor).ToString()));
                                row["State"] = "بد";
                            }
                            else if (temptotalDebtor < temptotalCreditor)
                            {
                                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalCreditor - temptotalDebtor).ToString()));
                                row["State"] = "بس";
                            }
                            else
                            {
                                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                                row["State"] = "";
                            }
                        }
                        // Only a plain page break names the page just closed (PageCounter - 1) in
                        // the header title.
                        if (AccountBreaker)
                            row["RowTitle"] = "---- منقول از صفحه ";
                        else
                            row["RowTitle"] = " منقول از صفحه " + commonFunction.getFarsiText((PageCounter - 1).ToString());
                        row["IssueDate"] = "";
                        // Header and data rows set currPageNo, but footer rows leave it unset.
                        row["currPageNo"] = commonFunction.getFarsiText(PageCounter.ToString());
                        row["CorrectFromatRow"] = 0;
                        row["MiddleAccountTitle"] = commonFunction.getFarsiText(result.Rows[i]["MiddleAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(result.Rows[i]["accountId"].ToString())
                             + " ";
                        row["PageBreak"] = 0;

                        temp.Rows.Add(row);
                        // The data row for result row i becomes the first entry on the new page.
                        row = temp.NewRow();
                        row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(result.Rows[i]["debtor"].ToString()));
                        row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(result.Rows[i]["creditor"].ToString()));
                        row["DailyPageNo"] = commonFunction.getFarsiText(result.Rows[i]["DailyPageNo"].ToString());
                        // IssueDate is parsed as a long and converted with
                        // DateTimeManager.ChangeDate. A non-numeric date throws here, and the
                        // finally block still disconnects.
                        row["IssueDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(result.Rows[i]["IssueDate"].ToString())));
                        row["RowTitle"] = tempTitle;
                        row["currPageNo"] = commonFunction.getFarsiText(PageCounter.ToString());

                        // The format flag becomes 1 for a positive debtor amount and is then
                        // overwritten with 2 for a positive creditor amount. With neither, the
                        // column is left unset.
                        deb = 0;
                        long.TryParse(result.Rows[i]["debtor"].ToString(), out deb);
                        if (deb > 0)
                            row["CorrectFromatRow"] = 1;
                        deb = 0;
                        long.TryParse(result.Rows[i]["creditor"].ToString(), out deb);
                        if (deb > 0)
                            row["CorrectFromatRow"] = 2;
                        // The data row shows the account's running balance, including this row.
                        row["State"] = state;
                        row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(remain.ToString()));
                        row["MiddleAccountTitle"] = commonFunction.getFarsiText(result.Rows[i]["MiddleAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(result.Rows[i]["accountId"].ToString())
                             + " ";
                        row["PageBreak"] = 0;
                        temp.Rows.Add(row);

                        // The row just written counts as the first on the new page; tempRowCount
                        // becomes 2 at the bottom of the loop. Clearing the carried totals on an
                        // account change lets this row's amounts start the new account's sums.
                        PageBreaker = false;
                        tempRowCount = 1;
                        if (AccountBreaker)
                        {
                            temptotalDebtor = 0;
                            temptotalCreditor = 0;
                        }
                    }
                    else
                    {
                        // This branch handles the same account, or the first row. The page breaks
                        // once it already holds Variables.CountofRows data rows. The footer uses
                        // the unadded row created above, so the data row must be a new object
                        // afterwards.
                        if ((tempRowCount % (Variables.CountofRows + 1)) == 0)
                        {
                            // After the increment, PageCounter names the page being opened, and
                            // the footer title shows that number.
                            PageCounter = PageCounter + 1;

                            row["DailyPageNo"] = "";
                            // Footer amounts are the account's cumulative sums up to the previous
                            // row, because temptotals are not reset on a plain page break.
                            row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalDebtor.ToString()));
                            row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalCreditor.ToString()));
                            if (temptotalDebtor > temptotalCreditor)
                            {
                                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalDebtor - temptotalCreditor).ToString()));
                                row["State"] = "بد";
                            }
                            else if (temptotalDebtor < temptotalCreditor)
                            {
                                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalCreditor - temptotalDebtor).ToString()));
                                row["State"] = "بس";
                            }
                            else
                            {
                                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                                row["State"] = "";
                            }
                            // AccountBreaker is false on this path, so the title takes the
                            // page-number form.
                            if (AccountBreaker)
                                row["RowTitle"] = "---- نقل به صفحه ";
                            else
                                row["RowTitle"] = " نقل به صفحه " + commonFunction.getFarsiText(PageCounter.ToString());

                            row["IssueDate"] = "";
                            row["CorrectFromatRow"] = 0;
                            row["MiddleAccountTitle"] = commonFunction.getFarsiText(result.Rows[i]["MiddleAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(result.Rows[i]["accountId"].ToString())
                                 + " ";
                            row["PageBreak"] = 1;

                            temp.Rows.Add(row);
                            // This header opens the new page with the same carried totals and
                            // balance as the footer just added.
                            row = temp.NewRow();
                            row["DailyPageNo"] = "";
                            if (AccountBreaker)
                            {
                                row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                                row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                                row["State"] = "";
                            }
                            else
                            {
                                row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalDebtor.ToString()));
                                row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(temptotalCreditor.ToString()));
                                if (temptotalDebtor > temptotalCreditor)
                                {
                                    row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalDebtor - temptotalCreditor).ToString()));
                                    row["State"] = "بد";
                                }
                                else if (temptotalDebtor < temptotalCreditor)
                                {
                                    row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((temptotalCreditor - temptotalDebtor).ToString()));
                                    row["State"] = "بس";
                                }
                                else
                                {
                                    row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText("0"));
                                    row["State"] = "";
                                }
                            }
                            // The header title points back to the page just closed.
                            if (AccountBreaker)
                                row["RowTitle"] = "---- منقول از صفحه ";
                            else
                                row["RowTitle"] = " منقول از صفحه " + commonFunction.getFarsiText((PageCounter - 1).ToString());


                            row["IssueDate"] = "";
                            // The header carries the new page number, like the data rows that
                            // follow on this page.
                            row["currPageNo"] = commonFunction.getFarsiText(PageCounter.ToString());
                            row["CorrectFromatRow"] = 0;
                            row["MiddleAccountTitle"] = commonFunction.getFarsiText(result.Rows[i]["MiddleAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(result.Rows[i]["accountId"].ToString())
                                 + " ";
                            row["PageBreak"] = 0;
                            temp.Rows.Add(row);
                            // The page count restarts for the data row about to be written.
                            // nextRow tells the code below not to reuse the header object already
                            // added to the table.
                            tempRowCount = 1;

                            nextRow = true;
                            if (AccountBreaker)
                            {
                                temptotalDebtor = 0;
                                temptotalCreditor = 0;
                            }

                        }

                        // Without a page break, the unadded row created before the branch becomes
                        // the data row.
                        if (nextRow)
                            row = temp.NewRow();
                        // The data row takes this result row's own amounts and the account's
                        // running balance. Its layout matches the data row written on the
                        // account-break path.
                        row["debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(result.Rows[i]["debtor"].ToString()));
                        row["creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(result.Rows[i]["creditor"].ToString()));
                        row["DailyPageNo"] = commonFunction.getFarsiText(result.Rows[i]["DailyPageNo"].ToString());
                        row["IssueDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(result.Rows[i]["IssueDate"].ToString())));
                        row["RowTitle"] = tempTitle;
                        row["currPageNo"] = commonFunction.getFarsiText(PageCounter.ToString());

                        // The format flag uses the same rule as on the account-break path: 1 for a
                        // positive debtor amount, replaced by 2 for a positive creditor amount.
                        deb = 0;
                        long.TryParse(result.Rows[i]["debtor"].ToString(), out deb);
                        if (deb > 0)
                            row["CorrectFromatRow"] = 1;
                        deb = 0;
                        long.TryParse(result.Rows[i]["creditor"].ToString(), out deb);
                        if (deb > 0)
                            row["CorrectFromatRow"] = 2;
                        row["State"] = state;
                        row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(remain.ToString()));
                        row["MiddleAccountTitle"] = commonFunction.getFarsiText(result.Rows[i]["MiddleAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(result.Rows[i]["accountId"].ToString())
                             + " ";
                        row["PageBreak"] = 0;
                        temp.Rows.Add(row);
                    }
                    // The carried totals gain this row's amounts only after it is written, so
                    // carry rows lag one row behind. long.Parse throws on a value that TryParse
                    // above would have taken as 0.
                    temptotalDebtor = temptotalDebtor + long.Parse(result.Rows[i]["debtor"].ToString());
                    temptotalCreditor = temptotalCreditor + long.Parse(result.Rows[i]["creditor"].ToString());
                    // This counts the row just written toward the page length checked on the next
                    // row.
                    tempRowCount = tempRowCount + 1;
                }
                // The layout table is returned, and the finally block still disconnects.
                return temp;
            }
            finally
            {
                db.DisConnect();
            }

        }

        /// <summary>
        /// Maps month numbers 1 through 12 to a fixed label naming that month in Persian calendar
        /// order. Any other value, including 0 or 13, returns an empty string.
        /// </summary>
        public string GetRowTitle(long month)
        {
            switch (month)
            {
                case 1: return "تجمیع در فروردین";
                case 2: return "تجمیع در ارديبهشت";
                case 3: return "تجمیع در خرداد";
                case 4: return "تجمیع در تیر";
                case 5: return "تجمیع در مرداد";
                case 6: return "تجمیع در شهریور";
                case 7: return "تجمیع در مهر";
                case 8: return "تجمیع در آبان";
                case 9: return "تجمیع در آذر";
                case 10: return "تجمیع در دي";
                case 11: return "تجمیع در بهمن";
                case 12: return "تجمیع در اسفند";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Loads the documents matching cond, a raw SQL condition that may be empty for all
        /// documents, as docClass objects with nested rows, middles, optional formals, details,
        /// cheque ids and attachments. It returns null when nothing matches. progress, when given,
        /// is moved along the rows of the main query.
        /// </summary>
        public docClass[] getDocsForPrint(string cond, ProgressBar progress)
        {
            string sql = "";
            {
                // The default query left-joins docs to docRows, docMiddles and docFormals. A
                // document without rows, or a row without middles, therefore still yields one row
                // with nulls in the missing parts. Child columns get R, M and F prefixes so they
                // stay distinct in the flat result.
                sql = "SELECT docs.*, docRows.docRowId, docMiddles.docMiddleId, docFormals.docFormalId, " +
               " docRows.accountId AS RaccountId, docRows.accountCode AS RaccountCode, docRows.rowOrder AS RrowOrder, " +
               " docRows.title AS Rtitle, docRows.debtor AS Rdebtor, docRows.creditor AS Rcreditor, " +
               " docRows.dailyPageNo AS RdailyPageNo, docRows.dailyRowIndex AS RdailyRowIndex, " +
               " docRows.chequeId AS RchequeId, docRows.fishNo AS RfishNo, " +
               " docMiddles.accountId AS MaccountId, docMiddles.accountCode AS MaccountCode, docMiddles.rowOrder AS MrowOrder, " +
               " docMiddles.title AS Mtitle, docMiddles.debtor AS Mdebtor, docMiddles.creditor AS Mcreditor,  " +
               " docMiddles.dailyPageNo AS MdailyPageNo, docMiddles.dailyRowIndex AS MdailyRowIndex, " +
               " docMiddles.chequeId AS MchequeId, docMiddles.fishNo AS MfishNo, " +
               " docFormals.accountId AS FaccountId, docFormals.accountCode AS FaccountCode, docFormals.rowOrder AS FrowOrder, " +
               " docFormals.title AS Ftitle, docFormals.debtor AS Fdebtor, docFormals.creditor AS Fcreditor,  " +
               " docFormals.dailyPageNo AS FdailyPageNo, docFormals.dailyRowIndex AS FdailyRowIndex, " +
               " docFormals.chequeId AS FchequeId, docFormals.fishNo AS FfishNo, " +
               " docRows.isDebtor  " +
                "FROM ((docs LEFT JOIN docRows ON docs.docId = docRows.docId) LEFT JOIN  " +
                      "docMiddles ON docRows.docRowId = docMiddles.docRowId) LEFT JOIN  " +
                      "docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            }
            // When formal accounts are not wanted, the query is replaced by one that stops at
            // docMiddles and names the doc columns explicitly. It has no docFormalId or F columns,
            // which is why the formal loop below is guarded by the same flag.
            if (!AccountingVariables.FormalAccountMustBeInDocPrint)
            {
                sql = "SELECT     docs.docId, docs.orgId, docs.title, docs.fiscalYearId, docs.issueDate, " +
                        " docs.docNo, docs.debtorSum, docs.creditorSum, docs.isFinalized, docs.signer1, docs.signer2,  " +
                        " docs.signer3, docs.signer4, docs.signer5, docs.attachment, docs.isManual, " +
                        " docs.DocType, docRows.docRowId, docMiddles.docMiddleId,  " +
                        " docRows.accountId AS RaccountId, docRows.accountCode AS RaccountCode,  " +
                        " docRows.rowOrder AS RrowOrder, docRows.title AS Rtitle, docRows.debtor AS Rdebtor,  " +
                        " docRows.creditor AS Rcreditor, docRows.dailyPageNo AS RdailyPageNo,  " +
                        " docRows.dailyRowIndex AS RdailyRowIndex, docRows.chequeId AS RchequeId, " +
                        " docRows.fishNo AS RfishNo, docMiddles.accountId AS MaccountId,  " +
                        " docMiddles.accountCode AS MaccountCode, docMiddles.rowOrder AS MrowOrder,  " +
                        " docMiddles.title AS Mtitle, docMiddles.debtor AS Mdebtor,  " +
                        " docMiddles.creditor AS Mcreditor, docMiddles.dailyPageNo AS MdailyPageNo,  " +
                        " docMiddles.dailyRowIndex AS MdailyRowIndex, docMiddles.chequeId AS MchequeId,  " +
                        " docMiddles.fishNo AS MfishNo, docRows.isDebtor " +
                        "FROM         docs LEFT OUTER JOIN " +
                        " docRows ON docs.docId = docRows.docId LEFT OUTER JOIN " +
                        " docMiddles ON docRows.docRowId = docMiddles.docRowId ";
            }

            // cond is inserted verbatim after WHERE and may use columns of any joined table.
            // cond.Trim() requires a non-null string.
            if (cond.Trim().Equals("") == false)
            {
                sql = sql + " WHERE " + cond + " ";
            }
            // Ordering by issue date, doc number and the row orders keeps each document's rows
            // consecutive. It also keeps each docRow's middles and each middle's formals
            // consecutive, which the nested grouping loops below depend on.
            if (AccountingVariables.FormalAccountMustBeInDocPrint)
            {
                sql = sql + " ORDER BY docs.issueDate, docs.docNo, docRows.rowOrder, docMiddles.rowOrder, docFormals.rowOrder ";

            }
            else
            {
                sql = sql + " ORDER BY docs.issueDate, docs.docNo, docRows.rowOrder, docMiddles.rowOrder ";
            }
            // The db field is created on first use and kept on the instance. Its table, order and
            // condition settings carry over between the reads below.
            if (this.db == null)
            {
                this.db = commonFunction.getDB();
            }
            this.db.SelectSql = sql;
            DataSet ds = this.db.GetDataSet();
            // No matching rows returns null rather than an empty array. Past this check at least
            // one document is built, which the attachment step relies on when it reads d[0].
            if (commonFunction.isDataSetEmpty(ds))
            {
                return null;
            }
            // The progress maximum is the row count plus three. Two steps are taken here, and the
            // loops later set Value to the current row index.
            if (progress != null)
            {
                progress.Value = 0;
                progress.Maximum = ds.Tables[0].Rows.Count + 3;
                progress.Value++;
                progress.Value++;
            }

            // This subquery limits the detail and cheque reads to the selected documents. cond is
            // reapplied against docs alone, so these reads work only when cond uses columns that
            // docs has.
            string docsSubQuery = "docId In (SELECT docId FROM docs" + (cond.Trim().Equals("") ? "" : " WHERE " + cond) + ")";
            //docDetails;
            this.db.SetTableName("docDetails");
            // Document details for all selected documents are read once, ordered by rowOrder.
            // getDetails then filters them per row, middle and formal.
            this.db.SetOrderBy("rowOrder");
            this.db.SetCondition(docsSubQuery);
            DataSet dsDocDetails = this.db.GetDataSet();
            //chequeDocs
            this.db.SetTableName("ChequeDocRelation");
            // Cheque relations are also read once. GetRelatedChequeIds receives this dataset by
            // ref for each row, middle and formal.
            this.db.SetOrderBy("docId");
            this.db.SetCondition(docsSubQuery);
            DataSet dsChequeDocs = this.db.GetDataSet();


            // d collects documents in query order. The three lists are reused: each is cleared
            // before filling and copied out with ToArray, so later clears do not touch arrays
            // already assigned.
            List<docClass> d = new List<docClass>();
            DataRow row;
            docClass dC;
            List<docRowClass> drList = new List<docRowClass>();
            List<docMiddleClass> dmList = new List<docMiddleClass>();//for storing docMiddles in row
            List<docFormalClass> dfList = new List<docFormalClass>();//for storing docFormals in middle

            //create docRows
            docRowClass rC;
            docMiddleClass mC;
            docFormalClass fC;
            // One index i is shared by all nesting levels. Each level consumes rows while its
            // parent id matches and advances i past each consumed row. On leaving, it steps i back
            // by one so the enclosing level's i++ lands on the first unconsumed row. Example: doc
            // 5 at rows 0 to 2, doc 6 at row 3. The doc 5 loop ends with i at 3, steps back to 2,
            // and the for loop's i++ starts doc 6 at row 3.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                row = ds.Tables[0].Rows[i];

                // Document fields come from the first row of the document's group. isFinalized and
                // isManual are true only for the text "1".
                dC = new docClass();
                dC.docId = Convert.ToInt64(row["docId"].ToString());
                dC.orgId = Convert.ToInt64(row["orgId"].ToString());
                dC.title = row["title"].ToString();
                dC.fiscalYearId = Convert.ToInt64(row["fiscalYearId"].ToString());
                dC.issueDate = Convert.ToInt64(row["issueDate"].ToString());
                dC.docNo = Convert.ToInt64(row["docNo"].ToString());
                dC.debtorSum = Convert.ToDecimal(row["debtorSum"].ToString());
                dC.creditorSum = Convert.ToDecimal(row["creditorSum"].ToString());
                dC.isFinalized = row["isFinalized"].ToString().Equals("1");
                dC.signer1 = row["signer1"].ToString();
                dC.signer2 = row["signer2"].ToString(); ;
                dC.signer3 = row["signer3"].ToString(); ;
                dC.signer4 = row["signer4"].ToString(); ;
                dC.signer5 = row["signer5"].ToString(); ;
                dC.attachment = row["attachment"].ToString();
                dC.isManual = row["isManual"].ToString().Equals("1");
                dC.docType = row["docType"].ToString();

                drList.Clear();
                // A document with no docRows comes through the left join with DBNull in docRowId,
                // whose text is empty. It is added with an empty docRows array and no further
                // reads.
                if (row["docRowId"].ToString().Equals(""))
                {
                    dC.docRows = drList.ToArray();
                    d.Add(dC);
                    continue;
                }
                // This loop consumes the rows of this document. On its first pass row is already
                // row i, so it runs at least once. Each pass builds one docRowClass from the first
                // row of that docRow's group.
                while (row["docId"].ToString().Equals(ds.Tables[0].Rows[i]["docId"].ToString()))
                {
                    row = ds.Tables[0].Rows[i];
                    rC = new docRowClass();
                    rC.docRowId = Convert.ToInt64(row["docRowId"].ToString());
                    rC.docId = Convert.ToInt64(row["docId"].ToString());
                    rC.orgId = Convert.ToInt64(row["orgId"].ToString());
                    rC.issueDate = Convert.ToInt64(row["issueDate"].ToString());
                    rC.accountId = Convert.ToInt64(row["RaccountId"].ToString());
                    rC.accountCode = Convert.ToInt64(row["RaccountCode"].ToString());
                    rC.title = row["Rtitle"].ToString();
                    rC.debtor = Convert.ToDecimal(row["Rdebtor"].ToString());
                    rC.creditor = Convert.ToDecimal(row["Rcreditor"].ToString());
                    rC.rowOrder = Convert.ToInt64(row["RrowOrder"].ToString());
                    rC.isDebtor = row["isDebtor"].ToString().Equals("1");
                    // Cheque ids and details are looked up by level constant and id in the two
                    // datasets read above.
                    rC.chequeIds = GetRelatedChequeIds(AccountingVariables.MainAccountLevel, rC.docRowId, ref dsChequeDocs);
                    rC.fishNo = "";
                    if (row["RfishNo"] != null)
                        rC.fishNo = row["RfishNo"].ToString();
                    rC.dailyPageNo = 0;
                    // A missing value arrives as DBNull, whose text is empty, so the empty-string
                    // test keeps the default of 0.
                    if (row["RdailyPageNo"] != null)
                        if (row["RdailyPageNo"].ToString().Equals("") == false)
                            rC.dailyPageNo = Convert.ToInt64(row["RdailyPageNo"].ToString());
                    rC.dailyRowIndex = 0;
                    if (row["RdailyRowIndex"] != null)
                        if (row["RdailyRowIndex"].ToString().Equals("") == false)
                            rC.dailyRowIndex = Convert.ToInt64(row["RdailyRowIndex"].ToString());
                    rC.docDetails = getDetails(AccountingVariables.MainAccountLevel, rC.docRowId, dsDocDetails);
                    //docMiddle

                    dmList.Clear();
                    // Middles are read only when the row has a docMiddleId. Otherwise
                    // rC.docMiddles is not assigned here.
                    if (row["docMiddleId"] != null)
                    {
                        if (row["docMiddleId"].ToString().Equals("") == false)
                        {
                            // This loop consumes the rows of this docRow; each row carries one
                            // docMiddle. In formal mode, one middle may span several rows, one per
                            // formal, and those rows are consumed by the inner loop.
                            while (row["docRowId"].ToString().Equals(ds.Tables[0].Rows[i]["docRowId"].ToString()))
                            {
                                row = ds.Tables[0].Rows[i];
                                mC = new docMiddleClass();
                                mC.docMiddleId = Convert.ToInt64(row["docMiddleId"].ToString());
                                mC.docRowId = Convert.ToInt64(row["docRowId"].ToString());
                                mC.orgId = Convert.ToInt64(row["orgId"].ToString());
                                mC.issueDate = Convert.ToInt64(row["issueDate"].ToString());
                                mC.accountId = Convert.ToInt64(row["MaccountId"].ToString());
                                mC.accountCode = Convert.ToInt64(row["MaccountCode"].ToString());
                                mC.title = row["Mtitle"].ToString();
                                mC.debtor = Convert.ToDecimal(row["Mdebtor"].ToString());
                                mC.creditor = Convert.ToDecimal(row["Mcreditor"].ToString());
                                mC.rowOrder = Convert.ToInt64(row["MrowOrder"].ToString());
                                mC.isDebtor = row["isDebtor"].ToString().Equals("1");
                                mC.chequeIds = GetRelatedChequeIds(AccountingVariables.MiddleAccountLevel, mC.docMiddleId, ref dsChequeDocs);
                                mC.fishNo = "";
                                if (row["MfishNo"] != null)
                                    mC.fishNo = row["MfishNo"].ToString();
                                mC.docDetails = getDetails(AccountingVariables.MiddleAccountLevel, mC.docMiddleId, dsDocDetails);
                                mC.dailyPageNo = 0;
                                if (row["MdailyPageNo"] != null)
                                    if (row["MdailyPageNo"].ToString().Equals("") == false)
                                        mC.dailyPageNo = Convert.ToInt64(row["MdailyPageNo"].ToString());
                                mC.dailyRowIndex = 0;
                                if (row["MdailyRowIndex"] != null)
                                    if (row["MdailyRowIndex"].ToString().Equals("") == false)
                                        mC.dailyRowIndex = Convert.ToInt64(row["MdailyRowIndex"].ToString());
                                //docFormal                        

                                dfList.Clear();
                                // The formal columns exist only in the formal-mode query, so this
                                // guard has to match the flag that chose the SQL.
                                if (AccountingVariables.FormalAccountMustBeInDocPrint)
                                {
                                    if (row["docFormalId"] != null)
                                    {
                                        if (row["docFormalId"].ToString().Equals("") == false)
                                        {
                                            // This loop consumes the rows of this middle; each one
                                            // is a docFormal.
                                            while (row["docMiddleId"].ToString().Equals(ds.Tables[0].Rows[i]["docMiddleId"].ToString()))
                                            {
                                                row = ds.Tables[0].Rows[i];
                                                fC = new docFormalClass();
                                                fC.docMiddleId = Convert.ToInt64(row["docMiddleId"].ToString());
                                                fC.docFormalId = Convert.ToInt64(row["docFormalId"].ToString());
                                                fC.orgId = Convert.ToInt64(row["orgId"].ToString());
                                                fC.issueDate = Convert.ToInt64(row["issueDate"].ToString());
                                                fC.accountId = Convert.ToInt64(row["FaccountId"].ToString());
                                                fC.accountCode = Convert.ToInt64(row["FaccountCode"].ToString());
                                                fC.title = row["Ftitle"].ToString();
                                                fC.debtor = Convert.ToDecimal(row["Fdebtor"].ToString());
                                                fC.creditor = Convert.ToDecimal(row["Fcreditor"].ToString());
                                                fC.rowOrder = Convert.ToInt64(row["FrowOrder"].ToString());
                                                fC.isDebtor = row["isDebtor"].ToString().Equals("1");
                                                fC.chequeIds = GetRelatedChequeIds(AccountingVariables.FormalAccountLevel, fC.docFormalId, ref dsChequeDocs);
                                                fC.fishNo = "";
                                                if (row["FfishNo"] != null)
                                                    fC.fishNo = row["FfishNo"].ToString();
                                                fC.docDetails = getDetails(AccountingVariables.FormalAccountLevel, fC.docFormalId, dsDocDetails);
                                                fC.dailyPageNo = 0;
                                                if (row["FdailyPageNo"] != null)
                                                    if (row["FdailyPageNo"].ToString().Equals("") == false)
                                                        fC.dailyPageNo = Convert.ToInt64(row["FdailyPageNo"].ToString());
                                                fC.dailyRowIndex = 0;
                                                if (row["FdailyRowIndex"] != null)
                                                    if (row["FdailyRowIndex"].ToString().Equals("") == false)
                                                        fC.dailyRowIndex = Convert.ToInt64(row["FdailyRowIndex"].ToString());

                                                dfList.Add(fC);
                                                if (progress != null)
                                                {
                                                    progress.Value = i;
                                                }
                                                // i advances past the consumed row. At the end of
                                                // the table the loop breaks with i equal to the row
                                                // count, and the i-- after the loop brings it back
                                                // to the last row.
                                                i++;
                                                if (!(i < ds.Tables[0].Rows.Count))
                                                    break;
                                            }
                                            // Stepping back lets the middle loop's own i++ move to
                                            // the next unconsumed row.
                                            i--;
                                            // docFormals is assigned only when this middle has at
                                            // least one formal row.
                                            mC.docFormals = dfList.ToArray();
                                        }
                                    }
                                }
                                dmList.Add(mC);
                                if (progress != null)
                                {
                                    progress.Value = i;
                                }
                                // i advances past this middle's last row, using the same
                                // end-of-table break and step-back pattern as the formal level.
                                i++;
                                if (!(i < ds.Tables[0].Rows.Count))
                                    break;
                            }
                            // Stepping back lets the docRow loop's i++ move to the next unconsumed
                            // row.
                            i--;
                            rC.docMiddles = dmList.ToArray();
                        }
                    }

                    drList.Add(rC);
                    if (progress != null)
                    {
                        progress.Value = i;
                    }
                    // i advances past this docRow's last consumed row. The next pass of the while
                    // compares the next row's docId with this document's.
                    i++;
                    if (!(i < ds.Tables[0].Rows.Count))
                        break;
                }
                // Stepping back lets the for loop's i++ start the next document on its first row.
                i--;
                dC.docRows = drList.ToArray();
                d.Add(dC);
            }

            //docAttachments;
            StringBuilder cond1 = new StringBuilder();
            // This builds an OR list of all loaded docIds; for example, docs 5 and 7 give
            // (docId=5)OR(docId=7).
            cond1.Append("(docId=" + d[0].docId + ")");
            for (int i = 1; i < d.Count; i++)
            {
                cond1.Append("OR(docId=" + d[i].docId + ")");
            }

            this.db.SetTableName("docAttachments");
            this.db.SetCondition(cond1.ToString());
            // The ordering by docId set for the cheque read is still on db, so it is removed
            // before this read.
            this.db.RemoveOrderBy();
            ds = this.db.GetDataSet();
            // When no attachments exist, every document's attachments are left untouched.
            // Otherwise getDocAttachments picks each document's entries out of the one dataset.
            if (commonFunction.isDataSetEmpty(ds) == false)
            {
                for (int i = 0; i < d.Count; i++)
                    d[i].attachments = getDocAttachments(ds, d[i].docId);
            }


            // The documents are returned in the order of the main query: issue date, then doc
            // number.
            return d.ToArray();
        }

    }
}
