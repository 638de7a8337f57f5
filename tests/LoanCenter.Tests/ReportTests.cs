/*
 * Checks four report forms against the fund's seeded data. Each test opens a form from the main
 * window with App.Open, reads its grid through the field name, and compares the rows it shows.
 * Printing calls a button handler by name inside Dialogs.Run, and Preview() is then searched for
 * the printed text, whose amounts appear in Persian digits. Date ranges, region and deduction code
 * are set inside the tests that need them, and their handler is called again before the grid is
 * checked.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>J33: profit and loss, the paid-in list, balances per deduction code, loans by statement.</summary>
    public class ReportTests : Fund14
    {
        [Fact]
        public void ProfitAndLossPutsTheProfitLineBetweenRevenueAndCostAndPrintsIt()
        {
            // The form fills dgv1 when it opens, with its default range. Each cell is read by
            // concatenating it with "", so a null cell becomes an empty string instead of
            // throwing.
            frmReportSoodZian f = App.Open<frmReportSoodZian>(main, "ReportSoodZian");
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            string[][] rows = g.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells["Title"].Value + "", r.Cells["DebtorAmount"].Value + "", r.Cells["CreditorAmount"].Value + "" }).ToArray();
            // Fee income of 500,000 minus administrative cost of 300,000 gives the 200,000 profit
            // line in the creditor column, placed between the revenue and cost rows.
            Assert.Equal(new[] { "درآمد کارمزد ۱۴", "0", "500,000" }, rows[0]);
            Assert.Equal(new[] { "سود ویژه", "0", "200,000" }, rows[1]);
            Assert.Equal(new[] { "هزینه اداری ۱۴", "300,000", "0" }, rows[2]);
            // There are exactly three rows: one revenue, the profit line and one cost.
            Assert.Equal(3, rows.Length);

            // Dialogs.Run returns the messages shown while the print handler runs, so an empty
            // result means printing raised no message box.
            Assert.Empty(Dialogs.Run(() => App.Call(f, "button3_Click", f, EventArgs.Empty)));
            // The printed copy uses Persian digits, so the same 200,000 appears as ۲۰۰,۰۰۰, and
            // the header carries the report's date range.
            Assert.Contains("۲۰۰,۰۰۰", Preview());
            Assert.Contains("خلاصه حساب سود و زیان از تاریخ:۱۳۹۰/۰۱/۰۱ تا تاریخ:۱۳۹۰/۱۲/۲۹", Preview());
        }

        [Fact]
        public void ProfitAndLossShowsALossInParenthesesAndRefusesDatesOutsideTheYear()
        {
            frmReportSoodZian f = App.Open<frmReportSoodZian>(main, "ReportSoodZian");
            App.Field<FaDate>(f, "faDate1").SetDate(13900306);   // after the fee income: only the cost is left
            // Only the OK handler rebuilds the grid, so it is called after the date change.
            App.Call(f, "btnOk_Click", f, EventArgs.Empty);
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            // With only the 300,000 cost in range the result flips to a loss. It moves to the
            // first row, sits in the debtor column in parentheses, and the creditor column shows
            // 0.
            Assert.Equal(new[] { "زیان ویژه|(300,000)|0", "هزینه اداری ۱۴|300,000|0" },
                g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Title"].Value + "|" + r.Cells["DebtorAmount"].Value + "|" + r.Cells["CreditorAmount"].Value).ToArray());

            App.Field<FaDate>(f, "faDate2").SetDate(13910101);
            // A second date past the fiscal year is refused with a message instead of producing a
            // report.
            Assert.Contains("تاریخ در محدوده سال مالی نمی باشد", string.Join("|", Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty))));
            // After the refusal the grid still holds the two earlier rows.
            Assert.Equal(2, g.Rows.Count);
        }

        [Fact]
        public void PaidInListShowsCapitalAndDebtSlipsOfTheRangeAndPrintsAVoucher()
        {
            frmVarizList f = App.Open<frmVarizList>(main, "VarizList");
            App.Field<FaDate>(f, "faDate1").SetDate(13900301);
            App.Field<FaDate>(f, "faDate2").SetDate(13900316);
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            // Column 8 holds the slip number. Sorting removes any dependence on grid order, and
            // exactly these three slips fall within the chosen range.
            Assert.Equal(new[] { "F-14001", "F-14002", "F-14005" }, Rows(g).Select(r => r[8]).OrderBy(x => x).ToArray());
            Assert.Equal("1", Rows(g)[0][0]);

            // The row is located by its content. MoveTo makes it the current row before the link
            // click, so the PrintDoc handler acts on that slip.
            int row = Rows(g).FindIndex(r => r.Contains("F-14002"));
            g.MoveTo(row);
            Dialogs.Run(() => App.Call(f, "GEXPayedList_LinkClicked", g, new Janus.Windows.GridEX.ColumnActionEventArgs(g.RootTable.Columns["PrintDoc"])));
            // The voucher names the debt decrease for the member and the 1,200,000 amount in
            // Persian digits.
            Assert.Contains("کاهش بدهی علی رضایی", Preview());
            Assert.Contains("۱,۲۰۰,۰۰۰", Preview());
        }

        [Fact]
        public void BalancesPerDeductionCodeShowDebtAndDepositWithTheirSideAndExportToExcel()
        {
            LoanAndShare.frmMemberRemainKasrCode f = App.Open<LoanAndShare.frmMemberRemainKasrCode>(main, "MemberRemainKasrCode");
            Choose(App.Field<ComboBox>(f, "cmbRegion"), "14014");
            ComboBox code = App.Field<ComboBox>(f, "cmbKasrCode");
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");

            // For deduction code 14102, the member's row shows 8,800,000 in column 7 on the debtor
            // side and 1,000,000 in column 9, while the ShredShareAmount column is hidden.
            Choose(code, "14102");
            Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty));
            Assert.Equal(new[] { "14000001", "علی", "رضایی", "0", "14102", "1", "قسط", "8,800,000", "بدهکار", "1,000,000", "" }, Rows(g).Single(r => r[0] == "14000001"));
            Assert.False(g.RootTable.Columns["ShredShareAmount"].Visible);

            code.SelectedIndex = code.Items.Count - 1;   // the added line "مجموع سپرده"
            Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty));
            // For the deposit total, both members' amounts sit on the creditor side, and the
            // KasrCode column is hidden.
            Assert.Equal(new[] { "5,000,000|بستانکار", "2,000,000|بستانکار" },
                Rows(g).Where(r => r[0] == "14000001" || r[0] == "14000002").Select(r => r[7] + "|" + r[8]).ToArray());
            Assert.False(g.RootTable.Columns["KasrCode"].Visible);

            // A new Guid keeps each run's export file name unique in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), "remain14-" + Guid.NewGuid() + ".xlsx");
            SaveFileDialog sfd = App.Field<SaveFileDialog>(f, "SFDRemainKasrCodeSave");
            sfd.FileName = file;
            // After writing the file the form opens its folder with explorer.exe, which Linux lacks.
            try { App.Call(f, "SFDRemainKasrCodeSave_FileOk", sfd, new CancelEventArgs()); }
            catch (Win32Exception) { }
            // The workbook is read back with EPPlus and all cell values are joined, so the checks
            // do not depend on layout. Commas are stripped because the amount may be stored
            // formatted.
            using (var x = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
            {
                var sheet = x.Workbook.Worksheets.First();
                string all = string.Join("|", sheet.Cells.Select(c => Convert.ToString(c.Value)));
                Assert.Contains("مریم", all);
                Assert.Contains("2000000", all.Replace(",", ""));
            }
            File.Delete(file);

            // Printing reflects the last list shown, the deposit total, so its grand total line
            // and 5,000,000 in Persian digits are expected.
            Dialogs.Run(() => App.Call(f, "btnPrint_Click", f, EventArgs.Empty));
            Assert.Contains("جمع کل", Preview());
            Assert.Contains("۵,۰۰۰,۰۰۰", Preview());
        }

        [Fact]
        public void LoansByStatementListTheOpenLoanWithItsStatementRemainAndPrintIt()
        {
            LoanAndShare.frmVamListBillAmount f = App.Open<LoanAndShare.frmVamListBillAmount>(main, "VamListBillAmount");
            Choose(App.Field<ComboBox>(f, "cmbRegion"), "14014");
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            // The loan list for region 14014 is built by the OK handler and needs no date or code.
            Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty));
            string[] loan = Rows(g).Single(r => r.Contains("14000001"));
            // The first five cells hold the borrower's name, the unformatted loan amount, the
            // deduction title, a date and the installment count. The statement remain is in cell
            // 7: 8,800,000 is 1,200,000 below the 10,000,000 amount.
            Assert.Equal(new[] { "علی رضایی", "10000000", "قسط وام ۱۴", "13900305", "10" }, loan.Take(5).ToArray());
            Assert.Equal("8800000", loan[7]);

            Dialogs.Run(() => App.Call(f, "btnPrint_Click", f, EventArgs.Empty));
            // The printed copy shows the same remain in Persian digits.
            Assert.Contains("۸,۸۰۰,۰۰۰", Preview());
        }
    }
}
