/*
 * Xunit tests that drive the loan centre's share-instalment, Form 3 and loan-fee screens through
 * the main window's menu, then check the rows and account balances those screens leave in the
 * database. The first call to Ready builds one region with its accounts, deduction codes, members
 * and loans, and every test relies on that shared data. Open runs a menu item and returns the
 * docked form, App.Click and Dialogs.Run return the messages shown, and the small query helpers
 * read back shares, Form 3 rows and members' accounts. Tests that change loans or settings restore
 * them, or Ready resets them, so the order of the tests does not matter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// Share instalments and Form 3 (J23) and loan fees (J19), each from the main window's menu on a region made
    /// here: deposit, instalment and fee deduction codes, three members with deposits, two loans and an owed fee.
    /// </summary>
    public class ShareAndFeeTests
    {
        /// <summary>
        /// Region and the P codes are personnel codes made only for these tests; Saham, Ghest and
        /// Karmozd are the deduction codes of the deposit share, the instalment and the fee, each
        /// added for Region in MakeData.
        /// </summary>
        const long Region = 1201, P1 = 120001, P2 = 120002, P3 = 120003;
        const int Saham = 1211, Ghest = 1221, Karmozd = 1231;
        /// <summary>
        /// Static so the window and the data are made once and shared by all tests in the class;
        /// Ready checks main for null to decide whether to build them.
        /// </summary>
        static frmMain main;
        /// <summary>
        /// Ids filled in by MakeData: the bank and revenue accounts the tests post to, this year's
        /// fee account that Ready writes into the settings, and the Vams id of P1's loan.
        /// </summary>
        static long bank, revenue, feeOfThisYear, loan1;

        /// <summary>Behind the login: the start-up update, the data, then the main window that reads them.</summary>
        static void Ready()
        {
            // Called on every test, before the null check, so each test starts logged in even when
            // the window already exists.
            App.LoggedIn();
            if (main == null)
            {
                // A first main window is shown and closed before any data exists, so its start-up
                // work runs first; the window the tests use is only built after MakeData, because
                // it reads the region and accounts when it loads.
                using (frmMain first = new frmMain())
                    Dialogs.Run(() => { first.Show(); first.Close(); });
                MakeData();
                main = new frmMain();
                Dialogs.Run(() => { main.Show(); Application.DoEvents(); });
            }
            // settings other tests may change: the share minimum, fees taken per instalment, this year's fee account
            App.Sql("UPDATE Setting SET PareSahamMin=100000, NahveyeDaryaftKarmozd=1, KarmozeSalhayeAti=" + feeOfThisYear);
            // Both reloads follow the UPDATE so the accounting settings and the main window's
            // current-year settings pick up the values just written.
            AccountingEngin.frmAccountingSetting.LoadSetting(AppSetting.LoanCenterID);
            main.LoadCurrentSYearSetting();
        }

        static void MakeData()
        {
            // Dates are yyyymmdd longs: dividing by 10000 gives the year, and dividing by 100 then
            // taking the remainder by 100 gives the month; start is the first day of the current
            // year.
            long today = DateTimeManager.GetNowDateLong(), year = today / 10000, month = today / 100 % 100, start = year * 10000 + 101;
            // Ensures fiscal years exist for last year and this year, each running from day 0101
            // to day 1229, adding one only if no year starts on that day and taking the next id
            // from the highest existing one.
            for (long y = year - 1; y <= year; y++)
                App.Sql("IF NOT EXISTS (SELECT * FROM fiscalYears WHERE startDate=" + (y * 10000 + 101) + ") INSERT INTO fiscalYears (fiscalYearId, title, startDate, endDate) SELECT ISNULL(MAX(fiscalYearId),0)+1, N'سال مالی " + y + "', " + (y * 10000 + 101) + ", " + (y * 10000 + 1229) + " FROM fiscalYears");
            // The region is set to the current year and month, which the monthly fee screen uses
            // to pick which month it writes.
            App.Sql("INSERT INTO SalaryFileDocs (orgId, regionId, docYear, docMonth, docId, IsFirst) VALUES (1, " + Region + ", " + year + ", " + month + ", 0, 0)");
            App.Sql("INSERT INTO ActiveRegions (ID, Code, Title, IsBase, IsActive, IsRetired, DebtorAcountID, CreditorAccountID, CurentYear, CurentMonth, ActivityStep, BankType) VALUES ("
                + Region + ", N'" + Region + "', N'منطقه آزمون کارمزد', 1, 1, 0, 0, 0, " + year + ", " + month + ", 0, 0)");
            long cash = App.Account("موجودی نقد", 12001, 1, 0, 1, 0);
            bank = App.Account("بانک ملی", 1200101, 2, cash, 0, 0);
            long deposits = App.Account("سپرده پاره سهام اعضاء", 1200201, 2, App.Account("سپرده ها", 12002, 1, 0, 1, 0), 1, 0);
            long loans = App.Account("تسهیلات اعطایی", 12003, 1, 0, 1, 0);
            long loanGroup = App.Account("وام اعضاء", 1200301, 2, loans, 1, 0), feeGroup = App.Account("کارمزد اعضاء", 1200302, 2, loans, 1, 0);
            revenue = App.Account("سود تقسیمی", 1200401, 2, App.Account("درآمدها", 12004, 1, 0, 1, 0), 0, 16);
            // the fee of coming years: one account a year, ten years, under one group named in the settings
            long future = App.Account("کارمزد سالهای آینده تسهیلات", 12005, 1, 0, 1, 0);
            for (long y = year; y < year + 10; y++)
            {
                // Each year's account code is 12005 followed by the four-digit year, so the ten
                // codes differ and all sit under the group account.
                long a = App.Account("کارمزد سال " + y, 12005 * 10000 + y, 2, future, 0, 0);
                if (y == year) feeOfThisYear = a;
            }
            // The third field is written to IsGhest: 0 for the share code, 1 for the instalment
            // code and 2 for the fee code, each tied to its own group account.
            foreach (var k in new[] { new { c = Saham, a = deposits, g = 0 }, new { c = Ghest, a = loanGroup, g = 1 }, new { c = Karmozd, a = feeGroup, g = 2 } })
                App.Sql("INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment) SELECT ISNULL(MAX(ID),0)+1, " + k.c + ", " + k.a + ", " + k.g + ", " + Region + ", N'کد " + k.c + "' FROM KossooratCodes");
            App.Sql("UPDATE Setting SET PareSahamMin=100000");
            // Deposits are 10,000,000, 20,000,000 and 5,000,000, so P2 holds twice P1, which the
            // revenue-sharing test checks against.
            Member(P1, "علی", "رضایی", 10000000, year * 10000 + 201);
            Member(P2, "مریم", "احمدی", 20000000, year * 10000 + 201);
            Member(P3, "رضا", "کریمی", 5000000, year * 10000 + 201);
            // P1: paid a year ago this month, fee by the Central-Bank method over 3 years, 24,000,000 left
            loan1 = Loan(P1, 36000000, 24000000, 36, (year - 1) * 10000 + month * 100 + 15, 1, 3, App.Post(24000000, Own(P1, Ghest), bank, start));
            // P2: paid this fiscal year
            Loan(P2, 12000000, 12000000, 12, year * 10000 + 301, 0, 0, App.Post(12000000, Own(P2, Ghest), bank, year * 10000 + 301));
            // P3: a loan paid off, 300,000 of its fee still owed
            App.Post(5000000, Own(P3, Ghest), bank, start);
            // The same 5,000,000 posted again with bank and member account swapped, so P3's
            // instalment account nets to zero and P3 shows no loan debt.
            App.Post(5000000, bank, Own(P3, Ghest), year * 10000 + 601);
            // Leaves 300,000 on P3's fee account, the only fee owed by a member with no debt,
            // which the settlement test expects.
            App.Post(300000, Own(P3, Karmozd), revenue, start);
        }

        /// <summary>A payroll person, a member, and unless the deposit is 0 a share of 500,000 on the deposit code and the deposit.</summary>
        static void Member(long code, string first, string last, long deposit, long date)
        {
            // NetPayments is 5,000,000 for every member; the share form compares a member's total
            // deductions with it.
            App.Sql("INSERT INTO Personnel (PersonnelCode, NationalCode, FirstName, LastName, FatherName, BirthCertificate, EmployeeTypeID, NetPayments, NetHokm, SumTotal, BirthDate, PayStatuse, SalaryDate, Sex, AreaCodeID, OrganizationalUnitCode, BankCode, IsDead) VALUES ("
                + code + ", N'" + code + "', N'" + first + "', N'" + last + "', N'حسن', N'1', N'1', 5000000, 6000000, 7000000, 13600101, 1, " + date + ", 1, " + Region + ", N'1', N'1', 0)");
            App.Sql("INSERT INTO Member (ID, PersonelCode, MembershipStartDate, ShredShareAmount, SuspendState) SELECT ISNULL(MAX(ID),0)+1, " + code + ", 14000101, 0, 1 FROM Member");
            // A zero deposit leaves the member with no share code and no deposit account, which
            // the share-account test needs.
            if (deposit == 0) return;
            common.DBAccess db = common.commonFunction.getDB();
            // Gives the member a 500,000 share on the Saham code, the amount the refusal test
            // expects to survive.
            Common.LoanManager.CreateAndSetValueDeductionCodeID(MemberId(code), 0, 0, Saham, CodeId(Saham), 500000, db);
            // The DBAccess is cleared once the share code is written, and Own below clears its own
            // one the same way.
            db.Clear();
            App.Post(deposit, bank, Own(code, Saham), date);
        }

        static long MemberId(long code) { return LoanCenter.Member.GetMemberID(common.commonFunction.getDB(), code, 0); }
        static long CodeId(int kasr) { return Convert.ToInt64(App.Table("SELECT ID FROM KossooratCodes WHERE Code=" + kasr + " AND RegionId=" + Region).Rows[0]["ID"]); }

        /// <summary>The member's account of a deduction code, made the way the program makes it.</summary>
        static long Own(long code, int kasr)
        {
            // Reuses the member's account for this code if one exists, so repeated calls return
            // the same id and tests can compare balances before and after.
            DataTable t = App.Table("SELECT ma.AccountID FROM MemberAcountIDs ma INNER JOIN KossooratCodes k ON ma.KossoratCodeID=k.ID WHERE ma.PersonelCode=" + code + " AND k.Code=" + kasr);
            if (t.Rows.Count > 0) return Convert.ToInt64(t.Rows[0]["AccountID"]);
            common.DBAccess db = common.commonFunction.getDB();
            // The new account goes under the group account the deduction code points to; only the
            // share code's account is created with the "CapitalAccount" argument.
            long parent = Convert.ToInt64(App.Table("SELECT accountId FROM KossooratCodes WHERE ID=" + CodeId(kasr)).Rows[0]["accountId"]);
            long acc = Common.LoanManager.CreateMemberAccount(code, MemberId(code), 0, 0, kasr, "حساب " + code, parent, CodeId(kasr), kasr == Saham ? "CapitalAccount" : "", db, false);
            db.Clear();
            return acc;
        }

        static long Loan(long code, long amount, long remain, int count, long payDate, int bankMarkazi, int division, long docId)
        {
            // Ids are taken as one more than the highest in Vams, so loans made here never reuse
            // an existing id.
            long id = Convert.ToInt64(App.Table("SELECT ISNULL(MAX(ID),0)+1 AS n FROM Vams").Rows[0]["n"]);
            // Every loan is saved with LoanState 8, instalments of 1,000,000, PayMonth and PayYear
            // taken from payDate, and KarmozdFee set to 4 when bankMarkazi is 1 and to 0
            // otherwise. For P1 that means a fee of 4 per thousand on the remaining amount.
            App.Sql("INSERT INTO Vams (ID, MemberID, ReqNum, RequestDate, RequestAmount, LoanState, OrderNumber, PaymentAmount, RemainAmount, GhestCode, GhestAmount, GhestCount, LastGhestYear, LastGhestMonth, LastGhestAmount, FinishDate, PayDate, KarmozdWayBankMarkazi, PayMonth, PayYear, KarmozdFee, KarmozdDivision, KarmozdAmount, VamNumber, docId) VALUES ("
                + id + ", " + MemberId(code) + ", N'" + id + "', " + payDate + ", " + amount + ", 8, " + id + ", " + amount + ", " + remain + ", " + Ghest + ", 1000000, " + count + ", 0, 0, 1000000, 0, " + payDate + ", "
                + bankMarkazi + ", " + (payDate / 100 % 100) + ", " + (payDate / 10000) + ", " + (bankMarkazi * 4) + ", " + division + ", 0, " + id + ", " + docId + ")");
            return id;
        }

        static T Open<T>(string key) where T : Form
        {
            // The menu item must open its form without showing any message, so the list
            // Dialogs.Run returns has to be empty.
            Assert.Empty(Dialogs.Run(() => App.Call(main, "OpenMenu", key)));
            // Takes the last docked content of type T, which is the form this call just opened
            // even if an earlier one is still docked.
            return App.Field<DockPanel>(main, "dockPanel").Contents.OfType<T>().Last();
        }

        /// <summary>the Value of a combo item (System.Web's ListItem, which the forms use)</summary>
        static string ValueOf(object item) { return (string)item.GetType().GetProperty("Value").GetValue(item); }

        static DataRow Form3(long person, int kasr)
        {
            // Returns the first matching row, or null when the member has no Form 3 row for that
            // code, which is how tests check that a row is absent.
            DataTable t = App.Table("SELECT * FROM Form3 WHERE PersonCode=" + person + " AND KasrCode=" + kasr);
            return t.Rows.Count == 0 ? null : t.Rows[0];
        }

        static long Share(long person)
        {
            // Reads the member's current share amount and expects a row to exist; with none,
            // Rows[0] throws.
            return Convert.ToInt64(App.Table("SELECT ShredShareAmount FROM MemberHeirDeductionsCodes WHERE memberID=" + MemberId(person) + " AND DeductionsCodeID=" + Saham).Rows[0]["ShredShareAmount"]);
        }

        // ------------------------------------------------------------------ J23

        [Fact]
        public void ShareInstalmentChangeSetsTheAmountAndWritesAFormThreeEdit()
        {
            Ready();
            frmChangePareSaham f = Open<frmChangePareSaham>("EditShredShare");
            // Choosing P1 fills the grid with P1's deduction codes, and the first row is expected
            // to be the share code.
            f.person.SelectedValue = P1;
            Assert.Equal(Saham.ToString(), f.dgv1.Rows[0].Cells["KasrCode"].Value.ToString());
            f.dgv1.Rows[0].Cells["NewParehSahmAmount"].Value = "750000";
            Assert.Contains("تغییر پاره سهام با موفقیت اعمال شد", App.Click(f, "Repeal_Click").Last());
            Assert.Equal(750000, Share(P1));
            DataRow r = Form3(P1, Saham);
            Assert.Equal((int)Common.Form3ActionType.Edit, Convert.ToInt32(r["ActionTypeId"]));
            Assert.Equal(750000, Convert.ToInt64(r["Amount"]));
            // AllAmount must equal the deposit account's balance, 10,000,000 for P1 unless other
            // tests have posted to it.
            Assert.Equal(App.Balance(Own(P1, Saham)), Convert.ToInt64(r["AllAmount"]));
        }

        [Fact]
        public void ShareOnACodeWithoutAnAccountOpensTheAccountAndWritesAFormThreeCreate()
        {
            Ready();
            // A new member with a zero deposit, so there is neither a share code nor an account
            // for the grid to show.
            const long p4 = 120004;
            Member(p4, "زهرا", "نوری", 0, DateTimeManager.GetNowDateLong());
            frmChangePareSaham f = Open<frmChangePareSaham>("EditShredShare");
            f.person.SelectedValue = p4;
            // An AccountId of 0 marks a code with no account yet; saving must open one, and the
            // member must end up with exactly one.
            Assert.Equal("0", f.dgv1.Rows[0].Cells["AccountId"].Value.ToString());
            f.dgv1.Rows[0].Cells["NewParehSahmAmount"].Value = "400000";
            Assert.Contains("تغییر پاره سهام با موفقیت اعمال شد", App.Click(f, "Repeal_Click").Last());
            Assert.Single(App.Table("SELECT ma.AccountID FROM MemberAcountIDs ma INNER JOIN KossooratCodes k ON ma.KossoratCodeID=k.ID WHERE ma.PersonelCode=" + p4 + " AND k.Code=" + Saham).Rows);
            Assert.Equal(400000, Share(p4));
            Assert.Equal((int)Common.Form3ActionType.Create, Convert.ToInt32(Form3(p4, Saham)["ActionTypeId"]));
        }

        [Fact]
        public void ShareFormRefusesAnAmountBelowTheMinimumOrATotalAboveNetPay()
        {
            Ready();
            frmChangePareSaham f = Open<frmChangePareSaham>("EditShredShare");
            f.person.SelectedValue = P3;
            // 50,000 is below the 100,000 minimum that Ready writes into the settings.
            f.dgv1.Rows[0].Cells["NewParehSahmAmount"].Value = "50000";
            Assert.Contains("از حداقل ممکن کمتر است", App.Click(f, "Repeal_Click").Last());
            // Entered with thousands separators; 6,000,000 is more than the member's net pay of
            // 5,000,000 and is refused.
            f.dgv1.Rows[0].Cells["NewParehSahmAmount"].Value = "6,000,000";
            Assert.Contains("از خالص دریافتی شخص بیشتر است", App.Click(f, "Repeal_Click").Last());
            // Neither refusal saved anything, so the share stays at the 500,000 set by Member.
            Assert.Equal(500000, Share(P3));
        }

        [Fact]
        public void WebShareChangeOpensTheShareFormForItsCodeAndLeavesTheListOnceSaved()
        {
            Ready();
            long id = Convert.ToInt64(App.Table("SELECT ISNULL(MAX(ID),0)+1 AS n FROM ChangeShredShare").Rows[0]["n"]);
            // Two web requests from P2: one on code 9999, which Region does not have, and one on
            // the share code.
            App.Sql("INSERT INTO ChangeShredShare (ID, RegionID, PersonelCode, HeirRow, KasrCode, ShredShareAmount) VALUES (" + id + ", " + Region + ", " + P2 + ", 0, 9999, 600000)");
            App.Sql("INSERT INTO ChangeShredShare (ID, RegionID, PersonelCode, HeirRow, KasrCode, ShredShareAmount) VALUES (" + (id + 1) + ", " + Region + ", " + P2 + ", 0, " + Saham + ", 600000)");
            frmChangeShredShare f = Open<frmChangeShredShare>("ChangeShredShare");
            GridEX grid = App.Field<GridEX>(f, "dgv1");
            Func<string, List<string>> ok = code =>
            {
                // Selects the grid row of the request with the given code before its link is
                // clicked.
                grid.Row = grid.GetRows().ToList().FindIndex(r => r.Cells["KasrCode"].Value.ToString() == code);
                return Dialogs.Run(() => App.Call(f, "dgv1_LinkClicked", grid, new ColumnActionEventArgs(grid.RootTable.Columns["btnOk"])), w =>
                {
                    // the share form, locked to the request: its save is what the user presses
                    if (!(w is frmChangePareSaham)) return DialogResult.Yes;
                    Assert.False(((frmChangePareSaham)w).person.Enabled);
                    // BeginInvoke runs the save only after the modal share form has started, then
                    // closes it with Cancel so Dialogs.Run can return.
                    w.BeginInvoke((Action)(() => { App.Call(w, "Repeal_Click", w, EventArgs.Empty); w.DialogResult = DialogResult.Cancel; }));
                    return DialogResult.None;
                });
            };
            // a code the member's region does not have: refused, the request stays
            Assert.Contains("تعریف نشده است", ok("9999").Single());
            Assert.Contains("تغییر پاره سهام با موفقیت اعمال شد", ok(Saham.ToString()).Last());
            Assert.Equal(600000, Share(P2));
            Assert.Equal(600000, Convert.ToInt64(Form3(P2, Saham)["Amount"]));
            // Only the 9999 request remains in the list, because saved requests leave it.
            Assert.Equal(new long[] { id }, App.Table("SELECT ID FROM ChangeShredShare WHERE PersonelCode=" + P2).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])));
            // The refused request is deleted so it does not show in later runs.
            App.Sql("DELETE FROM ChangeShredShare WHERE ID=" + id);
        }

        [Fact]
        public void RegionFormThreeIsRebuiltFromDepositBalancesAndFromLoanBalances()
        {
            Ready();
            frmCreateForm3ForAllMemberCapital f = Open<frmCreateForm3ForAllMemberCapital>("CreateForm3ForAllMemberCapital");
            // Without a region the form refuses and shows a single message.
            Assert.Contains("منطقه را مشخص نمائيد", App.Click(f, "btnOK_Click").Single());
            App.Field<Combo.Combo>(f, "cmbRegion").selectedValue = Region;
            App.Field<RadioButton>(f, "rdoSepordeh").Checked = true;
            Assert.Contains("با موفقيت به فرم 3 منتقل گرديد", App.Click(f, "btnOK_Click").Last());
            foreach (long p in new[] { P1, P2, P3 })
            {
                DataRow r = Form3(p, Saham);
                Assert.Equal(App.Balance(Own(p, Saham)), Convert.ToInt64(r["AllAmount"]));
                Assert.Equal(Share(p), Convert.ToInt64(r["Amount"]));
                // The rebuild adds exactly one Form3Behind row with operation 19 for each member's
                // share code.
                Assert.Single(App.Table("SELECT * FROM Form3Behind WHERE PersonCode=" + p + " AND KasrCode=" + Saham + " AND Form3Operation=19").Rows);
            }
            App.Field<RadioButton>(f, "rdoBedehi").Checked = true;
            Assert.Contains("با موفقیت به پایان رسید", App.Click(f, "btnOK_Click").Last());
            // The loan rebuild reads instalment balances: 24,000,000 for P1 and 12,000,000 for P2,
            // and no row for P3, whose balance nets to zero.
            Assert.Equal(24000000, Convert.ToInt64(Form3(P1, Ghest)["RemainAmount"]));
            Assert.Equal(12000000, Convert.ToInt64(Form3(P2, Ghest)["RemainAmount"]));
            Assert.Null(Form3(P3, Ghest));
        }

        // ------------------------------------------------------------------ J19

        [Fact]
        public void MonthlyFeeIsSavedWithAFormThreeRowAndDeletedAgain()
        {
            Ready();
            frmSaveKarmozdMonthlyDoc f = Open<frmSaveKarmozdMonthlyDoc>("SaveKarmozdMonthlyDoc");
            DataGridViewRow row = f.dgv1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["VamId"].Value.ToString() == loan1.ToString());
            // 23,000,000 left after this instalment, at 4 per thousand
            Assert.Equal("92,000", row.Cells["Karmozd"].Value);
            f.faDate1.SetDate(DateTime.Now);
            Assert.Contains("عمليات با موفقيت انجام شد", App.Click(f, "btnOk_Click").Last());
            string month = " AND YearNo=" + AppSetting.CurentYear + " AND MonthNo=" + AppSetting.CurentMonth;
            DataRow state = App.Table("SELECT * FROM VamKarmozdStates WHERE VamId=" + loan1 + month).Rows.Cast<DataRow>().Single();
            // The saved month is recorded with KarmozdDivision 2 and the 92,000 fee.
            Assert.Equal(2, Convert.ToInt32(state["KarmozdDivision"]));
            Assert.Equal(92000, Convert.ToInt64(state["KarmozdAmount"]));
            Assert.Equal((int)Common.Form3ActionType.Create, Convert.ToInt32(Form3(P1, Karmozd)["ActionTypeId"]));
            // The month is also noted in KarmozdMonthTable under DocId -2, and the saved loans
            // leave the grid.
            Assert.Single(App.Table("SELECT * FROM KarmozdMonthTable WHERE DocId=-2" + month).Rows);
            Assert.Empty(f.dgv1.Rows);

            // Deleting removes the month's state, the month row and the Form 3 row, and lists
            // loan1 again, so later tests find the month unsaved.
            App.Click(f, "btnDelete_Click");
            Assert.Empty(App.Table("SELECT * FROM VamKarmozdStates WHERE VamId=" + loan1 + month).Rows);
            Assert.Empty(App.Table("SELECT * FROM KarmozdMonthTable WHERE 1=1" + month).Rows);
            Assert.Null(Form3(P1, Karmozd));
            Assert.Single(f.dgv1.Rows.Cast<DataGridViewRow>(), r => r.Cells["VamId"].Value.ToString() == loan1.ToString());
        }

        [Fact]
        public void MonthlyFeeIsRefusedWhileALoanDiffersFromItsStatement()
        {
            Ready();
            // 25,000,000 no longer matches the 24,000,000 posted on P1's instalment account, so
            // the save must be refused.
            App.Sql("UPDATE Vams SET RemainAmount=25000000 WHERE ID=" + loan1);
            try
            {
                frmSaveKarmozdMonthlyDoc f = Open<frmSaveKarmozdMonthlyDoc>("SaveKarmozdMonthlyDoc");
                f.faDate1.SetDate(DateTime.Now);
                string shown = App.Click(f, "btnOk_Click").Last();
                Assert.Contains("مغایرت", shown);
                // The refusal message names the member whose loan differs.
                Assert.Contains(P1.ToString(), shown);
                Assert.Empty(App.Table("SELECT * FROM VamKarmozdStates WHERE VamId=" + loan1 + " AND YearNo=" + AppSetting.CurentYear).Rows);
            }
            finally { App.Sql("UPDATE Vams SET RemainAmount=24000000 WHERE ID=" + loan1); }
        }

        [Fact]
        public void FeeOfTheFiscalYearListsTheLoanWhoseFeeIsNotInItsStatement()
        {
            Ready();
            LoanAndShare.frmKarmozdAmountInFiscalYear f = Open<LoanAndShare.frmKarmozdAmountInFiscalYear>("KarmozdAmountInFiscalYear");
            ComboBox years = App.Field<ComboBox>(f, "cmbFiscalyear");
            // The fiscal-year combo items are matched on their Value, so the current fiscal year
            // is picked by its id and not by its position.
            years.SelectedIndex = years.Items.Cast<object>().ToList().FindIndex(i => ValueOf(i) == AccountingEngin.AccountingVariables.FiscalYearId.ToString());
            Assert.Empty(App.Click(f, "btnOk_Click"));
            GridEXRow row = App.Field<GridEX>(f, "dgv1").GetRows().Single(r => r.Cells["PersonCode"].Value.ToString() == P1.ToString());
            // the loan's second year: 24,000,000 at 4 per thousand, nothing billed on the fee code
            Assert.Equal(96000L, Convert.ToInt64(row.Cells["KarmozdAmountInFiscalYear"].Value));
            // The difference equals the whole fee, 24,000,000 × 4 / 1000 = 96,000, since nothing
            // is checked here as billed on the fee code.
            Assert.Equal(96000L, Convert.ToInt64(row.Cells["DiffAmount"].Value));
        }

        [Fact]
        public void FeesOfMembersWithoutDebtAreSettledByOneVoucherAndAFormThreeDelete()
        {
            Ready();
            LoanAndShare.frmKarmozdTasvieh f = Open<LoanAndShare.frmKarmozdTasvieh>("KarmozdTasvieh");
            App.Field<ComboBox>(f, "cmbRegion").SelectedValue = Region;
            // Creating a voucher before the list has been shown is refused with a single message.
            Assert.Contains("ابتدا دکمه نمایش را بزنید", App.Click(f, "btnPrint_Click").Single());
            Assert.Empty(App.Click(f, "btnOk_Click"));
            // Only P3 is listed: P1 and P2 still have loan debt, and P3 owes 300,000 of fee.
            GridEXRow row = App.Field<GridEX>(f, "dgv1").GetRows().Single();
            Assert.Equal(P3.ToString(), row.Cells["PersonelCode"].Value.ToString());
            Assert.Equal(300000L, Convert.ToInt64(row.Cells["KarmozdAmount"].Value));
            App.Field<CheckBox>(f, "chkCreateForm3").Checked = true;
            Assert.Contains("ایجاد شد", App.Click(f, "btnPrint_Click").Last());
            // The voucher clears P3's fee account to zero with a single doc of the settlement type
            // whose debit total is 300,000.
            Assert.Equal(0, App.Balance(Own(P3, Karmozd)));
            DataRow doc = App.Table("SELECT * FROM docs WHERE docType=N'" + AccountingEngin.AccountingVariables.DocType_TasviyehKarmozMemebrWhereHasNotBedehi + "'").Rows.Cast<DataRow>().Single();
            Assert.Equal(300000m, Convert.ToDecimal(doc["debtorSum"]));
            Assert.Equal((int)Common.Form3ActionType.Delete, Convert.ToInt32(Form3(P3, Karmozd)["ActionTypeId"]));
            // The Form 3 delete is traced back to that same voucher through Form3Behind.docId.
            Assert.Equal(Convert.ToInt64(doc["docId"]), Convert.ToInt64(App.Table("SELECT docId FROM Form3Behind WHERE PersonCode=" + P3 + " AND KasrCode=" + Karmozd).Rows[0]["docId"]));
        }

        [Fact]
        public void RevenueIsSharedByDepositsThenTheMainWindowClosesItsForms()
        {
            Ready();
            // Adds 3,000,000 to the revenue account before the share-out.
            App.Post(3000000, bank, revenue, DateTimeManager.GetNowDateLong());
            AccountingEngin.frmDistributeKarmozd f = Open<AccountingEngin.frmDistributeKarmozd>("DistributeKarmozd");
            // The account combo is matched by its Value, the account id, so the revenue account is
            // chosen.
            App.Field<ComboBox>(f, "cmbHesab").SelectedItem = App.Field<ComboBox>(f, "cmbHesab").Items.Cast<object>().Single(i => ValueOf(i) == revenue.ToString());
            long amount = App.Remain(revenue);
            // The label must show the account's remaining balance before anything is shared.
            Assert.Equal(amount.ToString(), App.Field<Label>(f, "lblKarmozeRemain").Text);
            App.Field<ComboBox>(f, "cmbFiscalyear").SelectedIndex = 0;
            long before1 = App.Balance(Own(P1, Saham)), before2 = App.Balance(Own(P2, Saham));
            Assert.Contains("ایجاد شد", App.Click(f, "btnOK_Click").Last());
            // Sharing moves the whole remaining balance out of the revenue account.
            Assert.Equal(0, App.Remain(revenue));
            long share1 = App.Balance(Own(P1, Saham)) - before1, share2 = App.Balance(Own(P2, Saham)) - before2;
            // in proportion to the deposits of the year (P2 holds twice P1), less any rounding moved onto a row
            Assert.True(share1 > 0 && Math.Abs(share2 - 2 * share1) < 1000, share1 + " / " + share2);
            DataRow r = Form3(P2, Saham);
            Assert.Equal(App.Balance(Own(P2, Saham)), Convert.ToInt64(r["AllAmount"]));
            // The newest operation logged for P2's share on a voucher must be the fee-balance
            // share-out.
            Assert.Equal((int)Common.Form3Operations.TaghsimeMandehKarmozd, Convert.ToInt32(App.Table("SELECT MAX(Form3Operation) AS o FROM Form3Behind WHERE PersonCode=" + P2 + " AND KasrCode=" + Saham + " AND docId>0").Rows[0]["o"]));
            // After the voucher, the main window holds no docked forms.
            Assert.Empty(App.Field<DockPanel>(main, "dockPanel").Contents);
        }

        [Fact]
        public void RevenueIsSharedByLoansPaidThisYearOnlyThroughTheCodePairs()
        {
            Ready();
            App.Post(2000000, bank, revenue, DateTimeManager.GetNowDateLong());
            AccountingEngin.frmDistributeKarmozd f = Open<AccountingEngin.frmDistributeKarmozd>("DistributeKarmozd");
            App.Field<ComboBox>(f, "cmbHesab").SelectedItem = App.Field<ComboBox>(f, "cmbHesab").Items.Cast<object>().Single(i => ValueOf(i) == revenue.ToString());
            App.Field<RadioButton>(f, "rdoBasedOnPayVams").Checked = true;
            // Builds a handler for the code-pair dialog: it puts the given share code beside the
            // instalment code, saves, and exits if the dialog is still open. Other windows are
            // answered Yes.
            Func<string, Func<Form, DialogResult>> pair = code => w =>
            {
                if (!(w is SystemSettings.frmEquValentGhestAndParesahamCodes)) return DialogResult.Yes;
                DataGridView g = App.Field<DataGridView>(w, "dgv1");
                g.Rows.Cast<DataGridViewRow>().Single(x => x.Cells["GhestCode"].Value.ToString() == Ghest.ToString()).Cells["PareSahamCode"].Value = code;
                w.BeginInvoke((Action)(() => { App.Call(w, "btnOk_Click", w, EventArgs.Empty); if (w.Visible) App.Call(w, "BTNExit_Click", w, EventArgs.Empty); }));
                return DialogResult.None;
            };
            // no pair chosen: the dialog says so and gives none, and the share is refused
            List<string> shown = Dialogs.Run(() => App.Call(f, "btnSetting_Click", f, EventArgs.Empty), pair(null));
            Assert.Contains("کد پاره سهام معادل انتخاب نشده است", shown.Last());
            shown = App.Click(f, "btnOK_Click");
            // Without a pair the share-out must stop at its first message; the joined text shows
            // every message if it does not.
            Assert.True(shown.Count == 1, string.Join(" || ", shown));
            Assert.Contains("معادل سازی کد های کسر قسط و پاره سهام انجام نشده است", shown.Single());
            Dialogs.Run(() => App.Call(f, "btnSetting_Click", f, EventArgs.Empty), pair(Saham.ToString()));
            long amount = App.Remain(revenue), before = App.Balance(Own(P2, Saham));
            // One more than the remaining balance is refused with a single message.
            App.Field<TextBox>(f, "txtKarmozdRemain").Text = (amount + 1).ToString();
            Assert.Contains("بیشتر از مبلغ مانده", App.Click(f, "btnOK_Click").Single());
            App.Field<TextBox>(f, "txtKarmozdRemain").Text = amount.ToString();
            Assert.Contains("ایجاد شد", App.Click(f, "btnOK_Click").Last());
            // only P2 took a loan this year on the paired instalment code
            Assert.Equal(amount, App.Balance(Own(P2, Saham)) - before);
            Assert.Equal(App.Balance(Own(P2, Saham)), Convert.ToInt64(Form3(P2, Saham)["AllAmount"]));
        }
    }
}
