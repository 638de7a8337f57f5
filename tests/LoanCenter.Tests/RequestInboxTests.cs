/*
 * Tests the inbox forms that turn pending web requests into records. Each test opens an inbox
 * form, finds a request row by its ID and presses the final-save button through Click. When a
 * follow-up form should open, the handler built by SaveWith is passed in: it reads the form's
 * prefilled fields into a string, then runs that form's own save. The test then checks that the
 * request row left the grid and that the database holds the result. Refusals pass no handler: the
 * single message returned is checked, and the row must still be listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// J8: the web-base request inbox. Each form lists its request rows, "ثبت نهایی" opens the form that does the
    /// work filled from the row, and a save there drops the request.
    /// </summary>
    public class RequestInboxTests : Fund14
    {
        /// <summary>
        /// Each inbox form keeps its request list in a Janus GridEX field named dgv1.
        /// </summary>
        static Janus.Windows.GridEX.GridEX Grid(Form f) { return App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1"); }

        /// <summary>
        /// Gives the grid index of the row whose ID cell equals id, or -1 when none matches. A
        /// result of -1 is how the tests confirm that a request was dropped.
        /// </summary>
        static int RowOf(Form f, string id)
        {
            Janus.Windows.GridEX.GridEX g = Grid(f);
            return g.GetRows().ToList().FindIndex(r => Convert.ToString(r.Cells["ID"].Value) == id);
        }

        /// <summary>Answers the form the inbox opens: reads it, then saves it with its own button.</summary>
        static Func<Form, DialogResult> SaveWith<T>(string save, Action<T> read, List<string> said) where T : Form
        {
            // Any window that is not a T, such as a confirmation box, is answered Yes. The T form
            // is read first and then saved by calling its handler by name, and the messages from
            // that save are added to said. OK is returned as that form's result.
            return w =>
            {
                T t = w as T;
                if (t == null) return DialogResult.Yes;
                // Reading before saving captures the values the inbox filled in, not what the save
                // leaves behind.
                read(t);
                said.AddRange(Dialogs.Run(() => App.Call(t, save, t, EventArgs.Empty)));
                return DialogResult.OK;
            };
        }

        [Fact]
        public void MembershipRequestOpensNewMemberFilledAndSavingMakesTheMember()
        {
            frmRequestMemberShip f = App.Open<frmRequestMemberShip>(main, "RequestMemberShip");
            // The personnel-code cell of request 14001 carries a text marking the person as valid.
            Assert.Contains("پرسنل معتبر", Grid(f).GetRow(RowOf(f, "14001")).Cells["Personnelcode"].Text);
            string seen = "";
            List<string> said = new List<string>();
            Click(f, Grid(f), RowOf(f, "14001"), "btnOk", SaveWith<frmNewMember>("btnOk_Click", m =>
                seen = m.person.SelectedValue + "|" + m.PhoneNum.Text + "|" + m.txtAccountNo.Text + "|" + m.MembershipStartDate.GetDateLong() + "|" + m.person.Enabled, said));
            // The person box must be disabled (False), so the requested person cannot be swapped
            // before saving.
            Assert.Equal("14000003|09121400003|14000003|13900315|False", seen);
            Assert.Equal(-1, RowOf(f, "14001"));
            Assert.Empty(App.Table("SELECT * FROM RequestMemberShip WHERE ID=14001").Rows);
            // The saved member gets the requested start date, SuspendState 1 and exactly one
            // account row.
            Assert.Equal("13900315|1", App.Table("SELECT MembershipStartDate, SuspendState FROM Member WHERE PersonelCode=14000003").Rows.Cast<System.Data.DataRow>()
                .Select(r => r[0] + "|" + r[1]).Single());
            Assert.Single(App.Table("SELECT * FROM MemberAcountIDs WHERE PersonelCode=14000003").Rows);
        }

        [Fact]
        public void MembershipRequestOfAMemberIsRefused()
        {
            frmRequestMemberShip f = App.Open<frmRequestMemberShip>(main, "RequestMemberShip");
            // No handler is passed because the inbox refuses before opening another form, showing
            // exactly one message.
            List<string> shown = Click(f, Grid(f), RowOf(f, "14002"), "btnOk");
            Assert.Contains("این فرد عضو می باشد . شما نمی توانید این فرد را عضو کنید", shown.Single());
            Assert.NotEqual(-1, RowOf(f, "14002"));
        }

        [Fact]
        public void LoanRequestOpensTheLoanFormFilledAndSavingQueuesTheLoan()
        {
            frmRequestVam f = App.Open<frmRequestVam>(main, "RequestVam");
            string seen = "";
            List<string> said = new List<string>();
            Click(f, Grid(f), RowOf(f, "14001"), "btnOk", SaveWith<frmLoanRequest>("btnOk_Click", l =>
                seen = l.person.SelectedValue + "|" + l.txtRequestAmount.Text + "|" + l.txtGhestCount.Text + "|" + l.faDate1.GetDateLong() + "|" + l.dgv1.Rows[0].Cells["PersonCode"].Value, said));
            // The amount is shown formatted in the text box. The guarantor comes from the
            // PersonCode cell of the loan form's first grid row.
            Assert.Equal("14000002|20,000,000|20|13900316|14000001", seen);
            Assert.Equal(-1, RowOf(f, "14001"));
            System.Data.DataRow loan = App.Table("SELECT * FROM Vams WHERE MemberID=14002").Rows.Cast<System.Data.DataRow>().Single();
            // The stored loan keeps the plain amount and deduction code 14102, and its guarantor
            // is linked through VamZamen by the loan's ID.
            Assert.Equal("20000000|14102", loan["RequestAmount"] + "|" + loan["GhestCode"]);
            Assert.Single(App.Table("SELECT * FROM VamZamen WHERE VamId=" + loan["ID"] + " AND ZamenPersonCode=14000001").Rows);
        }

        [Fact]
        public void LoanRequestWithACodeTheRegionLacksIsRefused()
        {
            frmRequestVam f = App.Open<frmRequestVam>(main, "RequestVam");
            List<string> shown = Click(f, Grid(f), RowOf(f, "14002"), "btnOk");
            // The refusal names deduction code 14999 and region 14014, where that code is not
            // defined.
            Assert.Contains("کد کسر ۱۴۹۹۹در منطقه با کد ۱۴۰۱۴ تعریف نشده است.", shown.Single());
            Assert.NotEqual(-1, RowOf(f, "14002"));
        }

        [Fact]
        public void ShareChangeOpensTheShareFormWithTheNewAmountAndSavingChangesTheShare()
        {
            frmChangeShredShare f = App.Open<frmChangeShredShare>(main, "ChangeShredShare");
            string seen = "";
            List<string> said = new List<string>();
            // The share form saves through Repeal_Click. The reader lists each grid row as
            // code=new amount, and here it yields a single row.
            Click(f, Grid(f), RowOf(f, "14001"), "btnOk", SaveWith<frmChangePareSaham>("Repeal_Click", c =>
                seen = c.person.SelectedValue + "|" + string.Join(",", c.dgv1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["KasrCode"].Value + "=" + r.Cells["NewParehSahmAmount"].Value)), said));
            Assert.Equal("14000001|14101=300000", seen);
            Assert.Contains("تغییر پاره سهام با موفقیت اعمال شد", string.Join("|", said));
            Assert.Equal(-1, RowOf(f, "14001"));
            // The new share amount reaches MemberHeirDeductionsCodes for code 14101.
            Assert.Equal("300000", App.Table("SELECT ShredShareAmount FROM MemberHeirDeductionsCodes WHERE MemberId=14001 AND DeductionsCodeID=14101").Rows[0][0].ToString());
        }

        [Fact]
        public void CancellationOpensTheCancelFormAndSavingEndsTheMembership()
        {
            frmCancelMembership f = App.Open<frmCancelMembership>(main, "CancelMembership");
            string seen = "";
            List<string> said = new List<string>();
            Click(f, Grid(f), RowOf(f, "14001"), "btnOk", SaveWith<frmRemoveMemberShip>("Repeal_Click", r =>
            {
                seen = r.person.SelectedValue + "|" + r.person.Enabled;
                // The cancel date is set inside the reader, so the save that follows uses it.
                App.Field<FaDate>(r, "faDate1").SetDate(13900320);
            }, said));
            Assert.Equal("14000004|False", seen);
            Assert.Equal(-1, RowOf(f, "14001"));
            // After cancellation, member 14004's SuspendState is no longer "1".
            Assert.NotEqual("1", App.Table("SELECT SuspendState FROM Member WHERE ID=14004").Rows[0][0].ToString());
        }

        [Fact]
        public void CancellationOfAPersonWaitingForARefundIsRefused()
        {
            frmCancelMembership f = App.Open<frmCancelMembership>(main, "CancelMembership");
            List<string> shown = Click(f, Grid(f), RowOf(f, "14002"), "btnOk");
            Assert.Contains("این شخص در لیست برگشت سپرده قرار دارد", shown.Single());
            Assert.NotEqual(-1, RowOf(f, "14002"));
        }

        [Fact]
        public void PaidSlipsOpenCapitalIncreaseAndDebtPaymentFilledAndSavingPostsTheirVouchers()
        {
            frmFishPaid f = App.Open<frmFishPaid>(main, "FishPaid");
            string capital = "", debt = "";
            List<string> said = new List<string>();
            // The first slip opens the capital-increase form. The reader picks the bank account
            // whose text starts with [1401], and FindIndex gives -1 if none does.
            Click(f, Grid(f), RowOf(f, "14001"), "btnOk", SaveWith<LoanAndShare.frmIncreaseMemberCapital>("btnOK_Click", c =>
            {
                capital = c.person.SelectedValue + "|" + c.dgv1.Rows[0].Cells["PickAmount"].Value + "|" + c.txtFishNo.Text + "|" + c.faDate1.GetDateLong();
                ComboBox bank = App.Field<ComboBox>(c, "cmbBankAccounts");
                bank.SelectedIndex = bank.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("[1401]"));
            }, said));
            // The second slip opens the manual-payment form, with its amount, slip number and bank
            // filled in.
            Click(f, Grid(f), RowOf(f, "14002"), "btnOk", SaveWith<frmSaveManualPayments>("btnOk_Click", p =>
                debt = p.person.SelectedValue + "|" + p.txtPayment.Text + "|" + p.txtFishNo.Text + "|" + p.cmbBankAccounts.Text, said));
            Assert.Equal("14000006|1000000|W-14001|13900318", capital);
            // Only the text up to the first ']' is compared, so the bank account's trailing
            // description does not matter.
            Assert.Equal("14000006|700,000|W-14002|[1401]", debt.Substring(0, debt.IndexOf(']') + 1));
            Assert.Equal(-1, RowOf(f, "14001"));
            Assert.Equal(-1, RowOf(f, "14002"));
            // Both vouchers are found by the slip numbers in their attachment and ordered by
            // DocType. debtorSum goes through Int64, so a decimal column compares without
            // fractional digits.
            Assert.Equal(new[] { "DecreaseLoanDebt|700000", "IncreaseCapital|1000000" },
                App.Table("SELECT DocType, debtorSum FROM docs WHERE attachment LIKE N'%W-1400%' ORDER BY DocType").Rows.Cast<System.Data.DataRow>()
                    .Select(r => r[0] + "|" + Convert.ToInt64(r[1])).ToArray());
            // Loan 14002's remain reflects the 700,000 payment.
            Assert.Equal("2300000", App.Table("SELECT RemainAmount FROM Vams WHERE ID=14002").Rows[0][0].ToString());
        }
    }
}
