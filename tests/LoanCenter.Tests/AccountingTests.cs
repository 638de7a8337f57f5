/*
 * Drives the main window's accounting screens end to end and checks the tables and grids they
 * leave behind. Every test calls Start, which logs in, shows frmMain once and builds a small chart
 * of accounts through the chart dialog itself. The main window and those accounts are static, so
 * each test works on data that other tests may already have saved. Forms are opened from the menu,
 * their controls are filled through App.Field, and their private handlers are invoked through
 * App.Call inside Dialogs.Run, which collects the texts the program shows. NewDoc builds on
 * NewDocForm and Fill, NewAccount builds on Chart, and the print tests render reports with Pages
 * and then measure them with Inked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountingEngin;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// The accounting jobs: vouchers and their list (J27), the chart of accounts (J28), the trial balance and the
    /// ledgers (J29), the voucher error check (J30), each from the main window's menu on data made here.
    /// </summary>
    public class AccountingTests
    {
        /// <summary>
        /// Null until the first Start; once set, it tells Start that the window and the chart
        /// already exist.
        /// </summary>
        static frmMain main;
        /// <summary>
        /// Built once by Start and shared by all tests. bankGroup, costs and costGroup get
        /// children, so no voucher line may post to them directly.
        /// </summary>
        static AccountClass assets, bank, cash, capital, power, tea, fee, bankGroup, costs, costGroup, loans, shares, fees;

        /// <summary>Behind the login: the main window (its start-up update and settings) and a small chart.</summary>
        static void Start()
        {
            // A second call returns here, so the accounts are not created a second time in the
            // chart.
            if (main != null) return;
            App.LoggedIn();
            // The fund's loan fee; the start-up update reads it from the settings row.
            App.Sql("UPDATE Setting SET InterestCoefficient=0 WHERE InterestCoefficient IS NULL");
            main = new frmMain();
            // Shown inside Dialogs.Run so that texts raised while the window starts are collected;
            // DoEvents lets pending window messages run before the chart menu is opened.
            Dialogs.Run(() => { main.Show(); Application.DoEvents(); });
            // A top-level account passes a type index and a side index, for example equity 2 and
            // 1, revenue 5 and 1, and costs 6 with the cost flag. Children pass zeros because
            // NewAccount reads those values only when parent is null.
            assets = NewAccount(null, "دارايي هاي آزمون", 0, 0);
            bankGroup = NewAccount(assets, "موجودي بانک آزمون", 0, 0);
            bank = NewAccount(bankGroup, "بانک ملت آزمون", 0, 0);
            cash = NewAccount(bankGroup, "صندوق آزمون", 0, 0);
            loans = NewAccount(assets, "وام اعضا آزمون", 0, 0);
            // equity and revenue are kept only as locals; later code reaches them through their
            // children.
            AccountClass equity = NewAccount(null, "سرمايه آزمون", 2, 1);
            capital = NewAccount(equity, "سرمايه پرداخت شده آزمون", 0, 0);
            shares = NewAccount(equity, "پس انداز اعضا آزمون", 0, 0);
            costGroup = NewAccount(null, "هزينه هاي آزمون", 6, 0, true);
            costs = NewAccount(costGroup, "هزينه هاي اداري آزمون", 0, 0);
            power = NewAccount(costs, "آب و برق آزمون", 0, 0);
            tea = NewAccount(costs, "پذيرايي آزمون", 0, 0);
            AccountClass revenue = NewAccount(null, "درآمد آزمون", 5, 1);
            fee = NewAccount(revenue, "درآمد کارمزد آزمون", 0, 0);
            fees = NewAccount(revenue, "کارمزد اعضا آزمون", 0, 0);
        }

        /// <summary>An account added from the menu's chart under parent (null: under the chart's own node, a general account).</summary>
        static AccountClass NewAccount(AccountClass parent, string title, int type, int side, bool cost = false)
        {
            // Opens the chart with parent selected and presses its new button. The lambda fills
            // the dialog, and Chart then presses save.
            frmAccountEdit f = Chart(parent, "btnNew_Click", e =>
            {
                App.Field<TextBox>(e, "title").Text = title;
                // Only a general account sets type, base, group, class and the cost flag. A
                // sub-account leaves those controls as the dialog opens them.
                if (parent == null)
                {
                    App.Field<ComboBox>(e, "accountType").SelectedIndex = type;
                    // accountBase and cmbaccGroup both take side, so their indexes always match.
                    App.Field<ComboBox>(e, "accountBase").SelectedIndex = side;
                    App.Field<ComboBox>(e, "cmbaccGroup").SelectedIndex = side;
                    App.Field<ComboBox>(e, "cmbTabagheh").SelectedIndex = 0;
                    App.Field<CheckBox>(e, "isCost").Checked = cost;
                    // a general account needs its own general-ledger number
                    App.Field<TextBox>(e, "txtDaftarKolNum").Text = (Convert.ToInt64("0" + App.Table("SELECT MAX(DaftarKolNum) m FROM accounts").Rows[0]["m"]) + 1).ToString();
                }
                // Every account built here is marked active, whatever its level.
                App.Field<CheckBox>(e, "isActive").Checked = true;
            });
            // Fails the calling test, Start included, whenever the dialog does not report
            // NEXT_STATE after its save button.
            Assert.Equal(common.vars.NEXT_STATE, f.winState);
            // The saved account as the dialog holds it, with the id, code and level that the tests
            // compare.
            return f.getAccount();
        }

        /// <summary>The chart from the menu: the account chosen in its tree (null: the chart's node), its button, and the account dialog filled and saved.</summary>
        static frmAccountEdit Chart(AccountClass chosen, string button, Action<frmAccountEdit> fill)
        {
            // Captured inside the nested handler, because the dialog is reached through two levels
            // of callbacks.
            frmAccountEdit edit = null;
            // The chart menu opens frmSelectAccount. The handler answers any other form with Yes
            // and works with the tree.
            Dialogs.Run(() => App.Call(main, "OpenMenu", "AcountingAcounts"), tree =>
            {
                if (!(tree is frmSelectAccount)) return DialogResult.Yes;
                TreeView tv = App.Field<TreeView>(tree, "tvAccounts");
                // Searches the whole flattened tree. A null chosen maps to the node whose tag has
                // accountId 0, the chart's own node. First throws if the account is not in the
                // tree.
                tv.SelectedNode = Nodes(tv.Nodes).First(n => ((AccountClass)n.Tag).accountId == (chosen == null ? 0 : chosen.accountId));
                Dialogs.Run(() => App.Call(tree, button, tree, EventArgs.Empty), d =>
                {
                    // While the button runs, the tree form itself may be reported; None keeps it
                    // open. Any other form that is not the account dialog gets Yes.
                    if (!(d is frmAccountEdit)) return d == tree ? DialogResult.None : DialogResult.Yes;
                    edit = (frmAccountEdit)d;
                    fill(edit);
                    // Save runs in its own Dialogs.Run so that texts raised while saving are
                    // collected before the dialog is answered OK.
                    Dialogs.Run(() => App.Call(edit, "button1_Click", edit, EventArgs.Empty));
                    return DialogResult.OK;
                });
                // Cancel closes the tree once the account dialog has been handled.
                return DialogResult.Cancel;
            });
            // Still null if the account dialog never appeared.
            return edit;
        }

        /// <summary>
        /// Pre-order walk: each node is followed by all of its descendants, for example assets,
        /// bankGroup, bank, cash, loans.
        /// </summary>
        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>A date of the current fiscal year.</summary>
        static long D(int month, int day)
        {
            // Keeps the year part of the fiscal year's yyyymmdd start date and replaces month and
            // day. A start of 14010101 with D(2, 10) gives 14010000 + 200 + 10 = 14010210. Adding
            // 10000 to a result moves it one year ahead.
            return FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId) / 10000 * 10000 + month * 100 + day;
        }

        /// <summary>Fills the open voucher editor: (account, description, debtor, creditor) per line; returns the texts shown on saving.</summary>
        static List<string> Fill(frmCreateDoc f, long date, string title, params object[] lines)
        {
            // The date is set first, before any row is added.
            App.Field<System.FaDate>(f, "faDate1").SetDate(date);
            App.Field<TextBox>(f, "txtTitle").Text = title;
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            // Each line takes four arguments, so i steps by 4. A two-line voucher passes eight
            // values.
            for (int i = 0; i < lines.Length; i += 4)
            {
                int r = g.Rows.Add();
                // The code is set inside Dialogs.Run because the editor reacts to it. If any text
                // is shown, Fill returns those texts at once and leaves the row's other cells
                // empty without saving. A parent account's refusal surfaces this way.
                List<string> shown = Dialogs.Run(() => g.Rows[r].Cells["accountCode"].Value = lines[i].ToString());
                if (shown.Count > 0) return shown;
                g.Rows[r].Cells["detailTitle"].Value = lines[i + 1];
                // Amounts go in as strings, the way typed cell text would arrive.
                g.Rows[r].Cells["debtor"].Value = lines[i + 2].ToString();
                g.Rows[r].Cells["creditor"].Value = lines[i + 3].ToString();
            }
            // The texts shown by the save button. The refusal test reads the last of them.
            return Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty));
        }

        static frmCreateDoc NewDocForm()
        {
            return App.Open<frmCreateDoc>(main, "AcountingNewDoc");
        }

        static docClass NewDoc(long date, string title, params object[] lines)
        {
            // Texts from saving are dropped here. After a refused save, the lookup below finds no
            // voucher.
            Fill(NewDocForm(), date, title, lines);
            // Finds the voucher by its title and takes the highest id, so each test gives its
            // vouchers distinct titles. If nothing matched, the result is DBNull and
            // Convert.ToInt64 throws.
            long id = Convert.ToInt64(App.Table("SELECT MAX(docId) m FROM docs WHERE title=N'" + title + "'").Rows[0]["m"]);
            // Reads the stored voucher back with its rows, middles, formal lines and details.
            return new DocWorker().getDoc(id);
        }

        /// <summary>
        /// Marks only the row whose docId matches and clears every other row, so a list button acts
        /// on that one voucher.
        /// </summary>
        static void Select(DataGridView g, long docId)
        {
            foreach (DataGridViewRow r in g.Rows)
                r.Selected = r.Cells["docId"].Value.ToString() == docId.ToString();
        }

        [Fact]
        public void AccountsOfEveryLevelAreCreatedAndEditedWithTheAccountForm()
        {
            Start();
            // bankGroup is one level below the main level, and bank, a grandchild of assets, is at
            // the formal level.
            Assert.Equal(AccountingVariables.MainAccountLevel, bankGroup.accountLevel - 1);
            Assert.Equal(AccountingVariables.FormalAccountLevel, bank.accountLevel);
            // a sub-account's code is its parent's code and a two-digit sequence
            Assert.Equal(bankGroup.accountCode * 100 + 1, bank.accountCode);
            // For example, a bankGroup code of 101 gives bank 10101 and cash 10102, in the order
            // they were created.
            Assert.Equal(bankGroup.accountCode * 100 + 2, cash.accountCode);
            // Adding bank and cash set bankGroup's haschild flag to 1.
            Assert.Equal("1", App.Table("SELECT haschild FROM accounts WHERE accountId=" + bankGroup.accountId).Rows[0][0].ToString());

            // Only the title is changed; the account keeps its id, which the check below uses.
            Chart(cash, "btnEdit_Click", e => App.Field<TextBox>(e, "title").Text = "صندوق تنخواه آزمون");
            Assert.Equal("صندوق تنخواه آزمون", App.Table("SELECT title FROM accounts WHERE accountId=" + cash.accountId).Rows[0][0]);

            // a posted account that gets a sub-account hands its voucher lines down to it; an edited title follows into the vouchers
            AccountClass petty = NewAccount(assets, "تنخواه آزمون", 0, 0), deposit = NewAccount(assets, "سپرده آزمون", 0, 0);
            // petty is posted to while it has no children yet.
            NewDoc(D(3, 1), "تنخواه آزمون", petty.accountCode, "", 50000, 0, deposit.accountCode, "", 0, 50000);
            // branch is added under petty, which already has voucher lines.
            AccountClass branch = NewAccount(petty, "تنخواه شعبه آزمون", 0, 0);
            // The 50000 debit on petty now appears on branch's formal line.
            Assert.Equal(50000m, Convert.ToDecimal(App.Table("SELECT debtor FROM docFormals WHERE accountId=" + branch.accountId).Rows[0][0]));
            Chart(deposit, "btnEdit_Click", e => App.Field<TextBox>(e, "title").Text = "سپرده کوتاه مدت آزمون");
            // The new title also appears on deposit's middle-level voucher row.
            Assert.Equal("سپرده کوتاه مدت آزمون", App.Table("SELECT title FROM docMiddles WHERE accountId=" + deposit.accountId).Rows[0][0]);
        }

        [Fact]
        public void TheFirstGeneralAccountOfAnEmptyChartGetsCodeOne()
        {
            Start();
            // the chart of a new database is empty: its first account, under the chart's node, has no parent
            Assert.Equal(1, assets.accountCode);
            // parentId 0 marks an account with no parent account.
            Assert.Equal(0, assets.parentId);
        }

        [Fact]
        public void ANewVoucherFromTheMenuIsSavedAtEveryLevelWithItsDetails()
        {
            Start();
            // Read before saving, so it can be compared with the number the voucher actually gets.
            long before = new DocWorker().getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            // Three lines: 1,200,000 and 300,000 debit against a 1,500,000 credit to the bank.
            docClass doc = NewDoc(D(2, 10), "هزينه هاي ارديبهشت آزمون", power.accountCode, "قبض برق", 1200000, 0,
                tea.accountCode, "", 300000, 0, bank.accountCode, "چک 1234", 0, 1500000);
            Assert.Equal(before, doc.docNo);
            Assert.Equal(AccountingVariables.DocType_Manual, doc.docType);
            // 1,200,000 + 300,000 = 1,500,000.
            Assert.Equal(1500000, doc.debtorSum);
            Assert.Equal(3, doc.docRows.Length);
            // Each voucher row holds a middle-level entry, which in turn holds its formal lines;
            // the path is docRows, docMiddles, docFormals.
            docFormalClass powerLine = doc.docRows[0].docMiddles[0].docFormals[0];
            Assert.Equal(power.accountId, powerLine.accountId);
            Assert.Equal(1200000, powerLine.debtor);
            // A line's description is saved as the single detail of its formal line.
            Assert.Equal("قبض برق", powerLine.docDetails.Single().title);
            // A line with an empty description has null details, not an empty array.
            Assert.Null(doc.docRows[1].docMiddles[0].docFormals[0].docDetails);
            Assert.Equal(1500000, doc.docRows[2].docMiddles[0].docFormals[0].creditor);
        }

        [Fact]
        public void AVoucherIsRefusedWhenUnbalancedShortOrPostedToAParentAccount()
        {
            Start();
            // Counted before the attempts, so the last assert shows that none of them was saved.
            int docs = App.Table("SELECT docId FROM docs").Rows.Count;
            // A debit of 1000 against a credit of 900.
            Assert.Contains("جمع بدهکار و بستانکار با هم برابر نمي باشد", Fill(NewDocForm(), D(2, 1), "نا متوازن", bank.accountCode, "", 1000, 0, capital.accountCode, "", 0, 900).Last());
            // Only one line.
            Assert.Contains("حداقل دو رديف", Fill(NewDocForm(), D(2, 1), "يک رديفي", bank.accountCode, "", 1000, 0).Last());
            // bankGroup has children. Fill returns at the account code, before any save.
            Assert.Contains("زير حساب دارد", Fill(NewDocForm(), D(2, 1), "حساب مادر", bankGroup.accountCode, "", 1000, 0).Last());
            // Adding 10000 moves the date one year ahead, outside the current fiscal year.
            Assert.Contains("محدوده سال مالي", Fill(NewDocForm(), D(2, 1) + 10000, "سال ديگر", bank.accountCode, "", 1000, 0, capital.accountCode, "", 0, 1000).Last());
            Assert.Equal(docs, App.Table("SELECT docId FROM docs").Rows.Count);
        }

        [Fact]
        public void EditingAVoucherKeepsItsChequesAndKeepsItsDetailsOnlyWhileTheAmountStands()
        {
            Start();
            // 500,000 + 200,000 = 700,000, balanced against the bank credit.
            docClass doc = NewDoc(D(3, 1), "پرداخت ويرايشي آزمون", power.accountCode, "قبض آب", 500000, 0, tea.accountCode, "چاي", 200000, 0, bank.accountCode, "", 0, 700000);
            // A cheque link inserted straight into the table at level 3, tied to the bank's formal
            // line. The edit must keep it.
            App.Sql("INSERT INTO ChequeDocRelation (DocID, RelatetedLevel, RelatetedId, ChequeId) VALUES (" + doc.docId + ", 3, " + doc.docRows[2].docMiddles[0].docFormals[0].docFormalId + ", 770001)");

            frmDocs list = App.Open<frmDocs>(main, "AcountingDocsList");
            Select(App.Field<DataGridView>(list, "dgv1"), doc.docId);
            // The list opens the voucher in an editor; the last open frmCreateDoc is taken to be
            // that editor.
            Dialogs.Run(() => App.Call(list, "editDocButtonClick"));
            frmCreateDoc f = Application.OpenForms.OfType<frmCreateDoc>().Last();
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            Assert.Equal("قبض آب", g.Rows[0].Cells["detailTitle"].Value);
            // The tea line goes from 200,000 to 250,000 and the bank line from 700,000 to 750,000,
            // so 500,000 + 250,000 still balances 750,000.
            g.Rows[1].Cells["debtor"].Value = "250000";
            g.Rows[2].Cells["creditor"].Value = "750000";
            Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty));

            docClass saved = new DocWorker().getDoc(doc.docId);
            // Editing keeps the voucher's number.
            Assert.Equal(doc.docNo, saved.docNo);
            Assert.Equal(750000, saved.debtorSum);
            // The unchanged power detail keeps 500,000. The tea detail follows its line's new
            // amount of 250,000.
            Assert.Equal(500000, saved.docRows[0].docMiddles[0].docFormals[0].docDetails.Single().amount);
            Assert.Equal(250000, saved.docRows[1].docMiddles[0].docFormals[0].docDetails.Single().amount);
            // The cheque inserted above is still linked to the bank's line.
            Assert.Equal(770001, saved.docRows[2].docMiddles[0].docFormals[0].chequeIds.Single());
        }

        [Fact]
        public void TheVoucherListCopiesFinalisesRedatesListsCostsAndDeletes()
        {
            Start();
            docClass doc = NewDoc(D(2, 20), "کارمزد دريافتي آزمون", cash.accountCode, "", 200000, 0, fee.accountCode, "کارمزد وام", 0, 200000);
            docClass costDoc = NewDoc(D(2, 21), "هزينه جلسه آزمون", tea.accountCode, "پذيرايي جلسه", 90000, 0, cash.accountCode, "", 0, 90000);
            frmDocs list = App.Open<frmDocs>(main, "AcountingDocsList");
            DataGridView g = App.Field<DataGridView>(list, "dgv1");

            // the cost lines of a voucher and their printed list
            Select(g, costDoc.docId);
            DataGridView costs = null;
            // The cost form is answered OK once its grid has been captured.
            Dialogs.Run(() => App.Call(list, "viewDocCostsButtonClick"), f => { costs = App.Field<DataGridView>(f, "dgv1"); return DialogResult.OK; });
            // Only the tea line is listed, with its amount written with thousands separators.
            Assert.Equal(new object[] { tea.accountCode.ToString(), "پذيرايي جلسه", "90,000" }, new[] { costs.Rows[0].Cells["accountCode"].Value, costs.Rows[0].Cells["detailTitle"].Value, costs.Rows[0].Cells["amount"].Value });
            // The second row also shows 90,000, the same as the single line's amount.
            Assert.Equal("90,000", costs.Rows[1].Cells["amount"].Value);

            // a new date reaches the rows of every level
            Select(g, doc.docId);
            // On the date form, the new date is set and OK is pressed; any other form gets Yes.
            Dialogs.Run(() => App.Call(list, "editDocDetailButtonClick"), f =>
            {
                if (!(f is frmChangeDocDetail)) return DialogResult.Yes;
                App.Field<System.FaDate>(f, "faDate1").SetDate(D(2, 25));
                App.Call(f, "btnOK_Click", f, EventArgs.Empty);
                return DialogResult.OK;
            });
            // The minimum over all formal lines equals the new date. A line still on the earlier
            // date, the 20th, would be the minimum instead.
            Assert.Equal(D(2, 25).ToString(), App.Table("SELECT MIN(f.issueDate) FROM docFormals f JOIN docMiddles m ON m.docMiddleId=f.docMiddleId JOIN docRows r ON r.docRowId=m.docRowId WHERE r.docId=" + doc.docId).Rows[0][0].ToString());

            // copy, then edit the copy when asked
            Select(g, doc.docId);
            // The copy is taken to be the voucher with the highest docId.
            Dialogs.Run(() => App.Call(list, "CopyDocButtonClick"));
            long copyId = Convert.ToInt64(App.Table("SELECT MAX(docId) FROM docs").Rows[0][0]);
            Assert.Equal(200000m, new DocWorker().getDoc(copyId).docRows[0].debtor);
            // An editor is open whose caption includes the copy's number.
            Assert.Contains(Application.OpenForms.OfType<frmCreateDoc>(), f => f.Text.Contains(new DocWorker().getDoc(copyId).docNo.ToString()));

            Select(g, doc.docId);
            // Finalising sets the voucher's isFinalized flag to 1.
            Dialogs.Run(() => App.Call(list, "finalizeDocButtonClick"));
            Assert.Equal("1", App.Table("SELECT isFinalized FROM docs WHERE docId=" + doc.docId).Rows[0][0].ToString());

            Select(g, copyId);
            // Deleting the copy removes all of its rows.
            Dialogs.Run(() => App.Call(list, "deleteButtonClick"));
            Assert.Empty(App.Table("SELECT docRowId FROM docRows WHERE docId=" + copyId).Rows);
        }

        [Fact]
        public void TheVoucherListsRowMenuDeletesTheRightClickedVoucherNotTheSelectedOne()
        {
            Start();
            docClass selected = NewDoc(D(2, 22), "سند انتخاب شده آزمون", tea.accountCode, "", 70000, 0, cash.accountCode, "", 0, 70000);
            docClass clicked = NewDoc(D(2, 23), "سند کليک شده آزمون", tea.accountCode, "", 80000, 0, cash.accountCode, "", 0, 80000);
            frmDocs list = App.Open<frmDocs>(main, "AcountingDocsList");
            DataGridView g = App.Field<DataGridView>(list, "dgv1");
            Select(g, selected.docId);
            // a right click on the other voucher's row keeps the selection and opens the row menu
            int row = g.Rows.Cast<DataGridViewRow>().Single(r => "" + r.Cells["docId"].Value == clicked.docId.ToString()).Index;
            // The private mouseDownRowIndex is set to that row; the selection does not move.
            typeof(frmDocs).GetField("mouseDownRowIndex", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, row);
            Dialogs.Run(() => App.Call(list, "mnuDeleteDoc_Click", list, EventArgs.Empty));
            // The row-menu delete removes the clicked voucher's rows and leaves the selected
            // voucher whole.
            Assert.Empty(App.Table("SELECT docRowId FROM docRows WHERE docId=" + clicked.docId).Rows);
            Assert.NotEmpty(App.Table("SELECT docRowId FROM docRows WHERE docId=" + selected.docId).Rows);
        }

        /// <summary>A misc. (manually created) member with a loan, a share account and a fee account.</summary>
        static void MiscMember(long code, long memberId, long vamId, out Dictionary<int, long> accounts)
        {
            // Column list shared by the three deduction-code inserts below.
            string kc = "INSERT INTO KossooratCodes (ID, Code, accountId, IsGhest, RegionId, Comment, PareSahamMinValue, MaxParesahmOnweb, MaxAllPayVamOnweb, FromDateMaxAllPayVamOnweb, ToDateMaxAllPayVamOnweb, FromTimeMaxAllPayVamOnweb, ToTimeMaxAllPayVamOnweb, WaitingForRequestVam, CanSendThisKasrCode) VALUES ";
            // The region and its three codes are inserted only once, keyed on ID 7707, so every
            // misc member shares them.
            if (App.Table("SELECT ID FROM ActiveRegions WHERE ID=7707").Rows.Count == 0)
            {
                App.Sql("INSERT INTO ActiveRegions (ID, Code, Title, ParentRegion, IsBase, IsActive, IsRetired, DebtorAcountID, CreditorAccountID, CurentYear, CurentMonth, ActivityStep, BankType, BankBranchCode, BankOrganizationCode) VALUES (7707, N'77', N'منطقه آزمون', 0, 1, 1, 0, 0, 0, 1401, 5, 0, 0, 0, 0)");
                // Code 771 (IsGhest 1) goes under loans, 772 (0) under shares and 773 (2) under
                // fees.
                App.Sql(kc + "(7701, 771, " + loans.accountId + ", 1, 7707, N'قسط', 0,0,0,0,0,0,0,0,1)");
                App.Sql(kc + "(7702, 772, " + shares.accountId + ", 0, 7707, N'پس انداز', 0,0,0,0,0,0,0,0,1)");
                App.Sql(kc + "(7703, 773, " + fees.accountId + ", 2, 7707, N'کارمزد', 0,0,0,0,0,0,0,0,1)");
            }
            // IsManuallyCreated 1, together with region 7707 in both area columns.
            App.Sql("INSERT INTO Personnel (PersonnelCode, NationalCode, FirstName, LastName, BirthCertificate, EmployeeTypeID, AreaCodeID, OrganizationalUnitCode, BankCode, IsManuallyCreated, AreaCodeID_Old, NetHokm, NetPayments, SumTotal, BirthDate, PayStatuse, SalaryDate, Sex, IsDead) VALUES (" +
                code + ", N'00" + code + "', N'عضو', N'آزمون " + code + "', N'1', N'1', 7707, N'1', N'1', 1, 7707, 0, 0, 0, 13600101, 1, 0, 1, 0)");
            App.Sql("INSERT INTO Member (ID, PersonelCode, MembershipStartDate, ShredShareAmount, SuspendState, MemberNum) VALUES (" + memberId + ", " + code + ", 14000101, 500000, 1, N'" + memberId + "')");
            // The member's accounts, keyed by deduction code 771 to 773.
            accounts = new Dictionary<int, long>();
            common.DBAccess db = common.commonFunction.getDB();
            long[] parents = { loans.accountId, shares.accountId, fees.accountId };
            // Pairs code 771+i with parents[i] and ID 7701+i; for example, i = 1 gives 772, shares
            // and 7702.
            for (int i = 0; i < 3; i++)
                accounts[771 + i] = Common.LoanManager.CreateMemberAccount(code, memberId, 0, 0, 771 + i, "عضو آزمون " + code, parents[i], 7701 + i, "LoanAccount", db, false);
            db.Clear();
            // Loan of 10,000,000 paid out, 8,000,000 remaining, 8 instalments of 1,000,000,
            // GhestCode 771.
            App.Sql("INSERT INTO Vams (ID, MemberID, ReqNum, RequestDate, RequestAmount, OrderNumber, PaymentAmount, RemainAmount, GhestAmount, GhestCount, LastGhestYear, KarmozdAmount, LastGhestMonth, LastGhestAmount, FinishDate, PayDate, LoanState, GhestCode) VALUES (" +
                vamId + ", " + memberId + ", N'', 14000101, 10000000, 0, 10000000, 8000000, 1000000, 8, 0, 0, 0, 0, 0, 14000101, 8, 771)");
        }

        [Fact]
        public void AMiscMembersInstalmentLowersHisLoanItsCorrectionRecountsAndItsDeletionGivesItBack()
        {
            Start();
            Dictionary<int, long> acc;
            MiscMember(7700001, 770001, 770001, out acc);
            LoanCenter.frmSaveUnMemberGhestPayments f = App.Open<LoanCenter.frmSaveUnMemberGhestPayments>(main, "SaveUnMembersGhestPaymented");
            App.Field<common.SearchBox>(f, "person").SelectedValue = 7700001;
            // Add puts the member's loan into the grid.
            Dialogs.Run(() => App.Call(f, "btnAdd_Click", f, EventArgs.Empty));
            ComboBox banks = App.Field<ComboBox>(f, "cmbBankAccounts");
            // The bank account is picked by its title text; FindIndex gives -1 if no item matches.
            banks.SelectedIndex = banks.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == bank.title);
            App.Field<System.FaDate>(f, "faDate1").SetDate(D(4, 1));
            // The suggested payment is the loan's instalment.
            Assert.Equal("1,000,000", App.Field<DataGridView>(f, "dgv1").Rows[0].Cells["PayAmount"].Value);
            Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty));
            Func<long> remain = () => Convert.ToInt64(App.Table("SELECT RemainAmount FROM Vams WHERE ID=770001").Rows[0][0]);
            // 8,000,000 − 1,000,000 = 7,000,000.
            Assert.Equal(7000000, remain());
            // The payment voucher is found through the remain table row for this loan.
            long docId = Convert.ToInt64(App.Table("SELECT DocId FROM ManuallyPaymentLoanRemain WHERE VamId=770001").Rows[0][0]);
            Assert.Equal(AccountingVariables.DocType_SaveUnMemberGhestDoc, new DocWorker().getDoc(docId).docType);

            // reopened from the list: the remain shown is the one before this voucher
            frmDocs list = App.Open<frmDocs>(main, "AcountingDocsList");
            Select(App.Field<DataGridView>(list, "dgv1"), docId);
            Dialogs.Run(() => App.Call(list, "editDocButtonClick"));
            f = Application.OpenForms.OfType<LoanCenter.frmSaveUnMemberGhestPayments>().Last();
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            // Shows 8,000,000, the remain before this voucher, not the 7,000,000 left after it.
            Assert.Equal("8,000,000", g.Rows[0].Cells["Remain"].Value);
            g.Rows[0].Cells["PayAmount"].Value = "9000000";
            // 9,000,000 is more than the 8,000,000 shown, so saving is refused with a text.
            Assert.Contains("از مانده وام بيشتر است", Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty)).Last());
            g.Rows[0].Cells["PayAmount"].Value = "1500000";
            // 8,000,000 − 1,500,000 = 6,500,000, counted from the remain before the voucher and
            // not from 7,000,000.
            Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty));
            Assert.Equal(6500000, remain());
            Assert.Equal(1500000m, new DocWorker().getDoc(docId).debtorSum);

            Select(App.Field<DataGridView>(list, "dgv1"), docId);
            // Runs the list's Activated handler. The row is selected again afterwards, so the
            // delete acts on this voucher whatever the handler did to the grid.
            Dialogs.Run(() => App.Call(list, "frmDocs_Activated", list, EventArgs.Empty));
            Select(App.Field<DataGridView>(list, "dgv1"), docId);
            Dialogs.Run(() => App.Call(list, "deleteButtonClick"));
            // Deleting gives the 1,500,000 back: 6,500,000 + 1,500,000 = 8,000,000.
            Assert.Equal(8000000, remain());
        }

        [Fact]
        public void CorrectedOpeningRemainsStayTheRegionsFirstPayrollVoucher()
        {
            Start();
            Dictionary<int, long> acc;
            MiscMember(7700002, 770002, 770002, out acc);
            // Sets the account that opening remains are transferred to.
            AccountingVariables.TransferLoanRemainAccountId = capital.accountId;
            DataTable file = new DataTable();
            // Eight unnamed columns plus AccountId. The row puts the member code in c0, the code
            // 771 in c1, 6,000,000 in c6 and 0 in c7.
            for (int i = 0; i < 8; i++) file.Columns.Add("c" + i);
            file.Columns.Add("AccountId");
            file.Rows.Add("7700002", "771", "", "", "", "", "6000000", "0", acc[771]);
            LoanCenter.RegionClass region = new LoanCenter.RegionClass { ID = 7707, Title = "منطقه آزمون" };
            // Builds region 7707's opening-remain voucher; the progress bar is never shown.
            docClass doc = new LoanCenterDocWorker(AppSetting.LoanCenterID).CreateDocTransferLoanRemain(D(1, 15), "فروردين", region, file, new List<long> { 771 }, new ProgressBar());
            // Records the voucher in the payroll-file state for region 7707.
            Common.CF.AddToSallaryFileState(AppSetting.LoanCenterID, 1401, 1, 0, 0, doc.docId, 0, 0, 7707, true);

            frmDocs list = App.Open<frmDocs>(main, "AcountingDocsList");
            Select(App.Field<DataGridView>(list, "dgv1"), doc.docId);
            Dialogs.Run(() => App.Call(list, "editDocButtonClick"));
            // Editing this voucher type opens frmSetInitialLoanAndCapital rather than the plain
            // editor.
            LoanCenter.frmSetInitialLoanAndCapital f = Application.OpenForms.OfType<LoanCenter.frmSetInitialLoanAndCapital>().Last();
            DataGridView g = App.Field<DataGridView>(f, "dgv1");
            Assert.Equal("6,000,000", g.Rows[0].Cells["Amount"].Value);
            g.Rows[0].Cells["Amount"].Value = "6500000";
            Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty));

            docClass saved = new DocWorker().getDoc(doc.docId);
            // Both sides follow the corrected 6,500,000.
            Assert.Equal(6500000m, saved.debtorSum);
            Assert.Equal(6500000m, saved.docRows.Single(r => !r.isDebtor).creditor);
            // The corrected voucher is still the region's first payroll voucher.
            Assert.Equal(doc.docId, Common.CF.HasFirstDocFromSallaryFile(7707, false));
        }

        [Fact]
        public void TheTrialBalanceAndTheLedgersShowTheVouchersAndTheLedgerGoesToExcel()
        {
            Start();
            // The bank takes a 50,000,000 debit here and a 400,000 credit in the next voucher.
            NewDoc(D(1, 10), "سرمايه اوليه آزمون", bank.accountCode, "", 50000000, 0, capital.accountCode, "", 0, 50000000);
            NewDoc(D(5, 5), "هزينه برق آزمون", power.accountCode, "", 400000, 0, bank.accountCode, "", 0, 400000);

            frmViewBalances bal = App.Open<frmViewBalances>(main, "ViewBalance");
            // The trial balance is shown with comboBox1 at index 2.
            App.Field<ComboBox>(bal, "comboBox1").SelectedIndex = 2;
            Dialogs.Run(() => App.Call(bal, "btnShowTaraz_Click", bal, EventArgs.Empty));
            DataRow bankRow = ((DataTable)App.Field<Janus.Windows.GridEX.GridEX>(bal, "dgv1").DataSource).Select("accountId=" + bank.accountId).Single();
            // Net debit from every formal line on bank, including lines from other tests'
            // vouchers, compared with the grid's debtorRemain.
            decimal bankDebit = Convert.ToDecimal(App.Table("SELECT SUM(debtor) - SUM(creditor) FROM docFormals WHERE accountId=" + bank.accountId).Rows[0][0]);
            Assert.Equal(bankDebit, Convert.ToDecimal(bankRow["debtorRemain"]));

            frmViewGeneralBook book = App.Open<frmViewGeneralBook>(main, "AcountingTotalAndMoinBook");
            // General, middle and formal accounts are chosen in that order, each in its own
            // Dialogs.Run.
            Dialogs.Run(() => App.Field<common.SearchBox>(book, "cmbGeneral").SelectedValue = costGroup.accountId);
            Dialogs.Run(() => App.Field<common.SearchBox>(book, "cmbMiddle").SelectedValue = costs.accountId);
            Dialogs.Run(() => App.Field<common.SearchBox>(book, "cmbFormal").SelectedValue = power.accountId);
            DataGridView g = App.Field<DataGridView>(book, "dgv1");
            // Exactly one row in the ledger carries the power voucher's title.
            DataGridViewRow line = g.Rows.Cast<DataGridViewRow>().Single(r => "" + r.Cells["title"].Value == "هزينه برق آزمون");
            Assert.Equal("400,000", line.Cells["debtor"].Value);
            // The last row holds the total.
            Assert.Equal("جمع کل", g.Rows[g.Rows.Count - 1].Cells["title"].Value);

            SaveFileDialog sfd = App.Field<SaveFileDialog>(book, "saveFileDialog1");
            // A unique temporary name, so runs do not overwrite each other's files.
            sfd.FileName = Path.Combine(Path.GetTempPath(), "ledger-" + Guid.NewGuid() + ".xlsx");
            // after saving, the program opens the folder with explorer.exe, which this machine lacks
            try { Dialogs.Run(() => App.Call(book, "saveFileDialog1_FileOk", book, new System.ComponentModel.CancelEventArgs())); }
            catch (System.ComponentModel.Win32Exception) { }
            // An .xlsx file is a zip archive; the first entry for shared strings or sheet1 is read
            // as text.
            using (var zip = System.IO.Compression.ZipFile.OpenRead(sfd.FileName))
            {
                string sheet = new StreamReader(zip.Entries.First(e => e.FullName.Contains("sharedStrings") || e.FullName.Contains("sheet1")).Open()).ReadToEnd();
                Assert.Contains("هزينه برق آزمون", sheet);
            }
        }

        [Fact]
        public void TheMonthlyLedgerShowsNoRemainForAMonthThatClearsTheAccount()
        {
            Start();
            // A three-level branch with codes 96, 9601 and 960101, built directly through
            // App.Account.
            long general = App.Account("تنخواه ها آزمون", 96, 1, 0, 1), middle = App.Account("تنخواه گردان آزمون", 9601, 2, general, 1), imprest = App.Account("تنخواه ماهانه آزمون", 960101, 3, middle, 0);
            // A 700,000 debit in month 2, then the same amount credited back in month 3.
            NewDoc(D(2, 10), "تنخواه ماهانه آزمون", 960101, "", 700000, 0, cash.accountCode, "", 0, 700000);
            NewDoc(D(3, 10), "برگشت تنخواه ماهانه آزمون", cash.accountCode, "", 700000, 0, 960101, "", 0, 700000);

            frmViewGeneralBook book = App.Open<frmViewGeneralBook>(main, "AcountingTotalAndMoinBook");
            Dialogs.Run(() => App.Field<common.SearchBox>(book, "cmbGeneral").SelectedValue = general);
            Dialogs.Run(() => App.Field<common.SearchBox>(book, "cmbMiddle").SelectedValue = middle);
            Dialogs.Run(() => App.Field<common.SearchBox>(book, "cmbFormal").SelectedValue = imprest);
            // With rdoTajmi checked, the rows whose title starts with the given prefix are taken
            // as month rows.
            Dialogs.Run(() => App.Field<RadioButton>(book, "rdoTajmi").Checked = true);
            List<DataGridViewRow> months = App.Field<DataGridView>(book, "dgv1").Rows.Cast<DataGridViewRow>().Where(r => ("" + r.Cells["title"].Value).StartsWith("تراکنشهای")).ToList();
            // 700,000 remains after month 2; month 3 leaves 700,000 − 700,000 = 0, shown as "0".
            Assert.Equal(new[] { "700,000", "0" }, months.Select(r => "" + r.Cells["remain"].Value).ToArray());
        }

        [Fact]
        public void TheErrorCheckListsAnUnbalancedVoucherExplainsItAndSortingRenumbersByDate()
        {
            Start();
            // Inserted straight into the table with sums of 1000 against 900, number 7799 and the
            // date D(1, 2).
            App.Sql("INSERT INTO docs (docId, orgId, title, fiscalYearId, issueDate, docNo, debtorSum, creditorSum, isFinalized, isManual, DocType) VALUES (770099, " +
                AppSetting.LoanCenterID + ", N'سند ناقص آزمون', " + AccountingVariables.FiscalYearId + ", " + D(1, 2) + ", 7799, 1000, 900, 0, 1, N'Manual')");
            // A single debit row of 1000 on cash.
            App.Sql("INSERT INTO docRows (docRowId, docId, orgId, issueDate, accountId, accountCode, title, debtor, creditor, isDebtor, rowOrder) VALUES (770099, 770099, 1, " + D(1, 2) + ", " + cash.accountId + ", " + cash.accountCode + ", N'', 1000, 0, 1, 1)");
            frmCheckErrors check = App.Open<frmCheckErrors>(main, "AcountingDocsError");
            DataGridView g = App.Field<DataGridView>(check, "dgv1");
            DataGridViewRow err = g.Rows.Cast<DataGridViewRow>().Single(r => "" + r.Cells["docId"].Value == "770099");
            Assert.Equal(DocErrorTypes.DocIsNotBalance.ToString(), err.Cells["errorType"].Value);

            // Points the private mouseDownRowIndex at the error row before asking for help.
            typeof(frmCheckErrors).GetField("mouseDownRowIndex", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(check, err.Index);
            // Single: the help shows exactly one text.
            Assert.Contains("جمع بدهکار و جمع بستانکار اين سند با هم برابر نيست", Dialogs.Run(() => App.Call(check, "errorHelp_Click", check, EventArgs.Empty)).Single());

            // the voucher numbered last but dated first becomes number 1
            Dialogs.Run(() => App.Call(main, "OpenMenu", "AcountingSortDocs"), f =>
            {
                // BeginInvoke queues the sort click to run after the sort form is up. None keeps
                // that form open, and any other form gets Yes.
                if (f is frmSortDocs) f.BeginInvoke((Action)(() => App.Call(f, "btnSort_Click", f, EventArgs.Empty)));
                return f is frmSortDocs ? DialogResult.None : DialogResult.Yes;
            });
            // Every voucher of the year, ordered by number.
            DataTable docs = App.Table("SELECT docNo, issueDate FROM docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId + " ORDER BY docNo");
            // After sorting, the numbers run 1 to n with no gaps.
            Assert.Equal(Enumerable.Range(1, docs.Rows.Count).Select(i => i.ToString()), docs.Rows.Cast<DataRow>().Select(r => r["docNo"].ToString()));
            // In number order, the dates are ascending.
            Assert.Equal(docs.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["issueDate"])).OrderBy(x => x), docs.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["issueDate"])));
            // The inserted voucher's row takes its voucher's new number as its dailyRowIndex.
            Assert.Equal(App.Table("SELECT docNo FROM docs WHERE docId=770099").Rows[0][0].ToString(), App.Table("SELECT dailyRowIndex FROM docRows WHERE docId=770099").Rows[0][0].ToString());
        }

        [Fact]
        public void TheErrorCheckMovesAMembersCreditFeeToHisSharesWithAForm3Row()
        {
            Start();
            Dictionary<int, long> acc;
            MiscMember(7700003, 770003, 770003, out acc);
            // The member is switched to not manually created before the check runs.
            App.Sql("UPDATE Personnel SET IsManuallyCreated=0 WHERE PersonnelCode=7700003");
            // Form 3 rows are read back joined to their action's title; the template has no titles yet
            App.Sql("IF NOT EXISTS (SELECT * FROM ActionType) INSERT INTO ActionType (CodeID, Description) VALUES (1, N'ايجاد'), (2, N'ويرايش'), (3, N'حذف')");
            // Sets the current month before the correction voucher is built.
            AppSetting.CurentMonth = 5;
            long feeCode = Convert.ToInt64(App.Table("SELECT accountCode FROM accounts WHERE accountId=" + acc[773]).Rows[0][0]);
            // A 300,000 credit to the member's fee account, against cash.
            NewDoc(D(4, 10), "برگشت کارمزد آزمون", cash.accountCode, "", 300000, 0, feeCode, "", 0, 300000);

            frmCheckErrors check = App.Open<frmCheckErrors>(main, "AcountingDocsError");
            // The error grid lists a row whose account title contains the fee account code.
            Assert.Contains(App.Field<DataGridView>(check, "dgv1").Rows.Cast<DataGridViewRow>(), r => ("" + r.Cells["accountTitle"].Value).Contains(feeCode.ToString()));
            Dialogs.Run(() => App.Call(check, "btnCreateKarmozdErrorDoc_Click", check, EventArgs.Empty));

            // Formal lines of correction vouchers that touch the member's fee or share account.
            DataTable lines = App.Table("SELECT f.accountId, f.debtor, f.creditor FROM docs d JOIN docRows r ON r.docId=d.docId JOIN docMiddles m ON m.docRowId=r.docRowId JOIN docFormals f ON f.docMiddleId=m.docMiddleId WHERE d.DocType=N'" +
                AccountingVariables.DocType_DocEslah + "' AND f.accountId IN (" + acc[773] + "," + acc[772] + ")");
            // The fee account is debited 300,000 and the share account credited 300,000.
            Assert.Equal("300000", lines.Select("accountId=" + acc[773]).Single()["debtor"].ToString());
            Assert.Equal("300000", lines.Select("accountId=" + acc[772]).Single()["creditor"].ToString());
            // Exactly one Form 3 row is written for the member and the share code.
            Assert.Single(App.Table("SELECT * FROM Form3Behind WHERE PersonCode=7700003 AND KasrCode=772").Rows);
        }

        [Fact]
        public void TheErrorCheckStopsWithAMessageForACreditFeeMemberWithoutAShareAccount()
        {
            Start();
            Dictionary<int, long> acc;
            MiscMember(7700004, 770004, 770004, out acc);
            // this member has no share account of his region
            App.Sql("DELETE FROM MemberAcountIDs WHERE PersonelCode=7700004 AND KossoratCodeID=7702");
            // The member's fee account code, read from the accounts table.
            long feeCode = Convert.ToInt64(App.Table("SELECT accountCode FROM accounts WHERE accountId=" + acc[773]).Rows[0][0]);
            NewDoc(D(4, 11), "برگشت کارمزد بی سپرده آزمون", cash.accountCode, "", 200000, 0, feeCode, "", 0, 200000);

            frmCheckErrors check = App.Open<frmCheckErrors>(main, "AcountingDocsError");
            // Texts shown while the correction is tried.
            List<string> shown = Dialogs.Run(() => App.Call(check, "btnCreateKarmozdErrorDoc_Click", check, EventArgs.Empty));
            // The text names the member's code.
            Assert.Contains(shown, s => s.Contains("7700004") && s.Contains("حساب پاره سهام تعريف نشده است"));
            // No progress form is left open after the stop.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is common.frmProgress);
            // No correction voucher touches this member's fee account.
            Assert.Empty(App.Table("SELECT f.accountId FROM docs d JOIN docRows r ON r.docId=d.docId JOIN docMiddles m ON m.docRowId=r.docRowId JOIN docFormals f ON f.docMiddleId=m.docMiddleId WHERE d.DocType=N'" +
                AccountingVariables.DocType_DocEslah + "' AND f.accountId=" + acc[773]).Rows);
            // The check form is closed before the fee is put back.
            check.Close();

            // the fee is put back, so the member leaves the correction list
            NewDoc(D(4, 12), "اصلاح برگشت کارمزد بی سپرده آزمون", feeCode, "", 200000, 0, cash.accountCode, "", 0, 200000);
        }

        /// <summary>A page report drawn onto an A4 bitmap, page by page, as a print preview would draw it.</summary>
        static int Pages(Func<PrintPageEventArgs, common.PrintManager> make, out Bitmap first)
        {
            // Created on the first page from that page's event args and reused for every later
            // page.
            common.PrintManager report = null;
            first = null;
            int pages = 0;
            bool more = true;
            // At most 10 pages, so a report that keeps reporting a next page still ends.
            while (more && pages < 10)
            {
                // 827 × 1169 pixels, A4's 8.27 × 11.69 inches at 100 pixels per inch.
                Bitmap bmp = new Bitmap(827, 1169);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    gr.Clear(Color.White);
                    // A 40-pixel margin on every side: 827 − 80 = 747 and 1169 − 80 = 1089.
                    PrintPageEventArgs ev = new PrintPageEventArgs(gr, new Rectangle(40, 40, 747, 1089), new Rectangle(0, 0, 827, 1169), new PageSettings());
                    if (report == null) report = make(ev);
                    // Each page repeats setDocument, header, content and footer in this order.
                    report.setDocument(ev);
                    report.printHeader();
                    report.printContent();
                    report.printFooter();
                    more = ev.HasMorePages = report.hasNextPage();
                }
                // Only the first page's bitmap is returned; the others are not kept.
                if (first == null) first = bmp;
                pages++;
            }
            return pages;
        }

        /// <summary>
        /// Counts dark samples, taking every third pixel in each direction. An 827 × 1169 page
        /// gives 276 × 390 = 107,640 samples.
        /// </summary>
        static int Inked(Bitmap b)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y += 3)
                for (int x = 0; x < b.Width; x += 3)
                    if (b.GetPixel(x, y).GetBrightness() < 0.5) n++;
            return n;
        }

        [Fact]
        public void TheJournalPrintsEachVouchersTitleUnderItsLastCreditLine()
        {
            Start();
            // Two separate branches under codes 97 and 98, each with two formal accounts.
            long g1 = App.Account("حساب الف آزمون", 97, 1, 0, 1), m1 = App.Account("معین الف آزمون", 9701, 2, g1, 1);
            long g2 = App.Account("حساب ب آزمون", 98, 1, 0, 1), m2 = App.Account("معین ب آزمون", 9801, 2, g2, 1);
            App.Account("تفصیلی الف یک آزمون", 970101, 3, m1, 0); App.Account("تفصیلی الف دو آزمون", 970102, 3, m1, 0);
            App.Account("تفصیلی ب یک آزمون", 980101, 3, m2, 0); App.Account("تفصیلی ب دو آزمون", 980102, 3, m2, 0);
            // debit and credit lines alternate in the first voucher; the second begins with a credit line
            docClass mixed = NewDoc(D(12, 20), "سند يک در ميان دفتر روزنامه آزمون", 970101, "", 100000, 0, 980101, "", 0, 100000, 980102, "", 50000, 0, 970102, "", 0, 50000);
            // The second voucher's first line is a credit.
            docClass creditFirst = NewDoc(D(12, 21), "سند بستانکار اول دفتر روزنامه آزمون", 980101, "", 0, 30000, 970101, "", 30000, 0);
            // Rebuild runs before dailyPageNo is read, so the page numbers come from the rebuilt
            // rows.
            new DocWorker().RebuildDocs(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            common.PaperTypeClass paper = common.PrintManagment.GetPaperSetting(common.PrintManagment.GetPrintFontsFileName());
            // Each distinct journal page that holds either voucher.
            long[] pageNos = App.Table("SELECT DISTINCT dailyPageNo FROM docRows WHERE docId IN (" + mixed.docId + "," + creditFirst.docId + ")").Rows
                .Cast<DataRow>().Select(r => Convert.ToInt64(r[0])).ToArray();
            // Sums the ink of the first rendered page for each of those page numbers.
            Func<int> ink = () => pageNos.Sum(p =>
            {
                Bitmap page;
                Pages(ev => new rptDailys(ev, mixed.orgId, AccountingVariables.FiscalYearId, new[] { p }, 0, 0, paper), out page);
                return Inked(page);
            });

            // The ink with both titles present.
            int titled = ink();
            foreach (docClass doc in new[] { mixed, creditFirst })
            {
                // Blanking one title at a time must lower the ink, which shows that title was
                // drawn. The title is then written back.
                App.Sql("UPDATE docs SET title=N'' WHERE docId=" + doc.docId);
                Assert.True(ink() < titled, doc.title);
                App.Sql("UPDATE docs SET title=N'" + doc.title + "' WHERE docId=" + doc.docId);
            }
        }

        [Fact]
        public void ThePageReportsDrawTheirPages()
        {
            Start();
            docClass doc = NewDoc(D(6, 1), "چاپ آزمون", power.accountCode, "قبض", 100000, 0, tea.accountCode, "", 50000, 0, bank.accountCode, "", 0, 150000);
            new DocWorker().RebuildDocs(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            common.PaperTypeClass paper = common.PrintManagment.GetPaperSetting(common.PrintManagment.GetPrintFontsFileName());
            // The whole year, from the first day of month 1 to the 29th of month 12.
            long from = D(1, 1), to = D(12, 29);
            Bitmap page;

            // Constructed but never shown; its grid is the source of the cost report.
            frmViewCostDetails costs = new frmViewCostDetails(doc.docId);
            // The cost report fits on one page, and more than 200 samples on it are dark.
            Assert.Equal(1, Pages(ev => new rptDocCostDetails(ev, doc.orgId, App.Field<DataGridView>(costs, "dgv1"), doc.docNo, doc.docId, paper), out page));
            Assert.True(Inked(page) > 200);
            Assert.True(Pages(ev => new rptFullBook(ev, doc.orgId, new[] { bank.accountId }, from, to, "صورتحساب", paper), out page) >= 1);
            Assert.True(Inked(page) > 200);
            Assert.True(Pages(ev => new rptBook(ev, doc.orgId, AccountingVariables.FiscalYearId, new[] { power.accountId, bank.accountId }, from, to, paper), out page) >= 1);
            Assert.True(Inked(page) > 200);
            // Every journal page of the year.
            long[] pageNos = new DocWorker().getDailyPageNos(doc.orgId, AccountingVariables.FiscalYearId);
            Assert.True(Pages(ev => new rptDailys(ev, doc.orgId, AccountingVariables.FiscalYearId, pageNos, 0, 0, paper), out page) >= 1);
            Assert.True(Inked(page) > 200);

            // Rows shaped for rptDailysTajmi, with columns aliased to the names it reads and
            // printDocTitle fixed at 1.
            DataTable rows = App.Table("SELECT r.dailyPageNo AS PageNo, r.rowOrder AS printRowIndex, r.debtor, r.creditor, r.accountCode, r.title, d.title AS docTitle, d.issueDate, d.docNo AS dailyRowIndex, 1 AS printDocTitle FROM docRows r JOIN docs d ON d.docId=r.docId WHERE d.docId=" + doc.docId + " ORDER BY r.rowOrder");
            DataSet ds = new DataSet();
            ds.Tables.Add(rows.Copy());
            // Only the page that holds the voucher's first row.
            long[] one = { Convert.ToInt64(rows.Rows[0]["PageNo"]) };
            Assert.Equal(1, Pages(ev => new rptDailysTajmi(ev, doc.orgId, AccountingVariables.FiscalYearId, one, 0, 0, ds, paper), out page));
            Assert.True(Inked(page) > 200);

            BankCoverageList[] added = { new BankCoverageList { title = "چک وصول نشده", amount = 150000 } };
            BankCoverageList[] none = new BankCoverageList[0];
            // A single 150,000 item is passed in the first and fourth list positions; 850,000 is
            // 1,000,000 less that item.
            Assert.Equal(1, Pages(ev => new rptBankCoverage(ev, added, none, none, added, bank.title, 1000000, 850000, paper), out page));
            Assert.True(Inked(page) > 200);
        }
    }
}
