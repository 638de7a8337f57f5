/*
 * Drives the loan screens end to end through frmMain's menu. It sets form fields and calls event
 * handlers by name with App.Field and App.Call, then checks the database rows those handlers
 * write. The constructor logs in, shows frmMain and seeds shared data once per process through
 * Create. It also saves the old values of static accounting and loan settings before overriding
 * them, and Dispose writes them back and disposes every form the test opened. Dialogs.Run runs an
 * action, lets a handler answer each form shown meanwhile, and its result is read as the list of
 * messages shown. Loan inserts loan rows directly, with a balanced voucher for paid loans, so each
 * test works on rows it made itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// Loans (settings, requests, payment, paid list, corrections, integrity tools, guarantors) through the menu of
    /// frmMain, on data of their own: fiscal year 1396 (id 1596), regions 1096 and 1097, their chart, deduction codes
    /// 9601-9702, persons 96001-97001 with deposits. Each test makes the loans it works on.
    /// </summary>
    public class LoansTests : IDisposable
    {
        /// <summary>
        /// Account ids from the chart Create inserts. Bank is the account cheque book 9601 draws
        /// on; LoanParent is the account of loan codes 9601, 9701 and 9702; Creditors is the parent
        /// of Creditor; Revenue is the fee account the settings dialog is pointed at. Year is the
        /// fiscal year row Create inserts.
        /// </summary>
        const long Year = 1596, Bank = 109610, LoanParent = 109620, Creditors = 109710, Creditor = 109711, Unknown = 109720, Revenue = 109910, BelaAvaz = 109951;
        /// <summary>
        /// Static, so the shared rows go in only once per process even though xUnit builds a new
        /// instance, and runs the constructor, for each test. Dispose does not delete them.
        /// </summary>
        static bool created;
        readonly frmMain main;
        /// <summary>
        /// Forms already open before this test. Dispose leaves them alone and disposes only forms
        /// that appeared later.
        /// </summary>
        readonly List<Form> before;
        /// <summary>
        /// Old values of the statics the constructor overrides, indexed in the order Dispose
        /// restores and casts them. Each cast must match the static's own type, for example short
        /// for KarmozdReduceFromVam, or Dispose throws InvalidCastException.
        /// </summary>
        readonly object[] saved;

        public LoansTests()
        {
            App.LoggedIn();
            // Captured before frmMain is created, so main is never in this list; Dispose handles
            // it on its own.
            before = Application.OpenForms.Cast<Form>().ToList();
            main = new frmMain();
            // Shown inside Dialogs.Run so any dialog raised while the main form loads is answered.
            // DoEvents lets its load work finish before the test goes on.
            Dialogs.Run(() => { main.Show(); Application.DoEvents(); });
            // Create needs main, because it sets the fee revenue account through the accounting
            // settings menu.
            Create();
            // Saved before any override. The position of each value here is the index Dispose
            // reads it back from.
            saved = new object[] { AccountingEngin.AccountingVariables.FiscalYearId,
                AccountingEngin.AccountingVariables.HazinehBelaAvazAccountId, AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId,
                AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId, AccountingEngin.AccountingVariables.KarmozdReduceFromVam,
                Common.LoanManager.LoanFee, Common.LoanManager.LoanMaxAmount, Common.LoanManager.SarmayeZarib, Common.LoanManager.UseSingleVamType,
                Common.LoanManager.NahveyeDaryaftKarmozd, Common.LoanManager.LoanRanges, AppSetting.CurentYear, AppSetting.CurentMonth };
            // The fund's settings for these tests; the fee revenue account is chosen in the accounting settings (Create).
            AccountingEngin.AccountingVariables.FiscalYearId = Year;
            AccountingEngin.AccountingVariables.HazinehBelaAvazAccountId = BelaAvaz;
            AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId = Creditors;
            AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId = Unknown;
            AccountingEngin.AccountingVariables.KarmozdReduceFromVam = 1;
            // With LoanFee 0.04, a 60,000,000 loan carries a 2,400,000 fee and a 20,000,000 one an
            // 800,000 fee, the figures the tests assert.
            Common.LoanManager.LoanFee = 0.04f;
            Common.LoanManager.LoanMaxAmount = 200000000;
            Common.LoanManager.SarmayeZarib = 3;
            Common.LoanManager.UseSingleVamType = true;
            Common.LoanManager.NahveyeDaryaftKarmozd = 0;
            // Two bands: up to 100,000,000 takes 24 instalments, and above that up to the
            // 200,000,000 maximum takes 36. Every loan in these tests falls in the first band,
            // which matches the 24 instalments the Loan helper stores.
            Common.LoanManager.LoanRanges = new[] { new AccountingEngin.LoanRangeClass { Min = 0, Max = 100000000, GhestCount = 24 }, new AccountingEngin.LoanRangeClass { Min = 100000001, Max = 200000000, GhestCount = 36 } };
            AppSetting.CurentYear = 1396;
            AppSetting.CurentMonth = 6;
        }

        public void Dispose()
        {
            // Restored in the constructor's save order, each cast matching the boxed value saved
            // at that index.
            AccountingEngin.AccountingVariables.FiscalYearId = (long)saved[0];
            AccountingEngin.AccountingVariables.HazinehBelaAvazAccountId = (long)saved[1];
            AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId = (long)saved[2];
            AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId = (long)saved[3];
            AccountingEngin.AccountingVariables.KarmozdReduceFromVam = (short)saved[4];
            Common.LoanManager.LoanFee = (float)saved[5];
            Common.LoanManager.LoanMaxAmount = (long)saved[6];
            Common.LoanManager.SarmayeZarib = (decimal)saved[7];
            Common.LoanManager.UseSingleVamType = (bool)saved[8];
            Common.LoanManager.NahveyeDaryaftKarmozd = (int)saved[9];
            Common.LoanManager.LoanRanges = (AccountingEngin.LoanRangeClass[])saved[10];
            AppSetting.CurentYear = (int)saved[11];
            AppSetting.CurentMonth = (int)saved[12];
            // ToList copies OpenForms first, because disposing a form removes it from the
            // collection being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (!before.Contains(f) && f != main) f.Dispose();
            // main is disposed on its own, since the loop skips it.
            main.Dispose();
        }

        // ---------------------------------------------------------------- J4
        [Fact]
        public void LoanSettingsSaveTheFeeTheRangesAndALoanType()
        {
            // The current Setting and VamGhestRange rows are read first, so the finally block can
            // write them back whatever the test saved or left half done.
            DataTable setting = App.Table("SELECT LoanFee, LoanAmountMax, SarmayeZarib, SarmayeZarib2, PareSahamMin, MinWaiteAfterEsterdad, UseSingleVamType, IsEtebarat FROM Setting");
            DataTable ranges = App.Table("SELECT * FROM VamGhestRange");
            try
            {
                // Opened through the menu key VamSetting. The fields below are set as the user
                // would type them.
                frmLoanSetting f = App.Open<frmLoanSetting>(main, "VamSetting");
                App.Field<TextBox>(f, "txtLoanFee").Text = "4";
                App.Field<TextBox>(f, "txtMaxLoanAmount").Text = "200000000";
                App.Field<TextBox>(f, "txtZaribSarmaye").Text = "3";
                App.Field<TextBox>(f, "txtZaribSarmaye2").Text = "0";
                App.Field<TextBox>(f, "txtMinPareSaham").Text = "500000";
                App.Field<TextBox>(f, "txtMinWaiteAfterEsterdad").Text = "6";
                DataGridView g = App.Field<DataGridView>(f, "dgv1");
                // The grid is emptied, so after the save the range table holds only this one band.
                g.Rows.Clear();
                int r = g.Rows.Add();
                g.Rows[r].Cells["ToAmount"].Value = "100000000";
                g.Rows[r].Cells["GhestCount"].Value = "24";
                // The value is read back with thousands separators, so the grid formats the cell
                // as soon as it is set.
                Assert.Equal("100,000,000", g.Rows[r].Cells["ToAmount"].Value);
                // a loan type through frmDefineVamAmount
                Dialogs.Run(() => App.Call(f, "btnAdd_Click", f, EventArgs.Empty), d =>
                {
                    if (!(d is frmDefineVamAmount)) return DialogResult.Yes;
                    App.Field<TextBox>(d, "txtTitle").Text = "وام ۹۶";
                    App.Field<TextBox>(d, "txtVamAmount").Text = "96000000";
                    App.Field<TextBox>(d, "txtMinCapital").Text = "";
                    // The first save, with the minimum capital empty, must bring a message about
                    // it. Said leaves the dialog open so the second save can run.
                    Assert.Contains("حداقل سرمايه", Said(d, () => App.Call(d, "btnSave_Click", d, EventArgs.Empty)));
                    App.Field<TextBox>(d, "txtMinCapital").Text = "10000000";
                    App.Field<TextBox>(d, "txtGhestCount").Text = "20";
                    App.Call(d, "btnSave_Click", d, EventArgs.Empty);
                    return DialogResult.None;
                });
                // The new loan type is in the loaded list at once, with exactly the values typed.
                Assert.Contains(Common.LoanManager.VamAmountTypes, t => t.Title == "وام ۹۶" && t.VamAmount == 96000000 && t.MinCapital == 10000000 && t.GhestCount == 20);
                // btnIssueCheque_Click is the handler this settings form saves through, and its
                // last message must be the success text.
                Assert.Contains("با موفقيت ثبت گرديد", Dialogs.Run(() => App.Call(f, "btnIssueCheque_Click", f, EventArgs.Empty)).Last());
                DataRow s = App.Table("SELECT LoanFee, LoanAmountMax FROM Setting").Rows[0];
                // The fee typed as 4 is expected in the column as 40, compared to three decimal
                // places.
                Assert.Equal(40.0, Convert.ToDouble(s["LoanFee"]), 3);
                Assert.Equal(200000000L, Convert.ToInt64(s["LoanAmountMax"]));
                // A single row in the amount:count form built here shows the grid's rows replaced
                // the table's old ones.
                Assert.Equal("100000000:24", string.Join(";", App.Table("SELECT ToAmount, GhestCount FROM VamGhestRange").Rows.Cast<DataRow>().Select(x => x[0] + ":" + x[1])));
                // The static ranges now hold one band, replacing the two the constructor set.
                Assert.Equal(24, Common.LoanManager.LoanRanges.Single().GhestCount);
            }
            finally
            {
                DataRow s = setting.Rows[0];
                // The UPDATE is built from the saved row. UseSingleVamType goes through
                // Convert.ToInt32, because a bool would concatenate as True or False.
                App.Sql("UPDATE Setting SET LoanFee=" + s["LoanFee"] + ", LoanAmountMax=" + s["LoanAmountMax"] + ", SarmayeZarib=" + s["SarmayeZarib"] + ", SarmayeZarib2=" + s["SarmayeZarib2"]
                    + ", PareSahamMin=" + s["PareSahamMin"] + ", MinWaiteAfterEsterdad=" + s["MinWaiteAfterEsterdad"] + ", UseSingleVamType=" + Convert.ToInt32(s["UseSingleVamType"]) + ", IsEtebarat=" + s["IsEtebarat"]);
                // The table is emptied, then refilled with the saved rows, their ids kept.
                App.Sql("DELETE FROM VamGhestRange");
                foreach (DataRow x in ranges.Rows) App.Sql("INSERT INTO VamGhestRange (ID, ToAmount, GhestCount) VALUES (" + x["ID"] + ", " + x["ToAmount"] + ", " + x["GhestCount"] + ")");
                // The new loan type is removed by its title. The cached types and settings are
                // then reloaded from the restored rows.
                App.Sql("DELETE FROM VamsAmountTypes WHERE Title=N'وام ۹۶'");
                Common.VamAmountTypeClass.LoadVamAmountTypes();
                AccountingEngin.frmAccountingSetting.LoadSetting(AppSetting.LoanCenterID);
            }
        }

        [Fact]
        public void AccountingSettingsSaveTheChosenAccountsAndFlags()
        {
            // The two columns this test changes are saved first. The finally block writes NULL
            // back as NULL and text as an N'' literal.
            DataRow old = App.Table("SELECT TarafHesabKarmozeAccountId, OstanURL FROM Setting").Rows[0];
            try
            {
                // Opens the settings dialog from the menu. The handler edits and saves it, then
                // answers it with Cancel.
                Dialogs.Run(() => App.Call(main, "OpenMenu", "AccountingSetting"), d =>
                {
                    if (!(d is AccountingEngin.frmAccountingSetting)) return DialogResult.Yes;
                    DataGridView g = App.Field<DataGridView>(d, "dgv1");
                    // Finds the value cell of the row whose key column equals key. Single throws
                    // if the key is missing or repeated.
                    Func<string, DataGridViewCell> cell = key => g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colKey"].Value == key).Cells["colValue"];
                    // The value is entered as id, dash, title, and the test expects only the id,
                    // Revenue, to be stored.
                    cell("TarafHesabKarmozeAccountId").Value = "109910 - درآمد کارمزد ۹۶";
                    cell("OstanURL").Value = "http://ostan.example/96";
                    Assert.Contains("با موفقيت ثبت گرديد", Said(d, () => App.Call(d, "btnSave_Click", d, EventArgs.Empty)));
                    return DialogResult.Cancel;
                });
                DataRow s = App.Table("SELECT TarafHesabKarmozeAccountId, OstanURL FROM Setting").Rows[0];
                Assert.Equal(Revenue, Convert.ToInt64(s[0]));
                Assert.Equal("http://ostan.example/96", s[1]);
                // The save also updates the static, not only the table.
                Assert.Equal(Revenue, AccountingEngin.AccountingVariables.TarafHesabKarmozeAccountId);
            }
            finally
            {
                App.Sql("UPDATE Setting SET TarafHesabKarmozeAccountId=" + (old[0] == DBNull.Value ? "NULL" : old[0].ToString()) + ", OstanURL=" + (old[1] == DBNull.Value ? "NULL" : "N'" + old[1] + "'"));
                AccountingEngin.frmAccountingSetting.LoadSetting(AppSetting.LoanCenterID);
                // Set again after the reload, so the year the constructor chose holds until
                // Dispose.
                AccountingEngin.AccountingVariables.FiscalYearId = Year;
            }
        }

        // ---------------------------------------------------------------- J12
        [Fact]
        public void RequestWithGuarantorIsEnteredAndApproved()
        {
            frmRequestList f = App.Open<frmRequestList>(main, "LoanConfirm");
            // FillRequest fills and confirms frmLoanRequest for person 96001, asking 60,000,000
            // with 96003 as guarantor.
            Dialogs.Run(() => App.Call(f, "AddLoan_Click", f, EventArgs.Empty), d => d is frmLoanRequest ? FillRequest((frmLoanRequest)d, 96001, "60000000", 96003) : DialogResult.Yes);
            // Last picks the newest state-1 request of member 9601, which Create derives from
            // person 96001.
            DataRow v = App.Table("SELECT ID, LoanState, PaymentAmount, KarmozdAmount, GhestAmount, GhestCount, GhestCode FROM Vams WHERE MemberID=9601 AND LoanState=1").Rows.Cast<DataRow>().Last();
            // The fee is 60,000,000 × 0.04 = 2,400,000. The amount is in the first band, so it
            // runs 24 instalments of 60,000,000 / 24 = 2,500,000, on the first loan code 9601.
            Assert.Equal("60000000 2400000 2500000 24 9601", v["PaymentAmount"] + " " + v["KarmozdAmount"] + " " + v["GhestAmount"] + " " + v["GhestCount"] + " " + v["GhestCode"]);
            Assert.Equal("96003", App.Table("SELECT ZamenPersonCode FROM VamZamen WHERE VamId=" + v["ID"]).Rows[0][0].ToString());
            DataGridView g1 = App.Field<DataGridView>(f, "dgv1");
            // Only the new request is checked and selected, so the approval touches no other row.
            foreach (DataGridViewRow r in g1.Rows) { r.Cells["IsChecked"].Value = r.Cells["loanId"].Value.ToString() == v["ID"].ToString(); r.Selected = (bool)r.Cells["IsChecked"].Value; }
            Dialogs.Run(() => App.Call(f, "btnAccept_Click", f, EventArgs.Empty));
            // Approval moves the request from state 1 to state 2.
            Assert.Equal(2, Convert.ToInt32(App.Table("SELECT LoanState FROM Vams WHERE ID=" + v["ID"]).Rows[0][0]));
        }

        [Fact]
        public void RequestWhoseFeeIsDeductedInInstalmentsSpreadsTheLoanOverItsLoanInstalmentsOnly()
        {
            // The account for fees of later years is saved and restored in finally.
            // NahveyeDaryaftKarmozd needs no such step, since Dispose restores it from the
            // constructor's array.
            long feeAccount = AccountingEngin.AccountingVariables.KarmozeSalhayeAtiAccountId;
            Common.LoanManager.NahveyeDaryaftKarmozd = 1;
            AccountingEngin.AccountingVariables.KarmozeSalhayeAtiAccountId = Revenue;
            string shown = null;
            try
            {
                frmRequestList f = App.Open<frmRequestList>(main, "LoanConfirm");
                Dialogs.Run(() => App.Call(f, "AddLoan_Click", f, EventArgs.Empty), d =>
                {
                    if (!(d is frmLoanRequest)) return DialogResult.Yes;
                    frmLoanRequest lr = (frmLoanRequest)d;
                    // The form is filled but never confirmed: the two boxes are read and the
                    // dialog answered Cancel, so no row is written.
                    lr.person.SelectedValue = 96006;
                    lr.txtRequestAmount.Text = "20000000";
                    lr.txtGhestCount.Text = "22";
                    // 22 instalments are 20 of the loan and 2 of the fee
                    shown = lr.txtVamGhestCountPart.Text + " " + lr.txtGhestAmount.Text;
                    return DialogResult.Cancel;
                });
            }
            finally
            {
                AccountingEngin.AccountingVariables.KarmozeSalhayeAtiAccountId = feeAccount;
            }
            // 20,000,000 over the 20 loan instalments is 1,000,000 each. The assertion runs after
            // finally, so the account is restored even when it fails.
            Assert.Equal("20 1,000,000", shown);
        }

        [Fact]
        public void RequestOfAmountZeroIsNotApprovedAndIsDeletedWithTheOtherZeroRequests()
        {
            // A request, state 1, of amount 0 for member 9602.
            long id = Loan(96002, 9602, 0, 0, 0, 1, 0);
            frmRequestList f = App.Open<frmRequestList>(main, "LoanConfirm");
            DataGridView g1 = App.Field<DataGridView>(f, "dgv1");
            foreach (DataGridViewRow r in g1.Rows) { r.Cells["IsChecked"].Value = r.Cells["loanId"].Value.ToString() == id.ToString(); r.Selected = (bool)r.Cells["IsChecked"].Value; }
            // The refusal is the only message shown, and it names the amount 0.
            Assert.Contains("مبلغ 0", Dialogs.Run(() => App.Call(f, "btnAccept_Click", f, EventArgs.Empty)).Single());
            // The row is still a request after the refused approval.
            Assert.Equal(1, Convert.ToInt32(App.Table("SELECT LoanState FROM Vams WHERE ID=" + id).Rows[0][0]));
            // The delete-zero button removes it together with any other zero requests.
            Dialogs.Run(() => App.Call(f, "btnDeleteZeroVams_Click", f, EventArgs.Empty));
            Assert.Empty(App.Table("SELECT ID FROM Vams WHERE ID=" + id).Rows);
        }

        [Fact]
        public void ImportOfRequestsStopsOnAPersonWhoIsNotAMemberAndAddsTheRowsOfAGoodFile()
        {
            // A unique temp name, so runs do not collide; the finally block deletes the file.
            string file = Path.Combine(Path.GetTempPath(), "lc-requests-" + Guid.NewGuid() + ".xlsx");
            // Writes a header row and one data row, then feeds the file to the request list's
            // FileOk handler and returns the messages the import shows. Both calls use the same
            // file, so the second overwrites the cells the first wrote.
            Func<long, List<string>> import = code =>
            {
                using (var pk = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
                {
                    // The sheet is added when the file is new and reused at index 1 on the second
                    // call.
                    var ws = pk.Workbook.Worksheets.Count == 0 ? pk.Workbook.Worksheets.Add("s") : pk.Workbook.Worksheets[1];
                    // The person code comes first. Then 20,000,000 and 19,200,000, which is
                    // 20,000,000 less its 800,000 fee, and 1,000,000, which splits 20,000,000 into
                    // the 20 instalments asserted later.
                    object[] row = { code, 0, 20000000, 19200000, 1000000, 9601, 0, 0 };
                    for (int c = 0; c < 8; c++) { ws.Cells[1, c + 1].Value = "c" + c; ws.Cells[2, c + 1].Value = row[c]; }
                    pk.Save();
                }
                frmRequestList f = App.Open<frmRequestList>(main, "LoanConfirm");
                OpenFileDialog ofd = App.Field<OpenFileDialog>(f, "openFileDialog1");
                ofd.FileName = file;
                // A new CancelEventArgs is not cancelled, so the handler proceeds with the file.
                return Dialogs.Run(() => App.Call(f, "openFileDialog1_FileOk", ofd, new System.ComponentModel.CancelEventArgs()));
            };
            try
            {
                // 96999 has no Personnel row, so the import stops with one message naming him and
                // adds nothing.
                Assert.Contains("96999", import(96999).Single());
                Assert.Empty(App.Table("SELECT ID FROM Vams WHERE MemberID=9602 AND PaymentAmount=20000000").Rows);
                // A good file brings no message.
                Assert.Empty(import(96002));
                DataRow v = App.Table("SELECT LoanState, KarmozdAmount, GhestCount FROM Vams WHERE MemberID=9602 AND PaymentAmount=20000000").Rows[0];
                // Added as a request in state 1, with an 800,000 fee (4 percent of 20,000,000) and
                // 20 instalments.
                Assert.Equal("1 800000 20", v[0] + " " + v[1] + " " + v[2]);
            }
            finally
            {
                File.Delete(file);
                // Deleted by member and amount, a pair no other loan in this class uses.
                App.Sql("DELETE FROM Vams WHERE MemberID=9602 AND PaymentAmount=20000000");
            }
        }

        [Fact]
        public void PeopleOutsideTheRequestListGetTheirRequestThroughTheirOwnDialog()
        {
            // 96005 already has a request, so the list of people without one must leave him out.
            long id = Loan(96005, 9605, 0, 0, 5000000, 1, 0);
            frmRequestList f = App.Open<frmRequestList>(main, "LoanConfirm");
            List<string> listed = null;
            // Only frmAddToVamRequestList is worked; messages get Yes.
            Dialogs.Run(() => App.Call(f, "btnNotInRequestButHasNotVam_Click", f, EventArgs.Empty), d =>
            {
                if (d is frmAddToVamRequestList)
                {
                    DataGridView g = App.Field<DataGridView>(d, "dgv1");
                    // Each row as person code/heir row. 96005 is looked for with heir row 0, and
                    // heirs appear with their row number.
                    listed = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PersonnelCode"].Value + "/" + r.Cells["HeirRow"].Value).ToList();
                    // The current cell is put on heir row 2 of the dead person 96004, the heir
                    // Create inserts with id 9602.
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["PersonnelCode"].Value.ToString() == "96004" && r.Cells["HeirRow"].Value.ToString() == "2").Cells["FullName"];
                    Dialogs.Run(() => App.Call(d, "btnAddRequest_Click", d, EventArgs.Empty), q =>
                    {
                        if (!(q is frmLoanRequest)) return DialogResult.Yes;
                        frmLoanRequest lr = (frmLoanRequest)q;
                        // The request opens with that heir already chosen.
                        Assert.Equal(2, lr.cmbVoras.SelectedItem.ID);
                        App.Field<TextBox>(lr, "txtReqNum").Text = "R96004";
                        lr.txtRequestAmount.Text = "15000000";
                        Dialogs.Run(() => App.Call(lr, "btnOk_Click", lr, EventArgs.Empty));
                        return DialogResult.None;
                    });
                    // After the request is added the dialog's winState is NEXT_STATE. The request
                    // list is asserted disposed after the dialog closes.
                    Assert.Equal(common.vars.NEXT_STATE, App.Field<int>(d, "winState"));
                    App.Call(d, "btnClose_Click", d, EventArgs.Empty);
                    return DialogResult.None;
                }
                return DialogResult.Yes;
            });
            Assert.Contains("96004/2", listed);
            Assert.DoesNotContain("96005/0", listed);
            Assert.True(f.IsDisposed);
            // The new request is stored under heir id 9602, in state 1 with the amount typed.
            Assert.Single(App.Table("SELECT ID FROM Vams WHERE HeirId=9602 AND LoanState=1 AND PaymentAmount=15000000").Rows);
            // Both the existing request and the heir's new one are removed.
            App.Sql("DELETE FROM Vams WHERE ID=" + id + " OR HeirId=9602");
        }

        // ---------------------------------------------------------------- J13
        [Fact]
        public void ApprovedLoanIsPaidByChequeWithItsVoucherChequeAndForm3Row()
        {
            // An approved loan (state 2) of 60,000,000 with a 2,400,000 fee and guarantor 96003.
            long id = Loan(96002, 9602, 0, 0, 60000000, 2, 2400000, 96003);
            // The other active cheque books are recorded and deactivated, so cheque book 9601 on
            // Bank is the only one to issue from. Finally reactivates them.
            List<long> books = App.Table("SELECT chequeBookId FROM chequeBooks WHERE isActive=1 AND chequeBookId<>9601").Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])).ToList();
            App.Sql("UPDATE chequeBooks SET isActive=0 WHERE chequeBookId<>9601");
            try
            {
                frmPayLoans f = App.Open<frmPayLoans>(main, "LoanPayeing");
                ToPaymentList(f, id);
                // How answers the payment dialog with payment by cheque and, if the account picker
                // appears, picks Creditor there.
                Dialogs.Run(() => App.Call(f, "btnIssueCheque_Click", f, EventArgs.Empty), How("rdoPayWithCheque"));
                // The cheque form is still open after the handler returns, so it is found among
                // the open forms. Single fails if none or two are open.
                frmIssueMultiChequesForLoan chq = Application.OpenForms.OfType<frmIssueMultiChequesForLoan>().Single();
                DataGridView g = App.Field<DataGridView>(chq, "dgv1");
                // 60,000,000 less the 2,400,000 fee gives the 57,600,000 cheque.
                Assert.Equal("57,600,000", g.Rows[0].Cells["Amount"].Value);
                long serial = Convert.ToInt64(g.Rows[0].Cells["SerialNo"].Value);
                App.Field<System.FaDate>(chq, "faDate1").SetDate(13960615);
                Assert.Contains("سند حسابداري مربوطه با شماره", Dialogs.Run(() => App.Call(chq, "btnSave_Click", chq, EventArgs.Empty)).Last());
                DataRow v = App.Table("SELECT LoanState, PayDate, docId FROM Vams WHERE ID=" + id).Rows[0];
                // 8 is the paid state, and PayDate takes the date set on the cheque form.
                Assert.Equal("8 13960615", v[0] + " " + v[1]);
                DataRow c = App.Table("SELECT amount, bankAccountId, recieverName FROM cheques WHERE chequeBookId=9601 AND serialNo=" + serial).Rows[0];
                Assert.Equal(57600000m, Convert.ToDecimal(c[0]));
                Assert.Equal(Bank, Convert.ToInt64(c[1]));
                // The codes are level-1 codes. The loan account under 1096 is debited 60,000,000,
                // Bank under 1096 is credited 57,600,000, and revenue under 1099 is credited the
                // fee. Rows sorts them, which gives this order.
                Assert.Equal(new[] { "1096:0:57600000", "1096:60000000:0", "1099:0:2400000" }, Rows(v["docId"]));
                // The fee's credit lands on Revenue itself, the account Create picked in the
                // accounting settings.
                Assert.Equal(2400000L, Convert.ToInt64(App.Table("SELECT m.creditor FROM docMiddles m JOIN docRows r ON r.docRowId=m.docRowId WHERE r.docId=" + v["docId"] + " AND m.accountId=" + Revenue).Rows[0][0]));
                DataRow f3 = App.Table("SELECT Amount, AllAmount, RemainAmount FROM Form3 WHERE PersonCode=96002 AND KasrCode=9601").Rows[0];
                // The Form3 row holds the 2,500,000 instalment, which is 60,000,000 / 24 as Loan
                // stored it, with both total and remaining equal to the loan.
                Assert.Equal("2500000 60000000 60000000", f3[0] + " " + f3[1] + " " + f3[2]);
            }
            finally
            {
                foreach (long b in books) App.Sql("UPDATE chequeBooks SET isActive=1 WHERE chequeBookId=" + b);
            }
        }

        [Fact]
        public void HeirLoanIsPaidToACreditorsAccountWithItsPayrollRow()
        {
            // A loan of heir 9601 (row 1 of dead person 96004) with no member id: 15,000,000 with
            // a 600,000 fee.
            long id = Loan(96004, 0, 9601, 1, 15000000, 2, 600000, 96003);
            frmPayLoans f = App.Open<frmPayLoans>(main, "LoanPayeing");
            ToPaymentList(f, id);
            App.Field<CheckBox>(f, "PayWithSallary").Checked = true;
            // Paid to a creditors' account; How picks Creditor in the account picker.
            Dialogs.Run(() => App.Call(f, "btnIssueCheque_Click", f, EventArgs.Empty), How("rdoPayWithBestankaran"));
            DataRow v = App.Table("SELECT LoanState, docId FROM Vams WHERE ID=" + id).Rows[0];
            Assert.Equal(8, Convert.ToInt32(v[0]));
            // 15,000,000 less 600,000 is credited under level-1 1097, where Creditor lies.
            Assert.Contains("1097:0:14400000", Rows(v["docId"]));
            // The payroll row for heir row 1 carries the same 14,400,000.
            Assert.Equal("14400000", App.Table("SELECT Amount FROM Form4 WHERE PersonCode=96004 AND HeirRow=1").Rows[0][0].ToString());
        }

        [Fact]
        public void PaymentStopsOnALoanWithoutGuarantorAndOnADateOutsideTheFiscalYear()
        {
            // An approved loan with no guarantor row.
            long id = Loan(96006, 9606, 0, 0, 10000000, 2, 400000);
            frmPayLoans f = App.Open<frmPayLoans>(main, "LoanPayeing");
            DataGridView g1 = App.Field<DataGridView>(f, "dgv1");
            // Checked only, not moved out of turn as ToPaymentList does.
            foreach (DataGridViewRow r in g1.Rows) r.Cells["IsChecked"].Value = r.Cells["LoanID"].Value.ToString() == id.ToString();
            // head is the grid index of this loan's row.
            int head = g1.Rows.Cast<DataGridViewRow>().First(r => (bool)r.Cells["IsChecked"].Value).Index;
            // The in-turn add is tried only when the loan heads the queue. Its single message asks
            // for the row's error to be cleared first.
            if (head == 0)
                Assert.Contains("خطاي آنرا برطرف", Dialogs.Run(() => App.Call(f, "btnAdd_Click", f, EventArgs.Empty)).Single());
            // The row carries HasError1 = 1 whether or not the add was tried.
            Assert.Equal("1", g1.Rows[head].Cells["HasError1"].Value);
            // ToPaymentList adds it out of turn, so the loan reaches the payment list even with
            // the flag set.
            ToPaymentList(f, id);
            string shown = null;
            Dialogs.Run(() => App.Call(f, "btnIssueCheque_Click", f, EventArgs.Empty), d =>
            {
                if (!(d is LoanAndShare.frmSelectHowPayLoan)) return DialogResult.Yes;
                // A date past the fiscal year's end, so btnOK_Click must refuse it with a message
                // about the fiscal year's range.
                App.Field<System.FaDate>(d, "faDate1").SetDate(13970105);
                shown = Said(d, () => App.Call(d, "btnOK_Click", d, EventArgs.Empty));
                return DialogResult.Cancel;
            });
            Assert.Contains("محدوده سال مالي", shown);
            // Not paid: the state ends at 4, not 8.
            Assert.Equal(4, Convert.ToInt32(App.Table("SELECT LoanState FROM Vams WHERE ID=" + id).Rows[0][0]));
            App.Sql("DELETE FROM Vams WHERE ID=" + id);
        }

        [Fact]
        public void TwoLoansSwappedInTheQueueAndBackKeepTheirOrderNumbersAsTheGridShowsThem()
        {
            // Two approved loans whose OrderNumber equals their own id, as Loan sets it, so their
            // numbers are consecutive.
            long a = Loan(96007, 9607, 0, 0, 10000000, 2, 400000), b = Loan(96008, 9608, 0, 0, 10000000, 2, 400000);
            frmPayLoans f = App.Open<frmPayLoans>(main, "LoanPayeing");
            DataGridView g1 = App.Field<DataGridView>(f, "dgv1");
            Func<long, DataGridViewRow> row = id => g1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["LoanID"].Value.ToString() == id.ToString());
            // The table's OrderNumber and the grid's Order cell joined by a slash, so one string
            // shows whether they agree.
            Func<long, string> order = id => App.Table("SELECT OrderNumber FROM Vams WHERE ID=" + id).Rows[0][0] + "/" + row(id).Cells["Order"].Value;
            // a is moved down once, then b. With consecutive order numbers, the second move undoes
            // the first.
            foreach (long first in new[] { a, b })
            {
                g1.ClearSelection();
                row(first).Selected = true;
                App.Call(f, "btnDecreaseOrder_Click", f, EventArgs.Empty);
            }
            string orders = order(a) + " " + order(b);
            // Deleted before the assertion, so the rows go even when it fails.
            App.Sql("DELETE FROM Vams WHERE ID IN (" + a + ", " + b + ")");
            // Each loan is expected back at its own id, in both the table and the grid.
            Assert.Equal(a + "/" + a + " " + b + "/" + b, orders);
        }

        // ---------------------------------------------------------------- J14
        [Fact]
        public void PaidLoanListShowsTheYearsLoansAndWritesTheCommitmentForm()
        {
            // A paid loan (state 8) with its voucher: 40,000,000 with a 1,600,000 fee.
            long id = Loan(96007, 9607, 0, 0, 40000000, 8, 1600000, 96003);
            // A text template with placeholder words, written under the name the form is read
            // from.
            File.WriteAllText(Path.Combine(common.vars.InstallPath, "FormTaahod.doc"), "تعهد RequestNo PersonCode VamAmountNumber");
            frmLoanPayed f = App.Open<frmLoanPayed>(main, "PayedLoans");
            App.Field<System.FaDate>(f, "faDate1").SetDate(13960101);
            App.Field<System.FaDate>(f, "faDate2").SetDate(13961229);
            // The date range spans the whole test fiscal year before the grid is loaded.
            App.Call(f, "LoadData");
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            int row = Array.FindIndex(g.GetRows(), r => r.Cells["ID"].Value.ToString() == id.ToString());
            // VarizAmount is 40,000,000 less the 1,600,000 fee.
            Assert.Equal(38400000L, Convert.ToInt64(g.GetRows()[row].Cells["VarizAmount"].Value));
            g.MoveTo(row);
            // The person's folder is removed first, so the one file found after the click is the
            // one just written.
            string folder = Path.Combine(common.vars.InstallPath, Common.LoanManager.FormTaahodDirectoryName, "96007");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            // the form is written, then shown with Windows' explorer, which this machine lacks
            Dialogs.Run(() => Assert.Throws<System.ComponentModel.Win32Exception>(() => App.Call(f, "GEXPayedList_LinkClicked", g, new Janus.Windows.GridEX.ColumnActionEventArgs(g.RootTable.Columns["ViewTaahod"]))));
            // The loan amount is written with Persian digits and thousands separators.
            Assert.Contains("۴۰,۰۰۰,۰۰۰", File.ReadAllText(Directory.GetFiles(folder).Single()));
            // The instalment-book link shows a message; its first message is checked.
            Assert.Contains("بانک مرکزی", Dialogs.Run(() => App.Call(f, "GEXPayedList_LinkClicked", g, new Janus.Windows.GridEX.ColumnActionEventArgs(g.RootTable.Columns["bookGhest"])))[0]);
        }

        // ---------------------------------------------------------------- J16
        [Fact]
        public void InstalmentChangeIsSavedAndRebuildsTheForm3Row()
        {
            // A paid loan of 30,000,000 for member 9608, stored with an instalment of 30,000,000 /
            // 24 = 1,250,000.
            long id = Loan(96008, 9608, 0, 0, 30000000, 8, 1200000);
            frmChangeGhestAmount f = App.Open<frmChangeGhestAmount>(main, "EditLoanInallments");
            // Choosing the person fills the grid with his loans.
            App.Field<common.SearchBox>(f, "person").SelectedValue = 96008;
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            DataGridViewRow r = g.Rows.Cast<DataGridViewRow>().Single(x => x.Cells["VamId"].Value.ToString() == id.ToString());
            r.Cells["NewGhestAmount"].Value = "1500000";
            // The typed amount is shown formatted.
            Assert.Equal("1,500,000", r.Cells["NewGhestAmount"].Value);
            Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty));
            Assert.Equal(1500000L, Convert.ToInt64(App.Table("SELECT GhestAmount FROM Vams WHERE ID=" + id).Rows[0][0]));
            // The Form3 row is rebuilt with the new 1,500,000 instalment and the unchanged
            // 30,000,000 remaining.
            Assert.Equal("1500000 30000000", string.Join(" ", App.Table("SELECT Amount, RemainAmount FROM Form3 WHERE PersonCode=96008 AND KasrCode=9601").Rows[0].ItemArray));
        }

        [Fact]
        public void DebtTransferLowersTheSourceLoanAndGivesTheGuarantorALoanAndForm3Row()
        {
            // A paid loan of 50,000,000 with 96003 as guarantor.
            long id = Loan(96009, 9609, 0, 0, 50000000, 8, 2000000, 96003);
            frmTransferDebtorToOther f = App.Open<frmTransferDebtorToOther>(main, "TransferRemainDebtToOther");
            App.Field<System.FaDate>(f, "faDate1").SetDate(13960620);
            App.Field<common.SearchBox>(f, "person").SelectedValue = 96009;
            // Once the person is chosen, the debtor box holds the loan's guarantor.
            Assert.Equal(96003, App.Field<common.SearchBox>(f, "DebtorPerson").SelectedItem.ID);
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            // ?? lets rows with an empty VamId cell be compared; 20,000,000 of the debt is moved.
            g.Rows.Cast<DataGridViewRow>().Single(x => (x.Cells["VamId"].Value ?? "").ToString() == id.ToString()).Cells["payAmount"].Value = "20000000";
            // The first deduction code in the list, with a 1,000,000 instalment.
            App.Field<ComboBox>(f, "cmbKasrCode").SelectedIndex = 0;
            App.Field<common.NumberBox>(f, "numGhestAmount").Value = 1000000;
            App.Field<CheckBox>(f, "checkBox1").Checked = true;
            Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty));
            // 50,000,000 less 20,000,000 leaves 30,000,000 on the source loan.
            Assert.Equal(30000000L, Convert.ToInt64(App.Table("SELECT RemainAmount FROM Vams WHERE ID=" + id).Rows[0][0]));
            // The guarantor's new loan points back to the source through ParentVamId and stands
            // paid (state 8) at 20,000,000.
            DataRow n = App.Table("SELECT LoanState, RemainAmount FROM Vams WHERE ParentVamId=" + id).Rows[0];
            Assert.Equal("8 20000000", n[0] + " " + n[1]);
            // Each side gets a Form3 row for what it now owes.
            Assert.Equal("20000000", App.Table("SELECT RemainAmount FROM Form3 WHERE PersonCode=96003 AND KasrCode=9601").Rows[0][0].ToString());
            Assert.Equal("30000000", App.Table("SELECT RemainAmount FROM Form3 WHERE PersonCode=96009 AND KasrCode=9601").Rows[0][0].ToString());
            // the guarantor list shows what now falls to the guarantor
            frmViewZamenState z = App.Open<frmViewZamenState>(main, "VamZamenState");
            Assert.Contains(App.Field<Janus.Windows.GridEX.GridEX>(z, "dgv1").GetRows(), r => r.Cells["PersonCode"].Value.ToString() == "96009" && r.Cells["ZamenPersonCode"].Value.ToString() == "96003");
        }

        [Fact]
        public void DebtTransferToAMiscPersonGuarantorEndsWithoutAForm3RowOfHis()
        {
            // 96013 a member, 96014 a misc person with a deposit account: the guarantor who takes the debt
            foreach (long c in new long[] { 96013, 96014 })
            {
                // Person rows shaped like Create's. Only 96014 gets IsManuallyCreated 1, the flag
                // Create also gives the misc person 96010.
                App.Sql("INSERT INTO Personnel (PersonnelCode, NationalCode, FirstName, LastName, FatherName, BirthCertificate, EmployeeTypeID, OrganizationalUnitCode, OrganizationalUnitDesc, BankCode, AcountNum, AreaCodeID, NetPayments, NetHokm, SumTotal, BirthDate, PayStatuse, SalaryDate, Sex, IsDead, IsManuallyCreated, AreaCodeID_Old, PhoneNum, Email, Address, BirthPlace) VALUES ("
                    + c + ", '00" + c + "', N'نام" + c + "', N'فاميل" + c + "', N'پدر', '" + c + "', '1', '1', N'اداره', '1', '0100" + c + "', 1096, 80000000, 90000000, 100000000, 13600101, 1, 13960601, 1, 0, " + (c == 96014 ? 1 : 0) + ", 1, '0912" + c + "', '', N'', N'')");
                // The member id is the code less 86400: 96013 becomes 9613 and 96014 becomes 9614.
                App.Sql("INSERT INTO Member (ID, PersonelCode, MembershipStartDate, DeductionsCodeID, ShredShareAmount, ShredShareDate, SuspendState, MemberNum) VALUES (" + (c - 86400) + ", " + c + ", 13900101, 9602, 500000, 13900101, 1, N'" + (c - 86400) + "')");
            }
            common.DBAccess db = common.commonFunction.getDB();
            long accCode = 0;
            // A deposit account for 96014 on code 9602 in region 1096; the DBAccess is cleared
            // afterwards, as in Create.
            Common.LoanManager.CreateMemberAccount(96014, 9614, 0, 0, 9602, "سپرده 96014", 1096, "CapitalAccount", db, ref accCode, false);
            db.Clear();
            // A paid loan of 50,000,000 for 96013, with 96014 as guarantor.
            long id = Loan(96013, 9613, 0, 0, 50000000, 8, 2000000, 96014);
            frmTransferDebtorToOther f = App.Open<frmTransferDebtorToOther>(main, "TransferRemainDebtToOther");
            App.Field<System.FaDate>(f, "faDate1").SetDate(13960620);
            App.Field<common.SearchBox>(f, "person").SelectedValue = 96013;
            Assert.Equal(96014, App.Field<common.SearchBox>(f, "DebtorPerson").SelectedItem.ID);
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            g.Rows.Cast<DataGridViewRow>().Single(x => (x.Cells["VamId"].Value ?? "").ToString() == id.ToString()).Cells["payAmount"].Value = "20000000";
            App.Field<ComboBox>(f, "cmbKasrCode").SelectedIndex = 0;
            App.Field<common.NumberBox>(f, "numGhestAmount").Value = 1000000;
            App.Field<CheckBox>(f, "checkBox1").Checked = true;
            // Here the success message is asserted as the last one shown.
            Assert.Contains("عمليات با موفقيت انجام شد", Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty)).Last());
            Assert.Equal(30000000L, Convert.ToInt64(App.Table("SELECT RemainAmount FROM Vams WHERE ID=" + id).Rows[0][0]));
            DataRow n = App.Table("SELECT LoanState, RemainAmount, MemberID FROM Vams WHERE ParentVamId=" + id).Rows[0];
            // The new loan belongs to member 9614, the misc guarantor, at 20,000,000 and paid.
            Assert.Equal("8 20000000 9614", n[0] + " " + n[1] + " " + n[2]);
            Assert.Equal("30000000", App.Table("SELECT RemainAmount FROM Form3 WHERE PersonCode=96013 AND KasrCode=9601").Rows[0][0].ToString());
            // a misc person is on no payroll, so no Form 3 row is written for him
            Assert.Equal(0, App.Table("SELECT * FROM Form3 WHERE PersonCode=96014").Rows.Count);
        }

        [Fact]
        public void LoanOfAMiscPersonIsBookedWithItsVoucher()
        {
            frmSetUnMemberLoanAmount f = App.Open<frmSetUnMemberLoanAmount>(main, "SetUnMemberLoanAmount");
            App.Field<System.FaDate>(f, "faDate1").SetDate(13960625);
            // 96010 has a Personnel row with IsManuallyCreated 1 and no Member row.
            App.Field<common.SearchBox>(f, "person").SelectedValue = 96010;
            App.Field<common.NumberBox>(f, "numVam").Value = 12000000;
            // A loan of 12,000,000 with 9,000,000 still owed, at 500,000 an instalment.
            App.Field<common.NumberBox>(f, "numRemain").Value = 9000000;
            App.Field<common.NumberBox>(f, "numGhest").Value = 500000;
            App.Field<ComboBox>(f, "cmbKasrCode").SelectedIndex = 0;
            Assert.Contains("سند شماره", Dialogs.Run(() => App.Call(f, "Repeal_Click", f, EventArgs.Empty)).Last());
            DataRow v = App.Table("SELECT LoanState, RemainAmount, GhestCount, docId FROM Vams WHERE MemberID=9610").Rows[0];
            // 9,000,000 / 500,000 gives 18 instalments; state 8, paid.
            Assert.Equal("8 9000000 18", v[0] + " " + v[1] + " " + v[2]);
            // The voucher carries only the remaining 9,000,000, debited under 1096 and credited
            // under 1097.
            Assert.Equal(new[] { "1096:9000000:0", "1097:0:9000000" }, Rows(v["docId"]));
        }

        [Fact]
        public void LoanOfAMiscPersonAnsweredNoCreatesNoAccount()
        {
            // a loan deduction code of its own, on which the misc person has no account yet
            App.Sql("INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment, PareSahamMinValue, MaxParesahmOnweb, MaxAllPayVamOnweb, FromDateMaxAllPayVamOnweb, ToDateMaxAllPayVamOnweb, FromTimeMaxAllPayVamOnweb, ToTimeMaxAllPayVamOnweb, WaitingForRequestVam, CanSendThisKasrCode) VALUES (9605, 9605, 109620, 1, 1096, N'کد 9605', 0, 0, 0, 0, 0, 0, 0, 0, 1)");
            try
            {
                frmSetUnMemberLoanAmount f = App.Open<frmSetUnMemberLoanAmount>(main, "SetUnMemberLoanAmount");
                App.Field<System.FaDate>(f, "faDate1").SetDate(13960625);
                App.Field<common.SearchBox>(f, "person").SelectedValue = 96010;
                App.Field<common.NumberBox>(f, "numVam").Value = 6000000;
                App.Field<common.NumberBox>(f, "numRemain").Value = 3000000;
                App.Field<common.NumberBox>(f, "numGhest").Value = 500000;
                ComboBox k = App.Field<ComboBox>(f, "cmbKasrCode");
                // The code is found in the combo by the text of its item.
                k.SelectedIndex = k.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "9605");
                // Every dialog is answered No, including any question about creating an account.
                Dialogs.Run(() => App.Call(f, "Repeal_Click", f, EventArgs.Empty), d => DialogResult.No);
                // Afterwards there is no member-account link, no account and no loan on 9605.
                Assert.Empty(App.Table("SELECT AccountID FROM MemberAcountIDs WHERE MemberId=9610 AND KossoratCodeID=9605").Rows);
                Assert.Empty(App.Table("SELECT accountId FROM accounts WHERE accountCode=9601096051096").Rows);
                Assert.Empty(App.Table("SELECT ID FROM Vams WHERE MemberID=9610 AND GhestCode=9605").Rows);
            }
            finally
            {
                // Removed in finally in case any was written, with the code itself deleted last.
                App.Sql("DELETE FROM MemberAcountIDs WHERE KossoratCodeID=9605");
                App.Sql("DELETE FROM accounts WHERE accountCode=9601096051096");
                App.Sql("DELETE FROM KossooratCodes WHERE ID=9605");
            }
        }

        // ---------------------------------------------------------------- J17
        [Fact]
        public void StatementDifferenceIsListedAndMendedInItsEditDialog()
        {
            long id = Loan(96011, 9611, 0, 0, 30000000, 8, 1200000);
            // The remain is lowered to 25,000,000 while the voucher still shows 30,000,000, so
            // loan and statement differ.
            App.Sql("UPDATE Vams SET RemainAmount=25000000 WHERE ID=" + id);
            frmVamBillConflicts f = App.Open<frmVamBillConflicts>(main, "VamBillConflicts");
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            int row = Array.FindIndex(g.GetRows(), r => r.Cells["PersonnelCode"].Value.ToString() == "96011");
            // The bill amount column shows the ledger's 30,000,000.
            Assert.Equal("30,000,000", g.GetRows()[row].Cells["BillAmount"].Value);
            g.MoveTo(row);
            Dialogs.Run(() => App.Call(f, "GEXPayedList_LinkClicked", g, new Janus.Windows.GridEX.ColumnActionEventArgs(g.RootTable.Columns["btnEdit"])), d =>
            {
                if (!(d is frmVamBillConflictsEdit)) return DialogResult.Yes;
                DataGridView eg = App.Field<DataGridView>(d, "dgv1");
                Assert.Equal("30,000,000", App.Field<Label>(d, "lblBillAmount").Text);
                // 31,000,000 exceeds the bill amount and must be refused, with the dialog kept
                // open.
                eg.Rows[0].Cells["RemainAmount"].Value = "31,000,000";
                Assert.Contains("بيشتر باشد", Said(d, () => App.Call(d, "btnSave_Click", d, EventArgs.Empty)));
                eg.Rows[0].Cells["RemainAmount"].Value = "30,000,000";
                // 30,000,000 matches the bill and is saved.
                App.Call(d, "btnSave_Click", d, EventArgs.Empty);
                return DialogResult.None;
            });
            Assert.Equal("8 30000000", string.Join(" ", App.Table("SELECT LoanState, RemainAmount FROM Vams WHERE ID=" + id).Rows[0].ItemArray));
            // The grid no longer lists the person once the difference is gone.
            Assert.DoesNotContain(g.GetRows(), r => r.Cells["PersonnelCode"].Value.ToString() == "96011");
        }

        [Fact]
        public void RemainsAreRebuiltFromTheLedger()
        {
            long id = Loan(96012, 9612, 0, 0, 20000000, 8, 800000);
            // The remain is set to 5,000,000 against a voucher of 20,000,000.
            App.Sql("UPDATE Vams SET RemainAmount=5000000 WHERE ID=" + id);
            frmRestoreVamsRemain f = App.Open<frmRestoreVamsRemain>(main, "RestoreLoanRemain");
            // The label must not read 0 when the form opens.
            Assert.NotEqual("0", App.Field<Label>(f, "lblAll").Text);
            Dialogs.Run(() => App.Call(f, "button1_Click", f, EventArgs.Empty));
            // Rebuilt to the voucher's 20,000,000.
            Assert.Equal(20000000L, Convert.ToInt64(App.Table("SELECT RemainAmount FROM Vams WHERE ID=" + id).Rows[0][0]));
        }

        [Fact]
        public void RemainOfADeductionCodeMovesToAnotherCodeWithVoucherAndForm3()
        {
            // Code 9701 places the loan and its account in region 1097 (9701 / 100 = 97); no
            // guarantor.
            long id = Loan(97001, 9701, 0, 0, 12000000, 8, 480000, 0, 9701);
            LoanAndShare.frmMoveReminTransaction f = App.Open<LoanAndShare.frmMoveReminTransaction>(main, "MoveReminTransaction");
            App.Field<System.FaDate>(f, "IssueDate").SetDate(13960701);
            Combo.Combo src = App.Field<Combo.Combo>(f, "cmbSourceRegion"), dst = App.Field<Combo.Combo>(f, "cmbDestinationRegion");
            // Source and destination are both region 1097, which owns both codes 9701 and 9702.
            src.SelectedIndex = src.Values.IndexOf(1097);
            dst.SelectedIndex = dst.Values.IndexOf(1097);
            ComboBox s = App.Field<ComboBox>(f, "cmbSourceKasrCode"), d = App.Field<ComboBox>(f, "cmbDestinationKasrCode");
            // Items are matched by the start of their text.
            s.SelectedIndex = s.Items.Cast<object>().ToList().FindIndex(x => x.ToString().StartsWith("9701"));
            d.SelectedIndex = d.Items.Cast<object>().ToList().FindIndex(x => x.ToString().StartsWith("9702"));
            App.Field<CheckBox>(f, "chkForm3").Checked = true;
            Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty));
            Assert.Equal(9702, Convert.ToInt32(App.Table("SELECT GhestCode FROM Vams WHERE ID=" + id).Rows[0][0]));
            // The new code's Form3 row takes the whole 12,000,000.
            Assert.Equal("12000000", App.Table("SELECT RemainAmount FROM Form3 WHERE PersonCode=97001 AND KasrCode=9702").Rows[0][0].ToString());
            // The old code's Form3 row is given action type 3.
            Assert.Equal("3", App.Table("SELECT ActionTypeId FROM Form3 WHERE PersonCode=97001 AND KasrCode=9701").Rows[0][0].ToString());
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>The last message shown while a dialog is open, the dialog itself left alone.</summary>
        static string Said(Form dialog, Action action)
        {
            // The dialog itself is answered None, any other form or message Yes. Last is the final
            // message shown, and it throws if none was shown.
            return Dialogs.Run(action, q => q == dialog ? DialogResult.None : DialogResult.Yes).Last();
        }

        /// <summary>Fills frmLoanRequest as the user does; the guarantor comes through frmSelectItemFromDB.</summary>
        static DialogResult FillRequest(frmLoanRequest lr, long person, string amount, long zamen)
        {
            // The person is set first, as the user picks him; txtReqNum gets R plus the code, the
            // same pattern Loan writes into ReqNum.
            lr.person.SelectedValue = person;
            App.Field<TextBox>(lr, "txtReqNum").Text = "R" + person;
            lr.txtRequestAmount.Text = amount;
            Dialogs.Run(() => App.Call(lr, "btnAddZamen_Click", lr, EventArgs.Empty), d =>
            {
                // In the selection dialog the guarantor code is typed into textBox2 and
                // button1_Click is run.
                if (!(d is basicTable.frmSelectItemFromDB)) return DialogResult.Yes;
                App.Field<TextBox>(d, "textBox2").Text = zamen.ToString();
                App.Call(d, "button1_Click", d, EventArgs.Empty);
                return DialogResult.None;
            });
            // The request is confirmed only after the guarantor is added.
            Dialogs.Run(() => App.Call(lr, "btnOk_Click", lr, EventArgs.Empty));
            // Returned to the outer Dialogs.Run as the answer for frmLoanRequest.
            return DialogResult.None;
        }

        /// <summary>Moves one approved loan into frmPayLoans' payment list (out of turn when it is not first).</summary>
        static void ToPaymentList(frmPayLoans f, long id)
        {
            // chkZamen is checked, then only the given loan's row is checked.
            App.Field<CheckBox>(f, "chkZamen").Checked = true;
            foreach (DataGridViewRow r in App.Field<DataGridView>(f, "dgv1").Rows)
                r.Cells["IsChecked"].Value = r.Cells["LoanID"].Value.ToString() == id.ToString();
            // The out-of-turn add moves the loan even when it is not first in the queue.
            Dialogs.Run(() => App.Call(f, "btnAddOutOfOrder_Click", f, EventArgs.Empty));
            // The loan must then be in dgv2, the payment list.
            Assert.Contains(App.Field<DataGridView>(f, "dgv2").Rows.Cast<DataGridViewRow>(), r => r.Cells["LoanID2"].Value.ToString() == id.ToString());
        }

        /// <summary>The answer for frmSelectHowPayLoan: the way of payment and a date of the year; the creditor is 109711.</summary>
        static Func<Form, DialogResult> How(string way)
        {
            return d =>
            {
                // Chooses the way of payment and a date inside the fiscal year, then confirms.
                if (d is LoanAndShare.frmSelectHowPayLoan)
                {
                    App.Field<RadioButton>(d, way).Checked = true;
                    App.Field<System.FaDate>(d, "faDate1").SetDate(13960615);
                    App.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return DialogResult.None;
                }
                if (d is AccountingEngin.frmSelectAccount)
                {
                    TreeView tv = App.Field<TreeView>(d, "tvAccounts");
                    // Creditor is looked for among the children of the first root node; Single
                    // fails if it is missing there or repeated.
                    tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => ((AccountingEngin.AccountClass)n.Tag).accountId == Creditor);
                    App.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return DialogResult.None;
                }
                // Any other dialog or message gets Yes.
                return DialogResult.Yes;
            };
        }

        /// <summary>"account code of the level-1 row:debtor:creditor" of a voucher's rows.</summary>
        static string[] Rows(object docId)
        {
            // Debtor and creditor go through Convert.ToInt64, so amounts print without decimals.
            // Sorting makes the array independent of row order, as with 1096:0:57600000 sorting
            // before 1096:60000000:0.
            return App.Table("SELECT accountCode, debtor, creditor FROM docRows WHERE docId=" + docId).Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + Convert.ToInt64(r[1]) + ":" + Convert.ToInt64(r[2])).OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// A loan row of a member (or heir) in the given state; a paid loan (8) also gets its payment voucher, so the
        /// person's statement agrees with the loan.
        /// </summary>
        static long Loan(long person, long memberId, long heirId, int heirRow, long amount, int state, long fee, long zamen = 0, int code = 9601)
        {
            // The next id is the current maximum plus one, or 1 on an empty table. It is also used
            // as OrderNumber, so later loans queue behind earlier ones.
            long id = Convert.ToInt64(App.Table("SELECT ISNULL(MAX(ID), 0) + 1 FROM Vams").Rows[0][0]);
            long docId = 0;
            // Only paid loans get an account and a voucher; other states are bare rows with docId
            // 0.
            if (state == 8)
            {
                common.DBAccess db = common.commonFunction.getDB();
                long accCode = 0;
                // The region comes from the code: 9601 / 100 = 96 gives 1096, and 9701 gives 1097.
                long acc = Common.LoanManager.CreateMemberAccount(person, memberId, heirId, heirRow, code, "وام " + person, code / 100 == 96 ? 1096 : 1097, "LoanAccount", db, ref accCode, false);
                db.Clear();
                // The voucher balances: the loan account is debited the amount, Bank credited the
                // amount less the fee, Revenue credited the fee. For 40,000,000 with a 1,600,000
                // fee, 38,400,000 goes to Bank.
                docId = App.Voucher("آزمون وام", "Manual", true, 13960610, new long[] { acc, amount, 0 }, new long[] { Bank, 0, amount - fee }, new long[] { Revenue, 0, fee });
            }
            // RequestAmount, PaymentAmount and RemainAmount all equal amount. The instalment
            // amount / 24 is integer division, so 30,000,000 gives 1,250,000 and 20,000,000 gives
            // 833,333. VamNumber is a fixed base plus id.
            App.Sql("INSERT INTO Vams (ID, MemberID, HeirId, ReqNum, RequestDate, RequestAmount, LoanState, OrderNumber, PaymentAmount, RemainAmount, GhestCode, GhestAmount, GhestCount, LastGhestYear, LastGhestMonth, LastGhestAmount, FinishDate, PayDate, KarmozdAmount, KarmozdSalhayeAti, KarmozdWayBankMarkazi, KarmozdFee, docId, VamNumber) VALUES ("
                + id + ", " + (memberId > 0 ? memberId.ToString() : "NULL") + ", " + (heirId > 0 ? heirId.ToString() : "NULL") + ", N'R" + person + "', 13960601, " + amount + ", " + state + ", " + id + ", " + amount + ", " + amount + ", "
                + code + ", " + amount / 24 + ", 24, 0, 0, 0, 0, 13960610, " + fee + ", 0, 0, 40, " + docId + ", " + (13960000 + id) + ")");
            // A guarantor row is added only when a guarantor code is given.
            if (zamen > 0) App.Sql("INSERT INTO VamZamen (VamId, ZamenPersonCode) VALUES (" + id + ", " + zamen + ")");
            return id;
        }

        void Create()
        {
            // Guarded by the static flag: every instance after the first in the process returns
            // here.
            if (created) return;
            created = true;
            // Column lists shared by the insert statements built below.
            string acc = "INSERT INTO accounts (accountId, orgId, parentId, accountCode, accountLevel, title, isInbalance, isActive, haschild, isBankAccount, accountBase, accountType, isCost, isRevenue, isPermanent, isSystemic, bankAccountNo, bankAccountName, bankAccountBranch, accgroup, tabagheh, DaftarKolNum) VALUES ";
            string kc = "INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment, PareSahamMinValue, MaxParesahmOnweb, MaxAllPayVamOnweb, FromDateMaxAllPayVamOnweb, ToDateMaxAllPayVamOnweb, FromTimeMaxAllPayVamOnweb, ToTimeMaxAllPayVamOnweb, WaitingForRequestVam, CanSendThisKasrCode) VALUES ";
            string per = "INSERT INTO Personnel (PersonnelCode, NationalCode, FirstName, LastName, FatherName, BirthCertificate, EmployeeTypeID, OrganizationalUnitCode, OrganizationalUnitDesc, BankCode, AcountNum, AreaCodeID, NetPayments, NetHokm, SumTotal, BirthDate, PayStatuse, SalaryDate, Sex, IsDead, IsManuallyCreated, AreaCodeID_Old, PhoneNum, Email, Address, BirthPlace) VALUES ";
            // The fiscal year, its organisation link, the two regions and cheque book 9601 on
            // Bank.
            List<string> sql = new List<string>
            {
                "INSERT INTO fiscalYears (fiscalYearId, title, startDate, endDate) VALUES (1596, N'سال مالي 1396', 13960101, 13961229)",
                "INSERT INTO orgFiscalYears (orgId, fiscalYearId, isClosed, is_updating_done, debtorSum, creditorSum, debtorRemain, creditorRemain) VALUES (1, 1596, 0, 0, 0, 0, 0, 0)",
                "INSERT INTO ActiveRegions (ID, Code, Title, ParentRegion, IsBase, IsActive, IsRetired, DebtorAcountID, CreditorAccountID, CurentYear, CurentMonth, ActivityStep, BankType, BankBranchCode, BankOrganizationCode) VALUES (1096, '1096', N'منطقه وام ۹۶', 0, 0, 1, 0, 0, 0, 1396, 6, 0, 1, 0, 0)",
                "INSERT INTO ActiveRegions (ID, Code, Title, ParentRegion, IsBase, IsActive, IsRetired, DebtorAcountID, CreditorAccountID, CurentYear, CurentMonth, ActivityStep, BankType, BankBranchCode, BankOrganizationCode) VALUES (1097, '1097', N'منطقه وام ۹۷', 0, 0, 1, 0, 0, 0, 1396, 6, 0, 1, 0, 0)",
                "INSERT INTO chequeBooks (chequeBookId, orgId, bankAccountId, title, startSerialNo, endSerialNo, isActive) VALUES (9601, 1, 109610, N'دسته چک ۹۶', 960001, 960050, 1)",
            };
            // chart: [id, parent, level, code, title, haschild, isBank]
            object[][] chart =
            {
                new object[] { 109600, 0, 1, 1096, "دارايي ها ۹۶", 1, 0 }, new object[] { 109610, 109600, 2, 109610, "بانک ۹۶", 0, 1 },
                new object[] { 109620, 109600, 2, 109620, "وام اعضاء ۹۶", 1, 0 }, new object[] { 109630, 109600, 2, 109630, "کارمزد اعضاء ۹۶", 1, 0 },
                new object[] { 109700, 0, 1, 1097, "بدهي ها ۹۶", 1, 0 }, new object[] { 109710, 109700, 2, 109710, "بستانکاران ۹۶", 1, 0 },
                new object[] { 109711, 109710, 3, 10971101, "بستانکار ۹۶", 0, 0 }, new object[] { 109720, 109700, 2, 109720, "بدهي نامشخص ۹۶", 0, 0 },
                new object[] { 109800, 0, 1, 1098, "سرمايه ۹۶", 1, 0 }, new object[] { 109810, 109800, 2, 109810, "سپرده اعضاء ۹۶", 1, 0 },
                new object[] { 109820, 109800, 2, 109820, "سرمايه اوليه ۹۶", 0, 0 }, new object[] { 109900, 0, 1, 1099, "درآمدها ۹۶", 1, 0 },
                new object[] { 109910, 109900, 2, 109910, "درآمد کارمزد ۹۶", 0, 0 }, new object[] { 109950, 0, 1, 1095, "هزينه ها ۹۶", 1, 0 },
                new object[] { 109951, 109950, 2, 109951, "هزينه وام بلاعوض ۹۶", 0, 0 },
            };
            // Each chart row is mapped to the accounts columns, code before level. Only bank rows,
            // with isBank 1, get a bank account number; Equals compares the boxed int to 1 by
            // value.
            foreach (object[] a in chart)
                sql.Add(acc + "(" + a[0] + ", 1, " + a[1] + ", " + a[3] + ", " + a[2] + ", N'" + a[4] + "', 1, 1, " + a[5] + ", " + a[6] + ", 0, 1, 0, 0, 1, 0, '" + (Equals(a[6], 1) ? "0109601" : "") + "', N'', N'', 0, 0, 0)");
            // Deduction codes as [id, account, IsGhest, region]. 9601, 9701 and 9702 sit on
            // 109620, 9602 and 9703 on 109810, and 9603 and 9604 on 109630.
            foreach (int[] k in new[] { new[] { 9601, 109620, 1, 1096 }, new[] { 9602, 109810, 0, 1096 }, new[] { 9603, 109630, 2, 1096 }, new[] { 9604, 109630, 2, 1096 }, new[] { 9701, 109620, 1, 1097 }, new[] { 9702, 109620, 1, 1097 }, new[] { 9703, 109810, 0, 1097 } })
                sql.Add(kc + "(" + k[0] + ", " + k[0] + ", " + k[1] + ", " + k[2] + ", " + k[3] + ", N'کد " + k[0] + "', 0, 0, 0, 0, 0, 0, 0, 0, 1)");
            // persons 96001-96012 (96004 is dead; heirs 9601 and 9602 are his; 96010 is a misc person) and 97001 of region 1097
            long[] codes = { 96001, 96002, 96003, 96004, 96005, 96006, 96007, 96008, 96009, 96010, 96011, 96012, 97001 };
            foreach (long c in codes)
            {
                // Likewise 96012 gives 96 × 100 + 12 = 9612, and 97001 gives 9701.
                long m = c / 1000 * 100 + c % 100;   // 96001 -> 9601
                // The region follows the code's thousands: 96 gives 1096, anything else 1097.
                // 96004 is marked dead and 96010 manually created.
                sql.Add(per + "(" + c + ", '00" + c + "', N'نام" + c + "', N'فاميل" + c + "', N'پدر', '" + c + "', '1', '1', N'اداره', '1', '0100" + c + "', " + (c / 1000 == 96 ? 1096 : 1097)
                    + ", 80000000, 90000000, 100000000, 13600101, 1, 13960601, 1, " + (c == 96004 ? 1 : 0) + ", " + (c == 96010 ? 1 : 0) + ", 1, '0912" + c + "', '', N'', N'')");
                // 96004 gets no Member row; his two heirs are inserted below instead.
                if (c != 96004)
                    sql.Add("INSERT INTO Member (ID, PersonelCode, MembershipStartDate, DeductionsCodeID, ShredShareAmount, ShredShareDate, SuspendState, MemberNum) VALUES (" + m + ", " + c + ", 13900101, 9602, 500000, 13900101, 1, N'" + m + "')");
            }
            sql.Add("INSERT INTO Heir (ID, ParentPersonnelCode, HeirRow, FirstName, LastName, Relation, NetPay, AccountNum, MembershipStartDate, DeductionsCodeID, ShredShareAmount, SuspendState) VALUES (9601, 96004, 1, N'زهرا', N'فاميل96004', N'همسر', 30000000, N'0200096004', 13910101, 9602, 300000, 1)");
            sql.Add("INSERT INTO Heir (ID, ParentPersonnelCode, HeirRow, FirstName, LastName, Relation, NetPay, AccountNum, MembershipStartDate, DeductionsCodeID, ShredShareAmount, SuspendState) VALUES (9602, 96004, 2, N'سارا', N'فاميل96004', N'فرزند', 30000000, N'0300096004', 13910101, 9602, 300000, 1)");
            // Run one by one. Regions and fiscal years are then reloaded so the app knows the new
            // rows.
            foreach (string s in sql) App.Sql(s);
            Regions.LoadAllRegions();
            AccountingEngin.FiscalYears.loadFiscalYears();
            // deposits of 20,000,000 each, so the loans pass the capital test
            common.DBAccess db = common.commonFunction.getDB();
            List<long[]> rows = new List<long[]>();
            // 96004 and the misc person 96010 get no deposit here, which leaves 11 persons.
            foreach (long c in codes.Where(x => x != 96004 && x != 96010))
            {
                long accCode = 0, m = c / 1000 * 100 + c % 100;
                // The deposit goes on code 9602 in region 1096 or 9703 in 1097. Each row credits
                // its deposit account 20,000,000.
                rows.Add(new long[] { Common.LoanManager.CreateMemberAccount(c, m, 0, 0, c / 1000 == 96 ? 9602 : 9703, "سپرده " + c, c / 1000 == 96 ? 1096 : 1097, "CapitalAccount", db, ref accCode, false), 0, 20000000 });
            }
            for (int h = 1; h <= 2; h++)
            {
                long heirCode = 0;
                // Heir ids 9601 and 9602 on heir rows 1 and 2.
                rows.Add(new long[] { Common.LoanManager.CreateMemberAccount(96004, 0, 9600 + h, h, 9602, "سپرده وارث", 1096, "CapitalAccount", db, ref heirCode, false), 0, 20000000 });
            }
            db.Clear();
            // The Bank debit balances the voucher: 13 deposits of 20,000,000 (11 members and 2
            // heirs) plus the 1,000,000,000 capital make 1,260,000,000.
            rows.Add(new long[] { Bank, 1000000000 + 20000000L * rows.Count, 0 });
            // The initial capital account 109820 is credited 1,000,000,000.
            rows.Add(new long[] { 109820, 0, 1000000000 });
            // Voucher rows are given as [account, debtor, creditor].
            App.Voucher("آزمون وام", "Manual", true, 13960105, rows.ToArray());
            // the fee revenue account, chosen in the accounting settings as the user does
            Dialogs.Run(() => App.Call(main, "OpenMenu", "AccountingSetting"), d =>
            {
                if (!(d is AccountingEngin.frmAccountingSetting)) return DialogResult.Yes;
                // The fee revenue key is set to Revenue in the dialog, in the same id-dash-title
                // form a user would pick.
                App.Field<DataGridView>(d, "dgv1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colKey"].Value == "LoanIntrestRevenueAccountId").Cells["colValue"].Value = "109910 - درآمد کارمزد ۹۶";
                Said(d, () => App.Call(d, "btnSave_Click", d, EventArgs.Empty));
                return DialogResult.Cancel;
            });
        }
    }
}
