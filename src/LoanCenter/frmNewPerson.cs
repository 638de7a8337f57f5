/*
 * Collects a person's details in a dialog whose constructor fills the employment-type and region
 * lists and then either loads the stored person or proposes a new personnel code. On confirm,
 * IsDataEntryValid runs first, and only if it passes does btnOk_Click write the personal fields
 * and then the membership fields through one DBAccess object, switching its table between the two
 * writes. The regions array is shared state: region list item i is built from regions[i], so a
 * selected index maps straight to a region ID when loading and saving. After both writes an
 * event-log entry is saved and the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using common;
using Common;

namespace LoanCenter
{
    /// <summary>
    /// Defines a member who is not on any payroll file: a Personnel row marked IsManuallyCreated
    /// and an active Member row. prsCode &lt;= 0 defines a new person; a positive code edits that
    /// manually created person (its code and region stay as they are). winState stays
    /// CANCEL_STATE unless the person is saved.
    /// </summary>
    public partial class frmNewPerson : Form
    {
        public int winState = vars.CANCEL_STATE;
        private long prsCode;
        private RegionClass[] regions;

        public frmNewPerson(long prsCode)
        {
            InitializeComponent();
            this.prsCode = prsCode;
            Member.FillEmployTypeCombo(cmbEmployType);
            // Setting SelectedIndex to 2 requires FillEmployTypeCombo to have added at least three
            // entries, or the ComboBox throws.
            cmbEmployType.SelectedIndex = 2;
            regions = Regions.GetAllRegions();
            // Items are appended in array order, so list index i matches regions[i]; a region with
            // code 5 and title T shows as "[5] T".
            if (regions != null)
                foreach (RegionClass r in regions)
                    cmbRegion.Items.Add("[" + r.Code + "] " + r.Title);
            // With a null or empty region array nothing is selected, and IsDataEntryValid then
            // refuses to save.
            if (cmbRegion.Items.Count > 0)
                cmbRegion.SelectedIndex = 0;
            // Today's date is only a default; LoadData replaces it when a stored start date is
            // positive.
            MembershipStartDate.SetDate(System.DateTimeManager.GetNowDateLong());
            if (prsCode > 0)
                LoadData();
            else
            {
                // A manually defined person takes the next free personnel code unless another is typed.
                DBAccess db = commonFunction.getDB("Personnel");
                txtPersonnelCode.Text = db.GetProperValue("PersonnelCode").ToString();
                db.Clear();
            }
        }

        /// <summary>
        /// The code box and region list are locked because the update in btnOk_Click is keyed by
        /// the code text and never writes the region.
        /// </summary>
        private void LoadData()
        {
            txtPersonnelCode.Text = prsCode.ToString();
            txtPersonnelCode.ReadOnly = true;
            cmbRegion.Enabled = false;
            PersonalClass p = PersonalClass.getPerson(prsCode, false);
            txtFirstName.Text = p.FirstName;
            txtLastName.Text = p.LastName;
            txtFatherName.Text = p.FatherName;
            txtNationalCode.Text = p.NationalCode;
            txtBirthCertificate.Text = p.BirthCertificate;
            txtAccountNo.Text = p.AcountNum;
            txtPhoneNum.Text = p.PhoneNum;
            txtAddress.Text = p.Address;
            int type = 0;
            // Unparsable type text leaves type at 0.
            int.TryParse(p.EmployeeTypeID, out type);
            Member.SelectEmploye(cmbEmployType, (EmployType)type);
            // If no region ID matches, the first region chosen in the constructor stays selected.
            if (regions != null)
                for (int i = 0; i < regions.Length; i++)
                    if (regions[i].ID == p.AreaCodeID)
                        cmbRegion.SelectedIndex = i;

            DBAccess db = commonFunction.getDB("Member");
            db.SetCondition("PersonelCode=@prsCode");
            db.AddParameter("@prsCode", prsCode);
            DataSet ds = db.GetDataSet();
            db.Clear();
            // With no Member row, the date stays today and the member number stays empty.
            if (commonFunction.isDataSetEmpty(ds))
                return;
            long start = 0;
            long.TryParse(ds.Tables[0].Rows[0]["MembershipStartDate"].ToString(), out start);
            if (start > 0)
                MembershipStartDate.SetDate(start);
            txtMemberNum.Text = ds.Tables[0].Rows[0]["MemberNum"].ToString();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing a message and, except
        /// for region, focusing the field. Father name, birth certificate, account, phone, address
        /// and member number are optional.
        /// </summary>
        private bool IsDataEntryValid()
        {
            long code = 0;
            // Text such as "0", "-3" or "12a" is rejected here, so btnOk_Click can use long.Parse
            // safely.
            if (!long.TryParse(txtPersonnelCode.Text.Trim(), out code) || code <= 0)
            {
                txtPersonnelCode.Focus();
                FarsiMSGBox.Show("کد پرسنلي را به درستي وارد کنيد");
                return false;
            }
            // The duplicate check is only for new people; an edited person keeps their own code,
            // which would always be found.
            if (prsCode <= 0)
            {
                DBAccess db = commonFunction.getDB("Personnel");
                db.SetCondition("PersonnelCode=@code");
                db.AddParameter("@code", code);
                int count = db.GetCount();
                db.Clear();
                if (count > 0)
                {
                    txtPersonnelCode.Focus();
                    FarsiMSGBox.Show("شخصي با اين کد پرسنلي قبلا تعريف شده است");
                    return false;
                }
            }
            if (txtFirstName.Text.Trim().Equals("") || txtLastName.Text.Trim().Equals(""))
            {
                txtFirstName.Focus();
                FarsiMSGBox.Show("نام و نام خانوادگي را وارد کنيد");
                return false;
            }
            if (txtNationalCode.Text.Trim().Equals(""))
            {
                txtNationalCode.Focus();
                FarsiMSGBox.Show("کد ملي را وارد کنيد");
                return false;
            }
            if (cmbRegion.SelectedIndex < 0)
            {
                FarsiMSGBox.Show("منطقه را انتخاب کنيد");
                return false;
            }
            if (!MembershipStartDate.IsValidDate())
            {
                MembershipStartDate.Focus();
                FarsiMSGBox.Show("تاريخ عضويت معتبر نمي باشد");
                return false;
            }
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;
            // code equals prsCode when editing, since the box is read-only then.
            long code = long.Parse(txtPersonnelCode.Text.Trim());
            long start = MembershipStartDate.GetDateLong();
            EmployType type = Member.GetEmployeType(cmbEmployType);

            DBAccess db = commonFunction.getDB("Personnel");
            // KeepConnection keeps one connection open for both table writes until Clear.
            db.KeepConnection = true;
            db.AddString("FirstName", commonFunction.RepairFarsiText(txtFirstName.Text.Trim()));
            db.AddString("LastName", commonFunction.RepairFarsiText(txtLastName.Text.Trim()));
            db.AddString("FatherName", commonFunction.RepairFarsiText(txtFatherName.Text.Trim()));
            db.AddString("NationalCode", txtNationalCode.Text.Trim());
            db.AddString("BirthCertificate", txtBirthCertificate.Text.Trim());
            db.AddString("EmployeeTypeID", ((int)type).ToString());
            db.AddString("EmployeeTypeTitle", EmployTypeClass.GetEmployTypeTile(type));
            db.AddString("AcountNum", txtAccountNo.Text.Trim());
            db.AddString("PhoneNum", txtPhoneNum.Text.Trim());
            db.AddString("Address", txtAddress.Text.Trim());
            if (prsCode > 0)
            {
                db.SetCondition("PersonnelCode=@code");
                db.AddParameter("@code", code);
                db.Update();
            }
            else
            {
                db.AddLong("PersonnelCode", code);
                // regions[SelectedIndex] is safe here because validation ensured a region is
                // selected.
                db.AddLong("AreaCodeID", regions[cmbRegion.SelectedIndex].ID);
                db.AddLong("AreaCodeID_Old", 0);
                db.AddString("OrganizationalUnitCode", "");
                db.AddString("BankCode", "");
                db.AddLong("NetPayments", 0);
                db.AddLong("NetHokm", 0);
                db.AddLong("SumTotal", 0);
                db.AddLong("BirthDate", 0);
                db.AddLong("PayStatuse", 0);
                db.AddLong("SalaryDate", 0);
                db.AddLong("Sex", 1);
                db.AddBoolean("IsDead", false);
                db.AddBoolean("IsManuallyCreated", true);
                db.Insert();
            }

            // Clearing the Personnel fields and condition first stops them from being sent with
            // the Member write; SetTableName must come before GetProperValue("ID") so the ID is
            // taken from Member.
            db.ResetFieldCount();
            db.RemoveCondition();
            db.SetTableName("Member");
            db.AddLong("MembershipStartDate", start);
            db.AddString("MemberNum", txtMemberNum.Text.Trim());
            if (prsCode > 0)
            {
                db.SetCondition("PersonelCode=@code");
                db.AddParameter("@code", code);
                db.Update();
            }
            else
            {
                // The new Member row gets its ID from the Member table and starts with the share
                // date equal to the membership start date and state Faal.
                db.AddLong("ID", db.GetProperValue("ID"));
                db.AddLong("PersonelCode", code);
                db.AddString("RequestNum", "");
                db.AddLong("ShredShareAmount", 0);
                db.AddLong("ShredShareDate", start);
                db.AddLong("DeductionsCodeID", 0);
                db.AddInteger("SuspendState", (int)MembreStatus.Faal);
                db.AddLong("SuspendOrder", 0);
                db.AddLong("AvordehAvalieh", 0);
                db.Insert();
            }
            db.Clear();

            // The log text starts with the edit or define wording chosen by prsCode, followed by
            // the full name, and carries the code and start date.
            EventsLogManager.SaveEvent(new EventsLogClass("عضويت", (prsCode > 0 ? "ويرايش فرد متفرقه " : "تعريف فرد متفرقه ") +
                txtFirstName.Text.Trim() + " " + txtLastName.Text.Trim(), code, start, prsCode > 0 ? EventLogOperation.Edit : EventLogOperation.Insert));

            winState = vars.NEXT_STATE;
            this.Close();
        }

        /// <summary>
        /// Closing here leaves winState at its initial value, so the caller sees no save.
        /// </summary>
        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this handler receives key presses before the
        /// focused control does.
        /// </summary>
        private void frmNewPerson_KeyDown(object sender, KeyEventArgs e)
        {
            CF.HandleKeyDown(this, sender, e);
        }
    }
}
