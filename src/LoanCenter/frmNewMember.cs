/*
 * Registers a payroll person, or one of their heirs, as a member through a Windows form. Choosing
 * a person fills the heir list, the region label and the deduction code list. MinShare,
 * IsDataEntryValid and btnOk_Click later read that list by combo index. Toggling the heir checkbox
 * reloads the person search with a different setting. On confirmation btnOk_Click validates the
 * entries and then writes several things through one DBAccess kept open: the Member or Heir row,
 * the Personnel contact fields, the account and the deduction code. It then adds a Form 3 row and
 * an event log entry, and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using common;
using Common;

namespace LoanCenter
{
    /// <summary>
    /// Enrols a payroll person, or one of a person's heirs, as a member: the Member (or Heir) row
    /// becomes active, the share account of the region's share deduction code is opened with the
    /// chosen share amount, and a Form 3 row asks the payroll to start deducting it. winState stays
    /// CANCEL_STATE unless the enrolment is saved.
    /// </summary>
    public partial class frmNewMember : Form
    {
        /// <summary>
        /// Callers read this after the form closes. Only a completed btnOk_Click changes it, to
        /// NEXT_STATE, just before Close.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// Parallel to cmbKasrCode.Items: combo item i describes kasrCodes[i]. LoadRegion fills
        /// both together, and every reader indexes this list with cmbKasrCode.SelectedIndex, so the
        /// two must stay in step.
        /// </summary>
        private List<KossooratCodes> kasrCodes = new List<KossooratCodes>();
        /// <summary>
        /// Set by LoadRegion from the selected person's AreaCodeID and passed to
        /// CreateMemberAccount. It stays 0 while no person is selected.
        /// </summary>
        private long regionId = 0;

        public frmNewMember()
        {
            InitializeComponent();
            // The form opens with today's date and the global minimum share. The person list is
            // filled last; chkVoras starts unchecked, so that list offers non-members.
            MembershipStartDate.SetDate(System.DateTimeManager.GetNowDateLong());
            txtShredShare.Value = Member.ShredShareAmountMin;
            FillPersonCombo();
        }

        /// <summary>
        /// Members are chosen among persons with no active membership; heirs among persons who
        /// have an heir that is not a member.
        /// </summary>
        private void FillPersonCombo()
        {
            SearchFormItems sfi;
            DBAccess db = commonFunction.getDB();
            if (chkVoras.Checked)
            {
                sfi = CF.GetAllPersonsHasHeirSearchSetting();
                // LoadItems keeps the parameters of db (SetCondition does not clear them).
                sfi.baseCondition = "(PersonnelCode IN (SELECT ParentPersonnelCode FROM Heir WHERE SuspendState=@suspendState))";
                db.AddParameter("@suspendState", (int)LoanState.SuspendedState);
            }
            else
                sfi = CF.GetPersonsNotMemberSearchSetting();
            person.FillFromDb(db, sfi);
        }

        /// <summary>
        /// Lists the selected person's heirs that are not members; the item ID is the heir row.
        /// </summary>
        private void ShowVoras()
        {
            cmbVoras.Clear();
            // The list is cleared first so that no heirs of a previously selected person remain.
            // It stays empty when heir mode is off or no person is chosen.
            if (!chkVoras.Checked || person.SelectedItem.ID <= 0)
                return;
            DBAccess db = commonFunction.getDB("Heir");
            db.SetCondition("(ParentPersonnelCode=@prsCode)AND(SuspendState=@suspendState)");
            db.AddParameter("@prsCode", person.SelectedValue);
            db.AddParameter("@suspendState", (int)LoanState.SuspendedState);
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
                return;
            // The HeirRow value serves as both item ID and code. The text has the form
            // "[relation]first last".
            foreach (DataRow row in ds.Tables[0].Rows)
                cmbVoras.AddItem(Convert.ToInt64(row["HeirRow"].ToString()),
                    "[" + row["Relation"].ToString() + "]" + row["FirstName"].ToString() + " " + row["LastName"].ToString(), row["HeirRow"].ToString());
            // A lone heir is selected automatically. With several heirs nothing is selected, and
            // IsDataEntryValid refuses the entry until the user picks one.
            if (cmbVoras.Items.Rows.Count == 1)
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
        }

        /// <summary>
        /// Shows the person's region and lists the share deduction codes defined for it.
        /// </summary>
        private void LoadRegion()
        {
            // All region state is reset before the lookup, so a missing selection or region leaves
            // nothing from the previous person.
            regionId = 0;
            lblRegion.Text = "";
            cmbKasrCode.Items.Clear();
            kasrCodes.Clear();
            if (person.SelectedItem.ID <= 0)
                return;
            regionId = PersonalClass.getPerson(person.SelectedValue, false).AreaCodeID;
            RegionClass r = Regions.GetRegionById(regionId);
            if (r != null)
                lblRegion.Text = "[" + r.Code + "] " + r.Title;
            kasrCodes = new KossooratCodes().GetKossooratCodes(KossooratType.parSaham, regionId);
            foreach (KossooratCodes k in kasrCodes)
                cmbKasrCode.Items.Add(k.Code.ToString() + " - " + k.CodeComment);
            // Moving SelectedIndex from -1 to 0 raises cmbKasrCode_SelectedIndexChanged, which
            // lifts the share amount to that code's minimum.
            if (cmbKasrCode.Items.Count > 0)
                cmbKasrCode.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the larger of the global minimum and the selected code's PareSahamMinValue.
        /// Example: with a global 100000, a code minimum of 150000 gives 150000, while a code
        /// minimum of 50000 gives 100000.
        /// </summary>
        private long MinShare()
        {
            long min = Member.ShredShareAmountMin;
            if (cmbKasrCode.SelectedIndex >= 0 && kasrCodes[cmbKasrCode.SelectedIndex].PareSahamMinValue > min)
                min = kasrCodes[cmbKasrCode.SelectedIndex].PareSahamMinValue;
            return min;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which focuses the offending control
        /// where one applies and shows a message.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (person.SelectedItem.ID <= 0)
            {
                person.Focus();
                FarsiMSGBox.Show("شخص به درستی انتخاب نشده است");
                return false;
            }
            if (chkVoras.Checked && cmbVoras.SelectedValue <= 0)
            {
                cmbVoras.Focus();
                FarsiMSGBox.Show("وارث را انتخاب کنيد");
                return false;
            }
            if (!MembershipStartDate.IsValidDate())
            {
                MembershipStartDate.Focus();
                FarsiMSGBox.Show("تاريخ عضويت معتبر نمي باشد");
                return false;
            }
            // LoadRegion selects the first code whenever any exist, so an index of -1 means the
            // person's region has no share deduction codes.
            if (cmbKasrCode.SelectedIndex < 0)
            {
                FarsiMSGBox.Show("براي منطقه اين شخص کد کسر پاره سهام تعريف نشده است");
                return false;
            }
            if (kasrCodes[cmbKasrCode.SelectedIndex].accountId <= 0)
            {
                FarsiMSGBox.Show("حساب مربوط به کد کسر " + kasrCodes[cmbKasrCode.SelectedIndex].Code.ToString() + " تعريف نشده است");
                return false;
            }
            if (txtShredShare.Value < MinShare())
            {
                txtShredShare.Focus();
                FarsiMSGBox.Show("مبلغ پاره سهام از حداقل مبلغ (" + commonFunction.changeToCurencyText(MinShare().ToString()) + ") کمتر است");
                return false;
            }
            // A membership that ended may start again only MinWaiteAfterEsterdad days after its end.
            int heirRow = chkVoras.Checked ? (int)cmbVoras.SelectedValue : 0;
            DBAccess db = commonFunction.getDB();
            long endDate = 0;
            // endDate is read from db only when a row exists. An empty or unparsable value leaves
            // it at 0, which skips the waiting-period test.
            if (Member.IsMemberExist(db, person.SelectedValue, heirRow))
                long.TryParse(db.GetString("MembershipEndDate"), out endDate);
            db.Clear();
            long start = MembershipStartDate.GetDateLong();
            // A start on or before the end date is always refused. Otherwise the day gap must
            // reach MinWaiteAfterEsterdad. Example: with a limit of 30, a start 20 days after the
            // end is refused and a start 30 days after is accepted.
            if (endDate > 0 && (start <= endDate || System.DateTimeManager.GetDateDiff(endDate, start) < Member.MinWaiteAfterEsterdad))
            {
                MembershipStartDate.Focus();
                FarsiMSGBox.Show("عضويت قبلي اين شخص در تاريخ " + System.DateTimeManager.ChangeDate(endDate) + " لغو شده است" +
                    "\nعضويت دوباره " + Member.MinWaiteAfterEsterdad.ToString() + " روز پس از لغو عضويت ممکن است");
                return false;
            }
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;

            long code = person.SelectedValue;
            int heirRow = chkVoras.Checked ? (int)cmbVoras.SelectedValue : 0;
            long start = MembershipStartDate.GetDateLong();
            long amount = txtShredShare.Value;
            KossooratCodes kc = kasrCodes[cmbKasrCode.SelectedIndex];
            // The person's search title is the default. In heir mode the heir's own name replaces
            // it for the account title and the event log.
            string title = person.SelectedItem.Title;
            if (heirRow > 0)
            {
                HeirClass heir = new LoanManager().GetHeir(code, heirRow);
                title = heir.firstName + " " + heir.lastName;
            }

            DBAccess db = commonFunction.getDB();
            // The updates, the insert and both LoanManager calls share this db until db.Clear
            // below.
            db.KeepConnection = true;
            // An id above 0 means a row already exists for this person or heir, and the branches
            // below rely on that.
            long id = Member.GetMemberID(db, code, heirRow);

            // These calls discard state left in db by GetMemberID before the new field list is
            // built.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.SetTableName(heirRow > 0 ? "Heir" : "Member");
            db.AddLong("MembershipStartDate", start);
            // Nulling the end date keeps the old end date of a reactivated membership from being
            // read again by the waiting-period check.
            db.AddNull("MembershipEndDate");
            db.AddLong("ShredShareAmount", amount);
            db.AddLong("ShredShareDate", start);
            db.AddLong("DeductionsCodeID", kc.Code);
            db.AddInteger("SuspendState", (int)MembreStatus.Faal);
            db.AddLong("SuspendOrder", 0);
            db.AddString("RequestNum", txtRequestNum.Text.Trim());
            // The same text box fills HeirNum for heirs and MemberNum for members.
            db.AddString(heirRow > 0 ? "HeirNum" : "MemberNum", txtMemberNum.Text.Trim());
            if (heirRow > 0)
            {
                // Heir rows come from the payroll file, so an heir always has one to update.
                if (!PhoneNum.Text.Trim().Equals("")) db.AddString("PhoneNum", PhoneNum.Text.Trim());
                if (!txtAccountNo.Text.Trim().Equals("")) db.AddString("AccountNum", txtAccountNo.Text.Trim());
                db.SetCondition("ID=@id");
                db.AddParameter("@id", id);
                db.Update();
            }
            else
            {
                // A former member keeps its Member row (PersonelCode is unique) and is activated again.
                if (id > 0)
                {
                    db.SetCondition("ID=@id");
                    db.AddParameter("@id", id);
                    db.Update();
                }
                else
                {
                    // A new member row takes the next ID from GetProperValue and starts with
                    // AvordehAvalieh 0.
                    id = db.GetProperValue("ID");
                    db.AddLong("ID", id);
                    db.AddLong("PersonelCode", code);
                    db.AddLong("AvordehAvalieh", 0);
                    db.Insert();
                }
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("Personnel");
                if (!PhoneNum.Text.Trim().Equals("")) db.AddString("PhoneNum", PhoneNum.Text.Trim());
                if (!txtAccountNo.Text.Trim().Equals("")) db.AddString("AcountNum", txtAccountNo.Text.Trim());
                db.SetCondition("PersonnelCode=@code");
                db.AddParameter("@code", code);
                // The update runs only when at least one contact field was entered; otherwise no
                // fields were added.
                if (!PhoneNum.Text.Trim().Equals("") || !txtAccountNo.Text.Trim().Equals(""))
                    db.Update();
            }

            long accCode = 0;
            // In heir mode only heirId is set, and otherwise only memberId, so the account calls
            // can tell the two cases apart.
            long memberId = heirRow > 0 ? 0 : id;
            long heirId = heirRow > 0 ? id : 0;
            LoanManager.CreateMemberAccount(code, memberId, heirId, heirRow, kc.Code, title, regionId, "CapitalAccount", db, ref accCode, false);
            LoanManager.CreateAndSetValueDeductionCodeID(memberId, heirId, heirRow, kc.Code, kc.ID, amount, db);
            db.Clear();

            Form3Manager fm3 = new Form3Manager();
            // A member is sent as heir row -1 and an heir by its HeirRow. The row is filed under
            // AppSetting.CurentMonth.
            fm3.CreateNewRow(code, kc.Code, Form3ActionType.Create, amount, 0, 0, heirRow > 0 ? heirRow : -1, -1,
                AppSetting.CurentMonth, Form3Operations.NewMember, -1);

            EventsLogManager.SaveEvent(new EventsLogClass("عضويت", "عضويت جديد " + title, code, start, EventLogOperation.Insert));

            winState = vars.NEXT_STATE;
            this.Close();
        }

        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // The region and deduction codes always come from the selected person, in heir mode as
            // well, since the heir is chosen among that person's heirs.
            ShowVoras();
            LoadRegion();
        }

        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            cmbVoras.Enabled = chkVoras.Checked;
            // Heir mode changes which persons qualify, so the search list is rebuilt. ShowVoras
            // then refreshes the heir list for the current mode.
            FillPersonCombo();
            ShowVoras();
        }

        private void cmbKasrCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The amount is only ever raised to the new code's minimum, never lowered, so a larger
            // amount the user entered is kept.
            if (txtShredShare.Value < MinShare())
                txtShredShare.Value = MinShare();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmNewMember_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }

        private void frmNewMember_KeyDown(object sender, KeyEventArgs e)
        {
            CF.HandleKeyDown(this, sender, e);
        }
    }
}
