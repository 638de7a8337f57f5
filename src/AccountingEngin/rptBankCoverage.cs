/*
 * Prints a bank reconciliation in two halves: the left half lists bank-statement items and the
 * right half lists book (system) items, each with an amount column and a document title column.
 * Printing runs in two phases, first the added lists and then the subtracted lists. In each phase
 * the items with the same index on both sides share one line. The running balances start from the
 * amounts passed to the constructor, rise with each added row and fall with each subtracted row as
 * it is printed, and are shown without sign in the footer of the last page. printHeader,
 * printContent and printFooter share the X, Y, W, H cursor. hasNextPage shares the phase flag and
 * row index with printContent, so calling it can move the report into the subtracted phase.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Data.SqlClient;
using common;
using System.Windows.Forms;
using LoanCenter;

namespace AccountingEngin
{
    /// <summary>
    /// This class prepares and prints the Bank Coverage (<b>Moqayerat</b>) report.
    /// </summary>
    public class rptBankCoverage : PrintManager
    {
        /// <summary>
        /// Drawing cursor and box size shared by the header, content and footer; each method
        /// continues from the Y that the previous one left.
        /// </summary>
        int X, Y, W, H;

        /// <summary>
        /// Index of the next row to print within the lists of the current phase; it is reset to 0
        /// when the phase switches, and each new page resumes from it.
        /// </summary>
        int printRowIndex = 0;
        /// <summary>
        /// Besides the bottom margin kept for the footer, this value is the percentage divisor for
        /// every column width and for the 49/51 split between the sides, so changing it changes the
        /// layout as well as the margin.
        /// </summary>
        private const int FOOTER_HEIGHT = 100;
        /// <summary>
        /// Added and subtracted items for the system and bank sides; any of them may be null, and a
        /// null list is handled as an empty one.
        /// </summary>
        BankCoverageList[] systemAddedList = null;
        BankCoverageList[] systemSubtractedList = null;
        BankCoverageList[] bankAddedList = null;
        BankCoverageList[] bankSubtractedList = null;
        string accountTitle = "";
        /// <summary>
        /// Running balances that start from the last amounts passed in and change only as rows are
        /// printed, so they hold the final figures only after the last page's content has run.
        /// </summary>
        decimal bankAmount = 0;
        decimal systemAmount = 0;
        /// <summary>
        /// True during the first phase, which prints the added lists; false once those rows are
        /// used up and the subtracted lists are being printed.
        /// </summary>
        bool isInAddedList = true;

        public rptBankCoverage(System.Drawing.Printing.PrintPageEventArgs doc, BankCoverageList[] systemAddedList, BankCoverageList[] systemSubtractedList,
            BankCoverageList[] bankAddedList, BankCoverageList[] bankSubtractedList, string accountTitle, decimal lastSystemAmount, decimal lastBankAmount, PaperTypeClass paper) :
            base(doc, paper)
        {
            this.systemAddedList = systemAddedList;
            this.systemSubtractedList = systemSubtractedList;
            this.bankAddedList = bankAddedList;
            this.bankSubtractedList = bankSubtractedList;
            this.accountTitle = accountTitle;
            systemAmount = lastSystemAmount;
            bankAmount = lastBankAmount;
            // The column definitions are built here, before any printing, because every print
            // method reads currentPrintFields.
            createPrintFields();
            printRowIndex = 0;
        }

        /// <summary>
        /// Defines the two columns repeated on each side: amount at 22 percent and title at 27
        /// percent, together 49 percent, which is the width each half gets elsewhere.
        /// </summary>
        private void createPrintFields()
        {

            // printFields
            currentPrintFields = new printFields[2];
            int i = 0;

            printFields pField3 = new printFields();
            pField3.fieldName = "amount";
            pField3.fieldPercent = 22;
            pField3.isDateField = false;
            pField3.colOrder = 0;
            pField3.title = "مبلغ";
            currentPrintFields[i++] = pField3;

            printFields pField4 = new printFields();
            pField4.fieldName = "title";
            pField4.fieldPercent = 27;
            pField4.isDateField = false;
            pField4.colOrder = 1;
            pField4.title = "شماره يا نام مدرک";
            currentPrintFields[i++] = pField4;

            // Fonts are assigned in this loop first, so the price font for the amount column has
            // to be set after it or the loop would overwrite it.
            for (int j = 0; j < currentPrintFields.Length; j++)
            {
                currentPrintFields[j].titleFont = PrintFontClass.fontListTitle;
                currentPrintFields[j].dataFont = PrintFontClass.fontListText;
            }


            currentPrintFields[0].dataFont = PrintFontClass.fontPrice;
        }

        /// <summary>
        /// Prints three centered title lines, the two side captions and then the column titles once
        /// per side, leaving Y below the column titles for printContent.
        /// </summary>
        public override void printHeader()
        {

            X = F_X;
            Y = F_Y;
            W = paperType.Width;

            H = PrintManagment.GetTextHeight(PrintFontClass.fontMainTitle, " ");
            printCenter("بسمه تعالي", PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;

            string orgTitle = AppSetting.LoanCenterName;
            printCenter(commonFunction.getFarsiText(orgTitle), PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;

            // The closing date in the title is the current date at print time, converted by
            // ChangeDate, not a date taken from the lists.
            string title = "صورت مغایرت بانکی : " + commonFunction.getFarsiText(accountTitle) + "  منتهي به تاريخ : " + commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(System.DateTimeManager.GetNowDateLong()));
            printCenter(title, PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;

            H = PrintManagment.GetTextHeight(PrintFontClass.fontListTitle, " ");
            H *= 2;
            // Each side is 49 percent of the paper wide and the right side starts at 51 percent,
            // leaving a 2 percent gap: with a width of 800, W is 392 and the second side starts at
            // 408.
            W = 49 * paperType.Width / FOOTER_HEIGHT;
            printCenter("موجودی طبق صورتحساب بانک ", PrintFontClass.fontListTitle, X, Y, W, H, true);
            X += 51 * paperType.Width / FOOTER_HEIGHT;
            printCenter("موجودی طبق دفاتر مالی (سیستم)", PrintFontClass.fontListTitle, X, Y, W, H, true);

            // print fields title
            X = F_X;
            Y += H;

            foreach (printFields pField in currentPrintFields)
            {
                W = pField.fieldPercent * paperType.Width / FOOTER_HEIGHT;
                doc.Graphics.FillRectangle(fillBrush, new System.Drawing.Rectangle(X, Y, W, H));
                printCenter(commonFunction.getFarsiText(pField.title), pField.titleFont, X, Y, W, H, true);
                X += W;
            }

            // The column titles are repeated for the system side at the same 51 percent offset its
            // data rows use.
            X = F_X + 51 * paperType.Width / FOOTER_HEIGHT;

            foreach (printFields pField in currentPrintFields)
            {
                W = pField.fieldPercent * paperType.Width / FOOTER_HEIGHT;
                doc.Graphics.FillRectangle(fillBrush, new System.Drawing.Rectangle(X, Y, W, H));
                printCenter(commonFunction.getFarsiText(pField.title), pField.titleFont, X, Y, W, H, true);
                X += W;
            }
            Y += H;
        }

        /// <summary>
        /// Prints the rows of the current phase until the page fills; if the added phase runs out
        /// with room left on the page, it switches to the subtracted phase and calls itself to
        /// continue on the same page.
        /// </summary>
        public override void printContent()
        {
            int rowCounter = 0;
            // rowCounter is the longer of the two lists in the phase: with 3 system rows and 5
            // bank rows the phase runs for 5 lines, and the system half stays blank on the last
            // two.
            if (isInAddedList)
            {
                if (systemAddedList != null)
                    rowCounter = systemAddedList.Length;
                if (bankAddedList != null)
                    if (bankAddedList.Length > rowCounter)
                        rowCounter = bankAddedList.Length;

                if (printRowIndex >= rowCounter)
                {
                    isInAddedList = false;
                    printRowIndex = 0;
                }
            }
            // rowCounter is reset before the subtracted lists are measured, so a null list counts
            // as empty.
            if (!isInAddedList)
            {
                rowCounter = 0;
                if (systemSubtractedList != null)
                    rowCounter = systemSubtractedList.Length;
                if (bankSubtractedList != null)
                    if (bankSubtractedList.Length > rowCounter)
                        rowCounter = bankSubtractedList.Length;
            }

            H = PrintManagment.GetTextHeight(PrintFontClass.fontMainTitle, " ");
            X = F_X;
            W = 49 * paperType.Width / FOOTER_HEIGHT;

            // A side gets its caption, "is added" or "is deducted", only while it still has a row
            // at printRowIndex, so a continuation page repeats the caption for a side with rows
            // left and omits it for a side that has run out.
            if (isInAddedList)
            {
                if (bankAddedList != null)
                {
                    if (printRowIndex < bankAddedList.Length)
                    {
                        printRight("اضافه مي شود :", PrintFontClass.fontMainTitle, X, Y, W, H, false);
                    }
                }

                X += 51 * paperType.Width / FOOTER_HEIGHT;
                if (systemAddedList != null)
                {
                    if (printRowIndex < systemAddedList.Length)
                    {
                        printRight("اضافه مي شود :", PrintFontClass.fontMainTitle, X, Y, W, H, false);
                    }
                }
            }
            else
            {
                if (bankSubtractedList != null)
                {
                    if (printRowIndex < bankSubtractedList.Length)
                    {
                        printRight("کسر مي شود :", PrintFontClass.fontMainTitle, X, Y, W, H, false);
                    }
                }

                X += 51 * paperType.Width / FOOTER_HEIGHT;
                if (systemSubtractedList != null)
                {
                    if (printRowIndex < systemSubtractedList.Length)
                    {
                        printRight("کسر مي شود :", PrintFontClass.fontMainTitle, X, Y, W, H, false);
                    }
                }
            }

            Y += H;

            X = F_X;
            BankCoverageList row;

            // Each pass prints one line holding the i-th item of both sides, and each item changes
            // its own side's balance: added items raise it and subtracted items lower it.
            for (int i = printRowIndex; i < rowCounter; i++)
            {
                H = PrintManagment.GetTextHeight(PrintFontClass.fontListText, " ");

                row = null;
                if (isInAddedList)
                {
                    if (bankAddedList != null)
                    {
                        if (i < bankAddedList.Length)
                        {
                            row = bankAddedList[i];
                            bankAmount += row.amount;
                        }
                    }
                }
                else
                {
                    if (bankSubtractedList != null)
                    {
                        if (i < bankSubtractedList.Length)
                        {
                            row = bankSubtractedList[i];
                            bankAmount -= row.amount;
                        }
                    }
                }

                // A side with no item at this index leaves its half of the line blank.
                X = F_X;
                string text = "";
                if (row != null)
                {
                    foreach (printFields pField in currentPrintFields)
                    {
                        W = pField.fieldPercent * paperType.Width / FOOTER_HEIGHT;
                        if (pField.fieldName.Equals("amount"))
                        {
                            text = commonFunction.changeToCurencyText(row.amount.ToString());
                        }
                        else
                        {
                            text = row.title;
                        }
                        text = commonFunction.getFarsiText(text);
                        printRight(text, pField.dataFont, X, Y, W, H, true);
                        X += W;
                    }
                }

                X = F_X + 51 * paperType.Width / FOOTER_HEIGHT;
                row = null;
                if (isInAddedList)
                {
                    if (systemAddedList != null)
                    {
                        if (i < systemAddedList.Length)
                        {
                            row = systemAddedList[i];
                            systemAmount += row.amount;
                        }
                    }
                }
                else
                {
                    if (systemSubtractedList != null)
                    {
                        if (i < systemSubtractedList.Length)
                        {
                            row = systemSubtractedList[i];
                            systemAmount -= row.amount;
                        }
                    }
                }
                if (row != null)
                {
                    foreach (printFields pField in currentPrintFields)
                    {
                        W = pField.fieldPercent * paperType.Width / FOOTER_HEIGHT;
                        if (pField.fieldName.Equals("amount"))
                        {
                            text = commonFunction.changeToCurencyText(row.amount.ToString());
                        }
                        else
                        {
                            text = row.title;
                        }
                        text = commonFunction.getFarsiText(text);
                        printRight(text, pField.dataFont, X, Y, W, H, true);
                        X += W;
                    }
                }

                // The index advances before the page-full check, so the line just printed is not
                // repeated on the next page.
                printRowIndex++;


                Y += H;
                // Stops once the cursor reaches the space reserved above the bottom margin for the
                // footer; the remaining rows wait for the next page.
                if (Y >= (paperHeight - F_Y - FOOTER_HEIGHT)) break;


            }

            // If the added rows ran out before the page filled, the subtracted phase starts on the
            // same page, and the recursive call prints its captions and rows below the added rows.
            if (isInAddedList)
            {
                if (Y < (paperHeight - F_Y - FOOTER_HEIGHT))
                {
                    isInAddedList = false;
                    printRowIndex = 0;
                    printContent();
                }
            }
        }

        /// <summary>
        /// Prints a continuation note or, on the last page, the two final balances, followed by the
        /// currency note. It calls hasNextPage, so it must run after printContent for the page, and
        /// the balances are complete only when no rows remain.
        /// </summary>
        public override void printFooter()
        {
            X = F_X;
            W = paperType.Width;

            H = PrintManagment.GetTextHeight(PrintFontClass.fontAllText, " ");

            Y += H;

            if (hasNextPage())
            {
                printCenter("ادامه در صفحه بعد", PrintFontClass.fontAllText, X, Y, W, H, false);
            }
            else
            {
                H *= 2;

                // The balances are printed without sign, so a bank balance of -1500 is shown as
                // 1500; the absolute values are also stored back into the fields.
                bankAmount = Math.Abs(bankAmount);
                systemAmount = Math.Abs(systemAmount);

                // The balance cells reuse the amount and title column widths so they line up with
                // the columns above them.
                W = currentPrintFields[0].fieldPercent * paperType.Width / FOOTER_HEIGHT;
                string pStr = commonFunction.changeToCurencyText(bankAmount.ToString());

                doc.Graphics.FillRectangle(fillBrush, new System.Drawing.Rectangle(X, Y, W, H));
                printRight(commonFunction.getFarsiText(pStr), PrintFontClass.fontPrice, X, Y, W, H, true);
                X += W;

                W = currentPrintFields[1].fieldPercent * paperType.Width / FOOTER_HEIGHT;
                printLeft("توازن", PrintFontClass.fontPrice, X, Y, W, H, true);

                X = F_X + 51 * paperType.Width / FOOTER_HEIGHT;

                W = currentPrintFields[0].fieldPercent * paperType.Width / FOOTER_HEIGHT;
                pStr = commonFunction.changeToCurencyText(systemAmount.ToString());
                printRight(commonFunction.getFarsiText(pStr), PrintFontClass.fontPrice, X, Y, W, H, true);
                X += W;

                W = currentPrintFields[1].fieldPercent * paperType.Width / FOOTER_HEIGHT;
                doc.Graphics.FillRectangle(fillBrush, new System.Drawing.Rectangle(X, Y, W, H));
                printLeft("توازن", PrintFontClass.fontPrice, X, Y, W, H, true);
            }

            X = F_X;
            Y += H;
            printLeft("مبالغ به ريال مي باشند", PrintFontClass.fontAllText, X, Y, W, H, false);
        }



        /// <summary>
        /// Repeats the phase check from printContent, which may switch to the subtracted phase and
        /// reset printRowIndex, then reports whether the current phase still has rows; with both
        /// subtracted lists null or empty it returns false as soon as the added rows are done.
        /// </summary>
        public override bool hasNextPage()
        {
            int rowCounter = 0;
            if (isInAddedList)
            {
                if (systemAddedList != null)
                    rowCounter = systemAddedList.Length;
                if (bankAddedList != null)
                    if (bankAddedList.Length > rowCounter)
                        rowCounter = bankAddedList.Length;

                if (printRowIndex >= rowCounter)
                {
                    isInAddedList = false;
                    printRowIndex = 0;
                }
            }
            if (!isInAddedList)
            {
                rowCounter = 0;
                if (systemSubtractedList != null)
                    rowCounter = systemSubtractedList.Length;
                if (bankSubtractedList != null)
                    if (bankSubtractedList.Length > rowCounter)
                        rowCounter = bankSubtractedList.Length;
            }



            if (printRowIndex >= rowCounter)
                return false;

            return true;
        }
    }
}
