/*
 * Lists, for a chosen region and fee-deduction code, the members whose fee account still has a
 * nonzero balance while their instalment-code accounts net to zero, then turns the non-negative
 * balances into one settlement accounting document. The region combo feeds the code combo; Show
 * fills the grid from a SQL batch on its own connection; Create Document re-runs that batch for a
 * database-side total and builds the document from the grid rows. DoOk and DoOkCode tie the two
 * buttons together: Show sets them, and changing region clears DoOk, so a document can only be
 * built after Show has run for the current region and code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using AccountingEngin;
using Janus.Windows.GridEX;

namespace LoanCenter.LoanAndShare
{
    public partial class frmKarmozdTasvieh : DockContent
    {
        /// <summary>
        /// Set true only by a completed Show; cleared by the constructor and by every region
        /// change.
        /// </summary>
        bool DoOk = false;
        /// <summary>
        /// The deduction code that was selected when Show last ran; Create Document refuses to run
        /// if the current selection differs.
        /// </summary>
        string DoOkCode = "";
        public frmKarmozdTasvieh()
        {
            InitializeComponent();
            FillcmbRegion();
            DoOk = false;
            // Defaults the settlement document date to now.
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
        }
        /// <summary>
        /// Rebuilds the region list as a Title/RegionCode table so SelectedValue yields the region
        /// code as a long.
        /// </summary>
        private void FillcmbRegion()
        {
            cmbRegion.Items.Clear();
            // Display and value members are cleared before the list is emptied and set again only
            // after the new table is built.
            cmbRegion.DisplayMember = "";
            cmbRegion.ValueMember = "";
            RegionClass[] RG = Regions.GetAllRegions();
            DataTable dt = new DataTable("aaa");
            dt.Columns.Add("Title", Type.GetType("System.String"));
            dt.Columns.Add("RegionCode", Type.GetType("System.Int64"));
            foreach (RegionClass R in RG)
            {
                DataRow dr = dt.NewRow();
                dr["Title"] = R.Title;
                // Region codes are stored as text; long.Parse throws if any region code is not
                // numeric, and the combo is then left without a data source.
                dr["RegionCode"] = long.Parse(R.Code);
                dt.Rows.Add(dr);
            }
            cmbRegion.DisplayMember = "Title";
            cmbRegion.ValueMember = "RegionCode";
            // Binding the table selects its first row, which raises SelectedIndexChanged and loads
            // that region's deduction codes.
            cmbRegion.DataSource = dt;
        }
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads only the deduction codes with IsGhest=2 for the selected region; each item
            // carries the code as both its text and value.
            cmbKarmozdCode.Items.Clear();
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = "select * from KossooratCodes where IsGhest=2 and RegionId=" + Convert.ToInt64(cmbRegion.SelectedValue);
            DataSet ds = db.GetDataSet();
            db.Clear();
            db.DisConnect();
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow dr1 in ds.Tables[0].Rows)
                {
                    ListItem LI = new ListItem();
                    LI.Text = dr1["code"].ToString();
                    LI.Value = dr1["code"].ToString();
                    cmbKarmozdCode.Items.Add(LI);
                }
            }
            // A single available code is selected automatically; with several, the user must
            // choose one, and with none, the combo stays empty.
            if (cmbKarmozdCode.Items.Count == 1)
                cmbKarmozdCode.SelectedIndex = 0;
            // Any region change invalidates the last Show, so Create Document will insist on Show
            // being pressed again.
            DoOk = false;
        }
        /// <summary>
        /// Returns an empty string when a usable code is selected, otherwise the message to show.
        /// </summary>
        private string checkVar()
        {
            if (cmbKarmozdCode.SelectedItem == null)
                return "کد کسر کارمزد را انتخاب کنید";
            else if (cmbKarmozdCode.SelectedItem.ToString().Trim() == "")
                return "کد کسر کارمزد را انتخاب کنید";
            else
            {
                // SelectedItem.ToString() gives the item text, which is the code; a non-numeric
                // text makes long.Parse throw instead of returning a message.
                long Code = long.Parse(cmbKarmozdCode.SelectedItem.ToString());
                if (Code <= 0)
                    return "کد کسر کارمزد را انتخاب کنید";
            }
            return "";
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            string msg = checkVar();
            if (msg != "")
            {
                common.FarsiMSGBox.Show(msg);
                return;
            }
            // Drop failures, such as when no such temp table exists on this connection, are
            // swallowed so the query below can create them.
            common.DBAccess db = common.commonFunction.getDB();
            try
            {
                db.ExecuteSQL("drop table #a1");
            }
            catch { }
            try
            {
                db.ExecuteSQL("drop table #a2");
            }
            catch { }
            // The query runs on a fresh SqlConnection inside a transaction rather than through db,
            // so both temp tables live only in this session.
            string str = common.SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection conn = new SqlConnection(str);
            conn.Open();
            SqlTransaction transaction = conn.BeginTransaction();
            DataSet ds = new DataSet();
            // #a1 holds each fee account (IsGhest=2, this code and region) with its
            // debit-minus-credit balance when nonzero. #a2 holds each person whose combined
            // balance over all instalment accounts (IsGhest=1) in the region is exactly zero. The
            // final select keeps the #a1 rows of persons present in #a2; a person with no
            // instalment accounts at all is not in #a2 and is left out.
            string sql = "select ma.AccountID,ma.PersonelCode ,p.FirstName,p.LastName,p.FatherName, " +
                        "(sum(df.debtor) - sum(df.creditor)) KarmozdAmount " +
                        " into #a1 from docFormals df " +
                         "inner join MemberAcountIDs ma on df.accountId = ma.AccountID " +
                         "inner join KossooratCodes kc on kc.ID = ma.KossoratCodeID " +
                         "inner join Personnel p on ma.PersonelCode = p.PersonnelCode   " +
                         "where kc.IsGhest = 2 and kc.Code = @KarmozdCode and kc.RegionId = @RegionId and p.AreaCodeID=@RegionId" +
                         " group by ma.AccountID,ma.PersonelCode ,p.FirstName,p.LastName,p.FatherName" +
                         " having(sum(df.debtor) - sum(df.creditor)) != 0 ; " +
                        "select ma.PersonelCode, (sum(df.debtor) - sum(df.creditor)) KarmozdAmount into #a2 from docFormals df " +
                         "inner join MemberAcountIDs ma on df.accountId = ma.AccountID " +
                         "inner join KossooratCodes kc on kc.ID = ma.KossoratCodeID " +
                         "inner join Personnel p on ma.PersonelCode = p.PersonnelCode " +
                         " where kc.IsGhest = 1 and  kc.RegionId = @RegionId and p.AreaCodeID=@RegionId" +
                         " group by ma.PersonelCode having(sum(df.debtor) - sum(df.creditor)) = 0; " +
                       "select #a1.* from #a1 inner join #a2 on #a1.PersonelCode = #a2.PersonelCode; " +
                       "drop table #a1;drop table #a2";
            try
            {
                SqlCommand cmd = new SqlCommand(sql, conn, transaction);
                cmd.Parameters.AddWithValue("@KarmozdCode", long.Parse(cmbKarmozdCode.SelectedItem.ToString()));
                // A null region selection is sent as a SQL NULL, which matches no rows.
                cmd.Parameters.AddWithValue("@RegionId", cmbRegion.SelectedValue ?? DBNull.Value);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // A 30-minute timeout; DoEvents lets the form repaint once before the blocking
                // fill.
                cmd.CommandTimeout = 1800;
                System.Windows.Forms.Application.DoEvents();
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                db.DisConnect();
                common.FarsiMSGBox.Show(ex.Message);
            }
            finally
            {
                transaction.Dispose();
                conn.Close();
            }
            db.Clear();
            db.DisConnect();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                // An empty result unbinds the grid so stale rows from an earlier Show are not
                // kept.
                dgv1.SetDataBinding(null, "PayedLoansDT");
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
            }
            else
            {
                // The table is copied out of the DataSet before binding, under the data member
                // name PayedLoansDT.
                DataTable dt = ds.Tables[0].Copy();
                dgv1.SetDataBinding(dt, "PayedLoansDT");
            }
            // Records that Show has completed and for which code, which Create Document checks.
            DoOk = true;
            DoOkCode = cmbKarmozdCode.SelectedItem.ToString();
        }
        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates, re-queries the total, then saves one document: two rows with the flag true
        /// splitting the total between acc[1] and acc[2], and one row with the flag false per
        /// non-negative member balance. It optionally adds Form3 delete rows linked to the saved
        /// document.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string msg = checkVar();
            if (msg != "")
            {
                common.FarsiMSGBox.Show(msg);
                return;
            }
            // Only the code is compared here; a region change already cleared DoOk, so together
            // these ensure the grid belongs to the current region and code.
            if (DoOk == false || DoOkCode != cmbKarmozdCode.SelectedItem.ToString())
            {
                common.FarsiMSGBox.Show("منطقه انتخاب شده است. قبل از ایجاد سند ابتدا دکمه نمایش را بزنید");
                return;
            }
            if (dgv1.RowCount <= 0)
            {
                common.FarsiMSGBox.Show("در لیست ردیفی موجود نیست و عملیات قابل انجام نیست");
                return;
            }
            if (faDate1.IsValidDate() == false)
            {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ ایجاد سند تسویه معتبر نمي باشد");
                return;
            }
            // The date must be valid and inside the current fiscal year before any database work
            // starts.
            if (FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingVariables.FiscalYearId) == false)
            {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return;
            }
            common.DBAccess db = common.commonFunction.getDB();
            var daftarElectronicSettingModel = new Models.DaftarElectronicSettingModel();
            var daftarElectronicSettingItem = daftarElectronicSettingModel.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            // A ToDate of zero means no electronic-ledger cutoff is set; otherwise the document
            // date must fall strictly after the last date sent.
            if (daftarElectronicSettingItem.ToDate > 0)
            {
                var docDate = faDate1.GetDateLong();
                if (docDate <= daftarElectronicSettingItem.ToDate)
                {
                    db.DisConnect();
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(daftarElectronicSettingItem.ToDate) + " می باشد" + Environment.NewLine + "تاریخ ایجاد سند تسویه نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return;
                }
            }
            long[] acc = new long[10];
            long[] codes = new long[10];
            // Fills acc and codes by reference; a nonempty return is an error message, and only
            // acc[1] and acc[2] are used below.
            string ma = Common.CF.ExistAccountsOfSalhayeAti(ref acc, ref codes);
            if (ma != "")
            {
                common.FarsiMSGBox.Show(ma);
                return;
            }
            // The maximum allows one step per grid row in each of the two row loops plus the fixed
            // steps.
            common.frmProgress currentfrmProgress = common.frmProgress.ShowProgress("در حال ايجاد سند تسویه...", dgv1.RowCount * 2 + 3);
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            try
            {
                db.ExecuteSQL("drop table #a1");
            }
            catch { }
            try
            {
                db.ExecuteSQL("drop table #a2");
            }
            catch { }
            string str = common.SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection conn = new SqlConnection(str);
            conn.Open();
            SqlTransaction transaction = conn.BeginTransaction();
            DataSet ds = new DataSet();
            // This is the same two-table batch as the display query, but it returns one row with
            // the database-side total of the matched non-negative balances. It does not total the grid.
            string sql = "select ma.AccountID,ma.PersonelCode ,p.FirstName,p.LastName,p.FatherName, " +
                        "(sum(df.debtor) - sum(df.creditor)) KarmozdAmount " +
                        " into #a1 from docFormals df " +
                         "inner join MemberAcountIDs ma on df.accountId = ma.AccountID " +
                         "inner join KossooratCodes kc on kc.ID = ma.KossoratCodeID " +
                         "inner join Personnel p on ma.PersonelCode = p.PersonnelCode   " +
                         "where kc.IsGhest = 2 and kc.Code = @KarmozdCode and kc.RegionId = @RegionId and p.AreaCodeID=@RegionId" +
                         " group by ma.AccountID,ma.PersonelCode ,p.FirstName,p.LastName,p.FatherName" +
                         " having(sum(df.debtor) - sum(df.creditor)) != 0 ; " +
                        "select ma.PersonelCode, (sum(df.debtor) - sum(df.creditor)) KarmozdAmount into #a2 from docFormals df " +
                         "inner join MemberAcountIDs ma on df.accountId = ma.AccountID " +
                         "inner join KossooratCodes kc on kc.ID = ma.KossoratCodeID " +
                         "inner join Personnel p on ma.PersonelCode = p.PersonnelCode " +
                         " where kc.IsGhest = 1 and  kc.RegionId = @RegionId and p.AreaCodeID=@RegionId" +
                         " group by ma.PersonelCode having(sum(df.debtor) - sum(df.creditor)) = 0; " +
                       "select sum(tt.KarmozdAmount) as sumKarmozd from (select #a1.* from #a1 inner join #a2 on #a1.PersonelCode = #a2.PersonelCode) tt where tt.KarmozdAmount >= 0; " +
                       "drop table #a1;drop table #a2";
            // On failure, the progress window is closed and the method returns before anything is
            // saved.
            try
            {
                SqlCommand cmd = new SqlCommand(sql, conn, transaction);
                cmd.Parameters.AddWithValue("@KarmozdCode", long.Parse(cmbKarmozdCode.SelectedItem.ToString()));
                cmd.Parameters.AddWithValue("@RegionId", cmbRegion.SelectedValue ?? DBNull.Value);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                cmd.CommandTimeout = 1800;
                System.Windows.Forms.Application.DoEvents();
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                db.DisConnect();
                currentfrmProgress.Close();
                common.FarsiMSGBox.Show(ex.Message);
                return;
            }
            finally
            {
                transaction.Dispose();
                conn.Close();
            }
            db.Clear();
            db.DisConnect();
            // The document rows come from the grid, while the total comes from the re-run query;
            // both skip negative balances, so for unchanged data the member rows add up to sum.
            GridEXRow[] all = dgv1.GetRows();
            int okrows = 0;
            foreach (var item in all)
            {
                // Negative balances are skipped here and in every later loop; they are to be
                // corrected through document errors, not settled here.
                if (long.Parse(item.Cells["KarmozdAmount"].Value.ToString()) < 0)
                    continue;
                okrows++;
            }
            if (okrows == 0)
            {
                currentfrmProgress.Close();
                common.FarsiMSGBox.Show("اعضاء در لیست دارای مانده کارمزد منفی می  باشند که باید از طریق اشکالات اسناد آنها را اصلاح کنید");
                return;
            }
            currentfrmProgress.Increase();
            // The total is split in two, with any odd unit going to the second row: for example,
            // sum 1001 gives half 500 and rest 501.
            long sum = long.Parse(ds.Tables[0].Rows[0]["sumKarmozd"].ToString());
            long half = sum / 2;
            long rest = sum - half;
            var dw = new DocWorker();
            dw.db = common.commonFunction.getDB();
            // KeepConnection lets getProperDocNo, the row builders and SaveDoc share one open
            // connection.
            dw.db.KeepConnection = true;
            var doc = new docClass();
            doc.docId = -1;
            doc.orgId = AppSetting.LoanCenterID;
            doc.docNo = dw.getProperDocNo(doc.orgId, AccountingVariables.FiscalYearId);
            // Both sides are set to the same total; the two acc rows carry sum and the member rows
            // must carry the same amount for the document to balance.
            doc.debtorSum = sum;
            doc.creditorSum = sum;
            doc.attachment = "";
            doc.docType = AccountingEngin.AccountingVariables.DocType_TasviyehKarmozMemebrWhereHasNotBedehi;
            doc.title = AccountingEngin.AccountingVariables.DocTitle_TasviyehKarmozMemebrWhereHasNotBedehi;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = faDate1.GetDateLong();
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            // Row numbers are rowno + 1: acc[1] gets 1, acc[2] gets 2, and the member rows
            // continue from 3 in grid order.
            int rowno = 0;
            docRowClass[] drs = null;
            // A one-element array is refilled for each new row and merged onto the growing drs
            // array.
            docRowClass[] drs1 = new docRowClass[1];
            drs1[0] = dw.createDocRow(doc.orgId, acc[1], true, half, DateTimeManager.GetNowDateLong(), rowno + 1, null, "");
            drs = dw.MergDocRows(drs, drs1, false);
            rowno++;
            drs1[0] = dw.createDocRow(doc.orgId, acc[2], true, rest, DateTimeManager.GetNowDateLong(), rowno + 1, null, "");
            drs = dw.MergDocRows(drs, drs1, false);
            foreach (var item in all)
            {
                if (long.Parse(item.Cells["KarmozdAmount"].Value.ToString()) < 0)
                    continue;
                currentfrmProgress.Increase();
                rowno++;
                // Each member row credits back that member's own fee account by exactly its
                // displayed balance.
                drs1[0] = dw.createDocRow(doc.orgId,
                    long.Parse(item.Cells["AccountID"].Value.ToString()), false,
                    long.Parse(item.Cells["KarmozdAmount"].Value.ToString()),
                    DateTimeManager.GetNowDateLong(), rowno + 1, null, "");
                drs = dw.MergDocRows(drs, drs1, false);
            }
            doc.docRows = drs;
            // doc is replaced by SaveDoc's result, and its docId is the one written into each
            // Form3 row below.
            doc = dw.SaveDoc(doc);
            currentfrmProgress.Increase();
            if (chkCreateForm3.Checked)
            {
                Common.Form3Manager frm3 = new Common.Form3Manager();
                Common.Form3Class form3 = new Common.Form3Class();
                Common.MemberClass mc = new Common.MemberClass();
                Common.LoanManager LM = new Common.LoanManager();
                foreach (var item in all)
                {
                    // This loop advances the progress bar for every row, including the negative
                    // ones it then skips.
                    currentfrmProgress.Increase();
                    if (long.Parse(item.Cells["KarmozdAmount"].Value.ToString()) < 0)
                        continue;
                    // For each settled member, existing Form3 entries for this code are removed
                    // and a Delete-type Form3 row is added for the current month, tagged with this
                    // operation and document.
                    frm3.DeleteForm3(long.Parse(item.Cells["PersonelCode"].Value.ToString()), 0, long.Parse(cmbKarmozdCode.SelectedItem.ToString()), false);
                    frm3.CreateNewRow(long.Parse(item.Cells["PersonelCode"].Value.ToString()), long.Parse(cmbKarmozdCode.SelectedItem.ToString()), Common.Form3ActionType.Delete, 0, 0, 0, 0, 0, AppSetting.CurentMonth
                        , Common.Form3Operations.TasviyehKarmozMemebrWhereHasNotBedehi, doc.docId);
                }
            }
            currentfrmProgress.Close();
            common.FarsiMSGBox.Show("عملیات با موفقیت انجام شد." + "\n" + "سند شماره " + doc.docNo.ToString() + " ایجاد شد.");
            // Unbinding the grid after success means a second document cannot be built from the
            // same list; the list is empty until Show runs again.
            dgv1.SetDataBinding(null, "PayedLoansDT");
        }
    }
}
