/*
 * Rebuilds the Form3 rows of one chosen region and writes matching Form3Behind rows, in one of two
 * modes chosen by the rdoSepordeh and rdoBedehi radio buttons. In the rdoSepordeh mode, Form3 rows
 * for IsGhest=0 codes are deleted and reinserted from positive docFormals balances of the current
 * fiscal year, first for members and then for heirs, and the same aggregation is read back to
 * write Form3Behind rows one at a time. In the rdoBedehi mode, a check query first compares
 * docFormals balances of IsGhest=1 codes with vams.RemainAmount and stops at the first mismatch;
 * otherwise each person and code gets one fresh Form3 row and one Form3Behind row, members before
 * heirs. All SQL filters depend on the region object found from cmbRegion.selectedCode, which the
 * constructor fills, and on the fiscal-year bounds from AccountingEngin. The OK and Exit buttons
 * are disabled while work runs and re-enabled before each return.
 */
using System;
using System.Data;
using System.Windows.Forms;
using common;
using System.Data.SqlClient;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter
{
    public partial class frmCreateForm3ForAllMemberCapital : DockContent
    {
        /// <summary>
        /// Builds the designer controls, resets the progress bar and fills cmbRegion; btnOK_Click
        /// relies on this combo for both selectedValue and selectedCode.
        /// </summary>
        public frmCreateForm3ForAllMemberCapital()
        {

            InitializeComponent();
            progressBar1.Value = 0;
            Common.CF.FillActiveRegionsCombo(cmbRegion, false);
        }

        /// <summary>
        /// Closes the docked window; the button is disabled during a run, so it can only be used
        /// between runs.
        /// </summary>
        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the whole batch on the UI thread, keeping the window responsive with
        /// Application.DoEvents between steps; every write is a separate SQL statement, so a run
        /// stopped partway leaves the steps already executed in place.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The designer sets selectedValue to -1, so clicking before a region is picked always
            // stops here, before any button is disabled or any data is touched.
            if (cmbRegion.selectedValue <= 0)
            {
                cmbRegion.Focus();
                FarsiMSGBox.Show("منطقه را مشخص نمائيد");
                return;
            }
            // Disabled before the first DoEvents call, because DoEvents processes pending clicks
            // and would otherwise let a second run start inside the first.
            btnOK.Enabled = false;
            BTNExit.Enabled = false;

            // The designer leaves both radio buttons unchecked, so neither mode runs until the
            // user picks one; with none picked the final else branch only shows a message.
            if (rdoSepordeh.Checked)
            {
                string msg = "آيا از ايجاد فرم 3 جهت تصحيح سپرده اعضاء در سيستم حقوق، مطمئن هستيد؟";
                // The default button is NO, and any answer other than Yes restores both buttons
                // and leaves all tables untouched.
                if (FarsiMSGBox.Show(msg, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                {
                    btnOK.Enabled = true;
                    BTNExit.Enabled = true;
                    return;
                }

                // Maximum is 10, but this branch raises Value only five times, so the bar stops at
                // half before it is reset to 0 when the branch finishes.
                progressBar1.Value = 0;
                progressBar1.Maximum = 10;
                progressBar1.Value++;

                DBAccess DB;

                DB = commonFunction.getDB();
                // Set once before the first statement, so the same DBAccess object serves every
                // delete, insert and select in this branch until DB.Clear.
                DB.KeepConnection = true;

                // reg.ID filters every statement below, reg.IsRetired becomes the IsBaz column
                // (true gives 1, otherwise 0), and reg.Title appears in the progress window
                // caption.
                RegionClass reg = Regions.GetRegionByCode(cmbRegion.selectedCode);

                // The inner KasrCode=k.code refers to the outer form3 row, so only rows whose
                // KasrCode is an IsGhest=0 code of this region linked to the person are removed;
                // the same person's rows for other codes stay.
                string sql = "delete from form3"
                         + "  where PersonCode in (select PersonelCode from MemberAcountIDs ma "
                         + " inner join KossooratCodes k on ma.KossoratCodeID=k.ID"
                         + " where k.IsGhest=0 and k.RegionId=" + reg.ID + " and KasrCode=k.code "
                         + " )";
                DB.ExecuteSQL(sql);

                progressBar1.Value++;

                // Inserts one row per member and code whose net creditor minus debtor in the
                // fiscal year is above zero. For example, postings of 500 and 100 credit with 200
                // debit give 400, stored as both AllAmount and RemainAmount; a net of 0 or less
                // inserts nothing. Amount comes from MemberHeirDeductionsCodes through a scalar
                // subquery, which must return at most one row per member and code or SQL Server
                // raises an error, and it is inserted as NULL when no row exists. HeirRow is 0,
                // IsSend is 0 and VamNo is NULL.
                sql = "INSERT INTO [Form3] " +
                 "([PersonCode] ,[KasrCode]  ,[ActionTypeId]  ,[ApplyDate]    ,[Amount]             ,[AllAmount] ,[RemainAmount] ,[HeirRow] ,[IsBaz] ,[RegionCode] ,[IsSend] ,[VamNo],[MonthNo],[CreateDate],[CreateTime])" +
                 " ( SELECT     Member.PersonelCode, k.Code as DeductionsCodeID, " +
                 "		2 AS ActionTypeId, 14991229 AS ApplyDate, " +
                 "       (select ShredShareAmount from MemberHeirDeductionsCodes mh where mh.memberID=Member.ID and mh.DeductionsCodeID=k.Code) as ShredShareAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS AllAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS RemainAmount, " +
                 " 0 as HeirRow, " + (reg.IsRetired == true ? "1" : "0") + " as IsBaz, " + reg.ID + " AS RegionCode, 0 AS IsSend, null AS vamno," + AppSetting.CurentMonth + " as MonthNo," + DateTimeManager.GetDateLong(DateTimeManager.GetNowDate()) + " as CreateDate, " + DateTimeManager.GetTimeLong(DateTime.Now) + " as CreateTime " +
                 " FROM  Member INNER JOIN " +
                  "       MemberAcountIDs ma on Member.id=ma.MemberId inner join " +
                  "       KossooratCodes k on ma.KossoratCodeID=k.ID inner join " +
                  "       docFormals ON ma.AccountID = docFormals.accountId " +
                 " where (Member.PersonelCode IN (SELECT PersonnelCode FROM Personnel WHERE AreaCodeID=" + reg.ID + ")) " +
                 " AND(docFormals.issueDate>=" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " AND(docFormals.issueDate<=" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " and k.IsGhest=0 and Member.SuspendState=1 and k.regionid=" + reg.ID +
                 " GROUP BY Member.PersonelCode, k.Code,Member.ID" +
                 " having SUM(docFormals.creditor - docFormals.debtor)>0 " +
                 " )";
                DB.ExecuteSQL(sql);
                // Repeats the SELECT part of the insert above, with the same joins, filters,
                // grouping and HAVING, to drive the Form3Behind rows; a filter changed in one of
                // the two queries and not the other makes the two tables disagree.
                sql = "SELECT     Member.PersonelCode, k.Code as DeductionsCodeID, " +
                 "		2 AS ActionTypeId, 14991229 AS ApplyDate, " +
                        "       (select ShredShareAmount from MemberHeirDeductionsCodes mh where mh.memberID=Member.ID and mh.DeductionsCodeID=k.Code) as ShredShareAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS AllAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS RemainAmount, " +
                 " 0 as HeirRow " +
                 " FROM  Member INNER JOIN " +
                  "       MemberAcountIDs ma on Member.id=ma.MemberId inner join " +
                  "       KossooratCodes k on ma.KossoratCodeID=k.ID inner join " +
                  "       docFormals ON ma.AccountID = docFormals.accountId " +
                 " where (Member.PersonelCode IN (SELECT PersonnelCode FROM Personnel WHERE AreaCodeID=" + reg.ID + ")) " +
                 " AND(docFormals.issueDate>=" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " AND(docFormals.issueDate<=" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " and k.IsGhest=0 and Member.SuspendState=1  and k.regionid=" + reg.ID +
                 " GROUP BY Member.PersonelCode, k.Code, Member.ID" +
                 " having SUM(docFormals.creditor - docFormals.debtor)>0";

                DB.SelectSql = sql;
                DataSet ds = DB.GetDataSet();

                // When no member has a positive balance, the loop and its progress window are
                // skipped and the branch goes on to heirs.
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    DataTable Table = ds.Tables[0];

                    frmProgress Fproc = new frmProgress();
                    Fproc.label1.Text = "در حال ایجاد فرم 3 " + reg.Title;
                    Fproc.TopLevel = true;
                    // Rows plus one keeps the per-row Value++ below Maximum, since a ProgressBar
                    // throws when Value goes past it; with 3 rows the maximum is 4 and Value ends
                    // at 3.
                    Fproc.progressBar1.Maximum = Table.Rows.Count + 1;
                    Application.DoEvents();
                    Fproc.Show();

                    DB.SetTableName("Form3Behind");


                    // Read once, then incremented locally for each row, so this pass writes
                    // consecutive IDs: a start of 101 with 3 rows gives 101, 102 and 103.
                    long id = DB.GetProperValue("ID");

                    foreach (DataRow row in Table.Rows)
                    {
                        // Removes the earlier log row with the same PersonCode, KasrCode and the
                        // fixed ActionTypeId, docId and Form3Operation values written below, so a
                        // rerun replaces entries instead of duplicating them.
                        sql = "delete from Form3Behind where PersonCode=" + row["PersonelCode"].ToString() + " and KasrCode=" + row["DeductionsCodeID"].ToString() + " and ActionTypeId=2 and docId=-1 and Form3Operation=" + 19;
                        DB.ExecuteSQL(sql);

                        // A NULL ShredShareAmount reads back as an empty string through
                        // DataRow.ToString and is replaced by Member.ShredShareAmountMin; the
                        // docId of -1 and Form3Operation of 19 must stay equal to the values in
                        // the delete above.
                        sql = " INSERT INTO [dbo].[Form3Behind] ([ID],[PersonCode],[KasrCode] ,[ActionTypeId],[ApplyDate],[Amount],[AllAmount],[RemainAmount], [HeirRow],[docId],[MonthNo],[Form3Operation],[IssueDate],[IssueTime]) Values (" + id + "," + row["PersonelCode"].ToString() + "," + row["DeductionsCodeID"].ToString()
                          + ",2," + "14991229,"
                          + (row["ShredShareAmount"].ToString() == "" ? Member.ShredShareAmountMin.ToString() : row["ShredShareAmount"].ToString())
                          + "," + row["AllAmount"].ToString() + "," + row["RemainAmount"].ToString() + "," + row["HeirRow"].ToString()
                          + ",-1," + AppSetting.CurentMonth + "," + 19 + "," + DateTimeManager.GetDateLong(DateTimeManager.GetNowDate()) + "," + DateTimeManager.GetTimeLong(DateTime.Now) + ")";
                        DB.ExecuteSQL(sql);
                        Application.DoEvents();
                        Fproc.progressBar1.Value++;
                        id++;
                    }
                    Fproc.Close();
                }
                Application.DoEvents();

                progressBar1.Value++;

                // Same pattern as the member delete, but matched through
                // HeirAcountIDs.HeirPersCode, and form3.HeirRow must also equal the account's
                // HeirRow, so each heir's rows are cleared separately.
                sql = "delete from form3"
                     + "  where PersonCode in (select HeirPersCode from HeirAcountIDs ma "
                     + " inner join KossooratCodes k on ma.KossoratCodeID=k.ID"
                     + " where k.IsGhest=0 and k.RegionId=" + reg.ID + " and KasrCode=k.code "
                     + "and form3.HeirRow=ma.HeirRow "
                     + ")";
                DB.ExecuteSQL(sql);

                progressBar1.Value++;

                // Heir rows are stored under Heir.ParentPersonnelCode and told apart by
                // Heir.HeirRow. Grouping by Heir.ID gives two heirs of one parent on the same code
                // two rows with their own HeirRow. The Amount subquery looks up
                // MemberHeirDeductionsCodes by HeirID instead of memberID.
                sql = "INSERT INTO [Form3] " +
                 "([PersonCode] ,[KasrCode]  ,[ActionTypeId]  ,[ApplyDate]    ,[Amount]             ,[AllAmount] ,[RemainAmount] ,[HeirRow] ,[IsBaz] ,[RegionCode] ,[IsSend] ,[VamNo],[MonthNo],[CreateDate],[CreateTime])" +
                 " ( SELECT     Heir.ParentPersonnelCode, k.Code as DeductionsCodeID, " +
                 "		2 AS ActionTypeId, 14991229 AS ApplyDate, " +
                        "       (select ShredShareAmount from MemberHeirDeductionsCodes mh where mh.HeirID=Heir.ID and mh.DeductionsCodeID=k.Code) as ShredShareAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS AllAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS RemainAmount, " +
                 " Heir.HeirRow as HeirRow, " + (reg.IsRetired == true ? "1" : "0") + " as IsBaz, " + reg.ID + " AS RegionCode, 0 AS IsSend, null AS vamno," + AppSetting.CurentMonth + " as MonthNo," + DateTimeManager.GetDateLong(DateTimeManager.GetNowDate()) + " as CreateDate, " + DateTimeManager.GetTimeLong(DateTime.Now) + " as CreateTime " +
                 " FROM  " +
                 "   Heir INNER JOIN " +
                  "        HeirAcountIDs ha on Heir.id=ha.HeirID inner join " +
                  "        KossooratCodes k on ha.KossoratCodeID=k.ID inner join " +
                  "        docFormals ON ha.AccountID = docFormals.accountId " +
                 " where (Heir.ParentPersonnelCode IN (SELECT PersonnelCode FROM Personnel WHERE AreaCodeID=" + reg.ID + ")) " +
                 " AND(docFormals.issueDate>=" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " AND(docFormals.issueDate<=" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " and k.IsGhest=0 and Heir.SuspendState=1  and k.regionid=" + reg.ID +
                 " GROUP BY Heir.ParentPersonnelCode, Heir.ID, k.Code, Heir.HeirRow" +
                 " having SUM(docFormals.creditor - docFormals.debtor)>0" +
                 ")";
                DB.ExecuteSQL(sql);

                progressBar1.Value++;

                // Mirrors the heir insert's SELECT so that the Form3Behind loop below sees the
                // same rows that reached Form3.
                sql = "SELECT     Heir.ParentPersonnelCode, k.Code as DeductionsCodeID, " +
                 "		2 AS ActionTypeId, 14991229 AS ApplyDate, " +
                        "       (select ShredShareAmount from MemberHeirDeductionsCodes mh where mh.HeirID=Heir.ID and mh.DeductionsCodeID=k.Code) as ShredShareAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS AllAmount, " +
                 "		SUM(docFormals.creditor - docFormals.debtor) AS RemainAmount, " +
                 " Heir.HeirRow as HeirRow " +
                 " FROM " +
                 "   Heir INNER JOIN " +
                  "        HeirAcountIDs ha on Heir.id=ha.HeirID inner join " +
                  "        KossooratCodes k on ha.KossoratCodeID=k.ID inner join " +
                  "        docFormals ON ha.AccountID = docFormals.accountId " +
                 " where (Heir.ParentPersonnelCode IN (SELECT PersonnelCode FROM Personnel WHERE AreaCodeID=" + reg.ID + ")) " +
                 " AND(docFormals.issueDate>=" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " AND(docFormals.issueDate<=" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + ")" +
                 " and k.IsGhest=0 and Heir.SuspendState=1  and k.regionid=" + reg.ID +
                 " GROUP BY Heir.ParentPersonnelCode, Heir.ID, k.Code, Heir.HeirRow" +
                 " having SUM(docFormals.creditor - docFormals.debtor)>0";

                DB.SelectSql = sql;
                DataSet ds2 = DB.GetDataSet();

                if (!commonFunction.isDataSetEmpty(ds2))
                {
                    DataTable Table2 = ds2.Tables[0];

                    frmProgress Fproc = new frmProgress();
                    Fproc.label1.Text = "در حال ایجاد فرم 3 " + reg.Title;
                    Fproc.TopLevel = true;
                    Fproc.progressBar1.Maximum = Table2.Rows.Count + 1;
                    Application.DoEvents();
                    Fproc.Show();

                    DB.SetTableName("Form3Behind");


                    // Read again because the member loop has already written rows to Form3Behind;
                    // the heir pass then counts up from the new starting value.
                    long id = DB.GetProperValue("ID");

                    foreach (DataRow row in Table2.Rows)
                    {
                        // Unlike the member pass, HeirRow is part of the match, so replacing one
                        // heir's entry does not remove a sibling's entry for the same parent and
                        // code.
                        sql = "delete from Form3Behind where PersonCode=" + row["ParentPersonnelCode"].ToString() + " and KasrCode=" + row["DeductionsCodeID"].ToString() + " and HeirRow=" + row["HeirRow"].ToString() + " and ActionTypeId=2 and docId=-1 and Form3Operation=" + 19;
                        DB.ExecuteSQL(sql);

                        sql = "INSERT INTO [dbo].[Form3Behind] ([ID],[PersonCode],[KasrCode] ,[ActionTypeId],[ApplyDate],[Amount],[AllAmount],[RemainAmount], [HeirRow],[docId],[MonthNo],[Form3Operation],[IssueDate],[IssueTime]) Values (" + id + "," + row["ParentPersonnelCode"].ToString() + "," + row["DeductionsCodeID"].ToString()
                          + ",2," + "14991229,"
                          + (row["ShredShareAmount"].ToString() == "" ? Member.ShredShareAmountMin.ToString() : row["ShredShareAmount"].ToString())
                          + "," + row["AllAmount"].ToString() + "," + row["RemainAmount"].ToString() + "," + row["HeirRow"].ToString()
                          + ",-1," + AppSetting.CurentMonth + "," + 19 + "," + DateTimeManager.GetDateLong(DateTimeManager.GetNowDate()) + "," + DateTimeManager.GetTimeLong(DateTime.Now) + ")";
                        DB.ExecuteSQL(sql);
                        Application.DoEvents();
                        Fproc.progressBar1.Value++;
                        id++;
                    }
                    Fproc.Close();
                }
                Application.DoEvents();


                // Called once, after both the member and heir passes, on the DBAccess object they
                // shared.
                DB.Clear();

                // One event is logged per completed run, not per row.
                common.EventsLogManager.SaveEvent(
                   new EventsLogClass("سرمايه اعضاء", "ايجاد فرم 3 جهت تصحيح سرمايه اعضاء",
                       -1, -1, EventLogOperation.Insert));

                FarsiMSGBox.Show("اطلاعات با موفقيت به فرم 3 منتقل گرديد");
                progressBar1.Value = 0;
            }
            else if (rdoBedehi.Checked)
            {
                // Runs a check query and then a data query for members, then the same pair for
                // heirs; a mismatch found by a check query ends the run before that group is
                // written.
                string msg = "آيا از ايجاد فرم 3 جهت تصحيح بدهی اعضاء در سيستم حقوق، مطمئن هستيد؟";
                if (FarsiMSGBox.Show(msg, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                {
                    btnOK.Enabled = true;
                    BTNExit.Enabled = true;
                    return;
                }

                // Both bounds are read once and shared by all four queries below, so every query
                // covers the same fiscal year.
                long startDate = AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId);
                long endDate = AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId);

                frmProgress Fproc2 = new frmProgress();
                Fproc2.label1.Text = "در حال بررسی و انجام عملیات ...  ";
                Fproc2.TopLevel = true;
                // Maximum is 6, but only the four queries below raise Value, so this window tops
                // out at four steps.
                Fproc2.progressBar1.Maximum = 6;
                Application.DoEvents();
                Fproc2.Show();

                RegionClass reg = Regions.GetRegionByCode(cmbRegion.selectedCode);
                string connectionString = SQLDB.SQL_SERVER_CONNECTION;
                // Each query in this branch opens its own SqlConnection and transaction only to
                // read; the transaction is disposed without a commit, which leaves the read-only
                // query unaffected.
                SqlConnection sqlConn = new SqlConnection(connectionString);
                sqlConn.Open();
                SqlTransaction trans = sqlConn.BeginTransaction();
                DataSet ds = new DataSet();
                try
                {

                    // Lists members whose ledger balance for an IsGhest=1 code differs from the
                    // loans' remaining amounts. The inner query returns, per member, code and loan
                    // RemainAmount, the net debit sum(debtor) minus sum(creditor) over the fiscal
                    // year. The outer query sums RemainVam per person, code and balance. For
                    // example, a balance of 1,200 with two loans left at 700 and 500 matches and
                    // returns nothing; loans at 700 and 400 give 1,100, so the row is returned and
                    // the run stops.
                    string sqlzx = " select * from ( select PersonelCode as PersonnelCode,GhestCode kasrcode, max(vamno) as vamno,max(amount) amount,max(allamount) as allamount ,RemainAmount,sum(RemainVam) as RemainVam from(" +
                        " select ma2.PersonelCode, v.GhestCode, " +
                        " 		max(v.ordernumber) as vamno, " +
                        " 		max(v.GhestAmount) amount, " +
                        " 		max(v.PaymentAmount) as allamount," +
                        " 		sum(df.debtor)-sum(df.creditor) as RemainAmount, v.RemainAmount as RemainVam" +
                        " from" +
                        " 	docFormals df " +
                        "	inner join MemberAcountIDs ma2 " +
                        " on df.AccountID=ma2.AccountID" +
                        "	inner join Personnel p on p.PersonnelCode=ma2.PersonelCode " +
                        "	inner join member m" +
                        " on m.PersonelCode=p.PersonnelCode" +
                        "	inner join KossooratCodes k2 on ma2.KossoratCodeID=k2.ID " +
                        "	inner join vams v" +
                        "	on v.GhestCode=k2.Code and ma2.MemberId=v.MemberID and m.id=v.MemberID" +

                        " where " +
                        " 	df.issueDate>=" + startDate + " and df.issueDate<=" + endDate + "" +
                        "   and k2.IsGhest=1 and p.AreaCodeID=" + reg.ID +
                        "	and v.RemainAmount>0 and LoanState>=8" +
                        "	and m.SuspendState=1 and RegionId=" + reg.ID +
                        "	group by ma2.PersonelCode, v.MemberID, v.GhestCode, v.RemainAmount" +

                        " )we where RemainAmount>0  " +
                        "  group by PersonelCode,GhestCode,RemainAmount) tt where RemainAmount!=RemainVam"
                        ;

                    SqlCommand Cmd = new SqlCommand(sqlzx.ToString(), sqlConn, trans);
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    // Raised from the 30-second default to 1800 seconds before Fill runs, so the
                    // long grouped query has time to finish.
                    Cmd.CommandTimeout = 1800;
                    Application.DoEvents();
                    da.Fill(ds);
                    Fproc2.progressBar1.Value++;
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // The progress window is closed before rethrowing so it does not stay open
                    // over the form; the finally block disposes the transaction and closes the
                    // connection either way.
                    Fproc2.Close();
                    throw ex;
                }
                finally
                {
                    trans.Dispose();
                    sqlConn.Close();
                }

                // Any row means a mismatch: only the first PersonnelCode is shown, the buttons are
                // restored and nothing in Form3 has changed yet.
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    Fproc2.Close();
                    FarsiMSGBox.Show("بین مانده وام و صورتحساب اعضاء اختلاف وجود دارد " + Environment.NewLine +
                        "از طریق منوی مشاهده اختلاف وام با صورتحساب مغایرت ها را از بین ببرید" + Environment.NewLine +
                        "سپس اقدام نمایید یکی از کد های پرسنلی موجود" + ds.Tables[0].Rows[0]["PersonnelCode"].ToString() + " است");
                    btnOK.Enabled = true;
                    BTNExit.Enabled = true;
                    return;
                }

                sqlConn = new SqlConnection(connectionString);
                sqlConn.Open();
                trans = sqlConn.BeginTransaction();
                DataSet ds1 = new DataSet();
                try
                {
                    // Same inner aggregation as the check, without the mismatch filter. For each
                    // person and code it gives the ledger balance as RemainAmount, the highest
                    // loan ordernumber as vamno, the highest GhestAmount as amount and the highest
                    // PaymentAmount as allamount.
                    string sqlz = " select PersonelCode as PersonnelCode,GhestCode kasrcode, max(vamno) as vamno,max(amount) amount,max(allamount) as allamount ,RemainAmount from(" +
                        " select ma2.PersonelCode, v.GhestCode, " +
                        " 		max(v.ordernumber) as vamno, " +
                        " 		max(v.GhestAmount) amount, " +
                        " 		max(v.PaymentAmount) as allamount," +
                        " 		sum(df.debtor)-sum(df.creditor) as RemainAmount, v.RemainAmount as RemainVam" +
                        " from" +
                        " 	docFormals df " +
                        "	inner join MemberAcountIDs ma2 " +
                        " on df.AccountID=ma2.AccountID" +
                        "	inner join Personnel p on p.PersonnelCode=ma2.PersonelCode " +
                        "	inner join member m" +
                        " on m.PersonelCode=p.PersonnelCode" +
                        "	inner join KossooratCodes k2 on ma2.KossoratCodeID=k2.ID " +
                        "	inner join vams v" +
                        "	on v.GhestCode=k2.Code and ma2.MemberId=v.MemberID and m.id=v.MemberID" +

                        " where " +
                        " 	df.issueDate>=" + startDate + " and df.issueDate<=" + endDate + "" +
                        "   and k2.IsGhest=1 and p.AreaCodeID=" + reg.ID +
                        "	and v.RemainAmount>0 and LoanState>=8" +
                        "	and m.SuspendState=1 and RegionId=" + reg.ID +
                        "	group by ma2.PersonelCode, v.MemberID, v.GhestCode, v.RemainAmount" +

                        " )we where RemainAmount>0  " +
                        "  group by PersonelCode,GhestCode,RemainAmount"
                        ;

                    SqlCommand Cmd = new SqlCommand(sqlz.ToString(), sqlConn, trans);
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    Cmd.CommandTimeout = 1800;
                    Application.DoEvents();
                    da.Fill(ds1);
                    Fproc2.progressBar1.Value++;
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    Fproc2.Close();
                    throw ex;
                }
                finally
                {
                    trans.Dispose();
                    sqlConn.Close();
                }

                // One DBAccess object serves every Form3 and Form3Behind write of both the member
                // and heir loops and is disconnected at the end or on the heir mismatch return.
                DBAccess DB = commonFunction.getDB();
                DB.KeepConnection = true;
                if (!commonFunction.isDataSetEmpty(ds1))
                {
                    progressBar1.Value = 0;
                    // Rows plus one, so the per-row Value++ stays within Maximum.
                    progressBar1.Maximum = ds1.Tables[0].Rows.Count + 1;
                    foreach (DataRow row in ds1.Tables[0].Rows)
                    {
                        progressBar1.Value++;
                        Application.DoEvents();

                        DB.RemoveCondition();
                        // Finds existing actionTypeid=1 rows for this member and code; Heirrow<=0
                        // limits the match to member rows and excludes heir rows.
                        DB.SelectSql = "select * from form3 where personCode=" + row["personnelCode"].ToString() + " and kasrCode=" + row["kasrCode"].ToString() + " and actionTypeid=1 and Heirrow<=0";
                        DataSet dsa = DB.GetDataSet();
                        if (!commonFunction.isDataSetEmpty(dsa))
                        {
                            int cnt = 0;
                            // A pair is replaced only if every such row has issend equal to 1.
                            // With two rows, both sent, cnt reaches 2 and processing goes on; if
                            // one is unsent, cnt is 1, so the pair is skipped by continue. The
                            // sent rows have already been deleted at that point. The delete
                            // removes all sent rows on its first run, so later runs delete
                            // nothing.
                            foreach (DataRow rr in dsa.Tables[0].Rows)
                            {
                                if (rr["issend"].ToString() == "1")
                                {
                                    DB.ExecuteSQL("delete from form3 where personCode=" + row["personnelCode"].ToString() + " and kasrCode=" + row["kasrCode"].ToString() + " and actionTypeid=1 and issend=1 and Heirrow<=0");
                                    cnt++;
                                }
                            }
                            if (dsa.Tables[0].Rows.Count != cnt)
                                continue;
                        }

                        // Clears every remaining member row of any action type for this person and
                        // code, so exactly one row exists after the insert below.
                        DB.ExecuteSQL("delete from form3 where personCode=" + row["personnelCode"].ToString() + " and kasrCode=" + row["kasrCode"].ToString() + " and Heirrow<=0");
                        // Unlike the other branch, ApplyDate is today's date and VamNo is the
                        // highest loan ordernumber; HeirRow is 0 and IsSend is 0.
                        string sqlx = "INSERT INTO [dbo].[Form3]([PersonCode],[KasrCode],[ActionTypeId],[ApplyDate],[Amount],[AllAmount],[RemainAmount],[HeirRow],[IsBaz],[RegionCode],[IsSend],[VamNo],[MonthNo],[CreateDate],[CreateTime]) VALUES (" + row["personnelCode"].ToString() + "," + row["kasrCode"].ToString() + ",2," + DateTimeManager.GetNowDateLong() + "," + row["amount"].ToString() + "," + row["allamount"].ToString() + "," + row["remainamount"].ToString() + ",0," + (reg.IsRetired == true ? 1 : 0) + "," + reg.ID + ",0," + row["vamno"].ToString() + "," + AppSetting.CurentMonth + "," + DateTimeManager.GetNowDateLong() + "," + DateTimeManager.GetNowTime() + ")";
                        DB.ExecuteSQL(sqlx);
                        DB.RemoveCondition();
                        DB.SetTableName("Form3Behind");
                        // Read fresh for every row, because each iteration inserts one Form3Behind
                        // row before the next read.
                        long id = DB.GetProperValue("ID");
                        // No matching Form3Behind delete runs in this branch, so every run adds
                        // another log row with docId 0 and Form3Operation 2 for each pair it
                        // writes.
                        sqlx = "INSERT INTO [dbo].[Form3Behind]([ID],[PersonCode],[KasrCode],[ActionTypeId],[ApplyDate],[Amount],[AllAmount],[RemainAmount],[HeirRow],[docId],[MonthNo],[Form3Operation],[IssueDate],[IssueTime]) VALUES (" + id + "," + row["personnelCode"].ToString() + "," + row["kasrCode"].ToString() + ",2," + DateTimeManager.GetNowDateLong() + "," + row["amount"].ToString() + "," + row["allamount"].ToString() + "," + row["remainamount"].ToString() + ",0,0," + AppSetting.CurentMonth + ",2," + DateTimeManager.GetNowDateLong() + "," + DateTimeManager.GetNowTime() + ")";
                        DB.ExecuteSQL(sqlx);
                    }
                    progressBar1.Value = 0;
                }
                // The member rows written above are already in Form3 when this heir check runs, so
                // a heir mismatch stops the run with the member pass complete.
                sqlConn = new SqlConnection(connectionString);
                sqlConn.Open();
                trans = sqlConn.BeginTransaction();
                DataSet ds11 = new DataSet();
                try
                {
                    // Same check as for members, but through HeirAcountIDs and Heir, with HeirRow
                    // added to both groupings so each heir is compared against its own loans;
                    // PersonnelCode here is HeirAcountIDs.HeirPersCode.
                    string sqlz = " select * from (select PersonnelCode, HeirRow, GhestCode kasrcode,max(vamno) as vamno,max(amount) amount,max(allamount) as allamount ,RemainAmount,sum(RemainVam) as RemainVam from(" +
                        " select Ha.HeirPersCode as PersonnelCode, ha.HeirRow, v.GhestCode, " +
                        " 		max(v.ordernumber) as vamno, " +
                        " 		max(v.GhestAmount) amount, " +
                        " 		max(v.PaymentAmount) as allamount," +
                        " 		sum(df.debtor)-sum(df.creditor) as RemainAmount, v.RemainAmount as RemainVam" +
                        " from" +
                        " 	docFormals df " +
                        "	inner join HeirAcountIDs Ha" +
                        "	on df.AccountID=Ha.AccountID" +
                        "	inner join Personnel p on p.PersonnelCode=Ha.HeirPersCode "+
                        "	inner join Heir H on H.ParentPersonnelCode=p.PersonnelCode "+
                        "	inner join KossooratCodes k2 on Ha.KossoratCodeID=k2.ID " +
                        "	inner join vams v" +
                    "	on v.GhestCode=k2.Code and Ha.HeirID=v.HeirId and H.id = v.HeirId" +
                        "	where " +
                        " 	df.issueDate>=" + startDate + " and df.issueDate<=" + endDate + "" +
                        "   and k2.IsGhest=1 and p.AreaCodeID=" + reg.ID +
                        "	and v.RemainAmount>0 and LoanState>=8" +
                        "	and H.SuspendState=1 and RegionId=" + reg.ID +
                        "	group by Ha.HeirPersCode, v.HeirId, v.GhestCode, v.RemainAmount, ha.HeirRow" +

                        " )we where RemainAmount>0  " +
                        "  group by PersonnelCode,GhestCode,RemainAmount,HeirRow) tt where RemainAmount!=RemainVam "
                        ;

                    SqlCommand Cmd = new SqlCommand(sqlz.ToString(), sqlConn, trans);
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    Cmd.CommandTimeout = 1800;
                    Application.DoEvents();
                    da.Fill(ds11);
                    Fproc2.progressBar1.Value++;
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    Fproc2.Close();
                    throw ex;
                }
                finally
                {
                    trans.Dispose();
                    sqlConn.Close();
                }
                // Reports the first mismatching code together with its HeirRow, disconnects the
                // write connection and restores the buttons before returning.
                if (!commonFunction.isDataSetEmpty(ds11))
                {
                    Fproc2.Close();
                    FarsiMSGBox.Show("بین مانده وام و صورتحساب اعضاء اختلاف وجود دارد " + Environment.NewLine +
                        "از طریق منوی مشاهده اختلاف وام با صورتحساب مغایرت ها را از بین ببرید" + Environment.NewLine +
                        "سپس اقدام نمایید یکی از کد های پرسنلی موجود" + ds11.Tables[0].Rows[0]["PersonnelCode"].ToString() + Environment.NewLine +
                        " ردیف ورثه " + ds11.Tables[0].Rows[0]["HeirRow"].ToString() + " است "
                        );
                    DB.DisConnect();
                    btnOK.Enabled = true;
                    BTNExit.Enabled = true;
                    return;
                }

                sqlConn = new SqlConnection(connectionString);
                sqlConn.Open();
                trans = sqlConn.BeginTransaction();
                DataSet ds2 = new DataSet();
                try
                {
                    // Same aggregation as the heir check without the mismatch filter, ordered by
                    // PersonnelCode so that one person's heir rows are processed together.
                    string sqlz = "select PersonnelCode, HeirRow, GhestCode kasrcode,max(vamno) as vamno,max(amount) amount,max(allamount) as allamount ,RemainAmount from(" +
                        " select Ha.HeirPersCode as PersonnelCode, ha.HeirRow, v.GhestCode, " +
                        " 		max(v.ordernumber) as vamno, " +
                        " 		max(v.GhestAmount) amount, " +
                        " 		max(v.PaymentAmount) as allamount," +
                        " 		sum(df.debtor)-sum(df.creditor) as RemainAmount, v.RemainAmount as RemainVam" +
                        " from" +
                        " 	docFormals df " +
                        "	inner join HeirAcountIDs Ha" +
                        "	on df.AccountID=Ha.AccountID" +
                        "	inner join Personnel p on p.PersonnelCode=Ha.HeirPersCode " +
                        "	inner join Heir H on H.ParentPersonnelCode=p.PersonnelCode " +
                        "	inner join KossooratCodes k2 on Ha.KossoratCodeID=k2.ID " +
                        "	inner join vams v" +
                    "	on v.GhestCode=k2.Code and Ha.HeirID=v.HeirId and H.id = v.HeirId" +
                        "	where " +
                        " 	df.issueDate>=" + startDate + " and df.issueDate<=" + endDate + "" +
                        "   and k2.IsGhest=1 and p.AreaCodeID=" + reg.ID +
                        "	and v.RemainAmount>0 and LoanState>=8" +
                        "	and H.SuspendState=1 and RegionId=" + reg.ID +
                        "	group by Ha.HeirPersCode, v.HeirId, v.GhestCode, v.RemainAmount, ha.HeirRow" +

                        " )we where RemainAmount>0  " +
                        "  group by PersonnelCode,GhestCode,RemainAmount,HeirRow order by PersonnelCode"


                        ;

                    SqlCommand Cmd = new SqlCommand(sqlz.ToString(), sqlConn, trans);
                    SqlDataAdapter da = new SqlDataAdapter(Cmd);
                    Cmd.CommandTimeout = 1800;
                    Application.DoEvents();
                    da.Fill(ds2);
                    Fproc2.progressBar1.Value++;
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    Fproc2.Close();
                    throw ex;
                }
                finally
                {
                    trans.Dispose();
                    sqlConn.Close();
                }



                if (!commonFunction.isDataSetEmpty(ds2))
                {
                    progressBar1.Value = 0;
                    progressBar1.Maximum = ds2.Tables[0].Rows.Count + 1;

                    foreach (DataRow row in ds2.Tables[0].Rows)
                    {
                        progressBar1.Value++;
                        Application.DoEvents();

                        DB.RemoveCondition();
                        // Matches on the exact HeirRow instead of Heirrow<=0, so only this heir's
                        // actionTypeid=1 rows are checked and removed.
                        DB.SelectSql = "select * from form3 where personCode=" + row["personnelCode"].ToString() + " and kasrCode=" + row["kasrCode"].ToString() + " and actionTypeid=1 and Heirrow=" + row["Heirrow"].ToString();
                        DataSet dsa = DB.GetDataSet();

                        if (!commonFunction.isDataSetEmpty(dsa))
                        {
                            int cnt = 0;
                            foreach (DataRow rr in dsa.Tables[0].Rows)
                            {
                                if (rr["issend"].ToString() == "1")
                                {
                                    DB.ExecuteSQL("delete from form3 where personCode=" + row["personnelCode"].ToString() + " and kasrCode=" + row["kasrCode"].ToString() + " and actionTypeid=1 and issend=1 and Heirrow=" + row["Heirrow"].ToString());
                                    cnt++;
                                }
                            }
                            if (dsa.Tables[0].Rows.Count != cnt)
                                continue;
                        }

                        // Removes all of this heir's rows for the code, so the insert below leaves
                        // exactly one row for this heir.
                        DB.ExecuteSQL("delete from form3 where personCode=" + row["personnelCode"].ToString() + " and kasrCode=" + row["kasrCode"].ToString() + " and Heirrow=" + row["Heirrow"].ToString());
                        string sqlx = "INSERT INTO [dbo].[Form3]([PersonCode],[KasrCode],[ActionTypeId],[ApplyDate],[Amount],[AllAmount],[RemainAmount],[HeirRow],[IsBaz],[RegionCode],[IsSend],[VamNo],[MonthNo],[CreateDate],[CreateTime]) VALUES (" + row["personnelCode"].ToString() + "," + row["kasrCode"].ToString() + ",2," + DateTimeManager.GetNowDateLong() + "," + row["amount"].ToString() + "," + row["allamount"].ToString() + "," + row["remainamount"].ToString() + "," + row["Heirrow"].ToString() + "," + (reg.IsRetired == true ? 1 : 0) + "," + reg.ID + ",0," + row["vamno"].ToString() + "," + AppSetting.CurentMonth + "," + DateTimeManager.GetNowDateLong() + "," + DateTimeManager.GetNowTime() + ")";
                        DB.ExecuteSQL(sqlx);
                        DB.RemoveCondition();
                        DB.SetTableName("Form3Behind");
                        long id = DB.GetProperValue("ID");
                        // The heir's HeirRow is written to both Form3 and Form3Behind, keeping the
                        // two tables keyed the same way as the member pass with HeirRow 0.
                        sqlx = "INSERT INTO [dbo].[Form3Behind]([ID],[PersonCode],[KasrCode],[ActionTypeId],[ApplyDate],[Amount],[AllAmount],[RemainAmount],[HeirRow],[docId],[MonthNo],[Form3Operation],[IssueDate],[IssueTime]) VALUES (" + id + "," + row["personnelCode"].ToString() + "," + row["kasrCode"].ToString() + ",2," + DateTimeManager.GetNowDateLong() + "," + row["amount"].ToString() + "," + row["allamount"].ToString() + "," + row["remainamount"].ToString() + "," + row["Heirrow"].ToString() + ",0," + AppSetting.CurentMonth + ",2," + DateTimeManager.GetNowDateLong() + "," + DateTimeManager.GetNowTime() + ")";
                        DB.ExecuteSQL(sqlx);
                    }

                }

                progressBar1.Value = 0;


                DB.DisConnect();

                // Closed only after both passes, so a run with no heir rows still reaches this
                // point and ends with the success message.
                Fproc2.Close();
                FarsiMSGBox.Show("عملیات با موفقیت به پایان رسید.");
            }
            else
            {
                // Reached only when neither radio button is checked; the buttons are re-enabled
                // below.
                FarsiMSGBox.Show("نوع ایجاد فرم 3 از نظر سپرده یا بدهی را مشخص نمائيد");
            }

            btnOK.Enabled = true;
            BTNExit.Enabled = true;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this handler sees keys pressed in any child
        /// control before that control does, and passes the form, sender and event to
        /// HandleKeyDown.
        /// </summary>
        private void frmCreateForm3ForAllMemberCapital_KeyDown(object sender, KeyEventArgs e)
        {
            String outString = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        private void rdoBedehi_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
