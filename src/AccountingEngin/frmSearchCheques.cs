/*
 * Fills the cheque book combo for the organization, then on every search reloads the fiscal year's
 * cheques, filters them in memory and writes the matches to the grid with their count and total.
 * LoadChequeBooks must run before Search, because Search maps the combo's selected index back
 * through chequeBookIds. The constructor sets the date boxes to the fiscal year bounds before the
 * first search, so a fresh form shows the whole year. SelectChequeBook lets a caller narrow the
 * list to one book and refreshes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// جستجوي چک هاي صادر شده
    /// Lists the cheques of the organization issued in the current fiscal year (ChequeManager reads
    /// only the cheques linked to a voucher), narrowed by cheque book, serial range, issue date
    /// range and receiver name, with the total of the amounts listed.
    /// </summary>
    public partial class frmSearchCheques : Form
    {
        long orgId = -1;
        /// <summary>
        /// Parallel to the combo items after the first ("all books"): item i+1 is chequeBookIds[i].
        /// </summary>
        int[] chequeBookIds = null;
        /// <summary>
        /// Book id to title, for the grid's book column; a cheque whose book is not found here gets
        /// an empty title.
        /// </summary>
        Dictionary<long, string> chequeBookTitles = new Dictionary<long, string>();

        public frmSearchCheques(long orgId)
        {
            InitializeComponent();
            this.orgId = orgId;
            fromDate.SetDate(FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId));
            toDate.SetDate(FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId));
            LoadChequeBooks();
            Search();
        }

        /// <summary>
        /// Shows only the cheques of this book.
        /// </summary>
        public void SelectChequeBook(int chequeBookId)
        {
            if (chequeBookIds != null)
            {
                for (int i = 0; i < chequeBookIds.Length; i++)
                {
                    // An id not found leaves the current selection as it is, and Search still
                    // runs.
                    if (chequeBookIds[i] == chequeBookId)
                        cmbChequeBook.SelectedIndex = i + 1;
                }
            }
            Search();
        }

        private void LoadChequeBooks()
        {
            cmbChequeBook.Items.Clear();
            cmbChequeBook.Items.Add("همه دسته چک ها");
            DBAccess db = commonFunction.getDB("chequeBooks");
            db.SetCondition("orgId=@orgId");
            db.AddParameter("@orgId", orgId);
            // The titles come from the same query and are indexed in step with these ids; the null
            // check below covers a query that gave no array.
            chequeBookIds = db.GetINTArray("chequeBookId");
            string[] titles = db.GetStringArray("title");
            db.Clear();
            if (chequeBookIds != null)
            {
                for (int i = 0; i < chequeBookIds.Length; i++)
                {
                    cmbChequeBook.Items.Add(titles[i]);
                    chequeBookTitles[chequeBookIds[i]] = titles[i];
                }
            }
            // Item 0 is "all books", which Search turns into bookId -1.
            cmbChequeBook.SelectedIndex = 0;
        }

        /// <summary>
        /// An empty serial or date box leaves that end of the range open.
        /// </summary>
        private void Search()
        {
            dgv1.Rows.Clear();
            ChequeManager chqMng = new ChequeManager();
            chequeClass[] cheques = chqMng.getCheques(orgId, AccountingVariables.FiscalYearId);
            // With books {7, 12}, combo item 2 gives chequeBookIds[1] = 12; item 0 gives -1, which
            // the book test below skips because it is not above 0.
            long bookId = cmbChequeBook.SelectedIndex > 0 ? chequeBookIds[cmbChequeBook.SelectedIndex - 1] : -1;
            string reciever = commonFunction.RepairFarsiText(txtReciever.Text.Trim());
            decimal sum = 0;
            if (cheques != null)
            {
                foreach (chequeClass chq in cheques)
                {
                    // Each test drops a cheque that fails one filter, and the bounds are
                    // inclusive. A serial box at 0 leaves that end open: fromSerial 100 with
                    // toSerial 0 keeps every serial from 100 up.
                    if (bookId > 0 && chq.chequeBookId != bookId) continue;
                    if (fromSerial.Value > 0 && chq.serialNo < fromSerial.Value) continue;
                    if (toSerial.Value > 0 && chq.serialNo > toSerial.Value) continue;
                    if (fromDate.IsValidDate() && chq.issueDate < fromDate.GetDateLong()) continue;
                    if (toDate.IsValidDate() && chq.issueDate > toDate.GetDateLong()) continue;
                    // Both sides go through RepairFarsiText so they are compared in the same form,
                    // and the text may match anywhere in the name.
                    if (reciever.Length > 0 && !commonFunction.RepairFarsiText(chq.recieverName).Contains(reciever)) continue;

                    dgv1.Rows.Add();
                    DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
                    // The count is read after the add, so rows are numbered 1, 2, 3 in listing
                    // order.
                    row.Cells[rowIndex.Name].Value = dgv1.Rows.Count.ToString();
                    row.Cells[serialNo.Name].Value = chq.serialNo.ToString();
                    row.Cells[issueDate.Name].Value = DateTimeManager.ChangeDate(chq.issueDate);
                    row.Cells[amount.Name].Value = commonFunction.changeToCurencyText(chq.amount.ToString());
                    // Bank details are appended in brackets only when the cheque has a bank
                    // number.
                    row.Cells[recieverName.Name].Value = chq.recieverBankNo.Trim().Equals("")
                        ? chq.recieverName
                        : chq.recieverName + " [" + chq.recieverBankNo + " " + chq.recieverBankName + " " + chq.recieverBankBranch + "]";
                    string title;
                    row.Cells[chequeBookTitle.Name].Value = chequeBookTitles.TryGetValue(chq.chequeBookId, out title) ? title : "";
                    row.Cells[docNo.Name].Value = chq.docNo.ToString();
                    // Only listed cheques are summed, so the total agrees with the count label.
                    sum += chq.amount;
                }
            }
            lblCount.Text = "تعداد چک ها : " + dgv1.Rows.Count.ToString();
            lblSum.Text = "جمع مبالغ : " + commonFunction.changeToCurencyText(sum.ToString());
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSearchCheques_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
