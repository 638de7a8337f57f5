/*
 * Loads one member or heir row into the form and, on OK, writes the edited values back. heirRow >
 * 0 selects the Heir table in both LoadData and btnOk_Click; otherwise the Member row is joined to
 * Personnel. The constructor calls LoadData only after InitializeComponent, because LoadData
 * writes into the controls. If no row is found, OK is disabled and the form can only be closed. A
 * successful save updates one table for an heir, or Member and then Personnel for a member. It
 * then logs an event and sets winState before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using common;
using Common;

namespace LoanCenter
{
    /// <summary>
    /// Edits the membership details of a payroll member or heir: the membership start date, the
    /// member (or heir) number and, for a member, the national code of the Personnel row. heirRow
    /// 0 is the member itself. winState stays CANCEL_STATE unless the changes are saved.
    /// </summary>
    public partial class frmEditMember : Form
    {
        public int winState = vars.CANCEL_STATE;
        private long prsCode;
        private int heirRow;

        public frmEditMember(long prsCode, int heirRow)
        {
            InitializeComponent();
            this.prsCode = prsCode;
            this.heirRow = heirRow;
            LoadData();
        }

        private void LoadData()
        {
            DBAccess db = commonFunction.getDB();
            DataSet ds;
            if (heirRow > 0)
            {
                // HeirNum is aliased to MemberNum and an empty NationalCode column is supplied, so
                // both queries return the same column names and the code after GetDataSet reads
                // either result the same way.
                db.SelectSql = "SELECT FirstName, LastName, MembershipStartDate, HeirNum AS MemberNum, '' AS NationalCode FROM Heir WHERE (ParentPersonnelCode=@prsCode)AND(HeirRow=@heirRow)";
                db.AddParameter("@prsCode", prsCode);
                db.AddParameter("@heirRow", heirRow);
                // Heirs have no national code of their own.
                txtNationalCode.Enabled = false;
            }
            else
            {
                db.SelectSql = "SELECT Personnel.FirstName, Personnel.LastName, Member.MembershipStartDate, Member.MemberNum, Personnel.NationalCode " +
                    "FROM Member INNER JOIN Personnel ON Member.PersonelCode=Personnel.PersonnelCode WHERE Member.PersonelCode=@prsCode";
                db.AddParameter("@prsCode", prsCode);
            }
            ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
            {
                btnOk.Enabled = false;
                return;
            }
            // Only the first returned row is used.
            DataRow row = ds.Tables[0].Rows[0];
            // For example, prsCode 1234 gives "[1234] First Last". This label text is also written
            // into the event log on save.
            lblName.Text = "[" + prsCode.ToString() + "] " + row["FirstName"].ToString() + " " + row["LastName"].ToString();
            long start = 0;
            // A null or non-numeric date leaves start at 0, so the date control keeps its default
            // instead of being set.
            long.TryParse(row["MembershipStartDate"].ToString(), out start);
            if (start > 0)
                faDate1.SetDate(start);
            txtMemberNum.Text = row["MemberNum"].ToString();
            txtNationalCode.Text = row["NationalCode"].ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!faDate1.IsValidDate())
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ عضويت معتبر نمي باشد");
                return;
            }
            // Only a member must have a national code; for an heir the box is disabled and
            // ignored.
            if (heirRow <= 0 && txtNationalCode.Text.Trim().Equals(""))
            {
                txtNationalCode.Focus();
                FarsiMSGBox.Show("کد ملي را وارد کنيد");
                return;
            }

            DBAccess db = commonFunction.getDB(heirRow > 0 ? "Heir" : "Member");
            db.AddLong("MembershipStartDate", faDate1.GetDateLong());
            if (heirRow > 0)
            {
                db.AddString("HeirNum", txtMemberNum.Text.Trim());
                // The heir is matched by the same two keys the load query used.
                db.SetCondition("(ParentPersonnelCode=@prsCode)AND(HeirRow=@heirRow)");
                db.AddParameter("@prsCode", prsCode);
                db.AddParameter("@heirRow", heirRow);
                db.Update();
            }
            else
            {
                db.AddString("MemberNum", txtMemberNum.Text.Trim());
                db.SetCondition("PersonelCode=@prsCode");
                db.AddParameter("@prsCode", prsCode);
                db.Update();
                // The same DBAccess is reused for a second update. The field list is reset and the
                // table and condition are switched, so the Member row is written first and then
                // only NationalCode is written to Personnel.
                db.ResetFieldCount();
                db.SetTableName("Personnel");
                db.AddString("NationalCode", txtNationalCode.Text.Trim());
                db.SetCondition("PersonnelCode=@prsCode");
                db.AddParameter("@prsCode", prsCode);
                db.Update();
            }
            db.Clear();

            EventsLogManager.SaveEvent(new EventsLogClass("عضويت", "ويرايش مشخصات عضو " + lblName.Text, prsCode, faDate1.GetDateLong(), EventLogOperation.Edit));

            // winState is set before Close so the caller can read NEXT_STATE once the dialog
            // returns.
            winState = vars.NEXT_STATE;
            this.Close();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEditMember_KeyDown(object sender, KeyEventArgs e)
        {
            CF.HandleKeyDown(this, sender, e);
        }
    }
}
