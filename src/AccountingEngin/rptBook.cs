/*
 * Prints an account book report page by page, one account id at a time. Each table row is one book
 * entry with a running balance, a side marker, creditor, debtor, description, date and document
 * number. The constructor builds the seven column definitions and loads the first account's rows.
 * printHeader, printContent and printFooter then share the X/Y/W/H cursor and the running sums, so
 * on each page they expect to run in that order. The header repeats carried-forward totals on
 * continuation pages, the content prints rows until a row limit or the footer margin is reached,
 * and the footer prints the totals so far. When an account runs out of rows, the footer moves to
 * the next account and clears currentAccount, which the next header takes as its signal to load
 * it; hasNextPage reports whether any rows or accounts remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

namespace AccountingEngin
{
    public class rptBook : common.PrintManager
    {
        long orgId;
        long fiscalYearId;
        /// <summary>
        /// Position in accountIds of the account now being printed. printFooter advances it once
        /// all of that account's rows are printed, so after the last account it equals
        /// accountIds.Length.
        /// </summary>
        int accountIndex = 0;
        /// <summary>
        /// Layout cursor and current cell box shared by the header, content and footer. Y runs down
        /// the page across all three, so each method starts drawing where the previous one stopped.
        /// </summary>
        int X, Y, W, H;
        long[] accountIds;

        /// <summary>
        /// Book rows of the current account; printContent treats null as an account with nothing to
        /// print.
        /// </summary>
        BookRowClass[] rows = null;
        /// <summary>
        /// Set once printRowIndex reaches the end of rows, or when rows is null. It decides the
        /// footer's label, whether the signatures print, and whether the next page moves on to
        /// another account.
        /// </summary>
        bool isCurrentAccountPrinted = false;
        /// <summary>
        /// Null means the next account still has to be loaded; printHeader checks this before
        /// drawing anything.
        /// </summary>
        AccountClass currentAccount = null;
        /// <summary>
        /// Index of the next entry in rows to print. It persists across pages so a long account
        /// continues where the previous page stopped, and it is zero only on an account's first
        /// page.
        /// </summary>
        int printRowIndex;
        /// <summary>
        /// Vertical space kept free at the bottom of the page for the footer's totals row and
        /// signatures; printContent stops adding rows once Y enters it.
        /// </summary>
        const int FOOTER_HEIGHT = 120;

        /// <summary>
        /// Running debtor and creditor totals of the current account up to the last printed row,
        /// not per page. printContent adds to them, a continuation page's header shows them as
        /// carried forward, and the footer shows them as the total so far.
        /// </summary>
        decimal prePageDebtorSum;
        decimal prePageCreditorSum;
        long startDate;
        long endDate;

        

        /// <summary>
        /// Loads the first account immediately, so the first page's header finds currentAccount set
        /// and does not reload it. startDate, endDate and fiscalYearId are passed unchanged to
        /// getBookRows.
        /// </summary>
        public rptBook(PrintPageEventArgs doc, long orgId, long fiscalYearId, long[] accountIds, long startDate, long endDate, common.PaperTypeClass paper)
            : base(doc, paper)
        {
            this.orgId = orgId;
            this.fiscalYearId = fiscalYearId;
            this.accountIds = accountIds;
            printRowIndex = 0;
            this.startDate = startDate;
            this.endDate = endDate;

            createPrintFields();
            loadData();
        }

        /// <summary>
        /// Defines the seven table columns in left-to-right drawing order. The fieldPercent values
        /// add up to 100, so widths computed as fieldPercent * paperType.Width / 100 span the paper
        /// width, give or take integer rounding. For example, with a width of 800 the 12% columns
        /// are 96 wide, the 4% columns 32 and the description column 352.
        /// </summary>
        private void createPrintFields()
        {
            currentPrintFields = new common.printFields[7];

            common.printFields p;
            
            p = new common.printFields();
            // printContent fills column 0 from row.remain and column 1 from row.state. The header,
            // content and footer all address columns by index, so the array order here must match
            // theirs.
            p.fieldName = "creditorRemain";
            p.fieldPercent = 12;
            p.isDateField = false;
            p.colOrder = 0;
            p.title = "باقيمانده";
            currentPrintFields[0] = p;

            p = new common.printFields();
            p.fieldName = "debtorRemain";
            p.fieldPercent = 4;
            p.isDateField = false;
            p.colOrder = 1;
            p.title = "تشخيص";
            currentPrintFields[1] = p;

            p = new common.printFields();
            p.fieldName = "creditor";
            p.fieldPercent = 12;
            p.isDateField = false;
            p.colOrder = 2;
            p.title = "بستانکار";
            currentPrintFields[2] = p;

            p = new common.printFields();
            p.fieldName = "debtor";
            p.fieldPercent = 12;
            p.isDateField = false;
            p.colOrder = 3;
            p.title = "بدهکار";
            currentPrintFields[3] = p;

            p = new common.printFields();
            p.fieldName = "docTitle";
            p.fieldPercent = 44;
            p.isDateField = false;
            p.colOrder = 4;
            p.title = "شـــــــرح";
            currentPrintFields[4] = p;

            p = new common.printFields();
            p.fieldName = "issueDate";
            p.fieldPercent = 12;
            p.isDateField = true;
            p.colOrder = 5;
            p.title = "تاريخ";
            currentPrintFields[5] = p;

            p = new common.printFields();
            p.fieldName = "dailyRowIndex";
            p.fieldPercent = 4;
            p.isDateField = false;
            p.colOrder = 6;
            p.title = "شماره روزنامه";
            currentPrintFields[6] = p;

            // Every column gets the list fonts first; the amount and date columns are overridden
            // just below.
            for (int i = 0; i < currentPrintFields.Length; i++)
            {
                currentPrintFields[i].titleFont = common.PrintFontClass.fontListTitle;
                currentPrintFields[i].dataFont = common.PrintFontClass.fontListText;
            }

            currentPrintFields[0].dataFont = common.PrintFontClass.fontPrice;
            currentPrintFields[2].dataFont = common.PrintFontClass.fontPrice;
            currentPrintFields[3].dataFont = common.PrintFontClass.fontPrice;
            currentPrintFields[5].dataFont = common.PrintFontClass.fontDate;

        }

        /// <summary>
        /// Fetches the account at accountIndex, then its book rows for the date range and fiscal
        /// year. It also resets the running sums and the printed flag, so each account's totals
        /// start from zero.
        /// </summary>
        private void loadData()
        {
            common.DBAccess db = common.commonFunction.getDB();
            currentAccount = Accounts.getAccountById(db, accountIds[accountIndex]);
            db.Clear();

            rows = (new DocWorker()).getBookRows(currentAccount, startDate, endDate, fiscalYearId);
            prePageDebtorSum = 0;
            prePageCreditorSum = 0;
            isCurrentAccountPrinted = false;
        }

        /// <summary>
        /// Draws the report title chosen by account level, the organisation title, and the account
        /// code and name. It then draws the column title row and, on continuation pages, a
        /// carried-forward row.
        /// </summary>
        public override void printHeader()
        {
            // currentAccount is null only after printFooter has finished an account, so this loads
            // the next one (accountIndex was already advanced) and restarts at its first row.
            if (currentAccount == null)
            {
                loadData();
                printRowIndex = 0;
            }

            H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontMainTitle, " ");
            X = F_X;
            Y = F_Y;
            W = paperType.Width;

            // Main-level accounts, middle-level accounts and any other level each get their own
            // heading.
            if (currentAccount.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                printCenter("دفتر كل", common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            }
            else if (currentAccount.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                printCenter("دفتر معين", common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            }
            else
            {
                printCenter("دفتر حساب هاي تفصيلي", common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            }
            Y += H;

            string orgTitle = AccountingVariables.OrgTitle;
            printCenter(common.commonFunction.getFarsiText(orgTitle), common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;

            // The code is drawn at the left and the name at the right on the same line, so Y
            // advances only once afterwards.
            printLeft("کد حساب :  " + common.commonFunction.getFarsiText(currentAccount.accountCode.ToString()), common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            printRight("نام حساب :  " + common.commonFunction.getFarsiText(currentAccount.title), common.PrintFontClass.fontMainTitle, X, Y, W, H, false);

            //Start Print List Fields Titles
            X = F_X;
            Y += H;

            W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
            // The title row uses a fixed height of 60, taller than a text line. The two narrow 4%
            // columns draw their titles with printCenterVretically instead of printCenter.
            H = 60;

            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printCenter(currentPrintFields[0].title, currentPrintFields[0].titleFont, X, Y, W, H, true);
            X += W;
            
            W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printCenterVretically("تشخيص", common.PrintFontClass.fontListTitle, X, Y, W, H, true);
            X += W;
            
            // Covers columns 2 to 5 only; columns 1 and 6 are drawn outside the loop because they
            // use a different title helper.
            for (int i = 2; i < currentPrintFields.Length-1; i++)
            {
                common.printFields p = currentPrintFields[i];
                W = p.fieldPercent * paperType.Width / 100;
                doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
                printCenter(common.commonFunction.getFarsiText(p.title), p.titleFont, X, Y, W, H, true);
                X += W;
            }

            W = currentPrintFields[6].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            // Main-level accounts get one label for the last column; middle and all other levels
            // share the same label.
            if (currentAccount.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                printCenterVretically("روزنامه شماره", common.PrintFontClass.fontListTitle, X, Y, W, H, true);
            }
            else if (currentAccount.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                printCenterVretically("سنـــد شمــاره", common.PrintFontClass.fontListTitle, X, Y, W, H, true);
            }
            else
            {
                printCenterVretically("سنـــد شمــاره", common.PrintFontClass.fontListTitle, X, Y, W, H, true);
            }
            Y += H;
            //End Printing List Fields Titles

            if (printRowIndex != 0)
            {


                string state = "";

                // The balance is the absolute difference, with a marker for the larger side.
                // Creditor 500 and debtor 800 give remain 300 and the marker from the second
                // branch. Equal sums leave remain 0 and an empty marker, and since "0" is blanked
                // below, the cell prints empty.
                decimal remain = prePageCreditorSum - prePageDebtorSum;
                if (prePageCreditorSum > prePageDebtorSum)
                {
                    state = "بس";
                }
                else if (prePageCreditorSum < prePageDebtorSum)
                {
                    remain = prePageDebtorSum - prePageCreditorSum;
                    state = "بد";
                }

                string value = remain.ToString();
                if (value.Equals("0"))
                    value = "";

                //Start Printing List Fields
                X = F_X;


                W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
                // The carried-forward row uses the text line height, replacing the 60 used for the
                // title row.
                H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontListText, " ");
                printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(value)), currentPrintFields[0].dataFont, X, Y, W, H, true);
                X += W;

                
                W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
                // The marker is drawn with the description column's data font.
                printRight(state, currentPrintFields[4].dataFont, X, Y, W, H, true);
                X += W;
                
                W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
                
                value = prePageCreditorSum.ToString();
                if (value.Equals("0"))
                    value = "";
                
                printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(value)), currentPrintFields[2].dataFont, X, Y, W, H, true);
                X += W;

                
                W = currentPrintFields[3].fieldPercent * paperType.Width / 100;

                value = prePageDebtorSum.ToString();
                if (value.Equals("0"))
                    value = "";

                printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(value)), currentPrintFields[3].dataFont, X, Y, W, H, true);
                X += W;

                W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
                state = "منقول از صفحه قبل";
                printCenter(state, currentPrintFields[4].dataFont, X, Y, W, H, true);
                X += W;

                W = currentPrintFields[5].fieldPercent * paperType.Width / 100;
                // The date and number cells get empty text in this row.
                printCenter("", common.PrintFontClass.fontListText, X, Y, W, H, true);
                X += W;

                W = currentPrintFields[6].fieldPercent * paperType.Width / 100;
                printCenter("", common.PrintFontClass.fontListText, X, Y, W, H, true);

                Y += H;
            }
        }

        /// <summary>
        /// Prints rows from printRowIndex onward, adding each one to the running sums before
        /// drawing it. It stops when the account ends, when GeneralBookMaxRow rows are on this
        /// page, or when Y reaches the footer margin.
        /// </summary>
        public override void printContent()
        {
            if (rows == null)
            {
                // With no rows the account counts as printed at once, so the footer closes it with
                // zero totals.
                isCurrentAccountPrinted = true;
            }
            else
            {
                H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontListText, " ");
                common.printFields p;
                string value;

                int colIndex;
                int pageRowCount = 0;
                BookRowClass row = null;

                // j only bounds the loop. The row actually read is rows[printRowIndex], which
                // advances in step with j because both start equal and both grow by one per pass.
                for (int j = printRowIndex; j < rows.Length; j++ )
                {
                    row = rows[printRowIndex];
                    // Sums are added before drawing and before the break checks, so a row that
                    // triggers a break is already counted in the totals the footer shows.
                    prePageDebtorSum += row.debtor;
                    prePageCreditorSum += row.creditor;


                    X = F_X;
                    colIndex = 0;

                    p = currentPrintFields[colIndex];
                    colIndex += 1;
                    W = p.fieldPercent * paperType.Width / 100;
                    // Every amount cell follows the same steps: a value that formats as "0"
                    // becomes empty text, then it goes through changeToCurencyText and then
                    // getFarsiText.
                    value = row.remain.ToString();
                    if (value.Equals("0"))
                        value = "";
                    value = common.commonFunction.changeToCurencyText(value);
                    value = common.commonFunction.getFarsiText(value);
                    printRight(value, p.dataFont, X, Y, W, H, true);
                    X += W;

                    p = currentPrintFields[colIndex];
                    colIndex += 1;
                    W = p.fieldPercent * paperType.Width / 100;
                    value = row.state;
                    printRight(value, p.dataFont, X, Y, W, H, true);
                    X += W;
                    
                    p = currentPrintFields[colIndex];
                    colIndex += 1;
                    W = p.fieldPercent * paperType.Width / 100;
                    value = row.creditor.ToString();
                    if (value.Equals("0"))
                        value = "";
                    value = common.commonFunction.changeToCurencyText(value);
                    value = common.commonFunction.getFarsiText(value);
                    printRight(value, p.dataFont, X, Y, W, H, true);
                    X += W;

                    
                    p = currentPrintFields[colIndex];
                    colIndex += 1;
                    W = p.fieldPercent * paperType.Width / 100;
                    value = row.debtor.ToString();
                    if (value.Equals("0"))
                        value = "";
                    value = common.commonFunction.changeToCurencyText(value);
                    value = common.commonFunction.getFarsiText(value);
                    printRight(value, p.dataFont, X, Y, W, H, true);
                    X += W;

                    p = currentPrintFields[colIndex];
                    colIndex += 1;
                    W = p.fieldPercent * paperType.Width / 100;
                    value = row.title;
                    value = common.commonFunction.getFarsiText(value);
                    printRight(value, p.dataFont, X, Y, W, H, true);
                    X += W;

                    p = currentPrintFields[colIndex];
                    colIndex += 1;
                    W = p.fieldPercent * paperType.Width / 100;
                    // issudate is formatted through DateTimeManager.ChangeDate and, unlike the
                    // amounts, is never blanked.
                    value = DateTimeManager.ChangeDate(row.issudate);
                    value = common.commonFunction.getFarsiText(value);
                    printRight(value, p.dataFont, X, Y, W, H, true);
                    X += W;

                    p = currentPrintFields[colIndex];
                    colIndex += 1;
                    W = p.fieldPercent * paperType.Width / 100;
                    value = row.docNo.ToString();
                    if (value.Equals("0"))
                        value = "";
                    value = common.commonFunction.changeToCurencyText(value);
                    value = common.commonFunction.getFarsiText(value);
                    printRight(value, p.dataFont, X, Y, W, H, true);

                    Y += H;

                    pageRowCount += 1;
                    printRowIndex += 1;

                    // Both checks run after the row is drawn, so a page holds at most
                    // GeneralBookMaxRow rows, and its last row may start just above the footer
                    // margin.
                    if (pageRowCount >= AccountingVariables.GeneralBookMaxRow)
                    {
                        break;
                    }

                    // For example, with paperHeight 1100, F_Y 50 and FOOTER_HEIGHT 120, rows stop
                    // once Y reaches 930.
                    if (Y >= paperHeight - F_Y - FOOTER_HEIGHT)
                    {
                        break;
                    }
                }



                // Equality means every row of this account has been printed, including when the
                // final row also triggered a break.
                if (printRowIndex == rows.Length)
                {
                    isCurrentAccountPrinted = true;
                }
            }
        }

        /// <summary>
        /// Draws a double-height totals row from the running sums and a label saying whether this
        /// is the account total or a carry to the next page. Below that come a note line and, on
        /// the account's last page, the signature block. If the account is finished, it then moves
        /// to the next one.
        /// </summary>
        public override void printFooter()
        {
            H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontListText, " ");

            string state = "";

            // Same balance and marker rule as the carried-forward row in printHeader.
            decimal remain = prePageCreditorSum - prePageDebtorSum;
            if (prePageCreditorSum > prePageDebtorSum)
            {
                state = "بس";
            }
            else if (prePageCreditorSum < prePageDebtorSum)
            {
                remain = prePageDebtorSum - prePageCreditorSum;
                state = "بد";
            }

            string value = remain.ToString();
            if (value.Equals("0"))
                value = "";

            H = 2 * H;
            X = F_X;

            W = currentPrintFields[0].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(value)), currentPrintFields[0].dataFont, X, Y, W, H, true);
            X += W;
            W = currentPrintFields[1].fieldPercent * paperType.Width / 100;
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(state, currentPrintFields[1].dataFont, X, Y, W, H, true);
            X += W;

            W = currentPrintFields[2].fieldPercent * paperType.Width / 100;
            value = prePageCreditorSum.ToString();
            if (value.Equals("0"))
                value = "";
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(value)), currentPrintFields[2].dataFont, X, Y, W, H, true);
            X += W;


            W = currentPrintFields[3].fieldPercent * paperType.Width / 100;
            value = prePageDebtorSum.ToString();
            if (value.Equals("0"))
                value = "";
            doc.Graphics.FillRectangle(fillBrush, new Rectangle(X, Y, W, H));
            printRight(common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(value)), currentPrintFields[3].dataFont, X, Y, W, H, true);
            X += W;

            W = currentPrintFields[4].fieldPercent * paperType.Width / 100;
            bool printBalance = false;
            // When the account is finished, the sums are zeroed here after being drawn above;
            // loadData zeroes them again for the next account.
            if (isCurrentAccountPrinted)
            {
                state = "جمع کل";
                prePageCreditorSum = 0;
                prePageDebtorSum = 0;
                printBalance = true;
            }
            else
            {
                state = "نقل به صفحه بعد";
            }
            printCenter(state, common.PrintFontClass.fontListText, X, Y, W, H, false);
            Y += H;


            H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontAllText, " ");
            X = F_X;
            // W still holds the description column's width here, so this note is centred in a box
            // of that width starting at the left margin.
            printCenter("مبالغ به ريال مي باشند", common.PrintFontClass.fontAllText, X, Y, W, H, false);
            if (printBalance)
            {
                Y += 2 * H;
                // Five signature columns, each a fifth of the paper width. Post titles go on one
                // line and signer names on the next, with the 5 entries at the left and the 1
                // entries at the right.
                W = paperType.Width / 5;
                X = F_X;

                H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontAllText, " ");
                printCenter(AccountingVariables.signerPost5, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost4, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost3, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost2, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signerPost1, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                Y += H;
                X = F_X;
                printCenter(AccountingVariables.signer5, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer4, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer3, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer2, common.PrintFontClass.fontAllText, X, Y, W, H, false);
                X += W;
                printCenter(AccountingVariables.signer1, common.PrintFontClass.fontAllText, X, Y, W, H, false);
            }

            // Advancing accountIndex and nulling currentAccount makes the next printHeader load
            // the following account. printRowIndex is reset so that header skips the
            // carried-forward row.
            if (isCurrentAccountPrinted)
            {
                accountIndex += 1;
                currentAccount = null;
                printRowIndex = 0;
            }
        }

        /// <summary>
        /// Returns true while the current account has rows left, or when it is finished but
        /// accountIndex still points inside accountIds. For example, with three ids, once the
        /// footer finishes the third account accountIndex is 3, so this returns false.
        /// </summary>
        public override bool hasNextPage()
        {
            if (!isCurrentAccountPrinted || (isCurrentAccountPrinted && accountIndex <= accountIds.Length - 1))
                return true;
            else
                return false;
        }

    }
}
