/*
 * Builds and shows Stimulsoft reports for a single accounting document and for one account's book.
 * It also builds, from the database, a paged table of running balances for printing. PrintPlusDoc
 * and PrintBook work in the same order: load an embedded report resource, set its dictionary
 * variables, register a DataTable under the name "DocRows", point DataBand1 on the first page at
 * that name, then show the report. Their row tables come from getPrintPlusDocRows,
 * getPrintBookRows and getPrintBookRowsTajmi. GetDaftareKolForPrintTemperory reads per-document
 * sums for the current fiscal year in account order. It inserts carry-out and carry-in rows
 * whenever the account changes or a page fills.
 */
using common;
using System.Collections.Generic;
using System.Data;

using System.Linq;

using System.Windows.Forms;
using Janus.Windows.GridEX;
using LoanCenter;

namespace AccountingEngin
{
    public partial class DocWorker
    {
        #region PrintPlusDoc-PrintPlusDocVariz-PrintPlusDocPishpardakht
        /// <summary>
        /// Shows one document as a report. The header values come from the document itself (sums,
        /// title, issue date, attachment, signers) and from shared settings (signer posts, region
        /// title). The rows come from getPrintPlusDocRows, with both display flags passed through
        /// unchanged.
        /// </summary>
        public void PrintPlusDoc(docClass doc, bool showTafsil, bool ForceshowTafsil)
        {
            // A null document shows nothing and raises nothing.
            if (doc == null) return;
            Stimulsoft.Report.StiReport rpt = new Stimulsoft.Report.StiReport();
            // A new StiReport is built and loaded from the embedded resource on every call, so
            // nothing set for one print carries over to the next.
            rpt.LoadEncryptedReport(LoanCenter.Properties.Resources.DocPrintPlus, "REPORT_PASSWORD");
            // The debtor and creditor totals are first rendered as currency text and then passed
            // through getFarsiText, so the report receives display strings, not numbers.
            rpt.Dictionary.Variables["DebtorAmountSum"].Value = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(doc.debtorSum.ToString()));
            rpt.Dictionary.Variables["CreditorAmountSum"].Value = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(doc.creditorSum.ToString()));
            rpt.Dictionary.Variables["DocTitle"].Value = common.commonFunction.getFarsiText(doc.title);
            rpt.Dictionary.Variables["IssueDate"].Value = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
            // When the setting is off, DocNo is set to an empty string rather than left at the
            // report's own default.
            if (AccountingVariables.DocNoMustBeshowInPrint)
                rpt.Dictionary.Variables["DocNo"].Value = commonFunction.getFarsiText(doc.docNo.ToString());
            else
                rpt.Dictionary.Variables["DocNo"].Value = "";

            rpt.Dictionary.Variables["RegionName"].Value = common.commonFunction.getFarsiText(AppSetting.ReportTitleForEtebar);
            // getDailyPageNos builds the page-number text for this document, which is converted
            // like the other header strings.
            rpt.Dictionary.Variables["DailyPages"].Value = common.commonFunction.getFarsiText(getDailyPageNos(doc));
            rpt.Dictionary.Variables["Attachment"].Value = commonFunction.getFarsiText(doc.attachment);
            // Here the signer names come from the document, whereas PrintBook takes them from
            // AccountingVariables; in both methods the signer posts come from AccountingVariables.
            rpt.Dictionary.Variables["Signer1"].Value = doc.signer1;
            rpt.Dictionary.Variables["Signer2"].Value = doc.signer2;
            rpt.Dictionary.Variables["Signer3"].Value = doc.signer3;
            rpt.Dictionary.Variables["Signer4"].Value = doc.signer4;
            rpt.Dictionary.Variables["Signer5"].Value = doc.signer5;
            rpt.Dictionary.Variables["SignerPost1"].Value = AccountingVariables.signerPost1;
            rpt.Dictionary.Variables["SignerPost2"].Value = AccountingVariables.signerPost2;
            rpt.Dictionary.Variables["SignerPost3"].Value = AccountingVariables.signerPost3;
            rpt.Dictionary.Variables["SignerPost4"].Value = AccountingVariables.signerPost4;
            rpt.Dictionary.Variables["SignerPost5"].Value = AccountingVariables.signerPost5;
            System.Data.DataTable dtDoc = getPrintPlusDocRows(doc, showTafsil, ForceshowTafsil);
            // The name given to RegData must match the DataSourceName assigned on the next line,
            // or the band is bound to no data.
            rpt.RegData("DocRows", dtDoc);
            ((Stimulsoft.Report.Components.StiDataBand)((Stimulsoft.Report.Components.StiContainer)rpt.Pages[0]).Components["DataBand1"]).DataSourceName = "DocRows";
            // Show opens the report preview, and the method returns nothing to its caller.
            rpt.Show();
        }
        #endregion

        #region PrintBook
        /// <summary>
        /// Shows the book report for one account between two dates. The account level picks the
        /// heading, type picks which row builder fills the table, and the four ref strings filled
        /// by that builder become the report's totals and remain variables.
        /// </summary>
        public void PrintBook(AccountClass acc, long startDate, long endDate, string type)
        {
            if (acc == null) return;
            string bedehkar = "";
            string bestankar = "";
            string tedad = "";
            string remain = "";
            string bookTitle = "";

            // The three level checks are independent. An account whose level matches none of the
            // three AccountingVariables levels gets an empty heading.
            if (acc.accountLevel == AccountingVariables.MainAccountLevel)
            {
                bookTitle = "دفتر کل";
            }
            if (acc.accountLevel == AccountingVariables.MiddleAccountLevel)
            {
                bookTitle = "دفتر معين";
            }
            if (acc.accountLevel == AccountingVariables.FormalAccountLevel)
            {
                bookTitle = "دفتر تفصيل";

            }
            // Only "Ady" and "Tajmi" fill the table. Any other type reaches the report with
            // tblBook still null and the four sums still empty strings.
            System.Data.DataTable tblBook = null;
            if (type == "Ady")
            {
                // With ShowDocSameInput on, the "Ady" builder is called with two extra true
                // arguments; otherwise it runs with its default arguments.
                if (AccountingVariables.ShowDocSameInput)
                    tblBook = getPrintBookRows(acc, startDate, endDate, AccountingVariables.FiscalYearId, ref bedehkar, ref bestankar, ref tedad, ref remain, true, true);
                else
                    tblBook = getPrintBookRows(acc, startDate, endDate, AccountingVariables.FiscalYearId, ref bedehkar, ref bestankar, ref tedad, ref remain);
            }
            else if (type == "Tajmi")
                tblBook = getPrintBookRowsTajmi(acc, startDate, endDate, AccountingVariables.FiscalYearId, ref bedehkar, ref bestankar, ref tedad, ref remain);
            Stimulsoft.Report.StiReport rpt = new Stimulsoft.Report.StiReport();
            rpt.LoadEncryptedReport(LoanCenter.Properties.Resources.AllBookPrint, "REPORT_PASSWORD");
            // These four values are passed exactly as the row builder returned them, without the
            // getFarsiText conversion applied to the account title and code.
            rpt.Dictionary.Variables["DebtorSum"].Value = bedehkar;
            rpt.Dictionary.Variables["CreditorSum"].Value = bestankar;
            rpt.Dictionary.Variables["RemainState"].Value = tedad;
            rpt.Dictionary.Variables["RemainSum"].Value = remain;
            rpt.Dictionary.Variables["AccountTitle"].Value = common.commonFunction.getFarsiText(acc.title);
            rpt.Dictionary.Variables["AccountCode"].Value = common.commonFunction.getFarsiText(acc.accountCode.ToString());
            // The region variable takes the Etebar report title only for that fund type, and the
            // center name for every other type.
            if (LoanCenter.AppSetting.SandooghType == SandooghTypes.Etebar)
                rpt.Dictionary.Variables["RegionName"].Value = LoanCenter.AppSetting.ReportTitleForEtebar;
            else
                rpt.Dictionary.Variables["RegionName"].Value = LoanCenter.AppSetting.LoanCenterName;

            // Only the "Ady" book prints its date range. Each date goes through
            // DateTimeManager.ChangeDate and getFarsiText behind a prefix label, while other types
            // clear both variables.
            if (type == "Ady")
            {
                rpt.Dictionary.Variables["startDate"].Value = "از تاریخ: " + common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(startDate).ToString());
                rpt.Dictionary.Variables["endDate"].Value = "تا تاریخ: " + common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(endDate).ToString());
            }
            else
            {
                rpt.Dictionary.Variables["startDate"].Value = "";
                rpt.Dictionary.Variables["endDate"].Value = "";
            }
            rpt.Dictionary.Variables["BookTitle"].Value = bookTitle;
            // The book's signer names come from shared settings, not from any document.
            rpt.Dictionary.Variables["Signer1"].Value = AccountingVariables.signer1;
            rpt.Dictionary.Variables["Signer2"].Value = AccountingVariables.signer2;
            rpt.Dictionary.Variables["Signer3"].Value = AccountingVariables.signer3;
            rpt.Dictionary.Variables["Signer4"].Value = AccountingVariables.signer4;
            rpt.Dictionary.Variables["Signer5"].Value = AccountingVariables.signer5;
            rpt.Dictionary.Variables["SignerPost1"].Value = AccountingVariables.signerPost1;
            rpt.Dictionary.Variables["SignerPost2"].Value = AccountingVariables.signerPost2;
            rpt.Dictionary.Variables["SignerPost3"].Value = AccountingVariables.signerPost3;
            rpt.Dictionary.Variables["SignerPost4"].Value = AccountingVariables.signerPost4;
            rpt.Dictionary.Variables["SignerPost5"].Value = AccountingVariables.signerPost5;

            // This is the same binding step as in PrintPlusDoc: the registered name and the band's
            // DataSourceName must agree.
            rpt.RegData("DocRows", tblBook);
            ((Stimulsoft.Report.Components.StiDataBand)((Stimulsoft.Report.Components.StiContainer)rpt.Pages[0]).Components["DataBand1"]).DataSourceName = "DocRows";
            rpt.Show();

        }
        #endregion


        #region getDaftare kol

        /// <summary>
        /// Builds the whole ledger table for the current fiscal year, ready for paged printing.
        /// Each source row is one document's amounts summed per account and row title. The output
        /// interleaves those rows with carry-out rows (PageBreak 1) and carry-in rows (PageBreak 0)
        /// at account changes and full pages. Every value in the result is a display string.
        /// </summary>
        public System.Data.DataTable GetDaftareKolForPrintTemperory()
        {

            // The finally block closes the connection, so it is released whether the query and the
            // loop succeed or throw.
            common.DBAccess d = common.commonFunction.getDB();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            try
            {
                // Groups doc rows by document, row title, account, issue date and document number,
                // summing Debtor and Creditor, and the outer select adds a constant PageBreak of
                // 0. The loop finds an account change only by comparing a row with the one before
                // it. The order by account, date and number keeps each account's rows together,
                // which that comparison depends on.
                d.SelectSql = @"  select DocTitle,DocrowTitle,accountId,title as GeneralAccountTitle, Debtor  , Creditor ,IssueDate,DailyPageNo,0 as PageBreak
                             from(
		            select d.docid, d.Title as DocTitle,dr.Title as DocrowTitle, dr.accountId,a.Title, sum(dr.Debtor) as Debtor, sum(dr.Creditor) as Creditor , d.IssueDate ,d.DocNo as DailyPageNo 
		            from docs d inner join DocRows dr on d.DocId=dr.DocId  inner join accounts a on a.accountId=dr.accountId 
		            where  d.FiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + @" 
                    group by d.docid, d.Title ,dr.Title , dr.accountId,a.Title, d.IssueDate ,d.DocNo ) t
                        order by accountId, IssueDate,DailyPageNo";
                System.Data.DataSet ds = d.GetDataSet();
                // On an empty result dt stays the new empty table, so the loop runs zero times and
                // dt2 is returned with its columns but no rows.
                if (!common.commonFunction.isDataSetEmpty(ds))
                    dt = ds.Tables[0];
                d.DisConnect();
                // The output columns are added without a type, so they hold strings, which is why
                // every value written below is formatted text.
                dt2.Columns.Add("debtor");
                dt2.Columns.Add("creditor");
                dt2.Columns.Add("DailyPageNo");
                dt2.Columns.Add("IssueDate");
                dt2.Columns.Add("RowTitle");
                dt2.Columns.Add("State");
                dt2.Columns.Add("Remain");
                dt2.Columns.Add("currPageNo");
                dt2.Columns.Add("CorrectFromatRow");
                dt2.Columns.Add("GeneralAccountTitle");
                dt2.Columns.Add("PageBreak");
                //*******************************************
                long tmpDebtorSum = 0;
                // tmpDebtorSum and tmpCredtorSum, together with tmpRemain and tmpState, hold the
                // current account's running balance. That balance is printed on each data row and
                // restarts at every account change.
                long tmpCredtorSum = 0;
                long tmpRemain = 0;
                string tmpState = "";
                // currPageNo starts at 1 and grows by one at every carry-out, whether it comes
                // from an account change or a full page.
                int currPageNo = 1;
                // selectNewBookLabel marks the first row of a new account, and newPage tells the
                // account branch to zero the page totals. Both are set for each row from the
                // account comparison below.
                bool selectNewBookLabel = false;
                bool newPage = false;

                // newPageCount counts the data rows on the current page. It is reset to 1 at each
                // break and incremented after every row. Example with CountofRows 20: rows counted
                // 1 to 20 are written, and the row that arrives with the count at 21 triggers a
                // page break before it is written.
                int newPageCount = 1;
                // TempdebtorSum and TempcredtorSum are the page-carry totals shown on carry rows.
                // They are zeroed only on an account change, so they keep growing across the
                // full-page breaks of one account.
                long TempdebtorSum = 0;
                long TempcredtorSum = 0;

                // A single opening carry-in row for page 1 is written before the first account. It
                // has zero amounts and the first row's account title and id.
                if (dt.Rows.Count > 0)
                {
                    DataRow dr1 = dt2.NewRow();

                    dr1["debtor"] = common.commonFunction.getFarsiText("0");
                    dr1["creditor"] = common.commonFunction.getFarsiText("0");
                    dr1["DailyPageNo"] = "";
                    dr1["RowTitle"] = "---- منقول از صفحه ";
                    dr1["IssueDate"] = "";
                    dr1["State"] = tmpState;
                    dr1["debtor"] = common.commonFunction.getFarsiText("0");
                    dr1["creditor"] = common.commonFunction.getFarsiText("0");
                    dr1["Remain"] = common.commonFunction.getFarsiText("0");
                    dr1["currPageNo"] = common.commonFunction.getFarsiText(currPageNo.ToString());
                    dr1["CorrectFromatRow"] = 0;
                    // Every output row repeats the account title and then the account id, each
                    // converted with getFarsiText and separated by spaces.
                    dr1["GeneralAccountTitle"] = common.commonFunction.getFarsiText(dt.Rows[0]["GeneralAccountTitle"].ToString()) + " " + common.commonFunction.getFarsiText(dt.Rows[0]["accountId"].ToString()) + " ";
                    dr1["PageBreak"] = 0;

                    dt2.Rows.Add(dr1);

                }
                // Row 0 never counts as an account change, because selectNewBookLabel starts false
                // and is only updated from i = 1 on, so row 0 goes through the normal page branch.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i >= 1)
                    {
                        // Account ids are compared as parsed longs, so a non-numeric id makes
                        // long.Parse throw.
                        if (long.Parse(dt.Rows[i]["accountId"].ToString()) != long.Parse(dt.Rows[i - 1]["accountId"].ToString()))
                        {
                            selectNewBookLabel = true;
                            newPage = true;
                        }
                        else
                        {
                            selectNewBookLabel = false;
                            newPage = false;
                        }
                    }

                    // isfirstinNewPAge tells the page branch whether dr2 has already been used for
                    // carry rows, in which case a fresh row is needed for the data.
                    bool isfirstinNewPAge = false;

                 
                    long tmp = 0;

                    // TryParse leaves tmp at 0 for a null or non-numeric amount, so such a value
                    // adds nothing to the running balance here. The later long.Parse on the same
                    // field throws on it.
                    long.TryParse(dt.Rows[i]["debtor"].ToString(), out tmp);
                    // On an account change the running sums restart with this row's amounts
                    // instead of adding to the previous account's.
                    if (selectNewBookLabel) tmpDebtorSum = tmp; else tmpDebtorSum += tmp;
                    tmp = 0;
                    long.TryParse(dt.Rows[i]["creditor"].ToString(), out tmp);
                    if (selectNewBookLabel) tmpCredtorSum = tmp; else tmpCredtorSum += tmp;

                    // The remain is always the positive difference, and the state string shows
                    // which side is larger. Example: running debtor 500 and creditor 200 give
                    // remain 300 with the debtor-side marker, 200 and 500 give 300 with the
                    // creditor-side marker, and equal sums give 0 with an empty state.
                    if (tmpDebtorSum - tmpCredtorSum > 0)
                    {
                        tmpState = "بد";
                        tmpRemain = tmpDebtorSum - tmpCredtorSum;
                    }
                    else if (tmpDebtorSum - tmpCredtorSum < 0)
                    {
                        tmpState = "بس";
                        tmpRemain = tmpCredtorSum - tmpDebtorSum;
                    }
                    else
                    {
                        tmpState = "";
                        tmpRemain = 0;
                    }


                    // The data row's title is the document title from the query.
                    string dr = "";
                    dr = common.commonFunction.getFarsiText(dt.Rows[i]["DocTitle"].ToString());
                    // This row holds the data when no break happens. Otherwise it is filled as the
                    // carry-out row and a new row is taken later.
                    DataRow dr2 = dt2.NewRow();
                    if (selectNewBookLabel)
                    {
                        // At an account change the page number moves on before the carry rows are
                        // written.
                        currPageNo++;
                        dr2["DailyPageNo"] = "";
                        // The carry-out row that closes the previous account shows that account's
                        // page totals. They do not yet include row i, which is added only after it
                        // is written. Example: earlier rows of 100 and 50 debit and 30 credit give
                        // a carry-out of 150 and 30, with remain 120 on the debtor side.
                        dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempdebtorSum.ToString()));
                        dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempcredtorSum.ToString()));
                        if (TempdebtorSum > TempcredtorSum)
                        {
                            dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempdebtorSum - TempcredtorSum).ToString()));
                            dr2["State"] = "بد";
                        }
                        else if (TempdebtorSum < TempcredtorSum)
                        {
                            dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempcredtorSum - TempdebtorSum).ToString()));
                            dr2["State"] = "بس";
                        }
                        else
                        {
                            dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                            dr2["State"] = "";
                        }
                        if (selectNewBookLabel)
                            dr2["RowTitle"] = "---- نقل به صفحه ";
                        else
                            dr2["RowTitle"] = " نقل به صفحه " + common.commonFunction.getFarsiText(currPageNo.ToString());
                        dr2["IssueDate"] = "";
                        dr2["CorrectFromatRow"] = 0;
                        dr2["GeneralAccountTitle"] = common.commonFunction.getFarsiText(dt.Rows[i]["GeneralAccountTitle"].ToString()) + " " + common.commonFunction.getFarsiText(dt.Rows[i]["accountId"].ToString()) + " ";
                        // PageBreak 1 marks the carry-out as the last row of its page; every other
                        // row written here carries 0.
                        dr2["PageBreak"] = 1;
                        dt2.Rows.Add(dr2);
                        dr2 = dt2.NewRow();
                        dr2["DailyPageNo"] = "";

                        if (selectNewBookLabel)
                        {
                            // The carry-in row of a new account starts from zero amounts and an
                            // empty state, since nothing has yet been carried within that account.
                            dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                            dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                            dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                            dr2["State"] = "";
                        }
                        else
                        {
                            dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempdebtorSum.ToString()));
                            dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempcredtorSum.ToString()));
                            if (TempdebtorSum > TempcredtorSum)
                            {
                                dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempdebtorSum - TempcredtorSum).ToString()));
                                dr2["State"] = "بد";
                            }
                            else if (TempdebtorSum < TempcredtorSum)
                            {
                                dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempcredtorSum - TempdebtorSum).ToString()));
                                dr2["State"] = "بس";
                            }
                            else
                            {
                                dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                dr2["State"] = "";
                            }
                        }
                        if (selectNewBookLabel)
                            dr2["RowTitle"] = "---- منقول از صفحه ";
                        else
                            dr2["RowTitle"] = " منقول از صفحه " + common.commonFunction.getFarsiText((currPageNo - 1).ToString());
                        dr2["IssueDate"] = "";
                        dr2["currPageNo"] = common.commonFunction.getFarsiText(currPageNo.ToString());
                        dr2["CorrectFromatRow"] = 0;
                        dr2["GeneralAccountTitle"] = common.commonFunction.getFarsiText(dt.Rows[i]["GeneralAccountTitle"].ToString()) + " " + common.commonFunction.getFarsiText(dt.Rows[i]["accountId"].ToString()) + " ";
                        dr2["PageBreak"] = 0;
                        dt2.Rows.Add(dr2);
                        dr2 = dt2.NewRow();

                        // The data row shows the query's summed amounts as currency. Its State and
                        // Remain show the running balance up to and including this row.
                        dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dt.Rows[i]["debtor"].ToString()));
                        dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dt.Rows[i]["creditor"].ToString()));
                        dr2["DailyPageNo"] = common.commonFunction.getFarsiText(dt.Rows[i]["DailyPageNo"].ToString());
                        // The IssueDate column must hold a numeric value for
                        // DateTimeManager.ChangeDate. A null or text value makes long.Parse throw,
                        // and the exception is passed on to the caller.
                        dr2["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(dt.Rows[i]["IssueDate"].ToString())));
                        dr2["RowTitle"] = dr;
                        dr2["currPageNo"] = common.commonFunction.getFarsiText(currPageNo.ToString());
                        tmp = 0;
                        long.TryParse(dt.Rows[i]["debtor"].ToString(), out tmp);
                        // CorrectFromatRow stays unset when both amounts are 0. When both are
                        // positive, the creditor value is written second and is the one kept.
                        if (tmp > 0) dr2["CorrectFromatRow"] = (int)rowFormatting.debtorFormatting;
                        tmp = 0;
                        long.TryParse(dt.Rows[i]["creditor"].ToString(), out tmp);
                        if (tmp > 0) dr2["CorrectFromatRow"] = (int)rowFormatting.creditorFormatting;
                        dr2["State"] = tmpState;
                        dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(tmpRemain.ToString()));
                        dr2["GeneralAccountTitle"] = commonFunction.getFarsiText(dt.Rows[i]["GeneralAccountTitle"].ToString()) + " " + commonFunction.getFarsiText(dt.Rows[i]["accountId"].ToString()) + " ";
                        dr2["PageBreak"] = 0;
                        dt2.Rows.Add(dr2);
                        // After the account-change rows, counting restarts at 1, so the new
                        // account's first page holds CountofRows data rows before it breaks.
                        selectNewBookLabel = false;
                        newPageCount = 1;
                        // Zeroing here, before the additions at the end of the iteration, makes
                        // the new account's page totals begin with this row's amounts.
                        if (newPage)
                        {
                            TempdebtorSum = 0;
                            TempcredtorSum = 0;

                        }


                    }
                    else
                    {
                        // This is a page-full break within the same account. Here
                        // selectNewBookLabel is false, so the carry rows take the titles with page
                        // numbers and show the running page totals.
                        if (newPageCount % (common.Variables.CountofRows + 1) == 0)
                        {
                            currPageNo++;
                            dr2["DailyPageNo"] = "";
                            // The carry-out row holds the page totals so far, without row i, with
                            // the remain as their positive difference and a title naming the new
                            // page number.
                            dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempdebtorSum.ToString()));
                            dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempcredtorSum.ToString()));
                            if (TempdebtorSum > TempcredtorSum)
                            {
                                dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempdebtorSum - TempcredtorSum).ToString()));
                                dr2["State"] = "بد";
                            }
                            else if (TempdebtorSum < TempcredtorSum)
                            {
                                dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempcredtorSum - TempdebtorSum).ToString()));
                                dr2["State"] = "بس";
                            }
                            else
                            {
                                dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                dr2["State"] = "";
                            }
                            if (selectNewBookLabel)
                                dr2["RowTitle"] = "---- نقل به صفحه ";
                            else
                                dr2["RowTitle"] = " نقل به صفحه " + common.commonFunction.getFarsiText(currPageNo.ToString());
                            dr2["IssueDate"] = "";
                            dr2["CorrectFromatRow"] = 0;
                            dr2["GeneralAccountTitle"] = common.commonFunction.getFarsiText(dt.Rows[i]["GeneralAccountTitle"].ToString()) + " " + common.commonFunction.getFarsiText(dt.Rows[i]["accountId"].ToString()) + " ";
                            dr2["PageBreak"] = 1;
                            dt2.Rows.Add(dr2);
                            dr2 = dt2.NewRow();

                            dr2["DailyPageNo"] = "";

                            if (selectNewBookLabel)
                            {
                                dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                dr2["State"] = "";
                            }
                            else
                            {
                                // The carry-in row repeats the same totals, so the next page opens
                                // from the last page's figures under a title naming the previous
                                // page (currPageNo - 1).
                                dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempdebtorSum.ToString()));
                                dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(TempcredtorSum.ToString()));

                                if (TempdebtorSum > TempcredtorSum)
                                {
                                    dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempdebtorSum - TempcredtorSum).ToString()));
                                    dr2["State"] = "بد";
                                }
                                else if (TempdebtorSum < TempcredtorSum)
                                {
                                    dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((TempcredtorSum - TempdebtorSum).ToString()));
                                    dr2["State"] = "بس";
                                }
                                else
                                {
                                    dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                    dr2["State"] = "";
                                }
                            }
                            if (selectNewBookLabel)
                                dr2["RowTitle"] = "---- منقول از صفحه ";
                            else
                                dr2["RowTitle"] = " منقول از صفحه " + common.commonFunction.getFarsiText((currPageNo - 1).ToString());
                            dr2["IssueDate"] = "";
                            dr2["currPageNo"] = common.commonFunction.getFarsiText(currPageNo.ToString());
                            dr2["CorrectFromatRow"] = 0;
                            dr2["GeneralAccountTitle"] = common.commonFunction.getFarsiText(dt.Rows[i]["GeneralAccountTitle"].ToString()) + " " + common.commonFunction.getFarsiText(dt.Rows[i]["accountId"].ToString()) + " ";
                            dr2["PageBreak"] = 0;
                            dt2.Rows.Add(dr2);
                            // The page totals are not zeroed on this path, so they keep
                            // accumulating into the next page's carry rows.
                            newPageCount = 1;
                            isfirstinNewPAge = true;
                            if (selectNewBookLabel)
                            {
                                TempdebtorSum = 0;
                                TempcredtorSum = 0;

                            }

                        }

                         // After a break dr2 already holds the carry-in row, so a new row is taken
                         // for the data. Without a break, the row created earlier in the iteration
                         // is still unused and is filled here.
                         if (isfirstinNewPAge) dr2 = dt2.NewRow();
                        dr2["debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dt.Rows[i]["debtor"].ToString()));
                        dr2["creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dt.Rows[i]["creditor"].ToString()));
                        dr2["DailyPageNo"] = common.commonFunction.getFarsiText(dt.Rows[i]["DailyPageNo"].ToString());
                        // This is formatted like the data row of the account-change branch, and
                        // the issue date throws here too on a null or non-numeric value.
                        dr2["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(dt.Rows[i]["IssueDate"].ToString())));
                        dr2["RowTitle"] = dr;
                        dr2["currPageNo"] = common.commonFunction.getFarsiText(currPageNo.ToString());
                        tmp = 0;
                        long.TryParse(dt.Rows[i]["debtor"].ToString(), out tmp);
                        if (tmp > 0) dr2["CorrectFromatRow"] = (int)rowFormatting.debtorFormatting;
                        tmp = 0;
                        long.TryParse(dt.Rows[i]["creditor"].ToString(), out tmp);
                        if (tmp > 0) dr2["CorrectFromatRow"] = (int)rowFormatting.creditorFormatting;
                        dr2["State"] = tmpState;
                        dr2["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(tmpRemain.ToString()));
                        dr2["GeneralAccountTitle"] = common.commonFunction.getFarsiText(dt.Rows[i]["GeneralAccountTitle"].ToString()) + " " + common.commonFunction.getFarsiText(dt.Rows[i]["accountId"].ToString()) + " ";
                        dr2["PageBreak"] = 0;
                        dt2.Rows.Add(dr2);

                    }
                    // The page totals are added after the row is written. A carry row emitted for
                    // row i therefore holds the totals of the rows before i, not including i.
                    // long.Parse throws on a non-numeric amount, and the exception goes on to the
                    // caller.
                    TempdebtorSum += long.Parse(dt.Rows[i]["debtor"].ToString());
                    TempcredtorSum += long.Parse(dt.Rows[i]["creditor"].ToString());
                    // Counts every data row, including the first row after a break, which is
                    // counted as 1.
                    newPageCount++;

                }
                // The table is returned from inside the try, and the finally still closes the
                // connection before control leaves the method.
                return dt2;
            }
            // Any failure goes on to the caller instead of returning a partial table.
            finally { d.DisConnect(); }


        }
        #endregion

    }
}
