/*
 * Works on one region picked in the region combo, using the current fiscal year's accounting rows.
 * It totals its members' and heirs' loan balances and capital balances, and it lists the accounts
 * whose balance has the wrong sign. On confirm it posts one accounting document that clears those
 * balances and marks every member, heir and loan of the region as deactivated. It can also print a
 * report for an earlier document of this type picked in the document combo. The constructor fills
 * both combos. Each region change recomputes the four total labels and the two grids. The confirm
 * handler reads the totals back from those labels, so they must be filled for the current region
 * before it runs. The `regions` and `docs` arrays are read by the combos' SelectedIndex, so each
 * array has to stay in the same order as its combo's items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using AccountingEngin;
using common;
using LoanCenter.Models;

namespace LoanCenter.LoanAndShare
{
    public partial class frmDeactiveMeberOfRegion : DockContent
    {
        /// <summary>
        /// Builds and saves the new document in btnOK_Click. Its `db` is created there the first
        /// time it is needed and then kept open for later saves. LoadDocs declares its own local
        /// `dw`, which hides this field inside that method.
        /// </summary>
        AccountingEngin.DocWorker dw = new AccountingEngin.DocWorker();
        /// <summary>
        /// Filled by LoadRegions in the same order as cmbRegion's items, so
        /// `regions[cmbRegion.SelectedIndex]` gives the chosen region's Code and Title. It stays
        /// null if GetAllRegions returns null, and the combo is then left empty.
        /// </summary>
        RegionClass[] regions = null;
        /// <summary>
        /// Filled by LoadDocs in the same order as cmbDocs's items, so btnPrint_Click can map the
        /// selected item back to its docId.
        /// </summary>
        AccountingEngin.docClass[] docs = null;
        public frmDeactiveMeberOfRegion()
        {
            // Must run first, because LoadRegions and LoadDocs write to faDate1, cmbRegion and
            // cmbDocs. If there is exactly one region, LoadRegions selects it, and the
            // SelectedIndexChanged handler then runs both region queries while the form is still
            // being built.
            InitializeComponent();
            LoadRegions();
            LoadDocs();
        }

        /// <summary>
        /// Fills the two review grids with the accounts that block the confirm step. dgv1 gets loan
        /// accounts (IsGhest 1 or 2) whose fiscal-year debit minus credit is below zero. dgv2 gets
        /// capital accounts (IsGhest 0) whose credit minus debit is below zero. Both cover the
        /// members' own accounts and their heirs' accounts. The absolute totals go into the two
        /// "LessThanZero" labels, and btnOK_Click refuses to post while either label is not "0".
        /// </summary>
        void LoadPersonnelwithBadVamAndCapital()
        {
            // The member half first copies the region's loan accounts into temp table #a, grouped
            // so that each account appears once. It then sums docFormals between the fiscal year's
            // start and end dates. The heir half joins docFormals directly. Because of the union,
            // a person with several accounts appears once per account. Example: debits of 100 and
            // credits of 250 on an account give mandeh -150, so that account passes the having
            // test.
            string sql = @"select  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID
into #a
from  Personnel p inner join ActiveRegions ar on p.AreaCodeID = ar.ID inner join
Member m on p.PersonnelCode = m.PersonelCode inner join  MemberAcountIDs ma on ma.MemberId = m.id inner join
KossooratCodes k on k.id = ma.KossoratCodeID 
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
@" and((k.IsGhest = 1)OR(k.IsGhest = 2)) 
group by  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID;

select #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID ,sum(df.debtor-df.creditor) as mandeh
 from docFormals df inner join #a on  df.accountId=#a.AccountID 
 where df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" group by  #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID 
 having sum(df.debtor - df.creditor) < 0

  union all

 select  p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID,
 sum(df.debtor - df.creditor) as mandeh
 from Personnel p inner join ActiveRegions ar
    on p.AreaCodeID = ar.ID 
 
  inner join
      Heir H on p.PersonnelCode = H.ParentPersonnelCode inner join
      HeirAcountIDs ha on ha.HeirID = H.id inner join
      KossooratCodes k on k.id = ha.KossoratCodeID inner join
    docFormals df on df.accountId = ha.AccountID
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
" and df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" and((k.IsGhest = 1)OR(k.IsGhest = 2))
group by p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID 
 having sum(df.debtor - df.creditor) < 0 

 drop table #a;";

            // The progress window has a maximum of 2, one step per query. The DoEvents calls let
            // it paint, since the queries run on the UI thread.
            common.frmProgress p = new common.frmProgress();
            p.TopLevel = true;
            p.progressBar1.Value = 0;
            p.progressBar1.Maximum = 2;
            p.Show();
            Application.DoEvents();

            // The same DBAccess object serves the second query as well; only SelectSql is swapped
            // between the two calls.
            DBAccess db =commonFunction.getDB();
            db.SelectSql = sql;
            DataSet data = db.GetDataSet();
            p.progressBar1.Value++;
            Application.DoEvents();
    

            // Clearing first stops a region change from adding rows on top of the previous
            // region's rows.
            dgv1.Rows.Clear();
            decimal person1sum = 0;
            // Fills the grid only when the dataset has rows and the first row has a non-empty
            // PersonnelCode; only that first row is checked.
            if (!commonFunction.isDataSetEmpty(data))
                if (data.Tables[0].Rows[0]["PersonnelCode"] != null)
                    if (!data.Tables[0].Rows[0]["PersonnelCode"].ToString().Equals(""))
                    {
                        // Each record adds an empty grid row and then fills the last row by column
                        // name. The hidden account-id columns are left empty.
                        foreach (DataRow dr in data.Tables[0].Rows)
                        {
                            dgv1.Rows.Add();
                            DataGridViewRow ddd = dgv1.Rows[dgv1.Rows.Count - 1];
                            ddd.Cells[this.FirstName.Name].Value = dr["FirstName"].ToString();
                            ddd.Cells[this.LastName.Name].Value = dr["LastName"].ToString();
                            // Stored as Int64 so that sorting the grid by this column orders the
                            // codes numerically.
                            ddd.Cells[this.PersonCode.Name].Value = Convert.ToInt64(dr["PersonnelCode"].ToString());
                            ddd.Cells[this.VamRemain.Name].Value = Convert.ToDecimal(dr["mandeh"].ToString());
                            // Every summed mandeh is negative because of the query's having
                            // clause. Example: rows of -150 and -50 give -200.
                            person1sum+= Convert.ToDecimal(dr["mandeh"].ToString());
                        }

                    }

            // Mirrors the loan query for capital accounts (IsGhest 0) with the sign reversed.
            // mandeh is credit minus debit, and only accounts where that is below zero, i.e. a
            // capital account left in debit, are kept.
            string sql1 = @"select  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID
into #a
from  Personnel p inner join ActiveRegions ar on p.AreaCodeID = ar.ID inner join
Member m on p.PersonnelCode = m.PersonelCode inner join  MemberAcountIDs ma on ma.MemberId = m.id inner join
KossooratCodes k on k.id = ma.KossoratCodeID 
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
@" and(k.IsGhest = 0) 
group by  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID;

select #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID ,sum(df.creditor-df.debtor) as mandeh
 from docFormals df inner join #a on  df.accountId=#a.AccountID 
 where df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" group by  #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID 
 having sum(df.creditor - df.debtor) < 0

  union all

 select  p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID,
 sum(df.creditor - df.debtor) as mandeh
 from Personnel p inner join ActiveRegions ar
    on p.AreaCodeID = ar.ID 
 
  inner join
      Heir H on p.PersonnelCode = H.ParentPersonnelCode inner join
      HeirAcountIDs ha on ha.HeirID = H.id inner join
      KossooratCodes k on k.id = ha.KossoratCodeID inner join
    docFormals df on df.accountId = ha.AccountID
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
" and df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" and(k.IsGhest = 0)
group by p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID 
 having sum(df.creditor - df.debtor) < 0 

 drop table #a;";

            db.SelectSql = sql1;
            data = db.GetDataSet();
            p.progressBar1.Value++;
            Application.DoEvents();

       

            // The capital grid gets the same clear-then-fill pass as dgv1, with person2sum
            // collecting the negative capital balances.
            dgv2.Rows.Clear();
            decimal person2sum = 0;
            if (!commonFunction.isDataSetEmpty(data))
                if (data.Tables[0].Rows[0]["PersonnelCode"] != null)
                    if (!data.Tables[0].Rows[0]["PersonnelCode"].ToString().Equals(""))
                    {
                        foreach (DataRow dr in data.Tables[0].Rows)
                        {
                            dgv2.Rows.Add();
                            DataGridViewRow ddd = dgv2.Rows[dgv2.Rows.Count - 1];
                            ddd.Cells[this.FirstName2.Name].Value = dr["FirstName"].ToString();
                            ddd.Cells[this.LastName2.Name].Value = dr["LastName"].ToString();
                            ddd.Cells[this.PersonCode2.Name].Value = Convert.ToInt64(dr["PersonnelCode"].ToString());
                            ddd.Cells[this.VamRemain2.Name].Value = Convert.ToDecimal(dr["mandeh"].ToString());
                            person2sum+= Convert.ToDecimal(dr["mandeh"].ToString());
                        }
                    }


            // Math.Abs turns the negative sums into positive amounts, so -200 is shown as 200.
            // btnOK_Click compares these label texts with "0", so a zero total has to come out of
            // the formatter as "0" for the confirm step to go ahead.
            lblRemainVamLessThanZero.Text = commonFunction.changeToCurencyText(Math.Abs(person1sum).ToString());
            lblRemainCapitalLessThanZero.Text = commonFunction.changeToCurencyText(Math.Abs(person2sum).ToString());

            db.Clear();
            p.Close();
        }

        /// <summary>
        /// Computes the two totals that the posted document will clear and writes them into
        /// lblRemainVam and lblRemainCapital. The loan total adds every loan account whose debit
        /// balance is above zero. The capital total adds every capital account whose credit balance
        /// is above zero. btnOK_Click later parses these label texts back into numbers to size the
        /// document.
        /// </summary>
        void calculateRemainVamAndCapitalOfMembers()
        {
            // The union of member and heir accounts is wrapped in derived table ddd and summed, so
            // the result is a single row with a single column. If no account qualifies, SUM
            // returns NULL, which arrives as an empty string and leaves the total at 0.
            string sql = @" select  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID
 into #a
from  Personnel p inner join ActiveRegions ar on p.AreaCodeID = ar.ID inner join
Member m on p.PersonnelCode = m.PersonelCode inner join  MemberAcountIDs ma on ma.MemberId = m.id inner join
KossooratCodes k on k.id = ma.KossoratCodeID 
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
"  and((k.IsGhest = 1)OR(k.IsGhest = 2)) " +
@" group by  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID;

select sum(mandeh) as mandeh from( select #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID ,sum(df.debtor-df.creditor) as mandeh
 from docFormals df inner join #a on  df.accountId=#a.AccountID 
 where df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" group by  #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID 
 having sum(df.debtor - df.creditor) > 0

  union all

 select  p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID,
 sum(df.debtor - df.creditor) as mandeh
 from Personnel p inner join ActiveRegions ar
    on p.AreaCodeID = ar.ID 
 
  inner join
      Heir H on p.PersonnelCode = H.ParentPersonnelCode inner join
      HeirAcountIDs ha on ha.HeirID = H.id inner join
      KossooratCodes k on k.id = ha.KossoratCodeID inner join
    docFormals df on df.accountId = ha.AccountID
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
" and df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" and((k.IsGhest = 1)OR(k.IsGhest = 2))
group by p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID 
 having sum(df.debtor - df.creditor) > 0 ) as ddd

 drop table #a;";

            common.frmProgress p = new common.frmProgress();
            p.TopLevel = true;
            p.progressBar1.Value = 0;
            p.progressBar1.Maximum = 2;
            p.Show();
            Application.DoEvents();

            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql ;
            DataSet data = db.GetDataSet();
            p.progressBar1.Value++;
            Application.DoEvents();
        
            // The query aliases the column "mandeh". The lookup by "Mandeh" still finds it,
            // because DataTable column lookup falls back to a case-insensitive match.
            // Convert.ToInt64 rounds any fractional amount to a whole number.
            long vam=0;
            if (!commonFunction.isDataSetEmpty(data))
                if (data.Tables[0].Rows[0]["Mandeh"] != null)
                    if (!data.Tables[0].Rows[0]["Mandeh"].ToString().Equals(""))
                       vam=Convert.ToInt64(data.Tables[0].Rows[0]["Mandeh"]);
            
            this.lblRemainVam.Text = commonFunction.changeToCurencyText(vam.ToString());

            string sql1 = @" select  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID 
 into #a
from  Personnel p inner join ActiveRegions ar on p.AreaCodeID = ar.ID inner join
Member m on p.PersonnelCode = m.PersonelCode inner join  MemberAcountIDs ma on ma.MemberId = m.id inner join
KossooratCodes k on k.id = ma.KossoratCodeID 
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
@" and(k.IsGhest = 0)  
group by p.PersonnelCode, p.FirstName, p.LastName, ma.AccountID ;

select sum(mandeh) as mandeh from( select #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID ,sum(df.creditor-df.debtor) as mandeh
 from docFormals df inner join #a on  df.accountId=#a.AccountID 
 where df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" group by  #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID 
 having sum(df.creditor - df.debtor) > 0

  union all

 select  p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID,
 sum(df.creditor - df.debtor) as mandeh
 from Personnel p inner join ActiveRegions ar
    on p.AreaCodeID = ar.ID 
 
  inner join
      Heir H on p.PersonnelCode = H.ParentPersonnelCode inner join
      HeirAcountIDs ha on ha.HeirID = H.id inner join
      KossooratCodes k on k.id = ha.KossoratCodeID inner join
    docFormals df on df.accountId = ha.AccountID
where ar.ID =" +regions[cmbRegion.SelectedIndex].Code+
" and df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" and(k.IsGhest = 0)
group by p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID 
 having sum(df.creditor - df.debtor) > 0 ) as ddd

 drop table #a;";

            // Runs the capital-total query on the same DBAccess and advances the progress bar to
            // its second step.
            db.SelectSql = sql1;
            data = db.GetDataSet();
            p.progressBar1.Value++;
            Application.DoEvents();

            // The same variable is reused for the capital total, so it is reset to 0 first;
            // otherwise an empty result would show the loan total again.
            vam = 0;
            if (!commonFunction.isDataSetEmpty(data))
                if (data.Tables[0].Rows[0]["Mandeh"] != null)
                    if (!data.Tables[0].Rows[0]["Mandeh"].ToString().Equals(""))
                        vam = Convert.ToInt64(data.Tables[0].Rows[0]["Mandeh"]);

            this.lblRemainCapital.Text = commonFunction.changeToCurencyText(vam.ToString());

            db.Clear();
            p.Close();
        }

        /// <summary>
        /// Sets faDate1 to today before loading the regions, so the document date has a default. It
        /// then rebuilds cmbRegion from GetAllRegions in array order.
        /// </summary>
        void LoadRegions()
        {
            faDate1.SetDate(DateTime.Now);
            cmbRegion.Items.Clear();
            regions = Regions.GetAllRegions();
            if (regions == null)
            {
                return;
            }

            foreach (RegionClass r2 in regions)
            {
                cmbRegion.Items.Add(r2.Title);
            }
            // With a single region, selecting it here raises SelectedIndexChanged, which loads
            // that region's totals and grids at once.
            if (cmbRegion.Items.Count == 1)
                cmbRegion.SelectedIndex = 0;

        }

        /// <summary>
        /// Lists the documents of type DeactiveMeberOfRegion saved in the current fiscal year. The
        /// array order is kept so that cmbDocs's index matches `docs`.
        /// </summary>
        void LoadDocs()
        {
            this.cmbDocs.Items.Clear();
            AccountingEngin.DocWorker dw = new AccountingEngin.DocWorker();
            ProgressBar p = new ProgressBar();
            // Fiscal years are loaded before the filter is built from
            // AccountingVariables.FiscalYearId.
            AccountingEngin.FiscalYears.loadFiscalYears(); 
            // `p` is a new ProgressBar that is never added to the form; it only satisfies
            // getDocs's parameter.
            this.docs = dw.getDocs(@" DocType=N'DeactiveMeberOfRegion' and fiscalYearId= " + AccountingEngin.AccountingVariables.FiscalYearId.ToString(), p);
            if (docs == null)
                return;

            foreach (AccountingEngin.docClass doc2 in docs)
            {
                // Each item shows the document number, its converted issue date and its debtor sum
                // as currency, each passed through getFarsiText.
                cmbDocs.Items.Add("سند شماره " + commonFunction.getFarsiText(doc2.docNo.ToString()) + "-تاریخ سند " + commonFunction.getFarsiText(DateTimeManager.ChangeDate(doc2.issueDate).ToString()) + "-مبلغ سند " + commonFunction.getFarsiText(commonFunction.changeToCurencyText(doc2.debtorSum.ToString())));
            }

            if (cmbDocs.Items.Count == 1)
                cmbDocs.SelectedIndex = 0;
        }

        /// <summary>
        /// Recomputes the positive totals first and then the wrong-sign lists. Each call opens its
        /// own progress window. The handler also runs for the programmatic index changes made at
        /// the end of btnOK_Click.
        /// </summary>
        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            calculateRemainVamAndCapitalOfMembers();
            LoadPersonnelwithBadVamAndCapital();
        }

        /// <summary>
        /// Checks the inputs in a fixed order, showing a message and returning at the first
        /// failure. The db connection is closed on each early return once it has been opened. Only
        /// after all checks pass does it query the accounts to clear, build and save one balanced
        /// document, and then rewrite the region's loans, members and heirs.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            long issueDate = 0;
            issueDate = faDate1.GetDateLong();
            // GetDateLong must give an 8-digit value; any other length is treated as a bad or
            // missing date.
            if (issueDate.ToString().Length != 8)
            {
                common.FarsiMSGBox.Show("تاریخ را درست وارد کنید");
                return;
            }
            // The date must fall inside the fiscal year that getFinalFiscalYearId returns.
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.FiscalYears.getFinalFiscalYearId()))
            {
                common.FarsiMSGBox.Show("تاریخ انتخاب شده در محدوده سال مالی نمی باشد");
                return;
            }
            DBAccess db = commonFunction.getDB();
            DaftarElectronicSettingModel dm = new DaftarElectronicSettingModel();
            DaftarElectronicSettingModel.Item st = dm.GetDaftarElectronicSetting(db, AccountingEngin.AccountingVariables.FiscalYearId);
            // A ToDate of 0 means no electronic-ledger cut-off is set. Otherwise the document date
            // must be strictly later than ToDate: a date equal to ToDate is rejected, and only a
            // later one passes.
            if (st.ToDate > 0)
            {
                long docDate = faDate1.GetDateLong();
                if (docDate <= st.ToDate)
                {
                    db.DisConnect();
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(st.ToDate) + " می باشد" + Environment.NewLine + "تاریخ واریز نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return;
                }
            }

            // All four totals at "0" means the region has nothing to clear.
            if (this.lblRemainCapital.Text == "0" && this.lblRemainVam.Text == "0" && this.lblRemainCapitalLessThanZero.Text == "0" && this.lblRemainVamLessThanZero.Text == "0")
            {
                db.DisConnect();
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }
            // Any wrong-sign balance listed in the grids blocks posting, because the document rows
            // only handle positive loan balances and positive capital balances.
            if (this.lblRemainCapitalLessThanZero.Text != "0" || this.lblRemainVamLessThanZero.Text != "0")
            {
                db.DisConnect();
                common.FarsiMSGBox.Show("بدهی بعضی از اعضاء بستانکار شده یا سرمایه برخی بدهکار شده است ابتدا آنها را درست کنید سپس ادامه دهید");
                return;
            }

            // The closing row for the difference needs the capital suspense account when capital
            // exceeds loans.
            long sarmayeAccountId = 0;
            sarmayeAccountId = AccountingEngin.AccountingVariables.SarmayeNamoshakhasAccountId;
            if (sarmayeAccountId <= 0)
            {
                db.DisConnect();
                common.FarsiMSGBox.Show("حساب سرمایه نامشخص در منوی تنظیمات حسابداری مشخص نشده است");
                return;
            }

            // The closing row needs the debt suspense account when loans exceed capital.
            long bedehiAccountId = 0;
            bedehiAccountId = AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId;
            if (AccountingEngin.AccountingVariables.BedehiNamoshakhasAccountId <= 0)
            {
                db.DisConnect();
                common.FarsiMSGBox.Show("حساب بدهی و وام نامشخص در منوی تنظیمات حسابداری مشخص نشده است");
                return;
            }

            // The progress bar's two steps are one after the document header is built and one
            // after the save.
            common.frmProgress p = new common.frmProgress();
            p.TopLevel = true;
            p.progressBar1.Value = 0;
            p.progressBar1.Maximum = 2;
            System.Windows.Forms.Application.DoEvents();
            p.Show();
            System.Windows.Forms.Application.DoEvents();

            // Clears any condition, ordering and field count left on the DBAccess before it is
            // reused for the select queries.
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();

            // Appended after the second branch of each union, so the whole union result is sorted
            // by PersonnelCode.
            string orderBy = " order by PersonnelCode";

            // Returns the same loan accounts that calculateRemainVamAndCapitalOfMembers adds up,
            // one row per account with its positive debit balance. Each row becomes a credit line
            // of the document.
            string vamSql = @"select  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID
into #a
from  Personnel p inner join ActiveRegions ar on p.AreaCodeID = ar.ID inner join
Member m on p.PersonnelCode = m.PersonelCode inner join  MemberAcountIDs ma on ma.MemberId = m.id inner join
KossooratCodes k on k.id = ma.KossoratCodeID 
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
@" and((k.IsGhest = 1)OR(k.IsGhest = 2)) 
group by  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID;

select #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID ,sum(df.debtor-df.creditor) as mandeh
 from docFormals df inner join #a on  df.accountId=#a.AccountID 
 where df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" group by  #a.PersonnelCode,#a.FirstName,#a.LastName,#a.AccountID 
 having sum(df.debtor - df.creditor) > 0

  union all

 select  p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID,
 sum(df.debtor - df.creditor) as mandeh
 from Personnel p inner join ActiveRegions ar
    on p.AreaCodeID = ar.ID 
 
  inner join
      Heir H on p.PersonnelCode = H.ParentPersonnelCode inner join
      HeirAcountIDs ha on ha.HeirID = H.id inner join
      KossooratCodes k on k.id = ha.KossoratCodeID inner join
    docFormals df on df.accountId = ha.AccountID
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
" and df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" and((k.IsGhest = 1)OR(k.IsGhest = 2))
group by p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID 
 having sum(df.debtor - df.creditor) > 0 " + orderBy + @"

 drop table #a;";

            // Returns the capital accounts with a positive credit balance, one row per account,
            // which become debit lines. It uses #b so its temp table name differs from the loan
            // query's #a.
            string capitalSql = @"select  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID
into #b
from  Personnel p inner join ActiveRegions ar on p.AreaCodeID = ar.ID inner join
Member m on p.PersonnelCode = m.PersonelCode inner join  MemberAcountIDs ma on ma.MemberId = m.id inner join
KossooratCodes k on k.id = ma.KossoratCodeID 
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
@" and(k.IsGhest = 0) 
group by  p.PersonnelCode,p.FirstName,p.LastName,ma.AccountID;

select #b.PersonnelCode,#b.FirstName,#b.LastName,#b.AccountID ,sum(df.creditor-df.debtor) as mandeh
 from docFormals df inner join #b on  df.accountId=#b.AccountID 
 where df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" group by  #b.PersonnelCode,#b.FirstName,#b.LastName,#b.AccountID 
 having sum(df.creditor - df.debtor) > 0

  union all

 select  p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID,
 sum(df.creditor - df.debtor) as mandeh
 from Personnel p inner join ActiveRegions ar
    on p.AreaCodeID = ar.ID 
 
  inner join
      Heir H on p.PersonnelCode = H.ParentPersonnelCode inner join
      HeirAcountIDs ha on ha.HeirID = H.id inner join
      KossooratCodes k on k.id = ha.KossoratCodeID inner join
    docFormals df on df.accountId = ha.AccountID
where ar.ID = " + regions[cmbRegion.SelectedIndex].Code +
" and df.issueDate >= " + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
" and df.issueDate <= " + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() +
@" and(k.IsGhest = 0)
group by p.PersonnelCode, p.FirstName, p.LastName, ha.AccountID 
 having sum(df.creditor - df.debtor) > 0 " + orderBy + @"

 drop table #b;";

            // Both queries run back to back on the same DBAccess, swapping only SelectSql.
            db.SelectSql = vamSql;
            System.Windows.Forms.Application.DoEvents();
            DataSet data = db.GetDataSet();
            db.SelectSql = capitalSql;
            DataSet data2 = db.GetDataSet();

            // Builds the distinct set of personnel codes found in either result. Example: loan
            // rows for codes 5, 5 and 7 and capital rows for 7 and 9 give {5,7} and {7,9}. After
            // the merge that is 5,7,7,9, and the final distinct pass leaves 5,7,9.
            DataTable dtt1 = data.Tables[0].DefaultView.ToTable(true, new string[] { "PersonnelCode" });
            DataTable dtt2 = data2.Tables[0].DefaultView.ToTable(true, new string[] { "PersonnelCode" });

            DataTable dtt3 = dtt1.Copy();
            dtt3.Merge(dtt2);
            DataTable dtt4 = dtt3.DefaultView.ToTable(true, new string[] { "PersonnelCode" });

            // Joins the codes into a comma-separated list for the IN clauses below. Example: 5,7,9
            // gives "5,7,9," before the last comma is trimmed.
            string personneAll = "";
            foreach (DataRow r1 in dtt4.Rows)
                personneAll = personneAll + r1["PersonnelCode"].ToString() + ",";

            if (personneAll != "")
                personneAll = personneAll.Substring(0, personneAll.Length - 1);

            db.Clear();

            // If both results are empty, no document is created and the progress window is closed
            // before returning.
            if (commonFunction.isDataSetEmpty(data)
                && commonFunction.isDataSetEmpty(data2))
            {
                p.Close();
                common.FarsiMSGBox.Show("به دلیل موجود نبودن اطلاعات سندی ایجاد نشد");
                return;
            }
            db.RemoveCondition();
            decimal vamRemain = 0;
            decimal capitalRemain = 0;

            // حذف کردن کاما و تبدیل متن به عدد 
            vamRemain = Convert.ToDecimal(commonFunction.removeNonNumericChar(this.lblRemainVam.Text));
            // The totals come from the labels, not from re-adding the query rows, so they rely on
            // the labels having been refreshed for the selected region.
            capitalRemain = Convert.ToDecimal(commonFunction.removeNonNumericChar(this.lblRemainCapital.Text));

            Application.DoEvents();
            // Created only on the first save and then kept connected so the document work can
            // reuse one connection.
            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            AccountingEngin.docClass doc = new AccountingEngin.docClass();
            doc.attachment = "";
            doc.issueDate = issueDate;
            // Both sums are set to the larger of the two totals, which keeps the document
            // balanced. Example: capital 800 and loans 1000 give debtorSum 1000 and creditorSum
            // 800 + 200 = 1000. Capital 1000 and loans 600 give creditorSum 1000 and debtorSum 600
            // + 400 = 1000.
            if (capitalRemain - vamRemain < 0)
            {
                doc.debtorSum = vamRemain;
                doc.creditorSum = capitalRemain + (vamRemain - capitalRemain);
            }

            else
            {
                doc.creditorSum = capitalRemain;
                doc.debtorSum = vamRemain + (capitalRemain - vamRemain);

            }
            // -1 marks a new document. The number comes from getProperDocNo for this center and
            // fiscal year, and the title ends with the region's title.
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(LoanCenter.AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId);
            doc.docType = AccountingEngin.AccountingVariables.DocType_DeactiveMeberOfRegion;
            doc.title = AccountingEngin.AccountingVariables.DocTitle_DeactiveMeberOfRegion + regions[cmbRegion.SelectedIndex].Title.ToString();
            doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
             Application.DoEvents();
             // First progress step, once the document header fields before the signers are set.
             p.progressBar1.Value++;
             Application.DoEvents();
            doc.orgId = LoanCenter.AppSetting.LoanCenterID;
            doc.signer1 = AccountingEngin.AccountingVariables.signer1;
            doc.signer2 = AccountingEngin.AccountingVariables.signer2;
            doc.signer3 = AccountingEngin.AccountingVariables.signer3;
            doc.signer4 = AccountingEngin.AccountingVariables.signer4;
            doc.signer5 = AccountingEngin.AccountingVariables.signer5;
            // `docRowss` is a one-slot array reused to carry each new row into MergDocRows, which
            // adds it to `ddd`; `ddd` starts as null. rowCount + 1 numbers the rows 1, 2, 3 in the
            // order they are added.
            int rowCount = 0;
            AccountingEngin.docRowClass[] ddd = null;
            AccountingEngin.docRowClass[] docRowss = new AccountingEngin.docRowClass[1];
            //اگر وام اعضا بیشتر از سرمایه اعضا الشد بود بایل دبت وام اعضا بشود
            if (vamRemain - capitalRemain > 0)
            {
                // Debits the debt suspense account with the excess of loans over capital. Debits
                // then equal capital plus (loans minus capital), which is the loan total on the
                // credit side. Example: 800 + 200 = 1000.
                docRowss[0] = dw.createDocRow(orgId: LoanCenter.AppSetting.LoanCenterID, accountId: bedehiAccountId, isDebtor: true, amount: vamRemain - capitalRemain, issueDate: doc.issueDate, rowOrder: rowCount + 1,
                    chequeIds: null, paymentFishNo: "");
                ddd = dw.MergDocRows(ddd, docRowss, false);
                rowCount++;
            }

            // Each capital account is debited with its credit balance, which brings it to zero for
            // the fiscal year.
            foreach (DataRow dr in data2.Tables[0].Rows)
            {
                docRowss[0] = dw.createDocRow(orgId: LoanCenter.AppSetting.LoanCenterID, accountId: System.Convert.ToInt64(dr["AccountID"].ToString()), isDebtor: true, amount: Convert.ToDecimal(dr["mandeh"].ToString()), issueDate: doc.issueDate, rowOrder: rowCount + 1,
                    chequeIds: null, paymentFishNo: "");
                ddd = dw.MergDocRows(ddd, docRowss, false);

                rowCount++;
            }

            // Each loan account is credited with its debit balance, which brings it to zero.
            foreach (DataRow dr in data.Tables[0].Rows)
            {
                docRowss[0] = dw.createDocRow(orgId: LoanCenter.AppSetting.LoanCenterID, accountId: System.Convert.ToInt64(dr["AccountID"].ToString()), isDebtor: false, amount: Convert.ToDecimal(dr["mandeh"].ToString()), issueDate: doc.issueDate, rowOrder: rowCount + 1,
                                            chequeIds: null, paymentFishNo: "");
                ddd = dw.MergDocRows(ddd, docRowss, false);

                rowCount++;
            }
            //اگر سرمایه اعضا بیشتر از وام اعضا بود بایل کردیدت سرمایه اعضا بشود
            if (capitalRemain - vamRemain > 0)
            {
                // Credits the capital suspense account with the excess of capital over loans, so
                // credits reach the capital total. When the two totals are equal, neither suspense
                // row is added.
                docRowss[0] = dw.createDocRow(orgId: LoanCenter.AppSetting.LoanCenterID, accountId: sarmayeAccountId, isDebtor: false, amount: capitalRemain - vamRemain, issueDate: doc.issueDate, rowOrder: rowCount + 1,
                                        chequeIds: null, paymentFishNo: "");
                ddd = dw.MergDocRows(ddd, docRowss, false);
                rowCount++;
            }

            doc.docRows = ddd;
            // SaveDoc returns the document with its assigned docId, which the loan updates below
            // write into the Vams rows.
            doc = dw.SaveDoc(doc);
            Application.DoEvents();
            p.progressBar1.Value++;

            db.RemoveCondition();
            db.RemoveOrderBy();

            // Tags the members' loans in state PaidSarmayeBeVam with the new document id. Only
            // people in personneAll, i.e. those with a balance cleared by this document, are
            // included.
            string sql = "UPDATE Vams SET docIdDeactiveMeberOfRegion=" + doc.docId.ToString() + @" WHERE (MemberID in
                    (SELECT Member.ID FROM Member WHERE Member.PersonelCode IN 
                      (" + personneAll + @" ))
              )
                  AND(Vams.LoanState=" + (int)LoanEnums.memberShare_VamState.PaidSarmayeBeVam + @")";
            db.ExecuteSQL(sql);

            // Does the same for loans held by heirs of those people, found through
            // ParentPersonnelCode.
            sql = "UPDATE Vams SET docIdDeactiveMeberOfRegion=" + doc.docId.ToString() + @" WHERE (HeirId in
                    (SELECT Heir.ID FROM Heir WHERE Heir.ParentPersonnelCode IN 
                      (" + personneAll + @" ))
              )
                  AND(Vams.LoanState=" + (int)LoanEnums.memberShare_VamState.PaidSarmayeBeVam + @")";
            db.ExecuteSQL(sql);

            // This has to come after the two tagging updates: it overwrites LoanState, and the
            // tagging updates select loans by their PaidSarmayeBeVam state. It moves every loan of
            // every member whose personnel record is in the region to DeactiveMeberAllOfRegion
            // with the chosen finish date. Loans already in that state are skipped.
            sql = @"UPDATE Vams SET  LoanState=" + (int)LoanEnums.memberShare_VamState.DeactiveMeberAllOfRegion + @",  FinishDate=" + faDate1.GetDateLong().ToString() + @" WHERE (MemberID in
                    (SELECT Member.ID FROM Member WHERE Member.PersonelCode IN   (SELECT Personnel.PersonnelCode FROM Personnel WHERE AreaCodeID=" + regions[cmbRegion.SelectedIndex].Code + @"))
              )
                  AND(Vams.LoanState<>" + (int)LoanEnums.memberShare_VamState.DeactiveMeberAllOfRegion + ")";
            db.ExecuteSQL(sql);

            // The heir version also sets RemainAmount to 0, which the member version does not.
            sql = @"UPDATE Vams SET  LoanState=" + (int)LoanEnums.memberShare_VamState.DeactiveMeberAllOfRegion + @",  FinishDate=" + faDate1.GetDateLong().ToString() +
            @", RemainAmount=0 WHERE (HeirId in
                    (SELECT Heir.ID FROM Heir WHERE Heir.ParentPersonnelCode IN   (SELECT Personnel.PersonnelCode FROM Personnel WHERE AreaCodeID=" + regions[cmbRegion.SelectedIndex].Code + @"))
              )
                  AND(Vams.LoanState<>" + (int)LoanEnums.memberShare_VamState.DeactiveMeberAllOfRegion + ")";
            db.ExecuteSQL(sql);




            // In one UPDATE the right-hand sides read the old values, so SendToCenterDate receives
            // the member's previous SuspendState before the new state is written. Members already
            // in DeactiveMemberBecauseRegion are skipped, so a second run does not overwrite the
            // saved previous state with the deactivated one.
            sql = @"UPDATE Member SET SendToCenterDate=SuspendState, SuspendState=" + (int)MemberEnums.MemberState.DeactiveMemberBecauseRegion + @", SuspendOrder=-1, 
                MembershipEndDate=" + faDate1.GetDateLong().ToString() + @", SendToCenterState=1 WHERE (Member.PersonelCode IN(SELECT Personnel.PersonnelCode FROM Personnel
                    WHERE Personnel.AreaCodeID=" + regions[cmbRegion.SelectedIndex].Code + @"))
                 AND(SuspendState<>" + (int)MemberEnums.MemberState.DeactiveMemberBecauseRegion + ")";
            db.ExecuteSQL(sql);

            // Heirs of the region's personnel get the same state change, with their previous
            // SuspendState kept the same way.
            sql = @"UPDATE Heir SET SendToCenterDate=SuspendState, SuspendState=" + (int)MemberEnums.MemberState.DeactiveMemberBecauseRegion + @", SuspendOrder=-1, 
                MembershipEndDate=" + faDate1.GetDateLong().ToString() + @", SendToCenterState=1 WHERE (ParentPersonnelCode IN (SELECT Personnel.PersonnelCode FROM Personnel
                    WHERE Personnel.AreaCodeID=" + regions[cmbRegion.SelectedIndex].Code + @"))
                 AND(SuspendState<>" + (int)MemberEnums.MemberState.DeactiveMemberBecauseRegion + ")";
            db.ExecuteSQL(sql);

            // Releases the connection that `dw.db` kept open during the document save.
            if (dw.db!=null)
            dw.db.Clear();
            Application.DoEvents();
            p.Close();
            // Reports the saved document's number.
            common.FarsiMSGBox.Show("سند با شماره " + doc.docNo.ToString() + " ایجاد شد.");

            // Refreshes the totals and grids by moving the index away and back, and each real
            // change raises SelectedIndexChanged. When the index was already 0, neither assignment
            // changes it, so no event fires and the handler is called directly.
            int selNo = cmbRegion.SelectedIndex;
            this.cmbRegion.SelectedIndex = 0;
            this.cmbRegion.SelectedIndex = selNo;
            if (selNo == 0)
                cmbRegion_SelectedIndexChanged(cmbRegion, EventArgs.Empty);
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Prints the saved document picked in cmbDocs. It needs a selection, and it finds the
        /// document's id through the `docs` array.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (cmbDocs.SelectedIndex == -1)
            {
                common.FarsiMSGBox.Show("سندی را انتخاب کنید.");
                return;
            }
            common.frmProgress p = new common.frmProgress();
            p.TopLevel = true;
            p.progressBar1.Value = 0;
            p.progressBar1.Maximum = 2;
            p.Show();
            Application.DoEvents();

            p.progressBar1.Value++;
            Application.DoEvents();

            // Comes from the array loaded by LoadDocs, so a document saved since the form opened
            // is not in the list.
            string docId = docs[cmbDocs.SelectedIndex].docId.ToString();
            // #a collects every account posted in this document. #b holds each member account with
            // its deduction code, IsGhest flag and personnel details. Only heir accounts fall
            // outside #b, so they are not in the report.
            string sql = @"select df.accountId into #a from docs d inner join docRows dr on d.docId=dr.docId 
inner join docMiddles dm on dr.docRowId=dm.docRowId inner join docFormals df on dm.docMiddleId=df.docMiddleId where d.docId=" + docId +
            @";
select p.FirstName Fname, p.LastName Lname, p.PersonnelCode ,k.Code , p.AcountNum  ,m.ID,ma.AccountID,k.IsGhest  into #b
           from 
           Personnel p inner join Member m on p.PersonnelCode = m.PersonelCode inner join
            MemberAcountIDs ma on m.id = ma.MemberId inner join
            KossooratCodes k on k.ID = ma.KossoratCodeID ";
            // Returns one numbered row per member account that the document touched. Capital2 and
            // Debtor2 add the posted row's debtor and creditor, so the amount comes out whichever
            // side it was posted on, and the IsGhest condition splits it between capital and debt.
            // GhestAmount2 sums the member's loan installments for that code. The isnull wrappers
            // make these three 0 when nothing matches.
            sql = sql + @" select ROW_NUMBER() over(order by #b.PersonnelCode) RowIndex2,#b.Fname,#b.Lname ,#b.PersonnelCode as PersonelCode2 ,#b.Code as KasrCode2,#b.AcountNum as AccountNum2
            , (select ShredShareAmount from MemberHeirDeductionsCodes mh  where mh.memberID =#b.ID and mh.DeductionsCodeID=#b.Code) as ShredShareAmount2
,isnull((select df.debtor + df.creditor from docs d inner join docRows dr on d.docId = dr.docId 
inner join docMiddles dm on dr.docRowId = dm.docRowId
inner join docFormals df on dm.docMiddleId = df.docMiddleId where d.docId = " + docId + @" and #b.AccountID=df.accountId and #b.IsGhest=0),0) Capital2
,isnull((select df.debtor + df.creditor from docs d inner join docRows dr on d.docId = dr.docId 
inner join docMiddles dm on dr.docRowId = dm.docRowId
inner join docFormals df on dm.docMiddleId = df.docMiddleId where d.docId = " + docId + @" and #b.AccountID=df.accountId and ((#b.IsGhest=1)OR(#b.IsGhest=2))),0) Debtor2,
isnull((SELECT SUM(GhestAmount) FROM Vams WHERE(MemberID =#b.ID)AND #b.code=ghestCode),0) AS GhestAmount2 from #b
where #b.AccountID in (select accountId from #a) order by PersonnelCode, Code; drop table #a;drop table #b;";

            DBAccess db = common.commonFunction.getDB();
            db.SelectSql = sql;
            DataSet data = db.GetDataSet();
            p.progressBar1.Value++;
            Application.DoEvents();

            // Closes the query progress window before a second one sized to the row count is
            // opened.
            p.Close();

            common.frmProgress p2 = new common.frmProgress();
            p2.TopLevel = true;
            p2.progressBar1.Value = 0;
            // One step per row plus two spare, so the bar is never pushed past its maximum.
            p2.progressBar1.Maximum = data.Tables[0].Rows.Count + 2;
            p2.Show();
            Application.DoEvents();

            // These text columns hold the formatted values the report prints. The raw values stay
            // in the columns ending in 2 and are used for the totals.
            data.Tables[0].Columns.Add("RowIndex");
            data.Tables[0].Columns.Add("PersonelCode");
            data.Tables[0].Columns.Add("ShredShareAmount");
            data.Tables[0].Columns.Add("AccountNum");
            data.Tables[0].Columns.Add("Capital");
            data.Tables[0].Columns.Add("Debtor");
            data.Tables[0].Columns.Add("GhestAmount");
            data.Tables[0].Columns.Add("KasrCode");
            decimal allCapital = 0;
            decimal allDebtor = 0;
            decimal allGhetAmount = 0;
            decimal allHeirShare = 0;
            foreach (DataRow dr in data.Tables[0].Rows)
            {
                p2.progressBar1.Value++;
                Application.DoEvents();

                dr["RowIndex"] = commonFunction.getFarsiText(dr["RowIndex2"].ToString());
                dr["PersonelCode"] = commonFunction.getFarsiText(dr["PersonelCode2"].ToString());
                // The share subquery gives DBNull when no row matches, and DBNull is not null, so
                // the inner check on the trimmed text decides. When a member has a share amount,
                // GhestAmount2 is set to 0, and that installment is neither printed nor added to
                // the total. Example: a share of 500 on a row with installment 300 shows
                // installment 0.
                if (dr["ShredShareAmount2"] != null)
                {
                    dr["ShredShareAmount"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr["ShredShareAmount2"].ToString()));
                    if (dr["ShredShareAmount2"].ToString().Trim() != "")
                        dr["GhestAmount2"] = 0;
                }
                dr["AccountNum"] = commonFunction.getFarsiText(dr["AccountNum2"].ToString());
                dr["Capital"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr["Capital2"].ToString()));
                dr["Debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr["Debtor2"].ToString()));
                dr["GhestAmount"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr["GhestAmount2"].ToString()));
                dr["KasrCode"] = commonFunction.getFarsiText(dr["KasrCode2"].ToString());

                // These columns are wrapped in isnull in the query, so decimal.Parse always gets a
                // number here.
                allCapital += decimal.Parse(dr["Capital2"].ToString());
                allDebtor += decimal.Parse(dr["Debtor2"].ToString());
                allGhetAmount += decimal.Parse(dr["GhestAmount2"].ToString());
                // Only rows with a non-empty share amount add to the share total.
                if (dr["ShredShareAmount2"] != null)
                    if (dr["ShredShareAmount2"].ToString().Trim() != "")
                        allHeirShare += decimal.Parse(dr["ShredShareAmount2"].ToString());
            }


            p2.Close();

            db.RemoveCondition();
            // Reads the document title for the report heading.
            db.SelectSql = "select Title from docs where docid=" + docId;
            DataSet tt = db.GetDataSet();
            db.Clear();
            // Loads the encrypted report template from the application resources.
            stiReport1.LoadEncryptedReport(LoanCenter.Properties.Resources.DeactiveAllMemberRegion, "<report-password>");
            // The rows are registered under "DocRows", the same name the data band is bound to
            // below.
            stiReport1.RegData("DocRows", data.Tables[0]);
            // The report's variables are its heading and the four totals, each passed through
            // getFarsiText and, for amounts, the currency formatter.
            stiReport1.Dictionary.Variables["RegionName"].Value = "گزارش تجزیه منطقه " + tt.Tables[0].Rows[0]["Title"].ToString();
            stiReport1.Dictionary.Variables["SumCapital"].Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(allCapital.ToString()));
            stiReport1.Dictionary.Variables["SumDebtor"].Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(allDebtor.ToString()));
            stiReport1.Dictionary.Variables["SumGhestAmount"].Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(allGhetAmount.ToString()));
            stiReport1.Dictionary.Variables["SumShredShareAmount"].Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(allHeirShare.ToString()));
            (stiReport1.Pages[0].Components["DataBand1"] as Stimulsoft.Report.Components.StiDataBand).DataSourceName = "DocRows";
            // Shows the report in the Stimulsoft viewer.
            stiReport1.Show();
        }
    }
}
