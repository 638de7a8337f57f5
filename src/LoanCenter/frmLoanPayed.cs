/*
 * Shows loans from the Vams table that were paid or settled within a date range, narrowed by
 * region, bank, person, heir and loan state, and prints slips, Ghest books, lists and Excel files
 * from them. The constructor builds the grid columns, fills the filter controls and dates, then
 * clears IsFirstTime2 so that LoadData may run. Each filter handler calls LoadData, which rebuilds
 * one SQL string from a member half and a heir half joined by UNION ALL and binds the result to
 * dgv1. Row buttons in the grid lead to PrintFish, the Taahod document folder or the Ghest book
 * report, which rebuilds a monthly schedule. IsFirstTime2 is shared state: code that changes
 * several filters at once sets it to true to block reloads, then resets it to false before a final
 * LoadData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LoanCenter
{
    /// <summary>
    /// Derives from DockContent so the window can be hosted in a dock panel. All data access goes
    /// through common.DBAccess objects, which are created for each query and cleared right after
    /// use.
    /// </summary>
    public class frmLoanPayed : WeifenLuo.WinFormsUI.Docking.DockContent
    {

        #region fiels

        private Janus.Windows.GridEX.GridEX dgv1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Start of the date range. The constructor sets it to 30 days before today, and its
        /// DateChanged event reloads the grid.
        /// </summary>
        private System.FaDate faDate1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// End of the date range. The constructor sets it to today, and LoadData compares it
        /// inclusively against PayDate or FinishDate.
        /// </summary>
        private System.FaDate faDate2;
        private System.Windows.Forms.Button Print;
        private System.Windows.Forms.Button button1;
        private Stimulsoft.Report.StiReport stiReport1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Index 1 and index 2 each select a different WHERE rule in LoadData and PrintFish. Any
        /// other index, including -1 when nothing has been picked yet, falls into the combined
        /// rule.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbLoanState;
        private System.Windows.Forms.Label label20;
        private Stimulsoft.Report.StiReport PrintChequeJam;
        private Stimulsoft.Report.StiReport PrintChequeSepehr;
        private Stimulsoft.Report.StiReport PrintChequeSiba;
        private System.Windows.Forms.Button btnPrintSetting;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Lists the heirs of the selected person. ShowVoras fills it, and chkVoras_CheckedChanged
        /// enables it only in heir mode.
        /// </summary>
        public common.SearchBox cmbVoras;
        /// <summary>
        /// Switches the form into heir mode. In this mode the person list holds only persons who
        /// have heirs, and LoadData adds a member-id condition to both query halves.
        /// </summary>
        public System.Windows.Forms.CheckBox chkVoras;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ImageList imageList1;
        private Stimulsoft.Report.StiReport stiReportbookGhestMellat;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Filled from BanksSetting by FillBankCombo. A positive value filters rows on
        /// ActiveRegions.BankType.
        /// </summary>
        private Combo.Combo cmbBank;
        /// <summary>
        /// Filled with active regions in the constructor. A positive value filters on
        /// ActiveRegions.ID, and values of zero or less mean all regions.
        /// </summary>
        private Combo.Combo cmbRegion;
        /// <summary>
        /// Person search box. Its selected item's Code is matched against PersonnelCode, and an ID
        /// above zero means a person is actually selected.
        /// </summary>
        public common.SearchBox person;
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// InitializeComponent binds this exporter to dgv1, and SFDMemberInfoSave_FileOk writes
        /// through it to the chosen file.
        /// </summary>
        private Janus.Windows.GridEX.Export.GridEXExporter GridInfoExport;
        private System.Windows.Forms.SaveFileDialog SFDMemberInfoSave;
        private System.Windows.Forms.Button btnListPrint;
        #endregion
        /// <summary>
        /// Reload guard. LoadData returns at once while this is true. The constructor,
        /// person_ItemSelected and chkVoras_CheckedChanged raise it while they change several
        /// controls, so that only one query runs at the end.
        /// </summary>
        private bool IsFirstTime2 = true;
        /// <summary>
        /// Member half of the grid query, without a WHERE clause, which callers append. HeirRow is
        /// the constant -1 so that later code can tell member rows from heir rows. VarizAmount is
        /// PaymentAmount minus KarmozdAmount. The last column turns KarmozdWayBankMarkazi 0 into
        /// one text and any other value into the other. UNION ALL pairs columns by position, so
        /// this list must keep the same count and order as SelectSQLHeir.
        /// </summary>
        private string SelectSQLMember = "SELECT     dbo.Personnel.PersonnelCode,  dbo.Personnel.LastName + ' ' + dbo.Personnel.FirstName AS NameAndFamily,dbo.Personnel.NationalCode, dbo.Personnel.OrganizationalUnitDesc,   dbo.Personnel.AcountNum, dbo.ActiveRegions.Title AS RegionName, dbo.Vams.ID,  dbo.Vams.MemberID, dbo.Vams.HeirId, dbo.Vams.ReqNum,   dbo.Vams.RequestDate, dbo.Vams.RequestAmount, dbo.Vams.LoanState, dbo.Vams.OrderNumber,  dbo.Vams.PaymentAmount, dbo.Vams.RemainAmount,   dbo.Vams.GhestCode, dbo.Vams.GhestAmount, dbo.Vams.GhestCount, dbo.Vams.LastGhestYear,  dbo.Vams.LastGhestMonth, dbo.Vams.LastGhestAmount,   dbo.Vams.FinishDate, dbo.Vams.PayDate, dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId,   dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount, - 1 AS HeirRow,Member.MemberNum,dbo.Vams.KarmozdAmount ,KarmozdWayBankMarkaziTitle = case when dbo.Vams.KarmozdWayBankMarkazi=0 then N'خیر' else N'بله' end "
            +" FROM         dbo.Vams INNER JOIN                        dbo.Member ON dbo.Vams.MemberID = dbo.Member.ID INNER JOIN                        dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode INNER JOIN                        dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID ";
        /// <summary>
        /// Heir half of the grid query. The name and account come from Heir, and the personnel data
        /// comes through the heir's ParentPersonnelCode. HeirNum is aliased to MemberNum and the
        /// real HeirRow is returned, so both halves expose the same column names to the grid and
        /// the prints.
        /// </summary>
        private string SelectSQLHeir = "SELECT     dbo.Personnel.PersonnelCode,  dbo.Heir.LastName + ' ' + dbo.Heir.FirstName AS NameAndFamily,dbo.Personnel.NationalCode, dbo.Personnel.OrganizationalUnitDesc,   dbo.Heir.AccountNum AS AcountNum, dbo.ActiveRegions.Title AS RegionName,   dbo.Vams.ID, dbo.Vams.MemberID, dbo.Vams.HeirId, dbo.Vams.ReqNum,   dbo.Vams.RequestDate, dbo.Vams.RequestAmount, dbo.Vams.LoanState,  dbo.Vams.OrderNumber, dbo.Vams.PaymentAmount, dbo.Vams.RemainAmount,   dbo.Vams.GhestCode, dbo.Vams.GhestAmount, dbo.Vams.GhestCount, dbo.Vams.LastGhestYear,  dbo.Vams.LastGhestMonth, dbo.Vams.LastGhestAmount,   dbo.Vams.FinishDate, dbo.Vams.PayDate, dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId,   dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount, dbo.Heir.HeirRow,Heir.HeirNum as MemberNum,dbo.Vams.KarmozdAmount,KarmozdWayBankMarkaziTitle = case when dbo.Vams.KarmozdWayBankMarkazi=0 then N'خیر' else N'بله' end " 
           + " FROM         dbo.Vams INNER JOIN                        dbo.Heir ON dbo.Vams.HeirId = dbo.Heir.ID INNER JOIN                        dbo.Personnel ON dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode INNER JOIN                        dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID ";
        /// <summary>
        /// Holds the designer components that need disposal. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of these steps matters. Grid columns must exist before any binding, and the
        /// region combo must be filled before FillPersonCombo reads it. IsFirstTime2 stays true
        /// while the dates are set, so a LoadData reached from the date handlers returns early.
        /// After the guard is cleared, one explicit LoadData fills the grid.
        /// </summary>
        public frmLoanPayed()
        {
            this.InitializeComponent();

            SetUpGEXPayedLoans();
            Common.CF.FillActiveRegionsCombo(cmbRegion, true);
            FillPersonCombo();
            FillBankCombo();
            // subtractInteger moves the current date, stored as a long, back by 30. This makes the
            // default range cover the last 30 days.
            faDate1.SetDate(System.DateTimeManager.subtractInteger(System.DateTimeManager.GetNowDateLong(), 30));
            faDate2.SetDate(System.DateTimeManager.GetNowDateLong());
            IsFirstTime2 = false;

            LoadData();
            cmbRegion.SelectedIndex = 0;
        }
        /// <summary>
        /// Loads every row of BanksSetting into cmbBank, with Name as the text and ID as both the
        /// value and the code. The db object is obtained for "Heir", but SetTableName switches it
        /// to BanksSetting before the read. On an empty result the combo stays empty after the
        /// Clear.
        /// </summary>
        private void FillBankCombo()
        {
            common.DBAccess db = common.commonFunction.getDB("Heir");
            cmbBank.Clear();

            db.SetTableName("BanksSetting");
            System.Data.DataSet ds = db.GetDataSet();
            db.Clear();

            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    cmbBank.Add(dr["Name"].ToString(), System.Convert.ToInt64(dr["ID"].ToString()), dr["ID"].ToString());
                }
            }
        }
        /// <summary>
        /// A region index of zero or less passes area code "0", and any other index passes the
        /// region's value. In heir mode the settings are replaced by the list of persons who have
        /// heirs, whatever the region. The search box then loads its items with those settings.
        /// </summary>
        private void FillPersonCombo()
        {

            common.SearchFormItems items = new common.SearchFormItems();
            if (cmbRegion.SelectedIndex <= 0)
                items = Common.CF.GetAllPersonsSearchSettingByAreaCode("0");
            else
                items = Common.CF.GetAllPersonsSearchSettingByAreaCode(cmbRegion.selectedValue.ToString());
            if (chkVoras.Checked)
            {
                items = Common.CF.GetAllPersonsHasHeirSearchSetting();
            }
            person.FillFromDb(common.commonFunction.getDB(), items);

        }
        /// <summary>
        /// The heir list is cleared and deselected first, so it is empty whenever heir mode is off.
        /// Otherwise it reads the Heir rows whose ParentPersonnelCode equals the selected person's
        /// code, with single quotes doubled inside the literal.
        /// </summary>
        private void ShowVoras()
        {
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;
            if (!chkVoras.Checked) return;

            common.DBAccess db = common.commonFunction.getDB("Heir");

            string cond = "(ParentPersonnelCode=N'" + (person.SelectedItem.Code ?? "").Replace("'", "''") + "')";

            db.SetCondition(cond);
            System.Data.DataSet ds = db.GetDataSet();
            db.Clear();
            if (common.commonFunction.isDataSetEmpty(ds))
                return;
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                // Each heir becomes an item with HeirRow as both its ID and its code, titled as
                // "[Relation]" followed by the first and last name. LoadData and btnListPrint
                // later read the ID and the code back as the HeirRow.
                cmbVoras.AddItem(Convert.ToInt32(dr["HeirRow"].ToString()), "[" + dr["Relation"].ToString() + "]" + dr["FirstName"].ToString() + " " + dr["LastName"].ToString(), dr["HeirRow"].ToString());
            }
            // When the person has exactly one heir, that heir is selected at once so the user does
            // not have to pick it.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }
        private void SetUpGEXPayedLoans()
        {
            // The grid's designer layout is not in the source, so its columns are built here: the
            // three row buttons LinkClicked dispatches on, RowIndex that FormattingRow fills, and
            // the query fields the handlers and prints read (ID, HeirRow and OrderNumber hidden).
            Janus.Windows.GridEX.GridEXTable t = new Janus.Windows.GridEX.GridEXTable();
            // The images line up with the entries of buttons by index. Both arrays must keep the
            // same length and order, because GEXPayedList_LinkClicked dispatches on these keys.
            System.Drawing.Bitmap[] images = { LoanCenter.Properties.Resources.print_16, LoanCenter.Properties.Resources.ViewN, LoanCenter.Properties.Resources.Edit };
            string[] buttons = { "PrintFish", "ViewTaahod", "bookGhest" };
            for (int i = 0; i < buttons.Length; i++)
            {
                Janus.Windows.GridEX.GridEXColumn c = t.Columns.Add(buttons[i], Janus.Windows.GridEX.ColumnType.Image);
                c.Caption = "";
                c.Width = 25;
                c.Image = images[i];
            }
            // Each pair gives a column key and its caption. The keys must match the query column
            // names, because the grid binds by name.
            string[,] fields = { { "RowIndex", "رديف" }, { "PersonnelCode", "کد پرسنلي" }, { "NameAndFamily", "نام و نام خانوادگي" }, { "MemberNum", "شماره عضويت" },
                { "RegionName", "منطقه" }, { "PaymentAmount", "مبلغ وام" }, { "KarmozdAmount", "کارمزد" }, { "VarizAmount", "مبلغ واريزي" }, { "RemainAmount", "مانده وام" },
                { "GhestCode", "کد کسر" }, { "GhestAmount", "مبلغ قسط" }, { "GhestCount", "تعداد اقساط" }, { "PayDate", "تاريخ پرداخت" }, { "FinishDate", "تاريخ تسويه" },
                { "AcountNum", "شماره حساب" }, { "KarmozdWayBankMarkaziTitle", "بانک مرکزي" }, { "ID", "" }, { "HeirRow", "" }, { "OrderNumber", "" } };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                Janus.Windows.GridEX.GridEXColumn c = t.Columns.Add(fields[i, 0], Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                c.Caption = fields[i, 1];
                // A column with an empty caption is created but hidden. This keeps ID, HeirRow and
                // OrderNumber readable from CurrentRow.Cells without showing them.
                c.Visible = fields[i, 1] != "";
                // Every key ending in "Amount" gets digit grouping: PaymentAmount, KarmozdAmount,
                // VarizAmount, RemainAmount and GhestAmount. GhestCount does not end in "Amount"
                // and stays plain.
                if (fields[i, 0].EndsWith("Amount"))
                    c.FormatString = "###,###,###,###,###,###";
            }
            dgv1.RootTable = t;
        }
        /// <summary>
        /// Builds two WHERE strings: WhereSqlMember for the member half and ReplaceWhereSqlMember
        /// for the heir half. State index 2 wraps both halves in an outer query, and other indexes
        /// simply join them with UNION ALL. The result replaces the grid's binding.
        /// </summary>
        private void LoadData()
        {
            if (IsFirstTime2) return;

            System.Data.DataTable PayedLoansDT = new System.Data.DataTable("PayedLoansDT");
            PayedLoansDT.Clear();

            string sqlMember = "";
            string WhereSqlMember = "";
            string ReplaceWhereSqlMember = "";


            // The default rule keeps loans with PayDate inside the inclusive range and a positive
            // PaymentAmount. Dates are compared as plain longs.
            WhereSqlMember = " WHERE   (payDate >= " + faDate1.GetDateLong().ToString() + ")AND(payDate <= " + faDate2.GetDateLong().ToString() + ") ";
            WhereSqlMember += "AND(PaymentAmount>0)";

            if (cmbLoanState.SelectedIndex == 1)
            {
                WhereSqlMember += "AND(LoanState=" + ((int)Common.LoanState.Pardakhti).ToString() + ")";
            }
            else if (cmbLoanState.SelectedIndex == 2)
            {
                // Index 2 replaces the whole clause instead of adding to it. The range applies to
                // FinishDate, or FinishDate may be 0, and RemainAmount must be 0 or NULL. No
                // LoanState condition is added in this branch.
                WhereSqlMember = " WHERE   (((FinishDate >= " + faDate1.GetDateLong().ToString() + ")AND(FinishDate <= " + faDate2.GetDateLong().ToString() + ")) OR FinishDate=0) ";
                WhereSqlMember += "AND(PaymentAmount>0) AND(RemainAmount=0 OR RemainAmount is null) ";
            }
            else
            {
                // Index 0, or no selection at all, accepts both Pardakhti and TasviyeShode loans.
                WhereSqlMember += "AND((LoanState=" + ((int)Common.LoanState.TasviyeShode).ToString() + ")OR(LoanState=" + ((int)Common.LoanState.Pardakhti).ToString() + "))";
            }


            if (person.SelectedItem.ID > 0)
            {
                // Heir rows carry the parent's PersonnelCode, so this filter also matches loans of
                // that person's heirs.
                WhereSqlMember += "AND(PersonnelCode=N'" + (person.SelectedItem.Code ?? "").Replace("'", "''") + "')";
            }

            // Up to this point both halves share one clause. From here on, the heir half can
            // receive conditions that only apply to it.
            ReplaceWhereSqlMember = WhereSqlMember;
            if (chkVoras.Checked)
            {
                // In heir mode, both halves require the Vams row to have no positive MemberId.
                WhereSqlMember += "AND((MemberId IS NULL)OR(MemberId<=0))";
                ReplaceWhereSqlMember = WhereSqlMember;
                if (cmbVoras.SelectedItem.ID > 0)
                {
                    // The HeirRow condition goes into the heir half only, because only that half
                    // joins the Heir table.
                    ReplaceWhereSqlMember += "AND(HeirRow=" + cmbVoras.SelectedItem.ID.ToString() + ")";
                }
            }

            if (cmbRegion.selectedValue > 0)
            {
                WhereSqlMember += "AND(ActiveRegions.ID=" + cmbRegion.selectedValue.ToString() + ")";
                ReplaceWhereSqlMember += "AND(ActiveRegions.ID=" + cmbRegion.selectedValue.ToString() + ")";
            }
            if (cmbBank.selectedValue > 0)
            {
                // BankType is a column of ActiveRegions, so the bank filter works through the
                // person's region.
                WhereSqlMember += "AND(ActiveRegions.BankType=" + cmbBank.selectedValue.ToString() + ")";
                ReplaceWhereSqlMember += "AND(ActiveRegions.BankType=" + cmbBank.selectedValue.ToString() + ")";
            }
            if (cmbLoanState.SelectedIndex == 2)
            {
                // For settled loans, each half computes SumOfRemainAmount, the total RemainAmount
                // of all the person's Vams with the same GhestCode and LoanState of 8 or more, and
                // ff, the region id from the matching Kossoorat code. The outer query keeps a row
                // only when that total is 0 and ff equals RegionCode. When the first subquery
                // finds no rows, its value is NULL, the comparison with 0 is not true, and the row
                // is dropped.
                sqlMember = "select * from (\r\n"
                +"SELECT(select sum(RemainAmount) from Vams where MemberID = dbo.Vams.MemberID and GhestCode = dbo.Vams.GhestCode and LoanState >= 8 group by GhestCode) SumOfRemainAmount,\r\n"
      + "      (select regionid from KossooratCodes k inner join MemberAcountIDs ma on k.id=ma.KossoratCodeID where ma.MemberId=Member.id and  vams.MemberID=ma.MemberId and k.Code=Vams.GhestCode and k.RegionId=Personnel.AreaCodeID and ma.PersonelCode=member.PersonelCode) ff,\r\n"
      +"    dbo.Personnel.PersonnelCode,  dbo.Personnel.LastName + ' ' + dbo.Personnel.FirstName AS NameAndFamily,dbo.Personnel.NationalCode, dbo.Personnel.OrganizationalUnitDesc,   \r\n"
      +"     dbo.Personnel.AcountNum, dbo.ActiveRegions.Title AS RegionName, dbo.Vams.ID,  dbo.Vams.MemberID, dbo.Vams.HeirId, dbo.Vams.ReqNum,   dbo.Vams.RequestDate, \r\n"
      +"     dbo.Vams.RequestAmount, dbo.Vams.LoanState, dbo.Vams.OrderNumber,  dbo.Vams.PaymentAmount, dbo.Vams.RemainAmount,   dbo.Vams.GhestCode, dbo.Vams.GhestAmount, \r\n"
      +"     dbo.Vams.GhestCount, dbo.Vams.LastGhestYear,  dbo.Vams.LastGhestMonth, dbo.Vams.LastGhestAmount,   dbo.Vams.FinishDate, dbo.Vams.PayDate, \r\n"
      +"     dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId,   dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount, -1 AS HeirRow,\r\n"
      +"    Member.MemberNum,dbo.Vams.KarmozdAmount ,KarmozdWayBankMarkaziTitle = case when dbo.Vams.KarmozdWayBankMarkazi = 0 then N'خیر' else N'بله' end\r\n"
      +" FROM  dbo.Vams INNER JOIN dbo.Member ON dbo.Vams.MemberID = dbo.Member.ID INNER JOIN dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode INNER JOIN\r\n"
      +"       dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID " +WhereSqlMember + "\r\nunion ALL\r\nSELECT(select sum(RemainAmount) from Vams where HeirId = dbo.Vams.HeirId and GhestCode = dbo.Vams.GhestCode and LoanState >= 8 group by GhestCode) SumOfRemainAmount,\r\n"
      + "    (select regionid from KossooratCodes k inner join HeirAcountIDs ha on k.id=ha.KossoratCodeID inner join Heir h on h.ID=ha.HeirID where ha.HeirID=h.id and  vams.HeirId=ha.HeirID and k.Code=Vams.GhestCode and k.RegionId=Personnel.AreaCodeID and ha.HeirPersCode=h.ParentPersonnelCode and ha.HeirRow=h.HeirRow) ff,\r\n"
      + "    dbo.Personnel.PersonnelCode,  dbo.Heir.LastName + ' ' + dbo.Heir.FirstName AS NameAndFamily,dbo.Personnel.NationalCode, dbo.Personnel.OrganizationalUnitDesc,   dbo.Heir.AccountNum AS AcountNum, dbo.ActiveRegions.Title AS RegionName,   \r\n"
      +"    dbo.Vams.ID, dbo.Vams.MemberID, dbo.Vams.HeirId, dbo.Vams.ReqNum,   dbo.Vams.RequestDate, dbo.Vams.RequestAmount, dbo.Vams.LoanState,  dbo.Vams.OrderNumber, dbo.Vams.PaymentAmount, \r\n"
      +"    dbo.Vams.RemainAmount,   dbo.Vams.GhestCode, dbo.Vams.GhestAmount, dbo.Vams.GhestCount, dbo.Vams.LastGhestYear,  dbo.Vams.LastGhestMonth, dbo.Vams.LastGhestAmount,   dbo.Vams.FinishDate,\r\n"
      +"    dbo.Vams.PayDate, dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId,   dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount, \r\n"
      +"    dbo.Heir.HeirRow,Heir.HeirNum as MemberNum,dbo.Vams.KarmozdAmount,KarmozdWayBankMarkaziTitle = case when dbo.Vams.KarmozdWayBankMarkazi = 0 then N'خیر' else N'بله' end \r\n"
      +"FROM         dbo.Vams INNER JOIN dbo.Heir ON dbo.Vams.HeirId = dbo.Heir.ID INNER JOIN dbo.Personnel ON dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode INNER JOIN \r\n"
      +"dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID  " + ReplaceWhereSqlMember+"\r\n) sss where SumOfRemainAmount = 0 and ff=RegionCode";
            }
            else
                sqlMember = SelectSQLMember + WhereSqlMember + " union ALL " + SelectSQLHeir + ReplaceWhereSqlMember;
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = sqlMember;
            // A single query returns both halves, so the grid gets one table, with member rows
            // before heir rows in the SQL text.
            System.Data.DataSet ds = db.GetDataSet();
            db.Clear();

            // With no rows, the grid is unbound instead of being bound to an empty table.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                dgv1.SetDataBinding(null, "PayedLoansDT");
            }
            else
            {
                // Copying the table detaches it from the DataSet before it is bound to the grid.
                PayedLoansDT = ds.Tables[0].Copy();

                dgv1.SetDataBinding(PayedLoansDT, "PayedLoansDT");
            }
        }

        #region GEXPayedList
        /// <summary>
        /// Each date change reruns the query, unless IsFirstTime2 blocks it.
        /// </summary>
        private void faDate1_DateChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        private void faDate2_DateChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The row number comes from the row's position in the grid, not from the data. It
        /// therefore follows the current sort and filter. The tooltips label the three image
        /// buttons created in SetUpGEXPayedLoans.
        /// </summary>
        private void GEXPayedList_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            e.Row.Cells["RowIndex"].Text = e.Row.AbsolutePosition.ToString();
            e.Row.Cells["PrintFish"].ToolTipText = "چاپ فيش";
            e.Row.Cells["ViewTaahod"].ToolTipText = "فرم تعهد پرداخت";
            e.Row.Cells["bookGhest"].ToolTipText = "دفترچه قسط";
        }
        /// <summary>
        /// Uses the saved print options file for this form and grid when it exists. Otherwise it
        /// passes null, and the last argument becomes true. The designer keeps this button hidden.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            common.PrintedOption option = null;
            if (System.IO.File.Exists(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1)))
            {
                option = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1));
            }
            common.PrintDataGridEX p = new common.PrintDataGridEX();
            p.print(dgv1, this, option, (option == null));
        }
        /// <summary>
        /// Dispatches on the column keys set in SetUpGEXPayedLoans, and always reads the values
        /// from dgv1.CurrentRow.
        /// </summary>
        private void GEXPayedList_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key.Equals("PrintFish"))
            {
                // ID is one of the hidden columns and holds the Vams key.
                long id = System.Convert.ToInt64(dgv1.CurrentRow.Cells["ID"].Value.ToString());
                PrintFish(id);
            }
            else if (e.Column.Key.Equals("ViewTaahod"))
            {
                // Heir rows get their own folder key: the personnel code times ten plus HeirRow.
                // For example, code 12345 with HeirRow 3 gives 123453. Member rows have HeirRow -1
                // and keep the plain code.
                long PersonnelCode = System.Convert.ToInt64(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                long HeirRow = System.Convert.ToInt64(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                if (HeirRow > 0)
                    PersonnelCode = PersonnelCode * 10 + HeirRow;
                long OrderNumber = System.Convert.ToInt64(dgv1.CurrentRow.Cells["OrderNumber"].Value.ToString());
                long VamId = System.Convert.ToInt64(dgv1.CurrentRow.Cells["ID"].Value.ToString());
                // The Taahod documents are stored under the install path, in one subfolder per
                // key.
                string path = common.commonFunction.getInstallPath() + "\\" + Common.LoanManager.FormTaahodDirectoryName;

                // The folder is created first because Directory.GetFiles throws on a missing
                // directory.
                if (!System.IO.Directory.Exists(path + "\\" + PersonnelCode.ToString()))
                    System.IO.Directory.CreateDirectory(path + "\\" + PersonnelCode.ToString());
                // Looks for documents named key_OrderNumber_*.doc. With the key 123453 and order
                // number 7, the pattern is 123453_7_*.doc.
                string[] files = System.IO.Directory.GetFiles(path + "\\" + PersonnelCode.ToString(), PersonnelCode.ToString() + "_" + OrderNumber.ToString() + "_*.doc");
                if (files == null)
                {
                    // When no document exists yet, the loan is loaded by ID and the first returned
                    // loan is passed to PrintTaahodForm.
                    Common.LoanManager lm = new Common.LoanManager();
                    common.DBAccess bdacc = common.commonFunction.getDB();
                    lm.PrintTaahodForm(lm.GetLoans(bdacc, "ID=" + VamId.ToString())[0]);
                    bdacc.Clear();
                }
                else if (files.Length == 0)
                {
                    Common.LoanManager lm = new Common.LoanManager();
                    common.DBAccess bdacc = common.commonFunction.getDB();
                    lm.PrintTaahodForm(lm.GetLoans(bdacc, "ID=" + VamId.ToString())[0]);
                    bdacc.Clear();
                }
                else if (files.Length == 1)
                {
                    // A single match is opened directly through explorer.
                    System.Diagnostics.Process.Start("explorer", files[0]);
                }
                else
                {
                    // Several matches open the folder, so the user can choose one.
                    System.Diagnostics.Process.Start("explorer", path + "\\" + PersonnelCode.ToString());
                }
            }
            else if (e.Column.Key.Equals("bookGhest"))
            {

                // The Vams row is read again by ID, because the book needs fields the grid query
                // does not return, such as KarmozdDivision and KarmozdFee.
                long nID = System.Convert.ToInt64(dgv1.CurrentRow.Cells["ID"].Value.ToString());

                common.DBAccess db = common.commonFunction.getDB();
                db.SelectSql = "select * from vams where id=" + nID.ToString();
                System.Data.DataSet ds = db.GetDataSet();
                db.Clear();
                if (common.commonFunction.isDataSetEmpty(ds))
                {
                    db.DisConnect();
                    common.FarsiMSGBox.Show("وامی موجود نیست");
                    return;
                }
                // DataRow returns DBNull rather than null for empty fields. DBNull turns into ""
                // with ToString, so the empty-string check is what keeps the field at 0.
                System.Data.DataRow dr = ds.Tables[0].Rows[0];
                int KarmozdWayBankMarkazi = 0;
                if (dr["KarmozdWayBankMarkazi"] != null)
                    if (!dr["KarmozdWayBankMarkazi"].ToString().Equals(""))
                        KarmozdWayBankMarkazi = int.Parse(dr["KarmozdWayBankMarkazi"].ToString());

                // The book is built only when KarmozdWayBankMarkazi equals 1. Any other value,
                // including an empty field, shows a message and stops.
                if (KarmozdWayBankMarkazi != 1)
                {
                    db.DisConnect();
                    common.FarsiMSGBox.Show("دفترچه اقساط فقط برای وام هایی که از قوانین بانک مرکزی تبعیت می کنند قابل چاپ می باشد");
                    return;
                }

                // Account balance (debtor minus creditor) of docFormals entries on the accounts
                // tied, through MemberAcountIDs, to the Kossoorat code equal to this row's
                // GhestCode for this personnel code.
                db.SelectSql = "select ma.PersonelCode ,(sum(df.debtor) - sum(df.creditor)) BedehiAmount   from docFormals df inner join MemberAcountIDs ma on df.accountId = ma.AccountID inner join KossooratCodes kc on kc.ID = ma.KossoratCodeID " +
                    " where kc.Code = " + dgv1.CurrentRow.Cells["GhestCode"].Value.ToString() + "  and ma.PersonelCode = " + dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString() + " group by ma.PersonelCode";
                System.Data.DataSet dsBedehi = db.GetDataSet();

                // Across the member's Vams with the same GhestCode and a positive RemainAmount,
                // this query sums RemainAmount and the paid part, PaymentAmount minus
                // RemainAmount.
                db.SelectSql = "select m.PersonelCode,sum(v.RemainAmount) RemainAmount ,(sum(v.PaymentAmount)-sum(v.RemainAmount)) PaidAmount  from Vams v inner join Member m on v.MemberID = m.ID " +
                    " where m.PersonelCode = " + dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString() + " and v.GhestCode = " + dgv1.CurrentRow.Cells["GhestCode"].Value.ToString() + " and v.RemainAmount > 0 " +
                    " group by m.PersonelCode";
                System.Data.DataSet dsVam = db.GetDataSet();

                // Remaining balance on the person's Kossoorat codes whose IsGhest equals the
                // Karmozd type and whose region is the person's area. Later it is taken off the
                // Karmozd share of PaidAmount.
                db.SelectSql = "select ma.PersonelCode , (sum(df.debtor) - sum(df.creditor)) RemainKarmozdAmount from docFormals df inner join MemberAcountIDs ma on df.accountId = ma.AccountID inner join KossooratCodes kc on kc.ID = ma.KossoratCodeID " +
                    " inner join Personnel p on ma.PersonelCode = p.PersonnelCode " +
                    " where kc.IsGhest = " + ((int)Common.EKossoratType.Karmozd).ToString() + " and p.AreaCodeID = kc.RegionId and ma.PersonelCode = " + dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString() +
                    " group by ma.PersonelCode ";
                System.Data.DataSet dsKarmozd = db.GetDataSet();
                db.DisConnect();
                // Each empty result counts as 0, so a missing balance does not stop the book.
                long RemKarmozd = 0;
                if (!common.commonFunction.isDataSetEmpty(dsKarmozd))
                    RemKarmozd = long.Parse(dsKarmozd.Tables[0].Rows[0]["RemainKarmozdAmount"].ToString());

                long BedehiAmount = 0;
                if (!common.commonFunction.isDataSetEmpty(dsBedehi))
                    BedehiAmount = long.Parse(dsBedehi.Tables[0].Rows[0]["BedehiAmount"].ToString());
                long RemainAmount = 0, PaidAmount = 0;
                if (!common.commonFunction.isDataSetEmpty(dsVam))
                {
                    RemainAmount = long.Parse(dsVam.Tables[0].Rows[0]["RemainAmount"].ToString());
                    PaidAmount = long.Parse(dsVam.Tables[0].Rows[0]["PaidAmount"].ToString());
                }

                // The book stops when the account balance differs from the loans' remaining
                // amount. For example, a balance of 5,000,000 against a remainder of 4,800,000
                // shows the message and returns.
                if (BedehiAmount != RemainAmount)
                {
                    db.DisConnect();
                    common.FarsiMSGBox.Show("بین مانده وام و صورتحساب این عضو اختلاف وجود دارد.\nابتدا از طریق منوی 'مشاهده اختلاف مبلغ وام با صورتحساب' این اختلاف را اصلاح کرده سپس اقدام نمایید");
                    return;
                }

                long KolAmount = 0;
                if (dr["PaymentAmount"] != null)
                    if (!dr["PaymentAmount"].ToString().Equals(""))
                        KolAmount = long.Parse(dr["PaymentAmount"].ToString());
                int karmozdDevision = 0;
                if (dr["KarmozdDivision"] != null)
                    if (!dr["KarmozdDivision"].ToString().Equals(""))
                        karmozdDevision = int.Parse(dr["KarmozdDivision"].ToString());
                long ghestAmount = 0, allGhestAmount = 0;
                if (dr["GhestAmount"] != null)
                    if (!dr["GhestAmount"].ToString().Equals(""))
                        ghestAmount = long.Parse(dr["GhestAmount"].ToString());
                // The original installment is kept here because ghestAmount may be cut down for
                // the last installment. The report's GhestAmount variable uses this saved value.
                allGhestAmount = ghestAmount;

                double nKarmozdFee = 0;
                if (dr["KarmozdFee"] != null)
                    if (!dr["KarmozdFee"].ToString().Equals(""))
                        nKarmozdFee = double.Parse(dr["KarmozdFee"].ToString()) / 1000.0;

                long nPayDate = 0;
                if (dr["PayDate"] != null)
                    if (!dr["PayDate"].ToString().Equals(""))
                        nPayDate = long.Parse(dr["PayDate"].ToString());

                // These columns are the field names of the bookGhest1 report. Every value is
                // written as Farsi text, and amounts are also formatted as currency.
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("MemberNum");
                dt.Columns.Add("PersonnelCode");
                dt.Columns.Add("NameAndFamily");
                dt.Columns.Add("AcountNum");
                dt.Columns.Add("GhestCode");
                dt.Columns.Add("PayDate");
                dt.Columns.Add("OrderNumber");
                dt.Columns.Add("VarizAmount");
                dt.Columns.Add("GhestAmount");
                dt.Columns.Add("SarresideGhest");
                dt.Columns.Add("RemainAmount");
                dt.Columns.Add("RowIndex");
                dt.Columns.Add("KarmozdAmount");
                dt.Columns.Add("PaidAmount");
                dt.Columns.Add("state");
                int Rowindex = 0;
                long allAm = 0;
                int GhestCount = 0, KarmozdCount = 0;
                Stimulsoft.Report.StiReport report;
                if (KarmozdWayBankMarkazi != 0)
                {
                    long NewKarmozd = 0;
                    Common.KarmozdSalhayeAti karmozdSalAti = new Common.KarmozdSalhayeAti();
                    System.Collections.Generic.List<Common.KarmozdSalhayeAti> karmozdSalHaye = new List<Common.KarmozdSalhayeAti>();
                    // CalcVamKarmozd fills NewKarmozd, karmozdSalAti and karmozdSalHaye by ref.
                    // The loop spends karmozdSalAti on the first yearly row, then the
                    // karmozdSalHaye entries in order on later yearly rows.
                    Common.LoanManager.CalcVamKarmozd(KolAmount, karmozdDevision, ghestAmount, nKarmozdFee, nPayDate, ref NewKarmozd, ref karmozdSalAti, ref karmozdSalHaye);
                    // The schedule runs down the loan plus NewKarmozd. Each row takes its amount
                    // from allAm until it reaches 0.
                    allAm = KolAmount + NewKarmozd;
                    // The already paid share gains NewKarmozd minus the Karmozd still owed. For
                    // example, 3,000,000 paid, 600,000 NewKarmozd and 400,000 still owed leave
                    // 3,200,000 to spread over the rows.
                    PaidAmount = PaidAmount + NewKarmozd - RemKarmozd;

                    // mounter numbers the rows from 1. SalhayeAti records whether the previous row
                    // was a yearly row, so the due date can be held back one step.
                    int mounter = 1; int SalhayeAti = 0;
                    while (allAm > 0)
                    {
                        System.Data.DataRow newdr = dt.NewRow();
                        newdr["MemberNum"] = common.commonFunction.getFarsiText(dgv1.CurrentRow.Cells["MemberNum"].Value.ToString());
                        newdr["PersonnelCode"] = common.commonFunction.getFarsiText(dgv1.CurrentRow.Cells["PersonnelCode"].Value.ToString());
                        newdr["NameAndFamily"] = dgv1.CurrentRow.Cells["NameAndFamily"].Value.ToString();
                        newdr["AcountNum"] = common.commonFunction.getFarsiText(dgv1.CurrentRow.Cells["AcountNum"].Value.ToString());
                        newdr["GhestCode"] = common.commonFunction.getFarsiText(dr["GhestCode"].ToString());
                        newdr["PayDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(dr["PayDate"].ToString())));
                        newdr["OrderNumber"] = common.commonFunction.getFarsiText(dr["OrderNumber"].ToString());
                        newdr["VarizAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dr["PaymentAmount"].ToString()));
                        newdr["KarmozdAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(NewKarmozd.ToString()));
                        Rowindex++;
                        newdr["Rowindex"] = common.commonFunction.getFarsiText(Rowindex.ToString());
                        // Rows 1, 13, 25 and so on, where mounter % 12 == 1, are Karmozd rows. For
                        // example, 13 % 12 = 1. All other rows are Ghest rows.
                        if (mounter % 12 == 1)
                        {
                            SalhayeAti = 1;
                            KarmozdCount++;
                            newdr["state"] = "کارمزد";
                            // Only row 1 has mounter below 12, so only the first yearly row uses
                            // karmozdSalAti.
                            if (mounter < 12)
                            {
                                newdr["GhestAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(karmozdSalAti.amount.ToString()));
                                allAm -= karmozdSalAti.amount;
                                newdr["RemainAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(allAm.ToString()));
                                // PaidAmount is used up greedily. Each row shows its full amount
                                // as paid while enough is left, the next row gets the remainder,
                                // and after that every row shows 0.
                                if (PaidAmount > 0)
                                {

                                    if (PaidAmount >= karmozdSalAti.amount)
                                    {
                                        newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(karmozdSalAti.amount.ToString()));
                                        PaidAmount = PaidAmount - karmozdSalAti.amount;
                                    }
                                    else
                                    {
                                        newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(PaidAmount.ToString()));
                                        PaidAmount = 0;
                                    }
                                }
                                else
                                {
                                    newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                }
                            }
                            else
                            {
                                // Each later yearly row takes the next karmozdSalHaye entry and
                                // removes it from the list. Once the list is empty, such a row is
                                // charged an ordinary installment instead.
                                if (karmozdSalHaye.Count > 0)
                                {
                                    newdr["GhestAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(karmozdSalHaye[0].amount.ToString()));
                                    allAm -= karmozdSalHaye[0].amount;
                                    newdr["RemainAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(allAm.ToString()));
                                    if (PaidAmount > 0)
                                    {
                                        if (PaidAmount >= karmozdSalHaye[0].amount)
                                        {
                                            newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(karmozdSalHaye[0].amount.ToString()));
                                            PaidAmount = PaidAmount - karmozdSalHaye[0].amount;
                                        }
                                        else
                                        {
                                            newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(PaidAmount.ToString()));
                                            PaidAmount = 0;
                                        }
                                    }
                                    else
                                    {
                                        newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                    }
                                    karmozdSalHaye.RemoveAt(0);
                                }
                                else
                                {
                                    newdr["GhestAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(ghestAmount.ToString()));
                                    // The amount is subtracted only when allAm covers it, so allAm
                                    // never goes below zero here.
                                    if (allAm >= ghestAmount)
                                        allAm -= ghestAmount;
                                    newdr["RemainAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(allAm.ToString()));
                                    if (PaidAmount > 0)
                                    {

                                        if (PaidAmount >= ghestAmount)
                                        {
                                            newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(ghestAmount.ToString()));
                                            PaidAmount = PaidAmount - ghestAmount;
                                        }
                                        else
                                        {
                                            newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(PaidAmount.ToString()));
                                            PaidAmount = 0;
                                        }

                                    }
                                    else
                                    {
                                        newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A Ghest row right after a yearly row sets SalhayeAti to 2, and any
                            // later Ghest row resets it to 0.
                            if (SalhayeAti == 1) SalhayeAti = 2; else SalhayeAti = 0;
                            GhestCount++;
                            newdr["state"] = "قسط";
                            newdr["GhestAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(ghestAmount.ToString()));
                            if (allAm >= ghestAmount)
                                allAm -= ghestAmount;
                            newdr["RemainAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(allAm.ToString()));
                            if (PaidAmount > 0)
                            {

                                if (PaidAmount >= ghestAmount)
                                {
                                    newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(ghestAmount.ToString()));
                                    PaidAmount = PaidAmount - ghestAmount;
                                }
                                else
                                {
                                    newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(PaidAmount.ToString()));
                                    PaidAmount = 0;
                                }

                            }
                            else
                            {
                                newdr["PaidAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText("0"));
                            }
                        }
                        // Days to add: 31 for months 1 to 6, 30 for months 7 to 11, and for month
                        // 12, 30 when (year - 1383) % 4 is 0, otherwise 29. For example, 13990615
                        // is month 06, so 31 days; year 1399 gives 16 % 4 = 0, so month 12 of that
                        // year adds 30.
                        int nMaxDayMounth = 29;
                        // The month and year are read from the current nPayDate, which moves
                        // forward each row. The date must therefore keep its digits as year (4),
                        // month (2), day.
                        int mounthOfDate = int.Parse(nPayDate.ToString().Substring(4, 2));
                        int yearOfDate = int.Parse(nPayDate.ToString().Substring(0, 4));
                        if (mounthOfDate < 7)
                            nMaxDayMounth = 31;
                        if (mounthOfDate >= 7 && mounthOfDate <= 11)
                            nMaxDayMounth = 30;
                        if (mounthOfDate == 12)
                        {
                            if ((yearOfDate - 1383) % 4 == 0)
                                nMaxDayMounth = 30;
                        }
                        // The date is not advanced when SalhayeAti is 2. The first Ghest row after
                        // a yearly row therefore shares that row's due date. For example, row 1
                        // advances the date, row 2 keeps it, and row 3 advances it again.
                        if (SalhayeAti != 2) nPayDate = System.DateTimeManager.addInteger(nPayDate, nMaxDayMounth);
                        newdr["SarresideGhest"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(nPayDate));

                        // When less than one installment remains, the next installment is cut to
                        // the remainder. For example, allAm 250,000 against an installment of
                        // 400,000 makes ghestAmount 250,000, so the next Ghest row clears the
                        // balance. A remainder of zero or less is set to 0, which ends the loop.
                        if (allAm < ghestAmount)
                        {
                            if (allAm > 0)
                            {
                                newdr["RemainAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(allAm.ToString()));
                                ghestAmount = allAm;
                            }
                            else
                            {
                                newdr["RemainAmount"] = common.commonFunction.getFarsiText("0");
                                allAm = 0;
                            }
                        }
                        dt.Rows.Add(newdr);
                        mounter++;
                    }
                }

                // The report is created fresh from an encrypted resource rather than from a
                // designer component. The counts report how many rows of each type the loop
                // produced.
                report = new global::Stimulsoft.Report.StiReport();
                report.LoadEncryptedReport(LoanCenter.Properties.Resources.bookGhest1, "REPORT_PASSWORD");
                report.RegData("data", dt);
                report.Dictionary.Variables["RegionName"].Value = AppSetting.ReportTitleForEtebar;
                report.Dictionary.Variables["GhestCount"].Value = common.commonFunction.getFarsiText(GhestCount.ToString());
                report.Dictionary.Variables["KarmozdCount"].Value = common.commonFunction.getFarsiText(KarmozdCount.ToString());
                report.Dictionary.Variables["GhestAmount"].Value = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(allGhestAmount.ToString()));
                report.Dictionary.Variables["AllCount"].Value = common.commonFunction.getFarsiText((KarmozdCount + GhestCount).ToString());
                ((global::Stimulsoft.Report.Components.StiDataBand)report.Pages[0].Components["DataBand1"]).DataSourceName = "DataSource1";
                report.Show();
            }

        }
        /// <summary>
        /// Passing -1 makes PrintFish use the form's filters instead of a single loan.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PrintFish(-1);
        }
        /// <summary>
        /// With a positive vamId, only that Vams row is printed. Otherwise the filters are rebuilt,
        /// but only on the member query. Unlike LoadData, index 2 here tests LoanState
        /// TasviyeShode, index 0 adds no state condition, and no bank or heir condition is applied.
        /// </summary>
        private void PrintFish(long vamId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataColumn dcPersCode = new System.Data.DataColumn("PersonCode", typeof(string));
            System.Data.DataColumn dcNameFam = new System.Data.DataColumn("NameAndFamily", typeof(string));
            System.Data.DataColumn dcVarizDate = new System.Data.DataColumn("VarizDate", typeof(string));
            System.Data.DataColumn dcAllAmount = new System.Data.DataColumn("AllAmount", typeof(string));
            System.Data.DataColumn dcGhestAmount = new System.Data.DataColumn("GhestAmount", typeof(string));
            System.Data.DataColumn dcPayedAmount = new System.Data.DataColumn("PayedAmount", typeof(string));
            System.Data.DataColumn dcAccount = new System.Data.DataColumn("Account", typeof(string));
            System.Data.DataColumn dcRegionName = new System.Data.DataColumn("RegionName", typeof(string));
            System.Data.DataColumn dcOrgUnitDesc = new System.Data.DataColumn("OrganizationalUnitDesc", typeof(string));
            System.Data.DataColumn dcNationalCode = new System.Data.DataColumn("NationalCode", typeof(string));

            dt.Columns.Add(dcPersCode);
            dt.Columns.Add(dcNameFam);
            dt.Columns.Add(dcVarizDate);
            dt.Columns.Add(dcAllAmount);
            dt.Columns.Add(dcGhestAmount);
            dt.Columns.Add(dcPayedAmount);
            dt.Columns.Add(dcAccount);
            dt.Columns.Add(dcRegionName);
            dt.Columns.Add(dcOrgUnitDesc);
            dt.Columns.Add(dcNationalCode);

            // Stays 0 when the query returns nothing, and the report is then not shown.
            int countAcctualData = 0;
            string sqlMem = SelectSQLMember;
            if (vamId > 0)
            {
                sqlMem += " WHERE Vams.ID=" + vamId.ToString();
            }
            else
            {
                sqlMem += " WHERE   (payDate >= " + faDate1.GetDateLong().ToString() + ")AND(payDate <= " + faDate2.GetDateLong().ToString() + ") ";
                sqlMem += "AND(PaymentAmount>0)";
                if (cmbLoanState.SelectedIndex == 1)
                {
                    sqlMem += "AND(LoanState=" + ((int)Common.LoanState.Pardakhti).ToString() + ")";
                }
                else if (cmbLoanState.SelectedIndex == 2)
                {
                    sqlMem += "AND(LoanState=" + ((int)Common.LoanState.TasviyeShode).ToString() + ")";
                }

                if (person.SelectedItem.ID > 0)
                {
                    sqlMem += "AND(PersonnelCode=N'" + (person.SelectedItem.Code ?? "").Replace("'", "''") + "')";
                }

                if (cmbRegion.selectedValue > 0)
                {
                    sqlMem += "AND(ActiveRegions.ID=" + cmbRegion.selectedValue.ToString() + ")";
                }

            }
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = sqlMem;
            System.Data.DataSet ds = db.GetDataSet();
            db.Clear();
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    System.Data.DataRow newdr = dt.NewRow();
                    newdr["PersonCode"] = common.commonFunction.getFarsiText(dr["PersonnelCode"].ToString());
                    newdr["NameAndFamily"] = common.commonFunction.getFarsiText(dr["NameAndFamily"].ToString());
                    newdr["VarizDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(System.Convert.ToInt64(dr["PayDate"].ToString())));
                    if (dr["AcountNum"] != null)
                    {
                        newdr["Account"] = common.commonFunction.getFarsiText(dr["AcountNum"].ToString());
                    }
                    else
                        newdr["Account"] = "";

                    if (dr["OrganizationalUnitDesc"] != null)
                        newdr["OrganizationalUnitDesc"] = common.commonFunction.getFarsiText(dr["OrganizationalUnitDesc"].ToString());
                    else
                        newdr["OrganizationalUnitDesc"] = "";

                    if (dr["NationalCode"] != null)
                        newdr["NationalCode"] = common.commonFunction.getFarsiText(dr["NationalCode"].ToString());
                    else
                        newdr["NationalCode"] = "";

                    newdr["RegionName"] = common.commonFunction.getFarsiText(dr["RegionName"].ToString());
                    // All three amounts come from the member query. PayedAmount is filled from
                    // VarizAmount, the payment minus KarmozdAmount.
                    long allAmount = System.Convert.ToInt64(dr["PaymentAmount"].ToString());
                    long varizAmount = System.Convert.ToInt64(dr["VarizAmount"].ToString());
                    long ghestAmount = System.Convert.ToInt64(dr["GhestAmount"].ToString());
                    newdr["AllAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(allAmount.ToString()));
                    newdr["PayedAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(varizAmount.ToString()));
                    newdr["GhestAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(ghestAmount.ToString()));
                    dt.Rows.Add(newdr);

                    // Logs one print event per printed row, keyed by the row's PersonnelCode.
                    common.EventsLogManager.SaveEvent(new common.EventsLogClass("ليست وام", "چاپ فيش وام پرداخت شده " + dr["NameAndFamily"].ToString(),
                        System.Convert.ToInt64(dr["PersonnelCode"].ToString()), 0, common.EventLogOperation.Print));
                }
                countAcctualData = ds.Tables[0].Rows.Count;
            }
            if (countAcctualData > 0)
            {
                stiReport1.LoadEncryptedReport(LoanCenter.Properties.Resources.PayedLoanFishes, "REPORT_PASSWORD");
                stiReport1.RegData("data", dt);
                // SandooghName depends on AppSetting.SandooghType: Zaroori uses a fixed text,
                // Etebar uses ReportTitleForEtebar, and every other type uses a second fixed text.
                if (AppSetting.SandooghType == SandooghTypes.Zaroori)
                {
                    stiReport1.Dictionary.Variables["SandooghName"].Value = "صندوق وام ضروری";
                }
                else if (AppSetting.SandooghType == SandooghTypes.Etebar)
                    stiReport1.Dictionary.Variables["SandooghName"].Value = AppSetting.ReportTitleForEtebar;
                else
                    stiReport1.Dictionary.Variables["SandooghName"].Value = "صندوق قرض الحسنه";
                ((global::Stimulsoft.Report.Components.StiDataBand)stiReport1.Pages[0].Components["DataBand1"]).DataSourceName = "data";

                stiReport1.Show();
            }
        }


        #endregion
        private void cmbPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        private void cmbLoanState_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// In heir mode, the heir list is refilled while the guard is raised, so any reload set off
        /// by cmbVoras changes returns early. A single LoadData then runs with the new person and
        /// the cleared heir.
        /// </summary>
        private void person_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            if (chkVoras.Checked)
            {
                IsFirstTime2 = true;
                ShowVoras();
                IsFirstTime2 = false;
            }
            LoadData();
        }

        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Clears the search box's own db object, if it has one, when the window closes.
        /// </summary>
        private void frmLoanPayed_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }

        /// <summary>
        /// Opens the dialog that saves print options for this form and grid. Print_Click reads them
        /// back later. The designer keeps this button hidden.
        /// </summary>
        private void btnPrintSetting_Click(object sender, EventArgs e)
        {
            common.frmGetPrintOption f = new common.frmGetPrintOption(this, dgv1);
            f.ShowDialog();
        }

        /// <summary>
        /// The guard is raised while the heir and person selections are reset and the person list
        /// is rebuilt for the new mode. The heir search box is enabled only in heir mode. The
        /// reload runs once, after the guard is lowered.
        /// </summary>
        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {

            IsFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            IsFirstTime2 = false;
            LoadData();
        }

        private void cmbVoras_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The designer sets KeyPreview, so keys reach this handler before the focused control, and
        /// the shared handler processes them.
        /// </summary>
        private void frmLoanPayed_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }

        private void cmbBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer wires cmbBank_SelectedIndexChanged_1 to the bank combo. This handler
            // does the same thing.
            LoadData();
        }

        private void GEXPayedList_RowCountChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Before the filter row is applied, text typed into the NameAndFamily filter cell is
        /// passed through RepairFarsiText, and the result becomes the cell's value. Filtering then
        /// uses the repaired text.
        /// </summary>
        private void GEXPayedList_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!dgv1.FilterRow.Cells["NameAndFamily"].Text.Equals(""))
                dgv1.FilterRow.Cells["NameAndFamily"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["NameAndFamily"].Text);
        }

        /// <summary>
        /// The count is read before deleting so the confirmation and the final message can show it.
        /// Answering No leaves the data unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            long count = Common.LoanManager.getCountInvalidVam();
            string message = "";
            if (count == 0)
            {
                message = "وام آزمایشی یافت نشد";
                common.FarsiMSGBox.Show(message);
                return;
            }

            message = "کلیه وام هایی که تاریخ پرداخت و تاریخ تسویه آنها در یک سال مالی بوده\n"
                    + "و مبلغ آنها بیش از ده میلیون ریال باشد به منزله آزمایشی بودن وام \n"
                    + "در نظر گرفته شده و حذف می گردند تعداد این وامها  " + count.ToString() + " وام می باشد\n"
                    + "آیا از حذف مطمئن هستید؟";
            if (common.FarsiMSGBox.Show(message, common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == System.Windows.Forms.DialogResult.No)
                return;
            Common.LoanManager.deleteInvalidVam();
            message = "عملیات درخواست شده به درستی انجام پذیرفت\n"
                    + "تعداد " + count.ToString() + " وام حذف شد. ";
            common.FarsiMSGBox.Show(message);
        }

        private void cmbBank_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            LoadData();
        }

        private void cmbRegion_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The designer wires this handler to the region combo, so a region change reloads the
            // grid.
            LoadData();
        }

        /// <summary>
        /// Only opens the dialog. The export itself runs in SFDMemberInfoSave_FileOk once a file
        /// name is confirmed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            SFDMemberInfoSave.ShowDialog();

        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. After the export, the file's folder is
        /// opened in explorer. Any exception on this path shows a generic message instead of
        /// propagating.
        /// </summary>
        private void SFDMemberInfoSave_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                System.IO.FileStream gridFile = new System.IO.FileStream(SFDMemberInfoSave.FileName, System.IO.FileMode.Create);
                GridInfoExport.Export(gridFile);
                gridFile.Close();
                System.IO.FileInfo destinationFile = new System.IO.FileInfo(SFDMemberInfoSave.FileName);
                string destinationDirectoryName = destinationFile.DirectoryName;
                System.Diagnostics.Process.Start("explorer.exe", destinationDirectoryName);
            }
            catch
            {
                common.FarsiMSGBox.Show("خطائی پیش آمد، لطفا دوباره تلاش نمائید");
            }
        }

        /// <summary>
        /// Builds the list report from the grid's rows rather than from a new query. It appends a
        /// totals row and a title that describes the active filters.
        /// </summary>
        private void btnListPrint_Click(object sender, EventArgs e)
        {
            Janus.Windows.GridEX.GridEXRow[] rows = dgv1.GetRows();
            if (rows.Length == 0)
            {
                common.FarsiMSGBox.Show("ردیفی در لیست موجود نیست");
                return;
            }
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("GhestAmount");
            dt.Columns.Add("KasrCode");
            dt.Columns.Add("PersCode");
            dt.Columns.Add("RowIndex");
            dt.Columns.Add("FLName");
            dt.Columns.Add("PayDate");
            dt.Columns.Add("AccountNum");
            dt.Columns.Add("PaymentAmount");
            dt.Columns.Add("KarmozdAmount");
            dt.Columns.Add("VarizAmount");
            dt.Columns.Add("RemainAmount");
            dt.Columns.Add("FinishDate");
            dt.Columns.Add("GhestCount");

            int i = 0;
            long AllPaymentAmount = 0, AllVarizAmount = 0, AllRemainAmount = 0, AllGhestAmount = 0;
            foreach (Janus.Windows.GridEX.GridEXRow gr in rows)
            {
                System.Data.DataRow nr = dt.NewRow();
                i++;
                nr["RowIndex"] = common.commonFunction.getFarsiText(i.ToString());
                nr["KasrCode"] = common.commonFunction.getFarsiText(gr.Cells["GhestCode"].Value.ToString());
                nr["FLName"] = gr.Cells["NameAndFamily"].Value.ToString();
                nr["PayDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(gr.Cells["PayDate"].Value.ToString())));
                nr["AccountNum"] = common.commonFunction.getFarsiText(gr.Cells["AcountNum"].Value.ToString());
                long am = 0;
                // TryParse leaves am at 0 for a value that cannot be parsed, so such a cell adds
                // nothing to the totals.
                long.TryParse(gr.Cells["PaymentAmount"].Value.ToString(), out am);
                AllPaymentAmount += am;
                nr["PaymentAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(am.ToString()));
                nr["KarmozdAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(gr.Cells["KarmozdAmount"].Value.ToString()));
                am = 0;
                long.TryParse(gr.Cells["VarizAmount"].Value.ToString(), out am);
                AllVarizAmount += am;
                nr["VarizAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(am.ToString()));
                am = 0;
                long.TryParse(gr.Cells["RemainAmount"].Value.ToString(), out am);
                AllRemainAmount += am;
                nr["RemainAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(am.ToString()));
                am = 0;
                long.TryParse(gr.Cells["GhestAmount"].Value.ToString(), out am);
                AllGhestAmount += am;
                nr["GhestAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(am.ToString()));
                nr["FinishDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(gr.Cells["FinishDate"].Value.ToString())));
                nr["PersCode"] = common.commonFunction.getFarsiText(gr.Cells["PersonnelCode"].Value.ToString());
                nr["GhestCount"] = common.commonFunction.getFarsiText(gr.Cells["GhestCount"].Value.ToString());
                dt.Rows.Add(nr);
            }
            if (rows.Length > 0)
            {
                // The totals row puts its label in the name and account columns. It sums
                // PaymentAmount, VarizAmount, RemainAmount and GhestAmount, and leaves
                // KarmozdAmount blank.
                System.Data.DataRow nr = dt.NewRow();
                nr["RowIndex"] = "";
                nr["KasrCode"] = "";
                nr["FLName"] = "جمع کل";
                nr["PayDate"] = "";
                nr["AccountNum"] = "جمع کل";
                nr["PaymentAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(AllPaymentAmount.ToString()));
                nr["KarmozdAmount"] = "";
                nr["VarizAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(AllVarizAmount.ToString()));
                nr["RemainAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(AllRemainAmount.ToString()));
                nr["GhestAmount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(AllGhestAmount.ToString()));
                nr["FinishDate"] = "";
                nr["PersCode"] = "";
                nr["GhestCount"] = "";
                dt.Rows.Add(nr);
            }
            Stimulsoft.Report.StiReport s_report = new Stimulsoft.Report.StiReport();
            s_report.LoadEncryptedReport(LoanCenter.Properties.Resources.LoanPayed, "REPORT_PASSWORD");
            s_report.Dictionary.Variables["RegionName"].Value = common.commonFunction.getFarsiText(AppSetting.ReportTitleForEtebar);
            string title = "لیست ";
            // The title follows the same index meanings as LoadData, and index -1 is treated like
            // 0.
            if (cmbLoanState.SelectedIndex <= 0)
                title += "کل وام ها ";
            else if (cmbLoanState.SelectedIndex == 1)
                title += "وام های پرداخت شده ";
            else if (cmbLoanState.SelectedIndex == 2)
                title += "وام های تسویه شده ";

            title += "از تاریخ " + common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(faDate1.GetDateLong())) + "تا تاریخ " + common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(faDate2.GetDateLong()));
            if (chkVoras.Checked)
            {
                // In heir mode the title names the chosen heir when its code, the HeirRow, is
                // positive. Otherwise it names the chosen person when that person's code is
                // positive.
                if (long.Parse(cmbVoras.SelectedItem.Code) > 0)
                    title += "مربوط به " + cmbVoras.SelectedItem.Title;
            }
            else
            {
                if (long.Parse(person.SelectedItem.Code) > 0)
                    title += "مربوط به " + person.SelectedItem.Title;
            }
            // A positive region value adds that region's title, looked up through
            // Regions.GetRegionById.
            if (cmbRegion.selectedValue > 0)
                title += "منطقه " + Regions.GetRegionById(cmbRegion.selectedValue).Title;
            s_report.Dictionary.Variables["TitleReport"].Value = title;
            s_report.RegData("DataSource1", dt);
            ((Stimulsoft.Report.Components.StiDataBand)s_report.Pages[0].Components["DataBand1"]).DataSourceName = "DataSource1";
            s_report.Show();
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup: creates the controls and the report components, loads the saved layouts
        /// and report sources from the form's resources, and wires every event handler used above.
        /// The grid's design-time layout is set here, but the constructor later replaces its
        /// RootTable with the columns built in SetUpGEXPayedLoans.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoanPayed));
            Janus.Windows.GridEX.GridEXLayout dgv1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.faDate1 = new System.FaDate();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.faDate2 = new System.FaDate();
            this.stiReport1 = new Stimulsoft.Report.StiReport();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.person = new common.SearchBox();
            this.cmbBank = new Combo.Combo();
            this.cmbRegion = new Combo.Combo();
            this.button2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbLoanState = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.PrintChequeJam = new Stimulsoft.Report.StiReport();
            this.PrintChequeSepehr = new Stimulsoft.Report.StiReport();
            this.PrintChequeSiba = new Stimulsoft.Report.StiReport();
            this.stiReportbookGhestMellat = new Stimulsoft.Report.StiReport();
            this.GridInfoExport = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            this.SFDMemberInfoSave = new System.Windows.Forms.SaveFileDialog();
            this.btnListPrint = new System.Windows.Forms.Button();
            this.btnPrintSetting = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(216, 221, 236);
            this.dgv1.BuiltInTextsData = resources.GetString("dgv1.BuiltInTextsData");
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(170, 186, 213);
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(241, 237, 225);
            dgv1_DesignTimeLayout.LayoutString = resources.GetString("dgv1_DesignTimeLayout.LayoutString");
            this.dgv1.DesignTimeLayout = dgv1_DesignTimeLayout;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseRowStyle;
            this.dgv1.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(170, 186, 213);
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.ImageList = this.imageList1;
            this.dgv1.Location = new System.Drawing.Point(5, 24);
            this.dgv1.Name = "dgv1";
            this.dgv1.SelectedFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(244, 232, 197);
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.SelectedFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectedFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgv1.Size = new System.Drawing.Size(885, 288);
            this.dgv1.TabIndex = 12;
            this.dgv1.TabStop = false;
            this.dgv1.ThemedAreas = Janus.Windows.GridEX.ThemedArea.ScrollBars | Janus.Windows.GridEX.ThemedArea.EditControls | Janus.Windows.GridEX.ThemedArea.Headers | Janus.Windows.GridEX.ThemedArea.GroupByBox | Janus.Windows.GridEX.ThemedArea.TreeGliphs | Janus.Windows.GridEX.ThemedArea.ControlBorder | Janus.Windows.GridEX.ThemedArea.Cards | Janus.Windows.GridEX.ThemedArea.Gridlines;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.RowCountChanged += new System.EventHandler(this.GEXPayedList_RowCountChanged);
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.GEXPayedList_FormattingRow);
            this.dgv1.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.GEXPayedList_ApplyingFilter);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.GEXPayedList_LinkClicked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "print-16.png");
            this.imageList1.Images.SetKeyName(1, "Return2-16.png");
            this.imageList1.Images.SetKeyName(2, "Facture2.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(12, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(895, 317);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست وام هاي پرداخت شده";
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(27, 22);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(135, 23);
            this.faDate1.TabIndex = 14;
            this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate1_DateChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(165, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(261, 23);
            this.label1.TabIndex = 15;
            this.label1.Text = "از تاريخ پرداخت وام یا تاریخ تسویه : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(167, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "تا تاريخ پرداخت وام یا تاریخ تسویه : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // faDate2
            // 
            this.faDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate2.BackColor = System.Drawing.Color.White;
            this.faDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate2.Location = new System.Drawing.Point(27, 61);
            this.faDate2.Margin = new System.Windows.Forms.Padding(0);
            this.faDate2.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate2.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate2.Name = "faDate2";
            this.faDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate2.Size = new System.Drawing.Size(135, 23);
            this.faDate2.TabIndex = 16;
            this.faDate2.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate2_DateChanged);
            // 
            // stiReport1
            // 
            this.stiReport1.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.stiReport1.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReport1.ReportAlias = "Report";
            this.stiReport1.ReportGuid = "834bfb6cc2234dbd9c8f4d7608ec8eea";
            this.stiReport1.ReportName = "Report";
            this.stiReport1.ReportSource = resources.GetString("stiReport1.ReportSource");
            this.stiReport1.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.stiReport1.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.stiReport1.UseProgressInThread = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.person);
            this.groupBox2.Controls.Add(this.cmbBank);
            this.groupBox2.Controls.Add(this.cmbRegion);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbVoras);
            this.groupBox2.Controls.Add(this.chkVoras);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.cmbLoanState);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.faDate1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.faDate2);
            this.groupBox2.Location = new System.Drawing.Point(17, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(890, 180);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "تنظيمات مربوط به جستجوي وام";
            // 
            // person
            // 
            this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(444, 64);
            this.person.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.person.Size = new System.Drawing.Size(301, 26);
            this.person.TabIndex = 601;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // cmbBank
            // 
            this.cmbBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBank.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbBank.BackColor = System.Drawing.Color.White;
            this.cmbBank.btnEditVisible = false;
            this.cmbBank.fieldName = "";
            this.cmbBank.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbBank.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbBank.Items")));
            this.cmbBank.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbBank.ItemsCode")));
            this.cmbBank.Location = new System.Drawing.Point(442, 134);
            this.cmbBank.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.selectedCode = "-1";
            this.cmbBank.SelectedIndex = -1;
            this.cmbBank.selectedText = "";
            this.cmbBank.selectedValue = ((long)(-1));
            this.cmbBank.ShowDefaultSearch = true;
            this.cmbBank.Size = new System.Drawing.Size(301, 29);
            this.cmbBank.TabIndex = 600;
            this.cmbBank.tableName = "";
            this.cmbBank.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbBank.Values")));
            this.cmbBank.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbBank_SelectedIndexChanged_1);
            // 
            // cmbRegion
            // 
            this.cmbRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbRegion.BackColor = System.Drawing.Color.White;
            this.cmbRegion.btnEditVisible = false;
            this.cmbRegion.fieldName = "";
            this.cmbRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.Items")));
            this.cmbRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.ItemsCode")));
            this.cmbRegion.Location = new System.Drawing.Point(442, 26);
            this.cmbRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.selectedCode = "-1";
            this.cmbRegion.SelectedIndex = -1;
            this.cmbRegion.selectedText = "";
            this.cmbRegion.selectedValue = ((long)(-1));
            this.cmbRegion.ShowDefaultSearch = true;
            this.cmbRegion.Size = new System.Drawing.Size(301, 29);
            this.cmbRegion.TabIndex = 599;
            this.cmbRegion.tableName = "";
            this.cmbRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbRegion.Values")));
            this.cmbRegion.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbRegion_SelectedIndexChanged_1);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(27, 134);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(148, 28);
            this.button2.TabIndex = 596;
            this.button2.Text = "حذف وامهای آزمایشی";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(751, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 18);
            this.label4.TabIndex = 593;
            this.label4.Text = "نوع بانک : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(750, 101);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 18);
            this.label6.TabIndex = 591;
            this.label6.Text = "ورثه بگير : ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras.Location = new System.Drawing.Point(443, 97);
            this.cmbVoras.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.cmbVoras.Size = new System.Drawing.Size(301, 26);
            this.cmbVoras.TabIndex = 590;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(823, 103);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(50, 18);
            this.chkVoras.TabIndex = 589;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.Location = new System.Drawing.Point(750, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 20);
            this.label20.TabIndex = 32;
            this.label20.Text = "منطقه :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLoanState
            // 
            this.cmbLoanState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLoanState.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbLoanState.FormattingEnabled = true;
            this.cmbLoanState.Items.AddRange(new object[] {
            "کل وام ها",
            "پرداخت شده",
            "تسويه شده"});
            this.cmbLoanState.Location = new System.Drawing.Point(27, 95);
            this.cmbLoanState.Name = "cmbLoanState";
            this.cmbLoanState.Size = new System.Drawing.Size(135, 26);
            this.cmbLoanState.TabIndex = 21;
            this.cmbLoanState.SelectedIndexChanged += new System.EventHandler(this.cmbLoanState_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(167, 95);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 20);
            this.label3.TabIndex = 20;
            this.label3.Text = "وضعيت وام : ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label14.Location = new System.Drawing.Point(750, 64);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(123, 20);
            this.label14.TabIndex = 18;
            this.label14.Text = "نام و نام خانوادگي : ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PrintChequeJam
            // 
            this.PrintChequeJam.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.PrintChequeJam.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.PrintChequeJam.ReportAlias = "Report";
            this.PrintChequeJam.ReportGuid = "b648239d204b4d5b897ab244bdfc0258";
            this.PrintChequeJam.ReportName = "Report";
            this.PrintChequeJam.ReportSource = resources.GetString("PrintChequeJam.ReportSource");
            this.PrintChequeJam.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
            this.PrintChequeJam.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.PrintChequeJam.UseProgressInThread = false;
            // 
            // PrintChequeSepehr
            // 
            this.PrintChequeSepehr.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.PrintChequeSepehr.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.PrintChequeSepehr.ReportAlias = "Report";
            this.PrintChequeSepehr.ReportGuid = "82f21a158041431f9d456f4be983113d";
            this.PrintChequeSepehr.ReportName = "Report";
            this.PrintChequeSepehr.ReportSource = resources.GetString("PrintChequeSepehr.ReportSource");
            this.PrintChequeSepehr.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
            this.PrintChequeSepehr.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.PrintChequeSepehr.UseProgressInThread = false;
            // 
            // PrintChequeSiba
            // 
            this.PrintChequeSiba.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.PrintChequeSiba.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.PrintChequeSiba.ReportAlias = "Report";
            this.PrintChequeSiba.ReportGuid = "3161128145094afab8b030745ccc320f";
            this.PrintChequeSiba.ReportName = "Report";
            this.PrintChequeSiba.ReportSource = resources.GetString("PrintChequeSiba.ReportSource");
            this.PrintChequeSiba.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
            this.PrintChequeSiba.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.PrintChequeSiba.UseProgressInThread = false;
            // 
            // stiReportbookGhestMellat
            // 
            this.stiReportbookGhestMellat.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.stiReportbookGhestMellat.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReportbookGhestMellat.ReportAlias = "گزارش";
            this.stiReportbookGhestMellat.ReportGuid = "a1647adad4a24e6b9e4ebb318843019d";
            this.stiReportbookGhestMellat.ReportName = "گزارش";
            this.stiReportbookGhestMellat.ReportSource = null;
            this.stiReportbookGhestMellat.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
            this.stiReportbookGhestMellat.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.stiReportbookGhestMellat.UseProgressInThread = false;
            // 
            // GridInfoExport
            // 
            this.GridInfoExport.GridEX = this.dgv1;
            // 
            // SFDMemberInfoSave
            // 
            this.SFDMemberInfoSave.DefaultExt = "*.xls";
            this.SFDMemberInfoSave.Filter = "Excel File|*.xls";
            this.SFDMemberInfoSave.Title = "ذخیره فایل اکسل";
            this.SFDMemberInfoSave.FileOk += new System.ComponentModel.CancelEventHandler(this.SFDMemberInfoSave_FileOk);
            // 
            // btnListPrint
            // 
            this.btnListPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnListPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnListPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnListPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnListPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnListPrint.Location = new System.Drawing.Point(812, 521);
            this.btnListPrint.Name = "btnListPrint";
            this.btnListPrint.Size = new System.Drawing.Size(90, 30);
            this.btnListPrint.TabIndex = 36;
            this.btnListPrint.Text = "چاپ ليست";
            this.btnListPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnListPrint.UseVisualStyleBackColor = true;
            this.btnListPrint.Click += new System.EventHandler(this.btnListPrint_Click);
            // 
            // btnPrintSetting
            // 
            this.btnPrintSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintSetting.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrintSetting.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintSetting.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnPrintSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintSetting.Location = new System.Drawing.Point(153, 521);
            this.btnPrintSetting.Name = "btnPrintSetting";
            this.btnPrintSetting.Size = new System.Drawing.Size(101, 30);
            this.btnPrintSetting.TabIndex = 34;
            this.btnPrintSetting.Text = "تنظيمات چاپ";
            this.btnPrintSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintSetting.UseVisualStyleBackColor = true;
            this.btnPrintSetting.Visible = false;
            this.btnPrintSetting.Click += new System.EventHandler(this.btnPrintSetting_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(567, 521);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 30);
            this.button3.TabIndex = 35;
            this.button3.Text = "خروجی اکسل";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::LoanCenter.Properties.Resources.print_16;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(677, 521);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 30);
            this.button1.TabIndex = 19;
            this.button1.Text = "چاپ همه فيش ها";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Print
            // 
            this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Print.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.Print.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Print.Image = global::LoanCenter.Properties.Resources.print_16;
            this.Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Print.Location = new System.Drawing.Point(269, 521);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(90, 30);
            this.Print.TabIndex = 18;
            this.Print.Text = "چاپ ليست";
            this.Print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Visible = false;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // frmLoanPayed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(919, 558);
            this.Controls.Add(this.btnListPrint);
            this.Controls.Add(this.btnPrintSetting);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Print);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::LoanCenter.Properties.Settings.Default, "GlobalForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.ForeColor = global::LoanCenter.Properties.Settings.Default.GlobalForeColor;
            this.KeyPreview = true;
            this.Name = "frmLoanPayed";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "      لیست وام های پرداخت شده";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLoanPayed_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLoanPayed_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
