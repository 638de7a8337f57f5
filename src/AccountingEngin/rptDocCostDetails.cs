/*
 * Prints the cost rows of one document from the rows of a DataGridView and continues across pages
 * when they don't fit. printHeader draws the titles, the document number and the column headers.
 * printContent resumes at printRowIndex, prints rows until Y reaches the footer margin, and adds
 * each row's amount to debtorSum. printFooter prints the total so far and, if rows remain, a
 * continuation note. It also prints signer posts and names read from the docs table for docId.
 * hasNextPage compares printRowIndex with the grid's row count.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace AccountingEngin
{
    public class rptDocCostDetails : common.PrintManager
    {
        private int X;
        private int Y;
        private int W;
        private int H;
        private long docNo;
        private long docId;
        private long orgId;
        /// <summary>
        /// Index of the next grid row to print; it persists between pages so each page resumes
        /// where the last one stopped.
        /// </summary>
        private int printRowIndex;

        /// <summary>
        /// Space reserved below the content for the footer; printContent stops adding rows once Y
        /// passes this margin.
        /// </summary>
        private const int FOOTER_HEIGHT = 150;

        private DataGridView dgv1 = null;

        /// <summary>
        /// Running total over all pages so far, so each footer shows the total up to that page
        /// rather than a page subtotal.
        /// </summary>
        private decimal debtorSum = 0;
        public rptDocCostDetails(System.Drawing.Printing.PrintPageEventArgs doc,long orgId, DataGridView dgv1, long docNo, long docId,common.PaperTypeClass paper)
            : base(doc,paper)
        {
            this.dgv1 = dgv1;
            this.docNo = docNo;
            this.docId = docId;
            this.orgId = orgId;

            createPrintFields();
            printRowIndex = 0;
            debtorSum = 0;
        }

        private void createPrintFields()
        {
            // Each fieldName is also read as a cell column name in the grid, so the grid needs
            // columns named amount, detailTitle, accountTitle, accountCode and rowIndex. The
            // widths add up to 100 percent, laid out left to right in array order.
            currentPrintFields = new common.printFields[5];

            common.printFields pf2 = new common.printFields();
            pf2.fieldName = "amount";
            pf2.fieldPercent = 20;
            pf2.isDateField = false;
            pf2.colOrder = 0;
            pf2.title = "مبلغ";
            currentPrintFields[0] = pf2;

            common.printFields pf3 = new common.printFields();
            pf3.fieldName = "detailTitle";
            pf3.fieldPercent = 33;
            pf3.isDateField = false;
            pf3.colOrder = 1;
            pf3.title = "شـــــرح";
            currentPrintFields[1] = pf3;

            common.printFields pf4 = new common.printFields();
            pf4.fieldName = "accountTitle";
            pf4.fieldPercent = 32;
            pf4.isDateField = false;
            pf4.colOrder = 2;
            pf4.title = "نام حساب";
            currentPrintFields[2] = pf4;

            common.printFields pf5 = new common.printFields();
            pf5.fieldName = "accountCode";
            pf5.fieldPercent = 10;
            pf5.isDateField = false;
            pf5.colOrder = 3;
            pf5.title = "کد حساب";
            currentPrintFields[3] = pf5;

            common.printFields pf6 = new common.printFields();
            pf6.fieldName = "rowIndex";
            pf6.fieldPercent = 5;
            pf6.isDateField = false;
            pf6.colOrder = 4;
            pf6.title = "رديف";
            currentPrintFields[4] = pf6;

            for (int i = 0; i < currentPrintFields.Length; i++)
            {
                currentPrintFields[i].titleFont = common.PrintFontClass.fontListTitle;
                currentPrintFields[i].dataFont = common.PrintFontClass.fontListText;
            }
            currentPrintFields[0].dataFont = common.PrintFontClass.fontPrice;
        }

        public override void printHeader()
        {
            X = F_X;
            Y = F_Y;
            this.W = this.paperType.Width;
            this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontMainTitle," ");
            
            base.printCenter("ليست هزينه ها", common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;
            string orgtitle = AccountingVariables.OrgTitle;
            base.printCenter(common.commonFunction.getFarsiText(orgtitle), common.PrintFontClass.fontMainTitle, X, Y, W, H, false);
            Y += H;
            // Switches to body text height for the document number line.
            this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontAllText, " ");

            string t = "شماره سند : " + common.commonFunction.getFarsiText(this.docNo.ToString());
            base.printRight(t, common.PrintFontClass.fontAllText, X, Y, W, H, false);
            Y += H;
            H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontListTitle, " ");
            // The column header row is twice the title font height; Y ends below it, where
            // printContent starts.
            H *= 2;

            foreach (common.printFields pf in currentPrintFields)
            {
                this.W = pf.fieldPercent * this.paperType.Width / 100;

                this.doc.Graphics.FillRectangle(this.fillBrush, new System.Drawing.Rectangle(this.X, this.Y, this.W, H));
                this.printCenter(common.commonFunction.getFarsiText(pf.title), pf.titleFont, X, Y, W, H, true);
                X += W;
            }
            this.Y += H;
        }

        public override void printContent()
        {
            // Without a grid or rows, nothing is printed and hasNextPage reports no more pages.
            if (this.dgv1 == null)
                return;
            if (this.dgv1.Rows == null)
                return;
            this.X = F_X;
            DataGridViewRow dg;
            int i;
            int rn = 0;
            // Starts at printRowIndex, which is advanced before each row is drawn, so a row that
            // triggers the page break is not printed again.
            for (i = printRowIndex; i < dgv1.Rows.Count; i++)
            {
                this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontListText, " ");
                dg = this.dgv1.Rows[i];
                rn++;
                printRowIndex++;
                // The last grid row is counted and skipped: it is neither printed nor summed.
                if (dgv1.Rows.Count == this.printRowIndex)
                {
                }
                else
                {
                    dg = common.PrintManagment.RepairDataRow(dg);
                    // Non-numeric characters are stripped before summing; an amount that ends up
                    // empty adds nothing.
                    string amountText = common.commonFunction.removeNonNumericChar(Convert.ToString(dg.Cells["amount"].Value));
                    if (amountText != "")
                        debtorSum += Convert.ToDecimal(amountText);
                    this.X = F_X;
                    string s;
                    int col = 0;
                    foreach (common.printFields  pf in currentPrintFields)
                    {
                        this.W = pf.fieldPercent * this.paperType.Width / 100;
                        // The cell value is looked up by the column's fieldName, and every cell is
                        // printed right-aligned.
                        s = dg.Cells[pf.fieldName].Value.ToString();
                        // Only the first column, the amount, gets currency formatting.
                        if (col == 0)
                        {
                            s = common.commonFunction.changeToCurencyText(s);
                            
                        }

                       s =  common.commonFunction.getFarsiText(s);
                        
                        base.printRight(s, pf.dataFont, X, Y, W, H, true);
                        X += W;
                        col++;
                    }
                    this.Y += H;
                    // Stops the page when Y reaches paperHeight - F_Y - FOOTER_HEIGHT; with a
                    // height of 1100 and F_Y of 50 the limit is 900.
                    if (this.Y >= paperHeight - F_Y - FOOTER_HEIGHT)
                    {
                        return;
                    }
                }
            }
        }
        public override void printFooter()
        {
            this.X = F_X;
            this.W = this.currentPrintFields[0].fieldPercent * this.paperType.Width / 100;
            // The totals band is twice the row height left by printContent.
            H *= 2;
            string s = debtorSum.ToString();
            s = common.commonFunction.changeToCurencyText(s);
            this.doc.Graphics.FillRectangle(this.fillBrush, new System.Drawing.Rectangle(this.X, this.Y, this.W, H));
            this.printRight(common.commonFunction.getFarsiText(s), currentPrintFields[0].dataFont, X, Y, W, H, true);
            
            X += W;
            W = this.currentPrintFields[1].fieldPercent * this.paperType.Width / 100;

                        // The total label is drawn left-aligned in the cell of the description
                        // column.
                        printLeft("جمع كل", currentPrintFields[1].dataFont, X, Y, W, H, true);


            Y += H;
            this.X = F_X;
            this.W = 250;
            this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontAllText, " ");
            base.printCenter("مبالغ به ريال مي باشند", common.PrintFontClass.fontAllText, X, Y, W, H, false);

            // rows still remaining after this page add a continuation note under the amounts note.
            if (hasNextPage())
            {
                Y += H;
                X = F_X;
                this.W = 250;

                base.printCenter("ادامه در صفحه بعد", common.PrintFontClass.fontAllText, X, Y, W, H, false);
            }

            Y += 2 * H;
            this.W = paperType.Width / 5;
            X = F_X;
            this.H = common.PrintManagment.GetTextHeight(common.PrintFontClass.fontAllText, " ");
            //get signers
            common.DBAccess db = common.commonFunction.getDB("docs");
            db.SetCondition("(docId=" + this.docId.ToString() + ")");
            // The posts for signers 5 to 2 appear only when that signer's name is non-empty.
            if (!db.GetString("signer5").Equals(""))
            {
                base.printCenter(AccountingVariables.signerPost5, common.PrintFontClass.fontAllText, X, Y, W, H, false);
            }
            X += W;
            if (!db.GetString("signer4").Equals(""))
            {
                base.printCenter(AccountingVariables.signerPost4, common.PrintFontClass.fontAllText, X, Y, W,H, false);
            }
            X += W;
            if (!db.GetString("signer3").Equals(""))
            {
                base.printCenter(AccountingVariables.signerPost3, common.PrintFontClass.fontAllText, X,Y, W, H, false);
            }
            X += W;
            if (!db.GetString("signer2").Equals(""))
            {
                base.printCenter(AccountingVariables.signerPost2, common.PrintFontClass.fontAllText, X, Y,W, H, false);
            }
            X += W;
            // The post for signer 1 is printed whether or not a name is stored.
            base.printCenter(AccountingVariables.signerPost1, common.PrintFontClass.fontAllText, X, Y, W, H, false);
            Y += H;
            X = F_X;
            // The names row prints all five names, with empty ones as blank cells.
            base.printCenter(db.GetString("signer5"), common.PrintFontClass.fontAllText, X, Y, W, H, false);
            X += W;
            base.printCenter(db.GetString("signer4"), common.PrintFontClass.fontAllText, X, Y, W, H, false);
            X += W;
            base.printCenter(db.GetString("signer3"), common.PrintFontClass.fontAllText, X, Y, W, H, false);
            X += W;
            base.printCenter(db.GetString("signer2"), common.PrintFontClass.fontAllText, X, Y, W, H, false);
            X += W;
            base.printCenter(db.GetString("signer1"), common.PrintFontClass.fontAllText, X, Y, W, H, false);

            // Releases the lookup opened for the signers.
            db.Clear();
        }

        public override bool hasNextPage()
        {
            // More pages remain while printRowIndex is below the row count.
            if (this.dgv1 == null) return false;
            if (this.dgv1.Rows == null) return false;
            if (!(this.printRowIndex < dgv1.Rows.Count)) return false;
            return true;
        }
    }
}
