/*
 * Lists the loans in Vams whose yearly Karmozd is due in the current AppSetting month but has no
 * VamKarmozdStates row for the current year yet, works out each loan's Karmozd and lets the user
 * record, delete or export that month's entries. The constructor first runs RepairVams1400 to
 * backfill VamKarmozdStates rows for qualifying loans that have none, then LoadData asks
 * CheckKarmozdMonthly for the candidate loans and any existing KarmozdMonthTable row, fills dgv1
 * and sets which of btnOK and btnDelete is enabled. btnOk_Click checks the date, the accounts and
 * each member's loan remain against the account balance, then writes VamKarmozdStates, Form3 and
 * KarmozdMonthTable rows on one kept-open connection. btnDelete_Click undoes a month and both
 * handlers end by calling LoadData again. The grid is the state the handlers share: btnOk_Click,
 * btnExcel_Click and the edit-cell click all read back cell values that LoadData wrote, including
 * hidden columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using common;

using System.Runtime.Remoting.Metadata.W3cXsd2001;
using AccountingEngin;
using WeifenLuo.WinFormsUI.Docking;
using Common;

namespace LoanCenter
{
    /// <summary>
    /// Docked form shown inside a WeifenLuo DockPanel; all loan, account and document work is
    /// delegated to common, Common and AccountingEngin helpers.
    /// </summary>
    public class frmSaveKarmozdMonthlyDoc : DockContent
    {
        readonly WeifenLuo.WinFormsUI.Docking.DockPanel _dockPanel;
        private System.Windows.Forms.Label label3;
        public FaDate faDate1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Besides the visible columns, the grid carries hidden VamId, AreaCodeID, KarmozdDivision
        /// and GhestCode cells that the button handlers parse back with long.Parse and Convert
        /// calls, so a row with an empty hidden cell makes those handlers throw.
        /// </summary>
        public System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn VamId;
        /// <summary>
        /// Image column placed second in the column list; dgv1_CellContentClick reacts only to
        /// ColumnIndex 1, so moving this column changes which click opens the edit dialog.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn btnEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn vamNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn remain;
        private System.Windows.Forms.DataGridViewTextBoxColumn Karmozd;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Firstname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Lastname;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn AreaCodeID;
        /// <summary>
        /// Hidden column holding MinKarmozdDivision minus one, as computed in LoadData; btnOk_Click
        /// writes it to VamKarmozdStates.KarmozdDivision.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn KarmozdDivision;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestCode;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public int winState = common.vars.CANCEL_STATE;
        public bool mustBeClose = false;
        public bool DoNotRuntxtPayment_TextChanged = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: controls must exist before LoadData writes labels and grid rows, and
        /// RepairVams1400 must run first so its backfilled VamKarmozdStates rows feed the
        /// MinKarmozdDivision subqueries that LoadData relies on.
        /// </summary>
        public frmSaveKarmozdMonthlyDoc(WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel)
        {
            InitializeComponent();
            _dockPanel = dockPanel;
            RepairVams1400();
            LoadData();
        }

        /// <summary>
        /// Backfills one VamKarmozdStates row per loan that has more than 12 installments, a
        /// positive KarmozdFee and docId, KarmozdDivision above 1, KarmozdWayBankMarkazi 1 and no
        /// VamKarmozdStates row at all. Without such a row the queries in CheckKarmozdMonthly
        /// default MinKarmozdDivision to 1 and drop the loan.
        /// </summary>
        private void RepairVams1400()
        {
            string selectsql = "select  Vams.* from vams where (ghestcount>12)and(KarmozdFee>0)and(docId>0)and(KarmozdDivision>1)and(KarmozdWayBankMarkazi=1)" +
                                        "and(id not in (select VamKarmozdStates.vamid from VamKarmozdStates))";
            common.DBAccess db = common.commonFunction.getDB();
            // Keeps one connection open across every batch INSERT below.
            db.KeepConnection = true;
            db.SelectSql = selectsql;
            DataSet dt = db.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(dt))
                db.DisConnect();
            else
            {
                db.SetTableName("VamKarmozdStates");
                // IDs are assigned locally from this starting value, one per inserted row, instead
                // of being fetched per row.
                long vamKarmozditateId = db.GetProperValue("ID");
                selectsql = "";
                string valueString = " VALUES ";

                int rowNo = 0;

                common.frmProgress frmProg11 = new common.frmProgress();
                // The bar grows by 20 per batch, so rows plus 21 always covers it; for 45 rows the
                // maximum is 66 and the three batches reach 60.
                frmProg11.progressBar1.Maximum = dt.Tables[0].Rows.Count + 21;
                frmProg11.TopLevel = true;
                frmProg11.Show();
                Application.DoEvents();

                foreach (System.Data.DataRow row in dt.Tables[0].Rows)
                {
                    // Rounds the fee to two decimals and snaps values ending in .99 or .98 up to
                    // the next whole number; 3.98 becomes 4 and 3.5 stays 3.5. CheckKarmozdMonthly
                    // applies the same rule.
                    double karmozd = (Double)Math.Round(Convert.ToDecimal(row["KarmozdFee"].ToString()), 2);
                    if (karmozd.ToString().Contains(".99") || karmozd.ToString().Contains(".98"))
                        karmozd = (double)Convert.ToDecimal(karmozd.ToString().Substring(0, karmozd.ToString().IndexOf("."))) + 1;
                    float karmozdpercent = (float)karmozd;
                    float paymentAmount = (float)Convert.ToDecimal(row["PaymentAmount"].ToString());
                    // Amount is PaymentAmount times the fee percent over 100; a PaymentAmount of
                    // 10,000,000 with fee 4 gives 400,000.
                    long KarmozdAmount = Common.CF.GetLongValue((paymentAmount * karmozdpercent) / 100);
                    // Tuple order must match the column list prepended below: GhestCode goes into
                    // KasrCode, PayYear into YearNo and PayMonth into MonthNo.
                    selectsql += valueString + "(" + vamKarmozditateId.ToString() +
                                        ", " + row["ID"].ToString() +
                                        ", " + row["docId"].ToString() +
                                        ", " + row["KarmozdDivision"].ToString() +
                                        ", " + row["GhestCode"].ToString() +
                                        ", " + row["PayYear"].ToString() +
                                        ", " + row["PayMonth"].ToString() +
                                        ", " + KarmozdAmount.ToString() +
                                        ")";
                    // Only the first tuple of a batch follows VALUES; later ones are joined with
                    // commas.
                    valueString = ",";

                    rowNo++;
                    vamKarmozditateId++;

                    // Flushes every 20 rows and once more at the last row; for 45 rows the
                    // statements run after rows 20, 40 and 45.
                    if (((rowNo % 20) == 0) || (rowNo == dt.Tables[0].Rows.Count))
                    {

                        // The header is prepended only at flush time, because the loop builds the
                        // VALUES part first.
                        selectsql = "INSERT INTO VamKarmozdStates(Id, VamId, DocId, KarmozdDivision, KasrCode, YearNo, MonthNo, KarmozdAmount)" + selectsql;
                        db.ExecuteSQL(selectsql);
                        selectsql = "";
                        valueString = " VALUES ";
                        frmProg11.progressBar1.Value += 20;
                        Application.DoEvents();
                    }
                }

                frmProg11.Close();
            }
        }

        /// <summary>
        /// Returns true at once, leaving both data sets as passed in, when NahveyeDaryaftKarmozd is
        /// not 1. Otherwise it fills dsList with candidate loans and dsTable with this month's
        /// KarmozdMonthTable row. In both branches below the result is true exactly when dsList is
        /// empty, whatever dsTable holds.
        /// </summary>
        public static bool CheckKarmozdMonthly(ref DataSet dsList, ref DataSet dsTable)
        {
            if (Common.LoanManager.NahveyeDaryaftKarmozd != 1) return true;
            long yearPayan = AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId);
            // Keeps the first four digits of the fiscal year start, subtracts one and appends
            // 0101; a start of 14020101 yields 14010101.
            yearPayan = long.Parse((long.Parse(yearPayan.ToString().Substring(0, 4)) - 1).ToString() + "0101");

            common.DBAccess db = common.commonFunction.getDB();
            // Member loans, joined Vams to Member to Personnel, with HeirNo fixed at 0. A loan
            // qualifies when its PayMonth is the current month, its PayYear is earlier than the
            // current year, it has no VamKarmozdStates row for the current year, something remains
            // after one installment and GhestCount exceeds 12. MinKarmozdDivision is the smallest
            // recorded KarmozdDivision, defaulting to 1 when none exists, and only values above 1
            // are kept.
            string selectSQL1 = "select * from (SELECT        Vams.ID AS VamId, Vams.KarmozdFee, Vams.GhestAmount, Vams.GhestCount, Vams.VamNumber, Vams.PaymentAmount, (Vams.RemainAmount-vams.GhestAmount) AS RemainAmount, Personnel.PersonnelCode AS PersonCode, Personnel.FirstName, Personnel.LastName, 0 AS HeirNo\r\n                                ,ISNULL((SELECT MIN(VKS2.KarmozdDivision) AS MINDIV FROM VamKarmozdStates VKS2 WHERE (VKS2.VamId=Vams.ID)), 1) AS MinKarmozdDivision, Personnel.AreaCodeID, GhestCode" +
                         "                            FROM            Vams INNER JOIN" +
                         "                                                     Member ON Vams.MemberID = Member.ID INNER JOIN" +
                         "                                                     Personnel ON Member.PersonelCode = Personnel.PersonnelCode " +
                         "                            WHERE (Vams.KarmozdWayBankMarkazi=1)AND(Vams.PayMonth=" + AppSetting.CurentMonth.ToString() + ")AND(Vams.PayYear<" + AppSetting.CurentYear.ToString() + ")" +
                         "                               AND(Vams.ID NOT IN (SELECT VKS.VamId FROM VamKarmozdStates VKS WHERE (VKS.YearNo=" + AppSetting.CurentYear.ToString() + ")))" +
                         "                               AND((Vams.RemainAmount-vams.GhestAmount)>0) and GhestCount>12) aa where aa.MinKarmozdDivision>1";
            // Same filters for loans taken through Heir rows; PersonCode comes from the parent
            // personnel code and HeirNo from HeirRow. Its column list must stay in step with the
            // first query for the UNION ALL.
            string selectSQL2 = "select * from (SELECT        Vams.ID AS VamId, Vams.KarmozdFee, Vams.GhestAmount, Vams.GhestCount, Vams.VamNumber, Vams.PaymentAmount, (Vams.RemainAmount-vams.GhestAmount) AS RemainAmount, Heir.ParentPersonnelCode AS PersonCode, Heir.FirstName, Heir.LastName, Heir.HeirRow AS HeirNo" +
                         "                                ,ISNULL((SELECT MIN(VKS2.KarmozdDivision) AS MINDIV FROM VamKarmozdStates VKS2 WHERE (VKS2.VamId=Vams.ID)), 1) AS MinKarmozdDivision, Personnel.AreaCodeID, GhestCode" +
                         "                            FROM            Vams INNER JOIN" +
                         "                                                        Heir ON Vams.HeirId = Heir.ID INNER JOIN" +
                         "                                                     Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode " +
                         "                            WHERE (Vams.KarmozdWayBankMarkazi=1)AND(Vams.PayMonth=" + AppSetting.CurentMonth.ToString() + ")AND(Vams.PayYear<" + AppSetting.CurentYear.ToString() + ")" +
                         "                               AND(Vams.ID NOT IN (SELECT VKS.VamId FROM VamKarmozdStates VKS WHERE (VKS.YearNo=" + AppSetting.CurentYear.ToString() + ")))" +
                         "                               AND((Vams.RemainAmount-vams.GhestAmount)>0)and GhestCount>12) aa where aa.MinKarmozdDivision>1 ";
            db.SelectSql = selectSQL1 + " UNION ALL " + selectSQL2 + " order by PersonCode ";

            dsList = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(dsList))
                foreach (DataRow krow in dsList.Tables[0].Rows)
                {
                    // Rewrites the rounded fee into the row so LoadData works with the snapped
                    // value; 2.99 becomes 3.
                    decimal karmozd = Math.Round(Convert.ToDecimal(krow["KarmozdFee"].ToString()), 2);
                    if (karmozd.ToString().Contains(".99") || karmozd.ToString().Contains(".98"))
                        karmozd = (Convert.ToDecimal(karmozd.ToString().Substring(0, karmozd.ToString().IndexOf("."))) + 1);
                    krow["KarmozdFee"] = karmozd;
                }

            // A row here marks the month as already recorded; LoadData uses it to pick which
            // button to enable.
            db.SelectSql = "SELECT * FROM KarmozdMonthTable WHERE (YearNo=" + AppSetting.CurentYear.ToString() + ")AND(MonthNo=" + AppSetting.CurentMonth.ToString() + ")";
            dsTable = db.GetDataSet();

            if (common.commonFunction.isDataSetEmpty(dsTable))
            {
                if (common.commonFunction.isDataSetEmpty(dsList)) //No Sanad & No Data
                    return true;
                else //No Sanad but Data
                    return false;
            }
            else
            {
                if (common.commonFunction.isDataSetEmpty(dsList))//Has Sanad but No Data
                    return true;
                else//Has Sanad & Data
                    return false;
            }
        }

        /// <summary>
        /// Rebuilds the grid and the button states from scratch, so it can be called again after
        /// any save, delete or edit.
        /// </summary>
        private void LoadData()
        {

            lblYear.Text = "سال : " + AppSetting.CurentYear.ToString();
            lblMonth.Text = "ماه : " + AppSetting.CurentMonth.ToString(); ;
            // Builds a yyyymmdd value for the first day of the current month; year 1402 and month
            // 5 give 14020501.
            long adate = ((AppSetting.CurentYear * 100) + AppSetting.CurentMonth) * 100 + 1;

            DataSet ds = null, dtExistsKarmozdMonthly = null;
            // Both data sets come back through the ref parameters and are null when
            // CheckKarmozdMonthly returns early.
            bool noKarmozdByPerson = !CheckKarmozdMonthly(ref ds, ref dtExistsKarmozdMonthly);
            dgv1.Rows.Clear();
            btnOK.Enabled = false;
            btnDelete.Enabled = false;

            // OK is offered only when the month has no KarmozdMonthTable row; Delete only when it
            // has one.
            if (common.commonFunction.isDataSetEmpty(dtExistsKarmozdMonthly))
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = true;
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    // When candidates still exist and the recorded month is linked to a document
                    // with DocId above 0, a message is shown asking that the earlier document be
                    // removed first.
                    DataRow[] drRange = ds.Tables[0].Select("MinKarmozdDivision > 1");
                    if (drRange.Length > 0)
                        if (Convert.ToInt32(dtExistsKarmozdMonthly.Tables[0].Rows[0]["DocId"].ToString()) > 0)
                            FarsiMSGBox.Show("جهت ثبت ابتدا سند قبلی را حذف نمایید");
                }
            }

            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                DataGridViewRow currentRow;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Common.KarmozdSalhayeAti saleAti = new Common.KarmozdSalhayeAti();
                    // The SQL already keeps only values above 1; the decremented value is what
                    // CalcVamKarmozd receives and what the hidden KarmozdDivision cell stores, so
                    // 3 becomes 2.
                    int mink = Convert.ToInt32(row["MinKarmozdDivision"].ToString());
                    if (!(mink > 1)) continue;
                    mink--;
                    List<Common.KarmozdSalhayeAti> SaleatiList = new List<Common.KarmozdSalhayeAti>();
                    long remainAmount = Convert.ToInt64(row["RemainAmount"].ToString());
                    // The fee is divided by 1000 before CalcVamKarmozd; a fee of 4 is passed as
                    // 0.004.
                    double KarmozdFee = Convert.ToDouble(row["KarmozdFee"].ToString()) / 1000;
                    long GhestAmount =Convert.ToInt64( row["GhestAmount"].ToString());
                    long osoolKarmozd = 0;
                    // CalcVamKarmozd fills osoolKarmozd, saleAti and SaleatiList by ref; only
                    // saleAti.amount is used here.
                    Common.LoanManager.CalcVamKarmozd( remainAmount,  mink,
                        GhestAmount,  KarmozdFee, adate,
                        ref  osoolKarmozd,
                        ref  saleAti,
                        ref  SaleatiList);

                    // Loans whose computed amount is 0 get no grid row and so are never saved.
                    if (saleAti.amount == 0) continue;

                      dgv1.Rows.Add();
                    currentRow = dgv1.Rows[dgv1.Rows.Count - 1];
                    currentRow.Cells["VamId"].Value = row["VamId"].ToString();
                    currentRow.Cells["vamNo"].Value = row["VamNumber"].ToString();
                    // rowIndex is 1-based and follows insertion order, so it stays in PersonCode
                    // order from the query.
                    currentRow.Cells["rowIndex"].Value = Convert.ToString(currentRow.Index + 1);
                    currentRow.Cells["amount"].Value = common.commonFunction.changeToCurencyText(row["PaymentAmount"].ToString());
                    currentRow.Cells["remain"].Value = common.commonFunction.changeToCurencyText(row["RemainAmount"].ToString());
                    // Stored as currency text; btnOk_Click strips the non-numeric characters to
                    // get the number back.
                    currentRow.Cells["Karmozd"].Value = common.commonFunction.changeToCurencyText(saleAti.amount.ToString());
                    currentRow.Cells["KarmozdDivision"].Value = mink;
                    currentRow.Cells["PersonCode"].Value = row["PersonCode"].ToString();
                    currentRow.Cells["Firstname"].Value = row["FirstName"].ToString();
                    currentRow.Cells["Lastname"].Value = row["LastName"].ToString();
                    currentRow.Cells["HeirNo"].Value = row["HeirNo"].ToString();
                    currentRow.Cells["AreaCodeID"].Value = row["AreaCodeID"].ToString();
                    currentRow.Cells["GhestAmount"].Value = common.commonFunction.changeToCurencyText(row["GhestAmount"].ToString());
                    currentRow.Cells["GhestCount"].Value = row["GhestCount"].ToString();
                    currentRow.Cells["GhestCode"].Value = row["GhestCode"].ToString();
                }


            }

            // With an empty grid there is nothing to save, and Delete is enabled even if no month
            // row exists.
            if (dgv1.Rows.Count <= 0)
            {
                btnOK.Enabled = false;
                btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Runs three checks in order and stops at the first failure with a message: a closed
        /// fiscal year, an invalid faDate1 value, then a date outside the current fiscal year.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالی بسته شده است");
                return false;
            }

            if (faDate1.IsValidDate() == false)
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }

            if (AccountingEngin.FiscalYears.isInFiscalYear( faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId) == false)
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Nothing is written when the date or fiscal year checks fail.
            if (!IsDataEntryValid()) return;

            //Validate Account Existance
            long[] accounts = new long[10];
            long[] accountnames = new long[10];
            // A non-empty returned text lists what is missing and aborts the save.
            string checkAccountExistance = Common.CF.ExistAccountsOfSalhayeAti(ref accounts, ref accountnames);
            if (checkAccountExistance != "")
            {
                FarsiMSGBox.Show(checkAccountExistance); return;
            }
            KossooratCodes KossooratCodesClass = new KossooratCodes();
            // Karmozd-type kasr codes, used below to map each row's AreaCodeID to the KasrCode
            // saved with it.
            List<KossooratCodes> kossooratCodesList = KossooratCodesClass.GetKossooratCodes(KossooratType.karmozd);

            common.frmProgress frmProg3 = new common.frmProgress();
            // One tick per row in each of the two loops plus room for the final step.
            frmProg3.progressBar1.Maximum = dgv1.Rows.Count * 2 + 2;
            frmProg3.TopLevel = true;
            frmProg3.Show();
            Application.DoEvents();


            common.DBAccess myDB = common.commonFunction.getDB();
            // The same connection serves the balance checks and every insert, and is closed by
            // Clear and DisConnect on both the mismatch and success paths.
            myDB.KeepConnection = true;
            string hasmoghayerat = "";
            long hasmoghayeratCount = 0;
            Common.LoanManager LoanManagerCls = new Common.LoanManager();
            //... Check Mandehs
            foreach (DataGridViewRow grow in dgv1.Rows)
            {
                frmProg3.progressBar1.Value += 1;
                Application.DoEvents();
                // The hidden value is MinKarmozdDivision minus one, so a loan whose minimum was 2
                // skips this balance check but is still written by the insert loop below.
                if (!(long.Parse(grow.Cells["KarmozdDivision"].Value.ToString()) > 1))
                    continue;

                // mandeVam sums RemainAmount over the person's loans whose GhestCode equals the
                // row's GhestCode.
                Common.MemberClass mclass = LoanManagerCls.GetMember(long.Parse(grow.Cells["PersonCode"].Value.ToString()));
                long mandeVam = 0;
                foreach (Common.LoanClass lclass in mclass.loans)
                    if (lclass.GhestCode == long.Parse(grow.Cells["GhestCode"].Value.ToString()))
                        mandeVam += lclass.RemainAmount;

                long memberAccountId = Common.LoanManager.GetMemberAccountID(myDB, long.Parse(grow.Cells["PersonCode"].Value.ToString()),
                    long.Parse(grow.Cells["GhestCode"].Value.ToString()), 0);

                AccountingEngin.BalanceManager bMng = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                AccountingEngin.AccountBalanceClass balanceClass = new AccountingEngin.AccountBalanceClass();
                long mandeSoratHessabBed = 0, mandeSoratHessabBes = 0;

                //... Find Suratheshab balance
                foreach (Common.MemberAccountsClass macoClass in mclass.Accounts)
                {
                    int kasrCode = 0;
                    // An empty or missing GhestCode cell leaves kasrCode at 0, which then matches
                    // only accounts with KasrCode 0.
                    if (grow.Cells["GhestCode"] != null)
                        if (grow.Cells["GhestCode"].Value != null)
                            if (grow.Cells["GhestCode"].Value.ToString() != "")
                                kasrCode = int.Parse(grow.Cells["GhestCode"].Value.ToString());
                    if (macoClass.KasrCode == kasrCode)
                    {
                        // Balances are summed over every account of the member with this KasrCode.
                        balanceClass = bMng.getAccountBalance(macoClass.AccountID, AccountingVariables.FiscalYearId, true, myDB);
                        if (balanceClass!= null)
                        {
                            long debtorRemain = (long)balanceClass.debtorRemain;
                            mandeSoratHessabBed += debtorRemain;

                            long creditorRemain = (long)balanceClass.creditorRemain;
                            mandeSoratHessabBes += creditorRemain;
                        }
                    }
                }
                decimal mandeSoratHesab = 0;
                // Account balance is debit minus credit; debit 5,000,000 and credit 0 against a
                // loan remain of 5,000,000 counts as a match. balanceClass is the last fetched
                // object, so a null from the last fetch leaves the balance at 0.
                if (balanceClass!= null) mandeSoratHesab = mandeSoratHessabBed - mandeSoratHessabBes;
                //...comapre
                if ((long)mandeSoratHesab != mandeVam)
                {
                    hasmoghayeratCount++;
                    if (hasmoghayerat == "")
                        hasmoghayerat = grow.Cells["PersonCode"].Value.ToString();
                    else
                        hasmoghayerat = hasmoghayerat + "," + grow.Cells["PersonCode"].Value.ToString();
                }
                // The scan stops once the count reaches 9, so the message lists at most nine
                // person codes.
                if (hasmoghayeratCount > 8) break;

            }
            // Any mismatch aborts before a single row is inserted.
            if (hasmoghayeratCount > 0)
            {
                myDB.Clear();
                myDB.DisConnect();
                frmProg3.Close();
                FarsiMSGBox.Show("در بین اعضاء در لیست بین مانده وام و مانده صورتحساب مغایرت وجود دارد " + Environment.NewLine +
                                "ابتدا مغایرت ها را از طریق منوی مربوطه از بین برده سپس اقدام کنید"
                                 + Environment.NewLine + "مغایرت ها در کدهای پرسنلی زیر وجود دارند" + Environment.NewLine + hasmoghayerat);
                return;
            }

            Application.DoEvents();

            myDB.RemoveCondition(); myDB.RemoveOrderBy();
            myDB.ResetFieldCount();
            myDB.SetTableName("docs");
            myDB.KeepConnection = true;
            // -2 marks rows saved here without an accounting document; btnDelete_Click removes
            // VamKarmozdStates and form3Behind rows by this same value.
            long DocId = -2;

            myDB.SetTableName("VamKarmozdStates");
            // Starting ID, incremented once per inserted row, like in RepairVams1400.
            long id = myDB.GetProperValue("ID");



            foreach (DataGridViewRow row in dgv1.Rows)
            {

                //Refresh Progress Bar
                frmProg3.progressBar1.Value += 1;
                Application.DoEvents();

                long PersonCode = Convert.ToInt64(row.Cells["PersonCode"].Value.ToString());
                int HeirNo = Convert.ToInt32(row.Cells["HeirNo"].Value.ToString());

                long KarmozdAmount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(row.Cells["Karmozd"].Value.ToString()));
                // KasrCode comes from the row's AreaCodeID through the karmozd code list, not from
                // its GhestCode.
                int kasrCode = KossooratCodesClass.GetKasrCode(kossooratCodesList, KossooratType.karmozd, Convert.ToInt64(common.commonFunction.removeNonNumericChar(row.Cells["AreaCodeID"].Value.ToString())));

                myDB.RemoveCondition();
                myDB.SetTableName("VamKarmozdStates");
                myDB.ResetFieldCount();
                myDB.AddLong("ID", id);
                myDB.AddLong("VamId", Convert.ToInt64(row.Cells["VamId"].Value.ToString()));
                myDB.AddLong("DocId", DocId);
                myDB.AddLong("KarmozdDivision", Convert.ToInt64(row.Cells["KarmozdDivision"].Value.ToString()));
                myDB.AddLong("KasrCode", kasrCode);
                myDB.AddLong("YearNo", AppSetting.CurentYear);
                myDB.AddLong("MonthNo", AppSetting.CurentMonth);
                myDB.AddLong("KarmozdAmount", KarmozdAmount);
                myDB.Insert();
                id++;

                //Save Form3
                Common.Form3Manager Form3Mng = new Common.Form3Manager();
                Form3Mng.db = myDB;
                Form3Mng.DBMustBeClosed = false;
                Form3Mng.DeleteForm3(PersonCode, HeirNo, kasrCode, false);
                Form3Mng.CreateNewRow(PersonCode, kasrCode, Form3ActionType.Create, KarmozdAmount, KarmozdAmount, KarmozdAmount,
                    HeirNo, Convert.ToInt64(row.Cells["VamId"].Value.ToString()), AppSetting.CurentMonth, Form3Operations.SetKarmozd, DocId);
            }

            long theDocId = 0;

            frmProg3.progressBar1.Value += 1;

            //Save KarmozdMonthTable
            myDB.ResetFieldCount();
            myDB.RemoveCondition();
            myDB.SetTableName("KarmozdMonthTable");
            // The KarmozdMonthTable row with State 1 marks the month as recorded; its presence is
            // what disables OK and enables Delete in LoadData.
            long tblID = myDB.GetProperValue("ID");
            myDB.AddLong("ID", tblID);
            myDB.AddLong("DocId", DocId);
            myDB.AddLong("YearNo", AppSetting.CurentYear);
            myDB.AddLong("MonthNo", AppSetting.CurentMonth);
            myDB.AddLong("State", 1);
            myDB.Insert();
            myDB.Clear(); myDB.DisConnect();
            frmProg3.Close();

            if (theDocId > 0)
                FarsiMSGBox.Show("عمليات با موفقيت انجام شد" + Environment.NewLine + "\r\nسند شماره : " + theDocId.ToString());
            else
                FarsiMSGBox.Show("عمليات با موفقيت انجام شد");
            // Reloading drops the saved loans, because they now have a VamKarmozdStates row for
            // the current year.
            LoadData();
        }

        private void RepeallMembership_Load(object sender, EventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSaveKarmozdMonthlyDoc_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the edit dialog for the clicked row's person, GhestCode and AreaCodeID and reloads
        /// the grid when the dialog ends in NEXT_STATE. Any exception, such as a GhestCode beyond
        /// the Int16 range or an empty cell, is ignored and the grid is left as it was.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                try
                {
                    long personCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonCode"].Value.ToString());
                    int ghestCode = Convert.ToInt16(dgv1.CurrentRow.Cells["GhestCode"].Value.ToString());
                    long areaCodeID = Convert.ToInt64(dgv1.CurrentRow.Cells["AreaCodeID"].Value.ToString());
                    frmVamBillConflictsEdit frm = new frmVamBillConflictsEdit(personCode, 0, ghestCode, areaCodeID);
                    frm.ShowDialog();
                    if (frm.winState == common.vars.NEXT_STATE)
                    {
                        LoadData();
                    }
                }
                catch { }
            }
        }

        private void frmSaveKarmozdMonthlyDoc_KeyDown(object sender, KeyEventArgs e)
        {
            // كنترل كردن كليد هاي ترکیبی
            Common.CF.HandleKeyDown(this, sender, e);

        }

        /// <summary>
        /// With a linked document (DocId above 0) only that document is deleted through DocWorker.
        /// Otherwise this month's KarmozdMonthTable row, its VamKarmozdStates rows with DocId -2
        /// and the matching form3Behind rows are deleted, then Form3 rows with no form3Behind row
        /// for the same PersonCode and KasrCode. form3Behind must be cleared first because the
        /// Form3 cleanup depends on it.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = "SELECT * FROM KarmozdMonthTable WHERE (YearNo=" + AppSetting.CurentYear.ToString() + ")AND(MonthNo=" + AppSetting.CurentMonth.ToString() + ")";
            DataSet dt = db.GetDataSet();
            long docId = 0;
            if (!common.commonFunction.isDataSetEmpty(dt))
                docId = Convert.ToInt32(dt.Tables[0].Rows[0]["docId"].ToString());
            if (docId > 0)
            {
                AccountingEngin.docClass docClass = new AccountingEngin.DocWorker().getDoc(docId);
                new AccountingEngin.DocWorker().DeleteDoc(docClass);
            }
            else
            {
                //Delete From KarmozdMonthTable
                db.RemoveCondition();
                db.ExecuteSQL("DELETE FROM KarmozdMonthTable WHERE (YearNo=" + AppSetting.CurentYear.ToString() + ")AND(MonthNo=" + AppSetting.CurentMonth.ToString() + ")");
                db.ExecuteSQL("DELETE FROM VamKarmozdStates WHERE (YearNo=" + AppSetting.CurentYear.ToString() + ")AND(MonthNo=" + AppSetting.CurentMonth.ToString() + ") AND (Docid=-2)");
                db.ExecuteSQL("DELETE FROM form3Behind WHERE (Docid=-2) AND (MonthNo=" + AppSetting.CurentMonth.ToString() + ")");
                db.ExecuteSQL("delete from Form3 where PersonCode not  in (select distinct Form3Behind.PersonCode from Form3Behind where Form3Behind.PersonCode=form3.PersonCode and Form3Behind.KasrCode=form3.KasrCode)   ");
            }
            LoadData();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Export uses the same NahveyeDaryaftKarmozd gate as CheckKarmozdMonthly and shows a
            // message when the setting is not 1.
            if (Common.LoanManager.NahveyeDaryaftKarmozd != 1)
            {
                FarsiMSGBox.Show("شما مجاز به این عملیات نمی باشد");
                return;
            }

            // Every column is text; amounts are copied as the currency strings shown in the grid,
            // not as numbers.
            DataTable dt = new DataTable();
            dt.Columns.Add("vamNo");
            dt.Columns.Add("amount");
            dt.Columns.Add("remain");
            dt.Columns.Add("Karmozd");
            dt.Columns.Add("PersonCode");
            dt.Columns.Add("Firstname");
            dt.Columns.Add("Lastname");
            dt.Columns.Add("HeirNo");
            dt.Columns.Add("GhestAmount");
            dt.Columns.Add("GhestCount");

            common.frmProgress frmProg = new common.frmProgress();
            frmProg.progressBar1.Maximum = dgv1.Rows.Count + 2;
            frmProg.progressBar1.Minimum = 0;
            frmProg.Show();
            Application.DoEvents();

            foreach (DataGridViewRow dataRow in dgv1.Rows)
            {
                frmProg.progressBar1.Value++;

                Application.DoEvents();
                DataRow dr = dt.NewRow();
                dr["vamNo"] = dataRow.Cells["vamNo"].Value.ToString();
                dr["amount"] = dataRow.Cells["amount"].Value.ToString();
                dr["remain"] = dataRow.Cells["remain"].Value.ToString();
                dr["Karmozd"] = dataRow.Cells["Karmozd"].Value.ToString();
                dr["PersonCode"] = dataRow.Cells["PersonCode"].Value.ToString();
                dr["Firstname"] = dataRow.Cells["Firstname"].Value.ToString();
                dr["Lastname"] = dataRow.Cells["Lastname"].Value.ToString();
                dr["HeirNo"] = dataRow.Cells["HeirNo"].Value.ToString();
                dr["GhestAmount"] = dataRow.Cells["GhestAmount"].Value.ToString();
                dr["GhestCount"] = dataRow.Cells["GhestCount"].Value.ToString();

                dt.Rows.Add(dr);


            }
            // An empty grid closes the progress form and returns before the save dialog is shown.
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                //ChangeColumnHeaderName
                #region farsiCaptions
                foreach (DataColumn dc in dt.Columns)
                {
                    if (dc.ColumnName == "vamNo")
                    {
                        dc.ColumnName = "شماره وام";
                        continue;
                    }
                    if (dc.ColumnName == "amount")
                    {
                        dc.ColumnName = "مبلغ وام";
                        continue;
                    }
                    if (dc.ColumnName == "remain")
                    {
                        dc.ColumnName = "مانده";
                        continue;
                    }
                    if (dc.ColumnName == "Karmozd")
                    {
                        dc.ColumnName = "کارمزد سال جاری";
                        continue;
                    }
                    if (dc.ColumnName == "PersonCode")
                    {
                        dc.ColumnName = "کد پرسنلی";
                        continue;
                    }
                    if (dc.ColumnName == "Firstname")
                    {
                        dc.ColumnName = "نام";
                        continue;
                    }

                    if (dc.ColumnName == "PersonCode")
                    {
                        dc.ColumnName = "کد پرسنلی";
                        continue;
                    }
                    if (dc.ColumnName == "FirstName")
                    {
                        dc.ColumnName = "نام";
                        continue;
                    }
                    if (dc.ColumnName == "Lastname")
                    {
                        dc.ColumnName = "نام خانوادگی";
                        continue;
                    }
                    if (dc.ColumnName == "HeirNo")
                    {
                        dc.ColumnName = "ردیف ورثه";
                        continue;
                    }
                    if (dc.ColumnName == "GhestAmount")
                    {
                        dc.ColumnName = "مبلغ قسط";
                        continue;
                    }
                    if (dc.ColumnName == "GhestCount")
                    {
                        dc.ColumnName = "تعداد اقساط";
                        continue;
                    }
                }
                #endregion
            }
            else
            {
                frmProg.Close();
                return;
            }
            frmProg.progressBar1.Value++;
            Application.DoEvents();

            frmProg.Close();

            //Save To Excel
            saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";
            DialogResult res = saveFileDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                //Check File Name
                if (saveFileDialog1.FileName == "")
                {
                    common.FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;
                }
            }
            else
                return;
            Application.DoEvents();

            Common.CF IrCF = new Common.CF();
            // Writes the table to the chosen file as one sheet, then hands the file to
            // explorer.exe only when the save reports success.
            bool saved = IrCF.SaveToExcelFileUsingOpenXml(dt, saveFileDialog1.FileName, "اطلاعات کارمزد ماهانه", true);
            if (saved)
            {
                System.Diagnostics.Process.Start("explorer.exe", saveFileDialog1.FileName);
            }


        }

        /// <summary>
        /// Releases designer-created components such as imageList1 before the base DockContent
        /// cleanup.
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
        /// Designer setup; the order passed to Columns.AddRange puts btnEdit at index 1, which the
        /// cell click handler depends on, and KeyPreview is enabled here for the KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveKarmozdMonthlyDoc));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label3 = new System.Windows.Forms.Label();
            this.faDate1 = new FaDate();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.VamId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vamNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karmozd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Firstname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lastname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaCodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KarmozdDivision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblYear = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(625, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 23);
            this.label3.TabIndex = 27;
            this.label3.Text = "تاريخ ثبت : ";
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(487, 18);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(135, 23);
            this.faDate1.TabIndex = 2;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(647, 527);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(68, 30);
            this.BTNExit.TabIndex = 5;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(920, 527);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(180, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "ثبت اطلاعات کارمزد ماهانه";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(11, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1104, 439);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست وام هاي مشمول کارمزد در سال و ماه فوق";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VamId,
            this.btnEdit,
            this.rowIndex,
            this.vamNo,
            this.amount,
            this.remain,
            this.Karmozd,
            this.PersonCode,
            this.Firstname,
            this.Lastname,
            this.HeirNo,
            this.AreaCodeID,
            this.KarmozdDivision,
            this.GhestAmount,
            this.GhestCount,
            this.GhestCode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(15, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.Size = new System.Drawing.Size(1078, 413);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            // 
            // VamId
            // 
            this.VamId.HeaderText = "VamId";
            this.VamId.MinimumWidth = 6;
            this.VamId.Name = "VamId";
            this.VamId.ReadOnly = true;
            this.VamId.Visible = false;
            this.VamId.Width = 125;
            // 
            // btnEdit
            // 
            this.btnEdit.HeaderText = "";
            this.btnEdit.Image = global::LoanCenter.Properties.Resources.Edit;
            this.btnEdit.MinimumWidth = 6;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ReadOnly = true;
            this.btnEdit.Width = 25;
            // 
            // rowIndex
            // 
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.MinimumWidth = 6;
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rowIndex.Width = 50;
            // 
            // vamNo
            // 
            this.vamNo.HeaderText = "شماره وام";
            this.vamNo.MinimumWidth = 6;
            this.vamNo.Name = "vamNo";
            this.vamNo.ReadOnly = true;
            this.vamNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.vamNo.Width = 120;
            // 
            // amount
            // 
            this.amount.HeaderText = "مبلغ وام";
            this.amount.MinimumWidth = 6;
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.amount.Width = 120;
            // 
            // remain
            // 
            this.remain.HeaderText = "مانده";
            this.remain.MinimumWidth = 6;
            this.remain.Name = "remain";
            this.remain.ReadOnly = true;
            this.remain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.remain.Width = 120;
            // 
            // Karmozd
            // 
            this.Karmozd.HeaderText = "کارمزد سال جاری";
            this.Karmozd.MinimumWidth = 6;
            this.Karmozd.Name = "Karmozd";
            this.Karmozd.ReadOnly = true;
            this.Karmozd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Karmozd.Width = 120;
            // 
            // PersonCode
            // 
            this.PersonCode.HeaderText = "کد پرسنلی";
            this.PersonCode.MinimumWidth = 6;
            this.PersonCode.Name = "PersonCode";
            this.PersonCode.ReadOnly = true;
            this.PersonCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PersonCode.Width = 125;
            // 
            // Firstname
            // 
            this.Firstname.HeaderText = "نام";
            this.Firstname.MinimumWidth = 6;
            this.Firstname.Name = "Firstname";
            this.Firstname.ReadOnly = true;
            this.Firstname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Firstname.Width = 120;
            // 
            // Lastname
            // 
            this.Lastname.HeaderText = "نام خانوادگی";
            this.Lastname.MinimumWidth = 6;
            this.Lastname.Name = "Lastname";
            this.Lastname.ReadOnly = true;
            this.Lastname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Lastname.Width = 120;
            // 
            // HeirNo
            // 
            this.HeirNo.HeaderText = "ردیف ورثه";
            this.HeirNo.MinimumWidth = 6;
            this.HeirNo.Name = "HeirNo";
            this.HeirNo.ReadOnly = true;
            this.HeirNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeirNo.Width = 60;
            // 
            // AreaCodeID
            // 
            this.AreaCodeID.HeaderText = "AreaCodeID";
            this.AreaCodeID.MinimumWidth = 6;
            this.AreaCodeID.Name = "AreaCodeID";
            this.AreaCodeID.ReadOnly = true;
            this.AreaCodeID.Visible = false;
            this.AreaCodeID.Width = 125;
            // 
            // KarmozdDivision
            // 
            this.KarmozdDivision.HeaderText = "KarmozdDivision";
            this.KarmozdDivision.MinimumWidth = 6;
            this.KarmozdDivision.Name = "KarmozdDivision";
            this.KarmozdDivision.ReadOnly = true;
            this.KarmozdDivision.Visible = false;
            this.KarmozdDivision.Width = 125;
            // 
            // GhestAmount
            // 
            this.GhestAmount.HeaderText = "مبلغ قسط";
            this.GhestAmount.MinimumWidth = 6;
            this.GhestAmount.Name = "GhestAmount";
            this.GhestAmount.ReadOnly = true;
            this.GhestAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GhestAmount.Width = 125;
            // 
            // GhestCount
            // 
            this.GhestCount.HeaderText = "تعداد اقساط";
            this.GhestCount.MinimumWidth = 6;
            this.GhestCount.Name = "GhestCount";
            this.GhestCount.ReadOnly = true;
            this.GhestCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GhestCount.Width = 60;
            // 
            // GhestCode
            // 
            this.GhestCode.HeaderText = "GhestCode";
            this.GhestCode.MinimumWidth = 6;
            this.GhestCode.Name = "GhestCode";
            this.GhestCode.ReadOnly = true;
            this.GhestCode.Visible = false;
            this.GhestCode.Width = 125;
            // 
            // lblYear
            // 
            this.lblYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblYear.Location = new System.Drawing.Point(982, 18);
            this.lblYear.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(108, 21);
            this.lblYear.TabIndex = 575;
            this.lblYear.Text = "سال : ";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblMonth);
            this.groupBox3.Controls.Add(this.lblYear);
            this.groupBox3.Controls.Add(this.faDate1);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(1104, 64);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // lblMonth
            // 
            this.lblMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonth.Location = new System.Drawing.Point(787, 18);
            this.lblMonth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(155, 21);
            this.lblMonth.TabIndex = 576;
            this.lblMonth.Text = "ماه : ";
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnDelete.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.ImageKey = "Delete, Cancel.png";
            this.btnDelete.ImageList = this.imageList1;
            this.btnDelete.Location = new System.Drawing.Point(721, 527);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(193, 30);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "حذف اطلاعات کارمزد ماهانه";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = global::LoanCenter.Properties.Resources.Excel2_16;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.Location = new System.Drawing.Point(83, 73);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(27, 23);
            this.btnExcel.TabIndex = 54;
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // frmSaveKarmozdMonthlyDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(1128, 579);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmSaveKarmozdMonthlyDoc";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "ثبت اطلاعات کارمزد ماهانه";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSaveKarmozdMonthlyDoc_FormClosed);
            this.Load += new System.EventHandler(this.RepeallMembership_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSaveKarmozdMonthlyDoc_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
