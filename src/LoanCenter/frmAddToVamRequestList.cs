/*
 * Lists members and heirs who have no open loan and lets the user start a loan request for the
 * selected one. The constructor fills the grid through LoadData. The add button, or a
 * double-click, opens frmLoanRequest preset to that person; if it returns NEXT_STATE, this form
 * sets winState and reloads the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using common;

namespace LoanCenter
{
    /// <summary>
    /// اعضا و وراث فعالی که نه درخواستی در لیست درخواست وام دارند و نه وام پرداخت شده با مانده.
    /// برای فرد انتخاب شده فرم ثبت درخواست وام (frmLoanRequest) باز می شود؛ اگر دست کم یک درخواست ثبت شود
    /// winState برابر NEXT_STATE است تا فراخوان لیست خود را ببندد و دوباره بخواند
    /// </summary>
    public partial class frmAddToVamRequestList : Form
    {
        /// <summary>
        /// Becomes NEXT_STATE after the first successful request and is never reset, so a later
        /// cancelled request leaves it at NEXT_STATE.
        /// </summary>
        public int winState = vars.CANCEL_STATE;

        /// <summary>
        /// Members come back with HeirRow 0, and heirs come back under their parent's personnel
        /// code. A person is left out if any of their Vams rows is in one of the three listed
        /// states, or is in the payed state with RemainAmount above 0. The result is sorted by
        /// personnel code, then heir row.
        /// </summary>
        private const string SelectSQL =
            "SELECT p.PersonnelCode, 0 AS HeirRow, p.FirstName + ' ' + p.LastName AS FullName, ar.Title AS RegionTitle, m.MembershipStartDate " +
            "FROM Member m INNER JOIN Personnel p ON p.PersonnelCode = m.PersonelCode LEFT JOIN ActiveRegions ar ON ar.ID = p.AreaCodeID " +
            "WHERE m.SuspendState = @activeState AND NOT EXISTS (SELECT v.ID FROM Vams v WHERE v.MemberID = m.ID AND " +
            "(v.LoanState IN (@requestState, @acceptState, @payListState) OR (v.LoanState = @payedState AND v.RemainAmount > 0))) " +
            "UNION ALL " +
            "SELECT h.ParentPersonnelCode, h.HeirRow, h.FirstName + ' ' + h.LastName, ar.Title, h.MembershipStartDate " +
            "FROM Heir h INNER JOIN Personnel p ON p.PersonnelCode = h.ParentPersonnelCode LEFT JOIN ActiveRegions ar ON ar.ID = p.AreaCodeID " +
            "WHERE h.SuspendState = @activeState AND NOT EXISTS (SELECT v.ID FROM Vams v WHERE v.HeirId = h.ID AND " +
            "(v.LoanState IN (@requestState, @acceptState, @payListState) OR (v.LoanState = @payedState AND v.RemainAmount > 0))) " +
            "ORDER BY 1, 2";

        public frmAddToVamRequestList()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// Clears the grid first, so a reload after a request replaces the rows instead of
        /// appending to them.
        /// </summary>
        private void LoadData()
        {
            DBAccess db = commonFunction.getDB();
            db.SelectSql = SelectSQL;
            db.AddParameter("@activeState", 1);
            db.AddParameter("@requestState", 1);
            db.AddParameter("@acceptState", 2);
            db.AddParameter("@payListState", (int)Common.LoanState.Accepted);
            db.AddParameter("@payedState", (int)Common.LoanState.Payed);
            DataTable dt = db.GetDataSet().Tables[0];
            db.Clear();
            dgv1.Rows.Clear();
            foreach (DataRow r in dt.Rows)
            {
                // A start date that fails to parse, or is 0 or less, is shown blank.
                long startDate = 0;
                long.TryParse(r[4].ToString(), out startDate);
                // Row number is 1-based: the row count before the add, plus one (the third row
                // shows 3).
                dgv1.Rows.Add((dgv1.Rows.Count + 1).ToString(), r[0].ToString(), r[1].ToString(), r[2].ToString(), r[3].ToString(),
                    startDate > 0 ? DateTimeManager.ChangeDate(startDate) : "");
            }
            lblCount.Text = dgv1.Rows.Count.ToString();
        }

        /// <summary>
        /// A member row (HeirRow 0) only preselects the person; an heir row also ticks chkVoras and
        /// selects its heir row in cmbVoras.
        /// </summary>
        private void btnAddRequest_Click(object sender, EventArgs e)
        {
            if (dgv1.CurrentRow == null)
            {
                FarsiMSGBox.Show("فردي انتخاب نشده است");
                return;
            }
            DataGridViewRow row = dgv1.CurrentRow;
            long personCode = Convert.ToInt64(row.Cells[PersonnelCode.Name].Value.ToString());
            int heirRow = Convert.ToInt32(row.Cells[HeirRow.Name].Value.ToString());
            frmLoanRequest loanRequest = new frmLoanRequest(-1);
            if (heirRow > 0)
            {
                loanRequest.chkVoras.Checked = true;
                loanRequest.person.SelectedValue = personCode;
                loanRequest.cmbVoras.SelectedValue = heirRow;
            }
            else
                loanRequest.person.SelectedValue = personCode;
            loanRequest.ShowDialog();
            if (loanRequest.winState == vars.NEXT_STATE)
            {
                winState = vars.NEXT_STATE;
                LoadData();
            }
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives RowIndex -1 and would otherwise start a request for
            // whatever row is current.
            if (e.RowIndex >= 0)
                btnAddRequest_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
