/*
 * Lists loan-center members or their heirs in a Janus GridEX grid, with filtering, printing, Excel
 * export and per-row actions for viewing a bill, editing, deleting and opening legacy data. The
 * radio buttons choose between two SQL queries: member rows from Member joined to Personnel, or
 * heir rows from Heir joined to the parent's Personnel row. A mode switch first rebuilds the
 * columns with SetMemberColumns and then reloads rows with ShowMembers, because several handlers
 * address cells by keys that exist in only one mode. btnExcelLoan runs its own fiscal-year balance
 * query straight into an xlsx file.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace LoanCenter
{
    public partial class MembersManagement : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region Constructors
        /// <summary>
        /// The designer leaves both radio buttons unchecked, so setting rdoMember.Checked here
        /// raises rdoMember_CheckedChanged. That handler builds the member columns and runs the
        /// first query, so the grid is filled during construction, before the form is shown or Load
        /// runs.
        /// </summary>
        public MembersManagement()
        {
            InitializeComponent();
            rdoMember.Checked = true;
            // The designer already leaves this box unchecked, so the assignment changes nothing
            // and raises no CheckedChanged event. The balance columns start hidden, and the first
            // query returns zeros for them.
            chkRemainVamAndSepordeh.Checked = false;
        }
        #endregion

        #region Methods

        #region public
        #endregion

        #region private
        /// <summary>
        /// Does nothing; the initial load is already driven from the constructor through the radio
        /// button event.
        /// </summary>
        private void MembersManagement_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds a fresh GridEXTable on every call and installs it as dgv1.RootTable, so any
        /// columns the user removed, resized or reordered are reset. Which columns exist depends on
        /// rdoMember.Checked, and the balance columns' visibility on
        /// chkRemainVamAndSepordeh.Checked, both read at build time. The caller must call
        /// ShowMembers afterwards, since the first step here leaves the grid with no data.
        /// </summary>
        private void SetMemberColumns()
        {
            // Unbinds the grid before its root table is replaced, so no rows from the previous
            // mode are shown against the new column set.
            dgv1.SetDataBinding(null, "MembersInfo");
            // Keeps the fixed widths set below instead of letting the grid squeeze every column
            // into the visible width.
            dgv1.ColumnAutoResize = false;

            Janus.Windows.GridEX.GridEXTable tblMembers = new Janus.Windows.GridEX.GridEXTable();
            // The first three columns are 25-pixel image columns with empty captions that serve as
            // row buttons. Their Keys btnViewBill, btnEdit and btnDelete are what
            // GEXMembersInfo_LinkClicked branches on and what GEXMembersInfo_FormattingRow
            // attaches tooltips to. Dragging, grouping, removing, resizing and sorting are
            // switched off so they stay fixed at the start of each row.
            Janus.Windows.GridEX.GridEXColumn ColBtnViewBill = tblMembers.Columns.Add("", Janus.Windows.GridEX.ColumnType.Image);
            ColBtnViewBill.Width = 25;
            ColBtnViewBill.Key = "btnViewBill";
            ColBtnViewBill.Image = LoanCenter.Properties.Resources.ViewN;
            ColBtnViewBill.AllowDrag = false;
            ColBtnViewBill.AllowGroup = false;
            ColBtnViewBill.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            ColBtnViewBill.AllowSize = false;
            ColBtnViewBill.AllowSort = false;
            Janus.Windows.GridEX.GridEXColumn ColBtnEdit = tblMembers.Columns.Add("", Janus.Windows.GridEX.ColumnType.Image);
            ColBtnEdit.Width = 25;
            ColBtnEdit.Key = "btnEdit";
            ColBtnEdit.Image = LoanCenter.Properties.Resources.Edit;
            ColBtnEdit.AllowDrag = false;
            ColBtnEdit.AllowGroup = false;
            ColBtnEdit.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            ColBtnEdit.AllowSize = false;
            ColBtnEdit.AllowSort = false;
            Janus.Windows.GridEX.GridEXColumn ColBtnDelete = tblMembers.Columns.Add("", Janus.Windows.GridEX.ColumnType.Image);
            ColBtnDelete.Width = 25;
            ColBtnDelete.Key = "btnDelete";
            ColBtnDelete.Image = LoanCenter.Properties.Resources.Delete16;
            ColBtnDelete.AllowDrag = false;
            ColBtnDelete.AllowGroup = false;
            ColBtnDelete.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            ColBtnDelete.AllowSize = false;
            ColBtnDelete.AllowSort = false;
            // The fourth button column exists only when LoanCenterID is 1703 and LoanCenterName
            // equals one of three names, each passed through RepairFarsiText before the
            // comparison. The btnViewOldData branch of GEXMembersInfo_LinkClicked tests the same
            // three names to pick which legacy database to look for.
            if (AppSetting.LoanCenterID == 1703 && (AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("کانون نمونه الف") || AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("کانون نمونه ب") ||  AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("کانون نمونه ج")))
            {
                Janus.Windows.GridEX.GridEXColumn ColBtnViewOldData = tblMembers.Columns.Add("", Janus.Windows.GridEX.ColumnType.Image);
                ColBtnViewOldData.Width = 25;
                ColBtnViewOldData.Key = "btnViewOldData";
                ColBtnViewOldData.Image = LoanCenter.Properties.Resources.list_reset;
                ColBtnViewOldData.AllowDrag = false;
                ColBtnViewOldData.AllowGroup = false;
                ColBtnViewOldData.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
                ColBtnViewOldData.AllowSize = false;
                ColBtnViewOldData.AllowSort = false;
            }
            // No query returns RowNumber; GEXMembersInfo_FormattingRow writes each row's absolute
            // position into this cell's text while rows are formatted.
            Janus.Windows.GridEX.GridEXColumn ColRowNumber = tblMembers.Columns.Add("RowNumber", Janus.Windows.GridEX.ColumnType.Text);
            ColRowNumber.Caption = "ردیف";
            ColRowNumber.Width = 40;
            ColRowNumber.Key = "RowNumber";
            ColRowNumber.AllowDrag = false;
            ColRowNumber.AllowGroup = false;
            ColRowNumber.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            ColRowNumber.AllowSize = false;
            // The designer turns on a fixed total row at the bottom, so with Count as the
            // aggregate this column's total shows how many rows are listed. In heir mode the query
            // aliases Heir.ParentPersonnelCode to PersonnelCode, so heirs show, and are acted on
            // by, their parent's code.
            Janus.Windows.GridEX.GridEXColumn ColPersonnelCode = tblMembers.Columns.Add("PersonnelCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColPersonnelCode.Caption = "کد پرسنلی";
            ColPersonnelCode.Width = 75;
            ColPersonnelCode.Key = "PersonnelCode";
            ColPersonnelCode.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColPersonnelCode.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            Janus.Windows.GridEX.GridEXColumn ColFirstName = tblMembers.Columns.Add("FirstName", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColFirstName.Caption = "نام";
            ColFirstName.Width = 80;
            ColFirstName.Key = "FirstName";
            ColFirstName.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColFirstName.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            Janus.Windows.GridEX.GridEXColumn ColLastName = tblMembers.Columns.Add("LastName", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColLastName.Caption = "نام خانوادگی";
            ColLastName.Width = 100;
            ColLastName.Key = "LastName";
            ColLastName.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColLastName.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            // The heir query returns an empty string for NationalCode, so this column is blank in
            // heir mode.
            Janus.Windows.GridEX.GridEXColumn ColNationalCode = tblMembers.Columns.Add("NationalCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColNationalCode.Caption = "کد ملی";
            ColNationalCode.Width = 80;
            ColNationalCode.Key = "NationalCode";
            ColNationalCode.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColNationalCode.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            // In heir mode the query fills MemberNum from Heir.HeirNum. After a successful edit,
            // the edit action writes the new number back into this cell.
            Janus.Windows.GridEX.GridEXColumn ColMemberNum = tblMembers.Columns.Add("MemberNum", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColMemberNum.Caption = "شماره عضویت";
            ColMemberNum.Width = 80;
            ColMemberNum.Key = "MemberNum";
            ColMemberNum.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColMemberNum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            // Member mode only. GEXMembersInfo_ApplyingFilter reads this filter cell only while
            // rdoMember is checked, since the key is absent from the heir table.
            if (rdoMember.Checked)
            {
                Janus.Windows.GridEX.GridEXColumn ColEmployeeTypeTitle = tblMembers.Columns.Add("EmployeeTypeTitle", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColEmployeeTypeTitle.Caption = "نوع استخدامی";
                ColEmployeeTypeTitle.Width = 100;
                ColEmployeeTypeTitle.Key = "EmployeeTypeTitle";
                ColEmployeeTypeTitle.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColEmployeeTypeTitle.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            }
            // Sum aggregates put a per-column total in the footer row. The FormatString groups
            // digits in threes, so 1234567 shows as 1,234,567. Because every position is an
            // optional # digit, a value of 0 shows as an empty cell.
            Janus.Windows.GridEX.GridEXColumn ColCopital = tblMembers.Columns.Add("Copital", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColCopital.Caption = "سپرده";
            ColCopital.Width = 80;
            ColCopital.Key = "Copital";
            ColCopital.FormatString = "###,###,###,###,###,###";
            ColCopital.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColCopital.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            // Copital, LoanAmount and KarmozdAmount follow chkRemainVamAndSepordeh when the table
            // is built. Later toggles of that box flip the same three columns directly, without
            // rebuilding the table.
            if (chkRemainVamAndSepordeh.Checked)
                ColCopital.Visible = true;
            else
                ColCopital.Visible = false;
            Janus.Windows.GridEX.GridEXColumn ColLoanAmount = tblMembers.Columns.Add("LoanAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColLoanAmount.Caption = "وام";
            ColLoanAmount.Width = 80;
            ColLoanAmount.Key = "LoanAmount";
            ColLoanAmount.FormatString = "###,###,###,###,###,###";
            ColLoanAmount.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColLoanAmount.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            if (chkRemainVamAndSepordeh.Checked)
                ColLoanAmount.Visible = true;
            else
                ColLoanAmount.Visible = false;
            Janus.Windows.GridEX.GridEXColumn ColKarmozdAmount = tblMembers.Columns.Add("KarmozdAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColKarmozdAmount.Caption = "کامزد";
            ColKarmozdAmount.Width = 80;
            ColKarmozdAmount.Key = "KarmozdAmount";
            ColKarmozdAmount.FormatString = "###,###,###,###,###,###";
            ColKarmozdAmount.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColKarmozdAmount.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            if (chkRemainVamAndSepordeh.Checked)
                ColKarmozdAmount.Visible = true;
            else
                ColKarmozdAmount.Visible = false;
            // Unlike the three balance columns above, the installment total is always visible and
            // the query always computes it.
            Janus.Windows.GridEX.GridEXColumn ColGhestAmount = tblMembers.Columns.Add("GhestAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColGhestAmount.Caption = "قسط";
            ColGhestAmount.Width = 80;
            ColGhestAmount.Key = "GhestAmount";
            ColGhestAmount.FormatString = "###,###,###,###,###,###";
            ColGhestAmount.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColGhestAmount.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            // Filled by a subquery that sums MemberHeirDeductionsCodes.ShredShareAmount for the
            // member or heir, limited to deduction codes of the region.
            Janus.Windows.GridEX.GridEXColumn ColShredShareAmount = tblMembers.Columns.Add("ShredShareAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColShredShareAmount.Caption = "مبلغ پاره سهم";
            ColShredShareAmount.Width = 80;
            ColShredShareAmount.Key = "ShredShareAmount";
            ColShredShareAmount.FormatString = "###,###,###,###,###,###";
            ColShredShareAmount.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColShredShareAmount.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;

            Janus.Windows.GridEX.GridEXColumn ColAccountNum = tblMembers.Columns.Add("AccountNum", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColAccountNum.Caption = "شماره حساب";
            ColAccountNum.Width = 90;
            ColAccountNum.Key = "AccountNum";
            ColAccountNum.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColAccountNum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            // Member mode adds FatherName and BirthCertificate. Heir mode adds Relation and
            // HeirRow instead, and GEXMembersInfo_LinkClicked reads HeirRow from the current row
            // whenever rdoHeir is checked.
            if (rdoMember.Checked)
            {
                Janus.Windows.GridEX.GridEXColumn ColFatherName = tblMembers.Columns.Add("FatherName", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColFatherName.Caption = "نام پدر";
                ColFatherName.Width = 80;
                ColFatherName.Key = "FatherName";
                ColFatherName.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColFatherName.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
                Janus.Windows.GridEX.GridEXColumn ColBirthCertificate = tblMembers.Columns.Add("BirthCertificate", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColBirthCertificate.Caption = "شماره شناسنامه";
                ColBirthCertificate.Width = 80;
                ColBirthCertificate.Key = "BirthCertificate";
                ColBirthCertificate.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColBirthCertificate.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            }
            else
            {
                // Relation is the only mode-specific filter cell that
                // GEXMembersInfo_ApplyingFilter normalizes in heir mode.
                Janus.Windows.GridEX.GridEXColumn ColRelation = tblMembers.Columns.Add("Relation", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColRelation.Caption = "نسبت";
                ColRelation.Width = 80;
                ColRelation.Key = "Relation";
                ColRelation.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColRelation.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
                Janus.Windows.GridEX.GridEXColumn ColHeirRow = tblMembers.Columns.Add("HeirRow", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColHeirRow.Caption = "رديف ورثه";
                ColHeirRow.Width = 80;
                ColHeirRow.Key = "HeirRow";
                ColRelation.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColRelation.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            }
            // RegionCode comes from ActiveRegions.Code. The bill action converts this cell to a
            // number and passes it to frmViewPersonBill.
            Janus.Windows.GridEX.GridEXColumn ColRegionCode = tblMembers.Columns.Add("RegionCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColRegionCode.Caption = "کد منطقه";
            ColRegionCode.Width = 70;
            ColRegionCode.Key = "RegionCode";
            ColRegionCode.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColRegionCode.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            Janus.Windows.GridEX.GridEXColumn ColRegionTitle = tblMembers.Columns.Add("RegionTitle", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColRegionTitle.Caption = "عنوان منطقه";
            ColRegionTitle.Width = 70;
            ColRegionTitle.Key = "RegionTitle";
            ColRegionTitle.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColRegionTitle.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            Janus.Windows.GridEX.GridEXColumn ColRequestNum = tblMembers.Columns.Add("RequestNum", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColRequestNum.Caption = "شماره درخواست عضویت";
            ColRequestNum.Width = 100;
            ColRequestNum.Key = "RequestNum";
            ColRequestNum.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColRequestNum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            // Member rows take Personnel.NetPayments; heir rows take Heir.NetPay under the same
            // alias.
            Janus.Windows.GridEX.GridEXColumn ColNetPayments = tblMembers.Columns.Add("NetPayments", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColNetPayments.Caption = "خالص پرداختی";
            ColNetPayments.Width = 80;
            ColNetPayments.Key = "NetPayments";
            ColNetPayments.FormatString = "###,###,###,###,###,###";
            ColNetPayments.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColNetPayments.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            // Member mode only: NetHokm and SumTotal come from Personnel, and
            // OrganizationalUnitDesc from a lookup on OrganizationUnit. The heir query returns
            // none of them.
            if (rdoMember.Checked)
            {
                Janus.Windows.GridEX.GridEXColumn ColNetHokm = tblMembers.Columns.Add("NetHokm", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColNetHokm.Caption = "خالص حکم";
                ColNetHokm.Width = 80;
                ColNetHokm.Key = "NetHokm";
                ColNetHokm.FormatString = "###,###,###,###,###,###";
                ColNetHokm.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColNetHokm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                Janus.Windows.GridEX.GridEXColumn ColSumTotal = tblMembers.Columns.Add("SumTotal", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColSumTotal.Caption = "حقوق ومزایا";
                ColSumTotal.Width = 80;
                ColSumTotal.Key = "SumTotal";
                ColSumTotal.FormatString = "###,###,###,###,###,###";
                ColSumTotal.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColSumTotal.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                Janus.Windows.GridEX.GridEXColumn ColOrganizationalUnitDesc = tblMembers.Columns.Add("OrganizationalUnitDesc", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                ColOrganizationalUnitDesc.Caption = "واحد سازمانی";
                ColOrganizationalUnitDesc.Width = 170;
                ColOrganizationalUnitDesc.Key = "OrganizationalUnitDesc";
                ColOrganizationalUnitDesc.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                ColOrganizationalUnitDesc.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            }
            // For a numeric date such as 14020115, this mask displays 1402/01/15. The edit action
            // writes GetDateLong() values into this cell, which the same mask then formats.
            Janus.Windows.GridEX.GridEXColumn ColMembershipStartDate = tblMembers.Columns.Add("MembershipStartDate", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColMembershipStartDate.Caption = "تاریخ شروع عضویت";
            ColMembershipStartDate.Width = 80;
            ColMembershipStartDate.Key = "MembershipStartDate";
            ColMembershipStartDate.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColMembershipStartDate.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            ColMembershipStartDate.FormatString = "####/##/##";
            // No display mask here. GEXMembersInfo_FormattingRow reads this value and colors the
            // whole row brown when it is a positive number.
            Janus.Windows.GridEX.GridEXColumn ColMembershipEndDate = tblMembers.Columns.Add("MembershipEndDate", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColMembershipEndDate.Caption = "تاریخ پایان عضویت";
            ColMembershipEndDate.Width = 80;
            ColMembershipEndDate.Key = "MembershipEndDate";
            ColMembershipEndDate.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColMembershipEndDate.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            Janus.Windows.GridEX.GridEXColumn ColPhoneNum = tblMembers.Columns.Add("PhoneNum", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColPhoneNum.Caption = "شماره تلفن";
            ColPhoneNum.Width = 80;
            ColPhoneNum.Key = "PhoneNum";
            ColPhoneNum.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColPhoneNum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            // The displayed text of these cells is rewritten row by row in
            // GEXMembersInfo_FormattingRow, which converts the stored number through
            // DateTimeManager.ChangeDate.
            Janus.Windows.GridEX.GridEXColumn ColBirthDate = tblMembers.Columns.Add("BirthDate", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            ColBirthDate.Caption = "تاریخ تولد";
            ColBirthDate.Width = 80;
            ColBirthDate.Key = "BirthDate";
            ColBirthDate.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            ColBirthDate.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;

            // Installing the table last hands the grid the complete column set in a single
            // assignment.
            dgv1.RootTable = tblMembers;
        }
        /// <summary>
        /// Runs before the grid applies the filter row. Each non-empty filter cell for a Farsi text
        /// column is passed through RepairFarsiText and written back as the cell Value, so the
        /// filter uses the repaired text rather than what was typed. Empty cells are skipped, so an
        /// unused filter stays empty.
        /// </summary>
        private void GEXMembersInfo_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!dgv1.FilterRow.Cells["FirstName"].Text.Equals(""))
                dgv1.FilterRow.Cells["FirstName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["FirstName"].Text);

            if (!dgv1.FilterRow.Cells["LastName"].Text.Equals(""))
                dgv1.FilterRow.Cells["LastName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["LastName"].Text);

            if (!dgv1.FilterRow.Cells["RegionTitle"].Text.Equals(""))
                dgv1.FilterRow.Cells["RegionTitle"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["RegionTitle"].Text);

            // EmployeeTypeTitle, FatherName and OrganizationalUnitDesc are member-mode keys and
            // Relation is a heir-mode key, matching what SetMemberColumns built for each mode.
            if (rdoMember.Checked)
            {
                if (!dgv1.FilterRow.Cells["EmployeeTypeTitle"].Text.Equals(""))
                    dgv1.FilterRow.Cells["EmployeeTypeTitle"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["EmployeeTypeTitle"].Text);

                if (!dgv1.FilterRow.Cells["FatherName"].Text.Equals(""))
                    dgv1.FilterRow.Cells["FatherName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["FatherName"].Text);

                if (!dgv1.FilterRow.Cells["OrganizationalUnitDesc"].Text.Equals(""))
                    dgv1.FilterRow.Cells["OrganizationalUnitDesc"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["OrganizationalUnitDesc"].Text);
            }
            else
            {
                if (!dgv1.FilterRow.Cells["Relation"].Text.Equals(""))
                    dgv1.FilterRow.Cells["Relation"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["Relation"].Text);
            }

        }
        /// <summary>
        /// Builds one of two SQL queries from the radio buttons, both checkboxes and the fiscal
        /// year, runs it on a fresh connection and binds the result to dgv1 under the data member
        /// MembersInfo. A progress form with a 0-to-4 bar is shown meanwhile. Since all the work
        /// runs on the UI thread, Application.DoEvents follows each bar step so the form can
        /// repaint. The column layout must already match the mode, so callers run SetMemberColumns
        /// first when the mode changes.
        /// </summary>
        private void ShowMembers(bool OnlyActives)
        {
            common.frmProgress frms = new common.frmProgress();
            frms.progressBar1.Maximum = 4;
            frms.progressBar1.Minimum = 0;
            frms.Show();
            // Lets the newly shown progress form paint before the blocking work starts.
            Application.DoEvents();

            frms.progressBar1.Value++;
            frms.progressBar1.Value++;
            Application.DoEvents();

            #region SQL
            // The start and end of the currently selected FiscalYearId are long values,
            // concatenated into the SQL as inclusive bounds on issueDate.
            long FiscalYearDate = AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId);
            long FiscalEndDate = AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId);

            string sql = "";
            // Member query: Member joins Personnel on PersonelCode, and Personnel joins
            // ActiveRegions on AreaCodeID. Both are inner joins, so a member without a matching
            // personnel row or active region is not listed. The ShredShareAmount subquery sums
            // only deduction rows whose DeductionsCodeID belongs to the personnel's region.
            if (rdoMember.Checked)
            {
                sql = "	SELECT dbo.Member.ID,  \r" +
                      "	       dbo.Personnel.PersonnelCode,  \r" +
                      "	       dbo.Personnel.FirstName,  \r" +
                      "	       dbo.Personnel.LastName,  \r" +
                      "	       dbo.Personnel.NationalCode,  \r" +
                      "	       dbo.Personnel.FatherName, \r" +
                      "          dbo.Personnel.AcountNum AS AccountNum,  \r" +
                      "	       dbo.Personnel.BirthCertificate,  \r" +
                      "	       dbo.Personnel.Birthdate,  \r" +
                      "	       dbo.Personnel.EmployeeTypeTitle,  \r" +
                      "	       dbo.Personnel.NetPayments,  \r" +
                      "	       dbo.Personnel.NetHokm,  \r" +
                      "	       dbo.Personnel.SumTotal,  \r" +
                      "	       dbo.Personnel.OrganizationalUnitCode,  \r" +
                      "	       dbo.Member.MembershipStartDate,  \r" +
                      "	       dbo.Member.MembershipEndDate, \r" +
                      "          (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.memberID is not null and Member.ID=mhdc.memberID and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Member.PersonelCode)) ) ShredShareAmount, \r" +
                      "	       dbo.Member.creditorAcountID,  \r" +
                      "	       dbo.Member.DebtorAcountID,  \r" +
                      "	       dbo.Member.RequestNum,  \r" +
                      "	       dbo.Member.MemberNum, ";
                // The balance subqueries run per row over docFormals for the member's accounts
                // from MemberAcountIDs, split by KossooratCodes.IsGhest. A value of 0 gives
                // creditor minus debtor as Copital; 1 and 2 give debtor minus creditor as
                // LoanAmount and KarmozdAmount; all are limited to the fiscal year. For example,
                // debits of 500 and credits of 200 on an IsGhest=1 account give a LoanAmount of
                // 300. With the box unchecked, constant zeros keep the same result columns without
                // that cost.
                if (chkRemainVamAndSepordeh.Checked)
                    sql = sql + "   (SELECT SUM(creditor-debtor) FROM docFormals WHERE accountId in (select ma.accountId from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where MemberId=Member.ID and kc.IsGhest=0)AND(issueDate>=" + FiscalYearDate + ")AND(issueDate<=" + FiscalEndDate + ") ) AS Copital," +
                                "   (SELECT SUM(debtor -creditor) FROM docFormals WHERE accountId in (select ma.accountId from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where MemberId=Member.ID and kc.IsGhest=1)AND(issueDate>=" + FiscalYearDate + ")AND(issueDate<=" + FiscalEndDate + ") ) AS LoanAmount," +
                                "   (SELECT SUM(debtor -creditor) FROM docFormals WHERE accountId in (select ma.accountId from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where MemberId=Member.ID and kc.IsGhest=2)AND(issueDate>=" + FiscalYearDate + ")AND(issueDate<=" + FiscalEndDate + ") ) AS KarmozdAmount,";
                else
                    sql = sql + " 	       0 as Copital,  \r" +
                                            "	       0 as LoanAmount,  \r" +
                                            "	       0 as KarmozdAmount, ";
                // Sums GhestAmount over the member's Vams rows whose LoanState is AQSAT and whose
                // GhestCode is among the codes for the personnel's region. A member with no such
                // loans gets NULL from the SUM.
                sql=sql+ "       ( SELECT SUM(GhestAmount) FROM Vams WHERE (MemberID=Member.ID)AND(LoanState=" + (int)Common.LOAN_STATES.AQSAT + ")AND(GhestCode in (select code from KossooratCodes where RegionId=Personnel.AreaCodeID))  \r" +
                      "	       ) AS GhestAmount  \r" +
                       "	       ,   ar.Code AS RegionCode,  ar.Title AS RegionTitle,  \r" +
                       "          ( SELECT  OrganizationUnit.OuTitle FROM OrganizationUnit  WHERE (Personnel.OrganizationalUnitCode=OrganizationUnit.ouCode) ) AS OrganizationalUnitDesc, PhoneNum  \r" +
                      "	FROM   dbo.Member  \r" +
                      "	       INNER JOIN dbo.Personnel  \r" +
                      "	            ON  dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode \r" +
                      "           INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";

                // Without "show all", only rows whose SuspendState equals
                // MEMBER_SUSPENDED_BY_RETIRED are removed, and other suspend states still appear.
                // Under SQL comparison rules, a NULL SuspendState also fails the <> test and is
                // left out.
                if (ChBShowAllMembers.Checked == false)
                {
                    sql = sql + " \r" +
                    "	WHERE  (dbo.Member.SuspendState<>" + (int)Common.MEMBER_SUSPEND_REASON.MEMBER_SUSPENDED_BY_RETIRED + ") ";
                }
            }
            else
            {
                // Heir query: each heir joins its parent's Personnel row through
                // ParentPersonnelCode, so the region, deduction codes and installment codes are
                // the parent's. NationalCode comes back as an empty string, and Birthdate as '0',
                // which GEXMembersInfo_FormattingRow parses as 0 and leaves unconverted. NetPay
                // and HeirNum are aliased to the member query's NetPayments and MemberNum names.
                sql= " SELECT dbo.Heir.ID,  \r" +
                      "	       dbo.Heir.ParentPersonnelCode AS PersonnelCode,  \r" +
                      "	       dbo.Heir.FirstName,  \r" +
                      "	       dbo.Heir.LastName,  \r" +
                      "	       '' as NationalCode,  \r" +
                      "	       dbo.Heir.Relation,  \r" +
                      "	       dbo.Heir.HeirRow, \r" +
                      "          dbo.Heir.AccountNum,  \r" +
                      "	       dbo.Heir.NetPay AS NetPayments,  \r" +
                      "	       dbo.Heir.MembershipStartDate,  \r" +
                      "	       '0' as Birthdate,  \r" +
                      "	       dbo.Heir.MembershipEndDate, " +
                      "	       (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.HeirID is not null and Heir.ID=mhdc.HeirID and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Heir.ParentPersonnelCode)) ) ShredShareAmount, \r" +
                      "	       dbo.Heir.CreditorACID,  \r" +
                      "	       dbo.Heir.RequestNum,  \r" +
                      "	       dbo.Heir.DebtorACID,  \r" +
                      "	       dbo.Heir.HeirNum as MemberNum, ";

                // The same three fiscal-year balances as the member branch, taken over the heir's
                // accounts listed in HeirAcountIDs.
                if (chkRemainVamAndSepordeh.Checked)
                    sql += "    (SELECT SUM(creditor-debtor) FROM docFormals WHERE accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=0)AND(issueDate>=" + FiscalYearDate + ")AND(issueDate<=" + FiscalEndDate + ") ) AS Copital, " +
                            "    (SELECT SUM(debtor -creditor) FROM docFormals WHERE accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=1)AND(issueDate>=" + FiscalYearDate + ")AND(issueDate<=" + FiscalEndDate + ") ) AS LoanAmount, " +
                            "    (SELECT SUM(debtor -creditor) FROM docFormals WHERE accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=2)AND(issueDate>=" + FiscalYearDate + ")AND(issueDate<=" + FiscalEndDate + ") ) AS KarmozdAmount,";
                else
                    sql+= "   0 as Copital, " +
                          "    0 as LoanAmount, " +
                          "    0 as KarmozdAmount, ";

                // Installments are matched on Vams.HeirId instead of MemberID, still limited to
                // the parent's region codes.
                sql=sql+ "   ( SELECT SUM(GhestAmount) FROM Vams WHERE (HeirId=Heir.ID)AND(LoanState=" + (int)Common.LOAN_STATES.AQSAT + ")AND(GhestCode in (select code from KossooratCodes where RegionId=Personnel.AreaCodeID))  \r" +
                      "	       ) AS GhestAmount  \r" +
                       "	       ,   ar.Code AS RegionCode,  ar.Title AS RegionTitle , Heir.PhoneNum  \r" +
                      "	FROM   dbo.Heir  \r" +
                      "	       INNER JOIN dbo.Personnel  \r" +
                      "	            ON  dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode \r" +
                      "           INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";

                // The same suspend-state filter as the member branch, applied to
                // Heir.SuspendState.
                if (ChBShowAllMembers.Checked == false)
                {
                    sql = sql + " \r" +
                                " WHERE  (dbo.Heir.SuspendState<>" + (int)Common.MEMBER_SUSPEND_REASON.MEMBER_SUSPENDED_BY_RETIRED + ") ";
                }
            }
            #endregion
            Application.DoEvents();
            frms.progressBar1.Value++;
            Application.DoEvents();
            DataTable dt = new DataTable();

            //اتصال
            string connStr = common.SQLDB.SQL_SERVER_CONNECTION;
            // A new connection is opened for this one read, and the query runs inside a
            // transaction that is committed after the fill. On any exception the transaction is
            // rolled back and the exception rethrown to the caller. The finally block disposes the
            // transaction and closes the connection on both paths.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connStr);
            conn.Open();
            System.Data.SqlClient.SqlTransaction myT = conn.BeginTransaction();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), conn, myT);
                // Allows up to 1800 seconds, i.e. 30 minutes, for a query in which every row runs
                // several correlated subqueries.
                cmd.CommandTimeout = 1800;
                System.Data.SqlClient.SqlDataAdapter adapt = new System.Data.SqlClient.SqlDataAdapter(cmd);
                adapt.Fill(dt);
                myT.Commit();
            }
            catch (Exception err)
            {
                myT.Rollback();
                throw err;
            }
            finally
            {
                myT.Dispose();
                conn.Close();
            }
           

            // The table is wrapped in a DataSet only so isDataSetEmpty can test it. An empty
            // result leaves the grid unbound; otherwise the rows are bound under the data member
            // MembersInfo.
            DataSet DS = new DataSet();
            DS.Tables.Add(dt);
            if (common.commonFunction.isDataSetEmpty(DS))
            {
                dgv1.SetDataBinding(null, "MembersInfo");
            }
            else
            {
                dgv1.SetDataBinding(dt, "MembersInfo");
            }
            frms.Close();
        }
        private void MembersManagement_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only shows the dialog. The export itself runs in SFDMemberInfoSave_FileOk, which fires
        /// only when the user confirms a file.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            SFDMemberInfoSave.ShowDialog();

        }
        /// <summary>
        /// Creates or overwrites the chosen .xls file and lets GridInfoExport, tied to dgv1 in the
        /// designer, write the grid into it. It then opens Explorer on the file's folder. Any
        /// exception along the way, from the file, the export or Explorer, ends in a generic Farsi
        /// error message instead of propagating.
        /// </summary>
        private void SFDMemberInfoSave_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                System.IO.Stream exportStream = new System.IO.FileStream(SFDMemberInfoSave.FileName, System.IO.FileMode.Create);
                GridInfoExport.Export(exportStream);
                exportStream.Close();
                System.IO.FileInfo efi = new System.IO.FileInfo(SFDMemberInfoSave.FileName);
                string dir = efi.DirectoryName;
                System.Diagnostics.Process.Start("explorer.exe", dir);
            }
            catch
            {
                common.FarsiMSGBox.Show("خطائی پیش آمد، لطفا دروباره تلاش نمائید");
            }
        }
        /// <summary>
        /// If a print-option file named by GetPrintOptionFileName for this form and grid exists,
        /// its options are loaded and passed to the printer. Otherwise null is passed, and the last
        /// argument is true exactly in that no-options case.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            common.PrintedOption printOptions = null;
            if (System.IO.File.Exists(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1)))
            {
                printOptions = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1));
            }
            common.PrintDataGridEX print = new common.PrintDataGridEX();
            print.print(dgv1, this, printOptions, printOptions == null);
        }
        /// <summary>
        /// Reloads rows with the current column layout. ShowMembers reads ChBShowAllMembers.Checked
        /// directly when building its WHERE clause, so the new checkbox state takes effect in the
        /// query.
        /// </summary>
        private void ChBShowAllMembers_CheckedChanged(object sender, EventArgs e)
        {
            if (ChBShowAllMembers.Checked)
            {
                ShowMembers(false);
            }
            else
            {
                ShowMembers(true);
            }
        }
        /// <summary>
        /// Runs for each row the grid formats. The row-number text is set for every row type.
        /// Tooltips, the brown highlight and the birth-date conversion apply only to rows of type
        /// Record.
        /// </summary>
        private void GEXMembersInfo_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only the cell text is set, from the row's AbsolutePosition; the bound data gets no
            // RowNumber value.
            e.Row.Cells["RowNumber"].Text = e.Row.AbsolutePosition.ToString();
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                e.Row.Cells["btnViewBill"].ToolTipText = "مشاهده صورت حساب";
                e.Row.Cells["btnEdit"].ToolTipText = "ويرايش";
                e.Row.Cells["btnDelete"].ToolTipText = "حذف";

                Janus.Windows.GridEX.GridEXFormatStyle HeightlightStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                // A database NULL becomes an empty string through ToString, so a missing end date
                // is skipped. Any positive end date, for example 14010630, gives the row a brown
                // foreground.
                if (e.Row.Cells["MembershipEndDate"].Value.ToString() != string.Empty)
                {
                    if (int.Parse(e.Row.Cells["MembershipEndDate"].Value.ToString()) > 0)
                    {
                        HeightlightStyle.ForeColor = Color.Brown;
                        e.Row.RowStyle = HeightlightStyle;
                    }
                }
                // Heir rows carry '0' here and fall through the > 0 test unchanged.
                if (e.Row.Cells["Birthdate"].Value.ToString() != string.Empty)
                {
                    if (int.Parse(e.Row.Cells["Birthdate"].Value.ToString()) > 0)
                    {
                        // Values below 13000000 are taken as dates missing their leading 13: for
                        // 650312 the code adds 13000000 to get 13650312 and converts that through
                        // DateTimeManager.ChangeDate. Values at or above 13000000 are converted
                        // from the cell text after removeNonNumericChar strips its non-digit
                        // characters.
                        if (int.Parse(e.Row.Cells["Birthdate"].Value.ToString()) < 13000000)
                        {
                            e.Row.Cells["Birthdate"].Text = (long.Parse(e.Row.Cells["Birthdate"].Value.ToString()) + (long)13000000).ToString();
                            e.Row.Cells["Birthdate"].Text = System.DateTimeManager.ChangeDate(long.Parse(e.Row.Cells["Birthdate"].Text.ToString())).ToString();
                        }
                        else
                            e.Row.Cells["Birthdate"].Text = System.DateTimeManager.ChangeDate(long.Parse(common.commonFunction.removeNonNumericChar(e.Row.Cells["Birthdate"].Text.ToString()))).ToString();
                    }
                }
            }
        }
        private void MembersManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forces a full garbage collection each time the form closes.
            GC.Collect();
        }
        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Dispatches on the clicked column's Key, matching the image columns built in
        /// SetMemberColumns, and every branch reads its values from dgv1.CurrentRow. PersonnelCode
        /// is the row's personnel code in both modes (the parent's for heirs). HeirRow is read only
        /// when rdoHeir is checked, since only heir mode has that column; members use heir row 0.
        /// </summary>
        private void GEXMembersInfo_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key.Equals("btnViewBill"))
            {
                #region نمایش صورت حساب عضو

                // The progress form is shown and then closed before the bill form opens modally,
                // so it is not left up while the bill is on screen.
                common.frmProgress frms = new common.frmProgress();
                frms.progressBar1.Maximum = 4;
                frms.progressBar1.Minimum = 0;
                frms.label1.Text = "لطفا صبر کنید...";
                frms.Show();
                Application.DoEvents();

                frms.progressBar1.Value++;
                frms.progressBar1.Value++;
                Application.DoEvents();

                // The personnel code is parsed with Convert.ToInt64 from the cell's string form.
                long prsCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());

                int heirRow = 0;
                if (rdoHeir.Checked)
                {
                    heirRow = Convert.ToInt32(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                }

                // RegionCode is parsed as int and widened to long for frmViewPersonBill, which
                // also receives the personnel code and heir row.
                AccountingEngin.frmViewPersonBill personBill = new AccountingEngin.frmViewPersonBill((long)Convert.ToInt32(dgv1.CurrentRow.Cells["RegionCode"].Value.ToString()), prsCode, heirRow);
                frms.progressBar1.Value++;
                Application.DoEvents();

                frms.Close();
                personBill.ShowDialog();

                #endregion
            }
            else if (e.Column.Key.Equals("btnEdit"))
            {
                long prsCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                int heirRow = 0;
                if (rdoHeir.Checked)
                {
                    heirRow = Convert.ToInt32(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                }
                // The Personnel row's IsManuallyCreated flag picks the editor: manually created
                // people open frmNewPerson, and others open frmEditMember with the heir row.
                common.DBAccess db = common.commonFunction.getDB("Personnel");
                db.SetCondition("PersonnelCode="+prsCode.ToString());
                if(db.GetBool("IsManuallyCreated")){
                    frmNewPerson frmSP = new frmNewPerson(prsCode);
                    frmSP.ShowDialog();
                    // On NEXT_STATE, the edited values are copied into the current grid row
                    // between BeginEdit and EndEdit, so the grid shows them without rerunning the
                    // query. The frmNewPerson path updates two cells; the frmEditMember path also
                    // updates NationalCode.
                    if (frmSP.winState == common.vars.NEXT_STATE)
                    {
                        dgv1.CurrentRow.BeginEdit();
                        dgv1.CurrentRow.Cells["MembershipStartDate"].Value = frmSP.MembershipStartDate.GetDateLong();
                        dgv1.CurrentRow.Cells["MemberNum"].Value = frmSP.txtMemberNum.Text;
                        dgv1.CurrentRow.EndEdit();
                    }
                }
                else
                {
                    frmEditMember frmSP = new frmEditMember(prsCode, heirRow);
                    frmSP.ShowDialog();
                    if (frmSP.winState == common.vars.NEXT_STATE)
                    {
                        dgv1.CurrentRow.BeginEdit();
                        dgv1.CurrentRow.Cells["MembershipStartDate"].Value = frmSP.faDate1.GetDateLong();
                        dgv1.CurrentRow.Cells["MemberNum"].Value = frmSP.txtMemberNum.Text;
                        dgv1.CurrentRow.Cells["NationalCode"].Value = frmSP.txtNationalCode.Text;
                        dgv1.CurrentRow.EndEdit();
                    }
                }
            }
            else if (e.Column.Key.Equals("btnDelete"))
            {
                // memId holds the row's PersonnelCode value. Only people whose Personnel row has
                // IsManuallyCreated set can be deleted. Even then, heir mode goes no further,
                // because the rest of the path sits inside the !rdoHeir test.
                long memId = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                common.DBAccess db = common.commonFunction.getDB("Personnel");
                db.SetCondition("PersonnelCode=" + memId.ToString());
                if (db.GetBool("IsManuallyCreated") == false)
                {
                    db.Clear();
                    common.FarsiMSGBox.Show("پرسنل و بازنشستگان و وراث قابل حذف نمي باشند");
                }
                else
                {
                    if (!rdoHeir.Checked)
                    {
                        // Before asking for confirmation, deletion is refused when any of the
                        // member's accounts has a row in docFormals, or when the personnel code
                        // appears as ZamenPersonCode in VamZamen. Each refusal clears the DBAccess
                        // object, shows a message and returns.
                        Common.MemberClass theMember = new Common.LoanManager().GetMember(memId);
                        foreach (Common.MemberAccountsClass account in theMember.Accounts)
                        {
                            db.SetTableName("docFormals");
                            db.SetCondition("(accountId=" + account.AccountID + ")");
                            if (db.GetCount() > 0)
                            {
                                db.Clear();
                                common.FarsiMSGBox.Show("بعلت وجود اسناد مالي، نمي توانيد اين عضو را حذف کنيد");
                                return;
                            }
                        }
                        db.SetTableName("VamZamen");
                        db.SetCondition("ZamenPersonCode=" + memId.ToString());
                        if (db.GetCount() > 0)
                        {
                            db.Clear();
                            common.FarsiMSGBox.Show("بعلت ضامن بودن، نمي توانيد اين عضو را حذف کنيد");
                            return;
                        }

                        // The confirm dialog defaults to No. After DeleteMember, the columns are
                        // rebuilt and the rows reloaded, so the deleted member no longer appears.
                        if (common.FarsiMSGBox.Show("آيا از حذف عضو مطمئن هستيد؟", "اطمينان از حذف", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                        {
                            DeleteMember(theMember.MemberId, memId, theMember.Accounts);
                            SetMemberColumns();
                            ShowMembers(!ChBShowAllMembers.Checked);
                        }
                    }
                }
            }
            else if (e.Column.Key.Equals("btnViewOldData"))
            {
                // Looks in master.dbo.sysdatabases for a legacy database whose name is chosen by
                // the same three center names that decide whether this column exists. When a row
                // comes back, frmOldData opens for the row's personnel code. An empty DataSet or
                // zero rows shows the not-found message, then disconnects and clears the DBAccess
                // object.
                common.DBAccess dbAssAccounts = common.commonFunction.getDB();
                if (AppSetting.LoanCenterID == 1703)
                {
                    if (AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("کانون نمونه الف"))
                        dbAssAccounts.SelectSql = "SELECT * FROM master.dbo.sysdatabases where name = 'etebar_Olddata_1703_ady'";
                    else if (AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("کانون نمونه ب"))
                        dbAssAccounts.SelectSql = "SELECT * FROM master.dbo.sysdatabases where name = 'etebar_Olddata_1703_safar'";
                    else if (AppSetting.LoanCenterName == common.commonFunction.RepairFarsiText("کانون نمونه ج"))
                        dbAssAccounts.SelectSql = "SELECT * FROM master.dbo.sysdatabases where name = 'etebar_Olddata_1703_ezdevaj'";
                }
                DataSet ds_Asscts = dbAssAccounts.GetDataSet();
                if (common.commonFunction.isDataSetEmpty(ds_Asscts))
                {
                    common.FarsiMSGBox.Show("بانک اطلاعاتی مربوط به اطلاعات سیستم قدیم موجود نمی باشد");
                    dbAssAccounts.DisConnect();
                    dbAssAccounts.Clear();
                    return;
                }
                else if (ds_Asscts.Tables[0].Rows.Count > 0)
                {
                    long prsCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                    frmOldData frm = new frmOldData(prsCode);
                    frm.ShowDialog();
                }
                else
                {
                    common.FarsiMSGBox.Show("بانک اطلاعاتی مربوط به اطلاعات سیستم قدیم موجود نمی باشد");
                    dbAssAccounts.DisConnect();
                    dbAssAccounts.Clear();
                    return;
                }
            }
        }

        /// <summary>
        /// Removes a manually created member and the rows that refer to it, reusing one DBAccess
        /// object by switching the table name and condition before each Delete. memId is Member.ID
        /// and prsCode the personnel code, as GEXMembersInfo_LinkClicked passes them. Form3, Form4
        /// and Conflict are keyed by the personnel code, with Conflict compared as an N string
        /// literal; Vams and Esterdads are keyed by Member.ID.
        /// </summary>
        private void DeleteMember(long memId,long prsCode,Common.MemberAccountsClass[] acc)
        {
            common.DBAccess db = common.commonFunction.getDB("Form3");

            db.SetCondition("(PersonCode=" + prsCode.ToString() + ")");
            db.Delete();

            db.SetTableName("Form4");
            db.SetCondition("(PersonCode=" + prsCode.ToString() + ")");
            db.Delete();

            db.SetTableName("Vams");
            db.SetCondition("MemberID=" + memId.ToString());
            db.Delete();

            db.SetTableName("Esterdads");
            db.SetCondition("MemberID=" + memId.ToString());
            db.Delete();

            db.SetTableName("Conflict");
            db.SetCondition("PersonnelCode=N'" + prsCode.ToString() + "'");
            db.Delete();

            // The Member row is deleted after the loan, refund and form rows that carry its ID or
            // personnel code.
            db.SetTableName("Member");
            db.SetCondition("ID=" + memId.ToString());
            db.Delete();

            // Deletes each account row in accounts, using the AccountID values that
            // GEXMembersInfo_LinkClicked got from LoanManager.GetMember.
            foreach (Common.MemberAccountsClass a in acc)
            {
                db.SetTableName("accounts");
                db.SetCondition("(accountId=" + a.AccountID + ")");
                db.Delete();
            }

            // The Personnel row goes last, after everything keyed by the member and its accounts.
            db.SetTableName("Personnel");
            db.SetCondition("PersonnelCode=" + prsCode.ToString());
            db.Delete();
        }
        private void GEXMembersInfo_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
        }
        /// <summary>
        /// Switching modes raises CheckedChanged on both radio buttons. The Checked test lets only
        /// the newly selected one rebuild the columns and reload, so the work happens once per
        /// switch, layout first and data second.
        /// </summary>
        private void rdoMember_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMember.Checked)
            {
                SetMemberColumns();
                ShowMembers(!ChBShowAllMembers.Checked);
            }
        }
        /// <summary>
        /// The heir counterpart of rdoMember_CheckedChanged: with rdoMember now false,
        /// SetMemberColumns builds the heir columns and ShowMembers runs the Heir query.
        /// </summary>
        private void rdoHeir_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoHeir.Checked)
            {
                SetMemberColumns();
                ShowMembers(!ChBShowAllMembers.Checked);
            }
        }
        private void MembersManagement_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so key presses anywhere on the form arrive here before
            // the focused control and are passed to Common.CF.HandleKeyDown.
            Common.CF.HandleKeyDown(this, sender, e);

        }

        private void btnSetPrint_Click(object sender, EventArgs e)
        {
            // Opens the print-option editor for this form and grid. Print_Click later looks for an
            // option file named for the same form and grid.
            common.frmGetPrintOption frm = new common.frmGetPrintOption(this,dgv1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Exports fiscal-year balances to an .xlsx file independently of the grid. It runs its own
        /// query with Persian column aliases, so grid filters, hidden columns and the balance
        /// checkbox do not affect the file. The file is chosen first, so a cancelled dialog returns
        /// before any query runs.
        /// </summary>
        private void btnExcelLoan_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // An OK result with an empty file name shows a prompt and stops.
                if (saveFileDialog1.FileName == "")
                {
                    common.FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;
                }
            }
            else
            {
                return;
            }
            #region SQL
            common.frmProgress frms = new common.frmProgress();
            frms.progressBar1.Maximum = 4;
            frms.progressBar1.Minimum = 0;
            frms.label1.Text = "این عمل ممکن است چند دقیقه طول بکشد";
            frms.Show();
            Application.DoEvents();

            frms.progressBar1.Value++;
            frms.progressBar1.Value++;
            Application.DoEvents();

            // The same fiscal-year bounds as ShowMembers, used inclusively on docs.issueDate.
            long FiscalYearDate = AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId);
            long FiscalEndDate = AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId);

            string sql = "";
            if (rdoMember.Checked)
            {
                // Member export: balances reach docFormals through docMiddles and docRows to the
                // docs header, so the date test uses docs.issueDate. Documents whose DocType is
                // CloseFiscalYearTemporaryDoc or CloseFiscalYearDoc are left out of all three
                // sums. Unlike ShowMembers, the installment total here is not limited to the
                // region's GhestCode values.
                sql= "	SELECT dbo.Member.ID as 'شناسه عضو',  \r" +
                      "	       dbo.Personnel.PersonnelCode  AS 'کد پرسنلی',  \r" +
                      "	       dbo.Personnel.FirstName  as 'نام',  \r" +
                      "	       dbo.Personnel.LastName  as 'نام خانوادگی',  \r" +
                      "	       dbo.Personnel.NationalCode as 'کد ملی',  \r" +
                      "	       dbo.Personnel.FatherName as 'نام پدر', \r" +
                      "          dbo.Personnel.AcountNum as 'شماره حساب',  \r" +
                      "	       dbo.Personnel.NetPayments  AS 'خالص دریافتی',  \r" +
	                  "	       dbo.Personnel.NetHokm  AS 'خالص حکم',  \r" +
                      "	       dbo.Member.MembershipStartDate  as 'تاریخ عضویت', \r" +
                      "          (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.memberID is not null and Member.ID=mhdc.memberID " +
                               " and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Member.PersonelCode)) ) " +
                               " as 'مبلغ پاره سهم', " +
                      "	       dbo.Member.MemberNum  as 'شماره عضویت',  " +
                    "	(SELECT SUM(df.creditor-df.debtor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join\r"+
                    "	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE df.accountId in (select ma.accountId from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where MemberId=Member.ID and kc.IsGhest=0)AND(d.issueDate>=" + FiscalYearDate + ")AND(d.issueDate<=" + FiscalEndDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc') AS 'مانده سرمایه', \r" +
                    "	(SELECT SUM(df.debtor-df.creditor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join\r" +
                    "	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE df.accountId in (select ma.accountId from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where MemberId=Member.ID and kc.IsGhest=1)AND(d.issueDate>=" + FiscalYearDate + ")AND(d.issueDate<=" + FiscalEndDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc') AS 'مانده وام',\r" +
                    "	(SELECT SUM(df.debtor-df.creditor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join\r" +
                    "	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE df.accountId in (select ma.accountId from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where MemberId=Member.ID and kc.IsGhest=2)AND(d.issueDate>=" + FiscalYearDate + ")AND(d.issueDate<=" + FiscalEndDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc') AS 'مانده کارمزد', \r" +
                      "       ( SELECT SUM(GhestAmount) FROM Vams WHERE (MemberID=Member.ID)AND(LoanState=" + (int)Common.LOAN_STATES.AQSAT + ")  \r" +
                      "	       ) AS 'مبلغ قسط'  \r" +
                       "	       ,   ar.Code AS 'کد منطقه',  ar.Title As 'نام منطقه'  \r" +
                      "	FROM   dbo.Member  \r" +
                      "	       INNER JOIN dbo.Personnel  \r" +
                      "	            ON  dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode \r" +
                      "           INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";

                // The same retirement-suspension filter as the grid query, following
                // ChBShowAllMembers.
                if (ChBShowAllMembers.Checked == false)
                {
                    sql = sql + " \r" +
                    "	WHERE  (dbo.Member.SuspendState<>" + (int)Common.MEMBER_SUSPEND_REASON.MEMBER_SUSPENDED_BY_RETIRED + ") ";
                }
            }
            else
            {
                // Heir export: the same joined, closing-document-free balance sums over
                // HeirAcountIDs, installments matched on Vams.HeirId, and HeirRow in place of the
                // national code and father name.
                sql =" SELECT dbo.Heir.ID as 'شناسه عضو',  \r" +
                      "	       dbo.Heir.ParentPersonnelCode AS 'کد پرسنلی',  \r" +
                      "	       dbo.Heir.FirstName as 'نام',  \r" +
                      "	       dbo.Heir.LastName as 'نام خانوادگی',  \r" +
                      "	       dbo.Heir.HeirRow as 'ردیف ورثه', \r" +
                      "          dbo.Heir.AccountNum as 'شماره حساب',  \r" +
                      "	       dbo.Heir.NetPay AS 'خالص دریافتی',  \r" +
                      "	       dbo.Heir.MembershipStartDate as 'تاریخ عضویت', \r" +
                      "	       (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.HeirID is not null and Heir.ID=mhdc.HeirID " +
                               " and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Heir.ParentPersonnelCode)) ) " +
                               " as 'مبلغ پاره سهم', " +
                      "	       dbo.Heir.HeirNum as 'شماره عضویت', "+
                    "	(SELECT SUM(creditor-debtor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join\r" +
                    "	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE df.accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=0)AND(d.issueDate>=" + FiscalYearDate + ")AND(d.issueDate<=" + FiscalEndDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' ) AS 'مانده سرمایه', " +
                    "	(SELECT SUM(debtor-creditor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join\r" +
                    "	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE df.accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=1)AND(d.issueDate>=" + FiscalYearDate + ")AND(d.issueDate<=" + FiscalEndDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' ) AS 'مانده وام',"+
                    "	(SELECT SUM(debtor-creditor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join\r" +
                    "	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE df.accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=2)AND(d.issueDate>=" + FiscalYearDate + ")AND(d.issueDate<=" + FiscalEndDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' ) AS 'مانده کارمزد', \r" +
                      "       ( SELECT SUM(GhestAmount) FROM Vams WHERE (HeirId=Heir.ID)AND(LoanState=" + (int)Common.LOAN_STATES.AQSAT + ")  \r" +
                      "	       ) AS 'مبلغ قسط'  \r" +
                       "	       ,   ar.Code AS 'کد منطقه',  ar.Title As 'نام منطقه'  \r" +
                      "	FROM   dbo.Heir  \r" +
                      "	       INNER JOIN dbo.Personnel  \r" +
                      "	            ON  dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode \r" +
                      "           INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";
                if (ChBShowAllMembers.Checked == false)
                {
                    sql = sql + " \r" +
                                " WHERE  (dbo.Heir.SuspendState<>" + (int)Common.MEMBER_SUSPEND_REASON.MEMBER_SUSPENDED_BY_RETIRED + ") ";
                }
            }
            #endregion
            // The same open, transaction, fill, commit-or-rollback and close pattern as
            // ShowMembers, with the same 30-minute command timeout.
            DataTable dt = new DataTable();

            //اتصال
            string connStr = common.SQLDB.SQL_SERVER_CONNECTION;
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connStr);
            conn.Open();
            System.Data.SqlClient.SqlTransaction myT = conn.BeginTransaction();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), conn, myT);
                cmd.CommandTimeout = 1800;
                System.Data.SqlClient.SqlDataAdapter adapt = new System.Data.SqlClient.SqlDataAdapter(cmd);
                adapt.Fill(dt);
                myT.Commit();
            }
            catch (Exception err)
            {
                myT.Rollback();
                throw err;
            }
            finally
            {
                myT.Dispose();
                conn.Close();
            }
            Application.DoEvents();
            frms.progressBar1.Value++;
            // The progress form is closed before the file is written.
            frms.Close();
            Application.DoEvents();

            Common.CF cf = new Common.CF();
            // Writes the rows to the chosen path in a sheet named loanRemain. The success message
            // appears only when the helper returns true.
            bool b = cf.SaveToExcelFileUsingOpenXml(dt, saveFileDialog1.FileName, "loanRemain", true);
            if (b)
                common.FarsiMSGBox.Show("فایل با موفقیت ذخیره سازی شد.");
        }

        /// <summary>
        /// Checking the box reloads the rows and then shows the three balance columns, since
        /// ShowMembers computes those balances only while this box is checked and otherwise loads
        /// zeros. Unchecking only hides the columns without a reload, so the loaded values stay in
        /// the rows until the next reload. The reload follows ChBShowAllMembers in the same way as
        /// that checkbox's own handler.
        /// </summary>
        private void chkRemainVamAndSepordeh_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRemainVamAndSepordeh.Checked)
            {
                if (this.ChBShowAllMembers.Checked)
                {
                    ShowMembers(false);
                }
                else
                {
                    ShowMembers(true);
                }
                // These keys must match the columns SetMemberColumns created. The constructor
                // builds them through the rdoMember event before this box can be toggled.
                dgv1.RootTable.Columns["LoanAmount"].Visible = true;
                dgv1.RootTable.Columns["Copital"].Visible = true;
                dgv1.RootTable.Columns["KarmozdAmount"].Visible = true;
            }
            else
            {
                dgv1.RootTable.Columns["LoanAmount"].Visible = false;
                dgv1.RootTable.Columns["Copital"].Visible = false;
                dgv1.RootTable.Columns["KarmozdAmount"].Visible = false;
            }
        }

        #endregion
        #endregion
    }
}
