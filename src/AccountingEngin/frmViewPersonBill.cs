/*
 * Shows and prints the statement of one member or heir. The constructor and each selection handler
 * end in LoadBill. LoadBill asks GetAccounts for the loan and fee accounts or the capital accounts
 * of the chosen person or heir, fetches the book rows for the date range from DocWorker, and then
 * appends a totals row. GetAccounts also stores accountIds, which the print path reads, so
 * btnPrint_Click calls it first. Handlers raise isLoading while they refill the person and heir
 * lists, then lower it and load once; printing carries isFirstPage and bookPrint across page
 * events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using common;
using Common;

namespace AccountingEngin
{
    /// <summary>
    /// صورتحساب عضو
    /// The statement of a member, or of one heir of a member, over a date range: either the loan
    /// and debt statement (loan and fee accounts) or the capital statement (deposit accounts), each
    /// line with its running balance and a totals line at the end. Printing goes through the
    /// rptFullBook page report in a print preview.
    /// </summary>
    public partial class frmViewPersonBill : Form
    {
        /// <summary>
        /// Used only to build the print report.
        /// </summary>
        private long orgId = -1;
        /// <summary>
        /// Set by GetAccounts: null when there is nothing to show, otherwise the positive ids that
        /// pd_PrintPage passes to the report.
        /// </summary>
        private long[] accountIds = null;
        private rptFullBook bookPrint = null;
        /// <summary>
        /// True at the start of a print, so the next page event builds a new report.
        /// </summary>
        private bool isFirstPage = false;
        /// <summary>
        /// Raised while the constructor and the person lists are being filled, so the events they
        /// raise load nothing.
        /// </summary>
        private bool isLoading = true;

        public frmViewPersonBill(long orgId, long prsCode, int heirRow)
        {
            InitializeComponent();
            dgv2.RowTemplate.Height = 25;
            this.orgId = orgId;
            // Set before FillPersonCombo, which picks the person search by this box; its
            // CheckedChanged handler returns early because isLoading is still true.
            chkVoras.Checked = heirRow > 0;
            FillPersonCombo();
            // The range defaults to the start and end of the current fiscal year.
            faDate1.SetDate(FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId));
            faDate2.SetDate(FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId));
            if (prsCode > 0)
            {
                person.SelectedValue = prsCode;
                // Heirs can only be listed once the person is selected, and an heir can only be
                // selected once that list is filled.
                ShowVoras();
                if (heirRow > 0)
                    cmbVoras.SelectedValue = heirRow;
            }
            // Cleared before the single LoadBill call, which would otherwise return at once.
            isLoading = false;
            LoadBill();
        }

        /// <summary>
        /// Members, or in heir mode the persons that have heirs.
        /// </summary>
        private void FillPersonCombo()
        {
            // In heir mode the member setting is replaced whole, so the member-only condition is
            // not added.
            SearchFormItems items = CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
                items = CF.GetAllPersonsHasHeirSearchSetting();
            else
                items.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            person.FillFromDb(commonFunction.getDB(), items);
        }

        private void ShowVoras()
        {
            // The list is emptied and disabled outside heir mode, so no heir from a previous
            // person stays selectable.
            cmbVoras.Clear();
            cmbVoras.Enabled = chkVoras.Checked;
            if (!chkVoras.Checked || !(person.SelectedItem.ID > 0))
                return;
            DBAccess db = commonFunction.getDB("Heir");
            db.SetCondition("(ParentPersonnelCode=@parentPersonnelCode)");
            // The heir query filters on the person's Code, not its ID.
            db.AddParameter("@parentPersonnelCode", person.SelectedItem.Code);
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
                return;
            foreach (DataRow dr in ds.Tables[0].Rows)
                cmbVoras.AddItem(Convert.ToInt32(dr["HeirRow"].ToString()), "[" + dr["Relation"].ToString() + "]" + dr["FirstName"].ToString() + " " + dr["LastName"].ToString(), dr["HeirRow"].ToString());
            // A sole heir is chosen automatically, so the statement loads without a pick.
            if (cmbVoras.Items.Rows.Count == 1)
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
        }

        /// <summary>
        /// The accounts of the chosen statement, or null with no person (or heir) chosen.
        /// </summary>
        private AccountClass[] GetAccounts()
        {
            // Reset first, so every early return leaves accountIds null.
            accountIds = null;
            if (!(person.SelectedItem.ID > 0))
                return null;
            // Stays 0 outside heir mode and is passed as such to the Accounts queries.
            int heirRow = 0;
            if (chkVoras.Checked)
            {
                // In heir mode a person with no heir chosen gives no statement.
                if (!(cmbVoras.SelectedItem.ID > 0))
                    return null;
                heirRow = (int)cmbVoras.SelectedItem.ID;
            }
            long code = Convert.ToInt64(person.SelectedItem.Code);
            List<long> ids = new List<long>();
            DBAccess db = commonFunction.getDB();
            // rdoVam selects the loan and fee accounts; the other choice selects the capital
            // accounts.
            if (rdoVam.Checked)
            {
                ids.AddRange(Accounts.getPersonLoanAccountIds(code, heirRow, 0, db));
                ids.AddRange(Accounts.getPersonKarmozdAccountIds(code, heirRow, 0, db));
            }
            else
                ids.AddRange(Accounts.getPersonCapitalAccountIds(code, heirRow, 0, db));
            // The id lists hold -1 when the person has no account of that kind.
            ids.RemoveAll(x => x <= 0);
            AccountClass[] accs = null;
            // When every id was filtered out, both accs and accountIds stay null.
            if (ids.Count > 0)
            {
                accountIds = ids.ToArray();
                accs = Accounts.getAccountById(db, accountIds);
            }
            // Released after both queries, which share this one connection object.
            db.Clear();
            return accs;
        }

        private void LoadBill()
        {
            if (isLoading)
                return;
            // The grid is cleared before the null checks, so a missing person, heir or account
            // leaves it empty.
            dgv2.Rows.Clear();
            AccountClass[] accounts = GetAccounts();
            if (accounts == null)
                return;
            BookRowClass[] rows = new DocWorker().getFullBookRows(accounts, faDate1.GetDateLong(), faDate2.GetDateLong());
            if (rows == null)
                return;

            decimal debtor = 0, creditor = 0;
            foreach (BookRowClass item in rows)
            {
                DataGridViewRow r = dgv2.Rows[dgv2.Rows.Add()];
                // Odd row indexes get the alternate colour; the totals row is later set to silver.
                if (r.Index % 2 == 1)
                    r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;
                r.Cells[dailyNo2.Name].Value = item.docNo.ToString();
                r.Cells[docDate2.Name].Value = DateTimeManager.ChangeDate(item.issudate);
                r.Cells[title2.Name].Value = item.title;
                r.Cells[debtor2.Name].Value = commonFunction.changeToCurencyText(item.debtor.ToString());
                r.Cells[creditor2.Name].Value = commonFunction.changeToCurencyText(item.creditor.ToString());
                r.Cells[state2.Name].Value = item.state;
                // remain is the running balance that DocWorker supplies for each row.
                r.Cells[remain2.Name].Value = commonFunction.changeToCurencyText(item.remain.ToString());
                // Totals are summed from the decimal values, not from the formatted text.
                debtor += item.debtor;
                creditor += item.creditor;
            }

            DataGridViewRow t = dgv2.Rows[dgv2.Rows.Add()];
            t.DefaultCellStyle.BackColor = Color.Silver;
            t.Cells[title2.Name].Value = "جمع کل";
            t.Cells[debtor2.Name].Value = commonFunction.changeToCurencyText(debtor.ToString());
            t.Cells[creditor2.Name].Value = commonFunction.changeToCurencyText(creditor.ToString());
            // For example, debtor 1500 and creditor 1000 give "بد" with 500; swapped, they give
            // "بس" with 500; equal totals show remain "0" and leave state empty.
            if (debtor > creditor)
            {
                t.Cells[state2.Name].Value = "بد";
                t.Cells[remain2.Name].Value = commonFunction.changeToCurencyText((debtor - creditor).ToString());
            }
            else if (debtor < creditor)
            {
                t.Cells[state2.Name].Value = "بس";
                t.Cells[remain2.Name].Value = commonFunction.changeToCurencyText((creditor - debtor).ToString());
            }
            else
                t.Cells[remain2.Name].Value = "0";
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Besides the check, this refreshes accountIds for the report built in pd_PrintPage.
            if (GetAccounts() == null)
            {
                FarsiMSGBox.Show("براي اين شخص حسابي وجود ندارد");
                return;
            }
            // Armed here so each new print builds its report from the current selection.
            isFirstPage = true;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            PaperTypeClass paper = PrintManagment.GetPaperSetting(PrintManagment.GetPrintFontsFileName());
            PrintManagment.ShowPrintedPages(pd, Text, 1, paper);
        }

        /// <summary>
        /// The report is made on the first page and kept for the rest; a new print starts over.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            if (isFirstPage)
            {
                isFirstPage = false;
                // The title is built from the radio, person and heir selected at print time.
                string title = rdoVam.Checked ? "صورتحساب وام و بدهی" : "صورتحساب سرمايه";
                title += " " + person.SelectedItem.Title;
                if (chkVoras.Checked)
                    title += " - " + cmbVoras.SelectedItem.Title;
                PaperTypeClass paper = PrintManagment.GetPaperSetting(PrintManagment.GetPrintFontsFileName());
                bookPrint = new rptFullBook(ev, orgId, accountIds, faDate1.GetDateLong(), faDate2.GetDateLong(), title, paper);
            }
            // Each page gets its own event args before the header, content and footer are drawn,
            // in that order.
            bookPrint.setDocument(ev);
            bookPrint.printHeader();
            bookPrint.printContent();
            bookPrint.printFooter();
            ev.HasMorePages = bookPrint.hasNextPage();
            // Reset after the last page, so printing again from the preview rebuilds the report.
            if (!ev.HasMorePages)
                isFirstPage = true;
        }

        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            // The person is cleared and the list refilled under isLoading, so the selection events
            // they raise load nothing; the single LoadBill call comes after.
            isLoading = true;
            person.SelectedValue = -1;
            FillPersonCombo();
            ShowVoras();
            isLoading = false;
            LoadBill();
        }

        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (isLoading)
                return;
            isLoading = true;
            // Any automatic heir selection in ShowVoras reaches LoadBill while isLoading is true,
            // so it returns; the load happens once below.
            ShowVoras();
            isLoading = false;
            LoadBill();
        }

        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // No guard is needed here, because LoadBill checks isLoading itself.
            LoadBill();
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            // The radio buttons share this handler; only the newly checked one loads, so a switch
            // loads once.
            if (((RadioButton)sender).Checked)
                LoadBill();
        }

        private void faDate_DateChanged(object sender, EventArgs e)
        {
            LoadBill();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmViewPersonBill_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }

        private void frmViewPersonBill_KeyDown(object sender, KeyEventArgs e)
        {
            CF.HandleKeyDown(this, sender, e);
            // Ctrl+J prints, after the common key handling has run.
            if (e.Control && e.KeyCode == Keys.J)
                btnPrint_Click(sender, e);
        }
    }
}
