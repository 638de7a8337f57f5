/*
 * Prints one cheque onto a single page by overriding the print-manager hooks. The constructor
 * stores the cheque, signer names and a layout name. printHeader formats the amount and date as
 * words and digits, logs a print event, loads field positions from a ChequePrintSetting keyed by
 * that layout name, and draws each field in its configured box. Content and footer draw nothing,
 * and hasNextPage returns false, so printing stops after the first page.
 */
using System;
using System.Drawing.Printing;
using common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AccountingEngin;

namespace accounting.report
{
    public class rptCheque : common.PrintManager
    {
        private string[] signers;
        private chequeClass cheque = null;
        private string ChequeName = "Siba";
        public rptCheque(PrintPageEventArgs doc, chequeClass cheque, string[] signers, string ChequeName, PaperTypeClass paper)
            : base(doc,paper)
        {
            this.cheque = cheque;
            this.signers = signers;
            this.ChequeName = ChequeName;
        }
        /// <summary>
        /// All drawing happens here. A null cheque returns before anything is logged or drawn.
        /// </summary>
        public override void printHeader()
        {
            ChequeManager manager = new ChequeManager();
            if (cheque == null) return;
            string chequeAmountChar = commonFunction.getCharactricalOfNumber(cheque.amount) + " ريال";
            string chequeAmountNumber = commonFunction.getFarsiText(commonFunction.changeToCurencyText(cheque.amount.ToString()));
            string chequeDateChar = commonFunction.getCharactricalOfDate(cheque.issueDate);
            string chequeDate = commonFunction.getFarsiText(DateTimeManager.ChangeDate(cheque.issueDate));

            // A print event is logged each time the header is drawn, before layout settings are
            // read.
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("چک ها", "چاپ چک", cheque.chequeId, cheque.serialNo, EventLogOperation.Print));

            // Every X, Y and width used below comes from the settings stored under ChequeName, so
            // each layout name can place fields differently.
            Common.ChequePrintSetting cps = new Common.ChequePrintSetting(this.ChequeName);

            // The markers are added to both amount strings, so a digit amount of 1,000 prints as
            // X1,000X in every place it appears.
            if (cps.ShowX)
            {
                chequeAmountChar = "X" + chequeAmountChar + "X";
                chequeAmountNumber = "X" + chequeAmountNumber + "X";
            }

            // Temporarily swaps the shared static price font and the brush to draw the digit
            // amount large, at a fixed box of 50,110 and width 520. Both are restored afterwards;
            // without that, the later amount at AmountNumber and any other user of fontPrice would
            // inherit the enlarged font and the second brush.
            if (cps.PrintPorFarajh)
            {
                Font fontPrice = PrintFontClass.fontPrice;
                try
                {
                    PrintFontClass.fontPrice = new Font(vars.FONT_NAME, vars.FONT_SIZE_4 * 6 * 1f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
                }
                catch
                {
                    PrintFontClass.fontPrice = new Font(vars.FONT_NAME, vars.FONT_SIZE_4 * 6 * 1f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
                }
                Brush bush = brush;
                brush = brush2;
                printLeft(chequeAmountNumber, PrintFontClass.fontPrice, 50, 110, 520, 160, false);
                PrintFontClass.fontPrice = fontPrice;
                brush = bush;
            }

            printRight(chequeDateChar, PrintFontClass.fontAllText, cps.DateCharX, cps.DateCharY, cps.DateCharW, 25, false);
            printLeft(chequeDate, PrintFontClass.fontDate, cps.DateNumberX, cps.DateNumberY, cps.DateNumberW, 25, false);
            printRight(chequeAmountChar, PrintFontClass.fontAllText, cps.AmountCharX, cps.AmountCharY, cps.AmountCharW, 50, false);
            // With a blank bank number only the receiver name is printed. Otherwise the bank
            // number, bank name, branch and name are joined into one line.
            if (cheque.recieverBankNo.Trim().Equals(""))
            {
                printRight(cheque.recieverName, PrintFontClass.fontAllText, cps.ReciverX, cps.ReciverY, cps.ReciverW, 25, false);
            }
            else
            {
                printRight(cheque.recieverBankNo + " " + cheque.recieverBankName + " " + cheque.recieverBankBranch + " به نام " + cheque.recieverName, PrintFontClass.fontAllText, cps.ReciverX, cps.ReciverY, cps.ReciverW, 25, false);
            }
            printLeft(chequeAmountNumber, PrintFontClass.fontPrice, cps.AmountNumberX, cps.AmountNumberY, cps.AmountNumberW, 25, false);

            // Signers split SignerW equally by integer division. For example, SignerW 300 with
            // three signers gives w = 100, drawn at SignerX, SignerX+100 and SignerX+200. Only the
            // first five names are printed, although w is still divided by the full count.
            if (signers != null && signers.Length > 0)
            {
                int xPos = cps.SignerX;
                int w = cps.SignerW / signers.Length;
                printLeft(signers[0], PrintFontClass.fontSigner, xPos, cps.SignerY, w, 25, false);
                xPos += w;
                if (signers.Length > 1)
                {
                    printLeft(signers[1], PrintFontClass.fontSigner, xPos, cps.SignerY, w, 25, false);
                    xPos += w;
                }
                if (signers.Length > 2)
                {
                    printLeft(signers[2], PrintFontClass.fontSigner, xPos, cps.SignerY, w, 25, false);
                    xPos += w;
                }
                if (signers.Length > 3)
                {
                    printLeft(signers[3], PrintFontClass.fontSigner, xPos, cps.SignerY, w, 25, false);
                    xPos += w;
                }
                if (signers.Length > 4)
                {
                    printLeft(signers[4], PrintFontClass.fontSigner, xPos, cps.SignerY, w, 25, false);
                    xPos += w;
                }
            }
        }

        /// <summary>
        /// Left empty because the whole cheque is drawn in printHeader.
        /// </summary>
        public override void printContent()
        {
        }

        public override void printFooter()
        {
        }

        public override bool hasNextPage()
        {
            return false;
        }
    }
}
