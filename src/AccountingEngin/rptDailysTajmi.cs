/*
 * Prints the pages of the daily journal from a DataSet whose rows carry a PageNo, one printed page
 * for each entry of pageNos. Each page prints the carried-forward debit and credit totals in its
 * header, adds each printed row's amount to them in printContent, and shows the new totals in its
 * footer. The footer total is labeled as carried forward, or as the grand total followed by the
 * signers on the page whose number equals the largest journal page number for the organization and
 * fiscal year. printHeader advances pageIndex, printContent resumes from PrintedRowIdex and stops
 * at the first row of another page, and printFooter continues from the Y the content left, so the
 * three must run in that order for each page. The totals can be read and replaced from outside
 * through the accessor methods.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using common;
using System.Data;
using System.Drawing;
using LoanCenter;

namespace AccountingEngin
{
    /// <summary>
    /// This class prints the pages of the daily journal.
    /// </summary>
    public class rptDailysTajmi : PrintManager
    {
        /// <summary>
        /// Organization and fiscal year are used only to look up the last journal page number in
        /// the footer.
        /// </summary>
        private long orgId;
        private long fiscalYearId;

        int X, Y, W, H;

        /// <summary>
        /// Journal page numbers to print, in order; pageIndex points at the one currently being
        /// printed.
        /// </summary>
        long[] pageNos;
        int pageIndex;
        private const int FOOTER_HEIGHT = 150;
        /// <summary>
        /// Index of the next DataSet row to print; it is never reset, so each page picks up where
        /// the previous one stopped.
        /// </summary>
        int PrintedRowIdex = 0;

        /// <summary>
        /// Running debit and credit totals: they start at the values carried in, grow with each
        /// printed row, and are printed in this page's footer and again as the next page's
        /// carried-forward row.
        /// </summary>
        private decimal prePageDebtorSum;
        private decimal prePageCreditorSum;

        /// <summary>
        /// Rows to print are read from the first table of this DataSet.
        /// </summary>
        DataSet dsData = null;

        DBAccess db;

        /// <summary>
        /// Creates the daily journal report for the given pages and fills the print fields.
        /// </summary>
        public rptDailysTajmi(PrintPageEventArgs doc, long orgId, long fiscalYearId, long[] pageNos, decimal prePageDebtorSum, decimal prePageCreditorSum, DataSet dsData, PaperTypeClass paper)
            : base(doc, paper)
        {
            // Opened with KeepConnection set and cleared in hasNextPage once no pages remain.
            db = commonFunction.getDB("docRows");
            db.KeepConnection = true;

            this.orgId = orgId;
            this.dsData = dsData;
            this.fiscalYearId = fiscalYearId;
            this.pageNos = pageNos;
            // Starts one before the first page because printHeader increments it before reading
            // pageNos.
            pageIndex = -1;
            this.prePageDebtorSum = prePageDebtorSum;
            this.prePageCreditorSum = prePageCreditorSum;

            createPrintFields();
        }

        /// <summary>
        /// Six columns, from left to right credit, debit, description, account code, date and row
        /// number; the percentages add up to 100, and each width is that percent of the paper
        /// width.
        /// </summary>
        private void createPrintFields()
        {

            // printFields
            currentPrintFields = new printFields[6];
            int i = 0;

            printFields pField1 = new printFields();
            pField1.fieldName = "creditor";
            pField1.fieldPercent = 13;
            pField1.isDateField = false;
            pField1.colOrder = 0;
            pField1.title = "بستانکار";
            currentPrintFields[i++] = pField1;

            printFields pField2 = new printFields();
            pField2.fieldName = "debtor";
            pField2.fieldPercent = 13;
            pField2.isDateField = false;
            pField2.colOrder = 1;
            pField2.title = "بدهکار";
            currentPrintFields[i++] = pField2;

            printFields pField3 = new printFields();
            pField3.fieldName = "title";
            pField3.fieldPercent = 46;
            pField3.isDateField = false;
            pField3.colOrder = 2;
            pField3.title = "شـــــــرح";
            currentPrintFields[i++] = pField3;

            printFields pField4 = new printFields();
            pField4.fieldName = "accountCode";
            pField4.fieldPercent = 8;
            pField4.isDateField = false;
            pField4.colOrder = 3;
            pField4.title = "کد حساب";
            currentPrintFields[i++] = pField4;

            printFields pField5 = new printFields();
            pField5.fieldName = "issueDate";
            pField5.fieldPercent = 13;
            pField5.isDateField = true;
            pField5.colOrder = 4;
            pField5.title = "تاريخ";
            currentPrintFields[i++] = pField5;

            printFields pField6 = new printFields();
            pField6.fieldName = "dailyRowIndex";
            pField6.fieldPercent = 7;
            pField6.isDateField = false;
            pField6.colOrder = 5;
            pField6.title = "رديف";
            currentPrintFields[i++] = pField6;

            for (int j = 0; j < currentPrintFields.Length; j++)
            {
                currentPrintFields[j].titleFont = PrintFontClass.fontListTitle;
                currentPrintFields[j].dataFont = PrintFontClass.fontListText;
            }


            // The amount and date columns replace the default list font after the loop has set it.
            currentPrintFields[0].dataFont = PrintFontClass.fontPrice;
            currentPrintFields[1].dataFont = PrintFontClass.fontPrice;
            currentPrintFields[4].dataFont = PrintFontClass.fontDate;
        }

        /// <summary>
        /// Sets the index of the current page in the list of page numbers.
        /// </summary>
        /// <param name="pageIndex">
        /// Index into the page numbers being printed
        /// </param> 
        public void setPageIndex(int pageIndex)
        {
            // Because printHeader increments pageIndex before using it, setting k here makes the
            // next header print pageNos[k+1].
            this.pageIndex = pageIndex;
        }

        /// <summary>
        /// Print general informations of the page e.g. page number, orgTitle, column titles and the carried-forward sums.
        /// </summary>
        public override void printHeader()
        {
            // The increment comes first, so each header call moves to the next page, and calling
            // it twice for one page would skip a page number.
            H = PrintManagment.GetTextHeight(PrintFontClass.fontMainTitle, " ");
            pageIndex++;
            X = F_X;
            Y = F_Y;
            W = paperType.Width;

            printCenter("دفتر روزنامه", PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;

            // The number printed is the journal page number from pageNos, not the index.
            printLeft("شماره :  " + commonFunction.getFarsiText(pageNos[pageIndex].ToString()), PrintFontClass.fontMainTitle, X, Y, W, H, false);

            X = F_X;
            Y += H;
            string orgTitle = AccountingVariables.OrgTitle;
            printCenter(commonFunction.getFarsiText(orgTitle), PrintFontClass.fontMainTitle, X, Y, W, H, false);
            X = F_X;
            Y += H;

            H = PrintManagment.GetTextHeight(PrintFontClass.fontListTitle, " ");
            H *= 2;

            // Initial headerTable row
            foreach (printFields pField in currentPrintFields)
            {
                W = pField.fieldPercent * paperType.Width / 100;
                doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));

                printCenter(commonFunction.getFarsiText(pField.title), pField.titleFont, X, Y, W, H, true);
                X += W;
            }
            Y += H;


            // Initial row by sumation of debtorSum and creditorSum
            H = PrintManagment.GetTextHeight(PrintFontClass.fontListText, " ");

            // A total whose text is exactly "0" is printed as an empty cell.
            string text = prePageCreditorSum.ToString();

            if (text.Equals("0"))
                text = "";

            X = F_X;
            W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), PrintFontClass.fontPrice, X, Y, W, H, true);
            X += W;


            W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
            text = prePageDebtorSum.ToString();

            if (text.Equals("0"))
                text = "";

            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), PrintFontClass.fontPrice, X, Y, W, H, true);
            X += W;


            W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
            string centerText = "منقول";
            // From the second journal page on, the description names the previous page: page 7
            // shows the carried amounts as coming from page 6.
            if (pageNos[pageIndex] > 1)
            {
                centerText += "  از صفحه  " + commonFunction.getFarsiText(((int)pageNos[pageIndex] - 1).ToString());
            }
            printCenter(centerText, currentPrintFields[2].dataFont, X, Y, W, H, true);
            X += W;


            W = currentPrintFields[3].fieldPercent * paperType.Width / 100;
            printCenter("", PrintFontClass.fontListText, X, Y, W, H, true);
            X += W;


            W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
            printCenter("", PrintFontClass.fontListText, X, Y, W, H, true);
            X += W;


            // Y is not moved past the carried-forward row, because printContent adds H before each
            // line and its first row lands just below this one.
            W = currentPrintFields[5].fieldPercent * paperType.Width / 100;
            printCenter("", PrintFontClass.fontListText, X, Y, W, H, true);
        }

        /// <summary>
        /// Prints the rows of the current page and adds their amounts to the running sums.
        /// </summary>
        public override void printContent()
        {
            // Prints the rows belonging to pageNos[pageIndex], starting at PrintedRowIdex.
            X = F_X;

            // pintLine starts true, so the first row on a page gets a separator line even when it
            // continues a document from the previous page; isFirstRow starts false, so such a row
            // gets no row number.
            bool pintLine = true;
            bool isFirstRow = false;

            for (int i = PrintedRowIdex; i < dsData.Tables[0].Rows.Count; i++)
            {
                DataRow row = dsData.Tables[0].Rows[i];

                // Returns at the first row of another page without consuming it, so that row
                // starts the next page; the table must be grouped by PageNo in the order of
                // pageNos, since a row whose PageNo differs from the current page number ends the
                // page.
                if (System.Convert.ToInt64(row["PageNo"].ToString()) != pageNos[pageIndex])
                    return;

                PrintedRowIdex++;

                // A printRowIndex of "1" marks the first line of a document: that line gets the
                // separator and the daily row number, and later lines of the same document get
                // neither.
                if (row["printRowIndex"].ToString().Equals("1"))
                {
                    isFirstRow = true;
                    pintLine = true;
                }

                // A row is printed as a debit line only when debtor is positive and creditor is
                // zero, and as a credit line only in the opposite case; a row with both amounts
                // zero or both positive draws nothing and changes no total, but it is still
                // consumed and its title flag is still checked.
                if (System.Convert.ToDecimal(row["debtor"].ToString()) > 0 && System.Convert.ToDecimal(row["creditor"].ToString()) == 0)
                {
                    // The total is updated before the line is drawn, so this page's footer and the
                    // next page's header both include this row.
                    prePageDebtorSum += Convert.ToDecimal(row["debtor"].ToString());

                    Y += H;

                    if (pintLine)
                    {
                        doc.Graphics.DrawLine(pen, F_X, Y, F_X + paperType.Width, Y);
                    }
                    X = F_X;
                    W = currentPrintFields[0].fieldPercent * paperType.Width / 100;

                    string text = row["creditor"].ToString();
                    if (text.Equals("0"))
                        text = "";
                    printRight2(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[0].dataFont, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
                    text = row["debtor"].ToString();
                    if (text.Equals("0"))
                        text = "";
                    printRight2(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[1].dataFont, X, Y, W, H, false);
                    X += W;


                    W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
                    printRight2(commonFunction.getFarsiText(row["title"].ToString()), currentPrintFields[2].dataFont, X, Y, W, H, false);
                    X += W;


                    W = currentPrintFields[3].fieldPercent * paperType.Width / 100;
                    printCenter2(commonFunction.getFarsiText(row["accountCode"].ToString()), currentPrintFields[3].dataFont, X, Y, W, H, false);
                    X += W;


                    W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
                    // issueDate is parsed as a long and converted by ChangeDate; only debit lines
                    // show the date.
                    printCenter2(commonFunction.getFarsiText(DateTimeManager.ChangeDate(Convert.ToInt64(row["issueDate"].ToString()))), currentPrintFields[4].dataFont, X, Y, W, H, false);
                    X += W;


                    W = currentPrintFields[5].fieldPercent * paperType.Width / 100;
                    if (isFirstRow)
                    {
                        printCenter2(commonFunction.getFarsiText(row["dailyRowIndex"].ToString().ToString()), currentPrintFields[5].dataFont, X, Y, W, H, false);
                        isFirstRow = false;
                        pintLine = false;
                    }
                    else
                    {
                        printCenter2("", PrintFontClass.fontListText, X, Y, W, H, false);
                    }

                }
                else if (System.Convert.ToDecimal(row["debtor"].ToString()) == 0 && System.Convert.ToDecimal(row["creditor"].ToString()) > 0)
                {

                    prePageCreditorSum += Convert.ToDecimal(row["creditor"].ToString());

                    Y += H;

                    if (pintLine)
                    {
                        doc.Graphics.DrawLine(pen, F_X, Y, F_X + paperType.Width, Y);
                    }

                    X = F_X;
                    W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
                    string text = row["creditor"].ToString();
                    if (text.Equals("0"))
                        text = "";
                    printRight2(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[0].dataFont, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
                    text = row["debtor"].ToString();
                    if (text.Equals("0"))
                        text = "";
                    printRight2(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[1].dataFont, X, Y, W, H, false);
                    X += W;


                    W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
                    // Credit lines align the description to the left while debit lines align it to
                    // the right, so the two kinds can be told apart on the page.
                    printLeft2(commonFunction.getFarsiText(row["title"].ToString()), currentPrintFields[2].dataFont, X, Y, W, H, false);
                    X += W;


                    W = currentPrintFields[3].fieldPercent * paperType.Width / 100;
                    printCenter2(commonFunction.getFarsiText(row["accountCode"].ToString()), currentPrintFields[3].dataFont, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
                    printCenter2("", PrintFontClass.fontListText, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[5].fieldPercent * paperType.Width / 100;
                    if (isFirstRow)
                    {
                        printCenter2(commonFunction.getFarsiText(row["dailyRowIndex"].ToString().ToString()), currentPrintFields[5].dataFont, X, Y, W, H, false);
                        isFirstRow = false;
                        pintLine = false;
                    }
                    else
                    {
                        printCenter2("", PrintFontClass.fontListText, X, Y, W, H, false);
                    }

                }

                // A printDocTitle of "1" adds a line under this row with the document title in the
                // description column and empty cells in the others.
                if (row["printDocTitle"].ToString().Equals("1"))
                {
                    // H is saved here and restored below, so the title line's height does not
                    // carry into later rows.
                    int lastH = H;
                    // print title
                    W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
                    Y += H;
                    string[] list = new string[] { commonFunction.getFarsiText(row["docTitle"].ToString()) };
                    H *= list.Length;

                    X = F_X;
                    W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
                    printCenter2("", currentPrintFields[0].dataFont, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
                    printCenter2("", currentPrintFields[1].dataFont, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
                    printRight(list, PrintFontClass.fontListText, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[3].fieldPercent * paperType.Width / 100;
                    printCenter2("", currentPrintFields[3].dataFont, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
                    printCenter2("", currentPrintFields[4].dataFont, X, Y, W, H, false);
                    X += W;

                    W = currentPrintFields[5].fieldPercent * paperType.Width / 100;
                    printCenter2("", currentPrintFields[5].dataFont, X, Y, W, H, false);

                    // These steps leave Y at the top of the title line with H back at the row
                    // height: with row top Y0 and height h, Y goes to Y0+h, then Y0+2h, then back
                    // to Y0+h, so the next row's Y += H lands at Y0+2h.
                    Y += H;
                    H = lastH;
                    Y -= H;
                }
            }
        }

        /// <summary>
        /// Prints the page sums and, on the final page, the grand total and the signers.
        /// </summary>
        public override void printFooter()
        {
            // Moves below the last line printed and draws the totals row at double height, with a
            // rule above it.
            Y += H;
            H *= 2;
            this.doc.Graphics.DrawLine(this.pen, F_X, Y, F_X + this.paperType.Width, Y);

            X = F_X;
            W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
            // The totals printed here include every row of this page, because printContent has
            // already added them.
            string text = prePageCreditorSum.ToString();
            if (text.Equals("0"))
                text = "";
            this.doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[0].dataFont, X, Y, W, H, true);
            X += W;


            W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
            text = prePageDebtorSum.ToString();
            if (text.Equals("0"))
                text = "";
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[1].dataFont, X, Y, W, H, true);
            X += W;


            string st = "جمع نقل";
            bool isFinalPage = false;
            DocWorker dw = new DocWorker();

            // The largest daily page number for the organization and fiscal year is queried on
            // every footer; only when the current page number equals it is the row labeled as the
            // grand total and the signers printed.
            if (pageNos[pageIndex] == dw.getMaxDailysPageNo(orgId, fiscalYearId))
            {
                st = "جمع كل";
                isFinalPage = true;
            }

            printCenter(st, currentPrintFields[2].dataFont, X, Y, W, H, false);

            Y += H;
            H = PrintManagment.GetTextHeight(PrintFontClass.fontAllText, " ");
            X = F_X;

            // The currency note uses a fixed width of 250 at the left margin.
            W = 250;
            printCenter("مبالغ به ريال مي باشند", PrintFontClass.fontAllText, X, Y, W, H, false);

            if (isFinalPage)
            {
                Y += 2 * H;
                // The signature area is split into five equal columns, with post 5 leftmost and
                // post 1 rightmost; the next line puts each signer's name under the post in the
                // same column.
                W = paperType.Width / 5;
                X = F_X;

                H = PrintManagment.GetTextHeight(PrintFontClass.fontAllText, " ");

                printCenter(AccountingVariables.signerPost5, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost4, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost3, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost2, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost1, PrintFontClass.fontAllText, X, Y, W, H, false);

                Y += H;

                X = F_X;
                printCenter(AccountingVariables.signer5, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer4, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer3, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer2, PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer1, PrintFontClass.fontAllText, X, Y, W, H, false);
            }
        }

        /// <summary>
        /// Checks whether there are more pages to print.
        /// </summary>
        /// <returns>true while pages remain; otherwise clears the database access and returns false.</returns>
        public override bool hasNextPage()
        {
            // True while pageIndex is before the last entry of pageNos; once it reaches Length -
            // 1, which happens after the last header, the method clears db and returns false, and
            // it clears db again on each later call in that state.
            if (pageIndex < pageNos.Length - 1)
            {
                return true;
            }
            else
            {
                db.Clear();
                return false;
            }
        }

        /// <summary>
        /// Returns the running totals, which include every row printed so far; with the setters
        /// they allow the totals to be read and replaced between pages.
        /// </summary>
        public decimal getPrePageDebtorSum()
        {
            return prePageDebtorSum;
        }

        public decimal getPrePageCreditorSum()
        {
            return prePageCreditorSum;
        }

        /// <summary>
        /// Index into pageNos of the page last started by printHeader; -1 before the first header.
        /// </summary>
        public int getPageIndex()
        {
            return pageIndex;
        }

        /// <summary>
        /// Replaces a running total, which the next header prints as carried forward and which
        /// later rows add to.
        /// </summary>
        public void setPrePageDebtorSum(decimal value)
        {
            prePageDebtorSum = value;
        }
        public void setPrePageCreditorSum(decimal value)
        {
            prePageCreditorSum = value;
        }
    }
}
