/*
 * The form shows the current fiscal year's recorded board and staff fee payments in dgv1 and a fee
 * summary in dgv3. In dgv2 the user enters an amount for each board member or staff member, and
 * the form posts those payments. dgv1 is filled first from the SallaryPayment table.
 * LoadMemberGrid then builds dgv3 and dgv2, and it computes each member's cap from dgv3 minus what
 * dgv1 already shows as paid, so the two loads must run in that order. Editing an amount in dgv2
 * reformats it and refreshes the sum row, which LoadMemberGrid always adds as dgv2's last row.
 * button1_Click validates the entries, issues cheques according to the selected radio button,
 * creates one accounting document, records each payment and then reloads both grids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace LoanCenter
{
    public partial class frmSallaryPayment : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public frmSallaryPayment()
        {
            InitializeComponent();

            // LoadPaymentedGridData reads this date, so it must be set before the grids load.
            faDate1.SetDate(DateTimeManager.GetNowDateLong());

            ToolTip tt = new ToolTip();
            tt.SetToolTip(btnSetPrint, "تنطيمات چاپ");

            // dgv1 is loaded first because LoadMemberGrid's caps subtract amounts already paid,
            // which GetAmountByPersonType reads from dgv1.
            LoadPaymentedGridData();
            LoadMemberGrid();
        }

        /// <summary>
        /// Appends one summary row to dgv3. The amount is stored as a boxed long, and the getters
        /// below cast it straight back with (long), so anything written into Amount3 must stay a
        /// long rather than formatted text; the column's N0 format only affects display.
        /// </summary>
        void addRowToGrid3(string title, long amount)
        {
            dgv3.Rows.Add();
            dgv3.Rows[dgv3.Rows.Count - 1].Cells[this.Title.Name].Value = title;
            dgv3.Rows[dgv3.Rows.Count - 1].Cells[this.Amount3.Name].Value = amount;
        }
        //حقوق قابل پرداخت
        long GetSallryPayAbleAmount()
        {
            // Row 6 exists only when SandooghType is Zaroori, because rows 2 to 7 all come from
            // that branch, so every caller reaches this inside a Zaroori check. The row holds the
            // year's total board-salary share of the fees, not the remainder shown in row 2.
            return (long)dgv3.Rows[6].Cells[Amount3.Name].Value;
        }
        //هزینه قابل پرداخت
        long GetCostPayAbleAmount()
        {
            // Row 7, the year's total cost share, also exists only in Zaroori mode. It is used as
            // the cap for each staff row.
            return (long)dgv3.Rows[7].Cells[Amount3.Name].Value;
        }
        /// <summary>
        /// Returns the smaller of dgv3 rows 0 and 1; for example, 800,000 total and 300,000
        /// remaining gives 300,000. Both rows are added in every mode.
        /// </summary>
        long GetKarmozdRemain()
        {
            long KarmozdRemainTotal = (long)dgv3.Rows[0].Cells[Amount3.Name].Value;
            long KarmozdRemainForClosed = (long)dgv3.Rows[1].Cells[Amount3.Name].Value;
            if (KarmozdRemainTotal < KarmozdRemainForClosed)
                return KarmozdRemainTotal;
            else
                return KarmozdRemainForClosed;
        }

        /// <summary>
        /// Rebuilds dgv3 and dgv2 from scratch. dgv3 gets two rows in every mode and six more in
        /// Zaroori mode, in a fixed order that the index-based getters depend on: 0 total fees, 1
        /// fee remainder, 2 board remainder, 3 cost remainder, 4 salary paid, 5 cost paid, 6 board
        /// share, 7 cost share. dgv2 then gets one row per assigned role, one row per staff member,
        /// and finally the sum row.
        /// </summary>
        void LoadMemberGrid()
        {
            dgv2.Rows.Clear();

            dgv3.Rows.Clear();

            AccountingEngin.LoanCenterDocWorker ldw = new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);
            common.DBAccess db = common.commonFunction.getDB();

            //total intrests accountation amount
            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            AccountingEngin.AccountBalanceClass intrestAmount = bm.getAccountBalance(AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
            db.Clear();

            // Example: a board part of 600,000 and a cost part of 400,000 give 1,000,000 here.
            // With 250,000 salary and 100,000 cost already paid, row 1 becomes 1,000,000 − 350,000
            // = 650,000.
            addRowToGrid3("کل کارمزد ثبت شده وامهای پرداختی در سال جاری", ldw.GetKarmozdOperatorSallaryPart() + ldw.GetKarmozdCostPart());
            addRowToGrid3("مانده کارمزد", (ldw.GetKarmozdOperatorSallaryPart() + ldw.GetKarmozdCostPart()) - (ldw.GetAllSallaryPaymented() + ldw.GetAllCostPaymentedWithoutSallary()));
            if (AppSetting.SandooghType == SandooghTypes.Zaroori)
            {
                addRowToGrid3("مانده مربوط به حقوق اعضاء هئيت مديره", ldw.GetKarmozdOperatorSallaryPart() - ldw.GetAllSallaryPaymented());
                // remainCost becomes row 3, the bound that IsValidData applies to the combined
                // non-board amounts.
                long remainCost = ldw.GetKarmozdCostPart() - ldw.GetAllCostPaymentedWithoutSallary();
                addRowToGrid3("مانده مربوط به ساير هزينه ها و حقوق عوامل اجرائي", remainCost);
                addRowToGrid3("کل حقوق پرداخت شده", ldw.GetAllSallaryPaymented());
                addRowToGrid3("کل هزينه انجام شده", ldw.GetAllCostPaymentedWithoutSallary());
                addRowToGrid3("کل مبلغ مربوط به حقوق اعضاء هئيت مديره", ldw.GetKarmozdOperatorSallaryPart());
                addRowToGrid3("کل مبلغ مربوط به هزينه ها", ldw.GetKarmozdCostPart());
            }

            DataGridViewRow dr = new DataGridViewRow();
            long maxAmount = 0;
            if (Member.Boss != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                UpdateMemberGrid(Member.Boss, dr, true);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    // The Boss cap is one fifth of the board share minus what dgv1 already shows
                    // as paid to person type 1, floored at zero. For example, a share of 1,000,000
                    // with 150,000 paid gives 200,000 − 150,000 = 50,000, and 250,000 paid gives 0
                    // rather than −50,000. Integer division truncates, so 1,000,004 / 5 = 200,000.
                    maxAmount = GetSallryPayAbleAmount() / 5 - GetAmountByPersonType(1);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }

            }
            if (Member.ModirAmel != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                UpdateMemberGrid(Member.ModirAmel, dr, true);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    // ModirAmel gets one quarter of the board share, less the payments recorded
                    // for type 2.
                    maxAmount = GetSallryPayAbleAmount() / 4 - GetAmountByPersonType(2);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }
            }

            if (Member.Khazanedar != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                UpdateMemberGrid(Member.Khazanedar, dr, true);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    // Multiplying before dividing keeps the percentage in whole units: 1,000,000 ×
                    // 15 / 100 = 150,000, less the payments recorded for type 3.
                    maxAmount = GetSallryPayAbleAmount() * 15 / 100 - GetAmountByPersonType(3);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }
            }

            if (Member.OzveEntekhabi1 != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                UpdateMemberGrid(Member.OzveEntekhabi1, dr, true);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    // Each of the four elected members gets 10% of the board share, reduced by the
                    // payments recorded for its own type (5, 6, 7 and 8).
                    maxAmount = GetSallryPayAbleAmount() * 10 / 100 - GetAmountByPersonType(5);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }
            }
            if (Member.OzveEntekhabi2 != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                UpdateMemberGrid(Member.OzveEntekhabi2, dr, true);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    maxAmount = GetSallryPayAbleAmount() * 10 / 100 - GetAmountByPersonType(6);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }
            }
            if (Member.OzveEntekhabi3 != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                UpdateMemberGrid(Member.OzveEntekhabi3, dr, true);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    maxAmount = GetSallryPayAbleAmount() * 10 / 100 - GetAmountByPersonType(7);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }
            }
            if (Member.OzveEntekhabi4 != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                UpdateMemberGrid(Member.OzveEntekhabi4, dr, true);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    maxAmount = GetSallryPayAbleAmount() * 10 / 100 - GetAmountByPersonType(8);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }
            }

            if (Member.Bazras != null)
            {
                dgv2.Rows.Add();
                dr = dgv2.Rows[dgv2.Rows.Count - 1];
                // Bazras is passed false for isHayatModirePerson. Its cap is still 10% of the
                // board share less type 4 payments, but IsValidData adds its amount to the cost
                // total and CreateOperatorSalaryClass marks it as non-board.
                UpdateMemberGrid(Member.Bazras, dr, false);

                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    maxAmount = GetSallryPayAbleAmount() * 10 / 100 - GetAmountByPersonType(4);
                    if (maxAmount < 0)
                        maxAmount = 0;
                    dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                }
            }

            if (Member.AvamelEjraei != null)
            {
                // Every staff member gets the same cap, the whole row 7 cost share, with no
                // earlier payments subtracted. Their combined amount is bounded only by row 3 in
                // IsValidData.
                foreach (CashPersonClass prs in Member.AvamelEjraei)
                {
                    dgv2.Rows.Add();
                    dr = dgv2.Rows[dgv2.Rows.Count - 1];
                    UpdateMemberGrid(prs, dr, false);

                    if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                    {

                        maxAmount = GetCostPayAbleAmount();
                        if (maxAmount < 0)
                            maxAmount = 0;

                        dr.Cells[MaxAmount.Name].Value = common.commonFunction.changeToCurencyText(maxAmount.ToString());
                    }
                }
            }


            //Sum Row
            dgv2.Rows.Add();
            // The sum row must stay last. Every loop over dgv2 skips the last index, and this
            // row's hidden cells, such as isHayatModire and PersonCode2, are never filled, so
            // calling ToString on them would throw. ReadOnly keeps the user from typing into the
            // total.
            dr = dgv2.Rows[dgv2.Rows.Count - 1];
            dr.DefaultCellStyle.BackColor = Color.LightGray;
            dr.Cells[NameAndFamily2.Name].Value = "جمع کل : ";
            dr.Cells[Amount2.Name].Value = "0";
            dr.ReadOnly = true;
        }

        /// <summary>
        /// Fills one member row. Amount2 and MaxAmount start as "0" so later ToString and
        /// digit-stripping calls never meet null. The person type and the board flag go into hidden
        /// columns as strings, which button1_Click and IsValidData parse back.
        /// </summary>
        void UpdateMemberGrid(CashPersonClass person, DataGridViewRow dr, bool isHayatModirePerson)
        {
            // Odd indexes (the 2nd, 4th and later rows) get the alternate color. Row numbers are
            // 1-based, so index 0 shows "1".
            if (dr.Index % 2 == 1)
                dr.DefaultCellStyle.BackColor = Properties.Settings.Default.GridAlternateColor;

            dr.Cells[RowIndex2.Name].Value = Convert.ToString(dr.Index + 1);
            dr.Cells[NameAndFamily2.Name].Value = person.NameAndFamily;
            dr.Cells[PersonCode2.Name].Value = person.personCode.ToString();
            dr.Cells[PersonPost2.Name].Value = Member.GetPersonSematTitle((int)person.type);
            dr.Cells[Amount2.Name].Value = "0";
            dr.Cells[MaxAmount.Name].Value = "0";
            dr.Cells[AcountNum.Name].Value = person.AcountNum;
            dr.Cells[isHayatModire.Name].Value = isHayatModirePerson ? "1" : "0";
            dr.Cells[PersonTypeId2.Name].Value = Convert.ToString((int)person.type);
        }

        /// <summary>
        /// Reloads dgv1 with every SallaryPayment record of the current fiscal year, writes
        /// per-person subtotals into AllAmount and appends a sum row. Amounts sit in the grid as
        /// currency text, so every sum strips non-digits before converting.
        /// </summary>
        void LoadPaymentedGridData()
        {
            common.DBAccess db = common.commonFunction.getDB();

            AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            AccountingEngin.AccountBalanceClass intrestAmount = bm.getAccountBalance(AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId, AccountingEngin.AccountingVariables.FiscalYearId, faDate1.GetDateLong(), true, db);

            dgv1.Rows.Clear();
            db.SetTableName("SallaryPayment");
            db.SetCondition("(FiscalYearId=" + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")");
            db.SetOrderBy("CooperatingType, NameAndFamily, IssueDate");
            DataSet ds = db.GetDataSet();
            db.Clear();

            // With no records, dgv1 stays empty and no sum row is added, so GetAmountByPersonType
            // returns 0 and every cap is the full share.
            if (common.commonFunction.isDataSetEmpty(ds)) return;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dgv1.Rows.Add();
                DataGridViewRow dgr = dgv1.Rows[dgv1.Rows.Count - 1];
                dgr.Cells[RowIndex.Name].Value = Convert.ToString(dgr.Index + 1);
                dgr.Cells[PersonCode.Name].Value = dr["PersonCode"].ToString();
                dgr.Cells[NameAndFamily.Name].Value = dr["NameAndFamily"].ToString();
                dgr.Cells[IssueDate.Name].Value = DateTimeManager.ChangeDate(Convert.ToInt64(dr["IssueDate"].ToString()));
                dgr.Cells[Amount.Name].Value = common.commonFunction.changeToCurencyText(dr["Amount"].ToString());
                dgr.Cells[PersonType.Name].Value = Member.GetPersonSematTitle(Convert.ToInt32(dr["CooperatingType"].ToString()));
                dgr.Cells[PersonTypeId.Name].Value = dr["CooperatingType"].ToString();
            }

            // Subtotals rely on a person's rows being adjacent, which the ORDER BY on type, name
            // and date provides. Each subtotal is written on the last row of a run of equal
            // PersonCode values. Example with codes A, A, B and amounts 100, 200, 50: row 1 gets
            // 300 when B starts, row 2 gets 50 as the final row, and all_sum is 350.
            string lastRow = "";
            long row_sum = 0;
            long all_sum = 0;
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                DataGridViewRow dgr = dgv1.Rows[i];
                all_sum += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dgr.Cells[Amount.Name].Value.ToString()));
                if (dgr.Cells[PersonCode.Name].Value.ToString().Equals(lastRow))
                {
                    row_sum += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dgr.Cells[Amount.Name].Value.ToString()));
                }
                else
                {
                    // At i = 0, lastRow is empty, so the else branch runs but there is no earlier
                    // run to close.
                    if (i > 0)
                    {
                        dgv1.Rows[i - 1].Cells[AllAmount.Name].Value = common.commonFunction.changeToCurencyText(row_sum.ToString());
                        dgv1.Rows[i - 1].DefaultCellStyle.BackColor = Properties.Settings.Default.GridAlternateColor;
                    }

                    lastRow = dgr.Cells[PersonCode.Name].Value.ToString();
                    row_sum = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dgr.Cells[Amount.Name].Value.ToString()));
                }

                // The final run has no following change of code to close it, so it is closed here.
                if (i == dgv1.Rows.Count - 1)
                {
                    dgr.Cells[AllAmount.Name].Value = common.commonFunction.changeToCurencyText(row_sum.ToString());
                    dgr.DefaultCellStyle.BackColor = Properties.Settings.Default.GridAlternateColor;

                }
            }

            //Sum Row
            dgv1.Rows.Add();
            DataGridViewRow dr2 = dgv1.Rows[dgv1.Rows.Count - 1];
            dr2.Cells[IssueDate.Name].Value = "جمع کل";
            dr2.Cells[Amount.Name].Value = common.commonFunction.changeToCurencyText(all_sum.ToString());
            dr2.Cells[AllAmount.Name].Value = common.commonFunction.changeToCurencyText(all_sum.ToString());
            dr2.DefaultCellStyle.BackColor = Color.LightGray;

            // PersonCode and PersonTypeId get "0" so the lookups that call ToString on these cells
            // also work on the sum row. No queried type is 0, so GetAmountByPersonType never
            // counts the grand total.
            dr2.Cells[PersonCode.Name].Value = "0";
            dr2.Cells[PersonTypeId.Name].Value = "0";
        }

        /// <summary>
        /// Sums the Amount column over the dgv1 rows whose hidden PersonTypeId equals type. The
        /// match compares strings, so "1" matches type 1.
        /// </summary>
        long GetAmountByPersonType(int type)
        {
            long AmountSum = 0;
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if (dr.Cells[PersonTypeId.Name].Value.ToString().Equals(type.ToString()))
                {
                    AmountSum += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString()));
                }
            }
            return AmountSum;
        }

        /// <summary>
        /// Works like GetAmountByPersonType but matches on PersonCode. The sum row carries code
        /// "0", so a query for 0 would include the grand total.
        /// </summary>
        long GetAmountByPersonCode(long prsCode)
        {
            long AmountSum = 0;
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if (dr.Cells[PersonCode.Name].Value.ToString().Equals(prsCode.ToString()))
                {
                    AmountSum += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString()));
                }
            }
            return AmountSum;
        }

        /// <summary>
        /// Builds one OperatorSalaryClass for each member row with a non-zero amount, skipping the
        /// sum row. The board flag comes from the hidden isHayatModire cell.
        /// </summary>
        List<AccountingEngin.OperatorSalaryClass> CreateOperatorSalaryClass()
        {
            List<AccountingEngin.OperatorSalaryClass> rez = new List<AccountingEngin.OperatorSalaryClass>();
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                if (dr.Index == dgv2.Rows.Count - 1) continue;
                long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                if (amount == 0) continue;
                AccountingEngin.OperatorSalaryClass os = new AccountingEngin.OperatorSalaryClass(dr.Cells[NameAndFamily2.Name].Value.ToString(), amount, dr.Cells[isHayatModire.Name].Value.ToString().Equals("1"));
                rez.Add(os);
            }
            return rez;
        }

        /// <summary>
        /// Totals all member rows into AmountSum and shows the total in the sum row. Writing to the
        /// sum row raises dgv2_CellValueChanged for that row, which calls this method again. The
        /// recomputed text then matches, so nothing is written and the recursion stops.
        /// </summary>
        void ShowAmountSum(ref long AmountSum)
        {
            AmountSum = 0;
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                if (dr.Index == dgv2.Rows.Count - 1) continue;
                long value = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                AmountSum += value;
            }

            DataGridViewRow mrc = dgv2.Rows[dgv2.Rows.Count - 1];
            string sumText = common.commonFunction.changeToCurencyText(AmountSum.ToString());
            if (!sumText.Equals(mrc.Cells[Amount2.Name].Value))
                mrc.Cells[Amount2.Name].Value = sumText;
        }

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure with a message: closed
        /// fiscal year, missing fee counterpart account, no member rows, per-row cap, board total,
        /// cost total, all-zero total, invalid date, date outside the fiscal year and, for salary
        /// payment, a missing creditor account. The cap and total checks apply only in Zaroori
        /// mode.
        /// </summary>
        bool IsValidData()
        {
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("سال مالی بسته شده است");
                return false;
            }

            common.DBAccess db = common.commonFunction.getDB();
            AccountingEngin.AccountClass tarafHesabKarmozd = AccountingEngin.Accounts.getAccountById(db, AccountingEngin.AccountingVariables.TarafHesabKarmozeAccountId);
            db.Clear();
            if (tarafHesabKarmozd == null)
            {
                string msg = "طرف حساب درآمد کارمزد صندوق در سيستم نامشخص است";
                msg += "\nبراي مشخص نمودن اين حساب، به قسمت تنظيمات حسابداري مراجعه نمائيد";
                common.FarsiMSGBox.Show(msg);
                return false;
            }

            // A count of 1 means only the sum row exists, so no role or staff member is assigned.
            if (dgv2.Rows.Count <= 1)
            {
                common.FarsiMSGBox.Show("هيچ مبلغي براي پرداخت تعيين نشده است");
                return false;
            }

            long SallaryAmount = 0;
            long CostAmount = 0;

            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                if (dr.Index == dgv2.Rows.Count - 1) continue;

                // ValueMaxAmount holds the entered payment, and MaxAmountValue holds the row's
                // cap.
                long ValueMaxAmount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                long MaxAmountValue = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[MaxAmount.Name].Value.ToString()));
                if (ValueMaxAmount > MaxAmountValue && AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    // Selecting the row points the user to the first amount that exceeds its cap.
                    dr.Selected = true;
                    common.FarsiMSGBox.Show("مبلغ پرداختي نمي تواند از حداکثر مقدار آن بيشتر باشد");
                    return false;
                }

                // Rows flagged "1" count toward the board total; all other rows (Bazras and staff)
                // count toward the cost total.
                if (dr.Cells[isHayatModire.Name].Value.ToString().Equals("1"))
                {
                    SallaryAmount += ValueMaxAmount;
                }
                else
                {
                    CostAmount += ValueMaxAmount;
                }
            }
            // The board total is compared with row 6, the full year share, while each row's cap
            // already subtracts past payments. For example, a share of 1,000,000 with entered
            // amounts of 200,000 and 300,000 passes.
            if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                if (SallaryAmount > GetSallryPayAbleAmount())
                {
                    string txt = "مجموع مبلغ قابل پرداخت براي اعضاي هيئت مديره، نمي تواند بيشتر از حداکثر قابل پرداخت باشد";
                    txt += "\n       مجموع مبالغ : " + common.commonFunction.changeToCurencyText(SallaryAmount.ToString());
                    txt += "\nحداکثر قابل پرداخت : " + common.commonFunction.changeToCurencyText(GetSallryPayAbleAmount().ToString());
                    common.FarsiMSGBox.Show(txt);
                    return false;
                }

            // The staff and other non-board total must fit within the remaining cost share in row 3.
            if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                if (CostAmount > (long)dgv3.Rows[3].Cells[Amount3.Name].Value)
                {
                    string txt = "مجموع مبلغ قابل پرداخت براي عوامل اجرائي، نمي تواند بيشتر از حداکثر قابل پرداخت باشد";
                    txt += "\n       مجموع مبالغ : " + common.commonFunction.changeToCurencyText(CostAmount.ToString());
                    txt += "\nحداکثر قابل پرداخت : " + common.commonFunction.changeToCurencyText(dgv3.Rows[3].Cells[Amount3.Name].Value.ToString());
                    common.FarsiMSGBox.Show(txt);
                    return false;
                }
            // Outside Zaroori mode this is the only amount check, so any positive entries pass.
            if (SallaryAmount + CostAmount == 0)
            {
                common.FarsiMSGBox.Show("هيچ مبلغي براي پرداخت تعيين نشده است");
                return false;
            }
            if (!faDate1.IsValidDate())
            {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }

            // Only payment with salary needs this account id, and the id must be positive.
            if (rdoSallary.Checked)
            {
                if (AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId <= 0)
                {
                    string err = "حساب بستانکاران مربوط به ذيحسابی در سيستم تعريف نشده است";
                    err += "\nبرای پرداخت با حقوق، باید این حساب انتخاب شده باشد";
                    err += "\nجهت انتخاب اين حساب، به قسمت تنظيمات حسابداري در نوار ابزار مراجعه نمائيد";
                    common.FarsiMSGBox.Show(err);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Posts the payment. Cheques are created first according to the radio buttons, then one
        /// accounting document, then one SallaryPayment record and log event per non-zero row and,
        /// for salary payment, one Form4 row per person. Cancelling a cheque dialog returns before
        /// the document or any record is written.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
                return;

            AccountingEngin.chequeClass[] cheques = null;
            AccountingEngin.docClass doc = null;
            AccountingEngin.LoanCenterDocWorker ldw = new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);

            List<AccountingEngin.OperatorSalaryClass> opList = CreateOperatorSalaryClass();

            if (rdoSingle.Checked)
            {
                AccountingEngin.frmIssueMultiCheques issueMultiCheque = new AccountingEngin.frmIssueMultiCheques(AppSetting.LoanCenterID, faDate1.GetDateLong());
                AccountingEngin.ChequeManager CM = new AccountingEngin.ChequeManager();
                long chequeBook = CM.getActiveChequeBook(AppSetting.LoanCenterID);
                // Serials run consecutively from the current one: three paid rows starting at
                // serial 5000 get 5000, 5001 and 5002.
                long chequeSerial = CM.getChequeSerialNo();
                foreach (DataGridViewRow dr in dgv2.Rows)
                {
                    if (dr.Index == dgv2.Rows.Count - 1) continue;
                    long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                    if (amount == 0) continue;

                    issueMultiCheque.AddCheque(chequeSerial, chequeBook, amount, dr.Cells[NameAndFamily2.Name].Value.ToString());
                    chequeSerial++;
                }
                issueMultiCheque.ShowDialog();
                if (issueMultiCheque.winState == common.vars.CANCEL_STATE) return;
                cheques = issueMultiCheque.SaveCheques();
            }
            else if (rdoAll.Checked)
            {
                // The single cheque covers the total of all member rows, and rows with zero add
                // nothing. Date and amount are locked so the cheque matches the payment date and
                // total.
                long TOTAL_AMOUNT = 0;
                foreach (DataGridViewRow dr in dgv2.Rows)
                {
                    if (dr.Index == dgv2.Rows.Count - 1) continue;
                    TOTAL_AMOUNT += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                }
                AccountingEngin.frmIssueCheque issueCheque = new AccountingEngin.frmIssueCheque(AppSetting.LoanCenterID, TOTAL_AMOUNT);
                issueCheque.faDate1.SetDate(faDate1.GetDateLong());
                issueCheque.faDate1.Enabled = false;
                issueCheque.amount.Enabled = false;
                issueCheque.ShowDialog();
                if (issueCheque.winState == common.vars.CANCEL_STATE) return;

                AccountingEngin.ChequeManager CM = new AccountingEngin.ChequeManager();
                cheques = new AccountingEngin.chequeClass[1];
                cheques[0] = CM.SaveCheque(issueCheque.getCheque());
            }
            else //pay allsalary
            {

            }

            // In salary-payment mode, cheques is still null at this point.
            doc = ldw.CreateOperatorSalaryPaymentDoc(opList.ToArray(), cheques, faDate1.GetDateLong());

            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                if (dr.Index == dgv2.Rows.Count - 1) continue;
                long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                if (amount == 0) continue;

                // The document id links each record to the voucher. LoadPaymentedGridData reads
                // these records back, so the next caps drop by these amounts.
                AddToSallaryPayment(dr.Cells[NameAndFamily2.Name].Value.ToString(), Convert.ToInt64(dr.Cells[PersonCode2.Name].Value.ToString()), amount, Convert.ToInt32(dr.Cells[PersonTypeId2.Name].Value.ToString()), doc.docId);

                common.EventsLogManager.SaveEvent(new common.EventsLogClass("پرداخت حقوق", "پرداخت حقوق به " + dr.Cells[PersonPost2.Name].Value.ToString() + " " + dr.Cells[NameAndFamily2.Name].Value.ToString(), amount, Convert.ToInt64(dr.Cells[PersonCode2.Name].Value.ToString()), common.EventLogOperation.Create));
            }

            if (rdoSallary.Checked)
            {
                // The connection is kept open and the manager is told not to close it, so the
                // whole loop reuses one connection.
                common.DBAccess bacsdb = common.commonFunction.getDB("docs");
                bacsdb.KeepConnection = true;
                Common.Form4Manager f4Man = new Common.Form4Manager();
                f4Man.db = bacsdb;
                f4Man.DBMustBeClosed = false;
                foreach (DataGridViewRow dr in dgv2.Rows)
                {
                    if (dr.Index == dgv2.Rows.Count - 1) continue;
                    long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                    if (amount == 0) continue;

                    Common.Form4Class f4 = f4Man.GetForm4Row(Convert.ToInt64(dr.Cells[PersonCode2.Name].Value.ToString()), -1);
                    if (f4 == null)
                    {
                        f4Man.CreateNewRow(Convert.ToInt64(dr.Cells[PersonCode2.Name].Value.ToString()), amount, -1);
                    }
                    else
                    {
                        // An existing Form4 row for the person is replaced by one holding the sum:
                        // 300,000 already there plus 200,000 now gives a new row of 500,000.
                        f4Man.DeleteForm4(Convert.ToInt64(dr.Cells[PersonCode2.Name].Value.ToString()), -1);
                        f4Man.CreateNewRow(Convert.ToInt64(dr.Cells[PersonCode2.Name].Value.ToString()), amount + f4.Amount, -1);
                    }
                }
                bacsdb.Clear();
            }
            common.FarsiMSGBox.Show("با موفقیت انجام شد\nسند شماره : " + doc.docNo.ToString());
            // Payments reload before members because the caps are computed from dgv1.
            LoadPaymentedGridData();
            LoadMemberGrid();
        }
        /// <summary>
        /// Inserts one SallaryPayment row using the picker's date and the current fiscal year.
        /// CooperatingType is the person type that GetAmountByPersonType later matches.
        /// </summary>
        void AddToSallaryPayment(string FLName, long prsCode, long amount, int prsType, long docId)
        {
            common.DBAccess db = common.commonFunction.getDB("SallaryPayment");
            db.AddLong("ID", db.GetProperValue("ID"));
            db.AddString("NameAndFamily", FLName);
            db.AddLong("PersonCode", prsCode);
            db.AddLong("IssueDate", faDate1.GetDateLong());
            db.AddLong("FiscalYearId", AccountingEngin.AccountingVariables.FiscalYearId);
            db.AddLong("Amount", amount);
            db.AddInteger("CooperatingType", prsType);
            db.AddLong("docId", docId);
            db.Insert();
            db.Clear();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TXTKhazanedarPayAmount_ValueChanged(object sender, common.ValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs for user edits and for programmatic writes alike. Only Amount2 cells are handled: a
        /// null or digit-free value becomes "0", and the row is then reformatted and the sum row
        /// refreshed.
        /// </summary>
        private void dgv2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == Amount2.Index)
            {
                DataGridViewRow mrc = dgv2.Rows[e.RowIndex];
                if (mrc.Cells[Amount2.Name].Value == null) mrc.Cells[Amount2.Name].Value = "0";
                string svalue = common.commonFunction.removeNonNumericChar(mrc.Cells[Amount2.Name].Value.ToString());
                if (svalue.Equals("")) svalue = "0";
                // Writing the formatted text back raises this event again (Mono raises it even for
                // an equal value), so it is written only when it differs.
                string text = common.commonFunction.changeToCurencyText(svalue);
                if (!text.Equals(mrc.Cells[Amount2.Name].Value))
                    mrc.Cells[Amount2.Name].Value = text;

                long AmountSum = 0;
                ShowAmountSum(ref AmountSum);
            }
        }

        private void faDate1_DateChanged(object sender, EventArgs e)
        {
        }

        private void frmSallaryPayment_KeyDown(object sender, KeyEventArgs e)
        {
            string keyname = e.KeyCode.ToString().ToUpper();
            // KeyPreview is on, so the form receives keys before its controls and passes them to
            // the shared handler.
            Common.CF.HandleKeyDown(this, sender, e);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Prints dgv1 with the saved options when an option file exists for this form and
            // grid. Otherwise the options stay null, and the last argument is true exactly when no
            // saved options were found.
            common.PrintedOption prdOpt = null;
            if (System.IO.File.Exists(common.PrintManagment.GetPrintOptionFileName(this, dgv1)))
            {
                prdOpt = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, dgv1));
            }
            common.PrintDataGridView pdg = new common.PrintDataGridView();
            pdg.print(dgv1, this, prdOpt, prdOpt == null);
        }

        private void btnSetPrint_Click(object sender, EventArgs e)
        {
            // Opens the print-option dialog for dgv1, the same form and grid pair whose option
            // file button2_Click looks up.
            common.frmGetPrintOption gpo = new common.frmGetPrintOption(this, dgv1);
            gpo.ShowDialog();
        }

        /// <summary>
        /// In Etebar mode no caps are computed, so the cap column, which would only show "0", is
        /// hidden.
        /// </summary>
        private void frmSallaryPayment_Load(object sender, EventArgs e)
        {
            //--اعضاء هیئت مدیره در این صندوق حقوقی دریافت نمی کنند
            if (AppSetting.SandooghType == SandooghTypes.Etebar)
            {
                dgv2.Columns["MaxAmount"].Visible = false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Works like button2_Click, but reads the option file for dgv2 and prints dgv2.
            common.PrintedOption prdOpt = null;
            string fileName = common.PrintManagment.GetPrintOptionFileName(this, dgv2);
            if (System.IO.File.Exists(fileName))
            {
                prdOpt = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, dgv2));
            }
            common.PrintDataGridView pdg = new common.PrintDataGridView();
            pdg.print(dgv2, this, prdOpt, prdOpt == null);
        }

        private void btnSetPrint2_Click(object sender, EventArgs e)
        {
            // Sets the print options for dgv2, which button3_Click looks up.
            common.frmGetPrintOption gpo = new common.frmGetPrintOption(this, dgv2);
            gpo.ShowDialog();
        }
    }
}
