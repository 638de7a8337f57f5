/*
 * Lists loans whose remaining amount disagrees with the ledger balance of their installment
 * deduction account for the current fiscal year, for either personnel or heirs and optionally one
 * region. LoadData runs two SQL batches. The first compares summed debtor-minus-creditor ledger
 * entries against summed remaining loan amounts. The second adds loans whose account has no ledger
 * entry in the year, with a bill of 0. The rows are merged, checked again in C#, formatted as
 * currency text and bound to the grid. The radio buttons, the region combo, the edit link and the
 * zeroing button all end by calling LoadData again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Common;

namespace LoanCenter
{
    /// <summary>
    /// Dockable form whose grid rows carry amounts as currency text, so every handler that reads an
    /// amount back strips non-numeric characters first.
    /// </summary>
    public class frmVamBillConflicts : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private Janus.Windows.GridEX.GridEX dgv1;
        private GroupBox groupBox1;
        private Button Print;
        private Button btnPrintSetting;
        private ImageList imageList1;
        private RadioButton rdoPersonel;
        private RadioButton rdoVoras;
        private Button btnRestorVamsRemain;
        private ComboBox cmbRegion;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Holds the regions in combo order, offset by one because combo index 0 is the all-regions
        /// entry: combo index 3 maps to regions[2].
        /// </summary>
        private RegionClass[] regions = null;
        /// <summary>
        /// Guards LoadData while the constructor runs, so events raised during setup do not query
        /// the database.
        /// </summary>
        private bool IsFirstTime2 = true;
		private LinkLabel linkLabel1;
        private System.ComponentModel.IContainer components = null;
        public frmVamBillConflicts()
        {
            InitializeComponent();
            SetUpGrid();
            this.LoadRegions();
            // The flag is cleared just before rdoPersonel is checked; that check raises
            // CheckedChanged, which performs the first load.
            IsFirstTime2 = false;
            rdoPersonel.Checked = true;                      
        }

        /// <summary>
        /// The grid's designer layout is not in the source, so its columns are built here: the edit
        /// button LinkClicked dispatches on, RowIndex and DiffAmount that FormattingRow fills, and
        /// the fields of LoadData's table (MemberID and RegionId hidden).
        /// </summary>
        private void SetUpGrid()
        {
            GridEXTable t = new GridEXTable();
            // Its key, btnEdit, is what LinkClicked matches to open the edit dialog, and
            // FormattingRow sets its tooltip.
            GridEXColumn edit = t.Columns.Add("btnEdit", ColumnType.Image);
            edit.Caption = "";
            edit.Width = 25;
            edit.Image = LoanCenter.Properties.Resources.Edit;
            string[,] fields = { { "RowIndex", "رديف" }, { "PersonnelCode", "کد پرسنلي" }, { "HeirRow", "رديف ورثه" }, { "FirstName", "نام" },
                { "LastName", "نام خانوادگي" }, { "KasrCode", "کد کسر" }, { "PaymentAmount", "مبلغ وام" }, { "RemainAmount", "مانده وام" },
                { "BillAmount", "مانده صورتحساب" }, { "DiffAmount", "اختلاف" }, { "MemberID", "" }, { "RegionId", "" } };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                GridEXColumn c = t.Columns.Add(fields[i, 0], ColumnType.Text, EditType.NoEdit);
                c.Caption = fields[i, 1];
                // MemberID and RegionId have empty captions, so they stay hidden, but their cells
                // remain readable by LinkClicked and the zeroing button.
                c.Visible = fields[i, 1] != "";
            }
            dgv1.RootTable = t;
        }

        /// <summary>
        /// Rebuilds the combo with the all-regions entry first; that entry is added before the null
        /// check, so the combo always has it even when no regions come back.
        /// </summary>
        private void LoadRegions()
        {
            cmbRegion.Items.Clear();
            regions = Regions.GetAllRegions();
            cmbRegion.Items.Add("همه موارد");
            if (regions == null)
                return;
            foreach (RegionClass region in regions)
            {
                cmbRegion.Items.Add(region.Title);
            }
        }
        

        /// <summary>
        /// Builds the conflict list for the checked mode and region and binds it. It returns early
        /// with the grid unbound when both queries are empty. It shows a progress form for the
        /// duration.
        /// </summary>
        private void LoadData()
        {          
            // Skipped during construction; see IsFirstTime2.
            if (IsFirstTime2)
                return;
            // HeirRow only means something for heirs, so it is shown only in that mode.
            dgv1.RootTable.Columns["HeirRow"].Visible = rdoVoras.Checked;
            // Unbinding first means an early return below leaves an empty grid rather than stale
            // rows.
            dgv1.SetDataBinding(null, "Data");
            string qr = "";  
            common.DBAccess db = common.commonFunction.getDB();
            if (this.rdoPersonel.Checked)
            {
                // Each drop of a leftover temp table sits in an empty catch, so a table that does
                // not exist does not stop the load.
                db.KeepConnection = true;
                try
                {
                    db.ExecuteSQL("drop table #a");
                }
                catch
                {
 
                }
                try
                {
                    db.ExecuteSQL("drop table #b");
                }
                catch
                {

                }
                try
                {
                    db.ExecuteSQL("drop table #c");
                }
                catch
                {

                }

                string btr = "";
                // With a region chosen, both the person's area and the deduction code's region
                // must match it; index 0 adds no filter.
                if (this.cmbRegion.SelectedIndex > 0)
                {             
                    btr = " and p.AreaCodeID = " + regions[this.cmbRegion.SelectedIndex - 1].Code +
                          "  and k2.RegionId = " + regions[this.cmbRegion.SelectedIndex - 1].Code ;
                }

                // Personnel batch: #c gathers installment deduction accounts of members with
                // SuspendState 1. #a sums each account's ledger entries inside the fiscal year
                // into BillAmount. #b takes loans with a positive remainder, a LoanState of at
                // least AmountSet, and a PayDate by the year's end. The final left join sums #b
                // per personnel code and deduction code and keeps rows where the totals differ.
                // For example, a bill of 500000 against loans of 300000 and 150000 gives 450000,
                // so the row is listed. A bill with no loans gets RemainAmount 0.
                qr = @"select k2.code KasrCode,p.PersonnelCode ,p.FirstName,p.LastName,ma2.MemberId,0 as HeirRow,p.AreaCodeID,ma2.AccountID
                     into #c from  MemberAcountIDs ma2 inner  join 
                         Personnel p on p.PersonnelCode = ma2.PersonelCode  inner join member m on m.PersonelCode = p.PersonnelCode inner join KossooratCodes k2 on ma2.KossoratCodeID = k2.ID 
                    where  k2.IsGhest = 1 " + btr + @" and m.SuspendState = 1;
                    

                     select #c.KasrCode,#c.PersonnelCode ,sum(df.debtor) - sum(df.creditor) as BillAmount,#c.FirstName,#c.LastName,#c.MemberId,0 as HeirRow,#c.AreaCodeID
                     into #a from docFormals df inner join #c  on df.AccountID = #c.AccountID 
                    
                    where  df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) + " and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + @"  
                    group by #c.KasrCode,#c.PersonnelCode,#c.FirstName,#c.LastName,#c.MemberId,#c.AreaCodeID;

                    select p.PersonnelCode, v.GhestCode, max(v.ordernumber) as vamno,max(v.PaymentAmount) as PaymentAmount, v.RemainAmount 
                      into #b from MemberAcountIDs ma2 inner  join Personnel p on p.PersonnelCode = ma2.PersonelCode  inner join member m on m.PersonelCode = p.PersonnelCode inner join   
	                     KossooratCodes k2 on ma2.KossoratCodeID = k2.ID inner join vams v on v.GhestCode = k2.Code and ma2.MemberId = v.MemberID and m.id = v.MemberID  
                    where   k2.IsGhest = 1 " + btr + @" and v.RemainAmount > 0 and LoanState >= " + ((int)LoanState.AmountSet)+ @" and m.SuspendState = 1 AND(v.PayDate<=" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + @")
                    group by p.PersonnelCode, v.MemberID, v.GhestCode, v.RemainAmount,v.ID;

                    select * from (
                    select a.MemberId,a.HeirRow,a.FirstName,a.LastName,a.PersonnelCode,sum(isnull(b.PaymentAmount,0)) PaymentAmount,sum(isnull(b.RemainAmount,0)) as RemainAmount ,a.BillAmount,a.KasrCode,a.AreaCodeID as RegionId 
                    from #a a left join  #b b on a.PersonnelCode=b.PersonnelCode and a.KasrCode=b.GhestCode
                    group by a.MemberId,a.HeirRow,a.FirstName,a.LastName,a.PersonnelCode,a.BillAmount,a.KasrCode,a.AreaCodeID) aa
                    where RemainAmount!=BillAmount  order by PersonnelCode; ";
            }
            else
            {
                string btr = "";

                if (this.cmbRegion.SelectedIndex > 0)
                {                 

                    btr = " and p.AreaCodeID = " + regions[this.cmbRegion.SelectedIndex - 1].Code + 
                          "  and k2.RegionId = " + regions[this.cmbRegion.SelectedIndex - 1].Code;
                }

                // Heir batch: the same steps without #c, reaching accounts through the heir's
                // account and row. The final join also matches #b to #a by HeirId, so two heirs of
                // one parent with the same code stay separate.
                qr = @"select k2.code KasrCode,p.PersonnelCode ,sum(df.debtor) - sum(df.creditor) as BillAmount,p.FirstName,p.LastName,ha.HeirID as MemberId,H.HeirRow,p.AreaCodeID
                      into #a from docFormals df inner join HeirAcountIDs Ha on df.AccountID = Ha.AccountID inner  join Heir H on H.ParentPersonnelCode = ha.HeirPersCode and H.HeirRow=Ha.HeirRow inner join   
                         Personnel p on p.PersonnelCode = H.ParentPersonnelCode inner join KossooratCodes k2 on Ha.KossoratCodeID = k2.ID 
                    where  df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId) + " and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + @" and k2.IsGhest = 1 " + btr + @" and H.SuspendState = 1  
                    group by k2.code,p.PersonnelCode,p.FirstName,p.LastName,ha.HeirID,p.AreaCodeID,H.HeirRow;

                    select p.PersonnelCode, v.GhestCode, max(v.ordernumber) as vamno,max(v.PaymentAmount) as PaymentAmount, v.RemainAmount, v.HeirId 
                        into #b from HeirAcountIDs Ha inner  join Heir H on H.ParentPersonnelCode = ha.HeirPersCode and H.HeirRow=Ha.HeirRow inner join Personnel p on p.PersonnelCode = H.ParentPersonnelCode inner join 
	                        KossooratCodes k2 on Ha.KossoratCodeID = k2.ID inner join vams v on v.GhestCode = k2.Code and Ha.HeirID = v.HeirId and H.ID = v.HeirId  
                    where   k2.IsGhest = 1 " + btr + @" and v.RemainAmount > 0 and v.LoanState >= " + ((int)LoanState.AmountSet) + @" and H.SuspendState = 1 AND(v.PayDate<=" + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId) + @")  
                    group by p.PersonnelCode, v.MemberID, v.GhestCode, v.RemainAmount,v.ID,v.HeirId;

                    select * from (
                    select a.MemberId,a.HeirRow,a.FirstName,a.LastName,a.PersonnelCode,sum(isnull(b.PaymentAmount,0)) PaymentAmount,sum(isnull(b.RemainAmount,0)) as RemainAmount ,a.BillAmount,a.KasrCode,a.AreaCodeID as RegionId 
                    from #a a left join  #b b on a.PersonnelCode=b.PersonnelCode and a.KasrCode=b.GhestCode and a.MemberId=b.HeirId
                    group by a.MemberId,a.HeirRow,a.FirstName,a.LastName,a.PersonnelCode,a.BillAmount,a.KasrCode,a.AreaCodeID) aa
                    where RemainAmount!=BillAmount order by PersonnelCode; ";

            }

            // Five steps cover the two queries; the bar is rescaled per row later on.
            common.frmProgress frm = new common.frmProgress();
            frm.TopMost = true;
            frm.progressBar1.Maximum = 5;
            frm.progressBar1.Value = 0;
            frm.progressBar1.Value++;
            Application.DoEvents();
            frm.Show();
            Application.DoEvents();
            string ConnectionString = common.SQLDB.SQL_SERVER_CONNECTION;
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString);
            conn.Open();
            // The command is bound to this transaction, which is disposed without a commit.
            System.Data.SqlClient.SqlTransaction T1 = conn.BeginTransaction();
            DataSet ds = new DataSet();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(qr.ToString(), conn, T1);
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // The timeout is in seconds: 60 * 30 is 1800, that is, thirty minutes.
                cmd.CommandTimeout = 60 * 30;
                frm.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                // Rethrows to the caller; the finally block still closes the connection and
                // attempts the temp-table drops.
                throw ex;
            }
            finally
            {
                T1.Dispose();
                conn.Close();
                try
                {
                    db.ExecuteSQL("drop table #a");
                }
                catch
                {

                }
                try
                {
                    db.ExecuteSQL("drop table #b");
                }
                catch
                {

                }
                try
                {
                    db.ExecuteSQL("drop table #c");
                }
                catch
                {

                }
            }


            // اين جا بايد يک گزارش ديگر بسازيم که وام هايي که به خصوص به امانت ليست نشده اند هم جزء مغايرت ها بيايند
            if (rdoPersonel.Checked)
            {
                string btr = "";
                if (this.cmbRegion.SelectedIndex > 0)
                {
                    btr =  " AND(p.AreaCodeID=" + regions[this.cmbRegion.SelectedIndex - 1].Code
                         + ")";
                }
                // Personnel batch for loans missing from the ledger. #dfTemp collects every
                // account with a ledger entry in the fiscal year, through the docs, docRows,
                // docMiddles and docFormals chain. #ptemp keeps member accounts whose deduction
                // code region equals the person's area. #a takes loans with a positive remainder
                // and a LoanState in the listed values. The result keeps rows whose highest
                // AccountID has no entry in #dfTemp. BillAmount is fixed at 0 as a decimal, and
                // the column names match the first query so the Merge below lines them up.
                qr = @"select accountId into #dfTemp from docFormals where docMiddleId in (select docMiddleId from docMiddles where docRowId in (select docRowId from docRows where docid in (select docid from docs where fiscalYearId=" + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + "))); select ma.id into #ptemp from MemberAcountIDs ma inner join Personnel p on p.PersonnelCode=ma.PersonelCode inner join KossooratCodes k on k.id=ma.KossoratCodeID where k.RegionId = p.AreaCodeID; select max(ma.AccountID) AccountID, ma.MemberId,0 as HeirRow ,p.FirstName,p.LastName,p.PersonnelCode,v.PaymentAmount,v.RemainAmount,0 as BillAmount , v.GhestCode,k.RegionId,ma.ID into #a from MemberAcountIDs ma inner join Member m on m.id = ma.MemberId inner join Personnel p on m.PersonelCode = p.PersonnelCode inner join KossooratCodes k on ma.KossoratCodeID = k.id  inner join Vams v on v.MemberID = ma.MemberId and v.GhestCode = k.Code where k.IsGhest = 1 and v.RemainAmount > 0 and v.LoanState in(8, 32) and ma.ID in (select id from #ptemp) " + btr + " group by ma.MemberId,p.FirstName,p.LastName,p.PersonnelCode,v.PaymentAmount,v.RemainAmount, v.GhestCode,k.RegionId,ma.ID; select * into #maTemp from #a where ID in (select id from #ptemp);select MemberId, HeirRow, FirstName, LastName, PersonnelCode, PaymentAmount, RemainAmount,CONVERT(DECIMAL(18,0),BillAmount ) AS  BillAmount, GhestCode as KasrCode,RegionId from #maTemp where AccountID not in (select accountId from #dfTemp  ) order by PersonnelCode ;  drop table #dfTemp; drop table #maTemp; drop table #ptemp;drop table #a;";
            }
            else
            {
                string btr = "";
                if (this.cmbRegion.SelectedIndex > 0)
                {
                    // For heirs, the region is tested through the parent's personnel area, because
                    // the heir batch has no Personnel join.
                    btr = "AND(h.ParentPersonnelCode IN (SELECT Personnel.PersonnelCode FROM Personnel WHERE Personnel.AreaCodeID=" +	regions[this.cmbRegion.SelectedIndex - 1].Code +"))";

                }

                // Heir version of the batch above, without the #ptemp region-match step.
                qr = @"select accountId into #dfTemp from docFormals where docMiddleId in (select docMiddleId from docMiddles where docRowId in (select docRowId from docRows where docid in (select docid from docs where fiscalYearId=" + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + "))); select max(ha.AccountID) AccountID, ha.HeirID as MemberId,h.HeirRow as HeirRow ,H.FirstName,h.LastName,h.ParentPersonnelCode as PersonnelCode,v.PaymentAmount,v.RemainAmount,0 as BillAmount , v.GhestCode,k.RegionId into #maTemp from HeirAcountIDs Ha inner join Heir H on H.id = ha.HeirID inner join KossooratCodes k on ha.KossoratCodeID = k.id  inner join Vams v on v.HeirId = ha.HeirID  and v.GhestCode = k.Code where k.IsGhest = 1 and v.RemainAmount > 0 and v.LoanState in(8, 32) " + btr + " group by ha.HeirID ,h.HeirRow ,H.FirstName,h.LastName,h.ParentPersonnelCode ,v.PaymentAmount,v.RemainAmount , v.GhestCode,k.RegionId; select MemberId, HeirRow, FirstName, LastName, PersonnelCode, PaymentAmount, RemainAmount,CONVERT(DECIMAL(18,0),BillAmount ) AS  BillAmount, GhestCode  as KasrCode ,RegionId from #maTemp where AccountID not in (select accountId from #dfTemp  ) order by PersonnelCode;  drop table #dfTemp; drop table #maTemp";
            }
            frm.progressBar1.Value++;
            Application.DoEvents();

            System.Data.SqlClient.SqlConnection conn2 = new System.Data.SqlClient.SqlConnection(ConnectionString);
            conn2.Open();
            System.Data.SqlClient.SqlTransaction T2 = conn2.BeginTransaction();
            DataSet ds2 = new DataSet();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(qr.ToString(), conn2, T2);
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                cmd.CommandTimeout = 60 * 30;
                frm.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                T2.Dispose();
                conn2.Close();
            }

            bool temp= false;

            // When the first result is empty, the second stands alone. The temp flag then stops
            // ds2 from being merged into itself.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                ds = ds2;
                temp = true;
            }

            // Both results are empty: the progress form closes and the grid stays unbound from the
            // start of the method.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                frm.Close();
                return;
            }

            // Merge appends ds2's rows to ds's table, matched by column name.
            if(!temp)
                if (!common.commonFunction.isDataSetEmpty(ds2))
                    ds.Tables[0].Merge(ds2.Tables[0]);


            long paymentamount = 0;
            long remainamount = 0;
            decimal billamount = 0;
            DataTable table = ds.Tables[0];
            // Columns added without a type are string columns, so amounts are stored as formatted
            // text.
            DataTable output = new DataTable();
            output.Columns.Add("MemberID");
            output.Columns.Add("HeirRow");
            output.Columns.Add("FirstName");
            output.Columns.Add("LastName");
            output.Columns.Add("PersonnelCode");
            output.Columns.Add("PaymentAmount");
            output.Columns.Add("RemainAmount");
            output.Columns.Add("BillAmount");
            output.Columns.Add("KasrCode");
            output.Columns.Add("RegionId");
            DataRow dr;
            int rowCount = table.Rows.Count;
            int p = 0;
            System.Windows.Forms.Application.DoEvents();

            // One bar step per row, plus the initial step.
            frm.progressBar1.Maximum = rowCount + 1;
            frm.progressBar1.Value = 0;
            frm.progressBar1.Value++;
            Application.DoEvents();
            frm.Show();
            Application.DoEvents();

            while (p < rowCount)
            {
                frm.progressBar1.Value++;
                Application.DoEvents();

                dr = table.Rows[p];
                // TryParse leaves 0 for text that is not a whole number, so such a payment or
                // remainder is shown and compared as 0.
                long.TryParse(dr["PaymentAmount"].ToString(), out paymentamount);
                long.TryParse(dr["RemainAmount"].ToString(), out remainamount);
                // BillAmount comes from a sum or a DECIMAL cast and can carry a fractional part,
                // so it is parsed as a decimal.
                billamount = decimal.Parse(dr["BillAmount"].ToString());
                // Rows from the second query have a bill of 0 and a remainder above 0, so they
                // always pass. Rows from the first were already filtered in SQL, so this check
                // repeats that rule for both.
                if (remainamount != billamount)
                {
                    DataRow nr = output.NewRow();
                    nr["MemberID"] = dr["MemberID"];
                    // In personnel mode HeirRow is left null.
                    if (this.rdoVoras.Checked)
                        nr["HeirRow"] = dr["HeirRow"];
                    nr["FirstName"] = dr["FirstName"];
                    nr["LastName"] = dr["LastName"];
                    nr["PersonnelCode"] = dr["PersonnelCode"];
                    // Stored as currency text; FormattingRow and the zeroing button strip it back
                    // to digits.
                    nr["PaymentAmount"] = common.commonFunction.changeToCurencyText(paymentamount.ToString());
                    nr["RemainAmount"] = common.commonFunction.changeToCurencyText(remainamount.ToString());
                    nr["BillAmount"] = common.commonFunction.changeToCurencyText(billamount.ToString());
                    nr["KasrCode"] = dr["KasrCode"];
                    nr["RegionId"] = dr["RegionId"];
                    output.Rows.Add(nr);
                }
                p++;
            }
            dgv1.SetDataBinding(output, "Data");
            frm.Close();
        }



        /// <summary>
        /// Runs for each displayed row. RowIndex is the row's absolute position. DiffAmount is the
        /// absolute difference of the stripped amounts. For example, 450000 and 500000 give 50000,
        /// shown as currency.
        /// </summary>
        private void GEXPayedList_FormattingRow(object sender, RowLoadEventArgs e)
        {
            e.Row.Cells["RowIndex"].Text = e.Row.AbsolutePosition.ToString();
            e.Row.Cells["btnEdit"].ToolTipText = "ويرايش";
            long remainamount = Convert.ToInt64(common.commonFunction.removeNonNumericChar((e.Row.Cells["RemainAmount"].Value).ToString()));
            long billamount= Convert.ToInt64(common.commonFunction.removeNonNumericChar((e.Row.Cells["BillAmount"].Value).ToString()));
            e.Row.Cells["DiffAmount"].Text = common.commonFunction.changeToCurencyText((Math.Abs(remainamount - billamount)).ToString());
        }

        private void Print_Click(object sender, EventArgs e)
        {
            common.PrintedOption setting = null;
            // A saved print option file for this form and grid is loaded when present. Otherwise
            // the setting stays null and the last argument passes true.
            if (System.IO.File.Exists(common.PrintManagment.GetPrintOptionFileName(this, null, this.dgv1)))
            {
                setting = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, null, this.dgv1));
            }

            common.PrintDataGridEX prnt = new common.PrintDataGridEX();
            prnt.print(this.dgv1, this, setting, setting == null);

        }

        /// <summary>
        /// Only the btnEdit column acts. The dialog gets the row's personnel code, deduction code,
        /// region and, in heir mode, heir row. Any exception, including a conversion failure, is
        /// swallowed and nothing happens.
        /// </summary>
        private void GEXPayedList_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column == null)
                return;
            if (e.Column.Key == null)
                return;
            if (e.Column.Key.Equals("btnEdit"))
            {
                try
                {
                    long personnelcode = Convert.ToInt64((dgv1.CurrentRow.Cells["PersonnelCode"].Value).ToString());
                    // Parsed as Int16, so a code outside the short range throws and is caught
                    // below.
                    int kasrcode = Convert.ToInt16((dgv1.CurrentRow.Cells["KasrCode"].Value).ToString());
                    int region = Convert.ToInt32((dgv1.CurrentRow.Cells["RegionId"].Value).ToString());
                    int herow = 0;
                    if(this.rdoVoras.Checked)
                    {
                        herow = Convert.ToInt32((dgv1.CurrentRow.Cells["HeirRow"].Value).ToString());
                    }
                    frmVamBillConflictsEdit frm = new frmVamBillConflictsEdit(personnelcode, herow,kasrcode,region);
                    frm.ShowDialog();
                    // Only when the dialog reports NEXT_STATE is the list reloaded and the old
                    // position restored.
                    if (frm.winState == common.vars.NEXT_STATE)
                    {
                        int index = dgv1.CurrentRow.RowIndex;
                        this.LoadData();
						// If the edited row was last and dropped out after the reload, step back
						// one. With 5 rows, editing index 4 leaves 4 rows, so index becomes 3.
						if (dgv1.RowCount == index)
							index--;
						if (dgv1.RowCount > 0)
						{
							dgv1.MoveTo(index);
						}
                    }
                }
                catch
                {
                }
            }
        }

        private void frmLoanPayed_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btnPrintSetting_Click(object sender, EventArgs e)
        {
            common.frmGetPrintOption frm = new common.frmGetPrintOption(this, this.dgv1);
            frm.ShowDialog();
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control; they are passed on with
        /// the form and sender.
        /// </summary>
        private void frmLoanPayed_KeyDown(object sender, KeyEventArgs e)
        {
            string keyName = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }


        private void GEXPayedList_RowCountChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Before the filter applies, non-empty first and last name filter text is replaced with
        /// RepairFarsiText's result, so the filter compares that text with the names.
        /// </summary>
        private void GEXPayedList_ApplyingFilter(object sender, CancelEventArgs e)
        {
            if (!dgv1.FilterRow.Cells["FirstName"].Text.Equals(""))
                dgv1.FilterRow.Cells["FirstName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["FirstName"].Text);

            if (!dgv1.FilterRow.Cells["LastName"].Text.Equals(""))
                dgv1.FilterRow.Cells["LastName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["LastName"].Text);

        }

        private void rdoPersonel_CheckedChanged(object sender, EventArgs e)
        {
            // Switching modes raises CheckedChanged on both buttons; loading only on the newly
            // checked one gives a single reload.
            if (this.rdoPersonel.Checked)
                this.LoadData();
        }

        private void rdoVoras_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoVoras.Checked)
                this.LoadData();
        }

        /// <summary>
        /// Zeroes RemainAmount in vams for each grid row that has a bill of zero or less and a
        /// positive remainder, deduction code and id. Empty or null cells parse as 0, so such rows
        /// are skipped. The list is reloaded afterwards, whether or not an exception occurred.
        /// </summary>
        private void btnRestorVamsRemain_Click(object sender, EventArgs e)
        {
            common.frmProgress frm = new common.frmProgress();
            frm.progressBar1.Maximum = 4;
            frm.progressBar1.Value = 0;
            frm.progressBar1.Value++;
            frm.Show();
            Application.DoEvents();
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            try
            {
                Janus.Windows.GridEX.GridEXRow[] rows = dgv1.GetRows();
                frm.progressBar1.Value++;
                Application.DoEvents(); ;
                // Rescaled to one step per grid row.
                frm.progressBar1.Maximum = rows.Length + 1;
                frm.progressBar1.Value = 0;
                foreach (var item in rows)
                {
                    frm.progressBar1.Value++;
                    Application.DoEvents(); ;
                    long billamount = 0;
                    if (item.Cells["BillAmount"].Value != null)
                        if (item.Cells["BillAmount"].Value.ToString().Trim() != "")
                            billamount = long.Parse(common.commonFunction.removeNonNumericChar(item.Cells["BillAmount"].Value.ToString()));
                    // Rows with any positive bill are left alone; only zero-or-less bills qualify.
                    if (billamount > 0)
                    {
                        continue;
                    }

                    long remain = 0;
                    if (item.Cells["RemainAmount"].Value != null)
                        if (item.Cells["RemainAmount"].Value.ToString().Trim() != "")
                            remain = long.Parse(common.commonFunction.removeNonNumericChar(item.Cells["RemainAmount"].Value.ToString()));
                    if (!(remain > 0))
                    {
                        continue;
                    }


                    long localghestcode = 0;
                    if (item.Cells["KasrCode"].Value != null)
                        if (item.Cells["KasrCode"].Value.ToString().Trim() != "")
                            localghestcode = long.Parse(common.commonFunction.removeNonNumericChar(item.Cells["KasrCode"].Value.ToString()));
                    if (!(localghestcode > 0))
                    {
                        continue;
                    }

                    long memberid = 0;
                    if (item.Cells["MemberId"].Value != null)
                        if (item.Cells["MemberId"].Value.ToString().Trim() != "")
                            memberid = long.Parse(common.commonFunction.removeNonNumericChar(item.Cells["MemberId"].Value.ToString()));
                    if (!(memberid > 0))
                    {
                        continue;
                    }                 

                    // The id column follows the mode: heirid for heirs, memberid for personnel.
                    // For example, id 345 and code 12 zero every matching loan except those with
                    // KarmozdWayBankMarkazi = 1.
                    db.ExecuteSQL("update vams set RemainAmount=0 where " + (this.rdoVoras.Checked ? "heirid=" : "memberid=") + memberid + " and ghestcode=" + localghestcode + " and KarmozdWayBankMarkazi!=1");
                }
                db.DisConnect();
                frm.Close();
            }
            catch
            {
                frm.Close();
                db.DisConnect();
            }
            this.LoadData();
        }

        /// <summary>
        /// Reloads for the newly chosen region; during construction the IsFirstTime2 guard makes
        /// this a no-op.
        /// </summary>
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void frmVamBillConflicts_Load(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help address with the system's default handler.
			System.Diagnostics.Process.Start("https://help.example/v/loan-conflicts");
        }

        /// <summary>
        /// Releases designer components, including the image list, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The DesignTimeLayout loaded here is replaced when the constructor calls
        /// SetUpGrid afterwards. The grid's FormattingRow, ApplyingFilter and LinkClicked events
        /// are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVamBillConflicts));
            Janus.Windows.GridEX.GridEXLayout dgv1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoPersonel = new System.Windows.Forms.RadioButton();
            this.rdoVoras = new System.Windows.Forms.RadioButton();
            this.btnRestorVamsRemain = new System.Windows.Forms.Button();
            this.btnPrintSetting = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(221)))), ((int)(((byte)(236)))));
            this.dgv1.BuiltInTextsData = resources.GetString("dgv1.BuiltInTextsData");
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            dgv1_DesignTimeLayout.LayoutString = resources.GetString("dgv1_DesignTimeLayout.LayoutString");
            this.dgv1.DesignTimeLayout = dgv1_DesignTimeLayout;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorButton;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dgv1.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.VisualStyle;
            this.dgv1.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.ImageList = this.imageList1;
            this.dgv1.Location = new System.Drawing.Point(5, 24);
            this.dgv1.Name = "dgv1";
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.SelectedFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectedFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dgv1.Size = new System.Drawing.Size(828, 465);
            this.dgv1.TabIndex = 12;
            this.dgv1.TabStop = false;
            this.dgv1.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(((((Janus.Windows.GridEX.ThemedArea.FilterBar | Janus.Windows.GridEX.ThemedArea.GroupByBox)
                        | Janus.Windows.GridEX.ThemedArea.MoreButton)
                        | Janus.Windows.GridEX.ThemedArea.ToolTip)
                        | Janus.Windows.GridEX.ThemedArea.CardHeader)));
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
            this.imageList1.Images.SetKeyName(2, "Edit3.png");
            this.imageList1.Images.SetKeyName(3, "Splite.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(12, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(838, 494);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست مغايرت های وام با صورتحساب اعضاء";
            // 
            // rdoPersonel
            // 
            this.rdoPersonel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoPersonel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoPersonel.Location = new System.Drawing.Point(694, 12);
            this.rdoPersonel.Name = "rdoPersonel";
            this.rdoPersonel.Size = new System.Drawing.Size(148, 19);
            this.rdoPersonel.TabIndex = 35;
            this.rdoPersonel.TabStop = true;
            this.rdoPersonel.Text = "شاغلين و بازنشستگان";
            this.rdoPersonel.UseVisualStyleBackColor = true;
            this.rdoPersonel.CheckedChanged += new System.EventHandler(this.rdoPersonel_CheckedChanged);
            // 
            // rdoVoras
            // 
            this.rdoVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoVoras.Location = new System.Drawing.Point(540, 12);
            this.rdoVoras.Name = "rdoVoras";
            this.rdoVoras.Size = new System.Drawing.Size(148, 19);
            this.rdoVoras.TabIndex = 36;
            this.rdoVoras.TabStop = true;
            this.rdoVoras.Text = "وراث";
            this.rdoVoras.UseVisualStyleBackColor = true;
            this.rdoVoras.CheckedChanged += new System.EventHandler(this.rdoVoras_CheckedChanged);
            // 
            // btnRestorVamsRemain
            // 
            this.btnRestorVamsRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestorVamsRemain.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnRestorVamsRemain.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnRestorVamsRemain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestorVamsRemain.Image = global::LoanCenter.Properties.Resources.Rond;
            this.btnRestorVamsRemain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestorVamsRemain.Location = new System.Drawing.Point(520, 548);
            this.btnRestorVamsRemain.Name = "btnRestorVamsRemain";
            this.btnRestorVamsRemain.Size = new System.Drawing.Size(325, 30);
            this.btnRestorVamsRemain.TabIndex = 37;
            this.btnRestorVamsRemain.Text = "صفر کردن مانده وام هایی که صورتحساب آنها صفر است";
            this.btnRestorVamsRemain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRestorVamsRemain.UseVisualStyleBackColor = true;
            this.btnRestorVamsRemain.Click += new System.EventHandler(this.btnRestorVamsRemain_Click);
            // 
            // btnPrintSetting
            // 
            this.btnPrintSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintSetting.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrintSetting.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintSetting.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnPrintSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintSetting.Location = new System.Drawing.Point(77, 548);
            this.btnPrintSetting.Name = "btnPrintSetting";
            this.btnPrintSetting.Size = new System.Drawing.Size(103, 30);
            this.btnPrintSetting.TabIndex = 34;
            this.btnPrintSetting.Text = "تنظيمات چاپ";
            this.btnPrintSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintSetting.UseVisualStyleBackColor = true;
            this.btnPrintSetting.Click += new System.EventHandler(this.btnPrintSetting_Click);
            // 
            // Print
            // 
            this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Print.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.Print.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Print.Image = global::LoanCenter.Properties.Resources.print_16;
            this.Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Print.Location = new System.Drawing.Point(186, 548);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(89, 30);
            this.Print.TabIndex = 18;
            this.Print.Text = "چاپ ليست";
            this.Print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // cmbRegion
            // 
            this.cmbRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.Location = new System.Drawing.Point(175, 10);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(314, 26);
            this.cmbRegion.TabIndex = 38;
            this.cmbRegion.SelectedIndexChanged += new System.EventHandler(this.cmbRegion_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(495, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 21);
            this.label1.TabIndex = 39;
            this.label1.Text = "منطقه : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(325, 548);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(189, 30);
            this.label2.TabIndex = 40;
            this.label2.Text = "در صورتی که وامی از قوانین بانک مرکزی تبعیت کند صفر نخواهد شد";
			// 
			// linkLabel1
			// 
			this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(27, 16);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(140, 18);
			this.linkLabel1.TabIndex = 41;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "راهنمای کاربری(فیلم)";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// frmVamBillConflicts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(862, 585);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbRegion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRestorVamsRemain);
            this.Controls.Add(this.rdoVoras);
            this.Controls.Add(this.rdoPersonel);
            this.Controls.Add(this.btnPrintSetting);
            this.Controls.Add(this.Print);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::LoanCenter.Properties.Settings.Default, "GlobalForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.ForeColor = global::LoanCenter.Properties.Settings.Default.GlobalForeColor;
            this.KeyPreview = true;
            this.Name = "frmVamBillConflicts";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "ليست مغايرت هاي وام با صورتحساب";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLoanPayed_FormClosed);
            this.Load += new System.EventHandler(this.frmVamBillConflicts_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLoanPayed_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
