/*
 * Drives the loan centre's deposit windows end to end through frmMain and checks what they write
 * to the database. Each test first calls Ready, which the first time logs in, makes sure a fiscal
 * year exists, shows the main window and seeds region 91 (its chart of accounts, deduction codes
 * 9101 and 9201, members, deposit and loan accounts and a balanced opening voucher); later calls
 * only reload settings. A test then fills a window's controls, clicks its handler through App and
 * answers any modal windows through a callback. It checks the outcome with SQL against docs,
 * docRows, docMiddles and docFormals, Vams, Esterdads, Form3Behind and License. The static fields
 * hold this shared seed across tests, so balances asserted in one test are the seeded ones plus
 * whatever that test itself posts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// Deposits (jobs J15, J20, J21, J22): payments into the fund, deposit increases, withdrawals, offsets and refunds
    /// to leavers, run from frmMain on members of a region of their own (91), so other classes' data stay apart.
    /// </summary>
    public class DepositsTests
    {
        /// <summary>
        /// Null until the first Ready call; Ready uses it to tell whether seeding has already run
        /// in this process.
        /// </summary>
        static frmMain main;
        /// <summary>
        /// Set in Ready to the fiscal year's startDate plus 201; with a yyyyMMdd start ending 0101
        /// this gives the 2nd of the third month.
        /// </summary>
        static long day;                                       // a date inside the current fiscal year
        /// <summary>
        /// Leaf accounts that Seed creates: Bank is the bank account (also the cheque book's
        /// account), Creditor sits under the sundry creditors group 930010, and Unknown is the
        /// unknown deposit account under 920020 that Seed writes into Setting.
        /// </summary>
        const long Bank = 910011, Creditor = 930011, Unknown = 920021;
        /// <summary>
        /// Filled by Seed from the deposits array, which covers every seeded member except 91005
        /// and 91010; tests use it to find the account a voucher should hit.
        /// </summary>
        static readonly Dictionary<long, long> Deposit = new Dictionary<long, long>();   // person -> deposit account
        /// <summary>
        /// Filled by Seed only for 91001 and 91009, the two members with a Vams row.
        /// </summary>
        static readonly Dictionary<long, long> Loan = new Dictionary<long, long>();      // person -> loan account

        [Fact]
        public void PaymentSlipPaysOffTheLoanAndOpensTheDepositIncreaseForTheRest()
        {
            // 91001's loan was seeded with 6,000,000 still owed. The slip of 6,500,000 pays that
            // off, and the remaining 500,000 should appear as a prefilled deposit increase.
            Ready();
            frmSaveManualPayments f = App.Open<frmSaveManualPayments>(main, "SaveManualPayments");
            App.Field<common.SearchBox>(f, "person").SelectedCode = "91001";
            App.Field<TextBox>(f, "txtPayment").Text = "6500000";
            App.Field<TextBox>(f, "txtFishNo").Text = "91-15";
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            // BankIndex finds where the seeded bank account sits in the form's own account list,
            // so the combo selects it whatever the list order.
            App.Field<ComboBox>(f, "cmbBankAccounts").SelectedIndex = BankIndex(f.accounts);
            App.Click(f, "btnOk_Click");

            // After the payment the loan row should be marked PaidOf with nothing remaining.
            DataRow vam = App.Table("SELECT LoanState, RemainAmount, FinishDate FROM Vams WHERE ID=91001").Rows[0];
            Assert.Equal((int)Common.LoanState.PaidOf, Convert.ToInt32(vam["LoanState"]));
            Assert.Equal(0L, Convert.ToInt64(vam["RemainAmount"]));
            long doc = LastDoc("DecreaseLoanDebt");
            // Only the 6,000,000 owed reaches the loan voucher: the bank is debited and the loan
            // account credited by that amount, not by the full 6,500,000 slip.
            Assert.Equal(new[] { "1:" + Bank + ":6000000", "0:" + Loan[91001] + ":6000000" }, Rows(doc));
            // The manual payment is also logged per loan and voucher in ManuallyPaymentLoanRemain
            // with the same 6,000,000.
            Assert.Equal(6000000L, Convert.ToInt64(App.Table("SELECT Amount FROM ManuallyPaymentLoanRemain WHERE VamId=91001 AND DocId=" + doc).Rows[0][0]));
            // The form for the excess is opened by the payment itself, so the test takes the most
            // recently opened one rather than creating it.
            LoanAndShare.frmIncreaseMemberCapital rest = Application.OpenForms.OfType<LoanAndShare.frmIncreaseMemberCapital>().Last();
            Assert.Equal("91001", App.Field<common.SearchBox>(rest, "person").SelectedCode);
            // The excess is 6,500,000 − 6,000,000 = 500,000, prefilled in the first grid row's
            // PickAmount cell.
            Assert.Equal("500000", App.Field<DataGridView>(rest, "dgv1").Rows[0].Cells["PickAmount"].Value.ToString());
            rest.Close();
        }

        [Fact]
        public void MovingADetailAccountsVouchersToAnotherGroupSplitsTheSharedRowsAndKeepsTheTotals()
        {
            Ready();
            // Three fresh leaf accounts: two deposit accounts under 920010 and a destination under
            // the other capital group 920020, so moving 920030 crosses groups that share the
            // level-1 parent 9200.
            Account(920030, 920010, 3, "سپرده جابجايي 91", 1, 3, 0);
            Account(920031, 920010, 3, "سپرده مانده 91", 1, 3, 0);
            Account(920032, 920020, 3, "سرمايه مقصد 91", 1, 3, 0);
            // A manual voucher crediting 920030 with 700,000 and 920031 with 300,000 against a
            // 1,000,000 bank debit; each row array is account, debit, credit.
            long doc = App.Voucher("جابجايي 91", "Manual", true, day, new long[] { 920030, 0, 700000 }, new long[] { 920031, 0, 300000 }, new long[] { Bank, 1000000, 0 });

            frmSaveManualPayments f = App.Open<frmSaveManualPayments>(main, "SaveManualPayments");
            App.Field<TextBox>(f, "txtsourceaccountcodeTafsil").Text = "920030";
            App.Field<TextBox>(f, "txtdestinatinaccountcodeTafsil").Text = "920032";
            // Moves every voucher line of detail account 920030 to 920032.
            App.Click(f, "button1_Click");

            // The detail lines now show 920032 in place of 920030, with the amounts unchanged.
            Assert.Equal(new[] { "1:" + Bank + ":1000000", "0:920031:300000", "0:920032:700000" }, Rows(doc));
            // Joins each credit-side middle row to its docRows row so the test can see the group
            // each amount is filed under and the top-level row it hangs from.
            DataTable middles = App.Table("SELECT m.accountId, m.creditor, r.accountId, r.creditor FROM docMiddles m JOIN docRows r ON r.docRowId=m.docRowId WHERE r.docId=" + doc + " AND m.creditor>0 ORDER BY m.accountId");
            // The shared 9200 row that held both credits is split into one middle row per group:
            // 300,000 stays under 920010 and 700,000 moves under 920020.
            Assert.Equal(new[] { "920010:300000:9200", "920020:700000:9200" }, middles.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToInt64(r[1]) + ":" + r[2]).ToArray());
            // The voucher's credit total is still 1,000,000, so the move neither drops nor
            // duplicates an amount.
            Assert.Equal(1000000L, Convert.ToInt64(App.Table("SELECT SUM(creditor) FROM docRows WHERE docId=" + doc).Rows[0][0]));
            Assert.Equal(700000L, App.Remain(920032));
        }

        [Fact]
        public void RegionInstalmentOfAFixedAmountTakesNoMoreThanWhatIsOwed()
        {
            Ready();
            LoanAndShare.frmGetAllMemberGhest f = App.Open<LoanAndShare.frmGetAllMemberGhest>(main, "GetAllMemberGhest");
            // Selects region 91, the region all seeded members and deduction codes belong to.
            App.Field<Combo.Combo>(f, "cmbRegion").selectedValue = 91;
            // Index 0 is taken to be the region's first deduction code. 9101 is the only
            // instalment code seeded for region 91.
            App.Field<ComboBox>(f, "cmbKasrCodes").SelectedIndex = 0;
            // A fixed instalment of 1,000,000 per member, larger than what 91009 owes.
            App.Field<common.NumberBox>(f, "Amount").Value = 1000000;
            App.Field<ComboBox>(f, "cmbBankAccounts").SelectedIndex = BankIndex(App.Field<AccountingEngin.AccountClass[]>(f, "accounts"));
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Click(f, "btnOK_Click");

            // 91009 owes 400,000, so the instalment credited to their loan is capped at 400,000
            // instead of 1,000,000. Contains is used because other loans of the region appear in
            // the same voucher.
            Assert.Contains("0:" + Loan[91009] + ":400000", Rows(LastDoc("IncreaseAllMemberLoan")));
        }

        [Fact]
        public void RegionInstalmentsFromAnExcelFileCreditEachLoanWithTheSheetsAmount()
        {
            Ready();
            AddMember(91011, "نرگس", "نود");                   // a loan account of her own, so the other tests' balances stay as seeded
            long code = 0;
            // Opens a loan account for 91011 under instalment code 9101; code is passed by ref as
            // Seed does and is not used afterwards.
            long loan = Common.LoanManager.CreateMemberAccount(91011, 91011, 0, 0, 9101, "وام", 91, "VamAccount", common.commonFunction.getDB(), ref code, false);
            // A file in the temp folder that is overwritten on each run.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "d2-region-ghest.xlsx");
            using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage())
            {
                OfficeOpenXml.ExcelWorksheet ws = p.Workbook.Worksheets.Add("Sheet1");
                // The sheet layout the form reads: personnel code, heir row, first name, last
                // name, amount and deduction code, with a header row first.
                object[] head = { "کد پرسنلي", "رديف ورثه", "نام", "نام خانوادگي", "مبلغ", "کد کسر" }, one = { 91011, 0, "نرگس", "نود", 700000, 9101 };
                // Row 1 holds the headers and row 2 the single member; EPPlus cells are 1-based.
                for (int c = 0; c < 6; c++) { ws.Cells[1, c + 1].Value = head[c]; ws.Cells[2, c + 1].Value = one[c]; }
                p.SaveAs(new System.IO.FileInfo(file));
            }
            LoanAndShare.frmGetAllMemberGhest f = App.Open<LoanAndShare.frmGetAllMemberGhest>(main, "GetAllMemberGhest");
            App.Field<Combo.Combo>(f, "cmbRegion").selectedValue = 91;
            App.Field<RadioButton>(f, "rdoExcel").Checked = true;
            App.Field<Label>(f, "lblFileName").Text = file;
            App.Field<ComboBox>(f, "cmbBankAccounts").SelectedIndex = BankIndex(App.Field<AccountingEngin.AccountClass[]>(f, "accounts"));
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Click(f, "btnOK_Click");

            // The single sheet row becomes a 700,000 bank debit and the same credit on 91011's
            // loan account; the fixed amount setting is not used in Excel mode.
            Assert.Equal(new[] { "1:" + Bank + ":700000", "0:" + loan + ":700000" }, Rows(LastDoc("IncreaseAllMemberLoan")));
        }

        [Fact]
        public void RegionInstalmentsFromAnExcelFileTakeABlankHeirCellForTheMember()
        {
            Ready();
            // A separate member and loan account, so the amount asserted below is the only posting
            // on it.
            AddMember(91012, "مينا", "نود");
            long code = 0;
            long loan = Common.LoanManager.CreateMemberAccount(91012, 91012, 0, 0, 9101, "وام", 91, "VamAccount", common.commonFunction.getDB(), ref code, false);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "d2-region-ghest-blank.xlsx");
            using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage())
            {
                OfficeOpenXml.ExcelWorksheet ws = p.Workbook.Worksheets.Add("Sheet1");
                // The heir cell value is null here, unlike the 0 in the previous test.
                object[] head = { "کد پرسنلي", "رديف ورثه", "نام", "نام خانوادگي", "مبلغ", "کد کسر" }, one = { 91012, null, "مينا", "نود", 400000, 9101 };
                for (int c = 0; c < 6; c++) { ws.Cells[1, c + 1].Value = head[c]; ws.Cells[2, c + 1].Value = one[c]; }
                ws.Cells[2, 2].Style.Numberformat.Format = "0";   // a formatted heir cell left blank
                p.SaveAs(new System.IO.FileInfo(file));
            }
            LoanAndShare.frmGetAllMemberGhest f = App.Open<LoanAndShare.frmGetAllMemberGhest>(main, "GetAllMemberGhest");
            App.Field<Combo.Combo>(f, "cmbRegion").selectedValue = 91;
            App.Field<RadioButton>(f, "rdoExcel").Checked = true;
            App.Field<Label>(f, "lblFileName").Text = file;
            App.Field<ComboBox>(f, "cmbBankAccounts").SelectedIndex = BankIndex(App.Field<AccountingEngin.AccountClass[]>(f, "accounts"));
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Click(f, "btnOK_Click");

            // The blank heir cell is read as the member themselves, so 400,000 reaches 91012's own
            // loan account.
            Assert.Equal(new[] { "1:" + Bank + ":400000", "0:" + loan + ":400000" }, Rows(LastDoc("IncreaseAllMemberLoan")));
        }

        [Fact]
        public void DepositIncreasePostsTheSlipAndTheNewBalanceForTheDeductionFile()
        {
            Ready();
            // The window is normally opened with ShowDialog; Modal shows it modelessly so the test
            // can fill it.
            LoanAndShare.frmIncreaseMemberCapital f = Modal(new LoanAndShare.frmIncreaseMemberCapital("", 0));   // IncreaseMemberCapital
            App.Field<common.SearchBox>(f, "person").SelectedCode = "91002";
            // Read before posting, so Form 3's new balance can be checked as previous balance plus
            // the deposit.
            long before = App.Remain(Deposit[91002]);
            App.Field<DataGridView>(f, "dgv1").Rows[0].Cells["PickAmount"].Value = "2000000";
            // The slip number that should be stored as the voucher's bill number.
            App.Field<TextBox>(f, "txtFishNo").Text = "91-20";
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Field<ComboBox>(f, "cmbBankAccounts").SelectedIndex = BankIndex(f.accounts);
            App.Click(f, "btnOK_Click");
            f.Close();

            long doc = LastDoc("IncreaseCapital");
            // The bank is debited and 91002's deposit account credited by the 2,000,000 slip.
            Assert.Equal(new[] { "1:" + Bank + ":2000000", "0:" + Deposit[91002] + ":2000000" }, Rows(doc));
            Assert.Equal("91-20", App.Table("SELECT billNo FROM docDetails WHERE docId=" + doc).Rows[0][0].ToString());
            // Form3Behind records the member's deposit balance after this voucher: the seeded
            // 10,000,000 plus 2,000,000 gives 12,000,000 if nothing else has changed it.
            Assert.Equal(before + 2000000, Convert.ToInt64(App.Table("SELECT AllAmount FROM Form3Behind WHERE PersonCode=91002 AND docid=" + doc).Rows[0][0]));
        }

        [Fact]
        public void RegionDepositIncreaseFromAnExcelFileCreditsEachRowAndWritesForm3()
        {
            Ready();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "h11-increase-all.xlsx");
            using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage())
            {
                OfficeOpenXml.ExcelWorksheet ws = p.Workbook.Worksheets.Add("Sheet1");
                // Two rows under deposit code 9201 for members who already have deposit accounts:
                // 100,000 for 91002 and 200,000 for 91009.
                object[][] rows = { new object[] { "کد پرسنلي", "رديف ورثه", "نام", "نام خانوادگي", "مبلغ", "کد کسر" },
                                    new object[] { 91002, 0, "رضا", "نود", 100000, 9201 }, new object[] { 91009, 0, "امير", "نود", 200000, 9201 } };
                // Writes headers in row 1 and the members in rows 2 and 3.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < 6; c++) ws.Cells[r + 1, c + 1].Value = rows[r][c];
                p.SaveAs(new System.IO.FileInfo(file));
            }
            frmIncreaseAllMemberCapital f = App.Open<frmIncreaseAllMemberCapital>(main, "IncreaseAllMemberCapital");
            App.Field<Combo.Combo>(f, "cmbRegion").selectedValue = 91;
            App.Field<RadioButton>(f, "rdoExcel").Checked = true;
            App.Field<Label>(f, "lblFileName").Text = file;
            App.Field<ComboBox>(f, "cmbBankAccounts").SelectedIndex = BankIndex(App.Field<AccountingEngin.AccountClass[]>(f, "accounts"));
            // Asks the form to write Form 3 rows as well, which the last assertion reads.
            App.Field<CheckBox>(f, "chkCreatForm3").Checked = true;
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            long before = App.Remain(Deposit[91009]);
            App.Click(f, "button1_Click");

            long doc = LastDoc("IncreaseAllMemberCapital");
            // One voucher for the whole file: a bank debit of 100,000 + 200,000 = 300,000 and a
            // credit on each member's deposit account.
            Assert.Equal(new[] { "1:" + Bank + ":300000", "0:" + Deposit[91002] + ":100000", "0:" + Deposit[91009] + ":200000" }, Rows(doc));
            // 91009's Form 3 balance is its balance before the click plus the 200,000 from the
            // sheet.
            Assert.Equal(before + 200000, Convert.ToInt64(App.Table("SELECT AllAmount FROM Form3Behind WHERE PersonCode=91009 AND docid=" + doc).Rows[0][0]));
        }

        [Fact]
        public void DepositTransferToAMemberWithoutADepositAccountOpensTheAccount()
        {
            Ready();
            frmTransferCapitalToOther f = App.Open<frmTransferCapitalToOther>(main, "TransferRemainCredToOther");
            // The giving member is 91001 with a 20,000,000 deposit, and 3,000,000 of it is moved.
            App.Field<common.SearchBox>(f, "person").SelectedCode = "91001";
            App.Field<DataGridView>(f, "dgv1").Rows[0].Cells["TransferSepordehAmount"].Value = "3000000";
            // 91010 is seeded without a deposit account, so the transfer must open one.
            App.Field<common.SearchBox>(f, "DebtorPerson").SelectedCode = "91010";
            App.Field<ComboBox>(f, "cmbKasrCode").SelectedIndex = 0;
            App.Field<CheckBox>(f, "checkBox1").Checked = true;
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Click(f, "btnOk_Click");

            // The account the transfer opened for 91010, read back from the member account table.
            long account = Convert.ToInt64(App.Table("SELECT AccountID FROM MemberAcountIDs WHERE PersonelCode=91010").Rows[0][0]);
            long doc = LastDoc("TransferCapitalToOther");
            // 91001's deposit is debited and the new account credited with 3,000,000.
            Assert.Equal(new[] { "1:" + Deposit[91001] + ":3000000", "0:" + account + ":3000000" }, Rows(doc));
            // Form 3 shows both sides: 91001 drops from 20,000,000 to 17,000,000 and 91010 starts
            // at 3,000,000.
            Assert.Equal(17000000L, Convert.ToInt64(App.Table("SELECT AllAmount FROM Form3Behind WHERE PersonCode=91001 AND docid=" + doc).Rows[0][0]));
            Assert.Equal(3000000L, Convert.ToInt64(App.Table("SELECT AllAmount FROM Form3Behind WHERE PersonCode=91010 AND docid=" + doc).Rows[0][0]));
        }

        [Fact]
        public void DepositIncreaseIsRefusedWhileTheMembersRefundIsPending()
        {
            Ready();
            LoanAndShare.frmIncreaseMemberCapital f = Modal(new LoanAndShare.frmIncreaseMemberCapital("", 0));
            // 91007 has a suspended refund request seeded in Esterdads.
            App.Field<common.SearchBox>(f, "person").SelectedCode = "91007";
            App.Field<DataGridView>(f, "dgv1").Rows[0].Cells["PickAmount"].Value = "300000";
            App.Field<TextBox>(f, "txtFishNo").Text = "91-20b";
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Field<ComboBox>(f, "cmbBankAccounts").SelectedIndex = BankIndex(f.accounts);
            // The newest voucher of any type before the click; an unchanged value afterwards
            // proves nothing was posted.
            long last = LastDoc(null);
            List<string> shown = App.Click(f, "btnOK_Click");
            f.Close();

            // The refusal message refers to the refund menu row that exists for this member.
            Assert.Contains(shown, t => t.Contains("در منوی برگشت سرمایه برای این عضو ردیف وجود دارد"));
            Assert.Equal(last, LastDoc(null));
        }

        [Fact]
        public void DepositOfAMiscellaneousPersonOpensTheirAccountAndBalancesTheVoucher()
        {
            Ready();
            frmSetUnMemberCapitalAmount f = App.Open<frmSetUnMemberCapitalAmount>(main, "SetOtherMemberCapitalAmount");
            // 91005 was added with manual set to 1, so it has no deduction code row and no deposit
            // account.
            App.Field<common.SearchBox>(f, "person").SelectedCode = "91005";
            App.Field<ComboBox>(f, "cmbKasrCode").SelectedIndex = 0;
            App.Field<common.NumberBox>(f, "AddedCapital").Value = 900000;
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            // Repeal_Click is the handler that saves the amount in this form.
            App.Click(f, "Repeal_Click");

            long account = Convert.ToInt64(App.Table("SELECT AccountID FROM MemberAcountIDs WHERE PersonelCode=91005").Rows[0][0]);
            // The new account is credited with 900,000 against the Unknown capital account that
            // Seed stored in Setting, which keeps the voucher balanced without a bank.
            Assert.Equal(new[] { "1:" + Unknown + ":900000", "0:" + account + ":900000" }, Rows(LastDoc("SetUnMemberLoanAmountAndCapitalAmount")));
            // The form refreshes its current capital field from the new balance.
            Assert.Equal(900000, App.Field<common.NumberBox>(f, "CurrentCapital").Value);
        }

        [Fact]
        public void WithdrawalToACreditorsAccountNeedsTheAccountChosen()
        {
            Ready();
            // Opened modelessly through Modal for the same reason as the deposit increase window.
            LoanAndShare.frmPickFromCapitalList f = Modal(new LoanAndShare.frmPickFromCapitalList(""));   // PickFromCapital
            App.Field<common.SearchBox>(f, "person").SelectedCode = "91006";
            App.Field<DataGridView>(f, "dgv1").Rows[0].Cells["PickAmount"].Value = "1500000";
            bool tried = false;
            List<string> refused = new List<string>();
            // The callback answers each window the click opens; windows other than the method
            // chooser get Yes.
            App.Click(f, "btnOK_Click", w =>
            {
                LoanAndShare.frmSelectHowToDecreaseSepordeh how = w as LoanAndShare.frmSelectHowToDecreaseSepordeh;
                if (how == null) return DialogResult.Yes;
                // Pay with the creditors' account, but without choosing that account first.
                App.Field<RadioButton>(how, "rdoPayWithBestankaran").Checked = true;
                App.Field<System.FaDate>(how, "faDate1").SetDate(day);
                // Collects the messages shown by the first OK, which should refuse because no
                // account is chosen.
                refused = Dialogs.Run(() => App.Call(how, "btnOK_Click", how, EventArgs.Empty));   // no account chosen yet
                // The chooser must still be open and left in the cancel state after the refusal
                // for the test to count this as refused.
                tried = !how.IsDisposed && how.winState == common.vars.CANCEL_STATE;
                // Opens the account picker and answers it by picking the Creditor account.
                Dialogs.Run(() => App.Call(how, "btnSelectAccount_Click", how, EventArgs.Empty), pick =>
                {
                    TreeView tree = App.Field<TreeView>(pick, "tvAccounts");
                    // Looks for Creditor among the first root node's children, matching on the
                    // AccountClass stored in each node's Tag.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((AccountingEngin.AccountClass)n.Tag).accountId == Creditor);
                    App.Call(pick, "btnOK_Click", pick, EventArgs.Empty);
                    return DialogResult.OK;
                });
                // The second OK, now with an account chosen, is expected to go through.
                App.Call(how, "btnOK_Click", how, EventArgs.Empty);
                return DialogResult.OK;
            });
            f.Close();

            Assert.True(tried);
            Assert.Contains(refused, t => t.Contains("حساب بستانکار انتخاب نشده است"));
            long doc = LastDoc("DecreaseCapital");
            // 91006's deposit is debited and Creditor credited with 1,500,000.
            Assert.Equal(new[] { "1:" + Deposit[91006] + ":1500000", "0:" + Creditor + ":1500000" }, Rows(doc));
            // Form 3 balance: seeded 12,000,000 − 1,500,000 = 10,500,000.
            Assert.Equal(10500000L, Convert.ToInt64(App.Table("SELECT AllAmount FROM Form3Behind WHERE PersonCode=91006 AND docid=" + doc).Rows[0][0]));
        }

        [Fact]
        public void WithdrawalAboveTheDepositOfTheCodeIsRefused()
        {
            Ready();
            LoanAndShare.frmPickFromCapitalList f = Modal(new LoanAndShare.frmPickFromCapitalList(""));
            // 91008 was seeded with 1,000,000, so the 1,000,001 asked for below exceeds it by one.
            App.Field<common.SearchBox>(f, "person").SelectedCode = "91008";
            App.Field<DataGridView>(f, "dgv1").Rows[0].Cells["PickAmount"].Value = "1000001";
            long last = LastDoc(null);
            // Confirms message boxes with Yes and cancels any other window, so only the amount
            // check can stop the withdrawal.
            List<string> shown = App.Click(f, "btnOK_Click", w => w is common.FarsiMSGBox ? DialogResult.Yes : DialogResult.Cancel);
            f.Close();

            // The refusal says the amount exceeds the remaining capital, and no voucher is added.
            Assert.Contains(shown, t => t.Contains("بیشتر از مانده سرمایه"));
            Assert.Equal(last, LastDoc(null));
        }

        [Fact]
        public void LeaverIsQueuedOffsetAddedOutOfTurnWithABoardPermitAndRefunded()
        {
            Ready();
            // The leaving member queues a refund of their deposit.
            LoanAndShare.frmTahatorVamSepordeh t = App.Open<LoanAndShare.frmTahatorVamSepordeh>(main, "TahatorVamSepordeh");
            App.Field<common.SearchBox>(t, "person").SelectedCode = "91003";
            App.Field<System.FaDate>(t, "faDate1").SetDate(day);
            App.Click(t, "btnOK_Click");
            DataRow queued = App.Table("SELECT ID, EsterdadState, PaymentAmount FROM Esterdads WHERE MemberID=91003").Rows[0];
            // The queued refund equals 91003's whole seeded deposit, 15,000,000.
            Assert.Equal(15000000L, Convert.ToInt64(queued["PaymentAmount"]));

            frmPayBackCapital f = App.Open<frmPayBackCapital>(main, "PayBackCapital");
            DataGridView queue = App.Field<DataGridView>(f, "dgv1");
            // Finds the grid row of the new refund by its Esterdads ID.
            DataGridViewRow row = queue.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EsterdadId"].Value.ToString() == queued["ID"].ToString());
            Assert.NotEqual(0, row.Index);                          // 91007 is first in turn
            row.Cells["IsChecked"].Value = true;
            // The first out-of-turn attempt cancels the permit window, so no License row is
            // written and the row stays queued.
            App.Click(f, "btnAddOutOfOrder_Click", w => w is frmGetLicense ? DialogResult.Cancel : DialogResult.Yes);
            Assert.Empty(App.Table("SELECT * FROM License WHERE relatedId=91003").Rows);
            Assert.Contains(row, queue.Rows.Cast<DataGridViewRow>());
            // The second attempt fills in the permit number and issue date and confirms it.
            App.Click(f, "btnAddOutOfOrder_Click", w =>
            {
                frmGetLicense permit = w as frmGetLicense;
                if (permit == null) return DialogResult.Yes;
                permit.LicenseNumber.Text = "91/ه م";
                permit.IssueDate.SetDate(day);
                App.Call(permit, "btnOK_Click", permit, EventArgs.Empty);
                return DialogResult.OK;
            });
            // The permit is stored against 91003 with the number entered.
            Assert.Equal("91/ه م", App.Table("SELECT LicenseNum FROM License WHERE relatedId=91003").Rows[0][0].ToString());
            // Pays the checked row; every window except the payment method chooser is answered
            // Yes.
            App.Click(f, "btnIssueCheque_Click", w =>
            {
                LoanAndShare.frmSelectHowPayLoan how = w as LoanAndShare.frmSelectHowPayLoan;
                if (how == null) return DialogResult.Yes;
                // Pays with an internal slip, drawn on the active cheque book's bank account,
                // which Seed set to Bank.
                App.Field<RadioButton>(how, "rdoPayWithInternalFish").Checked = true;
                App.Field<System.FaDate>(how, "faDate1").SetDate(day);
                App.Call(how, "btnOK_Click", how, EventArgs.Empty);
                return DialogResult.OK;
            });

            DataRow paid = App.Table("SELECT EsterdadState, docId, PayDate FROM Esterdads WHERE MemberID=91003").Rows[0];
            // After payment the refund waits for its slip to be printed.
            Assert.Equal((int)Common.EsterdadState.WaitForPrint, Convert.ToInt32(paid["EsterdadState"]));
            // The refund voucher debits 91003's deposit and credits Bank with the full 15,000,000.
            Assert.Equal(new[] { "1:" + Deposit[91003] + ":15000000", "0:" + Bank + ":15000000" }, Rows(Convert.ToInt64(paid["docId"])));
            // The payment date also ends the membership.
            Assert.Equal(day, Convert.ToInt64(App.Table("SELECT MembershipEndDate FROM Member WHERE ID=91003").Rows[0][0]));

            frmReturnCapitalPayed list = App.Open<frmReturnCapitalPayed>(main, "ReturnCapitalsList");
            App.Field<System.FaDate>(list, "faDate1").SetDate(day);
            App.Field<System.FaDate>(list, "faDate2").SetDate(day);
            // The paid refunds list for that day should include 91003's 15,000,000.
            DataTable shown = (DataTable)App.Field<Janus.Windows.GridEX.GridEX>(list, "dgv1").DataSource;
            Assert.Contains(shown.Rows.Cast<DataRow>(), r => r["PersonnelCode"].ToString() == "91003" && Convert.ToInt64(r["PaymentAmount"]) == 15000000);
        }

        [Fact]
        public void SlipsOfPartialDepositRefundsPrintForTheChosenRegion()
        {
            Ready();
            // A partial withdrawal of 100,000 from 91008 posted directly as a DecreaseCapital
            // voucher, with the deposit debited and the bank credited.
            App.Voucher("برداشت 91", AccountingEngin.AccountingVariables.DocType_DecreaseCapital, false, day, new long[] { Deposit[91008], 100000, 0 }, new long[] { Bank, 0, 100000 });

            frmReturnCapitalPayed f = App.Open<frmReturnCapitalPayed>(main, "ReturnCapitalsList");
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Field<System.FaDate>(f, "faDate2").SetDate(day);
            App.Field<Combo.Combo>(f, "cmbRegion").selectedValue = 91;
            App.Field<ComboBox>(f, "cmbEsterdadState").SelectedIndex = 3;     // partial refunds of the deposit
            // The handler previews every shown row's slip; the test reads the preview window's
            // grids.
            App.Click(f, "button1_Click");                                           // the slips of all rows shown

            // The preview is found as the latest open form of that type name.
            Form preview = Application.OpenForms.Cast<Form>().Last(w => w.GetType().Name == "StiPreviewForm");
            // Each preview row becomes one comma-joined string of its cell values.
            string[] slips = preview.Controls[0].Controls.OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
            preview.Close();
            // The slip for 91008 shows 100,000, compared after passing both texts through
            // getFarsiText as the report output is.
            Assert.Contains(slips, t => t.StartsWith(common.commonFunction.getFarsiText("91008,")) && t.Contains(common.commonFunction.getFarsiText("100,000")));
        }

        [Fact]
        public void SlipOfOnePartialDepositRefundPrintsForTheClickedRowOnly()
        {
            Ready();
            // Two partial withdrawals for the same member on the same day, 230,000 and 170,000, so
            // the list holds two rows for one person.
            App.Voucher("برداشت 91", AccountingEngin.AccountingVariables.DocType_DecreaseCapital, false, day, new long[] { Deposit[91008], 230000, 0 }, new long[] { Bank, 0, 230000 });
            App.Voucher("برداشت 91", AccountingEngin.AccountingVariables.DocType_DecreaseCapital, false, day, new long[] { Deposit[91008], 170000, 0 }, new long[] { Bank, 0, 170000 });

            frmReturnCapitalPayed f = App.Open<frmReturnCapitalPayed>(main, "ReturnCapitalsList");
            App.Field<System.FaDate>(f, "faDate1").SetDate(day);
            App.Field<System.FaDate>(f, "faDate2").SetDate(day);
            App.Field<Combo.Combo>(f, "cmbRegion").selectedValue = 91;
            App.Field<ComboBox>(f, "cmbEsterdadState").SelectedIndex = 3;     // partial refunds of the deposit
            Janus.Windows.GridEX.GridEX g = App.Field<Janus.Windows.GridEX.GridEX>(f, "dgv1");
            // Moves the grid's current row to the 230,000 withdrawal so the link click applies to
            // it.
            g.MoveTo(Array.FindIndex(g.GetRows(), r => Convert.ToInt64(r.Cells["PaymentAmount"].Value) == 230000));
            // Invokes the link click handler as if the PrintFish column's link had been clicked on
            // the current row.
            Dialogs.Run(() => App.Call(f, "GEXPayedList_LinkClicked", g, new Janus.Windows.GridEX.ColumnActionEventArgs(g.RootTable.Columns["PrintFish"])));

            Form preview = Application.OpenForms.Cast<Form>().Last(w => w.GetType().Name == "StiPreviewForm");
            string[] slips = preview.Controls[0].Controls.OfType<DataGridView>().SelectMany(x => x.Rows.Cast<DataGridViewRow>())
                .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).Where(t => t.StartsWith(common.commonFunction.getFarsiText("910"))).ToArray();
            preview.Close();
            // Exactly one slip is printed, for the 230,000 row and not the 170,000 one.
            Assert.Single(slips);
            Assert.Contains(common.commonFunction.getFarsiText("230,000"), slips[0]);
        }

        // ---- the program as it runs: the main window, its menu, the modal windows answered ----

        // the windows the menu opens with ShowDialog are shown here without it, so the test can fill them
        static T Modal<T>(T f) where T : Form
        {
            // Dialogs.Run wraps the call so that any modal window raised while the form loads is
            // answered instead of blocking.
            Dialogs.Run(() => f.Show());
            return f;
        }

        static int BankIndex(AccountingEngin.AccountClass[] accounts)
        {
            // Returns −1 when the bank is not in the list, which leaves the combo with no
            // selection.
            return Array.FindIndex(accounts, a => a.accountId == Bank);
        }

        static long LastDoc(string type)
        {
            // A null type takes the highest docId over all vouchers; a type limits it to that
            // DocType.
            DataTable t = App.Table("SELECT MAX(docId) FROM docs" + (type == null ? "" : " WHERE DocType=N'" + type + "'"));
            // An empty table yields 0 instead of failing on DBNull.
            return t.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt64(t.Rows[0][0]);
        }

        // the voucher's detail rows as "isDebtor:account:amount"
        static string[] Rows(long docId)
        {
            // Walks rows, middles and formals down to the detail accounts. Since a line has only a
            // debit or a credit, debtor + creditor is its amount. Debits sort first and then by
            // account, so a bank-to-loan payment reads "1:910011:6000000" followed by "0:<loan
            // account>:6000000".
            return App.Table("SELECT f.isDebtor, f.accountId, f.debtor + f.creditor AS amount FROM docRows r JOIN docMiddles m ON m.docRowId=r.docRowId " +
                             "JOIN docFormals f ON f.docMiddleId=m.docMiddleId WHERE r.docId=" + docId + " ORDER BY f.isDebtor DESC, f.accountId").Rows
                .Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt64(r[2])).ToArray();
        }

        // ---- data: a fiscal year, region 91 with its chart, members with deposits and loans ----

        static void Ready()
        {
            // On later calls the seed is already in place; only the cached settings are reloaded,
            // since tests add accounts and change data.
            if (main != null)
            {
                Settings();
                return;
            }
            App.LoggedIn();
            // lookup rows of the template database that Form 3 joins; the loan fee the fund sets in its settings
            App.Sql("IF NOT EXISTS (SELECT * FROM ActionType) INSERT INTO ActionType (CodeID, Description) VALUES (1, N'ايجاد'), (2, N'ويرايش'), (3, N'حذف')");
            // A null coefficient becomes 0.
            App.Sql("UPDATE Setting SET InterestCoefficient=0 WHERE InterestCoefficient IS NULL");
            // A fiscal year is created only when the database has none, spanning 0101 to 1229 of
            // the current year.
            if (App.Table("SELECT * FROM fiscalYears").Rows.Count == 0)
            {
                // The current date as a yyyyMMdd number divided by 10000 gives the year.
                long year = System.DateTimeManager.GetNowDateLong() / 10000;
                App.Sql("INSERT INTO fiscalYears (fiscalYearId, title, startDate, endDate) VALUES (1, N'سال مالي " + year + "', " + (year * 10000 + 101) + ", " + (year * 10000 + 1229) + ")");
                App.Sql("UPDATE Setting SET fiscalYearId=1");
            }
            // MustBeClose is set on creation, before the window is shown.
            main = new frmMain { MustBeClose = true };
            Dialogs.Run(() => main.Show());
            // Reads the start of the year actually in use, which may be an existing one and not
            // the one created above.
            day = Convert.ToInt64(App.Table("SELECT startDate FROM fiscalYears WHERE fiscalYearId=" + AccountingEngin.AccountingVariables.FiscalYearId).Rows[0][0]) + 201;
            // Seeding needs day, because the region's current year, the refund request and the
            // opening voucher are all dated from it.
            Seed();
            // Loads settings after seeding, so the accounts and setting rows Seed wrote are picked
            // up.
            Settings();
        }

        static void Settings()
        {
            // Reloads the accounting settings, including the sundry creditors and unknown capital
            // accounts, the regions and the current year's settings, in that order.
            AccountingEngin.frmAccountingSetting.LoadSetting(AppSetting.LoanCenterID);
            Regions.LoadAllRegions();
            main.LoadCurrentSYearSetting();
        }

        static void Account(long id, long parent, int level, string title, int bas, int type, int haschild, int bank = 0)
        {
            // The account code equals the id. Only bank accounts (bank = 1) get an account number
            // and bank name; the others get empty strings.
            App.Sql("INSERT INTO accounts (accountId, orgId, parentId, accountCode, accountLevel, title, isInbalance, isActive, haschild, isBankAccount, accountBase, accountType, isCost, isRevenue, isPermanent, isSystemic, bankAccountNo, bankAccountName, bankAccountBranch, accgroup, tabagheh, DaftarKolNum) VALUES ("
                + id + ", 1, " + parent + ", " + id + ", " + level + ", N'" + title + "', 1, 1, " + haschild + ", " + bank + ", " + bas + ", " + type + ", 0, 0, 1, 0, N'" + (bank == 1 ? "0191000001" : "") + "', N'" + (bank == 1 ? "بانک ملي" : "") + "', N'', 0, 0, 0)");
        }

        static void AddMember(long code, string first, string last, int manual = 0)
        {
            // A personnel row in area 91 whose national code and account number are built from the
            // member code.
            App.Sql("INSERT INTO Personnel (PersonnelCode, NationalCode, FirstName, LastName, FatherName, BirthCertificate, EmployeeTypeID, OrganizationalUnitCode, BankCode, AcountNum, AreaCodeID, NetPayments, NetHokm, SumTotal, BirthDate, PayStatuse, SalaryDate, Sex, IsDead, IsManuallyCreated, AreaCodeID_Old, PhoneNum, Email, Address, BirthPlace, OrganizationalUnitDesc) VALUES ("
                + code + ", '0" + code + "', N'" + first + "', N'" + last + "', N'پدر', '" + code + "', '1', '1', '1', '0" + code + "', 91, 60000000, 70000000, 80000000, 13600101, 1, 0, 1, 0, " + manual + ", 91, '', '', N'', N'', N'اداره 91')");
            // Each member joins with deduction code 9201, the region's deposit code, and a share
            // amount of 500,000.
            App.Sql("INSERT INTO Member (ID, PersonelCode, MembershipStartDate, DeductionsCodeID, ShredShareAmount, ShredShareDate, SuspendState, MemberNum) VALUES (" + code + ", " + code + ", 14000101, 9201, 500000, 14000101, 1, N'" + code + "')");
            // Manually created people, such as 91005, get no deduction code row.
            if (manual == 0)
                App.Sql("INSERT INTO MemberHeirDeductionsCodes (memberID, DeductionsCodeID, RemainAmount, ShredShareAmount) VALUES (" + code + ", 9201, 0, 500000)");
        }

        static void Seed()
        {
            // Region 91 is active and a base region, with its current year taken from day.
            App.Sql("INSERT INTO ActiveRegions (ID, Code, Title, ParentRegion, IsBase, IsActive, IsRetired, BankType, ActivityStep, CreditorAccountID, DebtorAcountID, CurentYear, CurentMonth) VALUES (91, '91', N'منطقه 91', 0, 1, 1, 0, 1, 0, 0, 0, " + day / 10000 + ", 1)");
            // Adds a salary file row only when the organisation has none with IsFirst = 0.
            if (App.Table("SELECT * FROM SalaryFileDocs WHERE orgId=1 AND IsFirst=0").Rows.Count == 0)
                App.Sql("INSERT INTO SalaryFileDocs (orgId, RegionID, docYear, docMonth, docId, IsFirst) VALUES (1, 91, " + day / 10000 + ", 1, 0, 0)");
            // Three level-1 trees: assets (9100) with bank and member loans, capital (9200) with
            // member deposits and fund capital, and liabilities (9300) with creditors. Only the
            // level-3 accounts are leaves.
            Account(9100, 0, 1, "دارايي 91", 0, 1, 1);
            Account(910010, 9100, 2, "بانک 91", 0, 1, 1);
            Account(Bank, 910010, 3, "بانک ملي 91", 0, 1, 0, 1);
            Account(910020, 9100, 2, "وام اعضاء 91", 0, 1, 1);
            Account(9200, 0, 1, "سرمايه 91", 1, 3, 1);
            Account(920010, 9200, 2, "سپرده اعضاء 91", 1, 3, 1);
            Account(920020, 9200, 2, "سرمايه صندوق 91", 1, 3, 1);
            Account(Unknown, 920020, 3, "سرمايه نامشخص 91", 1, 3, 0);
            Account(9300, 0, 1, "بدهي 91", 1, 2, 1);
            Account(930010, 9300, 2, "بستانکاران 91", 1, 2, 1);
            Account(Creditor, 930010, 3, "بستانکار 91", 1, 2, 0);
            // the sundry creditors' and the unknown deposit's accounts, as the accounting settings keep them
            App.Sql("UPDATE Setting SET BestankaranMotefaregheAccountId=930010, SarmayeNamoshakhasAccountId=" + Unknown);
            // the active cheque book: internal slips are paid from (and into) its bank account
            App.Sql("INSERT INTO chequeBooks (chequeBookId, orgId, bankAccountId, title, startSerialNo, endSerialNo, isActive) VALUES (9101, 1, " + Bank + ", N'دسته چک 91', 910001, 910100, 1)");
            // Deduction code 9101 is the loan instalment code posting under 910020, and 9201 is
            // the deposit code under 920010, both in region 91.
            App.Sql("INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment, PareSahamMinValue, MaxParesahmOnweb, MaxAllPayVamOnweb, FromDateMaxAllPayVamOnweb, ToDateMaxAllPayVamOnweb, FromTimeMaxAllPayVamOnweb, ToTimeMaxAllPayVamOnweb, WaitingForRequestVam, CanSendThisKasrCode) VALUES (9101, 9101, 910020, 1, 91, N'وام 91', 0, 0, 0, 0, 0, 0, 0, 0, 1), (9201, 9201, 920010, 0, 91, N'سپرده 91', 0, 0, 0, 0, 0, 0, 0, 0, 1)");
            AddMember(91001, "علي", "نود"); AddMember(91002, "رضا", "نود"); AddMember(91003, "مريم", "نود"); AddMember(91005, "شرکت", "متفرقه", 1);
            AddMember(91006, "حسن", "نود"); AddMember(91007, "زهرا", "نود"); AddMember(91008, "سارا", "نود"); AddMember(91009, "امير", "نود");
            AddMember(91010, "ليلا", "نود");                    // a member with no deposit account yet
            // Pairs of member and opening deposit.
            long[] deposits = { 91001, 20000000, 91002, 10000000, 91003, 15000000, 91006, 12000000, 91007, 5000000, 91008, 1000000, 91009, 2000000 };
            // Triples of member, loan paid and amount still owed: 91001 owes 6,000,000 of
            // 10,000,000, and 91009 owes 400,000 of 4,000,000.
            long[] loans = { 91001, 10000000, 6000000, 91009, 4000000, 400000 };

            common.DBAccess db = common.commonFunction.getDB();
            long code = 0;
            // Steps by two through the pairs, opening one deposit account per member under code
            // 9201.
            for (int i = 0; i < deposits.Length; i += 2)
                Deposit[deposits[i]] = Common.LoanManager.CreateMemberAccount(deposits[i], deposits[i], 0, 0, 9201, "سپرده", 91, "CapitalAccount", db, ref code, false);
            // Steps by three through the triples, opening a loan account and a paid-out Vams row
            // whose ID and loan number are the member code.
            for (int i = 0; i < loans.Length; i += 3)
            {
                Loan[loans[i]] = Common.LoanManager.CreateMemberAccount(loans[i], loans[i], 0, 0, 9101, "وام", 91, "VamAccount", db, ref code, false);
                App.Sql("INSERT INTO Vams (ID, MemberID, HeirId, GhestCode, LoanState, PaymentAmount, RemainAmount, RequestAmount, GhestAmount, LastGhestAmount, GhestCount, KarmozdAmount, OrderNumber, ReqNum, RequestDate, PayDate, FinishDate, LastGhestMonth, LastGhestYear, VamSeri, VamNumber, KarmozdSalhayeAti) VALUES ("
                    + loans[i] + ", " + loans[i] + ", NULL, 9101, " + (int)Common.LoanState.Payed + ", " + loans[i + 1] + ", " + loans[i + 2] + ", " + loans[i + 1] + ", 1000000, 1000000, 10, 0, 1, N'', 14000101, 14000101, 0, 0, 0, 1, " + loans[i] + ", 0)");
            }
            // Called after the account creation loop and before the raw SQL inserts that follow.
            db.Clear();
            // a refund request of 91007 waits first in turn (order 1)
            App.Sql("INSERT INTO Esterdads (ID, MemberID, ReqNum, RequestDate, EsterdadState, OrderNumber, PaymentAmount, PayDate, KasrCode) VALUES (91007, 91007, N'', " + day + ", " + (int)Common.EsterdadState.Suspended + ", 1, 5000000, 0, 9201)");

            // the opening voucher: the deposits and the loans paid from the bank
            List<long[]> rows = new List<long[]>();
            // Running bank balance: the deposits add to it and the amounts owed on loans take away
            // from it.
            long bank = 0;
            // Credits each deposit; the total is 20M + 10M + 15M + 12M + 5M + 1M + 2M =
            // 65,000,000.
            for (int i = 0; i < deposits.Length; i += 2)
            {
                rows.Add(new long[] { Deposit[deposits[i]], 0, deposits[i + 1] });
                bank += deposits[i + 1];
            }
            // Debits each loan account by what is still owed: 6,000,000 + 400,000 = 6,400,000.
            for (int i = 0; i < loans.Length; i += 3)
            {
                rows.Add(new long[] { Loan[loans[i]], loans[i + 2], 0 });
                bank -= loans[i + 2];
            }
            // The bank is debited with 65,000,000 − 6,400,000 = 58,600,000, so debits and credits
            // both total 65,000,000.
            rows.Add(new long[] { Bank, bank, 0 });
            App.Voucher("افتتاحيه منطقه 91", "MainFirstDoc", true, day, rows.ToArray());
        }
    }
}
