/*
 * Loads one member's or heir's sanctioned and finished loans under one deduction code into a grid,
 * shows them beside that code's account balance for the current fiscal year, and lets the user
 * edit each loan's remaining amount. The constructor stores the identifiers and calls LoadData,
 * which fills the grid and the labels. CellLong turns the currency-formatted cells back into
 * numbers for ShowRemainSum and for saving. btnSave_Click first checks every row, then writes each
 * loan's remaining amount, state and finish date, and sets winState for the caller.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Common;
using common;

namespace LoanCenter
{
    /// <summary>
    /// ویرایش مانده وام های پرداخت شده یک عضو (یا وارث) در یک کد کسر، در برابر مانده صورتحساب همان کد در سال مالی جاری.
    /// مانده صفر وام را تسویه (Finished) می کند و مانده بزرگتر از صفر آن را باز (Sanctioned) نگه می دارد.
    /// winState فقط پس از ثبت NEXT_STATE می شود
    /// </summary>
    public partial class frmVamBillConflictsEdit : Form
    {
        /// <summary>
        /// The caller reads this after the form closes; it stays CANCEL_STATE unless the save runs
        /// to the end.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        private long personCode;
        private int heirRow;
        private int ghestCode;
        private long areaCodeID;

        /// <summary>
        /// The fields are set before LoadData because LoadData and GetBillAmount read them; a
        /// heirRow above zero selects the heir, otherwise the member.
        /// </summary>
        public frmVamBillConflictsEdit(long personCode, int heirRow, int ghestCode, long areaCodeID)
        {
            InitializeComponent();
            this.personCode = personCode;
            this.heirRow = heirRow;
            this.ghestCode = ghestCode;
            this.areaCodeID = areaCodeID;
            LoadData();
        }

        private void LoadData()
        {
            LoanManager lm = new LoanManager();
            string condition;
            System.Collections.Generic.List<SqlParameter> parameters = new System.Collections.Generic.List<SqlParameter>();
            // Only the owner filter differs between heir and member; both branches set condition
            // before the shared clause is appended.
            if (heirRow > 0)
            {
                HeirClass heir = lm.GetHeir(personCode, heirRow);
                lblName.Text = heir.firstName + " " + heir.lastName;
                condition = "(HeirId=@heirId)";
                parameters.Add(new SqlParameter("@heirId", heir.HeirId));
            }
            else
            {
                MemberClass member = lm.GetMember(personCode);
                lblName.Text = member.firstName + " " + member.lastName;
                condition = "(MemberID=@memberId)";
                parameters.Add(new SqlParameter("@memberId", member.MemberId));
            }
            lblPersonCode.Text = personCode.ToString() + (heirRow > 0 ? " / " + heirRow.ToString() : "");
            lblGhestCode.Text = ghestCode.ToString();
            // The fragment is appended without a leading space; the parentheses keep the SQL
            // tokens apart. Only sanctioned or finished loans are listed.
            condition += "AND(GhestCode=@ghestCode)AND((LoanState=@sanctioned)OR(LoanState=@finished))";
            parameters.Add(new SqlParameter("@ghestCode", ghestCode));
            parameters.Add(new SqlParameter("@sanctioned", (int)LoanState.Sanctioned));
            parameters.Add(new SqlParameter("@finished", (int)LoanState.Finished));
            DBAccess db = commonFunction.getDB();
            LoanClass[] loans = lm.GetLoans(db, condition, parameters.ToArray());
            db.Clear();
            dgv1.Rows.Clear();
            if (loans != null)
            {
                foreach (LoanClass loan in loans)
                {
                    // Values follow the designer's column order: hidden VamId and FinishDate
                    // first, then the visible columns. Amounts go in as currency text, so later
                    // code reads them back through CellLong.
                    dgv1.Rows.Add(loan.ID.ToString(), loan.FinishDate.ToString(), loan.VamNumber.ToString(), DateTimeManager.ChangeDate(loan.PayDate),
                        commonFunction.changeToCurencyText(loan.PaymentAmount.ToString()), commonFunction.changeToCurencyText(loan.GhestAmount.ToString()),
                        loan.state == LoanState.Finished ? "تسويه شده" : "در حال پرداخت", commonFunction.changeToCurencyText(loan.RemainAmount.ToString()));
                }
            }
            // The balance is computed after the grid is filled, so both labels reflect the same
            // load.
            lblBillAmount.Text = commonFunction.changeToCurencyText(GetBillAmount().ToString());
            ShowRemainSum();
        }

        /// <summary>
        /// مانده صورتحساب (بدهکار منهای بستانکار) حساب های این کد کسر فرد در منطقه داده شده در سال مالی جاری
        /// </summary>
        private decimal GetBillAmount()
        {
            string sql;
            if (heirRow > 0)
                sql = "SELECT SUM(df.debtor) - SUM(df.creditor) FROM docFormals df INNER JOIN HeirAcountIDs ha ON df.accountId = ha.AccountID " +
                      "INNER JOIN KossooratCodes k ON ha.KossoratCodeID = k.ID WHERE ha.HeirPersCode = @personCode AND ha.HeirRow = @heirRow " +
                      "AND k.Code = @ghestCode AND k.RegionId = @regionId AND df.issueDate >= @startDate AND df.issueDate <= @endDate";
            else
                sql = "SELECT SUM(df.debtor) - SUM(df.creditor) FROM docFormals df INNER JOIN MemberAcountIDs ma ON df.accountId = ma.AccountID " +
                      "INNER JOIN KossooratCodes k ON ma.KossoratCodeID = k.ID WHERE ma.PersonelCode = @personCode " +
                      "AND k.Code = @ghestCode AND k.RegionId = @regionId AND df.issueDate >= @startDate AND df.issueDate <= @endDate";
            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;
            db.AddParameter("@personCode", personCode);
            db.AddParameter("@heirRow", heirRow);
            db.AddParameter("@ghestCode", ghestCode);
            db.AddParameter("@regionId", areaCodeID);
            db.AddParameter("@startDate", AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId));
            db.AddParameter("@endDate", AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));
            // SUM over no matching rows gives NULL, which is mapped to 0 below; for example,
            // debtor 700000 and creditor 200000 give 500000.
            object result = db.GetDataSet().Tables[0].Rows[0][0];
            db.Clear();
            if (result == DBNull.Value)
                return 0;
            return Convert.ToDecimal(result);
        }

        /// <summary>
        /// Formatting is stripped before parsing, and a failed parse leaves value at 0, so an empty
        /// or non-numeric cell counts as 0.
        /// </summary>
        private long CellLong(DataGridViewRow row, string column)
        {
            long value;
            long.TryParse(commonFunction.removeNonNumericChar(Convert.ToString(row.Cells[column].Value)), out value);
            return value;
        }

        /// <summary>
        /// The total is rebuilt from every row each time; for example, remains of 300000 and 0 show
        /// 300000.
        /// </summary>
        private void ShowRemainSum()
        {
            long sum = 0;
            foreach (DataGridViewRow row in dgv1.Rows)
                sum += CellLong(row, RemainAmount.Name);
            lblRemainSum.Text = commonFunction.changeToCurencyText(sum.ToString());
        }

        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header events (row index -1) and edits to other columns are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != RemainAmount.Index)
                return;
            ShowRemainSum();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value is included in the checks.
            dgv1.EndEdit();
            // All rows are checked before any is written, so one bad row stops the whole save;
            // focus moves to the offending cell.
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                string text = commonFunction.removeNonNumericChar(Convert.ToString(row.Cells[RemainAmount.Name].Value));
                long remain;
                // The raw text is tested for a leading minus separately from the digits that are
                // parsed.
                if (!long.TryParse(text, out remain) || Convert.ToString(row.Cells[RemainAmount.Name].Value).Trim().StartsWith("-"))
                {
                    dgv1.CurrentCell = row.Cells[RemainAmount.Name];
                    FarsiMSGBox.Show("مانده وام را بصورت عددي بزرگتر یا مساوی با 0 وارد کنيد");
                    return;
                }
                // For example, a loan of 1000000 with a remain of 1200000 is rejected.
                if (remain > CellLong(row, PaymentAmount.Name))
                {
                    dgv1.CurrentCell = row.Cells[RemainAmount.Name];
                    FarsiMSGBox.Show("مانده وام نمي تواند از مبلغ وام بيشتر باشد");
                    return;
                }
            }
            DBAccess db = commonFunction.getDB("Vams");
            // One connection is kept open for every row's update until Clear.
            db.KeepConnection = true;
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                long remain = CellLong(row, RemainAmount.Name);
                // Called for each row before that row's fields are added.
                db.ResetFieldCount();
                // A remain of 0 finishes the loan and keeps an existing FinishDate above 0,
                // otherwise it stamps today; any other remain reopens the loan and resets
                // FinishDate to 0.
                if (remain == 0)
                {
                    if (CellLong(row, FinishDate.Name) <= 0)
                        db.AddLong("FinishDate", DateTimeManager.GetNowDateLong());
                    db.AddInteger("LoanState", (int)LoanState.Finished);
                }
                else
                {
                    db.AddLong("FinishDate", 0);
                    db.AddInteger("LoanState", (int)LoanState.Sanctioned);
                }
                db.AddLong("RemainAmount", remain);
                db.SetCondition("ID=@vamId");
                // The hidden VamId cell holds the loan ID that limits this update to one row.
                db.AddParameter("@vamId", CellLong(row, VamId.Name));
                db.Update();
            }
            db.Clear();
            // Only reached after every row has been updated.
            winState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            winState = vars.CANCEL_STATE;
            Close();
        }
    }
}
