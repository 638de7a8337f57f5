/*
 * Prints the daily journal one page at a time, taking the page numbers from pageNos. Each page
 * goes through the base class's printHeader, printContent and printFooter calls. printHeader
 * advances pageIndex, so it must run before printContent and printFooter on each page.
 * printContent reads that page's document rows from the database and draws debit rows, then credit
 * rows, then the document title after the document's last credit row. The carried debit and credit
 * totals appear in the header row, then grow with this page's amounts and appear again in the
 * footer. The getters and setters let a caller move these totals and the page index between
 * instances.
 */
using System;
using System.Data;

namespace AccountingEngin
{
    public class rptDailys : common.PrintManager
    {
        private long orgId;
        private long fiscalYearId;
        /// <summary>
        /// Drawing cursor (X, Y) and current cell size (W, H), shared by all print methods.
        /// printContent starts from the Y and H that printHeader leaves, and printFooter starts
        /// from the ones printContent leaves.
        /// </summary>
        private int X;
        private int Y;
        private int W;
        private int H;

        /// <summary>
        /// Daily page numbers to print, read by position through pageIndex; the numbers themselves
        /// go into the SQL filter and the printed page label.
        /// </summary>
        private long[] pageNos;
        /// <summary>
        /// Starts at -1 because printHeader increments it before first use, so the first page reads
        /// pageNos[0].
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// Starts as the total carried in from earlier pages and grows by each debit row printed.
        /// The header therefore shows the total before this page and the footer the total including
        /// it.
        /// </summary>
        private decimal prePageDebtorSum = 0;
        private decimal prePageCreditorSum = 0;

        /// <summary>
        /// Reused for every page's query; it is cleared in hasNextPage once no pages remain.
        /// </summary>
        private common.DBAccess db;

        private const int FOOTER_HEIGHT = 150;

        public rptDailys(System.Drawing.Printing.PrintPageEventArgs doc, long orgId, long fiscalYearId, long[] pageNos, decimal prePageDebtorSum, decimal prePageCreditorSum
            , common.PaperTypeClass paper)
            : base(doc, paper)
        {
            this.db = common.commonFunction.getDB("docRows");
            // Keeps one connection open across the per-page queries and the getCreditorNo lookups
            // that receive this same db.
            this.db.KeepConnection = true;
            this.orgId = orgId;
            this.fiscalYearId = fiscalYearId;
            this.pageNos = pageNos;
            this.pageIndex = -1;
            this.prePageDebtorSum = prePageDebtorSum;
            this.prePageCreditorSum = prePageCreditorSum;

            createPrintFields();
        }

        private void createPrintFields()
        {
            // Columns are laid out left to right from F_X in array order, so the credit column is
            // leftmost and the row index rightmost. Other methods address the columns by these
            // indices (0 credit, 1 debit, 2 title, 3 account code, 4 date, 5 row index), so
            // reordering the array breaks them.
            currentPrintFields = new common.printFields[6];

            common.printFields pf1 = new common.printFields();
            pf1.fieldName = "creditor";
            // Percentages total 100. A cell's pixel width is fieldPercent * paper width / 100 in
            // integer math; with a width of 800 this column gets 104 and the title column 368.
            pf1.fieldPercent = 13;
            pf1.isDateField = false;
            pf1.colOrder = 0;
            pf1.title = "بستانکار";
            currentPrintFields[0] = pf1;

            common.printFields pf2 = new common.printFields();
            pf2.fieldName = "debtor";
            pf2.fieldPercent = 13;
            pf2.isDateField = false;
            pf2.colOrder = 1;
            pf2.title = "بدهکار";
            currentPrintFields[1] = pf2;

            common.printFields pf3 = new common.printFields();
            pf3.fieldName = "title";
            pf3.fieldPercent = 46;
            pf3.isDateField = false;
            pf3.colOrder = 2;
            pf3.title = "شـــــــرح";
            currentPrintFields[2] = pf3;

            common.printFields pf4 = new common.printFields();
            pf4.fieldName = "accountCode";
            pf4.fieldPercent = 8;
            pf4.isDateField = false;
            pf4.colOrder = 3;
            pf4.title = "کد حساب";
            currentPrintFields[3] = pf4;

            common.printFields pf5 = new common.printFields();
            pf5.fieldName = "issueDate";
            pf5.fieldPercent = 13;
            pf5.isDateField = true;
            pf5.colOrder = 4;
            pf5.title = "تاريخ";
            currentPrintFields[4] = pf5;

            common.printFields pf6 = new common.printFields();
            pf6.fieldName = "dailyRowIndex";
            pf6.fieldPercent = 7;
            pf6.isDateField = false;
            pf6.colOrder = 5;
            pf6.title = "رديف";
            currentPrintFields[5] = pf6;

            for (int i = 0; i < currentPrintFields.Length; i++)
            {
                currentPrintFields[i].titleFont = common.PrintFontClass.fontListTitle;
                currentPrintFields[i].dataFont = common.PrintFontClass.fontListText;
            }
            // Amount columns use the price font and the date column the date font; all other cells
            // keep the list text font set just above.
            currentPrintFields[0].dataFont = common.PrintFontClass.fontPrice;
            currentPrintFields[1].dataFont = common.PrintFontClass.fontPrice;
            currentPrintFields[4].dataFont = common.PrintFontClass.fontDate;

        }

        /// <summary>
        /// printHeader increments the index before using it, so pass one less than the position of
        /// the page to print next.
        /// </summary>
        public void setPageIndex(int pageIndex)
        {
            this.pageIndex = pageIndex;
        }

        public override void printHeader()
        {
            this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontMainTitle, " ");

            // Advancing here moves the report to the next page; hasNextPage only reads this value.
            pageIndex++;
            this.X = this.F_X;
            this.Y = this.F_Y;
            this.W = this.paperType.Width;
            base.printCenter("دفتر روزنامه", common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;
            // Prints the real page number from pageNos, not the position in the array.
            base.printLeft("شماره :  " + common.commonFunction.getFarsiText(this.pageNos[this.pageIndex].ToString()), common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            X = this.F_X;
            Y += H;
            string orgtitle = AccountingVariables.OrgTitle;
            base.printCenter(common.commonFunction.getFarsiText(orgtitle), common.PrintFontClass.fontMainTitle, X, Y, W, H, false);


            X = this.F_X;
            Y += H;
            this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontListTitle, " ");
            // The column header row is twice the height of the title font's text.
            H *= 2;

            foreach (common.printFields pf in currentPrintFields)
            {
                this.W = pf.fieldPercent * this.paperType.Width / 100;

                this.doc.Graphics.FillRectangle(this.fillBrush, new System.Drawing.Rectangle(this.X, this.Y, this.W, H));
                this.printCenter(common.commonFunction.getFarsiText(pf.title), pf.titleFont, X, Y, W, H, true);
                X += W;
            }
            this.Y += H;
            // Row height for data rows; printContent relies on this H, and Y still points at the
            // carry-forward row drawn below.
            H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontListText, " ");

            // Carry-forward row: the totals before this page go into the credit and debit columns,
            // and a zero total prints as an empty cell.
            string tmp = this.prePageCreditorSum.ToString();
            if (tmp.Equals("0"))
                tmp = "";
            X = F_X;
            W = this.currentPrintFields[0].fieldPercent * this.paperType.Width / 100;
            base.printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(tmp)), common.PrintFontClass.fontPrice, X, Y, W, H, true);
            X += W;
            W = this.currentPrintFields[1].fieldPercent * this.paperType.Width / 100;
            tmp = this.prePageDebtorSum.ToString();
            if (tmp.Equals("0"))
                tmp = "";
            base.printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(tmp)), common.PrintFontClass.fontPrice, X, Y, W, H, true);
            X += W;
            W = this.currentPrintFields[2].fieldPercent * this.paperType.Width / 100;
            string drill = "منقول";
            // From the second journal page on, the label names the previous page. For page 5 it
            // gets the number 4 appended.
            if (pageNos[pageIndex] > 1)
            {
                drill = drill + "  از صفحه  " + common.commonFunction.getFarsiText((pageNos[pageIndex] - 1).ToString());
            }
            this.printCenter(drill, currentPrintFields[2].dataFont, X, Y, W, H, true);
            X += W;
            W = this.currentPrintFields[3].fieldPercent * this.paperType.Width / 100;
            this.printCenter("", common.PrintFontClass.fontListText, X, Y, W, H, true);
            X += W;
            W = this.currentPrintFields[4].fieldPercent * this.paperType.Width / 100;
            this.printCenter("", common.PrintFontClass.fontListText, X, Y, W, H, true);
            X += W;
            W = this.currentPrintFields[5].fieldPercent * this.paperType.Width / 100;
            this.printCenter("", common.PrintFontClass.fontListText, X, Y, W, H, true);
        }

        public override void printContent()
        {
            DocWorker docWorker = new DocWorker();
            // Selects this page's rows for the organisation and fiscal year, ordered by document
            // number and then row order. This keeps each document's rows together, which the docId
            // change check in the loop depends on.
            string sel = "SELECT docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId=docRows.docId WHERE (docs.orgId=" + this.orgId + ")" +
               "AND  (docRows.dailyPageNo=" + pageNos[pageIndex] + ") AND(docs.fiscalYearId=" + this.fiscalYearId + ") ORDER BY docs.docNo, docRows.rowOrder ";
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            this.db.SelectSql = sel;
            DataSet ds = this.db.GetDataSet();
            // With no rows, Y stays on the carry-forward row and the footer still prints the
            // totals unchanged.
            if (common.commonFunction.isDataSetEmpty(ds))
                return;
            X = this.F_X;
            int rn = 0;
            // True at the start and after each credit row, so the first debit row after a run of
            // credit rows gets a separator line drawn above it.
            bool isColored = true;
            long currentDocId = 0;
            bool isChanged = false;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {

                // The row index prints only on the first row of each document, so rows that follow
                // look grouped under it. rn counts the document's credit rows on this page.
                if (Convert.ToInt64(dr["docId"].ToString()) != currentDocId)
                {
                    currentDocId = Convert.ToInt64(dr["docId"].ToString());
                    isChanged = true;
                    rn = 0;
                }

                // Debit rows have a positive debit and a zero credit. Rows with both amounts zero
                // or both non-zero match neither branch and are neither printed nor summed.
                if (Convert.ToDecimal(dr["debtor"].ToString()) > 0 && Convert.ToDecimal(dr["creditor"].ToString()) == 0)
                {
                    prePageDebtorSum += Convert.ToDecimal(dr["debtor"].ToString());

                    // Each row first moves down by one row height, so the first row lands below
                    // the carry-forward row.
                    Y += H;

                    if (isColored)
                    {
                        this.doc.Graphics.DrawLine(this.pen, F_X, Y, F_X + paperType.Width, Y);
                    }

                    X = this.F_X;

                    W = this.currentPrintFields[0].fieldPercent * this.paperType.Width / 100;
                    string k = dr["creditor"].ToString();
                    if (k.Equals("0")) k = "";
                    base.printRight2(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(k)), currentPrintFields[0].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[1].fieldPercent * this.paperType.Width / 100;
                    k = dr["debtor"].ToString();
                    if (k.Equals("0")) k = "";
                    base.printRight2(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(k)), currentPrintFields[1].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[2].fieldPercent * this.paperType.Width / 100;
                    base.printRight2(common.commonFunction.getFarsiText(dr["title"].ToString()), currentPrintFields[2].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[3].fieldPercent * this.paperType.Width / 100;
                    base.printCenter2(common.commonFunction.getFarsiText(dr["accountCode"].ToString()), currentPrintFields[3].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[4].fieldPercent * this.paperType.Width / 100;
                    // The date is stored as a number and converted to a display string by
                    // DateTimeManager.ChangeDate; only debit rows show it.
                    base.printCenter2(common.commonFunction.getFarsiText(DateTimeManager.ChangeDate(Convert.ToInt64(dr["issueDate"].ToString()))), currentPrintFields[4].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[5].fieldPercent * this.paperType.Width / 100;

                    if (isColored)
                    {
                        isColored = false;
                    }
                    else
                    {
                        // Draws an empty row-index cell on debit rows that get no separator line.
                        base.printCenter2("", common.PrintFontClass.fontListText, X, Y, W, H, false);
                    }

                    if (isChanged)
                    {
                        // Filled only on the first printed row of a document, because isChanged is
                        // reset right after.
                        base.printCenter2(common.commonFunction.getFarsiText(dr["dailyRowIndex"].ToString().ToString()), currentPrintFields[5].dataFont, X, Y, W, H, false);
                        isChanged = false;
                    }

                }
                else if (Convert.ToDecimal(dr["debtor"].ToString()) == 0 && Convert.ToDecimal(dr["creditor"].ToString()) > 0)
                {
                    // Credit rows add to the credit total and print the title with printLeft2
                    // rather than printRight2, so they sit on the other side of the column from
                    // debit titles.
                    prePageCreditorSum += Convert.ToDecimal(dr["creditor"].ToString());

                    Y += H;

                    X = this.F_X;
                    W = this.currentPrintFields[0].fieldPercent * this.paperType.Width / 100;
                    string k = dr["creditor"].ToString();
                    if (k.Equals("0")) k = "";
                    base.printRight2(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(k)), currentPrintFields[0].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[1].fieldPercent * this.paperType.Width / 100;
                    k = dr["debtor"].ToString();
                    if (k.Equals("0")) k = "";
                    base.printRight2(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(k)), currentPrintFields[1].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[2].fieldPercent * this.paperType.Width / 100;
                    base.printLeft2(common.commonFunction.getFarsiText(dr["title"].ToString()), currentPrintFields[2].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[3].fieldPercent * this.paperType.Width / 100;
                    base.printCenter2(common.commonFunction.getFarsiText(dr["accountCode"].ToString()), currentPrintFields[3].dataFont, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[4].fieldPercent * this.paperType.Width / 100;
                    // Credit rows leave the date and row-index cells blank, apart from the row
                    // index on a document's first row.
                    base.printCenter2("", common.PrintFontClass.fontListText, X, Y, W, H, false);
                    X += W;
                    W = this.currentPrintFields[5].fieldPercent * this.paperType.Width / 100;
                    base.printCenter2("", common.PrintFontClass.fontListText, X, Y, W, H, false);

                    if (isChanged)
                    {
                        base.printCenter2(common.commonFunction.getFarsiText(dr["dailyRowIndex"].ToString().ToString()), currentPrintFields[5].dataFont, X, Y, W, H, false);
                        isChanged = false;
                    }

                    isColored = true;

                    rn++;
                    // When rn reaches the document's credit-row count on this page, as given by
                    // getCreditorNo, this is the last credit row, and the document title is
                    // printed on an extra line.
                    if (rn == docWorker.getCreditorNo(Convert.ToInt64(dr["docId"].ToString()), pageNos[pageIndex], db))
                    {
                        // Keeps the normal row height so it can be restored after the description
                        // line.
                        int dw = H;
                        W = this.currentPrintFields[2].fieldPercent * this.paperType.Width / 100;
                        Y += H;


                        string title = common.commonFunction.getFarsiText(dr["docTitle"].ToString());
                        string[] ss = new string[] { title };
                        // The array holds one string, so H keeps its value here.
                        H *= ss.Length;


                        X = F_X;
                        W = this.currentPrintFields[0].fieldPercent * this.paperType.Width / 100;
                        base.printCenter2("", currentPrintFields[0].dataFont, X, Y, W, H, false);
                        X += W;

                        W = this.currentPrintFields[1].fieldPercent * this.paperType.Width / 100;
                        base.printCenter2("", currentPrintFields[1].dataFont, X, Y, W, H, false);
                        X += W;

                        W = this.currentPrintFields[2].fieldPercent * this.paperType.Width / 100;
                        base.printRight(ss, common.PrintFontClass.fontListText, X, Y, W, H, false);
                        X += W;

                        W = this.currentPrintFields[3].fieldPercent * this.paperType.Width / 100;
                        base.printCenter2("", currentPrintFields[3].dataFont, X, Y, W, H, false);
                        X += W;

                        W = this.currentPrintFields[4].fieldPercent * this.paperType.Width / 100;
                        base.printCenter2("", currentPrintFields[4].dataFont, X, Y, W, H, false);
                        X += W;

                        W = this.currentPrintFields[5].fieldPercent * this.paperType.Width / 100;
                        base.printCenter2("", currentPrintFields[5].dataFont, X, Y, W, H, false);

                        // Net effect is one extra row: from credit row Y0, the description goes at
                        // Y0+H, Y ends at Y0+H, and the next row's Y += H puts it at Y0+2H.
                        Y += H;
                        H = dw;
                        Y -= H;
                    }
                }
            }
        }

        public override void printFooter()
        {
            // Moves below the last printed row and doubles the height for the totals band.
            Y += H;
            H *= 2;

            this.doc.Graphics.DrawLine(this.pen, F_X, Y, F_X + paperType.Width, Y);
            X = this.F_X;
            W = this.currentPrintFields[0].fieldPercent * this.paperType.Width / 100;
            string tmp = this.prePageCreditorSum.ToString();
            if (tmp.Equals("0"))
                tmp = "";
            this.doc.Graphics.FillRectangle(this.fillBrush, new System.Drawing.Rectangle(this.X, Y, this.W, this.H));
            base.printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(tmp)), currentPrintFields[0].dataFont, X, Y, W, H, true);
            X += W;
            W = this.currentPrintFields[1].fieldPercent * this.paperType.Width / 100;
            tmp = this.prePageDebtorSum.ToString();
            if (tmp.Equals("0"))
                tmp = "";
            this.doc.Graphics.FillRectangle(this.fillBrush, new System.Drawing.Rectangle(this.X, Y, this.W, this.H));
            base.printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(tmp)), this.currentPrintFields[1].dataFont, X, Y, W, H, true);
            X += W;

            string k = "جمع نقل";
            bool getSigner = false;
            DocWorker docw = new DocWorker();
            // On the last journal page for this organisation and fiscal year, the label switches
            // and the signer block is printed.
            if (this.pageNos[this.pageIndex] == docw.getMaxDailysPageNo(this.orgId, this.fiscalYearId))
            {
                k = "جمع كل";
                getSigner = true;
            }

            base.printCenter(k, this.currentPrintFields[2].dataFont, X, Y, W, H, false);

            Y += H;
            this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontAllText, " ");

            X = F_X;
            // The note about amounts uses a fixed 250-pixel cell at the left margin.
            W = 250;
            base.printCenter("مبالغ به ريال مي باشند", common.PrintFontClass.fontAllText, X, Y, W, H, false);

            if (getSigner)
            {
                Y += 2 * H;
                // Five equal columns, each a fifth of the paper width: one row of posts, then one
                // row of names, filled 5 down to 1 from left to right.
                this.W = paperType.Width / 5;
                X = F_X;
                this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontAllText, " ");
                base.printCenter(AccountingVariables.signerPost5, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signerPost4, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signerPost3, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signerPost2, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signerPost1, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                Y += H;
                X = F_X;
                base.printCenter(AccountingVariables.signer5, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signer4, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signer3, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signer2, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                base.printCenter(AccountingVariables.signer1, common.PrintFontClass.fontAllText, X, Y, W, H, false);
            }
        }

        public override bool hasNextPage()
        {
            // Returns true while printed pages remain. With three page numbers it returns true
            // after positions 0 and 1 and false after position 2.
            if (this.pageIndex < this.pageNos.Length - 1)
            {
                return true;
            }
            else
            {
                // Clears the kept-open connection once the last page is done.
                db.Clear();
                return false;
            }
        }

        /// <summary>
        /// Read after printing to carry the running totals into the next report instance.
        /// </summary>
        public decimal getPrePageDebtorSum()
        {
            return this.prePageDebtorSum;
        }

        public decimal getPrePageCreditorSum()
        {
            return this.prePageCreditorSum;
        }

        public int getPageIndex()
        {
            return this.pageIndex;
        }

        /// <summary>
        /// Lets a caller replace the running totals between pages.
        /// </summary>
        public void setPrePageDebtorSum(decimal value)
        {
            this.prePageDebtorSum = value;
        }

        public void setPrePageCreditorSum(decimal value)
        {
            this.prePageCreditorSum = value;
        }
    }
}
