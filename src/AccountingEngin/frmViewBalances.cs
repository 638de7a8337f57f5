/*
 * Shows a trial balance with debtor, creditor and remaining-balance columns for the orgId passed
 * in, limited by a date range and a document-number range. The to-date is in faDate1 and the
 * from-date in faDate2, and the constructor presets them to the current fiscal year's end and
 * start. The Show button runs loadData, which asks BalanceManager for balances at the account
 * level picked in comboBox1 and binds the table to dgv1. The print button and Ctrl+J run
 * button6_Click, which fetches the same data again on its own, turns it into Farsi currency text
 * and feeds a Stimulsoft report. When the matching check boxes are ticked, both paths split
 * registered capital and in-progress capital out of the capital account into rows of their own,
 * and the Excel button exports whatever dgv1 currently shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Janus.Windows.GridEX;
using System.Diagnostics;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System.IO;
using common;
using AccountingEngin;
using LoanCenter;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Print;
using Stimulsoft.Base;
using System.IO.Compression;
namespace AccountingEngin
{
    public partial class frmViewBalances : DockContent
    {
        bool isFirstTime;
        /// <summary>
        /// Fiscal-year bounds, read once in the constructor. The queries read the date pickers
        /// instead, so dates the user edits take effect while these fields keep the original
        /// bounds.
        /// </summary>
        long endDate;
        long startDate;
        /// <summary>
        /// Set in button6_Click to the last row whose accountId matched one of the capital account
        /// ids.
        /// </summary>
        DataRow dr4;
        /// <summary>
        /// Stays true until the constructor has preset both dates, and while it is true loadData
        /// returns without querying.
        /// </summary>
        bool isFirstTime2 = true;
        /// <summary>
        /// Replaced in the constructor by the caller's value, which every BalanceManager created
        /// here receives.
        /// </summary>
        long orgId = -1;
        public frmViewBalances(long orgId)
        {
            InitializeComponent();

            // Create the ToolTip and associate with the Form container.
            ToolTip toolTip1 = new ToolTip();

            // The print and Excel buttons show only an icon, so these tooltips are their only text
            // labels.
            toolTip1.SetToolTip(this.btnPrint, "چاپ");
            toolTip1.SetToolTip(this.btnExcel, "ذخيره بصورت اکسل");

            this.orgId = orgId;

            // faDate1 sits beside the to-date label and faDate2 beside the from-date label, so the
            // range starts out as the whole current fiscal year.
            endDate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            faDate1.SetDate(endDate);

            startDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            faDate2.SetDate(startDate);
            // Cleared only after both SetDate calls, so date-change events raised during setup
            // cannot reach a query through loadData.
            this.isFirstTime2 = false;
            // Index 0 is the top account level. The queries receive it as level 1, and it is the
            // only level at which the capital rows are split out.
            comboBox1.SelectedIndex = 0;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void loadData()
        {
            // Guard for calls made before the constructor has finished presetting the dates.
            if (isFirstTime2)
                return;
            // The progress form has three steps, one before each stage. Application.DoEvents lets
            // it repaint, because the query runs on the UI thread.
            frmProgress frm = new frmProgress();
            frm.progressBar1.Maximum = 3;
            frm.progressBar1.Value = 0;
            frm.TopLevel = true;
            frm.Show();
            frm.progressBar1.Value++;
            Application.DoEvents();
            BalanceManager balanceManager = new BalanceManager(orgId);
            DBAccess dBAccess = commonFunction.getDB();
            // NumberBox.Value is a long, and int.Parse throws OverflowException for a number
            // outside the int range. Both boxes start at 0.
            int docIdStart = int.Parse(this.FromDocNo.Value.ToString());
            int docIdEnd = int.Parse(this.ToDocNo.Value.ToString());

            frm.progressBar1.Value++;
            Application.DoEvents();
            // Level is SelectedIndex + 1. The from-date comes from faDate2 and the to-date from
            // faDate1. The flag is the negation of checkBox1, and the last four arguments are the
            // opening-document flag, the closing-document flag and the document-number range.
            DataTable dataTable = balanceManager.GetBalancesByStartAndEndDate(comboBox1.SelectedIndex + 1, AccountingVariables.FiscalYearId, faDate2.GetDateLong(), faDate1.GetDateLong(), !checkBox1.Checked, dBAccess, chkShowEftetah.Checked, chkShowEkhtetam.Checked, docIdStart, docIdEnd);

            frm.progressBar1.Value++;
            Application.DoEvents();
            frm.Close();
            // Moves the registered capital out of the capital account row into a row of its own.
            // For example, creditor 500 with SarmayeSabti 200 leaves 300 on the capital row and
            // adds a row of 200, so the column total stays 500.
            if (this.chkSarmayehSabti.Checked)
            {
                // Applied only at the top level and only when a nonzero amount is configured.
                if (AccountingVariables.SarmayeSabti != 0 && comboBox1.SelectedIndex==0)
                {
                    // A null table returns before the binding step, so dgv1 keeps its previous
                    // data and dBAccess.Clear is not reached.
                    if (dataTable == null)
                        return;
                    // Looks up the row by SarmayeAccountId first and falls back to
                    // SarmayeAccountId2 when no row matches.
                    DataRow[] dataRoew= dataTable.Select("accountId=" + AccountingVariables.SarmayeAccountId.ToString());
                    if (dataRoew.Length == 0)
                        dataRoew = dataTable.Select("accountId=" + AccountingVariables.SarmayeAccountId2.ToString());
                    // If neither id matches, nothing is subtracted and no extra row is added.
                    if (dataRoew.Length != 0)
                    {
                        dataRoew[0]["creditor"] =    long.Parse(dataRoew[0]["creditor"].ToString()) - AccountingVariables.SarmayeSabti;
                        dataRoew[0]["creditorRemain"] = long.Parse(dataRoew[0]["creditorRemain"].ToString()) - AccountingVariables.SarmayeSabti;
                        // The new row carries fixed values: fiscalYearId "1" and 82310 as both
                        // accountId and accountCode. Its debit side is zero and its credit equals
                        // the amount taken off the capital row.
                        DataRow dr = dataTable.NewRow();
                        dr["orgId"] = AppSetting.LoanCenterID.ToString();
                        dr["fiscalYearId"] = "1";
                        dr["accountId"] = 82310;
                        dr["title"] = "سرمایه ثبتی";
                        dr["accountCode"] = 82310;
                        dr["debtor"] = 0;
                        dr["creditor"] = AccountingVariables.SarmayeSabti;
                        dr["debtorRemain"] = 0;
                        dr["creditorRemain"] = AccountingVariables.SarmayeSabti;
                        dataTable.Rows.Add(dr);
                      
                    }

                
                }
            }
            // Same split for in-progress capital, except the lookup uses only SarmayeAccountId. If
            // both boxes are ticked and this finds the same row, both amounts come off it, so 500
            // − 200 − 100 leaves 200.
            if (this.chkSarmayehAlalHesab.Checked)
            {
                if (AccountingVariables.SarmayeSabtiAlalHesab != 0 && comboBox1.SelectedIndex == 0)
                {
                    if (dataTable == null)
                        return;
                    DataRow[] dataRoew = dataTable.Select("accountId=" + AccountingVariables.SarmayeAccountId.ToString());
                    if (dataRoew.Length != 0)
                    {
                        dataRoew[0]["creditor"] = long.Parse(dataRoew[0]["creditor"].ToString()) - AccountingVariables.SarmayeSabtiAlalHesab;
                        dataRoew[0]["creditorRemain"] = long.Parse(dataRoew[0]["creditorRemain"].ToString()) - AccountingVariables.SarmayeSabtiAlalHesab;
                        DataRow dr = dataTable.NewRow();
                        dr["orgId"] = AppSetting.LoanCenterID.ToString();
                        dr["fiscalYearId"] = "1";
                        dr["accountId"] = 82320;
                        dr["title"] = "افزایش سرمایه در جریان";
                        dr["accountCode"] = 82320;
                        dr["debtor"] = 0;
                        dr["creditor"] = AccountingVariables.SarmayeSabtiAlalHesab;
                        dr["debtorRemain"] = 0;
                        dr["creditorRemain"] = AccountingVariables.SarmayeSabtiAlalHesab;
                        dataTable.Rows.Add(dr);

                    }


                }
            }
            // Binding comes after the adjustments so the grid shows the split rows. The DB access
            // object is cleared only once the table is in place.
            dgv1.DataSource = dataTable;
            dBAccess.Clear();

        }

        private void frmSessions_Load(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        /// <summary>
        /// Builds the printed report. It queries with the same arguments as loadData rather than
        /// reading dgv1, so the printout matches the grid only if no filter has changed since the
        /// last Show.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress();
            frm.progressBar1.Maximum = 3;
            frm.progressBar1.Value = 0;
            frm.TopLevel = true;
            frm.Show();
            Application.DoEvents();
            BalanceManager balanceManager = new BalanceManager(this.orgId);
            DBAccess dBAccess = commonFunction.getDB();
            // Same int-range rule as in loadData: a document number beyond int throws here too.
            int docIdStart = int.Parse(this.FromDocNo.Value.ToString());
            int docIdEnd = int.Parse(this.ToDocNo.Value.ToString());

            frm.progressBar1.Value++;
            Application.DoEvents();

            DataTable dt = balanceManager.GetBalancesByStartAndEndDate( comboBox1.SelectedIndex + 1, AccountingVariables.FiscalYearId, faDate2.GetDateLong(), faDate1.GetDateLong(), !checkBox1.Checked, dBAccess,chkShowEftetah.Checked,chkShowEkhtetam.Checked, docIdStart,docIdEnd);
            dBAccess.Clear();
            frm.progressBar1.Value++;
            Application.DoEvents();
            frm.Close();
            // Every column holds formatted text, so amounts are converted only after they have
            // been added into the long totals below.
            DataTable nd = new DataTable();
            nd.Columns.Add("accountCode");
            nd.Columns.Add("title");
            nd.Columns.Add("debtor");
            nd.Columns.Add("creditor");
            nd.Columns.Add("debtorRemain");
            nd.Columns.Add("creditorRemain");
            // Totals of the raw amounts before any capital split. They fill the report's sum
            // variables.
            long debtorSum = 0, creditorSum = 0, debtorRemainSum = 0, creditorRemainSum = 0;
            if (dt != null)
            {
                // A second progress form with one step per fetched row.
                frm = new frmProgress();
                frm.progressBar1.Maximum = dt.Rows.Count;
                frm.progressBar1.Value = 0;
                frm.TopLevel = true;
                frm.Show();
                Application.DoEvents();
                foreach (DataRow row in dt.Rows)
                {
                    frm.progressBar1.Value++;
                    DataRow drr = nd.NewRow();
                    drr["accountCode"] = commonFunction.getFarsiText(row["accountCode"].ToString());

                    drr["title"] = commonFunction.getFarsiText(row["title"].ToString());

                    drr["creditor"] = "";

                    // A DBNull cell's ToString() is empty, so the empty-string test is what skips
                    // missing amounts, leaving the cell blank and the sum unchanged.
                    if (row["creditor"] != null)
                    {
                        if (!row["creditor"].ToString().Equals(""))
                        {
                            // For capital account rows, the shown credit subtracts SarmayeSabti
                            // and then SarmayeSabtiAlalHesab for each ticked box, but creditorSum
                            // takes the unadjusted value. For example, raw 500 with 200 and 100
                            // shows 200, the extra rows below show 200 and 100, and creditorSum is
                            // 500, which still equals what the printed rows add up to.
                            if (long.Parse(row["accountId"].ToString()) == AccountingVariables.SarmayeAccountId ||
                                long.Parse(row["accountId"].ToString()) == AccountingVariables.SarmayeAccountId2)
                            {
                                dr4 = row;
                                if (chkSarmayehSabti.Checked)
                                    drr["creditor"] = ((long.Parse(row["creditor"].ToString()) -
                                                        AccountingVariables.SarmayeSabti)).ToString();
                                else
                                    drr["creditor"] = long.Parse(row["creditor"].ToString()).ToString();

                                if (chkSarmayehAlalHesab.Checked)
                                    drr["creditor"] = ((long.Parse(drr["creditor"].ToString()) -
                                                        AccountingVariables.SarmayeSabtiAlalHesab)).ToString();
                                else
                                    drr["creditor"] = long.Parse(drr["creditor"].ToString()).ToString();

                                drr["creditor"] =
                                    commonFunction.getFarsiText(
                                        commonFunction.changeToCurencyText(long.Parse(drr["creditor"].ToString()).ToString()));
                                // The raw credit is added so that the split-out rows below, which
                                // are never added to the sums, are already counted.
                                creditorSum +=Convert.ToInt64(row["creditor"].ToString());
                            }
                            else
                            {
                                // Other rows always add to the sum, but a value of zero or less is
                                // left blank in the printout.
                                creditorSum += Convert.ToInt64(row["creditor"].ToString());
                                if (Convert.ToInt64(row["creditor"].ToString()) > 0)
                                    drr["creditor"] =
                                  commonFunction.getFarsiText(
                                      commonFunction.changeToCurencyText(row["creditor"].ToString()));
                            }
                        }
                    }

                   
                    drr["debtor"] = "";
                    if (row["debtor"] != null)
                    {
                        if (!row["debtor"].ToString().Equals(""))
                        {
                            // Debits follow the same rule: summed whenever present, and printed
                            // only when positive.
                            debtorSum += Convert.ToInt64(row["debtor"].ToString());
                            if (Convert.ToInt64(row["debtor"].ToString()) > 0)
                                drr["debtor"] =
                                    commonFunction.getFarsiText(
                                        commonFunction.changeToCurencyText(row["debtor"].ToString()));

                        }
                    }
                    drr["debtorRemain"] = "";
                    if (row["debtorRemain"] != null)
                    {
                        if (!row["debtorRemain"].ToString().Equals(""))
                        {
                            debtorRemainSum += Convert.ToInt64(row["debtorRemain"].ToString());
                            if (Convert.ToInt64(row["debtorRemain"].ToString()) > 0)
                                drr["debtorRemain"] =
                                    commonFunction.getFarsiText(
                                        commonFunction.changeToCurencyText(row["debtorRemain"].ToString()));
                        }

                    }
                    drr["creditorRemain"] = "";
                    if (row["creditorRemain"] != null)
                    {
                        if (!row["creditorRemain"].ToString().Equals(""))
                        {
                            // Remaining credit is handled like the credit column: the capital
                            // amounts come off the shown value, while the sum takes the raw one.
                            if (long.Parse(row["accountId"].ToString()) == AccountingVariables.SarmayeAccountId ||
                                long.Parse(row["accountId"].ToString()) == AccountingVariables.SarmayeAccountId2)
                            {
                                if (chkSarmayehSabti.Checked)
                                    drr["creditorRemain"] = ((long.Parse(row["creditorRemain"].ToString()) -
                                                              AccountingVariables.SarmayeSabti)).ToString();
                                else
                                    drr["creditorRemain"] =
                                        long.Parse(row["creditorRemain"].ToString()).ToString();

                                if (chkSarmayehAlalHesab.Checked)
                                    drr["creditorRemain"] = ((long.Parse(drr["creditorRemain"].ToString()) -
                                                              AccountingVariables.SarmayeSabtiAlalHesab)).ToString();
                                else
                                    drr["creditorRemain"] =
                                        long.Parse(drr["creditorRemain"].ToString()).ToString();

                                drr["creditorRemain"] =
                                    commonFunction.getFarsiText(
                                        commonFunction.changeToCurencyText(
                                            long.Parse(drr["creditorRemain"].ToString()).ToString()));

                                creditorRemainSum += Convert.ToInt64(row["creditorRemain"].ToString());
                            }
                            else
                            {
                                creditorRemainSum += Convert.ToInt64(row["creditorRemain"].ToString());
                                if (Convert.ToInt64(row["creditorRemain"].ToString()) > 0)
                                    drr["creditorRemain"] =
                                        commonFunction.getFarsiText(
                                            commonFunction.changeToCurencyText(
                                                row["creditorRemain"].ToString()));
                            }


                        }

                    }



                    nd.Rows.Add(drr);

                }

                // These rows are appended whenever the box is ticked, the amount is nonzero and
                // the top level is selected, even if no capital account row was found. This
                // differs from loadData, which adds them only after a match.
                if (this.chkSarmayehSabti.Checked)
                {
                    if (AccountingVariables.SarmayeSabti != 0 && comboBox1.SelectedIndex == 0)
                    {
                        if (dt != null)
                        {
                            DataRow drr = nd.NewRow();

                            drr["creditor"] =
                                commonFunction.getFarsiText(
                                    commonFunction.changeToCurencyText(
                                        AccountingVariables.SarmayeSabti.ToString()));
                            drr["creditorRemain"] =
                                commonFunction.getFarsiText(
                                    commonFunction.changeToCurencyText(
                                        AccountingVariables.SarmayeSabti.ToString()));
                            drr["accountCode"] = commonFunction.getFarsiText("82310");
                            drr["title"] = "سرمایه ثبتی";
                            drr["debtor"] =
                                commonFunction.getFarsiText(
                                    "0");
                            drr["debtorRemain"] =
                                commonFunction.getFarsiText(
                                    "0");

                            nd.Rows.Add(drr);
                        }


                    }
                }
                if (this.chkSarmayehAlalHesab.Checked)
                {
                    if (AccountingVariables.SarmayeSabtiAlalHesab != 0 && comboBox1.SelectedIndex == 0)
                    {
                        if (dt != null)
                        {
                            DataRow drr = nd.NewRow();

                            drr["creditor"] =
                                commonFunction.getFarsiText(
                                    commonFunction.changeToCurencyText(
                                        AccountingVariables.SarmayeSabtiAlalHesab.ToString()));
                            drr["creditorRemain"] =
                                commonFunction.getFarsiText(
                                    commonFunction.changeToCurencyText(
                                        AccountingVariables.SarmayeSabtiAlalHesab.ToString()));
                            drr["accountCode"] = commonFunction.getFarsiText("82320");
                            drr["title"] = "افزایش سرمایه در جریان";
                            drr["debtor"] =
                                commonFunction.getFarsiText(
                                    "0");
                            drr["debtorRemain"] =
                                commonFunction.getFarsiText(
                                    "0");

                            nd.Rows.Add(drr);
                        }


                    }
                }

                frm.Close();
            }
            // The report definition comes from an embedded encrypted resource, and nd is
            // registered under the name "data". If the query returned null, nd is empty and all
            // totals print as zero.
            stiReport1.LoadEncryptedReport(LoanCenter.Properties.Resources.rptBalances, "REPORT_PASSWORD");
            stiReport1.RegData("data", nd);
            // RegionName depends on the fund type: Zaroori and the default case each put a fixed
            // prefix before LoanCenterName, and Etebar uses ReportTitleForEtebar. Then the date
            // range and the four sums are written as Farsi text.
            if (AppSetting.SandooghType == SandooghTypes.Zaroori)
            {
                ((StiExpression)this.stiReport1.Dictionary.Variables["RegionName"]).Value =
                    "صندوق وام ضروری " + AppSetting.LoanCenterName;
            }
            else if (AppSetting.SandooghType == SandooghTypes.Etebar)
            {
                ((StiExpression)this.stiReport1.Dictionary.Variables["RegionName"]).Value =
                    AppSetting.ReportTitleForEtebar;
            }
            else
            {
                ((StiExpression)this.stiReport1.Dictionary.Variables["RegionName"]).Value =
                    "صندوق قرض الحسنه " + AppSetting.LoanCenterName;
            }
            ((StiExpression)this.stiReport1.Dictionary.Variables["ToDate"]).Value =
                commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(faDate1.GetDateLong()));
            ((StiExpression)this.stiReport1.Dictionary.Variables["FromDate"]).Value =
                commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(faDate2.GetDateLong()));

            ((StiExpression)this.stiReport1.Dictionary.Variables["DebtorSum"]).Value =
                commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtorSum.ToString()));
            ((StiExpression)this.stiReport1.Dictionary.Variables["CreditorSum"]).Value =
                commonFunction.getFarsiText(commonFunction.changeToCurencyText(creditorSum.ToString()));
            ((StiExpression)this.stiReport1.Dictionary.Variables["DebtorRemainSum"]).Value =
                commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtorRemainSum.ToString()));
            ((StiExpression)this.stiReport1.Dictionary.Variables["CreditorRemainSum"]).Value =
                commonFunction.getFarsiText(commonFunction.changeToCurencyText(creditorRemainSum.ToString()));

            // Shows the report in its viewer.
            stiReport1.Show();


        }
        /// <summary>
        /// Returns the to-date currently in the picker, not the endDate field.
        /// </summary>
        public Int64 getEndDate()
        {
            return faDate1.GetDateLong();
        }


        private void frmSessions_KeyDown(object sender, KeyEventArgs e)
        {

            // The key name is upper-cased so it can be compared as a plain string with the letter
            // names.
            string keyCode = e.KeyCode.ToString().ToUpper();

            // The shared key handling runs before the Ctrl shortcuts below. KeyPreview is set on
            // the form, so it receives these keys even when a child control has focus.
            Common.CF.HandleKeyDown(this, sender, e);
            if (e.Control)
            {
                if (keyCode.Equals("E"))
                {
                }
                else if (keyCode.Equals("J"))
                {
                    // Ctrl+J prints exactly as the print button does.
                    button6_Click(sender, e);
                }



            }

        }
        private void faDatePicker2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void comboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void dgv1_BindingContextChanged(object sender, EventArgs e)
        {

        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Labels the grid's total row before exporting so the spreadsheet's total line has a
            // caption. The label is set even if the save dialog is cancelled.
            dgv1.GetTotalRow().Cells["Title"].Text = "جمع کل : ";
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel Files|*.xls";
            sfd.DefaultExt = "xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites a file that already exists at the chosen path.
                var stream = new FileStream(sfd.FileName, FileMode.Create);
                GridInfoExport.Export(stream);

                stream.Close();

                System.IO.FileInfo fileInfo = new FileInfo(sfd.FileName);
                string directory = fileInfo.DirectoryName;
                // Opens the folder that holds the exported file.
                System.Diagnostics.Process.Start("explorer.exe", directory);
            }
        }

        private void faDate2_DateChanged(object sender, EventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void dgv1_FormattingRow(object sender, RowLoadEventArgs e)
        {
            
        }

        private void btnShowTaraz_Click(object sender, EventArgs e)
        {
            // loadData is called from here, so the grid fills only when the Show button is
            // pressed.
            loadData();
        }
    }
}
