/*
 * Shows the full account statement of a member, or of a member's heir, for a date range, both as a
 * grid on screen and as a Stimulsoft report. Choosing a person, and in heir mode an heir, fills
 * the deduction code combo. Setting that combo's selection fires LoadBill, which gathers the
 * matching accounts, pulls book rows from DocWorker and adds a totals row. The print button
 * repeats the same account lookup and binds DocWorker's print table to a report template. The
 * isFirstTime2 flag gates both the combo fill and the grid load, so events raised while controls
 * are being built or reset do nothing.
 */
namespace AccountingEngin
{
    using common;
    using Common;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Docked window for the statement. Its selections are person, heir checkbox and heir,
    /// statement kind (loan, deposit and capital, or deposit) and deduction code. Each handler
    /// rebuilds the next stage from those selections.
    /// </summary>
    public class frmViewFullPersonBill : DockContent
    {
        /// <summary>
        /// حساب ها مربوط به 
        /// </summary>
        private long[] accountId = null;

        /// <summary>
        /// چاپ صورتحساب کامل پشتیبان شده
        /// </summary>
        private rptFullBook bookPrint = null;

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Gates creation of bookPrint in pd_PrintGenerals2. A print run must see it true on its
        /// first page so the report object is built once and reused for later pages.
        /// </summary>
        private bool isFirstTime;
        /// <summary>
        /// Fiscal year bounds, used only to seed the two date pickers. Queries read the pickers
        /// through getStartDate and getEndDate instead.
        /// </summary>
        private long startDate;
        private long endDate;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.CheckBox chkVoras;
        private System.FaDate faDate2;
        private System.FaDate faDate1;
        private System.Windows.Forms.Label label4;
        public SearchBox person;
        /// <summary>
        /// Organisation id passed to rptFullBook when a page-based print is built.
        /// </summary>
        private long orgId = -1;
        public SearchBox cmbVoras;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        public System.Windows.Forms.RadioButton rdoSarmaye;
        public System.Windows.Forms.RadioButton rdoVam;
        private DataGridViewTextBoxColumn dailyNo2;
        private DataGridViewTextBoxColumn docDate2;
        private DataGridViewTextBoxColumn title2;
        private DataGridViewTextBoxColumn debtor2;
        private DataGridViewTextBoxColumn creditor2;
        private DataGridViewTextBoxColumn remain2;
        private DataGridViewTextBoxColumn state2;
        public RadioButton rdoSarmayehNotSepordeh;
        private ComboBox cmbKossoratType;
        private Label label2;

        /// <summary>
        /// Deduction codes last loaded for the chosen person or heir. It is replaced on every fill
        /// of cmbKossoratType.
        /// </summary>
        List<Common.KossooratCodes> kcList = new List<KossooratCodes>();

        public frmViewFullPersonBill(long orgId, long PersCode, int HeirRow)
        {
            this.InitializeComponent();
            // Fills the person list before chkVoras is touched, so the list starts in member mode.
            FillPersonCombo();
            this.orgId = orgId;
            startDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            endDate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            faDate1.SetDate(startDate);
            faDate2.SetDate(endDate);
            // Checking the box raises chbIsHeir_CheckedChanged, which refills the person list with
            // persons who have heirs. That is why this runs before the person code is selected.
            if (HeirRow > 0)
            {
                chkVoras.Checked = true;
            }
            person.SelectedValue = PersCode;
            if (HeirRow > 0) cmbVoras.SelectedValue = (long)HeirRow;
            // Only after the selections above are set are combo fills and grid loads allowed.
            // FillKossoratCodeCombo then builds the code list, and its default "all" selection
            // triggers the first load.
            isFirstTime2 = false;
            FillKossoratCodeCombo();
        }

        public frmViewFullPersonBill(long orgId)
        {
            this.InitializeComponent();
            FillPersonCombo();
            this.orgId = orgId;
            startDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            endDate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            faDate1.SetDate(startDate);
            faDate2.SetDate(endDate);
            // The deduction code combo is filled when a person (or heir) is chosen; LoadBill
            // returns while that combo has no selection.
            isFirstTime2 = false;
        }

        /// <summary>
        /// Chooses the search setup for the person box by mode. Heir mode lists all persons with
        /// heirs. Member mode keeps the member setting and limits rows to personnel codes found in
        /// Member.
        /// </summary>
        private void FillPersonCombo()
        {
            SearchFormItems items = CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
            {
                items = CF.GetAllPersonsHasHeirSearchSetting();
            }
            else
            {
                items.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            }
            person.FillFromDb(commonFunction.getDB(), items);
        }

        /// <summary>
        /// Starts true so that events fired inside InitializeComponent do nothing. One example is
        /// the CheckedChanged raised by rdoVam's default Checked = true. The constructors clear it
        /// once the form is set up.
        /// </summary>
        bool isFirstTime2 = true;
        /// <summary>
        /// Rebuilds the deduction code combo for the current person, or heir, and statement kind.
        /// Index 0 is always "همه" (all), which LoadBill treats as code 0. Selecting it fires
        /// cmbKossoratType_SelectedIndexChanged, so the grid reloads even when the method later
        /// returns early.
        /// </summary>
        private void FillKossoratCodeCombo()
        {
            if (isFirstTime2)
                return;

            kcList.Clear();
            cmbKossoratType.Items.Clear();
            cmbKossoratType.Items.Add("همه");
            cmbKossoratType.SelectedIndex = 0;

            PersonalClass per = null;
            // A person code of zero or less leaves per null, and the combo keeps only the "all"
            // entry.
            if (long.Parse(person.SelectedItem.Code) > 0)
                per = PersonalClass.getPerson(long.Parse(person.SelectedItem.Code), false);
            if (per == null)
                return;

            HeirClass heir = null;
            LoanManager lm = new LoanManager();
            if (chkVoras.Checked)
            {
                heir = lm.GetHeir(per.PersonnelCode, int.Parse(cmbVoras.SelectedItem.Code));
                if (heir == null)
                    return;
            }

            List<KossooratCodes> kcl = new List<KossooratCodes>();
            KossooratCodes kc = new KossooratCodes();
            // Loan mode asks for "bedehi" codes. Both capital modes ask for "sepordeh" codes.
            if (chkVoras.Checked)
            {
                if (rdoVam.Checked)
                    kcList = kc.GetHeirKossooratCodes(heir.ParentPersonnelCode, heir.HeirRow, "bedehi");
                else
                    kcList = kc.GetHeirKossooratCodes(heir.ParentPersonnelCode, heir.HeirRow, "sepordeh");
            }
            else
            {
                if (rdoVam.Checked)
                    kcList = kc.GetMemberKossooratCodes(per.PersonnelCode, "bedehi");
                else
                    kcList = kc.GetMemberKossooratCodes(per.PersonnelCode, "sepordeh");
            }
            
            foreach (KossooratCodes item in kcList)
            {
                // Items are text of the form "code [comment]". LoadBill and button6_Click read the
                // number back as the text before " [". For example, "12 [x]" gives 12.
                cmbKossoratType.Items.Add(item.Code.ToString() + " [" + item.CodeComment + "]");
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Rebuilds the heir list for the selected person. It resets the selection to -1 first, so
        /// in member mode the box ends empty.
        /// </summary>
        private void ShowVoras()
        {
            this.cmbVoras.Clear();
            this.cmbVoras.SelectedValue = -1L;
            
            if (!chkVoras.Checked) return;

            DBAccess db = commonFunction.getDB("Heir");
            
            // Matches heirs on ParentPersonnelCode. A null code becomes an empty string, and
            // single quotes are doubled before the value goes into the condition text.
            string cond = "(ParentPersonnelCode=N'" + (person.SelectedItem.Code ?? "").Replace("'", "''") + "')";

            db.SetCondition(cond);

            DataSet ds = db.GetDataSet();

            db.Clear();

            if (commonFunction.isDataSetEmpty(ds))
                return;

            foreach (DataRow dr2 in ds.Tables[0].Rows)
            {
                // Each item's ID and code are the heir's HeirRow, and its text is
                // "[Relation]FirstName LastName". LoadBill later reads HeirRow back from the ID.
                cmbVoras.AddItem(Convert.ToInt32(dr2["HeirRow"].ToString()), "[" + dr2["Relation"].ToString() + "]" + dr2["FirstName"].ToString() + " " + dr2["LastName"].ToString(), dr2["HeirRow"].ToString());
            }

            // A person with exactly one heir gets that heir selected automatically.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }

        /// <summary>
        /// Rebuilds the grid from the current selections. It clears the grid first, then returns
        /// with it empty when loading is gated, no person or heir is chosen, or the code combo has
        /// no selection.
        /// </summary>
        private void LoadBill()
        {
            if (isFirstTime2) return;
            dgv2.Rows.Clear();
            if (!(person.SelectedItem.ID > 0L)) return;

            int heirRow = 0;
            if (chkVoras.Checked)
            {
                if (!(cmbVoras.SelectedItem.ID > 0L)) return;
                heirRow = (int)cmbVoras.SelectedItem.ID;
            }

            if (cmbKossoratType.SelectedItem == null) return;

            DBAccess db = commonFunction.getDB();

            PersonalClass per = Common.PersonalClass.getPerson(long.Parse(person.SelectedItem.Code), false);

            // "All" maps to 0. Any other item is parsed from its "code [comment]" text.
            int kasrType = 0;
            if (cmbKossoratType.SelectedItem.ToString() != "همه")
                kasrType = int.Parse(cmbKossoratType.SelectedItem.ToString().Substring(0, cmbKossoratType.SelectedItem.ToString().IndexOf(" [")));
            
            AccountClass[] accounts = null;
            long[] ids = null;
            // Loan mode joins the loan accounts and the fee (karmozd) accounts into one list. If
            // the loan lookup gives null but fees exist, the fee accounts alone are used.
            if (rdoVam.Checked)
            {
                ids = Accounts.getPersonLoanAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, db);
                accounts = Accounts.getAccountById(db, ids);

                ids = Accounts.getPersonKarmozdAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, commonFunction.getDB());
                if (ids != null)
                    if (ids.Length > 0)
                    {
                        AccountClass[] accs2 = Accounts.getAccountById(db, ids);
                        List<AccountClass> accsAll = new List<AccountClass>();
                        if (accounts != null) accsAll.AddRange(accounts);
                        if (accs2 != null) accsAll.AddRange(accs2);
                        if (accsAll.Count > 0)
                            accounts = accsAll.ToArray();
                    }
            }
            else if (rdoSarmaye.Checked)
            {
                ids = Accounts.getPersonCapitalAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, db);
                accounts = Accounts.getAccountById(db, ids);
            }
            else
            {
                ids = Accounts.getPersonCapitalAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, db);
                accounts = Accounts.getAccountById(db, ids);
            }

            db.Clear();

            if (accounts != null)
            {
                accountId = ids;
                BookRowClass[] rows = null;
                long statrtDate = getStartDate();
                // This local shadows the endDate field; the value comes from faDate2.
                long endDate = getEndDate();
                rows = new DocWorker().getFullBookRows(accounts, statrtDate, endDate);

                if (rows != null)
                {
                    decimal creditor = 0;
                    decimal debtor = 0;

                    foreach (BookRowClass item in rows)
                    {
                        dgv2.Rows.Add();
                        DataGridViewRow dgr = dgv2.Rows[dgv2.Rows.Count - 1];
                        // Odd rows (1, 3, 5…) take the alternate color from settings.
                        if (dgr.Index % 2 == 1)
                            dgr.DefaultCellStyle.BackColor =LoanCenter.Properties.Settings.Default.GridAlternateColor;
                        dgr.Cells[dailyNo2.Name].Value = item.docNo.ToString();
                        dgr.Cells[docDate2.Name].Value = DateTimeManager.ChangeDate(item.issudate);
                        dgr.Cells[title2.Name].Value = item.title;
                        dgr.Cells[debtor2.Name].Value = commonFunction.changeToCurencyText(item.debtor.ToString());
                        dgr.Cells[creditor2.Name].Value = commonFunction.changeToCurencyText(item.creditor.ToString());
                        dgr.Cells[state2.Name].Value = item.state;
                        dgr.Cells[remain2.Name].Value = commonFunction.changeToCurencyText(item.remain.ToString());

                        creditor += item.creditor;
                        debtor += item.debtor;
                    }

                    // Appends a silver totals row. For example, debtor 1500 and creditor 1000 show
                    // "بد" with remain 500. Swapped, they show "بس" with 500. Equal totals show
                    // remain "0" and leave the state cell empty.
                    dgv2.Rows.Add();
                    DataGridViewRow dgr2 = dgv2.Rows[dgv2.Rows.Count - 1];
                    dgr2.DefaultCellStyle.BackColor = Color.Silver;
                    dgr2.Cells[dailyNo2.Name].Value = "";
                    dgr2.Cells[docDate2.Name].Value = "";
                    dgr2.Cells[title2.Name].Value = "جمع کل";
                    dgr2.Cells[debtor2.Name].Value = commonFunction.changeToCurencyText(debtor.ToString());
                    dgr2.Cells[creditor2.Name].Value = commonFunction.changeToCurencyText(creditor.ToString());

                    if (debtor > creditor)
                    {
                        dgr2.Cells[state2.Name].Value = "بد";
                        dgr2.Cells[remain2.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(debtor - creditor));
                    }
                    else if (debtor < creditor)
                    {
                        dgr2.Cells[state2.Name].Value = "بس";
                        dgr2.Cells[remain2.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(creditor - debtor));
                    }
                    else
                    {
                        dgr2.Cells[remain2.Name].Value = "0";
                    }
                }
            }
        }

        private void frmSessions_Load(object sender, EventArgs e)
        {
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
        }

        /// <summary>
        /// Prints the statement through Stimulsoft. It uses the same guards and account lookup as
        /// LoadBill, but takes rows from getFullBookRowsForPrint. With no accounts, an empty
        /// DataTable is bound, so the report still opens.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (isFirstTime2) return;
            if (!(person.SelectedItem.ID > 0L)) return;

            int heirRow = 0;
            if (chkVoras.Checked)
            {
                if (!(cmbVoras.SelectedItem.ID > 0L)) return;
                heirRow = (int)cmbVoras.SelectedItem.ID;
            }

            if (cmbKossoratType.SelectedItem == null) return;

            DBAccess db = commonFunction.getDB();

            PersonalClass per = Common.PersonalClass.getPerson(long.Parse(person.SelectedItem.Code), false);

            int kasrType = 0;
            if (cmbKossoratType.SelectedItem.ToString() != "همه")
                kasrType = int.Parse(cmbKossoratType.SelectedItem.ToString().Substring(0, cmbKossoratType.SelectedItem.ToString().IndexOf(" [")));
            
            AccountClass[] accounts = null;
            long[] ids = null;
            if (rdoVam.Checked)
            {
                ids = Accounts.getPersonLoanAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, db);
                accounts = Accounts.getAccountById(db, ids);

                ids = Accounts.getPersonKarmozdAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, commonFunction.getDB());
                if (ids != null)
                    if (ids.Length > 0)
                    {
                        AccountClass[] accs2 = Accounts.getAccountById(db, ids);
                        List<AccountClass> accsAll = new List<AccountClass>();
                        if (accounts != null) accsAll.AddRange(accounts);
                        if (accs2 != null) accsAll.AddRange(accs2);
                        if (accsAll.Count > 0)
                            accounts = accsAll.ToArray();
                    }
            }
            else if (rdoSarmaye.Checked)
            {
                ids = Accounts.getPersonCapitalAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, db);
                accounts = Accounts.getAccountById(db, ids);
            }
            else
            {
                ids = Accounts.getPersonCapitalAccountIds(Convert.ToInt64(person.SelectedItem.Code), heirRow, kasrType, db);
                accounts = Accounts.getAccountById(db, ids);
            }

            db.Clear();

            DataTable dt = new DataTable();
            if (accounts != null)
            {
                accountId = ids;
                dt = new DocWorker().getFullBookRowsForPrint(accounts, getStartDate(), getEndDate());
            }

            StiReport report = new StiReport();
            // Template comes from the application resources and is opened as an encrypted report.
            report.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintMemberFullBill, "REPORT_PASSWORD_PLACEHOLDER");

            MemberClass mem = new MemberClass();
            HeirClass heir = new HeirClass();
            // Heir mode fills the name and code variables from the heir, with the code shown as
            // "parent-(row)". Member mode fills them from the member. If neither lookup returns an
            // object, those variables stay as the template set them.
            if (chkVoras.Checked)
            {
                if (!(cmbVoras.SelectedItem.ID > 0L)) return;
                heirRow = (int)cmbVoras.SelectedItem.ID;
                heir = new LoanManager().GetHeir(person.SelectedItem.ID, heirRow);
                mem = null;
            }
            else
                mem = new LoanManager().GetMember(person.SelectedItem.ID);
            
            if (mem != null)
                ((StiExpression)report.Dictionary.Variables["FLName"]).Value = mem.firstName + " " + mem.lastName;
            else if (heir != null)
                ((StiExpression)report.Dictionary.Variables["FLName"]).Value = heir.firstName + " " + heir.lastName;

            if (mem != null)
                ((StiExpression)report.Dictionary.Variables["PersonelCode"]).Value = commonFunction.getFarsiText(mem.PersonCode.ToString());
            else if (heir != null)
                ((StiExpression)report.Dictionary.Variables["PersonelCode"]).Value = commonFunction.getFarsiText(heir.ParentPersonnelCode.ToString() + "-(" + heir.HeirRow.ToString() + ")");

            // Later checks win, but only one radio can be checked, so exactly one title applies.
            string sourathesabType = "";
            if (rdoSarmaye.Checked)
                sourathesabType = "صورتحساب سپرده و سرمایه";
            if (rdoVam.Checked)
                sourathesabType = "صورتحساب وام و بدهی";
            if (rdoSarmayehNotSepordeh.Checked)
                sourathesabType = "صورتحساب سپرده";

            ((StiExpression)report.Dictionary.Variables["SoorathesabType"]).Value = sourathesabType;
            ((StiExpression)report.Dictionary.Variables["KasrCodes"]).Value = commonFunction.getFarsiText(cmbKossoratType.SelectedItem.ToString());
            ((StiExpression)report.Dictionary.Variables["FromDate"]).Value = commonFunction.getFarsiText(DateTimeManager.ChangeDate(getStartDate()));
            ((StiExpression)report.Dictionary.Variables["ToDate"]).Value = commonFunction.getFarsiText(DateTimeManager.ChangeDate(getEndDate()));
            ((StiExpression)report.Dictionary.Variables["RegionName"]).Value = commonFunction.getFarsiText(LoanCenter.AppSetting.ReportTitleForEtebar);


            // The data band is bound by name to the registered table, so "DataSource1" must match
            // on both lines.
            report.RegData("DataSource1", dt);
            ((StiDataBand)report.Pages[0].Components["DataBand1"]).DataSourceName = "DataSource1";
            report.Show();
        }

        /// <summary>
        /// PrintPage handler for the older page-based statement. On a run's first page it builds
        /// rptFullBook from accountId and the picker dates. Every page prints header, content and
        /// footer, and the report decides whether another page follows.
        /// </summary>
        private void pd_PrintGenerals2(object sender, PrintPageEventArgs ev)
        {
            PrintManager printManager;

            if (isFirstTime)
            {
                isFirstTime = false;
                string title = "";

                if (rdoVam.Checked)
                {
                    title = "صورتحساب وام و بدهی";
                }
                else
                {
                    title = "صورتحساب سرمايه";
                }

                PaperTypeClass sPaperSetting = PrintManagment.GetPaperSetting(PrintManagment.GetPrintFontsFileName());
                bookPrint = new rptFullBook(ev, orgId, accountId, getStartDate(), getEndDate(), title, sPaperSetting);
            }

            printManager = bookPrint;

            printManager.setDocument(ev);
            printManager.printHeader();
            printManager.printContent();
            printManager.printFooter();
            ev.HasMorePages = printManager.hasNextPage();
        }

        /// <summary>
        /// Dates are read from the pickers as long values, the same form FiscalYears returns.
        /// </summary>
        public long getStartDate()
        {
            return this.faDate1.GetDateLong();
        }

        public long getEndDate()
        {
            return this.faDate2.GetDateLong();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls. The shared handler runs
        /// first, and Ctrl+J then prints.
        /// </summary>
        private void frmSessions_KeyDown(object sender, KeyEventArgs e)
        {
            string key = e.KeyCode.ToString().ToUpper();
            CF.HandleKeyDown(this, sender, e);

            if (e.Control)
            {
                if (key.Equals("E"))
                {
                }
                else if (key.Equals("J"))
                {
                    button6_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Switches between member and heir mode. isFirstTime2 is raised while both selections are
        /// reset and the person list is refilled, so the events those resets fire do not reload.
        /// The final LoadBill then clears the grid and returns, since no person is selected.
        /// </summary>
        private void chbIsHeir_CheckedChanged(object sender, EventArgs e)
        {
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1L;
            person.SelectedValue = -1L;
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadBill();
        }

        /// <summary>
        /// Wired to both date pickers' DateChanged, so changing either end of the range reloads.
        /// </summary>
        private void faDate1_DateChanged(object sender, EventArgs e)
        {
            LoadBill();
        }

        private void nddHeirRow_ValueChanged(object sender, EventArgs e)
        {
            LoadBill();
        }

        /// <summary>
        /// In heir mode the code combo waits until an heir is picked (cmbVoras_ItemSelected). In
        /// member mode it is filled straight away.
        /// </summary>
        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (chkVoras.Checked)
            {
                this.ShowVoras();
            }
            else
            {
                FillKossoratCodeCombo();
            }
        }

        /// <summary>
        /// Releases the database access held by the person search box.
        /// </summary>
        private void frmViewPersonBill_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }

        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            FillKossoratCodeCombo();
        }

        /// <summary>
        /// CheckedChanged fires on the radio that loses the check and on the one that gains it. The
        /// Checked test makes each switch refill the codes only once.
        /// </summary>
        private void rdoVam_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoVam.Checked)
            {
                FillKossoratCodeCombo();
            }
        }

        private void rdoSarmaye_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSarmaye.Checked)
            {
                FillKossoratCodeCombo();
            }
        }

        private void rdoSarmayehNotSepordeh_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSarmayehNotSepordeh.Checked)
            {
                FillKossoratCodeCombo();
            }
        }

        private void cmbKossoratType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadBill();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. rdoVam starts checked, and its CheckedChanged handler runs here while
        /// isFirstTime2 is still true, so nothing loads yet.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingEngin.frmViewFullPersonBill));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.person = new common.SearchBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbKossoratType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoSarmayehNotSepordeh = new System.Windows.Forms.RadioButton();
            this.rdoSarmaye = new System.Windows.Forms.RadioButton();
            this.rdoVam = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.faDate2 = new System.FaDate();
            this.cmbVoras = new common.SearchBox();
            this.faDate1 = new System.FaDate();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dailyNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debtor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remain2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.SuspendLayout();
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(413, 22);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 16);
            this.label9.TabIndex = 558;
            this.label9.Text = "تا تاريخ :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(562, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 15);
            this.label3.TabIndex = 557;
            this.label3.Text = "از تاريخ :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // person
            // 
            this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(645, 41);
            this.person.MainSearchMode = common.DefaultSearchMode.Number;
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.All;
            this.person.Size = new System.Drawing.Size(291, 24);
            this.person.TabIndex = 580;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(828, 22);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 15);
            this.label4.TabIndex = 573;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(942, 46);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(68, 18);
            this.chkVoras.TabIndex = 1;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chbIsHeir_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbKossoratType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.rdoSarmayehNotSepordeh);
            this.groupBox1.Controls.Add(this.rdoSarmaye);
            this.groupBox1.Controls.Add(this.rdoVam);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.faDate2);
            this.groupBox1.Controls.Add(this.cmbVoras);
            this.groupBox1.Controls.Add(this.person);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkVoras);
            this.groupBox1.Controls.Add(this.faDate1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(1033, 154);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "صورتحساب پرسنل";
            // 
            // cmbKossoratType
            // 
            this.cmbKossoratType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKossoratType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKossoratType.FormattingEnabled = true;
            this.cmbKossoratType.Location = new System.Drawing.Point(222, 118);
            this.cmbKossoratType.Name = "cmbKossoratType";
            this.cmbKossoratType.Size = new System.Drawing.Size(239, 22);
            this.cmbKossoratType.TabIndex = 589;
            this.cmbKossoratType.SelectedIndexChanged += new System.EventHandler(this.cmbKossoratType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(466, 120);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 16);
            this.label2.TabIndex = 588;
            this.label2.Text = " کد کسر سیستم حقوق : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdoSarmayehNotSepordeh
            // 
            this.rdoSarmayehNotSepordeh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSarmayehNotSepordeh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSarmayehNotSepordeh.Location = new System.Drawing.Point(329, 82);
            this.rdoSarmayehNotSepordeh.Name = "rdoSarmayehNotSepordeh";
            this.rdoSarmayehNotSepordeh.Size = new System.Drawing.Size(132, 19);
            this.rdoSarmayehNotSepordeh.TabIndex = 585;
            this.rdoSarmayehNotSepordeh.Text = "صورتحساب سپرده";
            this.rdoSarmayehNotSepordeh.UseVisualStyleBackColor = true;
            this.rdoSarmayehNotSepordeh.CheckedChanged += new System.EventHandler(this.rdoSarmayehNotSepordeh_CheckedChanged);
            // 
            // rdoSarmaye
            // 
            this.rdoSarmaye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSarmaye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSarmaye.Location = new System.Drawing.Point(155, 82);
            this.rdoSarmaye.Name = "rdoSarmaye";
            this.rdoSarmaye.Size = new System.Drawing.Size(168, 19);
            this.rdoSarmaye.TabIndex = 584;
            this.rdoSarmaye.Text = "صورتحساب سپرده و سرمایه";
            this.rdoSarmaye.UseVisualStyleBackColor = true;
            this.rdoSarmaye.CheckedChanged += new System.EventHandler(this.rdoSarmaye_CheckedChanged);
            // 
            // rdoVam
            // 
            this.rdoVam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoVam.Checked = true;
            this.rdoVam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoVam.Location = new System.Drawing.Point(459, 82);
            this.rdoVam.Name = "rdoVam";
            this.rdoVam.Size = new System.Drawing.Size(151, 19);
            this.rdoVam.TabIndex = 583;
            this.rdoVam.TabStop = true;
            this.rdoVam.Text = "صورتحساب وام و بدهی";
            this.rdoVam.UseVisualStyleBackColor = true;
            this.rdoVam.CheckedChanged += new System.EventHandler(this.rdoVam_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(937, 80);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 18);
            this.label1.TabIndex = 582;
            this.label1.Text = "ورثه بگير :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // faDate2
            // 
            this.faDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate2.BackColor = System.Drawing.Color.White;
            this.faDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate2.Location = new System.Drawing.Point(345, 42);
            this.faDate2.Margin = new System.Windows.Forms.Padding(0);
            this.faDate2.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate2.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate2.Name = "faDate2";
            this.faDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate2.Size = new System.Drawing.Size(116, 23);
            this.faDate2.TabIndex = 2;
            this.faDate2.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate1_DateChanged);
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras.Location = new System.Drawing.Point(645, 75);
            this.cmbVoras.MainSearchMode = common.DefaultSearchMode.Number;
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.All;
            this.cmbVoras.Size = new System.Drawing.Size(291, 24);
            this.cmbVoras.TabIndex = 581;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(494, 42);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(116, 23);
            this.faDate1.TabIndex = 1;
            this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate1_DateChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dgv2);
            this.groupBox3.Location = new System.Drawing.Point(12, 168);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(1033, 406);
            this.groupBox3.TabIndex = 566;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "صورتحساب کامل";
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            this.dgv2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dailyNo2,
            this.docDate2,
            this.title2,
            this.debtor2,
            this.creditor2,
            this.remain2,
            this.state2});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(15, 18);
            this.dgv2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersWidth = 20;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv2.Size = new System.Drawing.Size(1006, 382);
            this.dgv2.TabIndex = 564;
            // 
            // dailyNo2
            // 
            this.dailyNo2.HeaderText = "شماره روزنامه";
            this.dailyNo2.Name = "dailyNo2";
            this.dailyNo2.ReadOnly = true;
            this.dailyNo2.Visible = false;
            this.dailyNo2.Width = 80;
            // 
            // docDate2
            // 
            this.docDate2.HeaderText = "تاريخ";
            this.docDate2.Name = "docDate2";
            this.docDate2.ReadOnly = true;
            this.docDate2.Width = 70;
            // 
            // title2
            // 
            this.title2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.title2.HeaderText = "شرح";
            this.title2.Name = "title2";
            this.title2.ReadOnly = true;
            this.title2.Width = 55;
            // 
            // debtor2
            // 
            this.debtor2.HeaderText = "بدهکار";
            this.debtor2.Name = "debtor2";
            this.debtor2.ReadOnly = true;
            // 
            // creditor2
            // 
            this.creditor2.HeaderText = "بستانکار";
            this.creditor2.Name = "creditor2";
            this.creditor2.ReadOnly = true;
            // 
            // remain2
            // 
            this.remain2.HeaderText = "مانده";
            this.remain2.Name = "remain2";
            this.remain2.ReadOnly = true;
            // 
            // state2
            // 
            this.state2.HeaderText = "تشخيص";
            this.state2.Name = "state2";
            this.state2.ReadOnly = true;
            this.state2.Width = 50;
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button5.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button5.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(895, 588);
            this.button5.Margin = new System.Windows.Forms.Padding(2);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(67, 27);
            this.button5.TabIndex = 3;
            this.button5.Text = "بستن";
            this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button5.UseCompatibleTextRendering = true;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button6.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button6.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Image = global::LoanCenter.Properties.Resources.print_16;
            this.button6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button6.Location = new System.Drawing.Point(966, 588);
            this.button6.Margin = new System.Windows.Forms.Padding(2);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(67, 27);
            this.button6.TabIndex = 2;
            this.button6.Text = "چاپ";
            this.button6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // frmViewFullPersonBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button5;
            this.ClientSize = new System.Drawing.Size(1064, 625);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.groupBox1);
            this.Font = LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewFullPersonBill";
            this.Padding = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "مشاهده صورتحساب کامل اعضاء";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmViewPersonBill_FormClosed);
            this.Load += new System.EventHandler(this.frmSessions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSessions_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
