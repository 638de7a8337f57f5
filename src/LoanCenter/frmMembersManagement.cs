/*
 * Lists fund members or their heirs in a Janus grid with per-row buttons to view, edit, delete or
 * open old data, and exports either the grid or a balance report to Excel. Switching the
 * member/heir radio buttons runs SetMemberColumns to rebuild the grid's columns, then ShowMembers
 * to rerun a SQL query whose column aliases must match those column keys. Both methods read the
 * same radio, inactive-members and balance check boxes, so the layout and the data only stay in
 * step when they run together in that order. The two date pickers set the date range for the
 * ledger sums behind the deposit, loan and fee balances, both in the grid and in the report built
 * by btnExcelLoan_Click. FormattingRow fills row numbers, tooltips and display formats as each row
 * is drawn, while LinkClicked acts on the key of the button column that was clicked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;
using Common;
using common;
using System.Data.SqlClient;
using System.IO;
using DocumentFormat.OpenXml.Spreadsheet;
using Font = System.Drawing.Font;
using Janus.Windows.GridEX;
using Color = System.Drawing.Color;
namespace LoanCenter
{
    public partial class frmMembersManagement : DockContent
    {
        /// <summary>
        /// Sets the initial mode and fills the date pickers with the start and end of the current
        /// fiscal year, which become the default range for balance sums.
        /// </summary>
        public frmMembersManagement()
        {
            InitializeComponent();
            // InitializeComponent has already attached rdoMember_CheckedChanged, so this
            // assignment builds the columns and runs the first query. That query still has the
            // pickers' initial dates, but the balance box is unchecked, so the query selects
            // constant zeros and never reads the dates.
            rdoMember.Checked = true;
            // The balance box starts unchecked, so this assignment raises no CheckedChanged event
            // and triggers no second query.
            chkRemainVamAndSepordeh.Checked = false;
            long fiscalYearStart = AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId);
            long fiscalYearEnd = AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId);
            faDate1.SetDate(fiscalYearStart);
            faDate2.SetDate(fiscalYearEnd);
        }
        private void MembersManagement_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds a new root table that replaces the whole grid layout. It must run before
        /// ShowMembers whenever the radio buttons or the balance box change the set of columns,
        /// because the columns added here have to match the aliases selected by the query.
        /// </summary>
        private void SetMemberColumns()
        {
            // Unbinds the old data before the root table is swapped, so the grid never holds rows
            // from one mode under columns from the other.
            dgv1.SetDataBinding(null, "MembersInfo");
            dgv1.ColumnAutoResize = false;
            GridEXTable grdTable = new GridEXTable();

            // The first button column has key btnViewBill. GEXMembersInfo_LinkClicked chooses its
            // action by these keys, so renaming any button key breaks the click handling for that
            // button.
            GridEXColumn grdCol1 = grdTable.Columns.Add("", ColumnType.Button);
            grdCol1.Width = 25;
            grdCol1.Key = "btnViewBill";
            grdCol1.Image = LoanCenter.Properties.Resources.ViewN;
            grdCol1.AllowDrag = false;
            grdCol1.AllowGroup = false;
            grdCol1.AllowRemove = InheritableBoolean.False;
            grdCol1.AllowSize = false;
            grdCol1.AllowSort = false;
            GridEXColumn grdColEdit = grdTable.Columns.Add("", ColumnType.Button);
            grdColEdit.Width = 25;
            grdColEdit.Key = "btnEdit";
            grdColEdit.Image = LoanCenter.Properties.Resources.Edit;
            grdColEdit.AllowDrag = false;
            grdColEdit.AllowGroup = false;
            grdColEdit.AllowRemove = InheritableBoolean.False;
            grdColEdit.AllowSize = false;
            grdColEdit.AllowSort = false;
            GridEXColumn grdColDelete = grdTable.Columns.Add("", ColumnType.Button);
            grdColDelete.Width = 25;
            grdColDelete.Key = "btnDelete";
            grdColDelete.Image = LoanCenter.Properties.Resources.Delete16;
            grdColDelete.AllowDrag = false;
            grdColDelete.AllowGroup = false;
            grdColDelete.AllowRemove = InheritableBoolean.False;
            grdColDelete.AllowSize = false;
            grdColDelete.AllowSort = false;
            // The old-data button column is added only for LoanCenterID 1703 with one of three
            // fund names. The btnViewOldData branch of LinkClicked tests the same conditions again
            // to choose which database to look for.
            if(AppSetting.LoanCenterID == 1703 && ((AppSetting.LoanCenterName == commonFunction.RepairFarsiText("Sample Fund A")) || (AppSetting.LoanCenterName == commonFunction.RepairFarsiText("Sample Fund B")) || (AppSetting.LoanCenterName == commonFunction.RepairFarsiText("Sample Fund C"))))
            {
                GridEXColumn grdColOldData = grdTable.Columns.Add("", ColumnType.Button);
                grdColOldData.Width = 25;
                grdColOldData.Key = "btnViewOldData";
                grdColOldData.Image = LoanCenter.Properties.Resources.list_reset;
                grdColOldData.AllowDrag = false;
                grdColOldData.AllowGroup = false;
                grdColOldData.AllowRemove = InheritableBoolean.False;
                grdColOldData.AllowSize = false;
                grdColOldData.AllowSort = false;
            }


            // RowNumber is not returned by either query. GEXMembersInfo_FormattingRow fills it
            // from each row's position while the row is drawn.
            GridEXColumn grdColId = grdTable.Columns.Add("RowNumber", ColumnType.Text);
            grdColId.Caption = "ردیف";
            grdColId.Width = 40;
            grdColId.Key = "RowNumber";
            grdColId.AllowDrag = false;
            grdColId.AllowGroup = false;
            grdColId.AllowRemove = InheritableBoolean.False;
            grdColId.AllowSize = false;
            GridEXColumn grdCol0 = grdTable.Columns.Add("PersonnelCode", ColumnType.Text, EditType.TextBox);
            grdCol0.Caption = "کد پرسنلی";
            grdCol0.Width = 75;
            grdCol0.Key = "PersonnelCode";
            grdCol0.AllowRemove = InheritableBoolean.True;
            // Count aggregates show a record count in the fixed total row that the designer turns
            // on. Sum aggregates on the amount columns further down show totals there instead.
            grdCol0.AggregateFunction = AggregateFunction.Count;

            GridEXColumn gridExColumn1 = grdTable.Columns.Add("FirstName", ColumnType.Text, EditType.TextBox);
            gridExColumn1.Caption = "نام";
            gridExColumn1.Width = 80;
            gridExColumn1.Key = "FirstName";
            gridExColumn1.AllowRemove = InheritableBoolean.True;
            gridExColumn1.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdCol2 = grdTable.Columns.Add("LastName", ColumnType.Text, EditType.TextBox);
            grdCol2.Caption = "نام خانوادگی";
            grdCol2.Width = 100;
            grdCol2.Key = "LastName";
            grdCol2.AllowRemove = InheritableBoolean.True;
            grdCol2.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdCol3 = grdTable.Columns.Add("NationalCode", ColumnType.Text, EditType.TextBox);
            grdCol3.Caption = "کد ملی";
            grdCol3.Width = 80;
            grdCol3.Key = "NationalCode";
            grdCol3.AllowRemove = InheritableBoolean.True;
            grdCol3.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdColt0 = grdTable.Columns.Add("MemberNum", ColumnType.Text, EditType.TextBox);
            grdColt0.Caption = "شماره عضویت";
            grdColt0.Width = 80;
            grdColt0.Key = "MemberNum";
            grdColt0.AllowRemove = InheritableBoolean.True;
            grdColt0.AggregateFunction = AggregateFunction.Count;
            // Employment type appears only in member mode, because the heir query has no such
            // column. GEXMembersInfo_ApplyingFilter reads this column under the same radio test.
            if (rdoMember.Checked)
            {
                GridEXColumn employeeTypeTitleColumnType = grdTable.Columns.Add("EmployeeTypeTitle", ColumnType.Text, EditType.TextBox);
                employeeTypeTitleColumnType.Caption = "نوع استخدامی";
                employeeTypeTitleColumnType.Width = 100;
                employeeTypeTitleColumnType.Key = "EmployeeTypeTitle";
                employeeTypeTitleColumnType.AllowRemove = InheritableBoolean.True;
                employeeTypeTitleColumnType.AggregateFunction = AggregateFunction.Count;

            }
            // The "Copital" key matches the alias in the query and must keep that spelling. The
            // mask prints digits in groups of three, so 1234567 shows as 1,234,567.
            GridEXColumn grdCol4 = grdTable.Columns.Add("Copital", ColumnType.Text, EditType.TextBox);
            grdCol4.Caption = "سپرده";
            grdCol4.Width = 80;
            grdCol4.Key = "Copital";
            grdCol4.FormatString = "###,###,###,###,###,###";
            grdCol4.AllowRemove = InheritableBoolean.True;
            // The three balance columns are created in both states of the box and only hidden.
            // This lets chkRemainVamAndSepordeh_CheckedChanged show or hide them later without
            // rebuilding the table.
            if (chkRemainVamAndSepordeh.Checked)
                grdCol4.Visible = true;
            else
                grdCol4.Visible = false;
            grdCol4.AggregateFunction = AggregateFunction.Sum;

            GridEXColumn grdCol5 = grdTable.Columns.Add("LoanAmount", ColumnType.Text, EditType.TextBox);
            grdCol5.Caption = "وام";
            grdCol5.Width = 80;
            grdCol5.Key = "LoanAmount";
            grdCol5.FormatString = "###,###,###,###,###,###";
            grdCol5.AllowRemove = InheritableBoolean.True;
            if (chkRemainVamAndSepordeh.Checked)
                grdCol5.Visible = true;
            else
                grdCol5.Visible = false;
            grdCol5.AggregateFunction = AggregateFunction.Sum;

            GridEXColumn grdCol14 = grdTable.Columns.Add("KarmozdAmount", ColumnType.Text, EditType.TextBox);
            grdCol14.Caption = "کامزد";
            grdCol14.Width = 80;
            grdCol14.Key = "KarmozdAmount";
            grdCol14.FormatString = "###,###,###,###,###,###";
            grdCol14.AllowRemove = InheritableBoolean.True;
            if (chkRemainVamAndSepordeh.Checked)
                grdCol14.Visible = true;
            else
                grdCol14.Visible = false;
            grdCol14.AggregateFunction = AggregateFunction.Sum;

            GridEXColumn grdCol20 = grdTable.Columns.Add("GhestAmount", ColumnType.Text, EditType.TextBox);
            grdCol20.Caption = "قسط";
            grdCol20.Width = 80;
            grdCol20.Key = "GhestAmount";
            grdCol20.FormatString = "###,###,###,###,###,###";
            grdCol20.AllowRemove = InheritableBoolean.True;
            grdCol20.AggregateFunction = AggregateFunction.Sum;

            GridEXColumn grdCol40 = grdTable.Columns.Add("ShredShareAmount", ColumnType.Text, EditType.TextBox);
            grdCol40.Caption = "مبلغ پاره سهم";
            grdCol40.Width = 80;
            grdCol40.Key = "ShredShareAmount";
            grdCol40.FormatString = "###,###,###,###,###,###";
            grdCol40.AllowRemove = InheritableBoolean.True;
            grdCol40.AggregateFunction = AggregateFunction.Sum;

            // The member query aliases Personnel.AcountNum to AccountNum so that this key matches
            // the heir table's AccountNum column in both modes.
            GridEXColumn fieldB = grdTable.Columns.Add("AccountNum", ColumnType.Text, EditType.TextBox);
            fieldB.Caption = "شماره حساب";
            fieldB.Width = 90;
            fieldB.Key = "AccountNum";
            fieldB.AllowRemove = InheritableBoolean.True;
            fieldB.AggregateFunction = AggregateFunction.Count;

            // Member mode adds father name and birth certificate. Heir mode adds Relation and
            // HeirRow instead, and LinkClicked reads HeirRow from the current row when the heir
            // option is selected.
            if (rdoMember.Checked)
            {
                GridEXColumn gridExColumn3 = grdTable.Columns.Add("FatherName", ColumnType.Text, EditType.TextBox);
                gridExColumn3.Caption = "نام پدر";
                gridExColumn3.Width = 80;
                gridExColumn3.Key = "FatherName";
                gridExColumn3.AllowRemove = InheritableBoolean.True;
                gridExColumn3.AggregateFunction = AggregateFunction.Count;

                GridEXColumn fieldC = grdTable.Columns.Add("BirthCertificate", ColumnType.Text, EditType.TextBox);
                fieldC.Caption = "شماره شناسنامه";
                fieldC.Width = 80;
                fieldC.Key = "BirthCertificate";
                fieldC.AllowRemove = InheritableBoolean.True;
                fieldC.AggregateFunction = AggregateFunction.Count;
            }
            else
            {
                GridEXColumn grdCol6 = grdTable.Columns.Add("Relation", ColumnType.Text, EditType.TextBox);
                grdCol6.Caption = "نسبت";
                grdCol6.Width = 80;
                grdCol6.Key = "Relation";
                grdCol6.AllowRemove = InheritableBoolean.True;
                grdCol6.AggregateFunction = AggregateFunction.Count;

                GridEXColumn grdCol7 = grdTable.Columns.Add("HeirRow", ColumnType.Text, EditType.TextBox);
                grdCol7.Caption = "رديف ورثه";
                grdCol7.Width = 80;
                grdCol7.Key = "HeirRow";
                grdCol7.AllowRemove = InheritableBoolean.True;
                grdCol7.AggregateFunction = AggregateFunction.Count;
            }
            GridEXColumn grdCol10 = grdTable.Columns.Add("RegionCode", ColumnType.Text, EditType.TextBox);
            grdCol10.Caption = "کد منطقه";
            grdCol10.Width = 70;
            grdCol10.Key = "RegionCode";
            grdCol10.AllowRemove = InheritableBoolean.True;
            grdCol10.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdCol1S = grdTable.Columns.Add("RegionTitle", ColumnType.Text, EditType.TextBox);
            grdCol1S.Caption = "عنوان منطقه";
            grdCol1S.Width = 70;
            grdCol1S.Key = "RegionTitle";
            grdCol1S.AllowRemove = InheritableBoolean.True;
            grdCol1S.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdCol8 = grdTable.Columns.Add("RequestNum", ColumnType.Text, EditType.TextBox);
            grdCol8.Caption = "شماره درخواست عضویت";
            grdCol8.Width = 100;
            grdCol8.Key = "RequestNum";
            grdCol8.AllowRemove = InheritableBoolean.True;
            grdCol8.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdCol13 = grdTable.Columns.Add("NetPayments", ColumnType.Text, EditType.TextBox);
            grdCol13.Caption = "خالص پرداختی";
            grdCol13.Width = 80;
            grdCol13.Key = "NetPayments";
            grdCol13.FormatString = "###,###,###,###,###,###";
            grdCol13.AllowRemove = InheritableBoolean.True;
            grdCol13.AggregateFunction = AggregateFunction.Sum;
            // Salary-related columns and the organisational unit come only from the Personnel join
            // in member mode. The heir query selects only its own net pay, which it aliases to
            // NetPayments.
            if (rdoMember.Checked)
            {
                GridEXColumn gridExColumn2 = grdTable.Columns.Add("NetHokm", ColumnType.Text, EditType.TextBox);
                gridExColumn2.Caption = "خالص حکم";
                gridExColumn2.Width = 80;
                gridExColumn2.Key = "NetHokm";
                gridExColumn2.FormatString = "###,###,###,###,###,###";
                gridExColumn2.AllowRemove = InheritableBoolean.True;
                gridExColumn2.AggregateFunction = AggregateFunction.Sum;

                GridEXColumn gridExColumn = grdTable.Columns.Add("SumTotal", ColumnType.Text, EditType.TextBox);
                gridExColumn.Caption = "حقوق ومزایا";
                gridExColumn.Width = 80;
                gridExColumn.Key = "SumTotal";
                gridExColumn.FormatString = "###,###,###,###,###,###";
                gridExColumn.AllowRemove = InheritableBoolean.True;
                gridExColumn.AggregateFunction = AggregateFunction.Sum;

                GridEXColumn grdCol11 = grdTable.Columns.Add("OrganizationalUnitDesc", ColumnType.Text, EditType.TextBox);
                grdCol11.Caption = "واحد سازمانی";
                grdCol11.Width = 170;
                grdCol11.Key = "OrganizationalUnitDesc";
                grdCol11.AllowRemove = InheritableBoolean.True;
                grdCol11.AggregateFunction = AggregateFunction.Count;
            }
            GridEXColumn grdCol5t = grdTable.Columns.Add("MembershipStartDate", ColumnType.Text, EditType.TextBox);
            grdCol5t.Caption = "تاریخ شروع عضویت";
            grdCol5t.Width = 80;
            grdCol5t.Key = "MembershipStartDate";
            grdCol5t.AllowRemove = InheritableBoolean.True;
            grdCol5t.AggregateFunction = AggregateFunction.Count;
            // The mask splits an eight-digit stored date, so 14020115 is shown as 1402/01/15.
            grdCol5t.FormatString = "####/##/##";


            GridEXColumn grdCol6t = grdTable.Columns.Add("MembershipEndDate", ColumnType.Text, EditType.TextBox);
            grdCol6t.Caption = "تاریخ پایان عضویت";
            grdCol6t.Width = 80;
            grdCol6t.Key = "MembershipEndDate";
            grdCol6t.AllowRemove = InheritableBoolean.True;
            grdCol6t.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdColp10 = grdTable.Columns.Add("PhoneNum", ColumnType.Text, EditType.TextBox);
            grdColp10.Caption = "شماره تلفن";
            grdColp10.Width = 80;
            grdColp10.Key = "PhoneNum";
            grdColp10.AllowRemove = InheritableBoolean.True;
            grdColp10.AggregateFunction = AggregateFunction.Count;

            GridEXColumn grdColp11 = grdTable.Columns.Add("BirthDate", ColumnType.Text, EditType.TextBox);
            grdColp11.Caption = "تاریخ تولد";
            grdColp11.Width = 80;
            grdColp11.Key = "BirthDate";
            grdColp11.AllowRemove = InheritableBoolean.True;
            grdColp11.AggregateFunction = AggregateFunction.Count;

            // Assigning RootTable replaces the previous layout in one step, and ShowMembers then
            // binds its DataTable to it.
            dgv1.RootTable = grdTable;

        }
        /// <summary>
        /// Runs before the grid applies the filter row. For each text column in the current mode
        /// that has non-empty filter text, the text is replaced by its RepairFarsiText form so it
        /// compares against data in the same form.
        /// </summary>
        private void GEXMembersInfo_ApplyingFilter(object sender, CancelEventArgs e)
        {
            if (!dgv1.FilterRow.Cells["FirstName"].Text.Equals(""))
                dgv1.FilterRow.Cells["FirstName"].Value = commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["FirstName"].Text);
            if (!dgv1.FilterRow.Cells["LastName"].Text.Equals(""))
                dgv1.FilterRow.Cells["LastName"].Value = commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["LastName"].Text);
            if (!dgv1.FilterRow.Cells["RegionTitle"].Text.Equals(""))
                dgv1.FilterRow.Cells["RegionTitle"].Value = commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["RegionTitle"].Text);
            // The cells checked here must exist in the current layout, so this test has to follow
            // the same radio logic as SetMemberColumns.
            if (rdoMember.Checked)
            {
                if (!dgv1.FilterRow.Cells["EmployeeTypeTitle"].Text.Equals(""))
                    dgv1.FilterRow.Cells["EmployeeTypeTitle"].Value = commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["EmployeeTypeTitle"].Text);
                if (!dgv1.FilterRow.Cells["FatherName"].Text.Equals(""))
                    dgv1.FilterRow.Cells["FatherName"].Value = commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["FatherName"].Text);
                if (!dgv1.FilterRow.Cells["OrganizationalUnitDesc"].Text.Equals(""))
                    dgv1.FilterRow.Cells["OrganizationalUnitDesc"].Value = commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["OrganizationalUnitDesc"].Text);

            }
            else
            {
                if (!dgv1.FilterRow.Cells["Relation"].Text.Equals(""))
                    dgv1.FilterRow.Cells["Relation"].Value = commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["Relation"].Text);
            }
        }
        /// <summary>
        /// Builds one SELECT for members or heirs from the current check boxes and date pickers,
        /// runs it, and binds the result to the grid.
        /// </summary>
        private void ShowMembers(bool OnlyActives)
        {

            // The progress window is shown and its bar is advanced by hand, with
            // Application.DoEvents calls between steps so it repaints while the UI thread is busy.
            frmProgress gb = new frmProgress();
            gb.progressBar1.Maximum = 4;
            gb.progressBar1.Minimum = 0;
            gb.Show();
            Application.DoEvents();


            gb.progressBar1.Value++;
            gb.progressBar1.Value++;
            Application.DoEvents();

            // These dates bound issueDate in the balance subqueries below. They are only used when
            // the balance box is checked.
            long fromDate = faDate1.GetDateLong();
            long toDate = faDate2.GetDateLong();

            string sql1 = "";
            // Member mode joins Member to Personnel on the personnel code and to ActiveRegions on
            // the area code. Heir mode joins Heir to Personnel through ParentPersonnelCode.
            if (rdoMember.Checked)
            {
                // ShredShareAmount sums the member's rows in MemberHeirDeductionsCodes, counting
                // only deduction codes whose region is the member's personnel area.
                sql1 = @"	SELECT dbo.Member.ID,  	       dbo.Personnel.PersonnelCode,  	       dbo.Personnel.FirstName,  	       dbo.Personnel.LastName,  	       dbo.Personnel.NationalCode,  	       dbo.Personnel.FatherName,  	       dbo.Personnel.AcountNum as AccountNum,  	       dbo.Personnel.BirthCertificate,  	       dbo.Personnel.Birthdate,  	       dbo.Personnel.EmployeeTypeTitle,  	       dbo.Personnel.NetPayments,  	       dbo.Personnel.NetHokm,  	       dbo.Personnel.SumTotal,  	       dbo.Personnel.OrganizationalUnitCode,  	       dbo.Member.MembershipStartDate,  	       dbo.Member.MembershipEndDate,  	       (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.memberID is not null and Member.ID=mhdc.memberID " +
                "and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Member.PersonelCode)) ) ShredShareAmount, " +
                " 	       dbo.Member.creditorAcountID,  	       dbo.Member.DebtorAcountID,  	       dbo.Member.RequestNum,  	       dbo.Member.MemberNum, ";
                // Each balance subquery sums ledger lines for the member's accounts, split by the
                // account's deduction-code IsGhest value. IsGhest 0 gives creditor minus debtor as
                // Copital, 1 gives debtor minus creditor as LoanAmount, and 2 gives debtor minus
                // creditor as KarmozdAmount. For example, credits of 500 and debits of 200 on
                // IsGhest 0 accounts give Copital 300. A member with no matching lines gets NULL.
                if (chkRemainVamAndSepordeh.Checked)
                {
                    sql1 += "    (SELECT SUM(creditor -debtor) FROM docFormals inner join MemberAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID WHERE " +
                    " MemberId=Member.ID and (kc.IsGhest=0)" +
                    "AND(issueDate>=" + fromDate.ToString() + ")" +
                    "AND(issueDate<=" + toDate + ")  ) AS Copital," +
                    "    (SELECT SUM(debtor -creditor) FROM docFormals inner join MemberAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID WHERE " +
                    " MemberId=Member.ID and (kc.IsGhest=1)" +
                        "AND(issueDate>=" + fromDate.ToString() + ")" +
                        "AND(issueDate<=" + toDate + ")  ) AS LoanAmount, " +
                    "    (SELECT SUM(debtor -creditor) FROM docFormals inner join MemberAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID WHERE " +
                    " MemberId=Member.ID and (kc.IsGhest=2)" +
                        "AND(issueDate>=" + fromDate.ToString() + ")" +
                        "AND(issueDate<=" + toDate + ")  ) AS KarmozdAmount,";
                }
                else
                {
                    // With the box unchecked, constant zeros keep the Copital, LoanAmount and
                    // KarmozdAmount columns in the result so the grid columns stay bound, and the
                    // slower ledger subqueries are skipped.
                    sql1 += " 	       0 as Copital,  	       0 as LoanAmount,  	       0 as KarmozdAmount, ";
                }
                // GhestAmount sums the installment amounts of loans in PAID state whose
                // installment code belongs to the member's region.
                sql1 += "       ( SELECT SUM(GhestAmount) " +
                    "                                 FROM Vams " +
                    "                                 WHERE (MemberID=Member.ID)AND(LoanState=" + (int)EnumLoanState.PAID + ")AND(GhestCode in (select code from KossooratCodes where RegionId=Personnel.AreaCodeID))  	       ) AS GhestAmount  	       ,   ar.Code AS RegionCode,  ar.Title AS RegionTitle ," +
                " (	       ( SELECT  OrganizationUnit.OuTitle FROM OrganizationUnit  WHERE (Personnel.OrganizationalUnitCode=OrganizationUnit.ouCode)   )) AS OrganizationalUnitDesc, PhoneNum" +
                        "  	FROM   dbo.Member  	       INNER JOIN dbo.Personnel  	            ON  dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode " +
                        " INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";
                // With the box unchecked, suspended members are left out. This is the only WHERE
                // clause, so it has to come after all joins have been appended.
                if (!ChBShowAllMembers.Checked)
                    sql1 += " 	WHERE  (dbo.Member.SuspendState<>" + (int)EnumSuspendState.SUSPENED + ") ";
            }
            else
            {
                // Heirs have no national code, so an empty string is selected to keep the shared
                // NationalCode column bound. Birthdate is the constant '0', which
                // GEXMembersInfo_FormattingRow leaves unformatted because it is not greater than
                // 0. HeirNum is aliased to MemberNum so the member-number column works in both
                // modes.
                sql1 = @"	SELECT dbo.Heir.ID,  	       dbo.Heir.ParentPersonnelCode AS PersonnelCode,  	       dbo.Heir.FirstName,  	       dbo.Heir.LastName,  	       '' as NationalCode,  	       dbo.Heir.Relation,  	       dbo.Heir.HeirRow,  	       dbo.Heir.AccountNum,  	       dbo.Heir.NetPay AS NetPayments,  	       dbo.Heir.MembershipStartDate,  	       '0' as Birthdate,  	       dbo.Heir.MembershipEndDate, 	       (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.HeirID is not null and Heir.ID=mhdc.HeirID " +
                "and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Heir.ParentPersonnelCode)) ) ShredShareAmount, " +
                " 	       dbo.Heir.CreditorACID,  	       dbo.Heir.RequestNum,  	       dbo.Heir.DebtorACID,  	       dbo.Heir.HeirNum as MemberNum, ";
                // These are the same three IsGhest balances as in member mode, but taken over the
                // heir's accounts through HeirAcountIDs.
                if (chkRemainVamAndSepordeh.Checked)
                {
                    sql1 += "    (SELECT SUM(creditor-debtor) FROM docFormals inner join HeirAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID WHERE " +
                        " HeirID=Heir.ID and (kc.IsGhest=0)" +
                        "AND(issueDate>=" + fromDate.ToString() + ")" +
                        "AND(issueDate<=" + toDate + ")  ) AS Copital, " +
                    "    (SELECT SUM(debtor -creditor) FROM docFormals  inner join HeirAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID WHERE " +
                    " HeirID=Heir.ID and (kc.IsGhest=1)" +
                        "AND(issueDate>=" + fromDate.ToString() + ")" +
                        "AND(issueDate<=" + toDate + ")  ) AS LoanAmount, " +
                    " 	   (SELECT SUM(debtor -creditor) FROM docFormals  inner join HeirAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID WHERE " +
                    " HeirID=Heir.ID and (kc.IsGhest=2)" +
                        "AND(issueDate>=" + fromDate.ToString() + ")" +
                        "AND(issueDate<=" + toDate + ")  ) AS KarmozdAmount,";
                }
                else
                {
                    sql1 += "   0 as Copital,  " +
                    "   0 as LoanAmount, " +
                    " 	   0 as KarmozdAmount, ";
                }
                // In heir mode the installment sum matches loans by HeirId, and the region test
                // uses the parent's Personnel row joined below.
                sql1 += "   ( SELECT SUM(GhestAmount) " +
                    "                                 FROM Vams " +
                    "                                 WHERE (HeirId=Heir.ID)AND(LoanState=" + (int)EnumLoanState.PAID + ")AND(GhestCode in (select code from KossooratCodes where RegionId=Personnel.AreaCodeID))  	       ) AS GhestAmount  	       ,   ar.Code AS RegionCode,  ar.Title AS RegionTitle , Heir.PhoneNum" +
                "  	FROM   dbo.Heir  	       INNER JOIN dbo.Personnel  	            ON  dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode " +
                " INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";
                if (!ChBShowAllMembers.Checked)
                    sql1 += " 	WHERE  (dbo.Heir.SuspendState<>" + (int)EnumSuspendState.SUSPENED + ") ";
            }
            Application.DoEvents();

            gb.progressBar1.Value++;
            Application.DoEvents();
            DataTable dt = new DataTable();

            // The query runs on a fresh connection inside a transaction with a 1800-second
            // timeout. The transaction is committed once the adapter has filled the table.
            string conn = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection Connection = new SqlConnection(conn);
            Connection.Open();
            SqlTransaction myTransaction;
            myTransaction = Connection.BeginTransaction();


            try
            {
                SqlCommand myCommand = new SqlCommand(sql1.ToString(), Connection, myTransaction);
                myCommand.CommandTimeout = 1800;
                SqlDataAdapter da = new SqlDataAdapter(myCommand);

                da.Fill(dt);

                myTransaction.Commit();

            }
            catch (Exception ex)
            {
                myTransaction.Rollback();
                throw ex;

            }
            finally
            {
                myTransaction.Dispose();
                Connection.Close();
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            // An empty result unbinds the grid instead of binding an empty table.
            if (commonFunction.isDataSetEmpty(ds))
            {
                dgv1.SetDataBinding(null, "MembersInfo");

            }
            else
            {
                dgv1.SetDataBinding(dt, "MembersInfo");
            }

            gb.Close();


        }



        /// <summary>
        /// Only opens the dialog. The export itself runs in SFDMemberInfoSave_FileOk, which the
        /// dialog raises only when the user confirms a file name.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            SFDMemberInfoSave.ShowDialog();


        }

        /// <summary>
        /// Writes the GridInfoExport output, which the designer binds to dgv1, into the chosen .xls
        /// file. It then opens Explorer on that file's folder. Any exception along the way, whether
        /// from file creation, export or launching Explorer, ends in one generic error message.
        /// </summary>
        private void SFDMemberInfoSave_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                FileStream fs = new FileStream(SFDMemberInfoSave.FileName, FileMode.Create);
                GridInfoExport.Export(fs);
                fs.Close();
                FileInfo fi = new FileInfo(SFDMemberInfoSave.FileName);
                string str = fi.DirectoryName;
                System.Diagnostics.Process.Start("explorer.exe", str);
            }
            catch
            {
                FarsiMSGBox.Show("خطائی پیش آمد، لطفا دروباره تلاش نمائید");
            }
        }

        /// <summary>
        /// Loads saved print options when GetPrintOptionFileName points to an existing file.
        /// Otherwise p stays null, and the last argument tells the printer that no saved options
        /// exist.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            PrintedOption p = null;
            if (File.Exists(PrintManagment.GetPrintOptionFileName(this, null, this.dgv1)))
            {
                p = PrintManagment.GetPrintedOptions(PrintManagment.GetPrintOptionFileName(this, null, this.dgv1));
            }
            PrintDataGridEX pf = new PrintDataGridEX();
            pf.print(dgv1, this, p, p == null);
        }

        /// <summary>
        /// The checked state selects ShowMembers(false) and the unchecked state ShowMembers(true).
        /// </summary>
        private void ChBShowAllMembers_CheckedChanged(object sender, EventArgs e)
        {
            if (ChBShowAllMembers.Checked)
                ShowMembers(false);
            else
                ShowMembers(true);
        }

        /// <summary>
        /// Runs for every row as it is drawn. RowNumber is set before the row-type test, so it is
        /// filled on non-record rows too.
        /// </summary>
        private void GEXMembersInfo_FormattingRow(object sender, RowLoadEventArgs e)
        {
            e.Row.Cells["RowNumber"].Text = e.Row.AbsolutePosition.ToString();

            if (e.Row.RowType == RowType.Record)
            {
                e.Row.Cells["btnViewBill"].ToolTipText = "مشاهده صورت حساب";
                e.Row.Cells["btnEdit"].ToolTipText = "ويرايش";
                e.Row.Cells["btnDelete"].ToolTipText = "حذف";

                GridEXFormatStyle style = new GridEXFormatStyle();

                // Rows whose MembershipEndDate parses to a value above 0 are drawn in brown. An
                // empty value, which DBNull produces through ToString, skips the parse.
                if ((e.Row.Cells["MembershipEndDate"].Value.ToString()) != string.Empty)
                {
                    if (int.Parse((e.Row.Cells["MembershipEndDate"].Value.ToString())) > 0)
                    {
                        style.ForeColor = Color.Brown;
                        e.Row.RowStyle = style;
                    }
                }

                if ((e.Row.Cells["Birthdate"].Value.ToString()) != string.Empty)
                {

                    if (int.Parse((e.Row.Cells["Birthdate"].Value.ToString())) > 0)
                    {
                        // Stored values below 13000000 first have 13000000 added, so 650312
                        // becomes 13650312. The result is then passed to
                        // DateTimeManager.ChangeDate, and its output becomes the cell text.
                        if (int.Parse((e.Row.Cells["Birthdate"].Value.ToString())) < 13000000)
                        {
                            e.Row.Cells["Birthdate"].Text = (long.Parse(e.Row.Cells["Birthdate"].Value.ToString()) + 13000000).ToString();
                            // This line overwrites the text that was just set above with
                            // ChangeDate's result.
                            e.Row.Cells["Birthdate"].Text = System.DateTimeManager.ChangeDate(long.Parse(e.Row.Cells["Birthdate"].Text.ToString()));
                        }
                        else e.Row.Cells["Birthdate"].Text = System.DateTimeManager.ChangeDate(long.Parse((commonFunction.removeNonNumericChar(e.Row.Cells["Birthdate"].Text.ToString()))));
                    }
                }

            }
        }

        /// <summary>
        /// Runs a full garbage collection when the form closes.
        /// </summary>
        private void MembersManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.GC.Collect();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Chooses an action by the key of the clicked button column and always acts on the grid's
        /// current row. In heir mode, PersonnelCode holds the parent's personnel code.
        /// </summary>
        private void GEXMembersInfo_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key.Equals("btnViewBill"))
            {
                // The progress window covers the time spent building the bill form. It is closed
                // before that form is shown modally.
                frmProgress gb = new frmProgress();
                gb.progressBar1.Maximum = 4;
                gb.progressBar1.Minimum = 0;
                gb.label1.Text = "لطفا صبر کنید...";
                gb.Show();
                Application.DoEvents();


                gb.progressBar1.Value++;
                gb.progressBar1.Value++;
                Application.DoEvents();
                long code = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                int heirRow = 0;
                // Member rows pass 0 as the heir row. Heir rows pass their HeirRow value, which
                // together with the parent personnel code selects the heir.
                if (rdoHeir.Checked)
                {
                    heirRow = Convert.ToInt32(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                }
                // The bill form is opened with the region code, the personnel code and the heir
                // row.
                AccountingEngin.frmViewPersonBill fvb = new AccountingEngin.frmViewPersonBill(Convert.ToInt32(dgv1.CurrentRow.Cells["RegionCode"].Value.ToString()), code, heirRow);
                gb.progressBar1.Value++;
                Application.DoEvents();
                gb.Close();
                fvb.ShowDialog();
            }
            else if (e.Column.Key.Equals("btnEdit"))
            {
                long code = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                int heirRow = 0;
                if (rdoHeir.Checked)
                {
                    heirRow = Convert.ToInt32(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                }
                // The IsManuallyCreated flag on the Personnel row decides which editor opens. In
                // heir mode this is the parent's row.
                DBAccess db = commonFunction.getDB("Personnel");
                db.SetCondition("PersonnelCode=" + code.ToString());
                if (db.GetBool("IsManuallyCreated"))
                {
                    frmNewPerson fnp = new frmNewPerson(code);
                    fnp.ShowDialog();
                    // After a confirmed edit, only the changed cells of the current row are
                    // updated in place. The grid is not queried again.
                    if (fnp.winState == vars.NEXT_STATE)
                    {
                        dgv1.CurrentRow.BeginEdit();
                        dgv1.CurrentRow.Cells["MembershipStartDate"].Value = fnp.MembershipStartDate.GetDateLong();
                        dgv1.CurrentRow.Cells["MemberNum"].Value = fnp.txtMemberNum.Text;
                        dgv1.CurrentRow.EndEdit();
                    }
                }
                else
                {
                    frmEditMember em = new frmEditMember(code, heirRow);
                    em.ShowDialog();
                    if (em.winState == vars.NEXT_STATE)
                    {
                        dgv1.CurrentRow.BeginEdit();
                        dgv1.CurrentRow.Cells["MembershipStartDate"].Value = em.faDate1.GetDateLong();
                        dgv1.CurrentRow.Cells["MemberNum"].Value = em.txtMemberNum.Text;
                        dgv1.CurrentRow.Cells["NationalCode"].Value = em.txtNationalCode.Text;
                        dgv1.CurrentRow.EndEdit();
                    }
                }
            }
            else if (e.Column.Key.Equals("btnDelete"))
            {
                // Deletion is allowed only for personnel rows marked IsManuallyCreated. The db
                // object is cleared before each early return.
                long personnelCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                DBAccess db = commonFunction.getDB("Personnel");
                db.SetCondition("PersonnelCode=" + personnelCode.ToString());
                if (!db.GetBool("IsManuallyCreated"))
                {
                    db.Clear();
                    FarsiMSGBox.Show("پرسنل و بازنشستگان و وراث قابل حذف نمي باشند");
                    return;
                }
                // The remaining checks and the deletion run only when the heir option is not
                // selected.
                if (rdoHeir.Checked == false)
                {
                    MemberClass member = new LoanManager().GetMember(personnelCode);
                    // The same db object is pointed at docFormals for each of the member's
                    // accounts. Any ledger line on any account blocks the deletion.
                    foreach (MemberAccountsClass a in member.Accounts)
                    {
                        db.SetTableName("docFormals");
                        db.SetCondition("(accountId=" + a.AccountID + ")");
                        if (db.GetCount() > 0)
                        {
                            db.Clear();

                            FarsiMSGBox.Show("بعلت وجود اسناد مالي، نمي توانيد اين عضو را حذف کنيد");
                            return;
                        }
                    }
                    // A member who appears as a loan guarantor in VamZamen cannot be deleted
                    // either.
                    db.SetTableName("VamZamen");
                    db.SetCondition("ZamenPersonCode=" + personnelCode);
                    if (db.GetCount() > 0)
                    {
                        db.Clear();
                        FarsiMSGBox.Show("بعلت ضامن بودن، نمي توانيد اين عضو را حذف کنيد");
                        return;
                    }

                    if (FarsiMSGBox.Show("آيا از حذف عضو مطمئن هستيد؟", "اطمينان از حذف", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                        return;


                    // After deleting, the columns are rebuilt and the list is queried again, so
                    // the removed row disappears with the current filters still applied.
                    DeleteMember(member.MemberId, personnelCode, member.Accounts);
                    SetMemberColumns();
                    ShowMembers(!ChBShowAllMembers.Checked);
                }


            }
            else if (e.Column.Key.Equals("btnViewOldData"))
            {
                // Checks whether the old-system database for the current fund exists by looking
                // its name up in sysdatabases. The name is chosen by the same center ID and
                // fund-name test that SetMemberColumns uses to add this button.
                DBAccess db = commonFunction.getDB();
                if (AppSetting.LoanCenterID == 1703)
                {
                    if (AppSetting.LoanCenterName == commonFunction.RepairFarsiText("Sample Fund A"))
                        db.SelectSql = @"SELECT * FROM master.dbo.sysdatabases where name = 'etebar_Olddata_1703_ady'";
                    else if (AppSetting.LoanCenterName == commonFunction.RepairFarsiText("Sample Fund B"))
                        db.SelectSql = @"SELECT * FROM master.dbo.sysdatabases where name = 'etebar_Olddata_1703_safar'";
                    else if (AppSetting.LoanCenterName == commonFunction.RepairFarsiText("Sample Fund C"))
                        db.SelectSql = @"SELECT * FROM master.dbo.sysdatabases where name = 'etebar_Olddata_1703_ezdevaj'";
                }
                DataSet ds = db.GetDataSet();

                // A missing result set and a result with zero rows both mean the database was not
                // found. Both cases disconnect, clear and stop before opening frmOldData.
                if (commonFunction.isDataSetEmpty(ds))
                {
                    FarsiMSGBox.Show("بانک اطلاعاتی مربوط به اطلاعات سیستم قدیم موجود نمی باشد");
                    db.DisConnect();
                    db.Clear();
                    return;
                }
                if (ds.Tables[0].Rows.Count <= 0)
                {
                    FarsiMSGBox.Show("بانک اطلاعاتی مربوط به اطلاعات سیستم قدیم موجود نمی باشد");
                    db.DisConnect();
                    db.Clear();
                    return;
                }

                long personnelCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());

                frmOldData fo = new frmOldData(personnelCode);
                fo.ShowDialog();
            }
        }

        /// <summary>
        /// Removes a member's data table by table with the same db object. Rows keyed by person
        /// code or member ID (Form3, Form4, Vams, Esterdads, Conflict) go first, then the Member
        /// row, then each of the member's account rows, and the Personnel row last.
        /// </summary>
        private void DeleteMember(long memId, long prsCode, MemberAccountsClass[] acc)
        {
            var db = commonFunction.getDB("Form3");
            db.SetCondition("(PersonCode=" + prsCode + ")");
            db.Delete();
            db.SetTableName("Form4");
            db.SetCondition("(PersonCode=" + prsCode + ")");
            db.Delete();
            db.SetTableName("Vams");
            db.SetCondition("MemberID=" + memId);
            db.Delete();
            db.SetTableName("Esterdads");
            db.SetCondition("MemberID=" + memId);
            db.Delete();
            db.SetTableName("Conflict");
            // Conflict is matched on the personnel code written as an N'' string literal, unlike
            // the numeric conditions on the other tables.
            db.SetCondition("PersonnelCode=N'" + prsCode + "'");

            db.Delete();

            db.SetTableName("Member");
            db.SetCondition("ID=" + memId);
            db.Delete();
            foreach (MemberAccountsClass a in acc)
            {
                db.SetTableName("accounts");
                db.SetCondition("(accountId=" + a.AccountID + ")");
                db.Delete();
            }
            db.SetTableName("Personnel");
            db.SetCondition("PersonnelCode=" + prsCode);
            db.Delete();

        }




        private void GEXMembersInfo_CellValueChanged(object sender, ColumnActionEventArgs e)
        {

        }

        /// <summary>
        /// A radio button raises CheckedChanged both when it is checked and when it is unchecked.
        /// The Checked test makes only the newly selected option rebuild and reload, so each switch
        /// runs one query.
        /// </summary>
        private void rdoMember_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMember.Checked)
            {
                SetMemberColumns();
                ShowMembers(!ChBShowAllMembers.Checked);
            }
        }

        private void rdoHeir_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoHeir.Checked)
            {
                SetMemberColumns();
                ShowMembers(!ChBShowAllMembers.Checked);
            }
        }


        /// <summary>
        /// Passes key presses to CF.HandleKeyDown.
        /// </summary>
        private void MembersManagement_KeyDown(object sender, KeyEventArgs e)
        {
            string kCode = e.KeyCode.ToString().ToUpper();

            CF.HandleKeyDown(this, sender, e);

            

        }

        /// <summary>
        /// Opens the print options dialog for this form's grid.
        /// </summary>
        private void btnSetPrint_Click(object sender, EventArgs e)
        {
            frmGetPrintOption gti = new frmGetPrintOption(this, this.dgv1);
            gti.ShowDialog();
        }

        /// <summary>
        /// Builds a balance report for the date range and writes it to an .xlsx file. It leaves the
        /// grid alone, and its column aliases become the DataTable's column names.
        /// </summary>
        private void btnExcelLoan_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";
            DialogResult res = saveFileDialog1.ShowDialog();
            // Cancelling the dialog ends the method. A confirmed but empty file name shows a
            // message and ends it too.
            if (res == DialogResult.OK)
            {
                if (saveFileDialog1.FileName == "")
                {
                    FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;
                }
            }
            else
            {
                return;
            }

            frmProgress gb = new frmProgress();
            gb.progressBar1.Maximum = 4;
            gb.progressBar1.Minimum = 0;
            gb.label1.Text = "این عمل ممکن است چند دقیقه طول بکشد";
            gb.Show();
            Application.DoEvents();


            gb.progressBar1.Value++;
            gb.progressBar1.Value++;
            Application.DoEvents();

            long fromDate = faDate1.GetDateLong();
            long toDate = faDate2.GetDateLong();

            string sql1 = "";
            // Member mode collects balances through temp tables. #a, #b and #c list each member's
            // accounts for IsGhest 0, 1 and 2. #d, #e and #f sum the credits and debits per member
            // on those accounts. Only documents dated in the range count, and the two
            // close-fiscal-year document types are left out.
            if (rdoMember.Checked)
            {
                // Each statement ends with a semicolon so the whole batch runs in one command. The
                // final SELECT reads the temp tables, and the batch drops them at the end.
                sql1 = " SELECT ma.MemberId ,ma.AccountID into #a FROM MemberAcountIDs ma " +
              " inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID" +
          "	WHERE  (kc.IsGhest=0);  " +
"            SELECT ma.MemberId ,ma.AccountID into #b FROM MemberAcountIDs ma  " +
"                inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID" +
          "	WHERE  (kc.IsGhest=1);  " +
"            SELECT ma.MemberId ,ma.AccountID into #c FROM MemberAcountIDs ma   " +
          "      inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID" +
          "	WHERE  (kc.IsGhest=2); " +

"           SELECT sum(df.creditor) creditor ,sum(df.debtor) debtor,#a.MemberId into #d" +
          " FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId " +
          " inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId " +
          " inner join #a on #a.AccountID=df.accountId WHERE  (d.issueDate>=" + fromDate.ToString() +
        ")AND(d.issueDate<=" + toDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' group by #a.MemberId;" +

    "       SELECT sum(df.creditor) creditor ,sum(df.debtor) debtor,#b.MemberId into #e" +
          " FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId " +
          " inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId " +
          " inner join #b on #b.AccountID=df.accountId WHERE  (d.issueDate>=" + fromDate.ToString() +
        ")AND(d.issueDate<=" + toDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' group by #b.MemberId;" +

    "       SELECT sum(df.creditor) creditor ,sum(df.debtor) debtor,#c.MemberId into #f" +
          " FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId " +
          " inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId " +
          " inner join #c on #c.AccountID=df.accountId WHERE  (d.issueDate>=" + fromDate.ToString() +
        ")AND(d.issueDate<=" + toDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' group by #c.MemberId; " +

 @" SELECT dbo.Member.ID as 'شناسه عضو',  	       dbo.Personnel.PersonnelCode  AS 'کد پرسنلی',  	       dbo.Personnel.FirstName  as 'نام',  	       dbo.Personnel.LastName  as 'نام خانوادگی',  	       dbo.Personnel.NationalCode as 'کد ملی',  	       dbo.Personnel.FatherName as 'نام پدر',  	       dbo.Personnel.AcountNum as 'شماره حساب',  	       dbo.Personnel.NetPayments  AS 'خالص دریافتی',  	       dbo.Personnel.NetHokm  AS 'خالص حکم',  	       dbo.Member.MembershipStartDate  as 'تاریخ عضویت',  	       (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.memberID is not null and Member.ID=mhdc.memberID " +
          " and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Member.PersonelCode)) ) " +
          " as 'مبلغ پاره سهم', 	       dbo.Member.MemberNum  as 'شماره عضویت',     	   isnull((SELECT SUM(#d.creditor-#d.debtor) FROM #d WHERE #d.MemberId=Member.ID),0) AS 'مانده سرمایه', " +
"	       isnull((SELECT SUM(#e.debtor-#e.creditor) FROM #e WHERE #e.MemberId=Member.ID),0) AS 'مانده وام',\n  " +
"	       isnull((SELECT SUM(#f.debtor-#f.creditor) FROM #f WHERE #f.MemberId=Member.ID),0) AS  'مانده کارمزد',  " +
"	       ( SELECT SUM(GhestAmount)                                  FROM Vams " +
"                                  WHERE (MemberID=Member.ID)AND(LoanState=" + (int)EnumLoanState.PAID + @")) AS 'مبلغ قسط'  	       " +
          "   ,   ar.Code AS 'کد منطقه',  ar.Title As 'نام منطقه'	FROM   dbo.Member " +
          " INNER JOIN dbo.Personnel " +
          "            ON  dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode " +
          " INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";
                // The suspended filter is appended before the drop statements, so it ends up as
                // the WHERE clause of the final SELECT.
                if (!ChBShowAllMembers.Checked)
                    sql1 += " 	WHERE  (dbo.Member.SuspendState<>" + (int)EnumSuspendState.SUSPENED + ")";
                sql1 += "; drop table #a; drop table #b; drop table #c; drop table #d; drop table #e; drop table #f; ";


            }
            else
            {
                // Heir mode uses correlated subqueries per heir instead of temp tables. They apply
                // the same date range and document-type exclusions but have no isnull, so an heir
                // with no ledger lines gets NULL.
                sql1 = @"	SELECT dbo.Heir.ID as 'شناسه عضو',  	       dbo.Heir.ParentPersonnelCode AS 'کد پرسنلی',  	       dbo.Heir.FirstName as 'نام',  	       dbo.Heir.LastName as 'نام خانوادگی',  	       dbo.Heir.HeirRow as 'ردیف ورثه',  	       dbo.Heir.AccountNum as 'شماره حساب',  	       dbo.Heir.NetPay AS 'خالص دریافتی',  	       dbo.Heir.MembershipStartDate as 'تاریخ عضویت', 	       (select sum(ShredShareAmount) from MemberHeirDeductionsCodes mhdc where mhdc.HeirID is not null and Heir.ID=mhdc.HeirID " +
              " and DeductionsCodeID in (select code from KossooratCodes where RegionId in (select AreaCodeID from Personnel where PersonnelCode = Heir.ParentPersonnelCode)) ) as 'مبلغ پاره سهم', " +
              " 	       dbo.Heir.HeirNum as 'شماره عضویت', 	       (SELECT SUM(creditor-debtor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId " +
              "inner join	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId  WHERE " +
              "df.accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=0)" +
            " AND(d.issueDate>=" + fromDate.ToString() +
            ")AND(d.issueDate<=" + toDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' ) AS 'مانده سرمایه', " +
            " 	       (SELECT SUM(debtor-creditor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId " +
              "inner join	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE " +
              "df.accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=1)" +
            " AND(d.issueDate>=" + fromDate.ToString() +
            ")AND(d.issueDate<=" + toDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' ) AS 'مانده وام', " +
            " 	      (SELECT SUM(debtor-creditor) FROM docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId " +
              "inner join	docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId WHERE" +
              " df.accountId in (select ma.accountId from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where HeirID=Heir.ID and kc.IsGhest=2)" +
            " AND(d.issueDate>=" + fromDate.ToString() +
            ")AND(d.issueDate<=" + toDate + ") and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseFiscalYearDoc' ) AS 'مانده کارمزد', 	       ( SELECT SUM(GhestAmount) " +
                                "                                 FROM Vams " +
                                "                                 WHERE (HeirId=Heir.ID)AND(LoanState=" + (int)EnumLoanState.PAID + @")  	       ) AS 'مبلغ قسط'  	       ,   ar.Code AS 'کد منطقه',  ar.Title As 'نام منطقه'
  	FROM   dbo.Heir  	       INNER JOIN dbo.Personnel  	            ON  dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode " +
              " INNER JOIN   dbo.ActiveRegions ar ON ar.ID = dbo.Personnel.AreaCodeID ";


                if (!ChBShowAllMembers.Checked)
                    sql1 += " 	WHERE  (dbo.Heir.SuspendState<>" + (int)EnumSuspendState.SUSPENED + ") ";
            }


            DataTable dt = new DataTable();

            // Runs the batch the same way ShowMembers does: a new connection, a transaction, a
            // 1800-second timeout, commit after the fill, and rollback plus rethrow on error.
            string conn = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection Connection = new SqlConnection(conn);
            Connection.Open();
            SqlTransaction myTransaction;
            myTransaction = Connection.BeginTransaction();


            try
            {
                SqlCommand myCommand = new SqlCommand(sql1.ToString(), Connection, myTransaction);
                myCommand.CommandTimeout = 1800;
                SqlDataAdapter da = new SqlDataAdapter(myCommand);

                da.Fill(dt);

                myTransaction.Commit();

            }
            catch (Exception ex)
            {
                myTransaction.Rollback();
                throw ex;

            }
            finally
            {
                myTransaction.Dispose();
                Connection.Close();
            }



            Application.DoEvents();

            gb.progressBar1.Value++;
            gb.Close();

            Application.DoEvents();
            // The table is written to the chosen file on a sheet named loanRemain. The success
            // message appears only when the save returns true.
            CF cf = new CF();
            bool res1 = cf.SaveToExcelFileUsingOpenXml(dt, saveFileDialog1.FileName, "loanRemain", true);
            if (res1)
                FarsiMSGBox.Show("فایل با موفقیت ذخیره سازی شد.");
        }

        /// <summary>
        /// Balances are computed by the query only while this box is checked, so checking it
        /// reloads the data before showing the three columns. Unchecking only hides them and keeps
        /// the loaded values.
        /// </summary>
        private void chkRemainVamAndSepordeh_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRemainVamAndSepordeh.Checked)
            {
                if (ChBShowAllMembers.Checked)
                    ShowMembers(false);
                else
                    ShowMembers(true);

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

        private void frmMembersManagement_Enter(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Runs a full garbage collection when the form closes.
        /// </summary>
        private void frmMembersManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.GC.Collect();
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form receives key presses before its child controls
        /// and passes them to CF.HandleKeyDown.
        /// </summary>
        private void frmMembersManagement_KeyDown(object sender, KeyEventArgs e)
        {
            string kCode = e.KeyCode.ToString().ToUpper();
            CF.HandleKeyDown(this, sender, e);
        }

        private void frmMembersManagement_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer wires this handler to the inactive-members check box. Checking it reloads
        /// the list including suspended members or heirs, and unchecking it reloads the list
        /// without them.
        /// </summary>
        private void ChBShowAllMembers_CheckedChanged_1(object sender, EventArgs e)
        {
            if (ChBShowAllMembers.Checked)
                ShowMembers(false);
            else
                ShowMembers(true);
        }
    }


}
