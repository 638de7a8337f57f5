/*
 * Drives the fund's accounting forms through reflection (App.Call, App.Field) and Dialogs.Run,
 * which answers each modal dialog a call raises and hands back the collected texts, to check
 * cheque books, issuing and printing cheques, opening vouchers and the year-end close. Each test
 * first obtains a fiscal year (CurrentYear or NewYear), then opens a Session, which builds
 * frmMain, adds the test chart once and makes that year current. Vouchers are posted through Post
 * and read back as accountId:debtor:creditor strings through Formals, and each record a test
 * creates goes into the session's lists. Disposing the session deletes those records and every
 * voucher of the test's own years, then writes the saved settings back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AccountingEngin;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// Cheque books and cheques (J31), opening and closing fiscal years (J32), on a chart of accounts of their own
    /// (ids 88xxxx, and 805/806 that the year-end close posts to). The cheque tests work in the fiscal year of
    /// today's date, the year-end tests in a year of their own; each test removes what it posted.
    /// </summary>
    public class ChequeAndFiscalYearTests
    {
        /// <summary>
        /// Ids of the chart Chart inserts; Bank is the one given bank number 8800-1101, which
        /// FillBook searches for in the bank combo, and FeeRevenue is written into the Setting row
        /// by the new-year voucher test.
        /// </summary>
        const long Bank = 881101, Capital = 883101, Retained = 883102, Cost = 884101, Revenue = 885101, FeeRevenue = 880052;

        [Fact]
        public void ChequeBookIsAddedFromTheMenuAndItsChequeIsListedAmongIssuedCheques()
        {
            // CurrentYear runs before the session is built, so a year holding today exists (made
            // if absent) and is in the reloaded year list before frmMain starts.
            using (Session s = new Session(CurrentYear()))
            {
                frmChequeBooks books = App.Open<frmChequeBooks>(s.Main, "AcountingChequeStok");
                // The add button raises the book dialog; FillBook fills it and presses its OK, and
                // the next line finds the new book's id by its title so that Dispose removes the
                // book and its cheques.
                Dialogs.Run(() => App.Call(books, "button3_Click", books, EventArgs.Empty), f => FillBook(f, "دسته چک آزمون", 500001, 500010));
                s.Books.Add(Convert.ToInt64(App.Table("SELECT chequeBookId FROM chequeBooks WHERE title=N'دسته چک آزمون'").Rows[0][0]));
                Assert.Equal("دسته چک آزمون", App.Field<Label>(books, "label3").Text);
                DataGridViewRow row = App.Field<DataGridView>(books, "dgv1").Rows.Cast<DataGridViewRow>().First(r => "دسته چک آزمون".Equals(r.Cells["chequeBookTitle"].Value));
                // Serials 500001 to 500010 inclusive make 10 leaves, none issued yet, so the
                // remainNo cell shows 10.
                Assert.Equal("10", row.Cells["remainNo"].Value);

                // NewCheque first posts 50,000,000 into the bank, so the 2,000,000 cheque passes
                // the balance check, and the serial offered is the new book's first leaf.
                frmIssueCheque issue = s.NewCheque(2000000, "فروشگاه پارس");
                Assert.Equal("500001", issue.serialNo.Text);
                // No dialog means every check passed and winState became NEXT_STATE; the cheque is
                // then saved through ChequeManager, not by the form.
                Assert.Empty(Dialogs.Run(() => App.Call(issue, "button1_Click", issue, EventArgs.Empty)));
                Assert.Equal(common.vars.NEXT_STATE, issue.winState);
                chequeClass cheque = new ChequeManager().SaveCheque(issue.getCheque());
                // The paying voucher debits Cost and credits Bank with the cheque's id on its
                // credit row, which links cheque and voucher; Docs makes Dispose delete it.
                s.Docs.Add(Post(cheque.issueDate, Cost, Bank, 2000000, cheque.chequeId));

                List<string> listed = null;
                // The export menu raises frmSearchCheques modally; its grid is read while the
                // dialog is up, and every raised form is answered with Cancel.
                Dialogs.Run(() => App.Call(s.Main, "OpenMenu", "AcountingChequeExport"), f =>
                {
                    if (f is frmSearchCheques)
                        listed = App.Field<DataGridView>(f, "dgv1").Rows.Cast<DataGridViewRow>()
                            .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => "" + c.Value))).ToList();
                    return DialogResult.Cancel;
                });
                // Each listed row is its cell values joined by '|', so these checks match the
                // serial and, in adjacent cells, the amount with thousands separators, the payee
                // and the book title.
                Assert.Contains(listed, r => r.Contains("|500001|") && r.Contains("|2,000,000|فروشگاه پارس|دسته چک آزمون|"));
            }
        }

        [Fact]
        public void IssuingKeepsToTheBookRangeSkipsVoidedSerialsAndTheBankBalance()
        {
            using (Session s = new Session(CurrentYear()))
            {
                // Made directly, not from the menu; an end serial of 600000 is below the start
                // 600001, so OK must refuse with exactly one message.
                frmChequeBooksEdit edit = new frmChequeBooksEdit(1, true, -1);
                FillBook(edit, "دسته چک آزمون", 600001, 600000);
                Assert.Contains("کمتر از شماره سريال اولين برگ", Dialogs.Run(() => App.Call(edit, "btnOK_Click", edit, EventArgs.Empty)).Single());
                // With the end at 600020 the book holds 600001 to 600020, which is 20 leaves.
                App.Field<common.NumberBox>(edit, "endSerialNo").Value = 600020;
                Dialogs.Run(() => App.Call(edit, "btnOK_Click", edit, EventArgs.Empty));
                s.Books.Add(edit.getChequeBookId());
                // Leaves the new book as the only active one of org 1, so issuing draws from it;
                // Session saved the books active before and Dispose sets them active again.
                App.Sql("UPDATE chequeBooks SET isActive=CASE WHEN chequeBookId=" + edit.getChequeBookId() + " THEN 1 ELSE 0 END WHERE orgId=1");
                // Voids the book's first leaf; Voided lets Dispose delete that row.
                App.Sql("INSERT INTO ebtalcheques (orgId, serialNo) VALUES (1, 600001)");
                s.Voided.Add(600001);

                // 600001 is voided: the first serial offered is the next one
                frmIssueCheque issue = s.NewCheque(60000000, "علي رضايي");
                Assert.Equal("600002", issue.serialNo.Text);
                // 60,000,000 is more than the 50,000,000 NewCheque just put in the bank, so the
                // balance message comes first.
                Assert.Contains("از مانده بانک  بيشتر است", Check(issue));
                issue.amount.Text = "1000000";
                // With the amount lowered, each wrong serial gets its own message: the voided
                // 600001, then 600021, one past the book's end.
                issue.serialNo.Text = "600001";
                Assert.Contains("قبلا باطل شده است", Check(issue));
                issue.serialNo.Text = "600021";
                Assert.Contains("چنين شماره سريالي وجود ندارد", Check(issue));
                // A refused check leaves winState at CANCEL_STATE.
                Assert.Equal(common.vars.CANCEL_STATE, issue.winState);
                issue.serialNo.Text = "600002";
                // 600002 passes; once it is saved the next serial for the bank is 600003, passing
                // over both the voided leaf and the issued one.
                Assert.Null(Check(issue));
                new ChequeManager().SaveCheque(issue.getCheque());
                Assert.Equal(600003L, new ChequeManager().getChequeSerialNo(Bank));

                // several cheques at once: a serial of the book already issued is refused
                frmIssueMultiCheques multi = new frmIssueMultiCheques(1, DateTimeManager.GetNowDateLong());
                multi.AddCheque(600003, edit.getChequeBookId(), 500000, "احمد کريمي");
                multi.AddCheque(600002, edit.getChequeBookId(), 700000, "زهرا موسوي");
                Assert.Contains("شماره سريال تكراري است : 600002", Dialogs.Run(() => App.Call(multi, "btnOK_Click", multi, EventArgs.Empty)).Single());
                Assert.Equal(common.vars.CANCEL_STATE, multi.winState);
                // The second row is changed in the grid to a free serial, 600004.
                App.Field<DataGridView>(multi, "dgv1").Rows[1].Cells["serialNo"].Value = "600004";
                // This time the form is shown modally and the handler presses OK while it is up;
                // the run yields a single entry and winState reaches NEXT_STATE.
                Assert.Single(Dialogs.Run(() => multi.ShowDialog(), f => { App.Call(multi, "btnOK_Click", multi, EventArgs.Empty); return DialogResult.OK; }));
                Assert.Equal(common.vars.NEXT_STATE, multi.winState);
                // The saved cheques come back in the grid's order, 600003 then 600004.
                Assert.Equal(new long[] { 600003, 600004 }, multi.SaveCheques().Select(c => c.serialNo));
            }
        }

        [Fact]
        public void ChequeIsDrawnWhereTheLayoutFileOfItsBankPutsTheAmount()
        {
            // The session only gives frmMain and the current year; this test posts nothing for
            // Dispose to remove.
            using (new Session(CurrentYear()))
            {
            chequeClass cheque = new chequeClass
            {
                serialNo = 700001, amount = 3000000, issueDate = 14050922, recieverName = "فروشگاه پارس",
                recieverBankNo = "", recieverBankName = "", recieverBankBranch = "", signer1 = "علي رضايي", signer2 = ""
            };
            // The layout file of the "jam" form lives in the install folder; deleting it first
            // makes the first print use the layout ChequePrintSetting gives with no file, and the
            // finally block removes the file this test saves.
            string file = Path.Combine(common.commonFunction.getInstallPath(), "jamChequePrintSetting.info");
            File.Delete(file);
            try
            {
                // The 156x25 box at (20,300) stays blank under that layout; once AmountNumberX=20
                // and AmountNumberY=300 are saved, PrintJam reads the file again and the amount is
                // drawn into the box.
                Assert.Equal(0, DarkPixels(PrintJam(cheque), new Rectangle(20, 300, 156, 25)));
                Common.ChequePrintSetting layout = new Common.ChequePrintSetting("jam");
                layout.AmountNumberX = 20;
                layout.AmountNumberY = 300;
                Common.ChequePrintSetting.SaveChequePrintSetting("jam", layout);
                Assert.NotEqual(0, DarkPixels(PrintJam(cheque), new Rectangle(20, 300, 156, 25)));
            }
            finally
            {
                File.Delete(file);
            }
            }
        }

        [Fact]
        public void OpeningVoucherIsSavedFromTheGridOfItsMenuForm()
        {
            using (Session s = new Session(NewYear(1374)))
            {
                // the year's opening voucher exists, empty, as for every year of a credit fund
                s.Docs.Add(Post(13740101, 0, 0, 0, -1, AccountingVariables.DocType_MainFirstDoc));
                // The grid lists the chart's accounts; Cell finds a row by account id.
                frmCreateFirstDoc first = App.Open<frmCreateFirstDoc>(s.Main, "CreateFirstDoc");
                DataGridView grid = App.Field<DataGridView>(first, "dgv1");
                // Cells take formatted text; a debit of 50,000,000 against a credit of 45,000,000
                // leaves a 5,000,000 gap, so saving is refused.
                Cell(grid, Bank, "Debtor").Value = "50,000,000";
                Cell(grid, Capital, "Creditor").Value = "45,000,000";
                Assert.Contains("جمع بدهکار و بستانکار با هم برابر نمي باشد", Dialogs.Run(() => App.Call(first, "button1_Click", first, EventArgs.Empty)).Single());
                // Putting the 5,000,000 on Retained balances the voucher; the grid's last row
                // holds the totals, its Creditor cell the long 45,000,000 + 5,000,000 =
                // 50,000,000.
                Cell(grid, Retained, "Creditor").Value = "5,000,000";
                Assert.Equal(50000000L, grid.Rows[grid.Rows.Count - 1].Cells["Creditor"].Value);
                Assert.Contains("با موفقيت ثبت گرديد", Dialogs.Run(() => App.Call(first, "button1_Click", first, EventArgs.Empty)).Single());
                // Formals orders by account id, so Bank 881101, Capital 883101, Retained 883102.
                Assert.Equal(new[] { "881101:50000000:0", "883101:0:45000000", "883102:0:5000000" },
                    Formals(s.Year, AccountingVariables.DocType_MainFirstDoc));
            }
        }

        [Fact]
        public void NewYearOpeningVoucherIsEditedFromTheVoucherListWithTheYearsFeeSplit()
        {
            long year = NewYear(1376);
            // the fee account kept in the Setting row, which frmMain loads at its start
            App.Sql("UPDATE Setting SET LoanIntrestRevenueAccountId=" + FeeRevenue);
            using (Session s = new Session(year))
            {
                // Set in memory only, after Session captured the old value in its field
                // initializers; Dispose restores it.
                AccountingVariables.SoodeAnbashtehAccountId = Retained;
                // This new-year voucher is the year's only one, and the list's edit button opens
                // it.
                s.Docs.Add(Post(13760101, Bank, Capital, 45000000, -1, AccountingVariables.DocType_CreateNewFiscalYear));
                frmDocs docs = App.Open<frmDocs>(s.Main, "AcountingDocsList");
                Dialogs.Run(() => App.Call(docs, "editDocButtonClick"));
                // The edit docks a frmCreateNewFiscalYearDoc in the main window, and Docked
                // returns the last one docked.
                frmCreateNewFiscalYearDoc open = s.Docked<frmCreateNewFiscalYearDoc>();
                Cell(App.Field<DataGridView>(open, "dgv1"), Bank, "Debtor").Value = "50,000,000";
                // A fee of 5,000,000 with a salary part of 6,000,000 is refused because the part
                // cannot exceed the fee; 2,000,000 is accepted.
                App.Field<common.NumberBox>(open, "KarmozdAmount").Value = 5000000;
                App.Field<common.NumberBox>(open, "SallaryPart").Value = 6000000;
                Assert.Contains("نمی تواند بيشتر از مانده کارمزد باشد", Dialogs.Run(() => App.Call(open, "button1_Click", open, EventArgs.Empty)).Single());
                App.Field<common.NumberBox>(open, "SallaryPart").Value = 2000000;
                Assert.Contains("با موفقيت ثبت گرديد", Dialogs.Run(() => App.Call(open, "button1_Click", open, EventArgs.Empty)).Single());
                // Only the Bank debit changed, to 50,000,000; Capital keeps the 45,000,000 it was
                // posted with.
                Assert.Equal(new[] { "881101:50000000:0", "883101:0:45000000" }, Formals(s.Year, AccountingVariables.DocType_CreateNewFiscalYear));
                // The split is stored per year: OperatorPart 2,000,000 and CostPart 5,000,000 −
                // 2,000,000 = 3,000,000.
                Assert.Equal("2000000:3000000", string.Join(":", App.Table("SELECT OperatorPart, CostPart FROM LoanInterestParts WHERE FiscalYearId=" + s.Year).Rows[0].ItemArray));

                // opened again from the list, the voucher shows the fee and its split as saved
                docs = App.Open<frmDocs>(s.Main, "AcountingDocsList");
                Dialogs.Run(() => App.Call(docs, "editDocButtonClick"));
                open = s.Docked<frmCreateNewFiscalYearDoc>();
                Assert.Equal(5000000L, App.Field<common.NumberBox>(open, "KarmozdAmount").Value);
                Assert.Equal(2000000L, App.Field<common.NumberBox>(open, "SallaryPart").Value);
                Assert.Equal(50000000L, Cell(App.Field<DataGridView>(open, "dgv1"), Bank, "Debtor").Value);
            }
        }

        [Fact]
        public void ClosingTheYearClosesTemporaryAccountsOpensTheNextYearAndCanUndoTheTemporaryClose()
        {
            using (Session s = new Session(NewYear(1372)))
            {
                // Capital 50,000,000 in, revenue 8,000,000 in and cost 3,000,000 out: the bank
                // ends at 55,000,000 and the year's result is 8,000,000 − 3,000,000 = 5,000,000.
                s.Docs.Add(Post(13720101, Bank, Capital, 50000000));
                s.Docs.Add(Post(13720510, Bank, Revenue, 8000000));
                s.Docs.Add(Post(13720920, Cost, Bank, 3000000));
                frmCloseFiscalYear close = App.Open<frmCloseFiscalYear>(s.Main, "CloseFiscalYear");
                // Buttons gives Enabled of the four steps in order; at first only closing the
                // temporary accounts is open.
                Assert.Equal("True False False False", Buttons(close));

                // step 1: the temporary accounts, against the closing balance account
                App.Call(close, "btnCloseTemporaryAccounts_Click", close, EventArgs.Empty);
                frmCloseTemporaryAccounts temp = s.Docked<frmCloseTemporaryAccounts>();
                App.Field<CheckBox>(temp, "chkAccept").Checked = true;
                Assert.Contains("با موفقيت بسته شدند", Dialogs.Run(() => App.Call(temp, "btnOK_Click", temp, EventArgs.Empty)).Single());
                // The closing voucher reverses each temporary account, crediting Cost its
                // 3,000,000 and debiting Revenue its 8,000,000.
                Assert.Equal(new[] { "884101:0:3000000", "885101:8000000:0" }, Formals(s.Year, AccountingVariables.DocType_CloseUnPermanentAcountsDoc));
                // The 5,000,000 difference is credited to 806, the closing balance account Session
                // made current; it is read from docMiddles, not from the formal rows Formals
                // reads.
                Assert.Equal("5000000", "" + App.Table("SELECT m.creditor FROM docMiddles m JOIN docRows r ON r.docRowId=m.docRowId JOIN docs d ON d.docId=r.docId WHERE d.fiscalYearId=" + s.Year + " AND m.accountId=806").Rows[0][0]);
                // After step 1 both the temporary and the final close are enabled.
                Assert.Equal("False True False True", Buttons(close));

                // step 2: temporary close; the next year is opened and becomes the current year
                App.Call(close, "btnCloseFiscalYearTemporary_Click", close, EventArgs.Empty);
                frmCreateTemporaryLastDoc last = s.Docked<frmCreateTemporaryLastDoc>();
                App.Field<CheckBox>(last, "chkAccept").Checked = true;
                Dialogs.Run(() => App.Call(last, "btnOK_Click", last, EventArgs.Empty));
                // The temporary close makes the new year current; it goes into Years only when it
                // is a new, higher id, so Dispose removes it.
                long next = AccountingVariables.FiscalYearId;
                if (next > s.Year) s.Years.Add(next);
                // The new year starts on 13730101, the day after 13721229; Setting's fiscalYearId
                // now holds it and the dock panel has been emptied.
                Assert.Equal(13730101L, FiscalYears.getFiscalYearStartDate(next));
                Assert.Equal("" + next, "" + App.Table("SELECT fiscalYearId FROM Setting").Rows[0][0]);
                Assert.Empty(App.Field<WeifenLuo.WinFormsUI.Docking.DockPanel>(s.Main, "dockPanel").Contents);
                // The new year's opening voucher carries the permanent balances: Bank 55,000,000
                // against Capital 50,000,000.
                Assert.Equal(new[] { "881101:55000000:0", "883101:0:50000000" }, Formals(next, AccountingVariables.DocType_CreateNewFiscalYear));

                // back in the closed year: the temporary close voucher is deleted, the final close can run
                AccountingVariables.FiscalYearId = s.Year;
                close = App.Open<frmCloseFiscalYear>(s.Main, "CloseFiscalYear");
                Assert.Equal("False False True False", Buttons(close));
                Dialogs.Run(() => App.Call(close, "btnDeleteTemporaryCloseFiscalYear_Click", close, EventArgs.Empty));
                // Deleting the temporary close voucher returns the buttons to their state after
                // step 1.
                Assert.Empty(App.Table("SELECT docId FROM docs WHERE DocType=N'CloseFiscalYearTemporaryDoc' AND fiscalYearId=" + s.Year).Rows);
                Assert.Equal("False True False True", Buttons(close));

                // step 3: the final close; the year is marked closed and the next year's opening voucher made again
                App.Call(close, "btnCloseFiscalYear_Click", close, EventArgs.Empty);
                frmCreateLastDoc final = s.Docked<frmCreateLastDoc>();
                App.Field<CheckBox>(final, "chkAccept").Checked = true;
                Dialogs.Run(() => App.Call(final, "btnOK_Click", final, EventArgs.Empty));
                // The final close keeps the next year current, marks the old year closed in
                // orgFiscalYears with one final close voucher, and the opening voucher shows the
                // same balances again.
                Assert.Equal(next, AccountingVariables.FiscalYearId);
                Assert.Equal("1", "" + App.Table("SELECT isClosed FROM orgFiscalYears WHERE fiscalYearId=" + s.Year).Rows[0][0]);
                Assert.Single(App.Table("SELECT docId FROM docs WHERE DocType=N'CloseFiscalYearDoc' AND fiscalYearId=" + s.Year).Rows);
                Assert.Equal(new[] { "881101:55000000:0", "883101:0:50000000" }, Formals(next, AccountingVariables.DocType_CreateNewFiscalYear));
            }
        }

        [Fact]
        public void TheTemporaryCloseOfTheYearBeforeALeapYearEndsTheNewYearOnEsfandThe30th()
        {
            using (Session s = new Session(NewYear(1398)))
            {
                s.Docs.Add(Post(13980101, Bank, Capital, 50000000));
                frmCloseFiscalYear close = App.Open<frmCloseFiscalYear>(s.Main, "CloseFiscalYear");
                // No temporary accounts are closed first; the temporary close starts straight
                // away.
                App.Call(close, "btnCloseFiscalYearTemporary_Click", close, EventArgs.Empty);
                frmCreateTemporaryLastDoc last = s.Docked<frmCreateTemporaryLastDoc>();
                App.Field<CheckBox>(last, "chkAccept").Checked = true;
                Dialogs.Run(() => App.Call(last, "btnOK_Click", last, EventArgs.Empty));
                long next = AccountingVariables.FiscalYearId;
                if (next > s.Year) s.Years.Add(next);
                // 1399 is a leap year: its last day, Esfand 30, belongs to it
                Assert.Equal(13990101L, FiscalYears.getFiscalYearStartDate(next));
                // NewYear's own years end on day 1229, so 13991230 can be inside only if the close
                // gave the new year the 30th as its end.
                Assert.True(FiscalYears.isInFiscalYear(13991230, next));
            }
        }

        // ---- helpers ----

        /// <summary>
        /// frmMain as frmLogin opens it, with the test's fiscal year current; Dispose puts back the year, the
        /// settings it changed and the current cheque book, and removes the vouchers, cheques and books posted.
        /// </summary>
        sealed class Session : IDisposable
        {
            public readonly frmMain Main;
            public readonly long Year;
            /// <summary>
            /// What the test recorded for Dispose: vouchers, cheque books, extra fiscal years and
            /// voided serials.
            /// </summary>
            public readonly List<long> Docs = new List<long>(), Books = new List<long>(), Years = new List<long>(), Voided = new List<long>();
            /// <summary>
            /// Setting's fiscalYearId as found, possibly DBNull, written back by Dispose.
            /// </summary>
            readonly object settingYear;
            /// <summary>
            /// Field initializers run before the constructor body, so these hold the values from
            /// before frmMain starts and before the closing account is set to 806.
            /// </summary>
            readonly long closingAccount = AccountingVariables.TarazEkhtetahiehAccountId, feeAccount = AccountingVariables.LoanIntrestRevenueAccountId,
                retainedAccount = AccountingVariables.SoodeAnbashtehAccountId;
            /// <summary>
            /// The books active at the start; the range test deactivates all but its own, and
            /// Dispose makes these active again.
            /// </summary>
            readonly DataTable activeBooks = App.Table("SELECT chequeBookId FROM chequeBooks WHERE isActive=1");

            public Session(long year)
            {
                App.LoggedIn();
                Main = new frmMain { MustBeClose = true };
                // Shown inside Dialogs.Run so any dialog raised while frmMain starts is answered.
                Dialogs.Run(() => Main.Show());
                // Chart inserts nothing when the chart already exists.
                Chart();
                settingYear = App.Table("SELECT fiscalYearId FROM Setting").Rows[0][0];
                Year = year;
                // Set after frmMain has started, so from here on the test's year is current
                // whatever frmMain chose at start.
                AccountingVariables.FiscalYearId = year;
                AccountingVariables.TarazEkhtetahiehAccountId = 806;
            }

            public T Docked<T>() where T : class
            {
                // Last gives the form most recently docked; it throws when no content of type T is
                // docked.
                return App.Field<WeifenLuo.WinFormsUI.Docking.DockPanel>(Main, "dockPanel").Contents.OfType<T>().Last();
            }

            /// <summary>frmIssueCheque as its callers open it for a payee, once the bank has 50,000,000 today.</summary>
            public frmIssueCheque NewCheque(long amount, string payee)
            {
                // Each call posts another 50,000,000 into the bank today, recorded in Docs.
                Docs.Add(Post(DateTimeManager.GetNowDateLong(), Bank, Capital, 50000000));
                frmIssueCheque issue = new frmIssueCheque(1, amount);
                issue.rdoBoss.Checked = true;
                issue.recieverName.Text = payee;
                return issue;
            }

            public void Dispose()
            {
                Main.Dispose();
                // the years of the test's own (ids from 8800) go with all their vouchers
                if (Year >= 8800)
                    Years.Add(Year);
                // The -1 keeps the IN list valid when Years is empty.
                string years = string.Join(",", Years.Concat(new long[] { -1 }));
                // Recorded vouchers and every voucher of the listed years, with duplicates removed
                // so each is deleted once through DocWorker.
                foreach (long id in Docs.Concat(App.Table("SELECT docId FROM docs WHERE fiscalYearId IN (" + years + ")").Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0]))).Distinct())
                {
                    DocWorker dw = new DocWorker();
                    dw.DeleteDoc(dw.getDoc(id));
                }
                foreach (long id in Books)
                {
                    // A book's cheques are deleted before the book itself.
                    App.Sql("DELETE FROM cheques WHERE chequeBookId=" + id);
                    App.Sql("DELETE FROM chequeBooks WHERE chequeBookId=" + id);
                }
                foreach (long serial in Voided)
                    App.Sql("DELETE FROM ebtalcheques WHERE orgId=1 AND serialNo=" + serial);
                foreach (DataRow r in activeBooks.Rows)
                    App.Sql("UPDATE chequeBooks SET isActive=1 WHERE chequeBookId=" + r[0]);
                foreach (long y in Years)
                {
                    // Years go only after their vouchers were deleted above.
                    App.Sql("DELETE FROM orgFiscalYears WHERE fiscalYearId=" + y);
                    App.Sql("DELETE FROM fiscalYears WHERE fiscalYearId=" + y);
                    App.Sql("DELETE FROM LoanInterestParts WHERE FiscalYearId=" + y);
                }
                // DBNull is written as SQL NULL.
                App.Sql("UPDATE Setting SET fiscalYearId=" + (settingYear == DBNull.Value ? "NULL" : settingYear.ToString()));
                // The cached year list is reloaded once the test's years are gone.
                FiscalYears.loadFiscalYears();
                AccountingVariables.TarazEkhtetahiehAccountId = closingAccount;
                App.Sql("UPDATE Setting SET LoanIntrestRevenueAccountId=" + feeAccount);
                AccountingVariables.SoodeAnbashtehAccountId = retainedAccount;
                // Reloads org 1's accounting settings from the Setting row just written back.
                AccountingEngin.frmAccountingSetting.LoadSetting(1);
            }
        }

        /// <summary>The chart these tests post to: a bank, capital and retained earnings, a cost, a revenue, the two balance accounts.</summary>
        static void Chart()
        {
            // The Bank id stands for the whole chart: once it exists nothing below runs, including
            // the balance accounts and the deduction codes.
            if (App.Table("SELECT accountId FROM accounts WHERE accountId=" + Bank).Rows.Count > 0) return;
            // Arguments are id, parent, level, title, accountBase, accountType, isCost, isRevenue,
            // isPermanent and hasChild; each parent is inserted before its children.
            Account(880001, 0, 1, "دارايي ها", 0, 1, 0, 0, 1, 1);
            Account(880011, 880001, 2, "بانکها", 0, 1, 0, 0, 1, 1);
            Account(Bank, 880011, 3, "بانک ملي حساب جاري", 0, 1, 0, 0, 1, 0, "8800-1101");
            Account(880003, 0, 1, "سرمايه", 1, 3, 0, 0, 1, 1);
            Account(880031, 880003, 2, "سرمايه صندوق", 1, 3, 0, 0, 1, 1);
            Account(Capital, 880031, 3, "سرمايه اوليه", 1, 3, 0, 0, 1, 0);
            Account(Retained, 880031, 3, "سود انباشته", 1, 3, 0, 0, 1, 0);
            Account(880004, 0, 1, "هزينه ها", 0, 6, 1, 0, 0, 1);
            Account(880041, 880004, 2, "هزينه هاي اداري", 0, 6, 1, 0, 0, 1);
            Account(Cost, 880041, 3, "ملزومات اداري", 0, 6, 1, 0, 0, 0);
            Account(880005, 0, 1, "درآمدها", 1, 5, 0, 1, 0, 1);
            Account(880051, 880005, 2, "درآمد کارمزد", 1, 5, 0, 1, 0, 1);
            Account(Revenue, 880051, 3, "کارمزد وام", 1, 5, 0, 1, 0, 0);
            Account(FeeRevenue, 880005, 2, "درآمد کارمزد وامهاي پرداختي", 1, 5, 0, 1, 0, 0);
            // 805 and 806 are inserted together when fewer than both are present.
            if (App.Table("SELECT accountId FROM accounts WHERE accountId IN (805, 806)").Rows.Count < 2)
            {
                Account(880008, 0, 1, "حسابهاي تراز", 2, 0, 0, 0, 0, 1);
                Account(805, 880008, 2, "تراز افتتاحيه", 2, 0, 0, 0, 0, 0);
                Account(806, 880008, 2, "تراز اختتاميه", 2, 0, 0, 0, 0, 0);
            }
            // frmCreateFirstDoc saves only when both kinds of deduction code have an account
            Account(880012, 880001, 2, "وام اعضاء", 0, 1, 0, 0, 1, 0);
            Account(880032, 880003, 2, "سپرده اعضاء", 1, 3, 0, 0, 1, 0);
            // Two deduction codes: IsGhest 1 on the members' loan account, IsGhest 0 on the
            // members' deposit account.
            App.Sql("INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment) VALUES (8801, 8801, 880012, 1, 1, N'کسر وام آزمون')");
            App.Sql("INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment) VALUES (8802, 8802, 880032, 0, 1, N'کسر سپرده آزمون')");
        }

        static void Account(long id, long parent, int level, string title, int bas, int type, int cost, int revenue, int permanent, int hasChild, string bankNo = null)
        {
            // The account code equals the id, and isBankAccount is 1 only when a bank number is
            // passed; a null number concatenates as nothing between the quotes.
            App.Sql("INSERT INTO accounts (accountId, orgId, parentId, accountCode, accountLevel, title, isInbalance, isActive, haschild, isBankAccount, accountBase, accountType, isCost, isRevenue, isPermanent, isSystemic, bankAccountNo, bankAccountName, bankAccountBranch, accgroup, tabagheh, DaftarKolNum) VALUES ("
                + id + ", 1, " + parent + ", " + id + ", " + level + ", N'" + title + "', 1, 1, " + hasChild + ", " + (bankNo == null ? 0 : 1) + ", " + bas + ", " + type + ", "
                + cost + ", " + revenue + ", " + permanent + ", 0, N'" + bankNo + "', N'بانک ملي', N'شعبه مرکزي', 0, 0, 0)");
        }

        /// <summary>The fiscal year holding today's date, made when there is none, with the bank's 50,000,000 opening balance.</summary>
        static long CurrentYear()
        {
            // Dates are yyyymmdd longs, so today / 10000 is the year: 14050922 / 10000 = 1405.
            long today = DateTimeManager.GetNowDateLong();
            App.LoggedIn();
            DataTable t = App.Table("SELECT fiscalYearId FROM fiscalYears WHERE startDate<=" + today + " AND endDate>=" + today);
            return t.Rows.Count > 0 ? Convert.ToInt64(t.Rows[0][0]) : NewYear(today / 10000);
        }

        /// <summary>A fiscal year of its own (id 88xx) for the Persian year given.</summary>
        static long NewYear(long persianYear)
        {
            App.LoggedIn();
            // Ids start above 8800 and above every existing id: with a maximum of 8803 the new id
            // is 8804; when the table is empty MAX is DBNull, "0" plus it parses as 0, and the id
            // is 8801.
            long id = Math.Max(8800, Convert.ToInt64("0" + App.Table("SELECT MAX(fiscalYearId) FROM fiscalYears").Rows[0][0])) + 1;
            // The year spans persianYear0101 to persianYear1229, so 1374 gives 13740101 to
            // 13741229.
            App.Sql("INSERT INTO fiscalYears (fiscalYearId, title, startDate, endDate) VALUES (" + id + ", N'سال مالي " + persianYear + "', " + persianYear + "0101, " + persianYear + "1229)");
            App.Sql("INSERT INTO orgFiscalYears (orgId, fiscalYearId, isClosed, is_updating_done, debtorSum, creditorSum, debtorRemain, creditorRemain) VALUES (1, " + id + ", 0, 0, 0, 0, 0, 0)");
            // The cached year list is reloaded so the new year is known at once.
            FiscalYears.loadFiscalYears();
            return id;
        }

        /// <summary>A voucher of the current fiscal year through DocWorker; a cheque id links the cheque to the credit row.</summary>
        static long Post(long date, long debit, long credit, long amount, long chequeId = -1, string docType = null)
        {
            DocWorker dw = new DocWorker();
            docClass doc = new docClass
            {
                docId = -1, orgId = 1, docNo = dw.getProperDocNo(1, AccountingVariables.FiscalYearId), issueDate = date,
                fiscalYearId = AccountingVariables.FiscalYearId, docType = docType ?? AccountingVariables.DocType_Manual, title = "سند آزمون",
                attachment = "", signer1 = "", signer2 = "", signer3 = "", signer4 = "", signer5 = "", debtorSum = amount, creditorSum = amount
            };
            // With an amount of 0 the voucher has no rows, as the opening voucher test posts it.
            if (amount > 0)
            {
                dw.db = common.commonFunction.getDB();
                // Row 1 debits and row 2 credits the same amount; a positive chequeId goes on the
                // credit row as a one-item list, otherwise null.
                doc.docRows = new[] { dw.createDocRow(1, debit, true, amount, date, 1, null, ""),
                    dw.createDocRow(1, credit, false, amount, date, 2, chequeId > 0 ? new List<long> { chequeId } : null, "") };
            }
            return dw.SaveDoc(doc).docId;
        }

        /// <summary>accountId:debtor:creditor of the formal rows of the year's vouchers of one type, by account.</summary>
        static string[] Formals(long year, string docType)
        {
            // Formal rows are joined up through middle rows and rows to their voucher; ordering by
            // account id fixes the order of the expected arrays, and the amounts print as whole
            // numbers.
            return App.Table("SELECT f.accountId, f.debtor, f.creditor FROM docFormals f JOIN docMiddles m ON m.docMiddleId=f.docMiddleId JOIN docRows r ON r.docRowId=m.docRowId JOIN docs d ON d.docId=r.docId WHERE d.fiscalYearId=" + year + " AND d.DocType=N'" + docType + "' ORDER BY f.accountId")
                .Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToInt64(r[1]) + ":" + Convert.ToInt64(r[2])).ToArray();
        }

        static string Buttons(frmCloseFiscalYear f)
        {
            // Order: close temporary accounts, temporary close, delete temporary close, final
            // close.
            return string.Join(" ", new[] { "btnCloseTemporaryAccounts", "btnCloseFiscalYearTemporary", "btnDeleteTemporaryCloseFiscalYear", "btnCloseFiscalYear" }
                .Select(b => App.Field<Button>(f, b).Enabled.ToString()));
        }

        static DataGridViewCell Cell(DataGridView grid, long accountId, string column)
        {
            // Compared as text because the cell value's type varies; First throws when the account
            // has no row.
            return grid.Rows.Cast<DataGridViewRow>().First(r => ("" + r.Cells["accountId"].Value) == accountId.ToString()).Cells[column];
        }

        /// <summary>Fills the cheque book dialog with the test bank and closes it through its OK button.</summary>
        static DialogResult FillBook(Form f, string title, long start, long end)
        {
            // Dialogs.Run passes every raised form here; any other form is answered with OK
            // untouched.
            frmChequeBooksEdit edit = f as frmChequeBooksEdit;
            if (edit == null) return DialogResult.OK;
            App.Field<TextBox>(edit, "txtTitle").Text = title;
            ComboBox bank = App.Field<ComboBox>(edit, "cmbBankAccount");
            // The bank entry is picked by the account number Chart gave Bank.
            bank.SelectedIndex = bank.Items.Cast<string>().ToList().FindIndex(i => i.Contains("8800-1101"));
            App.Field<common.NumberBox>(edit, "startSerialNo").Value = start;
            App.Field<common.NumberBox>(edit, "endSerialNo").Value = end;
            // OK is pressed here only on a shown dialog; the range test fills an unshown form and
            // presses OK itself.
            if (f.Visible)
                App.Call(edit, "btnOK_Click", edit, EventArgs.Empty);
            return DialogResult.OK;
        }

        /// <summary>The message the OK button of frmIssueCheque shows, or null when the cheque passes.</summary>
        static string Check(frmIssueCheque issue)
        {
            // SingleOrDefault gives null when no dialog appeared and throws when more than one
            // did.
            return Dialogs.Run(() => App.Call(issue, "button1_Click", issue, EventArgs.Empty)).SingleOrDefault();
        }

        /// <summary>The cheque page on the third bank's form, drawn as ChequeManager's page handler draws it.</summary>
        static Bitmap PrintJam(chequeClass cheque)
        {
            // A 700x360 white page; the layout reads the saved "jam" file when one exists, and its
            // size sets the paper.
            Bitmap page = new Bitmap(700, 360);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                Common.ChequePrintSetting layout = new Common.ChequePrintSetting("jam");
                common.PaperTypeClass paper = new common.PaperTypeClass { Width = layout.Width, Height = layout.Height, size = common.PageSizes.Cheques_768x212 };
                PrintPageEventArgs ev = new PrintPageEventArgs(g, new Rectangle(0, 0, 700, 360), new Rectangle(0, 0, 700, 360), null);
                // printHeader draws the cheque onto the page's Graphics.
                new accounting.report.rptCheque(ev, cheque, new[] { cheque.signer1 }, "jam", paper).printHeader();
            }
            return page;
        }

        static int DarkPixels(Bitmap page, Rectangle area)
        {
            // Counts pixels whose red channel is below 100 inside the area, right and bottom edges
            // excluded.
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (page.GetPixel(x, y).R < 100) n++;
            return n;
        }
    }
}
