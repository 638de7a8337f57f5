/*
 * Imports payroll data and posts it to the loan center's accounts. The OK button first validates
 * the form, then runs a fixed chain of import, document and check steps while driving two progress
 * bars. At the end it refreshes the current year and month settings and logs the event. The
 * person, deduction and heir tables are held in shared fields and filled outside the chain. The
 * steps read those tables, the selected region and the current-person lists. Most lookup helpers
 * are forward-only scans over data sorted by personnel code: the caller keeps a lastIndex and
 * passes the next person's code so that a scan can stop early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using AccountingEngin;
using Common;
using WeifenLuo.WinFormsUI.Docking;
using LoanCenter.Properties;
using LoanCenter.Models;
using common;

namespace LoanCenter
{
    public partial class frmGetSallaryFiles : DockContent
    {
        /// <summary>
        /// Read from the "setting" store in the constructor. With 1, SavePersons writes AcountNum
        /// on both update and insert. With 0, it writes it only when inserting a new person. With
        /// any other value, it never writes it.
        /// </summary>
        public int ReplaceAccNumWithHoghooghaccNum;
        /// <summary>
        /// Fills the bank account list and sets the payment radio button from user settings. The
        /// Excel button is shown only for two specific loan center IDs, and the account-number flag
        /// is read once here.
        /// </summary>
        public frmGetSallaryFiles(frmMain myParent)
        {
            InitializeComponent();
            this.myParent = myParent;
            LoadBankAccounts();
            // The fund option is checked exactly when the stored IsPayRecieveWithZihesab setting
            // is false.
            this.rdoSandoogh.Checked = !Settings.Default.IsPayRecieveWithZihesab;
            if (AppSetting.LoanCenterID == 2300||AppSetting.LoanCenterID == 5819) bntGetBazExcel.Visible = true; else bntGetBazExcel.Visible = false;
            // The connection is disconnected and cleared straight after the single read, so no
            // database handle stays open for the life of the form.
            common.DBAccess db = commonFunction.getDB("setting");
            ReplaceAccNumWithHoghooghaccNum = db.GetInt("ReplaceAccNumWithHoghooghaccNum");
            db.DisConnect();
            db.Clear();
        }

        /// <summary>
        /// Region of the incoming file. Its ID is written as AreaCodeID for every imported person
        /// and is compared with each stored area to detect a region change, so it must be set
        /// before OK is pressed.
        /// </summary>
        private RegionClass SendRegion;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.FaDate IssueDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblFileName1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblFileName3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblFileName2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ProgressBar pgs2;
        private System.Windows.Forms.ProgressBar pgs1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblPgs;
        private System.Windows.Forms.Label lblHesab;
        private System.Windows.Forms.ComboBox cmbBankAccounts;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rdoSandoogh;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnSelectBestankaranAccount;
        private System.Windows.Forms.Label lblBestankaranAccount;
        private System.Windows.Forms.RadioButton rdoBestankaranAccount;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button bntGetBazExcel;
        private System.Windows.Forms.Button btnSelectFileExcel;
        private System.Windows.Forms.Button btnHelpExcelFiles;

        /// <summary>
        /// Id of the chosen creditor account. It must be greater than zero when
        /// rdoBestankaranAccount is checked, or validation fails.
        /// </summary>
        long accBestankaranId = 0;

        /// <summary>
        /// Stays CANCEL_STATE unless an import finishes successfully, which sets it to NEXT_STATE.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;
        frmMain myParent = null;
        /// <summary>
        /// Kept in the same order as cmbBankAccounts.Items, so a combo index addresses the matching
        /// AccountClass.
        /// </summary>
        AccountClass[] accounts = null;
        /// <summary>
        /// Both lists get the same objects in SavePersons. ExistPersonCode removes matched entries
        /// from this one, while the second list is never trimmed and serves the region-change
        /// lookup.
        /// </summary>
        List<currentPersonCodeclass> currentPersonCode = new List<currentPersonCodeclass>();
        List<currentPersonCodeclass> currentPersonCode2 = new List<currentPersonCodeclass>();
        bool IsFirstime = true;
        List<long> GhestCodes = new List<long>();
        List<long> PareSahamCodes = new List<long>();
        List<long> KarmozdCodes = new List<long>();
        List<Common.KossooratCodes> RegionKossooratCodes = new List<Common.KossooratCodes>();
        bool IsFileSelected = false;
        /// <summary>
        /// Selects how the type column is mapped in SavePersons: employee types are stored as
        /// given, and retired files are mapped to type 1000 or 10001.
        /// </summary>
        bool IsEmployeFile = true;
        /// <summary>
        /// Its rows are read by position: column 0 is the personnel code and columns 1 to 21 are
        /// identity, pay, date and bank fields. Duplicate codes are only caught when they sit next
        /// to each other.
        /// </summary>
        DataTable dtPersonnel = new DataTable();
        /// <summary>
        /// Column 0 holds the personnel code and column 11 the heir row, where blank or "0" means
        /// the person themself.
        /// </summary>
        DataTable dtKosoorat = new DataTable();
        /// <summary>
        /// Column 0 holds the personnel code and column 1 the heir row. The scans expect the rows
        /// grouped and ascending by code.
        /// </summary>
        DataTable dtVaras = new DataTable();
        int month = 0;
        int year = 0;

        /// <summary>
        /// If the account lookup returns null, the combo stays empty and accounts stays null. With
        /// exactly one account it is preselected, so a single-account center needs no choice.
        /// </summary>
        void LoadBankAccounts()
        {
            cmbBankAccounts.Items.Clear();
            accounts = Accounts.getBankAccounts(AppSetting.LoanCenterID);
            if (accounts == null) return;

            foreach (AccountClass b in accounts)
            {
                cmbBankAccounts.Items.Add("[" + b.bankAccountNo + "]"
                    + b.bankAccountName + " " + b.bankAccountBranch);
            }

            if (accounts.Length == 1) cmbBankAccounts.SelectedIndex = 0;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Key handling is delegated to the shared helper, which receives the form itself as well
        /// as the sender.
        /// </summary>
        private void frmSelectFiscalYear_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, which shows a message and
        /// returns false. The order is: closed fiscal year, monthly commission warning, file
        /// chosen, valid date, date inside the fiscal year, date after the last electronic ledger
        /// transaction, the deposit or creditor account, and then the commission accounts when
        /// commission is taken on current loans.
        /// </summary>
        bool IsDataEntryValid()
        {
            if (FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("سال مالی بسته شده است");
                return false;
            }

            DataSet ds = null;
            DataSet ds2 = null;
            // A false result only warns. Answering Yes lets validation continue, and the default
            // button is No.
            bool b = frmSaveKarmozdMonthlyDoc.CheckKarmozdMonthly(ref ds, ref ds2);
            if (!b)
            {
                if (common.FarsiMSGBox.Show
                    ("اطلاعات کارمزد ماهانه ثبت نشده است. آیا از دریافت اطلاعات مطمئن هستید؟"
                    , "هشدار", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO)
                    == DialogResult.No) return false;
            }

            if (!IsFileSelected)
            {
                common.FarsiMSGBox.Show("هيچ فايلي انتخاب نشده است");
                return false;
            }

            if (!IssueDate.IsValidDate())
            {
                IssueDate.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }

            if (!FiscalYears.isInFiscalYear(IssueDate.GetDateLong(), AccountingVariables.FiscalYearId))
            {
                IssueDate.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }
            // The electronic ledger setting is read for the current fiscal year. The connection is
            // disconnected but not cleared here.
            common.DBAccess db = common.commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel d = new Models.DaftarElectronicSettingModel();
            DaftarElectronicSettingModel.Item item1 = d.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            db.DisConnect();
            // A ToDate of zero skips the check. Otherwise the comparison uses <=, so an issue date
            // equal to ToDate is rejected as well as any earlier one.
            if (item1.ToDate > 0)
            {
                
                long dt = IssueDate.GetDateLong();
                if (dt <= item1.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + System.DateTimeManager.ChangeDate(item1.ToDate) + " می باشد" + Environment.NewLine + "تاریخ واریز اقساط نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }
            // The two radio buttons are checked independently. Each one only requires its own
            // account choice.
            if (rdoSandoogh.Checked)
            {
                if (cmbBankAccounts.SelectedIndex == -1)
                {
                    cmbBankAccounts.Focus();
                    common.FarsiMSGBox.Show("شماره حساب محل واريز مبالغ انتخاب نشده است");
                    return false;
                }
            }
            if (rdoBestankaranAccount.Checked)
            {
                if (accBestankaranId <= 0)
                {
                    common.FarsiMSGBox.Show("حساب بستانکاری را انتخاب نکرده اید");
                    return false;
                }
            }

            // In this mode both commission accounts must be configured. The helper fills the two
            // ten-slot id arrays by ref and returns an empty string when everything it needs
            // exists.
            if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)//وام جاری
            {
                if (AccountingVariables.KarmozeSaleJariAccountId <= 0)
                {
                    common.FarsiMSGBox.Show("حساب کارمزد دریافتنی سال جاری در بخش تنظیمات حسابداری انتخاب نشده است");
                    return false;
                }
                if (AccountingVariables.KarmozeSalhayeAtiAccountId <= 0)
                {
                    common.FarsiMSGBox.Show("حساب کارمزد دریافتنی سال های آتی در بخش تنظیمات حسابداری انتخاب نشده است");
                    return false;
                }
                long[] kojaId = new long[10];
                long[] sahamkojaId = new long[10];

                string m = Common.CF.ExistAccountsOfSalhayeAti(ref kojaId, ref sahamkojaId);
                // Any non-empty string is the helper's own message and is shown unchanged.
                if (m != "")
                {
                    common.FarsiMSGBox.Show(m);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validates, recreates the temporary backup folder, then runs the import steps in
        /// sequence. pgs1.Maximum of 8 matches the eight increments made across the chain. Any
        /// exception stops the chain at that step, shows the message and closes the form. Nothing
        /// in this method rolls back steps that already ran.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Returns at once when the button is disabled, whatever raised the click.
            if (btnOk.Enabled == false) return;
            if (IsDataEntryValid() == false) return;
            pgs1.Visible = true;
            pgs2.Visible = true;
            lblPgs.Visible = true;
            pgs1.Value = 0;
            pgs1.Maximum = 8;
            lblPgs.Text = "ايجاد فايل پشتيبان";
            // DoEvents lets the label and progress bars repaint, because all the work runs
            // synchronously on the UI thread.
            Application.DoEvents();
            // backupTemp under the install path is deleted recursively with all its contents and
            // created again empty on every run.
            string path = common.commonFunction.getInstallPath() + "\\backupTemp";
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
            common.frmProgress pReport2 = common.frmProgress.ShowProgress("ايجاد فايل پشتيبان...", 3);
            pReport2.Close();
            pgs1.Value++;
            lblPgs.Text = "دريافت اطلاعات پرسنل";
            Application.DoEvents();

            try
            {
                // SavePersons also removes duplicate rows from dtPersonnel at its end, so the
                // later steps see one row per personnel code.
                SavePersons();
                pgs1.Value++;
                lblPgs.Text = "دريافت اطلاعات وراث";
                Application.DoEvents();
                SaveVaresInfo();
                pgs1.Value++;
                lblPgs.Text = "دريافت اطلاعات حقوق";
                Application.DoEvents();
                SaveSallaryInfo();
                pgs1.Value++;
                lblPgs.Text = "ايجاد اسناد حسابداري";
                Application.DoEvents();

                CreateDocs();
                pgs1.Value++;
                lblPgs.Text = "بررسي فرم 3";
                Application.DoEvents();
                CheckForm3();
                pgs1.Value++;
                lblPgs.Text = "بررسي فرم 4";
                Application.DoEvents();
                CheckForm4();
                pgs1.Value++;
                lblPgs.Text = "بررسي مغايرت ها";
                Application.DoEvents();
                SaveConflicts();
                pgs1.Value++;

                
                // The current year and month are read back after the import, and the parent
                // reloads its settings from them.
                AppSetting.CurentYear = Common.CF.GetCurrentYear();
                AppSetting.CurentMonth = Common.CF.GetCurrentMonth();
                myParent.LoadCurrentSYearSetting();

                Accounts.ReapairHasChild();
                // The log entry uses the year and month fields together with the lblComment text.
                EventsLogManager.SaveEvent(new EventsLogClass("فايل حقوق", "دريافت اطلاعات حقوق" + lblComment.Text,year, month, EventLogOperation.Add));

                FarsiMSGBox.Show("اطلاعات با موفقيت ثبت گرديدند");
                // The form is cleared and marked NEXT_STATE only on the success path. The catch
                // leaves winState as CANCEL_STATE.
                ClearForm();
                winState = vars.NEXT_STATE;
            }
            catch (Exception e1)
            {
                // On any exception the message is shown and the form closes, so the user has to
                // open it again to retry.
                FarsiMSGBox.Show("خطا در ثبت اطلاعات\n" + e1.Message);
                Close();

            }
        }

        /// <summary>
        /// For each region, moves the debtor and creditor accounts of members in that area under
        /// the region's own debtor and creditor parent accounts. Only accounts that are not already
        /// children of that parent are changed. If there are no regions, it returns before the
        /// progress window appears.
        /// </summary>
        public void RepairDebtorAndCreditorAccountIdOfMembers()
        {
            common.DBAccess db = common.commonFunction.getDB();
            string sql = "";
            RegionClass[] regs = Regions.GetAllRegions();
            if (regs == null) return;
            common.frmProgress pg = new common.frmProgress();
            pg.progressBar1.Maximum = regs.Length;
            pg.label1.Text = "در حال ویرایش کد حساب پرسنل با منطقه ...";
            pg.progressBar1.Value = 0;
            pg.Show();

            foreach (RegionClass r in regs)
            {
                pg.progressBar1.Value++;

                // Example: for a region with Code 12 and DebtorAcountID 500, every member debtor
                // account in area 12 whose parentid is not already 500 gets parentid 500. The area
                // is matched on r.Code while the parent comes from the region's account ids.
                sql = "update accounts set parentid=" + r.DebtorAcountID.ToString() + " where accountid in "
                    + "( "
                    + " select  DebtorAcountID  from Personnel inner join member on Personnel.PersonnelCode=member.PersonelCode "
                    + " where  "
                    + " (AreaCodeID=" + r.Code + ")"
                    + "and  (debtorAcountID not in (select accountid from accounts where parentid=" + r.DebtorAcountID.ToString() + "))"
                    + " )";
                db.ExecuteSQL(sql);

                // Same statement for creditor accounts, using the region's CreditorAccountID as
                // the new parent.
                sql = "update accounts set parentid=" + r.CreditorAccountID.ToString() + " where accountid in "
                    + "( "
                    + " select  creditorAcountID  from Personnel inner join member on Personnel.PersonnelCode=member.PersonelCode "
                    + " where  "
                    + " (AreaCodeID=" + r.Code + ")"
                    + "and  (creditorAcountID not in (select accountid from accounts where parentid=" + r.CreditorAccountID.ToString() + "))"
                    + " )";
                db.ExecuteSQL(sql);
            }

            pg.Close();
            db.Clear();
        }

        /// <summary>
        /// Scans the ascending code list from its start. On a match it removes that entry and
        /// returns true, so later lookups get shorter and a second call with the same code returns
        /// false. It stops with false at the first entry whose code is at or above nextPersonCode.
        /// Example: list [5,7,9], code 7, next 9: 5 fails both tests, 7 matches and is removed,
        /// leaving [5,9].
        /// </summary>
        bool ExistPersonCode(long personCode, long nextPersonCode, ref List<currentPersonCodeclass> personCodes)
        {
            // An empty list means every person is treated as new and is inserted.
            if (personCodes.Count == 0) return false;
            bool exist = true;
            int i = 0;
            while (exist)
            {
                if (personCodes[i].personCode == personCode)
                {
                    personCodes.RemoveAt(i);
                    return true;
                }
                else if (personCodes[i].personCode >= nextPersonCode)
                {
                    return false;
                }
                i++;
                if (i >= personCodes.Count) exist = false;
            }

            return false;
        }

        /// <summary>
        /// Scans dtVaras from lastIndex. On a match, hierRows gets column 1 of every consecutive
        /// row with that code, lastIndex is left on the first row of the block, and the result is
        /// true. Example: rows (10,1),(10,2),(12,1); code 10 with next 12 gives hierRows [1,2] and
        /// lastIndex 0. If the end is reached with no match, lastIndex is not changed.
        /// </summary>
        bool ExistPersonCodeInVoras(long personCode, long nextPersonCode, ref int lastIndex, ref List<int> hierRows)
        {
            if (dtVaras.Rows.Count == 0) return false;
            bool exist = true;
            int i = lastIndex;
            if (i >= dtVaras.Rows.Count) exist = false;
            while (exist)
            {
                // The codes are compared as strings, so "010" would not match 10. Meanwhile the
                // stop test parses column 0 as Int64, so a non-numeric code throws.
                if (dtVaras.Rows[i][0].ToString().Equals(personCode.ToString()))
                {
                    lastIndex = i;
                    hierRows.Clear();
                    bool exist2 = true;
                    while (exist2)
                    {
                        // A non-numeric heir value throws FormatException and aborts the whole
                        // import.
                        hierRows.Add(Convert.ToInt32(dtVaras.Rows[i][1].ToString()));
                        i++;
                        if (i >= dtVaras.Rows.Count) exist2 = false;
                        if (exist2)
                        {
                            if (!dtVaras.Rows[i][0].ToString().Equals(personCode.ToString())) exist2 = false;
                        }
                    }
                    return true;
                }
                else if (Convert.ToInt64(dtVaras.Rows[i][0].ToString()) >= nextPersonCode)
                {
                    lastIndex = i;
                    return false;
                }
                i++;
                if (i >= dtVaras.Rows.Count) exist = false;
            }

            return false;
        }


        /// <summary>
        /// Returns true only if every consecutive deduction row for the person has a heir row found
        /// in hierRows. A blank, DBNull or "0" in column 11 counts as 0, so rows for the person
        /// themself need 0 in the list. A single missing heir row returns false at once, and
        /// lastIndex stays on the first row of the block.
        /// </summary>
        bool ExistVaresInSallary(long personCode, long nextPersonCode, ref int lastIndex, List<int> hierRows)
        {
            if (dtKosoorat.Rows.Count == 0) return false;
            bool exist = true;
            int i = lastIndex;

            if (i >= dtKosoorat.Rows.Count) exist = false;
            while (exist)
            {
                int hierRow = 0;
                // The DataRow indexer gives DBNull rather than null for empty cells. DBNull prints
                // as an empty string, so the empty-string test is the one that catches it.
                if (dtKosoorat.Rows[i][11] != null)
                    if (!dtKosoorat.Rows[i][11].ToString().Trim().Equals(""))
                        if (!dtKosoorat.Rows[i][11].ToString().Equals("0"))
                            hierRow = Convert.ToInt32(dtKosoorat.Rows[i][11].ToString());
                // The heir value computed just above is not used for this test. It is worked out
                // again inside the block loop.
                if (dtKosoorat.Rows[i][0].ToString().Equals(personCode.ToString()))
                {
                    lastIndex = i;
                    bool exist2 = true;
                    while (exist2)
                    {
                        hierRow = 0;
                        if (dtKosoorat.Rows[i][11] != null)
                            if (!dtKosoorat.Rows[i][11].ToString().Trim().Equals(""))
                                if (!dtKosoorat.Rows[i][11].ToString().Equals("0"))
                                    hierRow = Convert.ToInt32(dtKosoorat.Rows[i][11].ToString());
                        if (hierRows.IndexOf(hierRow) == -1) return false;

                        i++;
                        if (i >= dtKosoorat.Rows.Count) exist2 = false;
                        if (exist2)
                        {
                            if (!dtKosoorat.Rows[i][0].ToString().Equals(personCode.ToString())) exist2 = false;
                        }
                    }
                    return true;
                }
                else if (Convert.ToInt64(dtKosoorat.Rows[i][0].ToString()) >= nextPersonCode)
                {
                    lastIndex = i;
                    return false;
                }
                i++;
                if (i >= dtKosoorat.Rows.Count) exist = false;
            }

            return false;
        }

        /// <summary>
        /// Works in three passes. First it loads the existing personnel codes and areas. Then, for
        /// each distinct code in the deduction table, it saves the old area of any person whose
        /// area is not SendRegion.ID. Finally it updates or inserts one row per code from
        /// dtPersonnel, drops duplicate rows and renumbers the retired area codes.
        /// </summary>
        void SavePersons()
        {
            currentPersonCode.Clear();
            currentPersonCode2.Clear();
            common.DBAccess db = common.commonFunction.getDB("Personnel");
            // ORDER BY gives the ascending order that ExistPersonCode relies on to stop early.
            db.SelectSql = "SELECT PersonnelCode,AreaCodeID FROM Personnel ORDER BY PersonnelCode";
            DataSet ds = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                pgs2.Value = 0;
                pgs2.Maximum = ds.Tables[0].Rows.Count;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    pgs2.Value++;

                    long per = 0;
                    // Rows with a non-numeric code or area are skipped, so those people are never
                    // matched and would be inserted again.
                    if (!long.TryParse(r["PersonnelCode"].ToString(), out per)) continue;
                    int areaCode = 0;
                    if (!int.TryParse(r["AreaCodeID"].ToString(), out areaCode)) continue;
                    currentPersonCodeclass c = new currentPersonCodeclass();
                    c.personCode = per;
                    c.AreaCodeID = areaCode;
                    currentPersonCode.Add(c);
                    currentPersonCode2.Add(c);
                }
            }
            db.RemoveCondition();
            db.ResetFieldCount();

            // Column 0 is renamed so that the Select filter below can refer to it by name.
            dtPersonnel.Columns[0].ColumnName = "PersonnelCode";

            pgs2.Value = 0;
            pgs2.Maximum = dtKosoorat.Rows.Count + 1;
            List<long> a = new List<long>();

            foreach (DataRow r in dtKosoorat.Rows)
            {
                pgs2.Value++;
                long x = 0;
                if (!long.TryParse(r[0].ToString(), out x)) continue;
                // Each distinct code is handled once. The list is searched linearly, so the cost
                // grows with the number of distinct codes.
                int ind = a.IndexOf(x);
                if (ind >= 0) continue;
                a.Add(x);

                DataRow[] persons = dtPersonnel.Select("PersonnelCode in(" + x.ToString() + ")");
                if (persons != null)
                    if (persons.Length > 0)
                    {
                        // Looks in the untrimmed list for a stored person with this code whose
                        // area differs from the incoming region.
                        int IndPerson = currentPersonCode2.FindIndex(x1 => x1.personCode == long.Parse(persons[0]["PersonnelCode"].ToString()) && x1.AreaCodeID != SendRegion.ID);
                        if (IndPerson >= 0)//تغییر منطقه
                        {
                            // Only AreaCodeID_Old is written here. AreaCodeID itself is
                            // overwritten with SendRegion.ID in the upsert loop below.
                            db.ExecuteSQL("update Personnel set AreaCodeID_Old=" + currentPersonCode2[IndPerson].AreaCodeID.ToString()
                                + " where PersonnelCode=" + x.ToString());
                        }
                    }
            }


            pgs2.Value = 0;
            pgs2.Maximum = dtPersonnel.Rows.Count;
            // KeepConnection holds one connection open across the many updates and inserts until
            // DisConnect at the end.
            db.KeepConnection = true;
            long prePersonCode = -1;
            List<int> a1 = new List<int>();
            List<int> a2 = new List<int>();
            for (int i = 0; i < dtPersonnel.Rows.Count; i++)
            {
                pgs2.Value++;
                // Skips a run of equal consecutive codes, recording the skipped indices in a2, so
                // only the last row of each run is written. Example: codes 3,3,4: index 0 equals
                // index 1 and goes into a2, then index 1 is processed as code 3 with next code 4.
                while (i < dtPersonnel.Rows.Count - 1)
                {
                    if (dtPersonnel.Rows[i][0].ToString().Equals(dtPersonnel.Rows[i + 1][0].ToString()))
                    {
                        a2.Add(i);
                        pgs2.Value++;
                        i++;
                        continue;
                    }
                    break;
                }
                DataRow r = dtPersonnel.Rows[i];
                if (r == null) continue;
                if (r.ItemArray.Length == 0) continue;
                prePersonCode = Convert.ToInt64(r[0].ToString());
                // When processing the last row, this large value lets every scan run to the end of
                // its data.
                long nextPersonCode = 9999999999;
                if (i < dtPersonnel.Rows.Count - 1)
                    nextPersonCode = Convert.ToInt64(dtPersonnel.Rows[i + 1][0].ToString());
                // Clears the fields queued for the previous row before this row's values are
                // added.
                db.ResetFieldCount();
                bool isdead = false;
                // A retired file maps column 9 through GetRetiredCode. The retired title gives
                // type 1000 and IsDead false. Any other title gives type 10001 and IsDead true.
                if (IsEmployeFile)
                {
                    db.AddString("EmployeeTypeID", r[9].ToString());
                    db.AddString("EmployeeTypeTitle", Common.CF.GetEmployeeCode(r[9].ToString()));
                }
                else
                {
                    string ret = Common.CF.GetRetiredCode(r[9].ToString());
                    if (ret.Equals("بازنشسته"))
                    {
                        isdead = false;
                        db.AddString("EmployeeTypeID", "1000");
                    }
                    else
                    {
                        isdead = true;
                        db.AddString("EmployeeTypeID", "10001");
                    }
                    db.AddString("EmployeeTypeTitle", ret);
                }

                long lng;
                // Each pay column that is not numeric is stored as 0 instead of failing.
                if (!long.TryParse(r[10].ToString(), out lng)) lng = 0;
                db.AddLong("PayStatuse", lng);
                if (!long.TryParse(r[11].ToString().Trim(), out lng)) lng = 0;
                db.AddLong("NetHokm", lng);
                if (!long.TryParse(r[12].ToString(), out lng)) lng = 0;
                db.AddLong("NetPayments", lng);
                if (!long.TryParse(r[13].ToString(), out lng)) lng = 0;
                db.AddLong("SumTotal", lng);
                // SalaryDate is 1 + column14*100 + column15*10000. Example: 3 and 20 give 200301.
                // Unlike the pay columns, a non-numeric value here throws.
                lng = 1;
                lng += Convert.ToInt64(r[14].ToString()) * 100;
                lng += Convert.ToInt64(r[15].ToString()) * 10000;
                db.AddLong("SalaryDate", lng);
                db.AddLong("AreaCodeID", SendRegion.ID);
                db.AddString("OrganizationalUnitCode", r[18].ToString());
                db.AddString("OrganizationalUnitDesc", "");
                db.AddString("BankCode", r[19].ToString());
                db.AddString("BankName", r[20].ToString());
                db.AddBoolean("IsDead", isdead);
                db.AddBoolean("IsManuallyCreated", false);
                // With setting 1, AcountNum is queued before the branch, so it is written on
                // update as well as insert.
                if (ReplaceAccNumWithHoghooghaccNum == 1)
                {
                    db.AddString("AcountNum", r[21].ToString());
                }
                // An update changes only the names plus the shared pay, type, area and bank
                // fields. National code, birth data and contact fields are written only when the
                // person is inserted.
                if (ExistPersonCode(prePersonCode, nextPersonCode, ref currentPersonCode))//update
                {
                    db.SetCondition("(PersonnelCode=" + r[0].ToString() + ")");

                    db.AddString("FirstName", r[2].ToString());
                    db.AddString("LastName", r[3].ToString());
                    db.Update();
                }
                else//insert
                {
                    if (ReplaceAccNumWithHoghooghaccNum == 0)
                    {
                        db.AddString("AcountNum", r[21].ToString());
                    }
                    db.AddLong("PersonnelCode", Convert.ToInt64(r[0].ToString()));
                    db.AddString("NationalCode", r[1].ToString());
                    db.AddString("FirstName", r[2].ToString());
                    db.AddString("LastName", r[3].ToString());
                    db.AddString("FatherName", r[4].ToString());
                    db.AddString("BirthCertificate", r[5].ToString());
                    db.AddString("PlaceOfIssue", r[6].ToString());
                    if (!long.TryParse(r[7].ToString(), out lng)) lng = 0;
                    db.AddLong("BirthDate", lng);
                    db.AddString("BirthPlace", r[8].ToString());
                    // Sex defaults to 1 when the column is not numeric.
                    if (!long.TryParse(r[17].ToString(), out lng)) lng = 1;
                    db.AddLong("Sex", lng);
                    db.AddString("Address", "");
                    db.AddString("PhoneNum", "");
                    db.AddString("Email", "");
                    db.Insert();

                }

            }
            // Runs from the end because a2 is ascending, so each removal leaves the indices still
            // to be removed valid.
            for (int i = a2.Count - 1; i >= 0; i--)
            {
                dtPersonnel.Rows.RemoveAt(a2[i]);
            }
            db.RemoveOrderBy();
            db.RemoveCondition();

            // For every row of type 1000 or 10001 with AreaCodeID below 9999, the area becomes
            // AreaCodeID*10+1, for example 25 becomes 251. This applies to the whole table, not
            // just the rows imported now.
            db.ExecuteSQL("update Personnel set AreaCodeID=((AreaCodeID*10)+1) where (AreaCodeID<9999)AND((EmployeeTypeID=1000)OR(EmployeeTypeID=10001))");
            db.DisConnect();
            db.Clear();
        }

        /// <summary>
        /// Linear search comparing column 0 as a string. Returns the first matching row, or null
        /// when none matches.
        /// </summary>
        DataRow GetPersonDetail(string pCode)
        {
            foreach (DataRow r in dtPersonnel.Rows)
            {
                if (r[0].ToString().Equals(pCode)) return r;
            }
            return null;
        }
        //آن اندیس وارث نه پرسنل
        int ExistHierAccountId(long personCode, int heirRow, long nextPersonCode, AllMemberAccountsClass heirAccounts,int KasrCode, ref int lastIndex)
        {
            if (heirAccounts.personCodes.Count == 0) return -1;
            bool exist = true;
            int i = lastIndex;
            if (i >= heirAccounts.personCodes.Count) exist = false;
            while (exist)
            {
                if (heirAccounts.personCodes[i] == personCode)
                {
                    lastIndex = i;
                    int i2 = i;
                    // The block walk is bounded by heirRows.Count and the inner walk by
                    // KasrCodes.Count, so the three lists are assumed to be the same length.
                    while (i2 < heirAccounts.heirRows.Count && heirAccounts.personCodes[i2] == personCode)
                    {
                        if (heirAccounts.heirRows[i2] == heirRow)
                        {
                            int i3 = i2;
                            while (i3 < heirAccounts.KasrCodes.Count && heirAccounts.personCodes[i3] == personCode && heirAccounts.heirRows[i3] == heirRow)
                            {
                                if (heirAccounts.KasrCodes[i3] == KasrCode)
                                    return i3;
                                i3++;
                            }
                        }
                        i2++;
                    }
                    return -1;
                }
                if (heirAccounts.personCodes[i] >= nextPersonCode)
                {
                    lastIndex = i;
                    return -1;
                }
                i++;
                if (i >= heirAccounts.personCodes.Count) exist = false;
            }
            return -1;
        }
        /// <summary>
        /// Like ExistHierAccountId, but it stops only when a code is strictly greater than
        /// nextPersonCode. lastIndex moves forward to the matching heir entry, or to where the scan
        /// stopped, so later calls skip rows already passed.
        /// </summary>
        int ExistHierAccountId_New(long personCode, int heirRow, long nextPersonCode, AllMemberAccountsClass heirAccounts, int KasrCode, ref int lastIndex)
        {
            if (heirAccounts.personCodes.Count == 0) return -1;
            bool exist = true;
            int i = lastIndex;
            if (i >= heirAccounts.personCodes.Count) exist = false;
            while (exist)
            {
                if (heirAccounts.personCodes[i] == personCode)
                {
                    lastIndex = i;
                    int i2 = i;
                    while (heirAccounts.personCodes[i2] == personCode)
                    {
                        if (heirAccounts.heirRows[i2] == heirRow)
                        {
                            lastIndex=i2;
                            int i3 = i2;
                            while (heirAccounts.personCodes[i3] == personCode && heirAccounts.heirRows[i3] == heirRow)
                            {

                                if (heirAccounts.KasrCodes[i3] == KasrCode)
                                    return i3;
                                i3++;
                                if (i3 >= heirAccounts.personCodes.Count)
                                {
                                    lastIndex = i3;
                                    return -1;
                                }
                                if (heirAccounts.personCodes[i3] > nextPersonCode)
                                {
                                    lastIndex = i3;
                                    return -1;
                                }
                            }
                            // Resumes after the heir block just checked, so the i2++ below moves
                            // to the next entry.
                            i2 = i3 - 1;
                        }
                        if (heirAccounts.personCodes[i2] > nextPersonCode) 
                        {
                            lastIndex = i2;
                            return -1;
                        }
                        i2++;
                        if (i2 >= heirAccounts.personCodes.Count) 
                        {
                            lastIndex = i2;
                            return -1;
                        }
                    }
                    // When the person's block has no match, the outer scan restarts at the entry
                    // after the block instead of giving up.
                    i = i2 - 1;
                }
                if (heirAccounts.personCodes[i] > nextPersonCode) 
                {
                    lastIndex = i;
                    return -1;
                }
                i++;
                if (i >= heirAccounts.personCodes.Count) 
                {
                    lastIndex = i;
                    return -1;
                }
            }
            return -1;
        }
        /// <summary>
        /// Flat scan for the first entry where the code, heir row and deduction code all match. On
        /// success lastIndex becomes the index after the match, so the next call starts beyond it.
        /// The entry at lastIndex is compared before any stop test, and the scan ends with -1 when
        /// the next entry's code is at or above nextPersonCode.
        /// </summary>
        int ExistHierAccountId_New2(long personCode, int heirRow, long nextPersonCode, AllMemberAccountsClass heirAccounts, int KasrCode, ref int lastIndex)
        {
            if (heirAccounts.personCodes.Count == 0) return -1;
            bool exist = true;
            int i = lastIndex;
            if (i >= heirAccounts.personCodes.Count) exist = false;
            while (exist)
            {
                if ((heirAccounts.personCodes[i] == personCode) 
                    && (heirAccounts.heirRows[i] == heirRow)
                    && (heirAccounts.KasrCodes[i] == KasrCode))
                {
                    lastIndex = i+1;
                    return i;
                }                
                i++;
                if (i < heirAccounts.personCodes.Count && heirAccounts.personCodes[i] >= nextPersonCode)
                {
                    lastIndex = i;
                    return -1;
                }
                if (i >= heirAccounts.personCodes.Count) exist = false;
            }
            return -1;
        }

        //آن اندیس عضو نه پرسنل
        int ExistMemberAccountId(long personCode, long nextPersonCode, AllMemberAccountsClass memberAccounts, int KasrCode, ref int lastIndex)
        {
            if (memberAccounts.personCodes.Count == 0) return -1;
            bool exist = true;
            int i = lastIndex;
            if (i >= memberAccounts.personCodes.Count) exist = false;
            while (exist)
            {
                if (memberAccounts.personCodes[i] == personCode)
                {
                    lastIndex = i;
                    int i2 = i;
                    while (memberAccounts.personCodes[i2] == personCode)
                    {
                        if (memberAccounts.KasrCodes[i2] == KasrCode)
                            return i2;
                        i2++;
                        if (i2 >= memberAccounts.personCodes.Count) break;
                    }
                }
                if (memberAccounts.personCodes[i] >= nextPersonCode)
                {
                    lastIndex = i;
                    return -1;
                }
                i++;
                if (i >= memberAccounts.personCodes.Count) exist = false;
            }
            return -1;
        }
        /// <summary>
        /// Same as ExistMemberAccountId, except that it stops only on a code strictly greater than
        /// nextPersonCode. lastIndex advances to wherever the scan stopped.
        /// </summary>
        int ExistMemberAccountId_New(long personCode, long nextPersonCode, AllMemberAccountsClass memberAccounts, int KasrCode, ref int lastIndex)
        {
            if (memberAccounts.personCodes.Count == 0) return -1;
            bool exist = true;
            int i = lastIndex;
            if (i >= memberAccounts.personCodes.Count) exist = false;
            while (exist)
            {
                if (memberAccounts.personCodes[i] == personCode)
                {
                    lastIndex = i;
                    int i2 = i;
                    while (memberAccounts.personCodes[i2] == personCode)
                    {
                        if (memberAccounts.KasrCodes[i2] == KasrCode)
                            return i2;
                        i2++;
                        if (i2 >= memberAccounts.personCodes.Count) 
                        {
                            lastIndex = i2;
                            return -1;
                        }
                        if (memberAccounts.personCodes[i2] > nextPersonCode) 
                        {
                            lastIndex = i2;
                            return -1;
                        }
                    }
                    // After a block with no match, the scan continues from the entry after the
                    // block.
                    i = i2 - 1;
                }
                if (memberAccounts.personCodes[i] > nextPersonCode) 
                {
                    lastIndex = i;
                    return -1;
                }
                i++;
                if (i >= memberAccounts.personCodes.Count)
                {
                    lastIndex = i;
                    return -1;
                }
            }
            return -1;
        }
        /// <summary>
        /// Flat scan for the first entry matching both code and deduction code. On success
        /// lastIndex is the next index. The scan returns -1 once a following entry's code reaches
        /// nextPersonCode or the list ends.
        /// </summary>
        int ExistMemberAccountId_new2(long personCode, long nextPersonCode, AllMemberAccountsClass memberAccounts, int KasrCode, ref int lastIndex)
        {
            if (memberAccounts.personCodes.Count == 0) return -1;
            bool exist = true;
            int i = lastIndex;
            if (i >= memberAccounts.personCodes.Count) exist = false;
            while (exist)
            {
                if ((memberAccounts.personCodes[i] == personCode)
                    &&(memberAccounts.KasrCodes[i] == KasrCode))
                {
                    lastIndex = i+1;
                    return i;
                }
                i++;
                if (i < memberAccounts.personCodes.Count && memberAccounts.personCodes[i] >= nextPersonCode)
                {
                    lastIndex = i;
                    return -1;
                }
                if (i >= memberAccounts.personCodes.Count) exist = false;
            }
            return -1;
        }
    }
}
