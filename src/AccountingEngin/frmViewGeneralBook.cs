/*
 * Shows the ledger of one account chosen through three linked search boxes (general, middle,
 * formal) for the current fiscal year, and can print it or export it to Excel. Picking a level
 * refills the lists below it and then calls loadData, which takes the most specific account
 * picked, asks DocWorker for rows in the mode set by the four radio buttons, and fills the grid
 * with a silver totals row at the end. The print button and the Excel export resolve the account
 * the same way and branch on the same radio buttons. The two full-book print buttons take no
 * account or date from the form. The flag isFirstTime2 holds off loadData while the cascading
 * lists are being refilled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using common;
using System.Diagnostics;
using LoanCenter.Properties;
using System.Drawing.Printing;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using WeifenLuo.WinFormsUI.Docking;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Convert = System.Convert;
using DataTable = System.Data.DataTable;
namespace AccountingEngin
{
    public partial class frmViewGeneralBook : DockContent
    {
        long[] accountIds = null;

        bool isFirstTime = false;
        rptBook bookPrint = null;
        /// <summary>
        /// While true, loadData clears the grid and returns at once; the constructor and the
        /// general and middle selection handlers set it around the list refills.
        /// </summary>
        bool isFirstTime2 = true;
        /// <summary>
        /// Organisation id given to the constructor, passed to the account-list, balance and print
        /// calls; -1 until the constructor sets it.
        /// </summary>
        long orgId = -1;
        /// <summary>
        /// Fiscal-year start and end read once in the constructor to seed the date pickers; later
        /// reads go through getStartDate and getEndDate, which read the pickers instead.
        /// </summary>
        long startDate;
        long endDate;

        /// <summary>
        /// Fills the pickers with the fiscal-year range and the general list before clearing
        /// isFirstTime2. loadData is only called after that, so the guard does not stop it here; it
        /// still returns early if no general account is selected.
        /// </summary>
        public frmViewGeneralBook(long orgId)
            : base()
        {
            InitializeComponent();
            // Fixed row height for every row dgv1 adds from now on.
            dgv1.RowTemplate.Height = 25;
            this.orgId = orgId;

            long a = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            startDate = a;
            a = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            endDate = a;
            faDate1.SetDate(startDate);
            faDate2.SetDate(endDate);
            loadGeneralAccounts();
            isFirstTime2 = false;
            loadData();
        }
        private void loadGeneralAccounts()
        {
            // Level 0 is passed as the parent, so this asks for top-level accounts with no parent
            // filter.
            cmbGeneral.FillFromDb(commonFunction.getDB(), Common.CF.GetAccountSearchSetting(AccountingVariables.MainAccountLevel, 0));
        }
        private void loadMiddleAccounts()
        {
            // Reads cmbGeneral's current selection, so the general box must already hold the
            // chosen item when this runs.
            cmbMiddle.FillFromDb(commonFunction.getDB(), Common.CF.GetAccountSearchSetting(AccountingVariables.MiddleAccountLevel, cmbGeneral.SelectedItem.ID));
        }
        private void loadFormalAccounts()
        {
            // Reads cmbMiddle's current selection; after a new general pick the middle list has
            // just been refilled, so this works from whatever the refilled box reports.
            cmbFormal.FillFromDb(commonFunction.getDB(), Common.CF.GetAccountSearchSetting(AccountingVariables.FormalAccountLevel, cmbMiddle.SelectedItem.ID));
        }
        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the grid from the selected account, dates and display mode; returns leaving the
        /// grid empty if the guard is set, no general account is picked, or DocWorker returns null.
        /// </summary>
        private void loadData()
        {
            // Cleared before any early return so an empty result never leaves stale rows from the
            // last account on screen.
            dgv1.Rows.Clear();
            if (isFirstTime2) return;
            if (cmbGeneral.SelectedItem.ID <= 0) return;
            AccountClass ma = null;
            AccountClass[] accounts;
            DBAccess db = commonFunction.getDB();
            // The most specific level picked decides the account: formal beats middle beats
            // general. accounts is the list of children of that account (or the account alone when
            // there are none) and is only used by the one-row-per-subaccount mode.
            if (cmbFormal.SelectedItem.ID > 0)
            {
                ma = Accounts.getAccountById(db, cmbFormal.SelectedItem.ID);
                accounts = new AccountClass[] { ma };
            }
            else if (cmbMiddle.SelectedItem.ID > 0)
            {
                ma = Accounts.getAccountById(db, cmbMiddle.SelectedItem.ID);
                accounts = Accounts.getFormalAccounts(orgId, ma.accountId);
                // A null child list means the account is a leaf at that level; it then stands as
                // its own single sub-account.
                if (accounts == null)
                    accounts = new AccountClass[] { ma };
            }
            else
            {
                ma = Accounts.getAccountById(db, cmbGeneral.SelectedItem.ID);
                accounts = Accounts.getMiddleAccounts(orgId, ma.accountId);
                if (accounts == null)
                    accounts = new AccountClass[] { ma };
            }
            // Releases the DBAccess obtained for the lookups; DocWorker calls below are made
            // without it.
            db.Clear();

            BookRowClass[] drs=null;
            if (rdoTajmi.Checked)
            {
                // Monthly-grouped mode takes only the account and fiscal year, so the date pickers
                // have no effect here.
                drs = new DocWorker().getBookRowsWithTajmi(ma, AccountingVariables.FiscalYearId);
                dgv1.Columns[docDate.Name].Visible = true;
            }
            else if (rdoAdy.Checked)
            {
                // A global setting picks the overload; with it on, two extra true flags are passed
                // to DocWorker.getBookRows.
                if (AccountingVariables.ShowDocSameInput)
                    drs = new DocWorker().getBookRows(ma, getStartDate(), getEndDate(), AccountingVariables.FiscalYearId, true, true);
                else
                    drs = new DocWorker().getBookRows(ma, getStartDate(), getEndDate(), AccountingVariables.FiscalYearId);
                dgv1.Columns[docDate.Name].Visible = true;
            }
            else if (rdoDisplayInOneRow.Checked)
            {
                // One row per sub-account with its balance for the date range; no single document
                // date applies, so the date column is hidden.
                drs = new DocWorker().getSubAccountBalance(orgId, accounts, getStartDate(), getEndDate(), AccountingVariables.FiscalYearId);
                dgv1.Columns[docDate.Name].Visible = false;
            }
            else if (rdoDisplaySubAccount.Checked)
            {
                // Rows of the sub-accounts' movements under ma, again with the date column hidden.
                drs = new DocWorker().getSubBookRows(ma, getStartDate(), getEndDate(), AccountingVariables.FiscalYearId, true, true);
                dgv1.Columns[docDate.Name].Visible = false;
            }
            if (drs == null) return;
            decimal credit = 0, debit = 0;

            foreach (BookRowClass dr in drs)
            {
                dgv1.Rows.Add();
                DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];

                // Odd row indexes (1, 3, 5 …) get the settings' alternate colour, so rows
                // alternate starting with the second.
                if (row.Index % 2 == 1)
                {
                    row.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;
                }
                // docId is kept in a hidden column; the view-document click handler reads it back
                // from here.
                row.Cells[this.docId.Name].Value = dr.docId.ToString();
                row.Cells[this.dailyNo.Name].Value = dr.docNo.ToString();
                row.Cells[this.docDate.Name].Value = DateTimeManager.ChangeDate(dr.issudate);
                row.Cells[this.title.Name].Value = dr.title;
                row.Cells[this.debtor.Name].Value = commonFunction.changeToCurencyText(dr.debtor.ToString());
                row.Cells[this.creditor.Name].Value = commonFunction.changeToCurencyText(dr.creditor.ToString());
                row.Cells[this.state.Name].Value = dr.state;
                row.Cells[this.remain.Name].Value = commonFunction.changeToCurencyText(dr.remain.ToString());
                // Running sums of the amounts shown, used only for the totals row below.
                credit += dr.creditor;
                debit += dr.debtor;
            }

            // The totals row is appended even when drs is an empty array, giving a single row of
            // zeros.
            dgv1.Rows.Add();
            DataGridViewRow row2 = dgv1.Rows[dgv1.Rows.Count - 1];
            row2.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            // docId "0" marks the totals row so dgv1_CellContentClick skips it through its a <= 0
            // check.
            row2.Cells[this.docId.Name].Value = "0";
            row2.Cells[this.dailyNo.Name].Value = "";
            row2.Cells[this.docDate.Name].Value = "";
            row2.Cells[this.title.Name].Value ="جمع کل";
            row2.Cells[this.debtor.Name].Value = commonFunction.changeToCurencyText(debit.ToString());
            row2.Cells[this.creditor.Name].Value = commonFunction.changeToCurencyText(credit.ToString());

            // The side with the larger sum gives the state marker and the remainder is the
            // difference: debit 500, credit 300 gives "بد" and 200; debit 300, credit 500 gives
            // "بس" and 200.
            if (debit > credit)
            {
                row2.Cells[this.state.Name].Value = "بد";
                row2.Cells[this.remain.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(debit - credit));
            }
            else if (debit < credit)
            {
                row2.Cells[this.state.Name].Value = "بس";
                row2.Cells[this.remain.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(credit - debit));
            }
            else
            {
                // Equal sums leave the state cell empty and show a remainder of 0.
                row2.Cells[this.remain.Name].Value = "0";
            }
        }
        /// <summary>
        /// Moves the current cell and focus to the given row and column; a row index past the last
        /// row returns without change.
        /// </summary>
        private void gotoCell(int rowInd, int cellInd)
        {
            if (rowInd > dgv1.Rows.Count - 1) return;
            try
            {
                dgv1.CurrentCell = dgv1.Rows[rowInd].Cells[cellInd];
                dgv1.Focus();
            }
            catch { }
        }
        /// <summary>
        /// Same as the index overload but finds the column by name.
        /// </summary>
        private void gotoCell(int rowInd, string cellName)
        {
            if (rowInd > dgv1.Rows.Count - 1) return;
            try
            {
                dgv1.CurrentCell = dgv1.Rows[rowInd].Cells[cellName];
                dgv1.Focus();
            }
            catch { }
        }


        private void frmSessions_Load(object sender, EventArgs e)
        {

            // Only sets the calculator icon's tooltip; data is loaded by the constructor, not on
            // Load.
            commonFunction.setToolTipText(pictureBox1, "ماشين حساب", vars.TOOL_TIP);
        }

        /// <summary>
        /// Prints the selected account in the current display mode, resolving the account with the
        /// same formal, middle, general order as loadData.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            AccountClass ma = null;
            AccountClass[] accounts;
            DBAccess db = commonFunction.getDB();
            if (cmbFormal.SelectedItem.ID > 0)
            {
                ma = Accounts.getAccountById(db, cmbFormal.SelectedItem.ID);
                accounts = new AccountClass[] { ma };
            }
            else if (cmbMiddle.SelectedItem.ID > 0)
            {
                ma = Accounts.getAccountById(db, cmbMiddle.SelectedItem.ID);
                accounts = Accounts.getFormalAccounts(orgId, ma.accountId);
                if (accounts == null)
                    accounts = new AccountClass[] { ma };
            }
            else
            {
                 ma = Accounts.getAccountById(db, cmbGeneral.SelectedItem.ID);
                 // Only the general-level fallback checks for a missing account; it shows a
                 // message and stops instead of printing.
                 if (ma == null) { FarsiMSGBox.Show("ابتدا حسابی را انتخاب کنید"); return; }
                 accounts = Accounts.getMiddleAccounts(orgId, ma.accountId);
                 if (accounts == null)
                     accounts = new AccountClass[] { ma };
            }

            db.Clear();

            DocWorker dl = new DocWorker();
            if (rdoTajmi.Checked)
            {
                // The mode is passed as a string key, "Tajmi" for the monthly-grouped form and
                // "Ady" for the plain one.
                dl.PrintBook(ma, getStartDate(), getEndDate(), "Tajmi");
            }
            else if (rdoAdy.Checked)
            {
                dl.PrintBook(ma, getStartDate(), getEndDate(), "Ady");
            }
            else if (rdoDisplayInOneRow.Checked)
            {
                // Only the one-row mode gets the sub-account list and orgId.
                dl.PrintBookSubAccountInOneRow(ma, accounts, getStartDate(), getEndDate(), orgId);
            }
            else if (rdoDisplaySubAccount.Checked)
            {
                dl.PrintBookSubAccount(ma, getStartDate(), getEndDate());
            }
        }
        private void pd_PrintGenerals2(object sender, PrintPageEventArgs ev)
        {
            if (isFirstTime)
            {
                isFirstTime = false;
                PaperTypeClass ppc = PrintManagment.GetPaperSetting(PrintManagment.GetPrintFontsFileName());
                bookPrint = new rptBook(ev, orgId, AccountingVariables.FiscalYearId, accountIds, getStartDate(), getEndDate(), ppc);
            }
            PrintManager reportPrint = (PrintManager)bookPrint;
            reportPrint.setDocument(ev);
            reportPrint.printHeader();
            reportPrint.printContent();
            reportPrint.printFooter();

            ev.HasMorePages = reportPrint.hasNextPage();
        }

        /// <summary>
        /// Date range read straight from the pickers as long values each time, so edits to the
        /// pickers apply on the next load, print or export.
        /// </summary>
        public long getStartDate()
        {
            return faDate1.GetDateLong();
        }
        public long getEndDate()
        {
            return faDate2.GetDateLong();
        }

        /// <summary>
        /// Runs for every key because the form sets KeyPreview; the shared handler sees the key
        /// first, then Ctrl+J starts printing as if the print button were pressed.
        /// </summary>
        private void frmSessions_KeyDown(object sender, KeyEventArgs e)
        {
            string s = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
            if (e.Control)
            {
                if (s.Equals("J"))
                {
                    button6_Click(sender, e);
                }
            }

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the system calculator as a separate process.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Process.Start("calc");
        }

        /// <summary>
        /// Each search box may hold its own DBAccess; the ones present are cleared when the form
        /// closes.
        /// </summary>
        private void frmViewGeneralBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cmbFormal.db != null) cmbFormal.db.Clear();
            if (cmbMiddle.db != null) cmbMiddle.db.Clear();
            if (cmbGeneral.db != null) cmbGeneral.db.Clear();
        }

        private void cmbGeneral_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            isFirstTime2 = true;
            // The flag keeps loadData from running until the middle and formal lists have been
            // refilled.
            loadMiddleAccounts();
            // Must run after loadMiddleAccounts because it reads cmbMiddle's selection.
            loadFormalAccounts();
            // Cleared before loadData, otherwise the guard would make it return with an empty
            // grid.
            isFirstTime2 = false;
            loadData();
        }

        /// <summary>
        /// Only the formal list depends on the middle pick, so the general list is left as it is.
        /// </summary>
        private void cmbMiddle_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            isFirstTime2 = true;
            loadFormalAccounts();
            isFirstTime2 = false;
            loadData();
        }

        /// <summary>
        /// Formal is the lowest level; nothing to refill, only reload the grid.
        /// </summary>
        private void cmbFormal_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            loadData();
        }

        /// <summary>
        /// Opens the document behind a grid row when its view icon is clicked.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no document.
            if (e.RowIndex == -1)
                return;
            if (e.ColumnIndex == btnViewDoc.Index)
            {
                // The hidden docId cell is text; the totals row holds "0" and is stopped by the
                // check below.
                long a = Convert.ToInt64(dgv1.Rows[e.RowIndex].Cells[docId.Name].Value.ToString());
                if (a <= 0)
                    return;
                // Shown modally, so the ledger stays as it is until the document window closes.
                frmViewDoc f = new frmViewDoc(new DocWorker().getDoc(a));
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Prints the whole general book, not the selected account; only the monthly-grouped and
        /// plain modes have a layout, the other two get a message.
        /// </summary>
        private void btnPrintKolFull_Click(object sender, EventArgs e)
        {
            DocWorker dw = new DocWorker(); 
            if (rdoTajmi.Checked)
            {
                DataTable tbl2 = dw.GetDaftareKolForPrintTajamoee();
                StiReport report = new StiReport();
                // The layout comes from an encrypted report resource; the variables set next must
                // exist in its dictionary.
                report.LoadEncryptedReport(Resources.DaftareKolTajamoee, "REPORT_PASSWORD_PLACEHOLDER");
                report.Dictionary.Variables["HesabKol"].Value = "";
                // Row count per page and the five signer names come from global settings and go
                // into the report variables.
                report.Dictionary.Variables["CountOfRows"].Value = common.Variables.CountofRows.ToString();
                report.Dictionary.Variables["Signer1"].Value = AccountingVariables.signer1;
                report.Dictionary.Variables["Signer2"].Value = AccountingVariables.signer2;
                report.Dictionary.Variables["Signer3"].Value = AccountingVariables.signer3;
                report.Dictionary.Variables["Signer4"].Value = AccountingVariables.signer4;
                report.Dictionary.Variables["Signer5"].Value = AccountingVariables.signer5;
                // The table is registered under DataSource1 and the band is then bound to that
                // name, so both strings must match.
                report.RegData("DataSource1", tbl2);

                ((StiDataBand)((StiPage)report.Pages[0]).Components["DataBand1"]).DataSourceName = "DataSource1";
                report.Show();
            }
            else if (rdoAdy.Checked)
            {
                DataTable tbl2 = dw.GetDaftareKolForPrintTemperory();
                StiReport report = new StiReport();
                report.LoadEncryptedReport(Resources.DaftareKolTemp, "REPORT_PASSWORD_PLACEHOLDER");
                report.Dictionary.Variables["CountOfRows"].Value = common.Variables.CountofRows.ToString();
                report.Dictionary.Variables["Signer1"].Value = AccountingVariables.signer1;
                report.Dictionary.Variables["Signer2"].Value = AccountingVariables.signer2;
                report.Dictionary.Variables["Signer3"].Value = AccountingVariables.signer3;
                report.Dictionary.Variables["Signer4"].Value = AccountingVariables.signer4;
                report.Dictionary.Variables["Signer5"].Value = AccountingVariables.signer5;
                report.RegData("DataSource1", tbl2);

                ((StiDataBand)((StiPage)report.Pages[0]).Components["DataBand1"]).DataSourceName = "DataSource1";
                report.Show();
            }
            else
            {
                FarsiMSGBox.Show("یکی از دکمه های رادیویی 'عادی' یا 'تجمیع اسناد به صورت ماهانه' را انتخاب کنید.");
                return;
            }

        }

        /// <summary>
        /// Prints the full subsidiary book with the plain layout whatever radio button is checked.
        /// </summary>
        private void btnPrintMoeinFull_Click(object sender, EventArgs e)
        {
            DocWorker dw = new DocWorker();
            DataTable tbl2 = dw.GetDaftareMoeinForPrintTemperory();
            StiReport report = new StiReport();
            report.LoadEncryptedReport(Resources.DaftareMoeinTemp, "REPORT_PASSWORD_PLACEHOLDER");
            report.Dictionary.Variables["CountOfRows"].Value = common.Variables.CountofRows.ToString();
            report.Dictionary.Variables["Signer1"].Value = AccountingVariables.signer1;
            report.Dictionary.Variables["Signer2"].Value = AccountingVariables.signer2;
            report.Dictionary.Variables["Signer3"].Value = AccountingVariables.signer3;
            report.Dictionary.Variables["Signer4"].Value = AccountingVariables.signer4;
            report.Dictionary.Variables["Signer5"].Value = AccountingVariables.signer5;
            report.RegData("DataSource1", tbl2);
            ((StiDataBand)((StiPage)report.Pages[0]).Components["DataBand1"]).DataSourceName = "DataSource1";
            report.Show();
        }

        

        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being checked; the
        /// Checked test makes each switch reload only once.
        /// </summary>
        private void rdoAdy_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                loadData();
        }

        private void rdoTajmi_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                loadData();
        }

        private void rdoDisplayInOneRow_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                loadData();
        }

        private void rdoDisplaySunAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                loadData();
        }

        /// <summary>
        /// Only opens the dialog; the export itself runs in saveFileDialog1_FileOk, which fires
        /// only once a file name is confirmed.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Excel File|*.xlsx";
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Exports the ledger to the chosen .xlsx file in the current display mode, then opens it
        /// through Explorer or shows a message if saving failed.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            AccountClass ma = null;
            AccountClass[] accounts;
            DBAccess db = commonFunction.getDB();
            if (cmbFormal.SelectedItem.ID > 0)
            {
                ma = Accounts.getAccountById(db, cmbFormal.SelectedItem.ID);
                accounts = new AccountClass[] { ma };
            }
            else if (cmbMiddle.SelectedItem.ID > 0)
            {
                ma = Accounts.getAccountById(db, cmbMiddle.SelectedItem.ID);
                accounts = Accounts.getFormalAccounts(orgId, ma.accountId);
                if (accounts == null)
                    accounts = new AccountClass[] { ma };
            }
            else
            {
                ma = Accounts.getAccountById(db, cmbGeneral.SelectedItem.ID);
                accounts = Accounts.getMiddleAccounts(orgId, ma.accountId);
                if (accounts == null)
                    accounts = new AccountClass[] { ma };
            }
            db.Clear();

            DocWorker dl = new DocWorker();
            if (rdoTajmi.Checked)
            {
                // Monthly-grouped export: builds the table here from the same rows loadData shows,
                // ignoring the date pickers as the grid does.
                string debtor = "";
                string creditor = "";
                string remain = "";
                string state = "";

                DataTable tbl22 = new DataTable();
                tbl22.Columns.Add("شماره روزنامه");
                tbl22.Columns.Add("تاریخ سند");
                tbl22.Columns.Add("عنوان");
                tbl22.Columns.Add("بدهکار");
                tbl22.Columns.Add("بستانکار");
                tbl22.Columns.Add("وضعیت");
                tbl22.Columns.Add("مانده");

                DataRow dr2;

                BookRowClass[] bkRows = new DocWorker().getBookRowsWithTajmi(ma, AccountingVariables.FiscalYearId);
                // A null result ends the export with no file and no message.
                if (bkRows == null) return;
                decimal totalDebtor = 0;
                decimal totalCreditor = 0;
                for (int i = 0; i < bkRows.Length; i++)
                {
                    BookRowClass bkRow = bkRows[i];
                    dr2 = tbl22.NewRow();
                    dr2["شماره روزنامه"] = bkRow.docNo.ToString();
                    dr2["تاریخ سند"] = DateTimeManager.ChangeDate(bkRow.issudate);
                    dr2["عنوان"] = bkRow.title;
                    // A zero amount is left blank so each row shows only its debit or its credit.
                    dr2["بدهکار"] = bkRow.debtor == 0 ? "" : commonFunction.changeToCurencyText(bkRow.debtor.ToString());
                    dr2["بستانکار"] = bkRow.creditor == 0 ? "" : commonFunction.changeToCurencyText(bkRow.creditor.ToString());
                    dr2["وضعیت"] = bkRow.state;
                    dr2["مانده"] = commonFunction.changeToCurencyText(bkRow.remain.ToString());
                    tbl22.Rows.Add(dr2);

                    totalDebtor += bkRow.debtor;
                    totalCreditor += bkRow.creditor;
                }
                decimal totalRemain = 0;
                string totalState = "";
                // With debit 800 and credit 300 the remainder is 500 and the state "بد"; with
                // equal totals the state stays empty and the remainder prints as "0".
                if (totalDebtor > totalCreditor)
                {
                    totalRemain = totalDebtor - totalCreditor;
                    totalState = "بد";
                }
                else if (totalCreditor > totalDebtor)
                {
                    totalRemain = totalCreditor - totalDebtor;
                    totalState = "بس";
                }

                debtor = totalDebtor > 0 ? commonFunction.changeToCurencyText(totalDebtor.ToString()) : "0";
                creditor = totalCreditor > 0 ? commonFunction.changeToCurencyText(totalCreditor.ToString()) : "0";
                state = totalState;
                remain = totalRemain > 0 ? commonFunction.changeToCurencyText(totalRemain.ToString()) : "0";

                dr2 = tbl22.NewRow();
                dr2["شماره روزنامه"] = "";
                dr2["تاریخ سند"] = "";
                dr2["عنوان"] = "جمع کل";
                dr2["بدهکار"] = commonFunction.changeToCurencyText(debtor.ToString());
                dr2["بستانکار"] = commonFunction.changeToCurencyText(creditor.ToString());
                dr2["وضعیت"] = state;
                dr2["مانده"] = commonFunction.changeToCurencyText(remain.ToString());
                tbl22.Rows.Add(dr2);
                Boolean ok = new Common.CF().SaveToExcelFileUsingOpenXml(tbl22, saveFileDialog1.FileName, ma.title, true);
                if (ok)
                    Process.Start("explorer.exe", saveFileDialog1.FileName);
                else
                    FarsiMSGBox.Show("فایل ذخیره نشد");
            }
            else if (rdoAdy.Checked)
            {
                string debtor = "";
                string creditor = "";
                string remain = "";
                string state = "";

                // DocWorker builds the table with English column names and returns the formatted
                // totals through the ref strings.
                DataTable tbl22 = dl.getBookRowsForExcel(ma, getStartDate(), getEndDate(), AccountingVariables.FiscalYearId, ref debtor, ref creditor, ref state, ref remain);

                // The totals row uses the English names, so it must be added before the columns
                // are renamed below.
                DataRow dr = tbl22.NewRow();
                dr["DocNo"] = "";
                dr["IssueDate"] = "";
                dr["RowTitle"] = "جمع کل";
                dr["Debtor"] = debtor;
                dr["Creditor"] = creditor;
                dr["State"] = state;
                dr["Remain"] = remain;
                tbl22.Rows.Add(dr);

                // The renames give the sheet headings; they only change captions, so the rows keep
                // their values.
                tbl22.Columns["DocNo"].ColumnName = "شماره سند";
                tbl22.Columns["IssueDate"].ColumnName = "تاریخ سند";
                tbl22.Columns["RowTitle"].ColumnName = "عنوان";
                tbl22.Columns["Debtor"].ColumnName = "مبلغ بدهکار";
                tbl22.Columns["Creditor"].ColumnName = "مبلغ بستانکار";
                tbl22.Columns["State"].ColumnName = "وضعیت";
                tbl22.Columns["Remain"].ColumnName = "مانده";

                Boolean ok = new Common.CF().SaveToExcelFileUsingOpenXml(tbl22, saveFileDialog1.FileName, ma.title, true);
                if (ok)
                    Process.Start("explorer.exe", saveFileDialog1.FileName);
                else
                    FarsiMSGBox.Show("فایل ذخیره نشد");

            }
            else if (rdoDisplayInOneRow.Checked)
            {
                // Nothing is written when there are no sub-accounts.
                if (accounts == null) return;
                if (accounts.Length == 0) return;
                if (db == null) db = commonFunction.getDB();

                string debtor = "";
                string creditor = "";
                string remain = "";
                string state = "";

                DataTable tbl22 = new DataTable();
                tbl22.Columns.Add("شماره روزنامه");
                tbl22.Columns.Add("عنوان");
                tbl22.Columns.Add("بدهکار");
                tbl22.Columns.Add("بستانکار");
                tbl22.Columns.Add("وضعیت");
                tbl22.Columns.Add("مانده");

                decimal totalDebtor = 0;
                decimal totalCreditor = 0;

                // One balance query per sub-account, shown with a progress window kept responsive
                // by DoEvents.
                BalanceManager balanceMgr = new BalanceManager(orgId);
                frmProgress frm = new frmProgress();
                frm.TopLevel = true;
                frm.progressBar1.Value = 0;
                // Maximum is the account count plus one: one step before the loop and one per
                // account, so three accounts end at 4 of 4.
                frm.progressBar1.Maximum = accounts.Length + 1;
                frm.progressBar1.Value++;
                Application.DoEvents();
                frm.Show();
                Application.DoEvents();
                for (int i = 0; i < accounts.Length; i++)
                {
                    frm.progressBar1.Value ++;
                    Application.DoEvents();
                    AccountBalanceClass balance = balanceMgr.getAccountBalanceByDate(accounts[i].accountId, getStartDate(), getEndDate(), false, db);
                    // Accounts with no balance are skipped, but the row number uses the loop
                    // index, so skipped accounts leave gaps in the numbering.
                    if (balance == null) continue;
                    DataRow dr = tbl22.NewRow();
                    dr["شماره روزنامه"] = (i + 1);
                    dr["عنوان"] = balance.accountTitle;
                    dr["بدهکار"] = commonFunction.changeToCurencyText(balance.debtor.ToString());
                    dr["بستانکار"] = commonFunction.changeToCurencyText(balance.creditor.ToString());
                    // The larger remainder side decides the marker and the difference is the
                    // amount: creditorRemain 900 and debtorRemain 400 give "بس" and 500.
                    dr["وضعیت"] = balance.creditorRemain > balance.debtorRemain ? "بس" : "بد";
                    dr["مانده"] = commonFunction.changeToCurencyText((balance.creditorRemain > balance.debtorRemain ? balance.creditorRemain - balance.debtorRemain : balance.debtorRemain - balance.creditorRemain).ToString());
                    tbl22.Rows.Add(dr);
                    totalDebtor += balance.debtor;
                    totalCreditor += balance.creditor;
                }
                frm.Close();
                Application.DoEvents();

                debtor = totalDebtor.ToString();
                creditor = totalCreditor.ToString();
                remain = "0";
                // Totals are kept as raw strings here and only formatted when the totals row is
                // filled.
                state = totalDebtor - totalCreditor > 0 ? "بد":"بس";
                if (totalDebtor > totalCreditor)
                    remain = (totalDebtor - totalCreditor).ToString();
                else if (totalCreditor > totalDebtor)
                    remain = (totalCreditor - totalDebtor).ToString();
                DataRow dr2;
                dr2 = tbl22.NewRow();
                dr2["شماره روزنامه"] ="";
                dr2["عنوان"] = "جمع کل";
                dr2["بدهکار"] = commonFunction.changeToCurencyText(debtor.ToString());
                dr2["بستانکار"] = commonFunction.changeToCurencyText(creditor.ToString());
                dr2["وضعیت"] = state;
                dr2["مانده"] = commonFunction.changeToCurencyText(remain.ToString());
                tbl22.Rows.Add(dr2);

                Boolean ok = new Common.CF().SaveToExcelFileUsingOpenXml(tbl22, saveFileDialog1.FileName, ma.title, true);
                if (ok)
                    Process.Start("explorer.exe", saveFileDialog1.FileName);
                else
                    FarsiMSGBox.Show("فایل ذخیره نشد");
            }
            else
            {
                // Sub-account movement export: reads the rows with its own query instead of
                // DocWorker.
                string debtor = "";
                string creditor = "";
                string remain = "";
                string state = "";

                string query1 = "";
                string query2 = "";

                // A general account reads rows from docMiddles and a middle account from
                // docFormals; for any other level the export returns without writing a file.
                if (ma.accountLevel.Equals(AccountingVariables.MainAccountLevel))
                {
                    query1 = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId) " +
                    " INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                    query2 = "docMiddles";
                }
                else if (ma.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                {
                    query1 = "SELECT docs.docId, docs.docNo, docFormals.title + ' ' + docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId) " +
                           " INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId) " +
                           " INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                    query2 = "docFormals";
                }
                else
                    return;
                // Rows come from the picked date range and from accounts whose parent is ma,
                // ordered by account, date, document number and row order so the running remainder
                // follows that order.
                query1 += " WHERE (" + query2 + ".issueDate>=" + getStartDate().ToString() + ") " +
                 " AND (" + query2 + ".issueDate<=" + getEndDate().ToString() + ")" +
                 " AND (" + query2 + ".orgId=" + LoanCenter.AppSetting.LoanCenterID.ToString() + ") " +
                 " AND (" + query2 + ".accountId in (select accountId from accounts where parentid=" + ma.accountId.ToString() + "))" +
                 " ORDER BY " + query2 + ".accountId, " + query2 + ".issueDate, docs.docNo, " + query2 + ".rowOrder ";
                // The shared DBAccess may still hold a condition, ordering or field count from
                // earlier queries; they are reset so only this SQL runs.
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
                db.SelectSql = query1;
                DataSet ds2 = db.GetDataSet();
                db.DisConnect();
                // An empty result returns without writing a file or showing a message.
                if (commonFunction.isDataSetEmpty(ds2))
                    return;

                DataTable tbl22 = new DataTable();
                tbl22.Columns.Add("DocNo");
                tbl22.Columns.Add("IssueDate");
                tbl22.Columns.Add("RowTitle");
                tbl22.Columns.Add("Debtor");
                tbl22.Columns.Add("Creditor");
                tbl22.Columns.Add("State");
                tbl22.Columns.Add("Remain");

                decimal drs, crs, rms = 0;
                decimal totalDebt = 0, totalCre = 0;
                string debt = "";
                foreach (DataRow dr1 in ds2.Tables[0].Rows)
                {
                    drs = 0;
                    crs = 0;
                    // Null or empty amount cells count as zero.
                    if (dr1["debtor"] != null)
                        if (!dr1["debtor"].ToString().Equals(""))
                            drs = Convert.ToDecimal(dr1["debtor"].ToString());
                    if (dr1["creditor"] != null)
                        if (!dr1["creditor"].ToString().Equals(""))
                            crs = Convert.ToDecimal(dr1["creditor"].ToString());

                    // The remainder is cumulative across all rows in query order: a debit of 100
                    // then a credit of 250 gives 100 "بد" after the first row and 150 "بس" after
                    // the second.
                    totalDebt += drs;
                    totalCre += crs;
                    if (totalDebt > totalCre)
                    {
                        rms = totalDebt - totalCre;
                        debt = "بد";
                    }
                    else if (totalCre > totalDebt)
                    {
                        rms = totalCre - totalDebt;
                        debt = "بس";
                    }
                    else
                        rms = totalDebt - totalCre;

                    DataRow dr2 = tbl22.NewRow();
                    // The number column takes each row's dailyRowIndex from the query, not
                    // docs.docNo.
                    dr2["DocNo"] = dr1["dailyRowIndex"].ToString();
                    dr2["IssueDate"] = DateTimeManager.ChangeDate(Convert.ToInt64(dr1["issueDate"].ToString()));
                    dr2["RowTitle"] = dr1["docTitle"].ToString();
                    dr2["Debtor"] = (totalDebt == 0 ? "" : commonFunction.changeToCurencyText(drs.ToString()));
                    dr2["Creditor"] = (totalCre == 0 ? "" : commonFunction.changeToCurencyText(crs.ToString()));
                    dr2["State"] = debt;
                    dr2["Remain"] = commonFunction.changeToCurencyText(rms.ToString());
                    tbl22.Rows.Add(dr2);
                }

                debtor = totalDebt > 0 ? commonFunction.changeToCurencyText(totalDebt.ToString()) : "";
                creditor = totalCre > 0 ? commonFunction.changeToCurencyText(totalCre.ToString()) : "";
                state = debt;
                remain = rms > 0 ? commonFunction.changeToCurencyText(rms.ToString()) : "";


                // Columns are renamed only after all rows are filled because the loop writes to
                // them by their English names.
                tbl22.Columns["DocNo"].ColumnName = "شماره سند";
                tbl22.Columns["IssueDate"].ColumnName = "تاریخ سند";
                tbl22.Columns["RowTitle"].ColumnName = "عنوان";
                tbl22.Columns["Debtor"].ColumnName = "مبلغ بدهکار";
                tbl22.Columns["Creditor"].ColumnName = "مبلغ بستانکار";
                tbl22.Columns["State"].ColumnName = "وضعیت";
                tbl22.Columns["Remain"].ColumnName = "مانده";

                Boolean ok = new Common.CF().SaveToExcelFileUsingOpenXml(tbl22, saveFileDialog1.FileName, ma.title, true);
                if (ok)
                    Process.Start("explorer.exe", saveFileDialog1.FileName);
                else
                    FarsiMSGBox.Show("فایل ذخیره نشد");

            }

        }

    }
}
