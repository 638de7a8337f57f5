/*
 * Prints a paged ledger-style report of dated rows for one account or for a set of accounts. The
 * constructors set up seven columns whose widths are percentages of the paper width, then load the
 * account records and their rows for a date range. Each page is drawn by printHeader, printContent
 * and printFooter in that order. They share the X, Y, W and H drawing cursor, so each method
 * starts at the Y the previous one left. printRowIndex and the two running sums carry over between
 * pages, so a page resumes at the next unprinted row and shows the totals brought forward.
 * isCurrentAccountPrinted ends paging through hasNextPage and switches the footer to grand totals
 * and signatures.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// Extends PrintManager; doc, paperType, F_X, F_Y, paperHeight, fillBrush, currentPrintFields
    /// and the print helpers used below are not declared in this class.
    /// </summary>
    public class rptFullBook : PrintManager
    {

        /// <summary>
        /// Rows for the selected accounts between startDate and endDate. When this is null,
        /// printContent ends at once and the footer prints zero totals.
        /// </summary>
        private BookRowClass[] rows = null;

        private long orgId;
        private long fiscalYearId;

        /// <summary>
        /// Drawing cursor and cell size shared by the print methods. Each method reassigns X, W and
        /// H, but Y runs on from header to content to footer within one page.
        /// </summary>
        int X = 0, Y = 0, W = 0, H = 0;

        private long accountId;
        /// <summary>
        /// Only one of accountId and accountIds is used. A non-null, non-empty accountIds wins;
        /// otherwise loadData looks up the single accountId.
        /// </summary>
        private long[] accountIds;
        /// <summary>
        /// Index of the next row to print. It survives across pages so printContent resumes where
        /// the last page stopped. It is zero only before the first row is drawn, which is how
        /// printHeader knows to skip the brought-forward row.
        /// </summary>
        private int printRowIndex;
        /// <summary>
        /// Running totals of every row printed so far in the run, not just the current page. The
        /// footer shows them as carried forward, and the next header repeats them as brought
        /// forward.
        /// </summary>
        private decimal prePageDebtorSum;
        private decimal prePageCreditorSum;

        private string PersonName = "";
        private string BillTitle = "";
        
        private long startDate;
        private long endDate;

        /// <summary>
        /// Set once no unprinted rows remain, or when rows is null. It stops paging and switches
        /// the footer to its final form.
        /// </summary>
        private bool isCurrentAccountPrinted = false;

        private AccountClass currentAccount = null;

        private AccountClass[] currentAccounts = null;

        /// <summary>
        /// Space kept free at the bottom of the page. Row printing stops once Y reaches paperHeight
        /// - F_Y - FOOTER_HEIGHT.
        /// </summary>
        const int FOOTER_HEIGHT = 120;


        /// <summary>
        /// Single-account report. All fields are assigned before loadData runs, because it reads
        /// accountId, startDate and endDate.
        /// </summary>
        public rptFullBook(PrintPageEventArgs doc, long orgId, long accountId, long startDate, long endDate, string BillTitle, PaperTypeClass paper)
            : base(doc, paper)
        {
            this.orgId = orgId;
            this.PersonName = PersonName;
            this.BillTitle = BillTitle;
            this.accountId = accountId;
            this.printRowIndex = 0;
            this.startDate = startDate;
            this.endDate = endDate;


            createPrintFields();
            loadData();

        }


        /// <summary>
        /// Multi-account report. If accountIds is null or empty, loadData falls back to accountId,
        /// which this constructor leaves at its default of zero.
        /// </summary>
        public rptFullBook(PrintPageEventArgs doc, long orgId, long[] accountIds, long startDate, long endDate, string BillTitle, PaperTypeClass paper)
            : base(doc, paper)
        {

            this.orgId = orgId;
            this.PersonName = PersonName;
            this.BillTitle = BillTitle;
            this.accountIds = accountIds;
            this.printRowIndex = 0;
            this.startDate = startDate;
            this.endDate = endDate;

            createPrintFields();
            loadData();

        }

        private void createPrintFields()
        {
            // Columns are drawn left to right in array order. fieldPercent values add up to 100
            // (12+4+12+12+44+12+4), so a row spans the paper width apart from integer rounding.
            // For example, with a width of 827 the 12% columns get 99, the 4% ones 33 and the 44%
            // one 363, for a total of 825.
            currentPrintFields = new printFields[7];

            printFields pf = new printFields();
            pf.fieldName = "creditorRemain";
            pf.fieldPercent = 12;
            pf.isDateField = false;
            pf.colOrder = 0;
            pf.title = "باقيمانده";
            currentPrintFields[0] = pf;


            pf = new printFields();
            pf.fieldName = "debtorRemain";
            pf.fieldPercent = 4;
            pf.isDateField = false;
            pf.colOrder = 1;
            pf.title = "تشخيص";
            currentPrintFields[1] = pf;


            pf = new printFields();
            pf.fieldName = "creditor";
            pf.fieldPercent = 12;
            pf.isDateField = false;
            pf.colOrder = 2;
            pf.title = "بستانکار";
            currentPrintFields[2] = pf;


            pf = new printFields();
            pf.fieldName = "debtor";
            pf.fieldPercent = 12;
            pf.isDateField = false;
            pf.colOrder = 3;
            pf.title = "بدهکار";
            currentPrintFields[3] = pf;


            pf = new printFields();
            pf.fieldName = "docTitle";
            pf.fieldPercent = 44;
            pf.isDateField = false;
            pf.colOrder = 4;
            pf.title = "شـــــــرح";
            currentPrintFields[4] = pf;


            pf = new printFields();
            pf.fieldName = "issueDate";
            pf.fieldPercent = 12;
            pf.isDateField = true;
            pf.colOrder = 5;
            pf.title = "تاريخ";
            currentPrintFields[5] = pf;


            pf = new printFields();
            pf.fieldName = "dailyRowIndex";
            pf.fieldPercent = 4;
            pf.isDateField = false;
            pf.colOrder = 6;
            pf.title = "شماره روزنامه";
            currentPrintFields[6] = pf;


            // Every column first gets the list fonts. Then the amount columns 0, 2 and 3 get the
            // price font, and column 5 gets the date font.
            for (int i = 0; i < this.currentPrintFields.Length; i++)
            {
                this.currentPrintFields[i].titleFont = PrintFontClass.fontListTitle;
                this.currentPrintFields[i].dataFont = PrintFontClass.fontListText;
            }

            this.currentPrintFields[0].dataFont = PrintFontClass.fontPrice;
            this.currentPrintFields[2].dataFont = PrintFontClass.fontPrice;
            this.currentPrintFields[3].dataFont = PrintFontClass.fontPrice;
            this.currentPrintFields[5].dataFont = PrintFontClass.fontDate;
        }


        /// <summary>
        /// Fetches the account record or records, then their rows for startDate to endDate, and
        /// sets the running state back to the start of a report.
        /// </summary>
        private void loadData()
        {
            DBAccess  db = commonFunction.getDB();
            // The same non-null, non-empty test selects the array overloads both here and below.
            // So a single call fills either currentAccounts or currentAccount, not both.
            if (accountIds != null && accountIds.Length != 0)
                currentAccounts = Accounts.getAccountById(db, accountIds);
            else
                currentAccount = Accounts.getAccountById(db, accountId);
            db.Clear();
            if(accountIds != null && accountIds.Length != 0)
                rows = new DocWorker().getFullBookRows(currentAccounts, this.startDate, this.endDate);
            else
                rows = new DocWorker().getFullBookRows(currentAccount, this.startDate, this.endDate);
            this.prePageDebtorSum = 0;
            this.prePageCreditorSum = 0;
            this.isCurrentAccountPrinted = false;
        }



        public override void printHeader()
        {
            // loadData reads the accounts and rows again, and it also zeroes the carried sums and
            // the printed flag. After printFooter clears currentAccount and currentAccounts on the
            // last page, a later print run starts from fresh data.
            if (currentAccount == null && currentAccounts == null)
            {
                loadData();
            }

            // The two title lines use the main title font height.
            H = PrintManagment.GetTextHeight(PrintFontClass.fontMainTitle, " ");
            X = F_X;
            Y = F_Y;
            W = paperType.Width;

            printCenter(this.BillTitle, PrintFontClass.fontMainTitle, X, Y, W, H, false); Y += H;

            String temp = AccountingVariables.OrgTitle;

            printCenter(commonFunction.getFarsiText(temp), PrintFontClass.fontMainTitle, X, Y, W, H, false); Y += H;
            // The account code and name line appears only for the single-account constructor or
            // for an array with exactly one account. With several accounts nothing is printed
            // there, but Y still moves down one line at the next step.
            if (this.currentAccounts != null && this.currentAccounts.Length != 0)
            {
                if (currentAccounts.Length == 1)
                {
                    printLeft("کد حساب :  " + commonFunction.getFarsiText(currentAccounts[0].accountCode.ToString()), PrintFontClass.fontMainTitle, X, Y, W, H, false);
                    printRight("نام حساب :  " + commonFunction.getFarsiText(currentAccounts[0].title), PrintFontClass.fontMainTitle, X, Y, W, H, false);
                }
            }
            else
            {
                printLeft("کد حساب :  " + commonFunction.getFarsiText(currentAccount.accountCode.ToString()), PrintFontClass.fontMainTitle, X, Y, W, H, false);
                printRight("نام حساب :  " + commonFunction.getFarsiText(currentAccount.title), PrintFontClass.fontMainTitle, X, Y, W, H, false);
            }


            X = F_X; Y += H;
            // Column heading band: each heading cell is 60 units high and filled with fillBrush,
            // and X advances by each column's width.
            W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
            H = 60;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printCenter(currentPrintFields[0].title, currentPrintFields[0].titleFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            // The second column's heading text is passed directly here rather than taken from its
            // title field.
            printCenterVretically("تشخيص", PrintFontClass.fontListTitle, X, Y, W, H, true); X += W;

            printFields pf;
            // Columns 2 to 5 share this heading code. The first two columns and the last one are
            // drawn separately above and below.
            for (int i = 2; i < currentPrintFields.Length - 1; i++)
            {
                pf = currentPrintFields[i];
                W = pf.fieldPercent * paperType.Width / 100;
                doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
                printCenter(commonFunction.getFarsiText(pf.title), pf.titleFont, X, Y, W, H, true); X += W;
            }
            W = currentPrintFields[6].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            // The last column's heading depends on the account level: main-level accounts get one
            // heading, and every other level gets the second one. With several accounts, the cell
            // is filled but no heading text is drawn.
            if (currentAccounts != null && currentAccounts.Length != 0)
            {
                if (currentAccounts.Length == 1)
                {
                    if (currentAccounts[0].accountLevel.Equals(AccountingVariables.MainAccountLevel))
                    {
                        printCenterVretically("روزنامه شماره", PrintFontClass.fontListTitle, X, Y, W, H, true);
                    }
                    else if (currentAccounts[0].accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                    {
                        printCenterVretically("سنـــد شمــاره", PrintFontClass.fontListTitle, X, Y, W, H, true);
                    }
                    else
                    {
                        printCenterVretically("سنـــد شمــاره", PrintFontClass.fontListTitle, X, Y, W, H, true);
                    }
                }
            }
            else
            {

                if (currentAccount.accountLevel.Equals(AccountingVariables.MainAccountLevel))
                {
                    printCenterVretically("روزنامه شماره", PrintFontClass.fontListTitle, X, Y, W, H, true);
                }
                else if (currentAccount.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                {
                    printCenterVretically("سنـــد شمــاره", PrintFontClass.fontListTitle, X, Y, W, H, true);
                }
                else
                {
                    printCenterVretically("سنـــد شمــاره", PrintFontClass.fontListTitle, X, Y, W, H, true);
                }
            }
            Y += H;

            // On the first page nothing has been printed yet, so the brought-forward row is
            // skipped.
            if (this.printRowIndex == 0)
                return;

            String state = "";
            // remain is the absolute difference of the running sums, and state labels the larger
            // side. For example, creditor 500 and debtor 800 give remain 300 with the debtor
            // label. With equal sums, remain is zero (shown blank) and state stays empty.
            decimal remain = this.prePageCreditorSum - this.prePageDebtorSum;
            if ((this.prePageCreditorSum) > (this.prePageDebtorSum))
            {
                state = "بس";
            }
            else if ((this.prePageCreditorSum) < (this.prePageDebtorSum))
            {
                remain = this.prePageDebtorSum - this.prePageCreditorSum;
                state = "بد";
            }

            String text = remain.ToString();
            // An amount whose text is exactly 0 is shown as a blank cell. The same rule is applied
            // to every amount in this class.
            if (text.Equals("0"))
                text = "";

            X = F_X;
            W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
            H = PrintManagment.GetTextHeight(PrintFontClass.fontListText, " ");
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[0].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
            printRight(state, currentPrintFields[4].dataFont, X, Y, W, H, true); X += W;


            W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
            text = prePageCreditorSum.ToString();
            if (text.Equals("0"))
                text = "";
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[2].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[3].fieldPercent * paperType.Width / 100;
            text = prePageDebtorSum.ToString();
            if (text.Equals("0"))
                text = "";
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[3].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
            // The description column carries the brought-forward label. The date and number cells
            // are drawn empty so the row still has all seven cells.
            state = "منقول از صفحه قبل";
            printCenter(state, currentPrintFields[4].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[5].fieldPercent * paperType.Width / 100;
            printCenter("", PrintFontClass.fontListText, X, Y, W, H, true); X += W;

            W = currentPrintFields[6].fieldPercent * paperType.Width / 100;
            printCenter("", PrintFontClass.fontListText, X, Y, W, H, true); Y += H;

        }



        public override void printContent()
        {
            // No rows: mark the account done so that hasNextPage returns false and the footer
            // prints final totals of zero.
            if (this.rows == null)
            {

                this.isCurrentAccountPrinted = true;
                return;
            }

            String text = "";

            BookRowClass bookRow = null;
            H = PrintManagment.GetTextHeight(PrintFontClass.fontListText, " ");
            printFields pf;

            // Counts rows drawn on this page only. printRowIndex counts across all pages.
            int rowCnt = 0;
            int x = 0;
            for (int i = printRowIndex; i < rows.Length; i++)
            {
                // printRowIndex rises together with i on every pass, so this reads the same row as
                // rows[i].
                bookRow = rows[printRowIndex];

                // The sums are updated as each row is drawn, so at the footer they cover every row
                // printed up to and including this page.
                this.prePageDebtorSum += bookRow.debtor;
                this.prePageCreditorSum += bookRow.creditor;

                X = F_X; x = 0;
                pf = currentPrintFields[x]; x++;

                W = pf.fieldPercent * paperType.Width / 100;
                // The per-row balance and its state label come ready-made on the row. Only the
                // page-carried sums are computed in this class.
                text = bookRow.remain.ToString();
                if (text.Equals("0"))
                    text = "";
                text = commonFunction.changeToCurencyText(text);
                text = commonFunction.getFarsiText(text);
                printRight(text, pf.dataFont, X, Y, W, H, true); X += W;

                pf = currentPrintFields[x]; x++;

                W = pf.fieldPercent * paperType.Width / 100;
                text = bookRow.state;
                printRight(text, pf.dataFont, X, Y, W, H, true); X += W;

                pf = currentPrintFields[x]; x++;

                W = pf.fieldPercent * paperType.Width / 100;
                text = bookRow.creditor.ToString();
                if (text.Equals("0"))
                    text = "";
                text = commonFunction.changeToCurencyText(text);
                text = commonFunction.getFarsiText(text);
                printRight(text, pf.dataFont, X, Y, W, H, true); X += W;

                pf = currentPrintFields[x]; x++;
                W = pf.fieldPercent * paperType.Width / 100;
                text = bookRow.debtor.ToString();
                if (text.Equals("0"))
                    text = "";
                text = commonFunction.changeToCurencyText(text);
                text = commonFunction.getFarsiText(text);
                printRight(text, pf.dataFont, X, Y, W, H, true); X += W;
                
                pf = currentPrintFields[x]; x++;
                W = pf.fieldPercent * paperType.Width / 100;
                text = bookRow.title;
                text = commonFunction.getFarsiText(text);
                printRight(text, pf.dataFont, X, Y, W, H, true); X += W;

                pf = currentPrintFields[x]; x++;
                W = pf.fieldPercent * paperType.Width / 100;
                // issudate is turned into display text by DateTimeManager.ChangeDate before the
                // digits are converted.
                text = DateTimeManager.ChangeDate(bookRow.issudate);
                text = commonFunction.getFarsiText(text);
                printRight(text, pf.dataFont, X, Y, W, H, true); X += W;

                pf = currentPrintFields[x]; x++;
                W = pf.fieldPercent * paperType.Width / 100;
                text = bookRow.docNo.ToString();

                if (text.Equals("0"))
                    text = "";
                text = commonFunction.changeToCurencyText(text);
                text = commonFunction.getFarsiText(text);
                // The last cell advances Y instead of X, moving the cursor to the next row line.
                printRight(text, pf.dataFont, X, Y, W, H, true); Y += H;

                rowCnt++;
                this.printRowIndex++;
                // A page ends after GeneralBookMaxRow rows or once Y reaches the footer area,
                // whichever comes first. printRowIndex has already moved past the last drawn row,
                // so the next page starts at the right row.
                if (rowCnt >= AccountingVariables.GeneralBookMaxRow)
                    break;

                if (Y >= paperHeight - F_Y - FOOTER_HEIGHT)
                    break;
            }
            // The account is marked done only after every row is drawn. An empty array also lands
            // here, since printRowIndex 0 equals its length.
            if (printRowIndex == rows.Length)
            {
                isCurrentAccountPrinted = true;
            }

        }


        public override void printFooter()
        {
            H = PrintManagment.GetTextHeight(PrintFontClass.fontListText, " ");
            String state = "";
            // Uses the same balance and label rule as the brought-forward row in printHeader,
            // applied to the sums after this page's rows.
            decimal remain = this.prePageCreditorSum - this.prePageDebtorSum;

            if ((this.prePageCreditorSum) > (this.prePageDebtorSum))
            {
                state = "بس";
            }
            else if ((this.prePageCreditorSum) < (this.prePageDebtorSum))
            {
                remain = this.prePageDebtorSum - this.prePageCreditorSum;
                state = "بد";
            }

            String text = remain.ToString();
            if (text.Equals("0"))
                text = "";

            // The totals row is twice the list text height and is shaded like the headings.
            H *= 2;

            X = F_X;
            W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[0].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(state, currentPrintFields[1].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
            text = prePageCreditorSum.ToString();
            if (text.Equals("0"))
                text = "";
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[2].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[3].fieldPercent * paperType.Width / 100;
            text = prePageDebtorSum.ToString();
            if (text.Equals("0"))
                text = "";
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(commonFunction.getFarsiText(commonFunction.changeToCurencyText(text)), currentPrintFields[3].dataFont, X, Y, W, H, true); X += W;

            W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
            // On the last page the label becomes the grand total and the sums are zeroed, after
            // they have already been printed above; signatures then follow. On other pages the
            // sums are kept so the next header can show them.
            bool isEnd = false;
            if (this.isCurrentAccountPrinted)
            {
                state = "جمع کل";
                this.prePageCreditorSum = 0;
                this.prePageDebtorSum = 0;
                isEnd = true;
            }
            else
            {
                state = "نقل به صفحه بعد";
            }
            printCenter(state, PrintFontClass.fontListText, X, Y, W, H, false); Y += H;

            // A single note line follows the totals, drawn from the left margin.
            H = PrintManagment.GetTextHeight(PrintFontClass.fontAllText, " ");
            X = F_X;
            printCenter("مبالغ به ريال مي باشند", PrintFontClass.fontAllText, X, Y, W, H, false);

            //Print Signer Persons
            if (isEnd)
            {
                // Signatures use five equal columns, each a fifth of the paper width. Post titles
                // go on one line with the names beneath, in order 5 to 1 from left to right.
                Y += 2 * H;
                W = paperType.Width / 5;

                X = F_X;
                H = PrintManagment.GetTextHeight(PrintFontClass.fontAllText, " ");
                printCenter(AccountingVariables.signerPost5, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signerPost4, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signerPost3, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signerPost2, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signerPost1, PrintFontClass.fontAllText, X, Y, W, H, false);

                Y += H;

                X = F_X;
                printCenter(AccountingVariables.signer5, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signer4, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signer3, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signer2, PrintFontClass.fontAllText, X, Y, W, H, false); X += W;
                printCenter(AccountingVariables.signer1, PrintFontClass.fontAllText, X, Y, W, H, false);
            }

            // These resets let the same instance print again from the start: the next printHeader
            // sees a null currentAccount and currentAccounts and reloads.
            if (this.isCurrentAccountPrinted)
            {
                this.currentAccount = null;
                this.currentAccounts = null;
                this.printRowIndex = 0;
            }
        }


        public override bool hasNextPage()
        {
            // True while rows remain. It turns false once printContent has drawn the last row or
            // found no rows at all.
            return this.isCurrentAccountPrinted == false;
        }   
    }
}
