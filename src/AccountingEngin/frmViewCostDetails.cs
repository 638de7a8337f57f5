/*
 * The constructor loads one voucher through DocWorker, and LoadData walks its postings. The walk
 * takes each row, or that row's middles if it has them, or a middle's formals if it has them, and
 * hands every posting to AddCostLines. AddCostLines keeps only debit postings on cost accounts,
 * emits grid lines through AddLine and returns their amount. LoadData sums these amounts into a
 * final total row. Printing passes the grid itself to rptDocCostDetails, and isFirstPage is shared
 * between btnPrint_Click and pd_PrintPage to decide when that report is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// مشاهده ريز هزينه هاي سند
    /// Lists the cost lines of one voucher: every debit posted to a cost account, at the deepest
    /// level it reaches (row, middle or formal), one line per attached detail or the posting itself
    /// when it has none. The last grid line holds the total. Printing goes through rptDocCostDetails,
    /// which prints every line but the last and totals them itself.
    /// </summary>
    public partial class frmViewCostDetails : Form
    {
        /// <summary>
        /// Loaded once in the constructor; LoadData and btnPrint_Click both handle it being null.
        /// </summary>
        private docClass doc = null;
        /// <summary>
        /// Built on the first page of a print run and reused for the following pages.
        /// </summary>
        private rptDocCostDetails costPrint = null;
        /// <summary>
        /// Set true by btnPrint_Click and again after the last page, so each run starts with a new
        /// report.
        /// </summary>
        private bool isFirstPage = false;

        public frmViewCostDetails(long docId)
        {
            InitializeComponent();
            // Set before LoadData adds rows, so every row takes this height.
            dgv1.RowTemplate.Height = 25;
            doc = new DocWorker().getDoc(docId);
            LoadData();
        }

        private void LoadData()
        {
            dgv1.Rows.Clear();
            // With no voucher the grid stays empty, with no total row either, and btnPrint_Click
            // then refuses to print.
            if (doc == null)
                return;
            lblDocNo.Text = doc.docNo.ToString();
            lblTitle.Text = doc.title;

            // One DBAccess serves every account lookup in the walk and is cleared once afterwards.
            DBAccess db = commonFunction.getDB();
            decimal sum = 0;
            if (doc.docRows != null)
            {
                foreach (docRowClass dr in doc.docRows)
                {
                    // A row without middles is itself the posting. A row whose middles array is
                    // empty adds nothing, and the row's own amount is never counted once it has
                    // middles.
                    if (dr.docMiddles == null)
                    {
                        sum += AddCostLines(db, dr.accountId, dr.isDebtor, dr.debtor, dr.docDetails);
                        continue;
                    }
                    foreach (docMiddleClass dm in dr.docMiddles)
                    {
                        if (dm.docFormals == null)
                        {
                            sum += AddCostLines(db, dm.accountId, dm.isDebtor, dm.debtor, dm.docDetails);
                            continue;
                        }
                        foreach (docFormalClass df in dm.docFormals)
                            sum += AddCostLines(db, df.accountId, df.isDebtor, df.debtor, df.docDetails);
                    }
                }
            }
            db.Clear();

            // The total row is added even when there are no cost lines, leaving Rows.Count at 1.
            dgv1.Rows.Add();
            DataGridViewRow r = dgv1.Rows[dgv1.Rows.Count - 1];
            r.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            r.Cells[rowIndex.Name].Value = "";
            r.Cells[accountCode.Name].Value = "";
            r.Cells[accountTitle.Name].Value = "";
            r.Cells[detailTitle.Name].Value = "جمع کل";
            r.Cells[amount.Name].Value = commonFunction.changeToCurencyText(sum.ToString());
        }

        /// <summary>
        /// Adds the lines of one posting when it debits a cost account, and returns their amount.
        /// </summary>
        private decimal AddCostLines(DBAccess db, long accountId, bool isDebtor, decimal debtor, docDetailClass[] details)
        {
            // Credit postings and zero debits give no line and add 0.
            if (!isDebtor || debtor == 0)
                return 0;
            AccountClass acc = Accounts.getAccountById(db, accountId);
            // An unknown account or a non-cost account is skipped the same way.
            if (acc == null || !acc.isCost)
                return 0;
            if (details == null || details.Length == 0)
            {
                // A posting with no details gives a single line, titled with the voucher title and
                // carrying the full debit.
                AddLine(acc, doc.title, debtor);
                return debtor;
            }
            // With details, both the lines and the returned sum come from the detail amounts, not
            // from debtor. For example, a debit of 1,000 with details of 600 and 300 adds two
            // lines and 900.
            decimal sum = 0;
            foreach (docDetailClass dd in details)
            {
                AddLine(acc, dd.title, dd.amount);
                sum += dd.amount;
            }
            return sum;
        }

        private void AddLine(AccountClass acc, string title, decimal value)
        {
            dgv1.Rows.Add();
            DataGridViewRow r = dgv1.Rows[dgv1.Rows.Count - 1];
            // Index is 0-based, so the 2nd, 4th, and following even-numbered lines get the
            // alternate colour.
            if (r.Index % 2 == 1)
                r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;
            // The shown number counts cost lines only, since the total row is added after them.
            r.Cells[rowIndex.Name].Value = Convert.ToString(r.Index + 1);
            r.Cells[accountCode.Name].Value = acc.accountCode.ToString();
            r.Cells[accountTitle.Name].Value = acc.title;
            r.Cells[detailTitle.Name].Value = title;
            r.Cells[amount.Name].Value = commonFunction.changeToCurencyText(value.ToString());
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A count of 1 or less means the grid holds only the total row, or nothing at all.
            if (doc == null || dgv1.Rows.Count <= 1)
            {
                FarsiMSGBox.Show("در اين سند هزينه اي ثبت نشده است");
                return;
            }
            isFirstPage = true;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            PaperTypeClass paper = PrintManagment.GetPaperSetting(PrintManagment.GetPrintFontsFileName());
            PrintManagment.ShowPrintedPages(pd, "ليست هزينه ها", 1, paper);
        }

        /// <summary>
        /// The report is made on the first page and kept for the rest; a new print starts over.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            if (isFirstPage)
            {
                isFirstPage = false;
                PaperTypeClass paper = PrintManagment.GetPaperSetting(PrintManagment.GetPrintFontsFileName());
                // The report gets dgv1 itself, so it prints the lines exactly as they appear on
                // screen.
                costPrint = new rptDocCostDetails(ev, doc.orgId, dgv1, doc.docNo, doc.docId, paper);
            }
            // The report is given each page's event arguments before it draws that page.
            costPrint.setDocument(ev);
            costPrint.printHeader();
            costPrint.printContent();
            costPrint.printFooter();
            ev.HasMorePages = costPrint.hasNextPage();
            // The reset after the last page makes a later run on the same PrintDocument build a
            // fresh report.
            if (!ev.HasMorePages)
                isFirstPage = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmViewCostDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its controls and passes them to the
            // shared handler.
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
