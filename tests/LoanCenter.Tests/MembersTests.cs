using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// The member jobs: the board (J5), board and staff fees (J6), the member list with enrolment and editing (J7),
    /// cancelling a membership (J9), the full statement (J10) and region changes (J11), each from the main window's
    /// menu on regions, members and vouchers made here.
    /// </summary>
    public class MembersTests
    {
        // A: the list, enrolment, cancellation and statement; B: where P5 moves; O -> N: a move whose two regions
        // use the same deduction code numbers; D: a region whose members are taken out.
        const long A = 9101, B = 9102, O = 9103, N = 9104, D = 9105;
        /// <summary>
        /// O and N deliberately share SahamON and GhestON; each region still gets its own
        /// KossooratCodes row, so a code number is unique only together with a region.
        /// </summary>
        const int SahamA = 9111, GhestA = 9121, SahamB = 9112, GhestB = 9122, SahamON = 9131, GhestON = 9141, SahamD = 9151, GhestD = 9161;
        const long P1 = 9100001, P2 = 9100002, P3 = 9100003, P4 = 9100004, P5 = 9100005, P6 = 9100006, P7 = 9100007;
        /// <summary>
        /// Shared by every test in the class: the data and the window are made once, and each test
        /// works on its own persons so that the others' changes do not disturb it.
        /// </summary>
        static frmMain main;
        static long bank, deposits, loans, fundCapital, fundDebt, today, start;

        static void Ready()
        {
            App.LoggedIn();
            // Only the first test to run builds the data; later tests reuse the same window and
            // rows.
            if (main == null)
            {
                // A first window is shown and closed so its start-up work, including the database
                // update, runs before rows are written into the tables.
                using (frmMain first = new frmMain())
                    Dialogs.Run(() => { first.Show(); first.Close(); });
                MakeData();
                // The working window is made after MakeData so its start-up reads the settings row
                // and the regions inserted there.
                main = new frmMain();
                Dialogs.Run(() => { main.Show(); Application.DoEvents(); });
            }
        }

        static void MakeData()
        {
            App.Sql("IF NOT EXISTS (SELECT * FROM ActionType) INSERT INTO ActionType (CodeID, Description) VALUES (1, N'ایجاد'), (2, N'ویرایش'), (3, N'حذف')");
            // the fund's smallest share, which the main window reads from the settings row
            App.Sql("UPDATE Setting SET PareSahamMin=100000");
            // A date is a yyyymmdd number: for 14030415, year is 1403, start is 14030101, the
            // fiscal year ends 14031229 and the month is 4.
            today = DateTimeManager.GetNowDateLong();
            long year = today / 10000;
            start = year * 10000 + 101;
            // The fiscal year is added only once per start date; its id is the largest one plus 1,
            // or 1 on an empty table.
            App.Sql("IF NOT EXISTS (SELECT * FROM fiscalYears WHERE startDate=" + start + ") INSERT INTO fiscalYears (fiscalYearId, title, startDate, endDate) SELECT ISNULL(MAX(fiscalYearId),0)+1, N'سال مالی " + year + "', " + start + ", " + (year * 10000 + 1229) + " FROM fiscalYears");
            // the latest payroll month: Form 3 rows are written only while there is one
            App.Sql("INSERT INTO SalaryFileDocs (orgId, regionId, docYear, docMonth, docId, IsFirst) VALUES (1, " + A + ", " + year + ", " + (today / 100 % 100) + ", 0, 0)");
            bank = App.Account("بانک آزمون اعضا", 91001, 1, 0, 0);
            deposits = App.Account("سپرده اعضا آزمون", 91002, 1, 0, 1);
            loans = App.Account("وام اعضا آزمون", 91003, 1, 0, 1);
            fundCapital = App.Account("سرمایه نامشخص آزمون", 91004, 1, 0, 0);
            fundDebt = App.Account("بدهی نامشخص آزمون", 91005, 1, 0, 0);
            foreach (var r in new[] { new { id = A, s = SahamA, g = GhestA }, new { id = B, s = SahamB, g = GhestB }, new { id = O, s = SahamON, g = GhestON }, new { id = N, s = SahamON, g = GhestON }, new { id = D, s = SahamD, g = GhestD } })
            {
                App.Sql("INSERT INTO ActiveRegions (ID, Code, Title, IsBase, IsActive, IsRetired, DebtorAcountID, CreditorAccountID, CurentYear, CurentMonth, ActivityStep, BankType) VALUES ("
                    + r.id + ", N'" + r.id + "', N'منطقه آزمون " + r.id + "', 1, 1, 0, 0, 0, " + year + ", " + (today / 100 % 100) + ", 0, 0)");
                // Account numbers are unique per region and kind: region 9101 gets 9191011 for its
                // share code and 9191012 for its instalment code.
                Code(r.s, App.Account("سپرده کد " + r.s + " منطقه " + r.id, 9100000 + r.id * 10 + 1, 2, deposits, 1), 0, r.id);
                Code(r.g, App.Account("وام کد " + r.g + " منطقه " + r.id, 9100000 + r.id * 10 + 2, 2, loans, 1), 1, r.id);
            }
            // P1 has a 5,000,000 deposit and a 2,000,000 debt, P2 a 3,000,000 deposit and no debt,
            // P3 is no member, and P4 and P5 are members without loans; the tests below rely on
            // these amounts.
            Person(P1, "علی", "رضایی", A); Join(P1, SahamA, A, 5000000); Owe(P1, GhestA, A, 2000000);
            Person(P2, "مریم", "احمدی", A); Join(P2, SahamA, A, 3000000);
            Person(P3, "حسن", "کریمی", A);
            Person(P4, "رضا", "موسوی", A); Join(P4, SahamA, A, 1000000);
            Person(P5, "زهرا", "نوری", A); Join(P5, SahamA, A, 700000);
            // P6 was moved from O to N; its balances still stand in O
            Person(P6, "فاطمه", "کاظمی", O); Join(P6, SahamON, O, 1000000); Owe(P6, GhestON, O, 400000);
            // AreaCodeID_Old is what pairs P6 with O when the balance-transfer form lists persons
            // by old and current region.
            App.Sql("UPDATE Personnel SET AreaCodeID=" + N + ", AreaCodeID_Old=" + O + " WHERE PersonnelCode=" + P6);
            Person(P7, "محمد", "صادقی", D); Join(P7, SahamD, D, 800000); Owe(P7, GhestD, D, 300000);
            // The region list is loaded again so forms see the regions just inserted.
            LoanCenter.Regions.LoadAllRegions();
        }

        static void Code(int code, long account, int ghest, long region)
        {
            // The ID is the largest one plus 1, which is 1 on an empty table.
            App.Sql("INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment, PareSahamMinValue) SELECT ISNULL(MAX(ID),0)+1, " + code + ", " + account + ", " + ghest + ", " + region + ", N'کد " + code + "', 0 FROM KossooratCodes");
        }

        static void Person(long code, string first, string last, long region)
        {
            // AreaCodeID_Old 0 marks a person never moved, and IsManuallyCreated 0 marks a payroll
            // person, whom the member list refuses to delete.
            App.Sql("INSERT INTO Personnel (PersonnelCode, NationalCode, FirstName, LastName, FatherName, BirthCertificate, EmployeeTypeID, EmployeeTypeTitle, NetPayments, NetHokm, SumTotal, BirthDate, PayStatuse, SalaryDate, Sex, AreaCodeID, AreaCodeID_Old, OrganizationalUnitCode, BankCode, AcountNum, PhoneNum, IsDead, IsManuallyCreated) VALUES ("
                + code + ", N'" + code + "', N'" + first + "', N'" + last + "', N'حسن', N'1', N'1', N'شاغل', 5000000, 6000000, 7000000, 13600101, 1, " + today + ", 1, " + region + ", 0, N'1', N'1', N'', N'', 0, 0)");
        }

        /// <summary>A member with a share of 200,000 on the region's deposit code and a deposit.</summary>
        static void Join(long code, int saham, long region, long deposit)
        {
            // SuspendState 1 is the state the tests expect of an active member; MemberNum is the
            // last three digits, so 9100001 gives "1".
            App.Sql("INSERT INTO Member (ID, PersonelCode, RequestNum, MemberNum, MembershipStartDate, ShredShareAmount, SuspendState, SuspendOrder) SELECT ISNULL(MAX(ID),0)+1, " + code + ", N'', N'" + code % 1000 + "', " + start + ", 200000, 1, 0 FROM Member");
            common.DBAccess db = common.commonFunction.getDB();
            Common.LoanManager.CreateAndSetValueDeductionCodeID(MemberId(code), 0, 0, saham, CodeId(saham, region), 200000, db);
            db.Clear();
            // The bank is debited and the member's share account credited; with App.Balance taken
            // as credit minus debit, the share shows the deposit as a positive balance.
            App.Post(deposit, bank, Own(code, saham, region), start + 100);
        }

        /// <summary>A paid loan of the member on the region's instalment code, all of it still owed.</summary>
        static void Owe(long code, int ghest, long region, long amount)
        {
            // Dated five days after the deposit; the member's loan account is debited, so its
            // balance is minus the amount.
            App.Post(amount, Own(code, ghest, region), bank, start + 105);
            // The new ID is read first because it is also used as the request, order and loan
            // numbers.
            long id = Convert.ToInt64(App.Table("SELECT ISNULL(MAX(ID),0)+1 AS n FROM Vams").Rows[0]["n"]);
            // GhestCount is amount / 100,000: 2,000,000 gives 20 instalments, 400,000 gives 4 and
            // 300,000 gives 3; RemainAmount equals the amount, so nothing is repaid yet.
            App.Sql("INSERT INTO Vams (ID, MemberID, ReqNum, RequestDate, RequestAmount, LoanState, OrderNumber, PaymentAmount, RemainAmount, GhestCode, GhestAmount, GhestCount, LastGhestYear, LastGhestMonth, LastGhestAmount, FinishDate, PayDate, KarmozdAmount, VamNumber, docId) VALUES ("
                + id + ", " + MemberId(code) + ", N'" + id + "', " + (start + 105) + ", " + amount + ", 8, " + id + ", " + amount + ", " + amount + ", " + ghest + ", 100000, " + (amount / 100000) + ", 0, 0, 100000, 0, " + (start + 105) + ", 0, " + id + ", 0)");
        }

        static long MemberId(long code) { return Member.GetMemberID(common.commonFunction.getDB(), code, 0); }
        /// <summary>
        /// Throws when the region has no such code, since Rows[0] of an empty table does not exist.
        /// </summary>
        static long CodeId(int kasr, long region) { return Convert.ToInt64(App.Table("SELECT ID FROM KossooratCodes WHERE Code=" + kasr + " AND RegionId=" + region).Rows[0]["ID"]); }

        /// <summary>The member's account of a deduction code of a region, made the way the program makes it.</summary>
        static long Own(long code, int kasr, long region)
        {
            DataTable t = App.Table("SELECT ma.AccountID FROM MemberAcountIDs ma INNER JOIN KossooratCodes k ON ma.KossoratCodeID=k.ID WHERE ma.PersonelCode=" + code + " AND k.Code=" + kasr + " AND k.RegionId=" + region);
            // An existing account is returned, so calling Own again for the same code and region
            // never opens a second one.
            if (t.Rows.Count > 0) return Convert.ToInt64(t.Rows[0]["AccountID"]);
            common.DBAccess db = common.commonFunction.getDB();
            long parent = Convert.ToInt64(App.Table("SELECT accountId FROM KossooratCodes WHERE ID=" + CodeId(kasr, region)).Rows[0]["accountId"]);
            // IsGhest 0 marks a share code, which gets a capital account; any other value gets a
            // loan account.
            bool saham = Convert.ToInt32(App.Table("SELECT IsGhest FROM KossooratCodes WHERE ID=" + CodeId(kasr, region)).Rows[0]["IsGhest"]) == 0;
            long acc = Common.LoanManager.CreateMemberAccount(code, MemberId(code), 0, 0, kasr, "حساب " + code, parent, CodeId(kasr, region), saham ? "CapitalAccount" : "LoanAccount", db, false);
            db.Clear();
            return acc;
        }

        static T Open<T>(string key) where T : Form
        {
            // Opening a menu key must show no dialog; Last picks the newest form of that type in
            // the dock panel.
            Assert.Empty(Dialogs.Run(() => App.Call(main, "OpenMenu", key)));
            return App.Field<DockPanel>(main, "dockPanel").Contents.OfType<T>().Last();
        }

        static List<string> Link(Form form, Janus.Windows.GridEX.GridEX g, string handler, string column, string key, string value, Func<Form, DialogResult> answer = null)
        {
            Janus.Windows.GridEX.GridEXRow[] rows = g.GetRows();
            // Fails if the value is not listed; a cell whose value is null would throw in
            // ToString.
            int i = Array.FindIndex(rows, r => r.Cells[column].Value.ToString() == value);
            Assert.True(i >= 0, value + " not listed");
            g.MoveTo(i);
            // Moves to the row first, because the handler acts on the grid's current row.
            return Dialogs.Run(() => App.Call(form, handler, g, new Janus.Windows.GridEX.ColumnActionEventArgs(g.RootTable.Columns[key])), answer);
        }

        static List<string> Listed(Janus.Windows.GridEX.GridEX g, string column)
        {
            // Convert.ToString turns a null cell into an empty string instead of throwing.
            return g.GetRows().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        // J5
        [Fact]
        public void BoardChairmanIsChosenFromTheMenuAndASecondChoiceReplacesHim()
        {
            Ready();
            frmSetHayatModire f = Open<frmSetHayatModire>("DefineHayatModire");
            foreach (long p in new[] { P1, P2 })
                App.Click(f, "BTNAddRegion_Click", w =>
                {
                    frmSelectHayatModire s = w as frmSelectHayatModire;
                    // Every dialog other than the choice form is answered Yes.
                    if (s == null) return DialogResult.Yes;
                    s.person.SelectedValue = p;
                    App.Field<ComboBox>(s, "cmbSemat").SelectedIndex = 0;
                    App.Field<TextBox>(s, "txtFishNo").Text = "م-" + p;
                    Dialogs.Run(() => App.Call(s, "btnOk_Click", s, EventArgs.Empty));
                    return DialogResult.OK;
                });
            // After two choices only one chairman row remains, and it belongs to the second
            // person.
            DataTable t = App.Table("SELECT * FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=1");
            Assert.Single(t.Rows);
            Assert.Equal(P2.ToString(), t.Rows[0]["PersonnelID"].ToString());
            Assert.True(Convert.ToBoolean(t.Rows[0]["ISSignatureOwner"]));
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            Assert.Contains(g.GetRows(), r => r.Cells["Title"].Text == "رئيس هیئت مديره" && r.Cells["NameAndFamily"].Value.ToString() == "مریم احمدی");
            Assert.Equal(P2, Member.Boss.personCode);
            f.Close();
        }

        // J7
        [Fact]
        public void MemberListShowsBalancesAndEditsAPayrollMember()
        {
            Ready();
            frmMembersManagement f = Open<frmMembersManagement>("MembersStatics");
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            Assert.Contains(P1.ToString(), Listed(g, "PersonnelCode"));
            // Ticking the box makes the list show balances: P1's deposit of 5,000,000 and debt of
            // 2,000,000.
            App.Field<CheckBox>(f, "chkRemainVamAndSepordeh").Checked = true;
            Janus.Windows.GridEX.GridEXRow row = g.GetRows().First(r => r.Cells["PersonnelCode"].Value.ToString() == P1.ToString());
            Assert.Equal(5000000m, Convert.ToDecimal(row.Cells["Copital"].Value));
            Assert.Equal(2000000m, Convert.ToDecimal(row.Cells["LoanAmount"].Value));


            Link(f, g, "GEXMembersInfo_LinkClicked", "PersonnelCode", "btnEdit", P4.ToString(), w =>
            {
                frmEditMember e = w as frmEditMember;
                if (e == null) return DialogResult.Yes;
                e.txtMemberNum.Text = "4004";
                e.txtNationalCode.Text = "0012345678";
                Dialogs.Run(() => App.Call(e, "btnOk_Click", e, EventArgs.Empty));
                return DialogResult.OK;
            });
            DataRow m = App.Table("SELECT m.MemberNum, p.NationalCode FROM Member m INNER JOIN Personnel p ON m.PersonelCode=p.PersonnelCode WHERE p.PersonnelCode=" + P4).Rows[0];
            Assert.Equal("4004", m["MemberNum"].ToString());
            Assert.Equal("0012345678", m["NationalCode"].ToString());
            f.Close();
        }

        // J7: a person off the payroll is defined, listed, and deleted from the list; a payroll person cannot be
        [Fact]
        public void ManuallyDefinedPersonIsListedAndOnlyHeCanBeDeleted()
        {
            Ready();
            List<string> shown = Dialogs.Run(() => App.Call(main, "OpenMenu", "DefineNewPerson"), w =>
            {
                frmNewPerson p = w as frmNewPerson;
                if (p == null) return DialogResult.Yes;
                App.Field<TextBox>(p, "txtPersonnelCode").Text = "9100099";
                App.Field<TextBox>(p, "txtFirstName").Text = "سارا";
                App.Field<TextBox>(p, "txtLastName").Text = "امینی";
                App.Field<TextBox>(p, "txtNationalCode").Text = "0099887766";
                Dialogs.Run(() => App.Call(p, "btnOk_Click", p, EventArgs.Empty));
                return DialogResult.OK;
            });
            DataRow person = App.Table("SELECT * FROM Personnel WHERE PersonnelCode=9100099").Rows[0];
            Assert.True(Convert.ToBoolean(person["IsManuallyCreated"]));
            // A person defined off the payroll also becomes an active member at once.
            Assert.Single(App.Table("SELECT * FROM Member WHERE PersonelCode=9100099 AND SuspendState=1").Rows);

            frmMembersManagement f = Open<frmMembersManagement>("MembersStatics");
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            Assert.Contains("9100099", Listed(g, "PersonnelCode"));
            // P2 comes from the payroll, so deleting him is refused with a message.
            shown = Link(f, g, "GEXMembersInfo_LinkClicked", "PersonnelCode", "btnDelete", P2.ToString());
            Assert.Contains(shown, s => s.Contains("قابل حذف نمي باشند"));
            Link(f, g, "GEXMembersInfo_LinkClicked", "PersonnelCode", "btnDelete", "9100099");
            Assert.Empty(App.Table("SELECT * FROM Personnel WHERE PersonnelCode=9100099").Rows);
            Assert.Empty(App.Table("SELECT * FROM Member WHERE PersonelCode=9100099").Rows);
            Assert.DoesNotContain("9100099", Listed(g, "PersonnelCode"));
            f.Close();
        }

        // J7: AddMember
        [Fact]
        public void EnrolmentOpensTheShareAccountAndAsksThePayrollToDeduct()
        {
            Ready();
            List<string> shown = Dialogs.Run(() => App.Call(main, "OpenMenu", "AddMember"), w =>
            {
                frmNewMember m = w as frmNewMember;
                if (m == null) return DialogResult.Yes;
                m.person.SelectedValue = P3;
                App.Field<common.NumberBox>(m, "txtShredShare").Value = 50000;
                // below the fund's smallest share: refused
                Assert.Contains(Dialogs.Run(() => App.Call(m, "btnOk_Click", m, EventArgs.Empty)), s => s.Contains("کمتر است"));
                App.Field<common.NumberBox>(m, "txtShredShare").Value = 300000;
                Dialogs.Run(() => App.Call(m, "btnOk_Click", m, EventArgs.Empty));
                return DialogResult.OK;
            });
            Assert.Single(App.Table("SELECT * FROM Member WHERE PersonelCode=" + P3 + " AND SuspendState=1").Rows);
            // P3 is in region A, so his share account is opened on A's share code.
            Assert.Single(App.Table("SELECT * FROM MemberAcountIDs WHERE PersonelCode=" + P3 + " AND KossoratCodeID=" + CodeId(SahamA, A)).Rows);
            // DeductionsCodeID holds the code number here, while KossoratCodeID in MemberAcountIDs
            // holds the code's row ID.
            Assert.Equal("300000", App.Table("SELECT ShredShareAmount FROM MemberHeirDeductionsCodes WHERE memberID=" + MemberId(P3) + " AND DeductionsCodeID=" + SahamA).Rows[0][0].ToString());
            // A Form3 row exists only because MakeData wrote a payroll month for region A.
            DataRow f3 = App.Table("SELECT * FROM Form3 WHERE PersonCode=" + P3 + " AND KasrCode=" + SahamA).Rows[0];
            Assert.Equal("300000", f3["Amount"].ToString());
        }

        // J7: AddMember for an heir of a payroll person
        [Fact]
        public void HeirIsEnrolledOnHisParentsRegion()
        {
            Ready();
            // an heir of P4 as the payroll file brings it, not a member
            App.Sql("INSERT INTO Heir (ID, ParentPersonnelCode, HeirRow, FirstName, LastName, Relation, NetPay, AccountNum, CreditorACID, DebtorACID, MembershipStartDate, MembershipEndDate, ShredShareAmount, ShredShareDate, DeductionsCodeID, SuspendState, SuspendOrder, HeirNum, RequestNum, PhoneNum, Email, Address, AvordehAvalieh, SendToCenterState, SendToCenterDate) VALUES (9101, "
                + P4 + ", 1, N'نرگس', N'موسوی', N'همسر', 3000000, N'', 0, 0, 0, 0, 0, 0, 0, " + (int)Common.LoanState.SuspendedState + ", 0, N'', N'', N'', N'', N'', 0, 0, 0)");
            // as the membership request inbox opens it for an heir's request
            frmNewMember m = new frmNewMember();
            m.chkVoras.Checked = true;
            m.person.SelectedValue = P4;
            // With the heir box ticked, choosing P4 selects his heir row 1.
            Assert.Equal(1L, m.cmbVoras.SelectedValue);
            m.PhoneNum.Text = "09120000001";
            Assert.Empty(Dialogs.Run(() => App.Call(m, "btnOk_Click", m, EventArgs.Empty)));
            Assert.Equal(common.vars.NEXT_STATE, m.winState);
            DataRow h = App.Table("SELECT * FROM Heir WHERE ID=9101").Rows[0];
            Assert.Equal(((int)MembreStatus.Faal).ToString(), h["SuspendState"].ToString());
            Assert.Equal("09120000001", h["PhoneNum"].ToString());
            Assert.Single(App.Table("SELECT * FROM HeirAcountIDs WHERE HeirID=9101 AND HeirRow=1").Rows);
            Assert.Equal("1", App.Table("SELECT HeirRow FROM Form3 WHERE PersonCode=" + P4 + " AND KasrCode=" + SahamA).Rows[0][0].ToString());
        }

        // J9
        [Fact]
        public void CancellingAMemberWithoutDebtQueuesHisDepositForRefund()
        {
            Ready();
            frmRemoveMemberShip f = Open<frmRemoveMemberShip>("RepealMembership");
            common.SearchBox person = App.Field<common.SearchBox>(f, "person");
            Dialogs.Run(() => person.SelectedValue = P1);
            Assert.Equal("5000000", App.Field<TextBox>(f, "txtCurrentCapital").Text.Replace(",", ""));
            Assert.Equal("2000000", App.Field<TextBox>(f, "txtCurrentDebtor").Text.Replace(",", ""));
            // P1 still owes 2,000,000, so cancellation is refused and no refund row is written.
            Assert.Contains(App.Click(f, "Repeal_Click"), s => s.Contains("شخص داراي بدهي را نمي توانيد لغو عضويت نمائيد"));
            Assert.Empty(App.Table("SELECT * FROM Esterdads WHERE MemberID=" + MemberId(P1)).Rows);

            Dialogs.Run(() => person.SelectedValue = P2);
            List<string> shown = App.Click(f, "Repeal_Click");
            Assert.Contains(shown, s => s.Contains("در نوبت پرداخت استرداد"));
            DataRow e = App.Table("SELECT * FROM Esterdads WHERE MemberID=" + MemberId(P2)).Rows[0];
            // The refund is P2's whole 3,000,000 deposit.
            Assert.Equal("3000000", e["PaymentAmount"].ToString());
            Assert.Equal("4", e["EsterdadState"].ToString());
            Assert.Equal(((int)Common.MemberEvents.SetMemberShipEnd_WaitingForPayment_Chk).ToString(), App.Table("SELECT SuspendState FROM Member WHERE PersonelCode=" + P2).Rows[0][0].ToString());
            // A Form3 delete row asks the payroll to stop the share deduction.
            Assert.Single(App.Table("SELECT * FROM Form3 WHERE PersonCode=" + P2 + " AND KasrCode=" + SahamA + " AND ActionTypeId=" + (int)Common.Form3ActionType.Delete).Rows);
            f.Close();
        }

        // J9: a member whose heir is enrolled on the same deposit code
        [Fact]
        public void CancellingAMemberKeepsHisHeirsForm3RowOfTheSameCode()
        {
            Ready();
            const long P8 = 9100008;
            Person(P8, "کاظم", "حیدری", A); Join(P8, SahamA, A, 400000);
            App.Sql("INSERT INTO Heir (ID, ParentPersonnelCode, HeirRow, FirstName, LastName, Relation, NetPay, AccountNum, CreditorACID, DebtorACID, MembershipStartDate, MembershipEndDate, ShredShareAmount, ShredShareDate, DeductionsCodeID, SuspendState, SuspendOrder, HeirNum, RequestNum, PhoneNum, Email, Address, AvordehAvalieh, SendToCenterState, SendToCenterDate) VALUES (9108, "
                + P8 + ", 1, N'سارا', N'حیدری', N'همسر', 3000000, N'', 0, 0, 0, 0, 0, 0, 0, " + (int)Common.LoanState.SuspendedState + ", 0, N'', N'', N'', N'', N'', 0, 0, 0)");
            frmNewMember m = new frmNewMember();
            m.chkVoras.Checked = true;
            m.person.SelectedValue = P8;
            m.PhoneNum.Text = "09120000008";
            Assert.Empty(Dialogs.Run(() => App.Call(m, "btnOk_Click", m, EventArgs.Empty)));
            string heirRow = "SELECT * FROM Form3 WHERE PersonCode=" + P8 + " AND KasrCode=" + SahamA + " AND HeirRow=1";
            // Enrolling the heir writes a Form3 row of its own, with HeirRow 1, on the parent's
            // share code.
            Assert.Single(App.Table(heirRow).Rows);

            frmRemoveMemberShip f = Open<frmRemoveMemberShip>("RepealMembership");
            Dialogs.Run(() => App.Field<common.SearchBox>(f, "person").SelectedValue = P8);
            Assert.Contains(App.Click(f, "Repeal_Click"), s => s.Contains("در نوبت پرداخت استرداد"));
            // Only the member's own row (HeirRow 0 or less) gets a delete row; the heir's row on
            // the same code stays.
            Assert.Single(App.Table("SELECT * FROM Form3 WHERE PersonCode=" + P8 + " AND KasrCode=" + SahamA + " AND HeirRow<=0 AND ActionTypeId=" + (int)Common.Form3ActionType.Delete).Rows);
            Assert.Single(App.Table(heirRow).Rows);
            f.Close();
        }

        // J10
        [Fact]
        public void FullStatementFromTheMenuShowsTheChosenMembersLoanRows()
        {
            Ready();
            AccountingEngin.frmViewFullPersonBill f = Open<AccountingEngin.frmViewFullPersonBill>("ViewFullBill");
            Dialogs.Run(() => App.Field<common.SearchBox>(f, "person").SelectedValue = P1);
            ComboBox codes = App.Field<ComboBox>(f, "cmbKossoratType");
            Assert.Contains(codes.Items.Cast<object>(), i => i.ToString().StartsWith(GhestA + " ["));
            DataGridView g = App.Field<DataGridView>(f, "dgv2");
            List<string> texts = g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))).ToList();
            Assert.Contains(texts, t => t.Replace(",", "") == "2000000");
            f.Close();
        }
        // J11: one person moved from the menu
        [Fact]
        public void MovingAPersonToAnotherRegionOpensHisAccountsThere()
        {
            Ready();
            frmChangePersonRegion f = Open<frmChangePersonRegion>("ChangeMemberRegion");
            // Choosing the person fills his current region, A.
            Dialogs.Run(() => f.person.SelectedValue = P5);
            Assert.Equal(A, App.Field<Combo.Combo>(f, "cmbCurrentRegion").selectedValue);
            App.Field<Combo.Combo>(f, "cmbNewRegion").selectedValue = B;
            List<string> shown = App.Click(f, "btnOk_Click");
            Assert.Contains(shown, s => s.Contains("جابجائي با موفقيت انجام گرديد"));
            DataRow p = App.Table("SELECT AreaCodeID, AreaCodeID_Old FROM Personnel WHERE PersonnelCode=" + P5).Rows[0];
            Assert.Equal(B.ToString(), p["AreaCodeID"].ToString());
            Assert.Equal(A.ToString(), p["AreaCodeID_Old"].ToString());
            // After the move P5 has accounts on both of region B's codes.
            Assert.Single(App.Table("SELECT * FROM MemberAcountIDs WHERE PersonelCode=" + P5 + " AND KossoratCodeID=" + CodeId(SahamB, B)).Rows);
            Assert.Single(App.Table("SELECT * FROM MemberAcountIDs WHERE PersonelCode=" + P5 + " AND KossoratCodeID=" + CodeId(GhestB, B)).Rows);
            // moving again to the same region is refused
            Assert.Contains(App.Click(f, "btnOk_Click"), s => s.Contains("محل مبداء و مقصد یکسان هستند"));
            f.Close();
        }

        // J11: many persons moved from an .xlsx file
        [Fact]
        public void PersonsListedInAnExcelFileMoveToTheChosenRegion()
        {
            Ready();
            // The third person is left out of the file and must stay in A with no old region.
            Person(91000008, "سارا", "امینی", A); Person(91000009, "امیر", "حیدری", A); Person(91000010, "نادر", "رحیمی", A);
            // A unique name in the temp folder keeps runs apart; the file is deleted in the
            // finally block.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lc-region-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (OfficeOpenXml.ExcelPackage x = new OfficeOpenXml.ExcelPackage())
            {
                OfficeOpenXml.ExcelWorksheet ws = x.Workbook.Worksheets.Add("Sheet1");
                // The region column reads "1", yet both persons end in B, so the destination comes
                // from the chosen region, not from the file.
                string[][] rows = { new[] { "کد پرسنلی", "نام", "نام خانوادگی", "منطقه" }, new[] { "91000009", "امیر", "حیدری", "1" }, new[] { "91000008", "سارا", "امینی", "1" } };
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < 4; c++) ws.Cells[r + 1, c + 1].Value = rows[r][c];
                x.SaveAs(new System.IO.FileInfo(file));
            }
            try
            {
                frmChangePersonRegion f = Open<frmChangePersonRegion>("ChangeMemberRegion");
                App.Field<Combo.Combo>(f, "cmbNewRegionGroups").selectedValue = B;
                App.Field<OpenFileDialog>(f, "openFileDialog1").InitialDirectory = System.IO.Path.GetTempPath();
                List<string> shown = App.Click(f, "bntGetBazExcel_Click", w => Dialogs.Choose(w, new[] { System.IO.Path.GetFileName(file) }, null));
                Assert.Contains(shown, s => s.Contains("انجام شد"));
                DataTable t = App.Table("SELECT PersonnelCode, AreaCodeID, AreaCodeID_Old FROM Personnel WHERE PersonnelCode IN (91000008, 91000009, 91000010) ORDER BY PersonnelCode");
                // For example "9102/9101" for a moved person and "9101/0" for the one left out.
                Assert.Equal(new[] { B + "/" + A, B + "/" + A, A + "/0" }, t.Rows.Cast<DataRow>().Select(r => r["AreaCodeID"] + "/" + r["AreaCodeID_Old"]).ToArray());
                f.Close();
            }
            finally { System.IO.File.Delete(file); }
        }

        // J11: balances moved between two regions whose deduction codes have the same numbers
        [Fact]
        public void RemainsMoveToTheNewRegionAndForm3CountsEachLoanAndShareOnce()
        {
            Ready();
            // The old accounts are taken before the transfer, while they still hold the balances.
            long oldShare = Own(P6, SahamON, O), oldLoan = Own(P6, GhestON, O);
            frmChangeRemainAccountMemberRegion f = Open<frmChangeRemainAccountMemberRegion>("ChangeRemainAccountMemberRegion");
            // Current region N and old region O list only persons moved from O to N, which here is
            // P6 alone.
            Dialogs.Run(() => { App.Field<Combo.Combo>(f, "cmbCurrentRegion").selectedValue = N; App.Field<Combo.Combo>(f, "cmbOldRegion").selectedValue = O; });
            DataGridView list = App.Field<DataGridView>(f, "dgv1");
            Assert.Equal(new[] { P6.ToString() }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PersonCode"].Value.ToString()).ToArray());
            App.Click(f, "SetUpKasrCode_Click", w =>
            {
                frmSetupOldRegionsKasrCodeWithCurrentKasrCode s = w as frmSetupOldRegionsKasrCodeWithCurrentKasrCode;
                if (s == null) return DialogResult.Yes;
                foreach (DataGridViewRow r in App.Field<DataGridView>(s, "dgv1").Rows)
                {
                    DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)r.Cells["CurrentKasrCode"];
                    // Each old code is mapped to the first current code offered in its row.
                    c.Value = ((DataTable)c.DataSource).Rows[0]["Code"];
                }
                Dialogs.Run(() => App.Call(s, "btnOk_Click", s, EventArgs.Empty));
                return DialogResult.OK;
            });
            App.Field<CheckBox>(f, "chkForm3").Checked = true;
            App.Field<CheckBox>(f, "chkInsertDestinationShredShare").Checked = true;
            Assert.Contains(App.Click(f, "btnOk_Click"), s => s.Contains("ایجاد شد"));
            long newShare = Own(P6, SahamON, N), newLoan = Own(P6, GhestON, N);
            // The balances land in N's own accounts, not in the old ones.
            Assert.NotEqual(oldShare, newShare);
            Assert.Equal(0, App.Balance(oldShare));
            Assert.Equal(0, App.Balance(oldLoan));
            // Credit minus debit: the 1,000,000 deposit is positive and the 400,000 debt negative.
            Assert.Equal(1000000, App.Balance(newShare));
            Assert.Equal(-400000, App.Balance(newLoan));
            // one instalment of 100,000 and a share of 200,000, not twice each
            Assert.Equal("100000", App.Table("SELECT Amount FROM Form3 WHERE PersonCode=" + P6 + " AND KasrCode=" + GhestON).Rows[0][0].ToString());
            Assert.Equal("200000", App.Table("SELECT Amount FROM Form3 WHERE PersonCode=" + P6 + " AND KasrCode=" + SahamON).Rows[0][0].ToString());
            f.Close();
        }

        // J11: a region's members taken out
        [Fact]
        public void TakingARegionsMembersOutSettlesTheirBalancesInOneVoucher()
        {
            Ready();
            long share = Own(P7, SahamD, D), loan = Own(P7, GhestD, D);
            // These accounts are static and shared, so they are swapped for test accounts here and
            // restored in the finally block.
            long savedCapital = AccountingEngin.AccountingVariables.SarmayeNamoshakhasAccountId, savedDebt = AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId;
            AccountingEngin.AccountingVariables.SarmayeNamoshakhasAccountId = fundCapital;
            AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId = fundDebt;
            try
            {
                LoanAndShare.frmDeactiveMeberOfRegion f = Open<LoanAndShare.frmDeactiveMeberOfRegion>("DeactiveMeberOfRegion");
                ComboBox regions = App.Field<ComboBox>(f, "cmbRegion");
                regions.SelectedIndex = regions.Items.IndexOf("منطقه آزمون " + D);
                // D's remains: P7's 300,000 loan and 800,000 capital.
                Assert.Equal("300,000", App.Field<Label>(f, "lblRemainVam").Text);
                Assert.Equal("800,000", App.Field<Label>(f, "lblRemainCapital").Text);
                Assert.Contains(App.Click(f, "btnOK_Click"), s => s.Contains("ایجاد شد"));
                Assert.Equal(0, App.Balance(share));
                Assert.Equal(0, App.Balance(loan));
                // Capital less loan: 800,000 − 300,000 = 500,000 is credited to the fund's capital
                // account.
                Assert.Equal(500000, App.Balance(fundCapital));
                Assert.Equal(((int)LoanAndShare.MemberEnums.MemberState.DeactiveMemberBecauseRegion).ToString(), App.Table("SELECT SuspendState FROM Member WHERE PersonelCode=" + P7).Rows[0][0].ToString());
                Assert.Equal(((int)LoanAndShare.LoanEnums.memberShare_VamState.DeactiveMeberAllOfRegion).ToString(), App.Table("SELECT LoanState FROM Vams WHERE MemberID=" + MemberId(P7)).Rows[0][0].ToString());
                // P4 is in region A, so taking out D's members leaves him active.
                Assert.Equal("1", App.Table("SELECT SuspendState FROM Member WHERE PersonelCode=" + P4).Rows[0][0].ToString());
                f.Close();
            }
            finally
            {
                AccountingEngin.AccountingVariables.SarmayeNamoshakhasAccountId = savedCapital;
                AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId = savedDebt;
            }
        }

        // J6
        [Fact]
        public void FeesArePaidToTheBoardThroughThePayroll()
        {
            Ready();
            // If the chairman test has already run, its chairman is kept; otherwise P4 becomes
            // chairman, so the boss is read back rather than assumed.
            App.Sql("IF NOT EXISTS (SELECT * FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=1) INSERT INTO [LoanCenter-Personnel] (ID, LoanCenterID, PersonnelID, CooperationStartDate, CooperatingTypeID, DesignateNo, ISSignatureOwner) VALUES (9101, 1, N'" + P4 + "', " + start + ", 1, N'1', 1)");
            // Reloaded so the cash persons include the chairman row just inserted.
            Member.LoadCashPersons();
            long salary = App.Account("حقوق هیئت مدیره آزمون", 91006, 1, 0, 0), creditors = App.Account("بستانکاران آزمون", 91007, 1, 0, 0);
            // The fund type and these static accounts are shared by all tests, so they are
            // restored in the finally block.
            SandooghTypes savedType = AppSetting.SandooghType;
            long[] saved = { AccountingEngin.AccountingVariables.OperatorSalaryPaymentAccountId, AccountingEngin.AccountingVariables.TarafHesabKarmozeAccountId, AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId };
            AppSetting.SandooghType = SandooghTypes.Etebar;
            AccountingEngin.AccountingVariables.OperatorSalaryPaymentAccountId = salary;
            AccountingEngin.AccountingVariables.TarafHesabKarmozeAccountId = bank;
            AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId = creditors;
            try
            {
                frmSallaryPayment f = Open<frmSallaryPayment>("SallaryPayment");
                DataGridView g = App.Field<DataGridView>(f, "dgv2");
                long boss = Member.Boss.personCode;
                // the amount typed is shown as currency and added up in the total row
                g.Rows[0].Cells["Amount2"].Value = "750000";
                Assert.Equal("750,000", g.Rows[0].Cells["Amount2"].Value);
                // The last row is the total row; with one amount typed, the total equals it.
                Assert.Equal("750,000", g.Rows[g.Rows.Count - 1].Cells["Amount2"].Value);
                App.Field<RadioButton>(f, "rdoSallary").Checked = true;
                Assert.Contains(App.Click(f, "button1_Click"), s => s.Contains("با موفقیت انجام شد"));
                DataRow paid = App.Table("SELECT * FROM SallaryPayment WHERE PersonCode=" + boss).Rows[0];
                Assert.Equal("750000", paid["Amount"].ToString());
                Assert.Equal(750000m, Convert.ToDecimal(App.Table("SELECT debtorSum FROM docs WHERE docId=" + paid["docId"]).Rows[0][0]));
                // The salary account is debited and the creditors account credited with 750,000.
                Assert.Equal(-750000, App.Balance(salary));
                Assert.Equal(750000, App.Balance(creditors));
                Assert.Equal("750000", App.Table("SELECT Amount FROM Form4 WHERE PersonCode=" + boss).Rows[0][0].ToString());
                f.Close();
            }
            finally
            {
                AppSetting.SandooghType = savedType;
                AccountingEngin.AccountingVariables.OperatorSalaryPaymentAccountId = saved[0];
                AccountingEngin.AccountingVariables.TarafHesabKarmozeAccountId = saved[1];
                AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId = saved[2];
            }
        }
    }
}
