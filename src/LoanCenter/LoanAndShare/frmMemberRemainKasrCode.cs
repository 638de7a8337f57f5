/*
 * Lists the net balance of deduction-code accounts for members and their heirs, as of a chosen
 * date in the current fiscal year, in a docked window that can show, print or export that list.
 * The constructor builds the grid columns and loads the regions into cmbRegion. Binding that combo
 * raises its change event, which fills cmbKasrCode with the selected region's codes; the
 * constructor then presets the date to the fiscal year's end. btnOk_Click and btnPrint_Click each
 * check the code and the date, then build the same family of SQL text from the chosen code, the
 * zero-balance checkbox and the date, and run it with parameters. btnOk_Click binds the rows to
 * dgv1, while btnPrint_Click turns them into display-text rows with a grand total for a Stimulsoft
 * report. The Excel button exports whatever dgv1 is currently bound to, so it shows data only
 * after btnOk_Click has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Janus.Windows.GridEX;
using Stimulsoft.Report;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;

namespace LoanCenter.LoanAndShare
{
    public partial class frmMemberRemainKasrCode : DockContent
    {

        #region Initialize
        public frmMemberRemainKasrCode()
        {
            InitializeComponent();
            // Columns are built after InitializeComponent so dgv1 exists. FillcmbRegion must come
            // after InitializeComponent too, because it relies on the cmbRegion
            // SelectedIndexChanged handler wired there to fill cmbKasrCode as soon as the regions
            // are bound.
            SetColumns();
            FillcmbRegion();
            // The default date is the last day of the current fiscal year, so a first click on OK
            // or Print passes the inclusive fiscal-year range check both handlers make.
            faDate.SetDate(AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));
        }
        /// <summary>
        /// The grid's columns, one per field of btnOk_Click's query; KasrCode, GhestAmount and
        /// ShredShareAmount are shown and hidden by key there.
        /// </summary>
        private void SetColumns()
        {
            // Captions are paired with keys by index, so a new column needs an entry at the same
            // position in both arrays. A captions array shorter than keys would throw
            // IndexOutOfRangeException inside the loop.
            GridEXTable t = new GridEXTable();
            string[] keys = { "PersonnelCode", "FirstName", "LastName", "HeirRow", "KasrCode", "IsGhest", "KasrCodeComment", "remain", "Tashkhis", "GhestAmount", "ShredShareAmount" };
            string[] captions = { "کد پرسنلی", "نام", "نام خانوادگی", "ردیف وارث", "کد کسر", "", "شرح", "مانده", "تشخیص", "مبلغ قسط", "مبلغ پاره سهام" };
            for (int i = 0; i < keys.Length; i++)
            {
                GridEXColumn c = t.Columns.Add(keys[i], ColumnType.Text, EditType.NoEdit);
                c.Caption = captions[i];
                // IsGhest is loaded but kept hidden. After a query its value only decides which
                // amount column btnOk_Click shows; every other column starts visible.
                c.Visible = keys[i] != "IsGhest";
            }
            // "#,##0" shows whole numbers with group separators, so 1234567 appears as 1,234,567.
            // The same format goes on all three amount columns.
            t.Columns["remain"].FormatString = "#,##0";
            t.Columns["GhestAmount"].FormatString = "#,##0";
            t.Columns["ShredShareAmount"].FormatString = "#,##0";
            // The keys mirror the column aliases the SQL in btnOk_Click returns, including the
            // lowercase remain, so renaming either side breaks that pairing.
            dgv1.RootTable = t;
        }

        private void FillcmbRegion()
        {
            // Items and the member names are reset first so the method also works on a combo that
            // has no DataSource yet.
            cmbRegion.Items.Clear();
            cmbRegion.DisplayMember = "";
            cmbRegion.ValueMember = "";
            // Each region becomes one row of a local table, so the combo can show Title and return
            // RegionCode as its SelectedValue.
            RegionClass[] r = LoanCenter.Regions.GetAllRegions();
            DataTable t = new DataTable("aaa");
            t.Columns.Add("Title", Type.GetType("System.String"));
            t.Columns.Add("RegionCode", Type.GetType("System.Int64"));
            foreach (RegionClass rr in r)
            {
                DataRow d = t.NewRow();
                d["Title"] = rr.Title;
                // Region codes are parsed to long here. A code that is not a whole number throws
                // FormatException, and because this runs from the constructor, the form then
                // cannot be created.
                d["RegionCode"] = Int64.Parse(rr.Code);
                t.Rows.Add(d);
            }
            // DisplayMember and ValueMember are set before DataSource for a reason. Binding a
            // non-empty table selects its first row and raises SelectedIndexChanged, and that
            // handler's FillcmbKasrCode parses SelectedValue at once. With ValueMember already
            // set, that value is the RegionCode, such as 12, instead of a DataRowView that
            // Int64.Parse would reject.
            cmbRegion.DisplayMember = "Title";
            cmbRegion.ValueMember = "RegionCode";
            cmbRegion.DataSource = t;
        }
        private void FillcmbKasrCode()
        {
            // DataSource is cleared before Items.Clear because a bound ComboBox refuses changes to
            // Items. This also throws away the three fixed items InitializeComponent puts in the
            // list, so they disappear as soon as a region is bound.
            cmbKasrCode.DisplayMember = "";
            cmbKasrCode.ValueMember = "";
            cmbKasrCode.DataSource = null;
            cmbKasrCode.Items.Clear();

            Common.KossooratCodes KossCode = new Common.KossooratCodes();

            DataTable kossCodeTbl = new DataTable();
            // The codes of every type for the selected region. This parse needs SelectedValue to
            // already hold the numeric region code, which the member order in FillcmbRegion
            // guarantees.
            kossCodeTbl = KossCode.GetKossooratCodesTable(Common.KossooratType.All, Int64.Parse(cmbRegion.SelectedValue.ToString()));
            // Two rows are added after the region's own codes. Their values 1000000 and 1000001 do
            // not come from KossooratCodes. btnOk_Click and btnPrint_Click treat them as switches:
            // the first pools every code of the region with IsGhest > 0, the second every code
            // with IsGhest = 0, giving one line per person or heir row.
            DataRow row1 = kossCodeTbl.NewRow();
            row1["codeComment"] = "مجموع بدهی و کارمزد";
            row1["Code"] = "1000000";
            kossCodeTbl.Rows.Add(row1);
            row1 = kossCodeTbl.NewRow();
            row1["codeComment"] = "مجموع سپرده";
            row1["Code"] = "1000001";
            kossCodeTbl.Rows.Add(row1);
            cmbKasrCode.DataSource = kossCodeTbl;
            cmbKasrCode.DisplayMember = "codeComment";
            cmbKasrCode.ValueMember = "code";
        }
        #endregion Initialize

        #region btnOk_Click
        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen. The chosen value decides both the WHERE
            // filter and which query shape is built below.
            if (cmbKasrCode.SelectedIndex < 0)
            {
                common.FarsiMSGBox.Show("یک کد کسر انتخاب کنید");
                return;
            }
            // The date is compared as a long against the fiscal year's start and end, both
            // inclusive. A date outside that range is refused because the query also limits
            // documents to the current fiscal year, so any other date could not be matched.
            long date = faDate.GetDateLong();
            if (date < AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) ||
                date > AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show(" تاریخ در محدوده سال مالی نمی باشد");
                return;
            }

            // The progress window is shown and DoEvents is called so it paints before the query
            // blocks the UI thread. The bar moves once here and once after the data arrives.
            common.frmProgress frm = new common.frmProgress();
            frm.progressBar1.Maximum = 4;
            frm.TopLevel = true;
            frm.Show();
            Application.DoEvents();
            frm.progressBar1.Value++;
            Application.DoEvents();


            // The value is either a real code of the region or one of the two pooled values added
            // in FillcmbKasrCode. Because int.Parse is used, a code beyond the int range would
            // throw.
            int kCode = int.Parse(cmbKasrCode.SelectedValue.ToString());
            string kossoratCodeSelected = "";
            // Both columns are made visible first because an earlier pooled run may have hidden
            // them. The pooled branches hide them again, since KasrCode is a constant there and
            // the amount lookups are not part of the pooled query.
            dgv1.RootTable.Columns["KasrCode"].Visible = true;
            dgv1.RootTable.Columns["GhestAmount"].Visible = true;
            // A positive code filters on that code in the selected region. The two pooled values
            // replace the code test with an IsGhest test, still within the region. Zero or a
            // negative value leaves codes and regions unfiltered, so only the date filter applies.
            if (kCode > 0)
            {
                kossoratCodeSelected = " where k.Code= @kasrCode and k.RegionId=@regionId";
                if (kCode == 1000000)
                {
                    kossoratCodeSelected = " where k.IsGhest > 0 and k.RegionId=@regionId";
                    dgv1.RootTable.Columns["KasrCode"].Visible = false;
                    dgv1.RootTable.Columns["GhestAmount"].Visible = false;
                }
                else if (kCode == 1000001)
                {
                    kossoratCodeSelected = " where k.IsGhest = 0 and k.RegionId=@regionId";
                    dgv1.RootTable.Columns["KasrCode"].Visible = false;
                    dgv1.RootTable.Columns["GhestAmount"].Visible = false;
                }

            }
            // Every mode keeps only postings whose document belongs to the current fiscal year, is
            // dated on or before the chosen date, and is neither of the two year-closing document
            // types. Balances are therefore as of that date and leave out closing entries. The
            // clause starts with "where" or with "and", depending on whether a code filter is
            // already present.
            if (kossoratCodeSelected == "")
                kossoratCodeSelected = " where df.docMiddleId in (select docMiddleId from docMiddles where docRowId in (select docRowId from docRows where docid in (select docid from docs where  DocType!='CloseFiscalYearTemporaryDoc' AND DocType!='CloseFiscalYearDoc' AND fiscalYearId=@fiscalYearId AND docs.issueDate<=@issueDate))) ";
            else
                kossoratCodeSelected = kossoratCodeSelected + " and df.docMiddleId in (select docMiddleId from docMiddles where docRowId in (select docRowId from docRows where docid in (select docid from docs where  DocType!='CloseFiscalYearTemporaryDoc' AND DocType!='CloseFiscalYearDoc' AND fiscalYearId=@fiscalYearId AND docs.issueDate<=@issueDate))) ";
            // HAVING drops any group whose debits and credits cancel, for example 700 debtor
            // against 700 creditor; ticking chkDisplayZero keeps those groups. The test uses
            // debtor minus creditor, so the sign flip for IsGhest = 0 codes has no effect on which
            // groups are dropped.
            string having = " having sum(df.debtor-df.creditor)!=0 ";
            if (chkDisplayZero.Checked)
                having = "";
            // Three query shapes follow. The two pooled ones add up across codes, with a constant
            // KasrCode per person. For a single code (the last else), each row is one person or
            // heir row for that code. That row also carries GhestAmount, the sum of the matching
            // Vams.GhestAmount rows whose RemainAmount > 0, and ShredShareAmount, read from
            // MemberHeirDeductionsCodes. MemberId and the heir ids appear in GROUP BY because SQL
            // Server requires columns used in those correlated subqueries to be grouped.
            string SelectText = "";

            // Pooled shape: the innermost query sums each member's or heir row's postings per
            // code, giving debtor minus creditor for IsGhest >= 1 and creditor minus debtor
            // otherwise. The middle query adds those sums per person under KasrCode 1000000. The
            // outer query makes the sum absolute and adds the labels. Example: codes netting 500
            // and -200 give remain 300. Members get HeirRow 0 and heirs their own HeirRow; UNION
            // also drops any row that is an exact duplicate across the two halves.
            if (kCode == 1000000)
            {
                // Tashkhis picks one of two labels from remain and IsGhest. Because remain was
                // already flipped for IsGhest = 0, the label follows the sign of debtor minus
                // creditor for both kinds: debtor above creditor gives the same label whatever
                // IsGhest is, and below gives the other. Only a zero balance differs: it gets the
                // first label when IsGhest >= 1 and the second when IsGhest = 0. The direction
                // lives only in this label, because remain is shown as a magnitude.
                SelectText =
                    "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                    "remain =case when remain<0 then - 1 * remain else remain end, " +
                    "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                    "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                    "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then " +
                    "N'بدهکار' else case when remain<0 and IsGhest = 0  then N'بدهکار' " +
                    "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                    "end end end end  from" +
                "(select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, " +
                "0 as HeirRow, 1000000 as KasrCode, 1 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end           from Personnel p " +
                "inner join MemberAcountIDs ma on p.PersonnelCode = ma.PersonelCode " +
                "inner join KossooratCodes k on ma.KossoratCodeID = k.ID inner join " +
                " docFormals df on df.accountId = ma.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName ,k.Code ,k.IsGhest" + having +
                " ) t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu " +
                " " +
                " union " +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "remain =case when remain<0 then - 1 * remain else remain end, " +
                "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then N'بدهکار' else case" +
                " when remain<0 and IsGhest = 0  then N'بدهکار' " +
                "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                "end end end end  from(" +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, ha.HeirRow" +

                ", 1000000 as KasrCode, " +
                "1 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end  " +
                "from Personnel p " +
                "inner join Heir H on H.ParentPersonnelCode = p.PersonnelCode " +
                "inner join HeirAcountIDs Ha on H.ID = Ha.HeirID " +
                "inner join  KossooratCodes k on Ha.KossoratCodeID = k.ID " +
                "inner join docFormals df " +
                "on df.accountId = Ha.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName, ha.HeirRow ,k.Code ,k.IsGhest " +
                having + ") t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu " +
                " order by PersonnelCode ";
            }
            else if (kCode == 1000001)
            {
                // Same shape as the 1000000 query, with the constants 1000001 and IsGhest 0. Since
                // the WHERE keeps only IsGhest = 0 codes, every inner sum is creditor minus
                // debtor.
                SelectText =
                    "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                    "remain =case when remain<0 then - 1 * remain else remain end, " +
                    "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                    "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                    "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then " +
                    "N'بدهکار' else case when remain<0 and IsGhest = 0  then N'بدهکار' " +
                    "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                    "end end end end  from" +
                "(select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, " +
                "0 as HeirRow, 1000001 as KasrCode, 0 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end           from Personnel p " +
                "inner join MemberAcountIDs ma on p.PersonnelCode = ma.PersonelCode " +
                "inner join KossooratCodes k on ma.KossoratCodeID = k.ID inner join " +
                " docFormals df on df.accountId = ma.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName ,k.Code ,k.IsGhest" + having +
                " ) t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu " +
                " " +
                " union " +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "remain =case when remain<0 then - 1 * remain else remain end, " +
                "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then N'بدهکار' else case" +
                " when remain<0 and IsGhest = 0  then N'بدهکار' " +
                "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                "end end end end  from(" +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, ha.HeirRow" +

                ", 1000001 as KasrCode, " +
                "0 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end  " +
                "from Personnel p " +
                "inner join Heir H on H.ParentPersonnelCode = p.PersonnelCode " +
                "inner join HeirAcountIDs Ha on H.ID = Ha.HeirID " +
                "inner join  KossooratCodes k on Ha.KossoratCodeID = k.ID " +
                "inner join docFormals df " +
                "on df.accountId = Ha.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName, ha.HeirRow ,k.Code ,k.IsGhest " +
                having + ") t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu " +
                " order by PersonnelCode ";
            }
            else
                SelectText =
                " select PersonnelCode,FirstName,LastName,HeirRow,KasrCode,IsGhest,remain=case when remain<0 then -1* remain else remain end ," +
                " KasrCodeComment=case when IsGhest>=1 then N'قسط' else N'پاره سهام' end, " +
                    "Tashkhis=case when remain<0 and IsGhest>=1 then " +
                    "N'بستانکار' else case when remain>=0 and IsGhest>=1 then N'بدهکار' else case" +
                    " when remain<0 and IsGhest=0  then N'بدهکار' " +
                    "  else case when remain>=0 and IsGhest=0 then N'بستانکار' " +
                    "end end end end," +
                    "GhestAmount,ShredShareAmount from" +
                    "( " +
                    "select p.PersonnelCode,p.FirstName,p.LastName" +
                    ",0 as HeirRow ,k.Code as KasrCode ,k.IsGhest, remain=case when k.IsGhest>=1 then sum(df.debtor-df.creditor) else sum(df.creditor-df.debtor) end," +
                    "(select sum(GhestAmount) from Vams where vams.MemberID=ma.MemberId and GhestCode=k.Code and RemainAmount>0 ) GhestAmount, " +
                    "(SELECT ShredShareAmount from MemberHeirDeductionsCodes where MemberId = ma.MemberId and DeductionsCodeID = k.Code) ShredShareAmount " +
                    "from Personnel p " +
                    "inner join MemberAcountIDs ma on p.PersonnelCode=ma.PersonelCode " +
                    "inner join KossooratCodes k on ma.KossoratCodeID=k.ID  " +
                    "inner join docFormals df on df.accountId=ma.AccountID " +
                    kossoratCodeSelected +
                    "group by p.PersonnelCode,p.FirstName,p.LastName ,k.Code ,k.IsGhest,ma.MemberId  " + having +

                    ") uuu " +
                    "union " +
                "select PersonnelCode,FirstName,LastName,HeirRow,KasrCode,IsGhest,remain=case when remain<0 then -1* remain else remain end ," +
                " KasrCodeComment=case when IsGhest>=1 then N'قسط' else N'پاره سهام' end, " +
                    "                    Tashkhis=case when remain<0 and IsGhest>=1 then " +
                    "N'بستانکار' else case when remain>=0 and IsGhest>=1 then N'بدهکار' else case" +
                    " when remain<0 and IsGhest=0  then N'بدهکار' " +
                    "  else case when remain>=0 and IsGhest=0 then N'بستانکار' " +
                    "end end end end ," +
                    "GhestAmount,ShredShareAmount from" +
                    "(  select p.PersonnelCode,p.FirstName,p.LastName," +
                    "ha.HeirRow ,k.Code as KasrCode ,k.IsGhest, remain=case when k.IsGhest>=1 then sum(df.debtor-df.creditor) else sum(df.creditor-df.debtor) end ,(select sum(GhestAmount) from Vams where vams.HeirId=ha.HeirID and GhestCode=k.Code and RemainAmount>0 ) GhestAmount, (SELECT ShredShareAmount from MemberHeirDeductionsCodes where HeirID=H.ID and DeductionsCodeID=k.Code) ShredShareAmount from Personnel p inner join Heir H on H.ParentPersonnelCode=p.PersonnelCode inner join HeirAcountIDs Ha on H.ID=Ha.HeirID " +
                    "inner join  KossooratCodes k on Ha.KossoratCodeID=k.ID " +

                    "inner join docFormals df " +
                    "on df.accountId=Ha.AccountID " +
                    kossoratCodeSelected +
                    "group by p.PersonnelCode,p.FirstName,p.LastName, ha.HeirRow ,k.Code ,k.IsGhest,ha.HeirID,h.ID  " + having +

                    ") uuu " +
                    "order by PersonnelCode ";

            // The grid is later bound to a copy of the query result held in this table, not to
            // tblTemp itself.
            DataTable tblCloneSource = new DataTable("RemainKasrCodeDT");
            tblCloneSource.Clear();
            DataTable tblTemp = new DataTable();
            string _constr = common.SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection con = new SqlConnection(_constr);

            // The read runs inside a transaction that is committed after Fill, or rolled back and
            // rethrown on error. The finally block disposes the transaction and closes the
            // connection on both paths.
            con.Open();
            SqlTransaction trans = con.BeginTransaction();
            try
            {
                // 1800 seconds allows the query up to 30 minutes, against the SqlCommand default
                // of 30 seconds.
                SqlCommand cmd = new SqlCommand(SelectText.ToString(), con, trans); cmd.CommandTimeout = 1800;
                // All four parameters are always added, even when the SQL text uses only some of
                // them; SQL Server accepts unused parameters. If no region is selected, @regionId
                // is DBNull, and k.RegionId = @regionId then matches no row.
                cmd.Parameters.AddWithValue("@kasrCode", kCode);
                cmd.Parameters.AddWithValue("@regionId", cmbRegion.SelectedValue ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@fiscalYearId", AccountingEngin.AccountingVariables.FiscalYearId);
                // The date goes in as the same long used in the range check above and is compared
                // with docs.issueDate.
                cmd.Parameters.AddWithValue("@issueDate", date);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(tblTemp);
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                trans.Dispose();
                con.Close();
            }


            frm.progressBar1.Value++;
            Application.DoEvents();
            if (tblTemp != null)
            {
                if (tblTemp.Rows.Count > 0)
                {
                    // The amount columns are reset on every run and then narrowed by the result.
                    // The "isghest" lookup matches the IsGhest column because DataTable column
                    // names are matched without regard to case.
                    dgv1.RootTable.Columns["GhestAmount"].Visible = true;
                    dgv1.RootTable.Columns["ShredShareAmount"].Visible = true;
                    // The first row decides: "0" hides GhestAmount, and any other value, such as
                    // "1" or "2", hides ShredShareAmount. In single-code mode every row carries
                    // the same code, which is what lets one row stand for the result.
                    if (tblTemp.Rows[0]["isghest"].ToString() == "0")
                        dgv1.RootTable.Columns["GhestAmount"].Visible = false;
                    else
                        dgv1.RootTable.Columns["ShredShareAmount"].Visible = false;

                    // Pooled rows have no per-code amounts, so both amount columns are hidden
                    // whatever the first row says.
                    if (kCode == 1000000 || kCode == 1000001)
                    {
                        dgv1.RootTable.Columns["GhestAmount"].Visible = false;
                        dgv1.RootTable.Columns["ShredShareAmount"].Visible = false;
                    }

                    tblCloneSource = tblTemp.Copy();
                    // An empty result unbinds the grid, so results from an earlier run do not stay
                    // on screen next to the new settings.
                    dgv1.SetDataBinding(tblCloneSource, "RemainKasrCodeDT");
                }
                else dgv1.SetDataBinding(null, "RemainKasrCodeDT");
            }
            else
                dgv1.SetDataBinding(null, "RemainKasrCodeDT");
            frm.Close();
        }
        #endregion btnOk_Click

        #region button Click
        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Validation, filters and parameters repeat those in btnOk_Click. The two copies have
            // to be kept in step for printed figures to match the grid.
            if (cmbKasrCode.SelectedIndex < 0)
            {
                common.FarsiMSGBox.Show("یک کد کسر انتخاب کنید");
                return;
            }
            long date = faDate.GetDateLong();
            if (date < AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) ||
                date > AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show(" تاریخ در محدوده سال مالی نمی باشد");
                return;
            }

            common.frmProgress frm = new common.frmProgress();
            frm.progressBar1.Maximum = 4;
            frm.TopLevel = true;
            frm.Show();
            Application.DoEvents();
            frm.progressBar1.Value++;
            Application.DoEvents();


            // As in btnOk_Click, a value beyond the int range would make int.Parse throw.
            int kCode = int.Parse(cmbKasrCode.SelectedValue.ToString());
            string kossoratCodeSelected = "";
            if (kCode > 0)
            {
                kossoratCodeSelected = " where k.Code= @kasrCode and k.RegionId=@regionId";
                if (kCode == 1000000)
                {
                    kossoratCodeSelected = " where k.IsGhest > 0 and k.RegionId=@regionId";
                    // Printing changes dgv1 only by hiding KasrCode for the pooled codes. The next
                    // btnOk_Click shows it again.
                    dgv1.RootTable.Columns["KasrCode"].Visible = false;
                }
                else if (kCode == 1000001)
                {
                    kossoratCodeSelected = " where k.IsGhest = 0 and k.RegionId=@regionId";
                    dgv1.RootTable.Columns["KasrCode"].Visible = false;
                }

            }
            if (kossoratCodeSelected == "")
                kossoratCodeSelected = " where df.docMiddleId in (select docMiddleId from docMiddles where docRowId in (select docRowId from docRows where docid in (select docid from docs where  DocType!='CloseFiscalYearTemporaryDoc' AND DocType!='CloseFiscalYearDoc' AND fiscalYearId=@fiscalYearId AND docs.issueDate<=@issueDate))) ";
            else
                kossoratCodeSelected = kossoratCodeSelected + " and df.docMiddleId in (select docMiddleId from docMiddles where docRowId in (select docRowId from docRows where docid in (select docid from docs where  DocType!='CloseFiscalYearTemporaryDoc' AND DocType!='CloseFiscalYearDoc' AND fiscalYearId=@fiscalYearId AND docs.issueDate<=@issueDate))) ";
            string having = " having sum(df.debtor-df.creditor)!=0 ";
            if (chkDisplayZero.Checked)
                having = "";
            // The single-code print query joins its halves with UNION ALL, so duplicate rows are
            // kept. Each half also computes its own Row_Number, so heir rows get RowOrder values
            // starting again at 1, and the final ORDER BY PersonnelCode interleaves the two
            // numberings.
            string SelectText = "";
            if (kCode == 1000000)
            {
                // The pooled query is wrapped in www so that Row_Number numbers member and heir
                // rows together, from 1 to n, in PersonnelCode order.
                SelectText =
                "  select Row_Number() over (order by PersonnelCode) RowOrder,* from " +
                "(select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "remain =case when remain<0 then - 1 * remain else remain end, " +
                "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then " +
                "N'بدهکار' else case when remain<0 and IsGhest = 0  then N'بدهکار' " +
                "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                "end end end end  from" +
                "(select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, " +
                "0 as HeirRow, 1000000 as KasrCode, 1 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end           from Personnel p " +
                "inner join MemberAcountIDs ma on p.PersonnelCode = ma.PersonelCode " +
                "inner join KossooratCodes k on ma.KossoratCodeID = k.ID inner join " +
                " docFormals df on df.accountId = ma.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName ,k.Code ,k.IsGhest" + having +

                " ) t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu " +
                " " +
                " union " +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "remain =case when remain<0 then - 1 * remain else remain end, " +
                "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then N'بدهکار' else case" +
                " when remain<0 and IsGhest = 0  then N'بدهکار' " +
                "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                "end end end end  from(" +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, " +
                "ha.HeirRow" +
                ", 1000000 as KasrCode, " +
                "1 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end  " +
                "from Personnel p " +
                "inner join Heir H on H.ParentPersonnelCode = p.PersonnelCode " +
                "inner join HeirAcountIDs Ha on H.ID = Ha.HeirID " +
                "inner join  KossooratCodes k on Ha.KossoratCodeID = k.ID inner join docFormals df " +
                "on df.accountId = Ha.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName, ha.HeirRow ,k.Code ,k.IsGhest " + having +
                ") t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu) www " +
                " order by PersonnelCode ";
            }
            else if (kCode == 1000001)
            {
                SelectText =
                "  select Row_Number() over (order by PersonnelCode) RowOrder,* from " +
                "(select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "remain =case when remain<0 then - 1 * remain else remain end, " +
                "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then " +
                "N'بدهکار' else case when remain<0 and IsGhest = 0  then N'بدهکار' " +
                "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                "end end end end  from" +
                "(select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, " +
                "0 as HeirRow, 1000001 as KasrCode, 0 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end           from Personnel p " +
                "inner join MemberAcountIDs ma on p.PersonnelCode = ma.PersonelCode " +
                "inner join KossooratCodes k on ma.KossoratCodeID = k.ID inner join " +
                " docFormals df on df.accountId = ma.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName ,k.Code ,k.IsGhest" + having +

                " ) t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu " +
                " " +
                " union " +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "remain =case when remain<0 then - 1 * remain else remain end, " +
                "KasrCodeComment =case when IsGhest>= 1 then N'بدهی' else N'سپرده' end, " +
                "Tashkhis =case when remain<0 and IsGhest>= 1 then " +
                "N'بستانکار' else case when remain>= 0 and IsGhest>= 1 then N'بدهکار' else case" +
                " when remain<0 and IsGhest = 0  then N'بدهکار' " +
                "  else case when remain>= 0 and IsGhest = 0 then N'بستانکار' " +
                "end end end end  from(" +
                "select PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest, " +
                "SUM(remain) remain from(  " +
                "select p.PersonnelCode, p.FirstName, p.LastName, " +
                "ha.HeirRow" +
                ", 1000001 as KasrCode, " +
                "0 as IsGhest, remain =" +
                "case when k.IsGhest >= 1 then sum(df.debtor - df.creditor) " +
                "else sum(df.creditor - df.debtor) end  " +
                "from Personnel p " +
                "inner join Heir H on H.ParentPersonnelCode = p.PersonnelCode " +
                "inner join HeirAcountIDs Ha on H.ID = Ha.HeirID " +
                "inner join  KossooratCodes k on Ha.KossoratCodeID = k.ID inner join docFormals df " +
                "on df.accountId = Ha.AccountID " +
                kossoratCodeSelected +
                " group by p.PersonnelCode,p.FirstName,p.LastName, ha.HeirRow ,k.Code ,k.IsGhest " + having +
                ") t " +
                "group by PersonnelCode, FirstName, LastName, HeirRow, KasrCode, IsGhest) uuu) www " +
                " order by PersonnelCode ";
            }
            else
                SelectText =
               "  select Row_Number() over (order by PersonnelCode) RowOrder," +
               "PersonnelCode,FirstName,LastName,HeirRow,KasrCode,IsGhest,remain=case when remain<0 then -1* remain else remain end ," +
                " KasrCodeComment=case when IsGhest>=1 then N'قسط' else N'پاره سهام' end, " +
                    "Tashkhis=case when remain<0 and IsGhest>=1 then " +
                    "N'بستانکار' else case when remain>=0 and IsGhest>=1 then N'بدهکار' else case" +
                    " when remain<0 and IsGhest=0  then N'بدهکار' " +
                    "  else case when remain>=0 and IsGhest=0 then N'بستانکار' " +
                    "end end end end,GhestAmount,ShredShareAmount from" +
                    "(  select p.PersonnelCode,p.FirstName,p.LastName" +
                    ",0 as HeirRow ,k.Code as KasrCode ,k.IsGhest, remain=case when k.IsGhest>=1 then sum(df.debtor-df.creditor) else sum(df.creditor-df.debtor) end,(select sum(GhestAmount) from Vams where vams.MemberID=ma.MemberId and GhestCode=k.Code and RemainAmount>0 ) GhestAmount, (SELECT ShredShareAmount from MemberHeirDeductionsCodes where MemberId=ma.MemberId and DeductionsCodeID=k.Code) ShredShareAmount " +
                    "from Personnel p " +
                    "inner join MemberAcountIDs ma on p.PersonnelCode=ma.PersonelCode " +
                    "inner join KossooratCodes k on ma.KossoratCodeID=k.ID " +
                    "inner join docFormals df on df.accountId=ma.AccountID " +
                    kossoratCodeSelected +
                    "group by p.PersonnelCode,p.FirstName,p.LastName ,k.Code ,k.IsGhest,ma.MemberId  " + having +

                    ") uuu " +
                    "union all select Row_Number() over (order by PersonnelCode) RowOrder,PersonnelCode,FirstName,LastName,HeirRow,KasrCode,IsGhest,remain=case when remain<0 then -1* remain else remain end ," +
                " KasrCodeComment=case when IsGhest>=1 then N'قسط' else N'پاره سهام' end, " +
                    "Tashkhis=case when remain<0 and IsGhest>=1 then " +
                    "N'بستانکار' else case when remain>=0 and IsGhest>=1 then N'بدهکار' else case" +
                    " when remain<0 and IsGhest=0  then N'بدهکار' " +
                    "  else case when remain>=0 and IsGhest=0 then N'بستانکار' " +
                    "end end end end ,GhestAmount,ShredShareAmount from" +
                    "(  select p.PersonnelCode,p.FirstName,p.LastName" +
                    ",ha.HeirRow ,k.Code as KasrCode ,k.IsGhest, remain=case when k.IsGhest>=1 then sum(df.debtor-df.creditor) else sum(df.creditor-df.debtor) end ,(select sum(GhestAmount) from Vams where vams.HeirId=ha.HeirID and GhestCode=k.Code and RemainAmount>0 ) GhestAmount, (SELECT ShredShareAmount from MemberHeirDeductionsCodes where HeirID=H.ID and DeductionsCodeID=k.Code) ShredShareAmount from Personnel p inner join Heir H on H.ParentPersonnelCode=p.PersonnelCode inner join HeirAcountIDs Ha on H.ID=Ha.HeirID " +
                    "inner join  KossooratCodes k on Ha.KossoratCodeID=k.ID " +
                    "inner join docFormals df " +
                    "on df.accountId=Ha.AccountID " +
                    kossoratCodeSelected +
                    "group by p.PersonnelCode,p.FirstName,p.LastName, ha.HeirRow ,k.Code ,k.IsGhest,ha.HeirID,h.id  " + having +

                    ") uuu " +
                    "order by PersonnelCode ";

            DataTable tblTemp = new DataTable();
            string _constr = common.SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection con = new SqlConnection(_constr);

            // Same transaction, timeout and parameter handling as in btnOk_Click. Here the result
            // feeds only the report, not the grid.
            con.Open();
            SqlTransaction trans = con.BeginTransaction();
            try
            {
                SqlCommand cmd = new SqlCommand(SelectText.ToString(), con, trans); cmd.CommandTimeout = 1800;
                cmd.Parameters.AddWithValue("@kasrCode", kCode);
                cmd.Parameters.AddWithValue("@regionId", cmbRegion.SelectedValue ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@fiscalYearId", AccountingEngin.AccountingVariables.FiscalYearId);
                cmd.Parameters.AddWithValue("@issueDate", date);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(tblTemp);
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                trans.Dispose();
                con.Close();
            }

            frm.progressBar1.Value++;
            Application.DoEvents();
            // The progress window is closed before any message box or report preview appears, so
            // it does not stay in front of them.
            frm.Close();
            if (tblTemp == null)
            {
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }

            // An empty result only shows a message and builds no report.
            if (tblTemp.Rows.Count <= 0)
            {
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
            }
            else
            {

                // Every column is untyped text because values are turned into display strings
                // first. The report gets only these nine columns, so IsGhest, GhestAmount and
                // ShredShareAmount are not printed.
                DataTable dt = new DataTable();

                dt.Columns.Add("RowOrder");
                dt.Columns.Add("PersonnelCode");
                dt.Columns.Add("FirstName");
                dt.Columns.Add("LastName");
                dt.Columns.Add("HeirRow");
                dt.Columns.Add("KasrCode");
                dt.Columns.Add("KasrCodeComment");
                dt.Columns.Add("Tashkhis");
                dt.Columns.Add("remain");

                long sum = 0;
                foreach (DataRow dr in tblTemp.Rows)
                {
                    DataRow row1 = dt.NewRow();
                    // Numeric fields go through common.commonFunction.getFarsiText before display;
                    // names and the two labels are copied unchanged.
                    row1["RowOrder"] = common.commonFunction.getFarsiText(dr["RowOrder"].ToString());
                    row1["PersonnelCode"] = common.commonFunction.getFarsiText(dr["PersonnelCode"].ToString());
                    row1["FirstName"] = dr["FirstName"].ToString();
                    row1["LastName"] = dr["LastName"].ToString();
                    row1["HeirRow"] = common.commonFunction.getFarsiText(dr["HeirRow"].ToString());
                    // The pooled values are internal switches, not real codes, so they print as a
                    // blank code cell.
                    if (dr["KasrCode"].ToString() == "1000000" || dr["KasrCode"].ToString() == "1000001")
                        row1["KasrCode"] = "";
                    else
                        row1["KasrCode"] = common.commonFunction.getFarsiText(dr["KasrCode"].ToString());
                    row1["KasrCodeComment"] = dr["KasrCodeComment"].ToString();
                    row1["Tashkhis"] = dr["Tashkhis"].ToString();
                    // The total adds magnitudes, because SQL has already made remain non-negative.
                    // Two rows of 1200 and 300 with different Tashkhis labels therefore total
                    // 1500, not 900. A remain string that long.TryParse rejects adds 0.
                    long s = 0;
                    long.TryParse(dr["remain"].ToString(), out s);
                    sum += s;
                    // The raw remain string is parsed for the total first; only the displayed cell
                    // is passed through changeToCurencyText and getFarsiText.
                    row1["remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dr["remain"].ToString()));
                    dt.Rows.Add(row1);
                }


                // A final total row is appended with every cell blank except the label in Tashkhis
                // and the summed remain, so it prints after the last data row.
                DataRow row2 = dt.NewRow();
                row2["RowOrder"] = "";
                row2["PersonnelCode"] = "";
                row2["FirstName"] = "";
                row2["LastName"] = "";
                row2["HeirRow"] = "";
                row2["KasrCode"] = "";
                row2["KasrCodeComment"] = "";
                row2["Tashkhis"] = "جمع کل";
                row2["remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(sum.ToString()));
                dt.Rows.Add(row2);

                // The layout comes from an encrypted resource. The names RegionName, DataSource1
                // and DataBand1 used below must exist in that layout.
                StiReport Reportr = new StiReport();

                Reportr.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintMemberRemainKasrCode, "<report-password>");
                //ارگان
                Reportr.Dictionary.Variables["RegionName"].Value = common.commonFunction.getFarsiText(AppSetting.ReportTitleForEtebar);
                // The heading variable is filled from AppSetting.ReportTitleForEtebar, not from
                // cmbRegion. The table is registered as DataSource1, and DataBand1 is pointed at
                // it, so the band repeats once per row of dt, total row included.
                Reportr.RegData("DataSource1", dt);

                ((Stimulsoft.Report.Components.StiDataBand)Reportr.Pages[0].Components["DataBand1"]).DataSourceName = "DataSource1";

                // Opens the report preview; no file is written here.
                Reportr.Show();
            }
        }
        #endregion button Click

        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbRegion_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Every region change rebinds cmbKasrCode and so resets the code choice. The listed
            // codes therefore always belong to the region the query later filters by @regionId.
            FillcmbKasrCode();
        }
        //Excel
        #region Excell
        private void button3_Click(object sender, EventArgs e)
        {
            // The export runs in the FileOk handler, which fires only when the user confirms a
            // file name; cancelling the dialog writes nothing.
            SFDRemainKasrCodeSave.ShowDialog();
        }

        private void SFDRemainKasrCodeSave_FileOk(object sender, CancelEventArgs e)
        {
            // FileMode.Create replaces any existing file of that name. The exporter writes dgv1 as
            // it is currently bound, so the file reflects the last btnOk_Click run.
            FileStream fs = new FileStream(SFDRemainKasrCodeSave.FileName, System.IO.FileMode.Create);
            GridInfoExport.Export(fs);
            fs.Close();
            // After the file is closed, Explorer opens on its folder so the user can find it.
            FileInfo exi = new FileInfo(SFDRemainKasrCodeSave.FileName);
            string path = exi.DirectoryName;
            Process.Start("explorer.exe", path);
        }

        #endregion
    }
}
