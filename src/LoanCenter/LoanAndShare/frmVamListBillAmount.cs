/*
 * Builds a report of installment loans whose payroll deduction code still has a positive account
 * balance, for one region or all, up to a chosen date. The constructor fills the region list and
 * sets the date. btnOk_Click and btnPrint_Click build the same multi-statement SQL batch: member
 * loans are staged into #t1 and grouped into #t2, heirs' loans optionally into #t3 and #t4, and
 * each group is joined to docFormals ledger rows from the fiscal year start to the chosen date.
 * btnOk_Click binds the result to the grid. btnPrint_Click turns it into Farsi text rows with a
 * totals row and shows a Stimulsoft report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using common;
using AccountingEngin;

namespace LoanCenter.LoanAndShare
{
    public partial class frmVamListBillAmount : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public frmVamListBillAmount()
        {
            // Must run first, because FillcmbRegion and faDate use controls that
            // InitializeComponent creates.
            InitializeComponent();
            FillcmbRegion();
            // The date picker starts at today, so a query run without changing it covers the
            // fiscal year up to now.
            this.faDate.SetDate(DateTime.Now);
        }
        private void FillcmbRegion()
        {
            // Clearing Items and blanking the member names resets the combo before the DataTable
            // is bound to it as its DataSource.
            this.cmbRegion.Items.Clear();
            this.cmbRegion.DisplayMember = "";
            this.cmbRegion.ValueMember = "";
            RegionClass[] RegionAr = Regions.GetAllRegions();
            DataTable RegionDT = new DataTable("aaa");
            RegionDT.Columns.Add("Title", Type.GetType("System.String"));
            RegionDT.Columns.Add("RegionCode", Type.GetType("System.Int64"));

            // Row zero, titled "همه", has RegionCode 0. Both click handlers add a region filter
            // only when the selected code is above 0, so this row means every region.
            DataRow DR0 = RegionDT.NewRow();
            DR0["Title"] = "همه";
            DR0["RegionCode"] = 0;
            RegionDT.Rows.Add(DR0);
            foreach (RegionClass RC in RegionAr)
            {
                DataRow DR = RegionDT.NewRow();
                DR["Title"] = RC.Title;
                // Region codes arrive as strings and are parsed to long to match the Int64 column.
                // A code that is not numeric throws here and stops the form from opening.
                DR["RegionCode"] = long.Parse(RC.Code);
                RegionDT.Rows.Add(DR);
            }
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue yields
            // RegionCode as soon as binding happens.
            cmbRegion.DisplayMember = "Title";
            cmbRegion.ValueMember = "RegionCode";
            this.cmbRegion.DataSource = RegionDT;
        }

        /// <summary>
        /// Runs the whole query synchronously on the UI thread and binds the rows to dgv1. The
        /// progress form has Maximum 4 and is stepped at fixed points so the user sees it advance
        /// during a query that can be long.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            frmProgress myPr = new frmProgress();
            myPr.progressBar1.Maximum = 4;
            myPr.TopLevel = true;
            myPr.Show();
            // DoEvents lets the newly shown progress form paint before the blocking work starts.
            Application.DoEvents();
            myPr.progressBar1.Value++;
            Application.DoEvents();
            // The chosen date as a long is used both as the latest loan pay date and as the upper
            // bound of ledger issue dates. sDate, the start of the current fiscal year, is the
            // lower bound.
            long todayDate = faDate.GetDateLong();
            long sDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            common.DBAccess db = commonFunction.getDB();
            string SBD1 = "";
            // The shared filter keeps loans with LoanState of at least 8, a positive RemainAmount,
            // a deduction code flagged IsGhest, and a pay date on or before the chosen date. It is
            // appended to both the member and heir SELECTs.
            string WHS = " where LoanState>="+ 8 + " and RemainAmount>0 and k.IsGhest=1 and v.paydate<="+todayDate;
            // SelectedValue comes from the RegionCode column, so it parses as long. With the "همه"
            // row, 0, no AreaCodeID condition is added.
            long regionCode = long.Parse(cmbRegion.SelectedValue.ToString());
            if (regionCode > 0)
                WHS += " and AreaCodeID=" + regionCode;
            // Each drop is wrapped in an empty catch, so a table that does not exist is ignored
            // and the batch can create it again with SELECT INTO.
            try
            {
                db.ExecuteSQL("drop table #t1");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t2");
            }
            catch
            {
            }
            // ghestcount is the number of installments: PaymentAmount divided by GhestAmount,
            // rounded up. For example, 1,000,000 / 300,000 = 3.33 gives 4. When GhestAmount is 0,
            // nullif makes it null and isnull turns that into 1, so the count equals
            // PaymentAmount. Member rows get HeirRow 0.
            SBD1 = @"select  FirstName+ ' ' +LastName FLName,v.PaymentAmount,k.Comment,v.PayDate, Ceiling(PaymentAmount*1.0/isnull(nullif(GhestAmount,0),1)) ghestcount,
                           (select Ceiling(LoanFee) / 10 from Setting) loanfee,p.PersonnelCode,ma.AccountID ,0 as HeirRow into #t1
                    from  MemberAcountIDs ma inner join KossooratCodes k on k.id = ma.KossoratCodeID inner join
                         Member m on m.ID = ma.MemberId inner join  Vams v on v.MemberID = m.ID and k.Code = v.GhestCode inner join Personnel p on p.PersonnelCode = m.PersonelCode " + WHS;
            // #t2 collapses #t1 to one row per name, deduction comment, personnel code, fee and
            // account. It sums the loan amounts, keeps the latest pay date and averages the
            // installment counts.
            SBD1 += @";select FLName,sum(PaymentAmount) PaymentAmount,Comment,max(PayDate) PayDate ,avg(ghestcount) ghestcount,loanfee, PersonnelCode,AccountID,HeirRow into #t2 from #t1 
                     group by FLName, Comment,PersonnelCode,loanfee,Comment,AccountID,HeirRow;";
            // When heirs are included, their loans are staged the same way in #t3 and #t4. Each
            // heir is listed under the parent's personnel code and keeps its own HeirRow.
            if (chkHeirrow.Checked)
            {
                try
                {
                    db.ExecuteSQL("drop table #t3");
                }
                catch
                {

                }
                try
                {
                    db.ExecuteSQL("drop table #t3");
                }
                catch
                {

                }
                SBD1 += @"select  H.FirstName+ ' ' +H.LastName FLName,v.PaymentAmount,k.Comment,v.PayDate, Ceiling(PaymentAmount*1.0/isnull(nullif(GhestAmount,0),1)) ghestcount,
                           (select Ceiling(LoanFee)/10 from Setting) loanfee,H.ParentPersonnelCode as PersonnelCode,Ha.AccountID,H.HeirRow into #t3
                    from  HeirAcountIDs Ha inner join KossooratCodes k on k.id=Ha.KossoratCodeID inner join 
                         Heir H on H.ID = Ha.HeirID inner join  Vams v on v.HeirId=H.ID and k.Code=v.GhestCode inner join Personnel p on p.PersonnelCode= H.ParentPersonnelCode  " + WHS;
                SBD1 += @";select FLName,sum(PaymentAmount) PaymentAmount,Comment,max(PayDate) PayDate ,avg(ghestcount) ghestcount,loanfee, PersonnelCode,AccountID,HeirRow into #t4 from #t3 
                        group by FLName, Comment,PersonnelCode,loanfee,Comment,AccountID,HeirRow;";
            }

            #region اصلی
            // The main SELECT joins each #t2 account to its ledger rows in the fiscal-year window.
            // soorathesab is the sum of debtor minus creditor, and HAVING keeps only accounts
            // whose balance is above zero.
            SBD1 += @"select distinct pp.FLName,pp.PaymentAmount,pp.Comment,pp.PayDate,Ceiling(pp.ghestcount) ghestcount,pp.loanfee,pp.PersonnelCode, sum(debtor-creditor) soorathesab,HeirRow 
                    from docFormals df inner join  #t2 pp on pp.AccountID=df.accountId
                    where df.issueDate>=" + sDate + " and  df.issueDate<=" + todayDate + @"
                    group by pp.FLName,pp.PaymentAmount,pp.AccountID,pp.Comment,pp.ghestcount,pp.loanfee,pp.PayDate,pp.PersonnelCode,HeirRow
                    having sum(debtor - creditor) > 0";
            #endregion

            #region اضافی
            if (chkHeirrow.Checked)
            {
                // UNION ALL appends the heir rows with the same columns and balance rule. The
                // final ORDER BY then sorts members and heirs together by PersonnelCode.
                SBD1 += @" union all
                    select distinct pp.FLName,pp.PaymentAmount,pp.Comment,pp.PayDate,Ceiling(pp.ghestcount) ghestcount,pp.loanfee,pp.PersonnelCode, sum(debtor-creditor) soorathesab,HeirRow 
                    from docFormals df inner join  #t4 pp on pp.AccountID=df.accountId
                    where df.issueDate>=" + sDate + " and  df.issueDate<=" + todayDate + @"
                    group by pp.FLName,pp.PaymentAmount,pp.AccountID,pp.Comment,pp.ghestcount,pp.loanfee,pp.PayDate,pp.PersonnelCode,HeirRow 
                    having sum(debtor-creditor)>0";
            }
            #endregion

            SBD1 += " order by PersonnelCode ";

            myPr.progressBar1.Value++;
            Application.DoEvents();
            // RemainKasrCodeDT's name matches the data member passed to SetDataBinding further
            // down.
            DataTable RemainKasrCodeDT = new DataTable("RemainKasrCodeDT");
            RemainKasrCodeDT.Clear();
            DataTable dt = new DataTable();

            string SQLStr = SQLDB.SQL_SERVER_CONNECTION;
            // The batch runs on its own SqlConnection inside a transaction. CommandTimeout is 1800
            // seconds, so a slow query can run up to half an hour before it fails.
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(SQLStr);
            MyConnection.Open();
            System.Data.SqlClient.SqlTransaction st
                = MyConnection.BeginTransaction();
            try
            {
                System.Data.SqlClient.SqlCommand comStDate = new System.Data.SqlClient.SqlCommand(SBD1.ToString(), MyConnection, st);
                comStDate.CommandTimeout = 1800;
                System.Data.SqlClient.SqlDataAdapter sdaST = new SqlDataAdapter(comStDate);
                // Fill reads the result set of the last SELECT in the batch. The earlier
                // statements only write into temp tables.
                sdaST.Fill(dt);
                st.Commit();
            }
            catch (System.Exception err)
            {
                // On any failure the transaction is rolled back and the exception is rethrown to
                // the caller. The finally block still disposes the transaction and closes the
                // connection.
                st.Rollback();
                throw err;
            }
            finally
            {
                st.Dispose();
                MyConnection.Close();

            }
            if (dt == null)
            {
                myPr.Close();
                db.DisConnect();
                dgv1.SetDataBinding(null, "RemainKasrCodeDT");
                FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }
            // With no rows, the progress form is closed, the grid is unbound and a message is
            // shown, so rows from an earlier run do not stay visible.
            if (!(dt.Rows.Count > 0))
            {
                myPr.Close();
                db.DisConnect();
                dgv1.SetDataBinding(null, "RemainKasrCodeDT");
                FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }
            myPr.progressBar1.Value++;
            Application.DoEvents();
            // The same empty-catch drops run for all four temp tables, whether or not the heir
            // tables were created.
            try
            {
                db.ExecuteSQL("drop table #t1");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t2");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t3");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t4");
            }
            catch
            {
            }
            db.DisConnect();
            // The grid gets a copy of the result, and the copy is the table bound under the name
            // "RemainKasrCodeDT".
            RemainKasrCodeDT = dt.Copy();
            dgv1.SetDataBinding(RemainKasrCodeDT, "RemainKasrCodeDT");
            myPr.Close();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Repeats btnOk_Click's query and empty-result checks without touching the grid. It then
        /// formats every row as text for a Stimulsoft report.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            frmProgress myPr = new frmProgress();
            myPr.progressBar1.Maximum = 4;
            myPr.TopLevel = true;
            myPr.Show();
            Application.DoEvents();
            myPr.progressBar1.Value++;
            Application.DoEvents();
            long todayDate = faDate.GetDateLong();
            long sDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            common.DBAccess db = commonFunction.getDB();
            string SBD1 = "";
            string WHS = " where LoanState>=" + 8 + " and RemainAmount>0 and k.IsGhest=1 and v.paydate<=" + todayDate;
            long regionCode = long.Parse(cmbRegion.SelectedValue.ToString());
            if (regionCode > 0)
                WHS += " and AreaCodeID=" + regionCode;
            try
            {
                db.ExecuteSQL("drop table #t1");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t2");
            }
            catch
            {
            }
            SBD1 = @"select  FirstName+ ' ' +LastName FLName,v.PaymentAmount,k.Comment,v.PayDate, Ceiling(PaymentAmount*1.0/isnull(nullif(GhestAmount,0),1)) ghestcount,
                           (select Ceiling(LoanFee) / 10 from Setting) loanfee,p.PersonnelCode,ma.AccountID ,0 as HeirRow into #t1
                    from  MemberAcountIDs ma inner join KossooratCodes k on k.id = ma.KossoratCodeID inner join
                         Member m on m.ID = ma.MemberId inner join  Vams v on v.MemberID = m.ID and k.Code = v.GhestCode inner join Personnel p on p.PersonnelCode = m.PersonelCode " + WHS;
            SBD1 += @";select FLName,sum(PaymentAmount) PaymentAmount,Comment,max(PayDate) PayDate ,avg(ghestcount) ghestcount,loanfee, PersonnelCode,AccountID,HeirRow into #t2 from #t1 
                     group by FLName, Comment,PersonnelCode,loanfee,Comment,AccountID,HeirRow;";
            if (chkHeirrow.Checked)
            {
                try
                {
                    db.ExecuteSQL("drop table #t3");
                }
                catch
                {

                }
                try
                {
                    db.ExecuteSQL("drop table #t3");
                }
                catch
                {

                }
                SBD1 += @"select  H.FirstName+ ' ' +H.LastName FLName,v.PaymentAmount,k.Comment,v.PayDate, Ceiling(PaymentAmount*1.0/isnull(nullif(GhestAmount,0),1)) ghestcount,
                           (select Ceiling(LoanFee)/10 from Setting) loanfee,H.ParentPersonnelCode as PersonnelCode,Ha.AccountID,H.HeirRow into #t3
                    from  HeirAcountIDs Ha inner join KossooratCodes k on k.id=Ha.KossoratCodeID inner join 
                         Heir H on H.ID = Ha.HeirID inner join  Vams v on v.HeirId=H.ID and k.Code=v.GhestCode inner join Personnel p on p.PersonnelCode= H.ParentPersonnelCode  " + WHS;
                SBD1 += @";select FLName,sum(PaymentAmount) PaymentAmount,Comment,max(PayDate) PayDate ,avg(ghestcount) ghestcount,loanfee, PersonnelCode,AccountID,HeirRow into #t4 from #t3 
                        group by FLName, Comment,PersonnelCode,loanfee,Comment,AccountID,HeirRow;";
            }

            #region اصلی
            SBD1 += @"select distinct pp.FLName,pp.PaymentAmount,pp.Comment,pp.PayDate,Ceiling(pp.ghestcount) ghestcount,pp.loanfee,pp.PersonnelCode, sum(debtor-creditor) soorathesab,HeirRow 
                    from docFormals df inner join  #t2 pp on pp.AccountID=df.accountId
                    where df.issueDate>=" + sDate + " and  df.issueDate<=" + todayDate + @"
                    group by pp.FLName,pp.PaymentAmount,pp.AccountID,pp.Comment,pp.ghestcount,pp.loanfee,pp.PayDate,pp.PersonnelCode,HeirRow
                    having sum(debtor - creditor) > 0";
            #endregion
            #region اضافی
            if (chkHeirrow.Checked)
            {
                SBD1 += @" union all
                    select distinct pp.FLName,pp.PaymentAmount,pp.Comment,pp.PayDate,Ceiling(pp.ghestcount) ghestcount,pp.loanfee,pp.PersonnelCode, sum(debtor-creditor) soorathesab,HeirRow 
                    from docFormals df inner join  #t4 pp on pp.AccountID=df.accountId
                    where df.issueDate>=" + sDate + " and  df.issueDate<=" + todayDate + @"
                    group by pp.FLName,pp.PaymentAmount,pp.AccountID,pp.Comment,pp.ghestcount,pp.loanfee,pp.PayDate,pp.PersonnelCode,HeirRow 
                    having sum(debtor-creditor)>0";
            }
            #endregion
            SBD1 += " order by PersonnelCode ";

            myPr.progressBar1.Value++;
            Application.DoEvents();
            DataTable RemainKasrCodeDT = new DataTable("RemainKasrCodeDT");
            RemainKasrCodeDT.Clear();
            DataTable dt = new DataTable();

            string SQLStr = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(SQLStr);
            MyConnection.Open();
            System.Data.SqlClient.SqlTransaction st
                = MyConnection.BeginTransaction();
            try
            {
                System.Data.SqlClient.SqlCommand comStDate = new System.Data.SqlClient.SqlCommand(SBD1.ToString(), MyConnection, st);
                comStDate.CommandTimeout = 1800;
                System.Data.SqlClient.SqlDataAdapter sdaST = new SqlDataAdapter(comStDate);
                sdaST.Fill(dt);
                st.Commit();
            }
            catch (System.Exception err)
            {
                st.Rollback();
                throw err;
            }
            finally
            {
                st.Dispose();
                MyConnection.Close();

            }
            if (dt == null)
            {
                myPr.Close();
                // Unlike btnOk_Click, an empty result leaves the grid as it is and only shows the
                // message.
                db.DisConnect(); FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }
            if (!(dt.Rows.Count > 0))
            {
                myPr.Close();
                db.DisConnect(); FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }

            myPr.progressBar1.Value++;
            Application.DoEvents();

            try
            {
                db.ExecuteSQL("drop table #t1");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t2");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t3");
            }
            catch
            {
            }
            try
            {
                db.ExecuteSQL("drop table #t4");
            }
            catch
            {
            }
            db.DisConnect();
            // The progress bar is reset to count formatting steps: one step before the loop, one
            // per row and one after it, so Maximum is rows + 2. With 10 rows that is 12, and the
            // last step reaches exactly 12.
            myPr.progressBar1.Maximum = dt.Rows.Count + 2;
            myPr.progressBar1.Value = 0;
            Application.DoEvents();
            myPr.progressBar1.Value++;
            Application.DoEvents();
            // Columns added by name alone are string columns, so every report value, totals
            // included, is stored as preformatted text.
            DataTable RepTable = new DataTable();
            RepTable.Columns.Add("RowOrder");
            RepTable.Columns.Add("PersonnelCode");
            RepTable.Columns.Add("FLName");
            RepTable.Columns.Add("PaymentAmount");
            RepTable.Columns.Add("HeirRow");
            RepTable.Columns.Add("Comment");
            RepTable.Columns.Add("PayDate");
            RepTable.Columns.Add("ghestcount");
            RepTable.Columns.Add("loanfee");
            RepTable.Columns.Add("soorathesab");
            long PAsum = 0, ghestcountsum = 0, soorathesabsum = 0;
            int rowNo = 0;
            foreach (DataRow DRow in dt.Rows)
            {
                Application.DoEvents();
                myPr.progressBar1.Value++;
                Application.DoEvents();
                DataRow NewRow = RepTable.NewRow();
                // RowOrder is a 1-based sequence number converted to Farsi digits. Its order is
                // the ORDER BY PersonnelCode order of the query.
                rowNo++;
                NewRow["RowOrder"] = rowNo.ToString().getFarsiText();
                NewRow["PersonnelCode"] = DRow["PersonnelCode"].ToString().getFarsiText();
                NewRow["FLName"] = DRow["FLName"].ToString();
                long PA = 0;
                // TryParse leaves 0 when a value does not parse as a long, so such a value adds
                // nothing to the total while its text is still shown in its row.
                long.TryParse(DRow["PaymentAmount"].ToString(), out PA);
                PAsum += PA;
                NewRow["PaymentAmount"] = DRow["PaymentAmount"].ToString().changeToCurencyText().getFarsiText();
                NewRow["HeirRow"] = DRow["HeirRow"].ToString().getFarsiText();
                // PayDate must hold a numeric date. long.Parse throws on anything else, and
                // DateTimeManager.ChangeDate turns the number into the printed date text.
                NewRow["PayDate"] = DateTimeManager.ChangeDate(long.Parse(DRow["PayDate"].ToString())).getFarsiText();
                NewRow["Comment"] = DRow["Comment"].ToString();

                long ghestcount = 0;
                long.TryParse(DRow["ghestcount"].ToString(), out ghestcount);
                ghestcountsum += ghestcount;
                NewRow["ghestcount"] = DRow["ghestcount"].ToString().getFarsiText();
                NewRow["loanfee"] = DRow["loanfee"].ToString().getFarsiText();
                long soorathesab = 0;
                // The balance total is built the same way as the payment total. The cell shows the
                // original value as currency-formatted Farsi text.
                long.TryParse(DRow["soorathesab"].ToString(), out soorathesab);
                soorathesabsum += soorathesab;
                NewRow["soorathesab"] = DRow["soorathesab"].ToString().changeToCurencyText().getFarsiText();
                RepTable.Rows.Add(NewRow);
            }
            // A final row labelled "جمع کل" in the name column carries the sums of payment amount,
            // installment count and balance. The other columns are left blank.
            DataRow TotalRow = RepTable.NewRow();
            TotalRow["RowOrder"] = "";
            TotalRow["PersonnelCode"] = "";
            TotalRow["FLName"] = "جمع کل";
            TotalRow["PaymentAmount"] = PAsum.ToString().changeToCurencyText().getFarsiText();
            TotalRow["HeirRow"] = "";
            TotalRow["Comment"] = "";
            TotalRow["PayDate"] = "";
            TotalRow["ghestcount"] = ghestcountsum.ToString().changeToCurencyText().getFarsiText();
            TotalRow["loanfee"] = "";
            TotalRow["soorathesab"] = soorathesabsum.ToString().changeToCurencyText().getFarsiText();
            RepTable.Rows.Add(TotalRow);

            Application.DoEvents();
            myPr.progressBar1.Value++;
            Application.DoEvents();

            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
            // The report layout is loaded from an encrypted resource. Its RegionName variable is
            // set from AppSetting.ReportTitleForEtebar in Farsi text.
            report.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintVamListBillAmount, "<report-password>");
            report.Dictionary.Variables["RegionName"].Value = commonFunction.getFarsiText(AppSetting.ReportTitleForEtebar);
            // RepTable is registered as "DataSource1", and DataBand1 on the first page is pointed
            // at that name so each RepTable row, the totals row included, prints as one band row.
            report.RegData("DataSource1", RepTable);
            ((Stimulsoft.Report.Components.StiDataBand)((Stimulsoft.Report.Components.StiContainer)report.Pages[0]).Components["DataBand1"]).DataSourceName = "DataSource1";

            // The progress form closes before Show, so it does not stay open over the report
            // viewer.
            myPr.Close();
            report.Show();
        }
    }
}
