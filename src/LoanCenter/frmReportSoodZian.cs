/*
 * Shows a profit-and-loss summary for a date range inside the current fiscal year, either in a
 * grid or as a printed Stimulsoft report. LoadData and button3_Click run the same query over leaf
 * cost and revenue accounts. Each takes an account's signed balance from the document table that
 * matches its account level and splits it into a debtor or creditor amount. A first pass over the
 * rows totals both sides. A second pass emits rows in query order and inserts one balancing line
 * just before the first cost account when the totals differ. LoadData fills dgv1, while
 * button3_Click builds a string DataTable with Persian digits and passes it to the report.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Text;
using System.Resources;
using common;
using AccountingEngin;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Engine;

namespace LoanCenter
{
    /// <summary>
    /// Dockable window that holds the two date pickers (faDate1 is the start, faDate2 the end), the
    /// result grid and the print button.
    /// </summary>
    public class frmReportSoodZian : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        GroupBox groupBox2;
        Button button3;
        DataGridView dgv1;
        /// <summary>
        /// Hidden grid column; account rows get the account's accountBase here, and the balancing
        /// row gets 1 or 0 depending on which side it falls on.
        /// </summary>
        DataGridViewTextBoxColumn IsCreditor;
        /// <summary>
        /// Hidden grid column holding the account id, or 0 on the balancing row.
        /// </summary>
        DataGridViewTextBoxColumn accountId;
        DataGridViewTextBoxColumn RowIndex;
        DataGridViewTextBoxColumn AccountCode;
        DataGridViewTextBoxColumn Title;
        DataGridViewTextBoxColumn DebtorAmount;
        DataGridViewTextBoxColumn CreditorAmount;
        Button btnClose;
        Label label2;
        FaDate faDate1;
        Label label1;
        FaDate faDate2;
        GroupBox groupBox1;
        Button btnOk;
        private StiReport stiReport1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both pickers start at the fiscal year's bounds, so the first load covers the whole
        /// current fiscal year and passes the range check in LoadData.
        /// </summary>
        public frmReportSoodZian()
        {
            InitializeComponent();
            faDate1.SetDate(FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId));
            faDate2.SetDate(FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId));
            LoadData();
        }

        /// <summary>
        /// Rebuilds the grid for the picked range. It is called from the constructor and from
        /// btnOk_Click, and it shares its query and both passes with button3_Click.
        /// </summary>
        private void LoadData()
        {
            long lngFromDate = faDate1.GetDateLong();
            long lngToDate = faDate2.GetDateLong();
            // Only the bounds against the fiscal year are checked. A start date after the end date
            // passes, matches no documents, leaves every balance at zero and so yields an empty
            // grid.
            if (lngFromDate < FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId) ||
                lngToDate > FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show(" تاریخ در محدوده سال مالی نمی باشد");
                
            }
            else
            {
                // Each run replaces the grid contents instead of appending to them.
                dgv1.Rows.Clear();
                long TotalDeptor = 0;
                long TotalCreditor = 0;

                DocWorker docWorker = new DocWorker();
                DBAccess db = commonFunction.getDB();
                BalanceManager balanceManager = new BalanceManager(AppSetting.LoanCenterID);

                // Leaf accounts only, meaning no other account names them as parentId, flagged as
                // cost or revenue. Remain1, Remain2 and Remain3 sum debtor minus creditor from
                // docRows, docMiddles and docFormals for documents of the current fiscal year
                // dated inside the range, with 0 when nothing matches. Ordering by isCost puts
                // revenue accounts (isCost 0) before cost accounts, and the balancing line depends
                // on that order.
                string cmdText = @"SELECT accounts.accountId,accounts.accountCode,accounts.parentId, accounts.title ,
         accounts.isCost , accounts.isRevenue, accounts.accountType, accounts.accountLevel, accounts.accountBase
         ,ISNULL((SELECT SUM(debtor-creditor) 
                         FROM docRows 
                         WHERE (docRows.accountId=accounts.accountId)AND(docRows.docId 
                         IN(SELECT Docs.docId 
                                 FROM Docs 
                                 WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and issueDate>=" + lngFromDate.ToString() + " and issueDate<=" + lngToDate.ToString() + @"))),0) AS Remain1 
         ,ISNULL((SELECT SUM(debtor-creditor)
                         FROM docMiddles
                         WHERE (docMiddles.accountId=accounts.accountId)AND(docMiddles.docRowId
                         IN(SELECT docRowId
                                 FROM DocRows
                                 WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and issueDate>=" + lngFromDate.ToString() + " and issueDate<=" + lngToDate.ToString() + @"))))
                         ,0) AS Remain2 
         ,ISNULL((SELECT SUM(debtor-creditor)
                         FROM docFormals
                         WHERE (docFormals.accountId=accounts.accountId)AND(docFormals.docMiddleId
                         IN(SELECT docMiddleId
                                 FROM docMiddles
                                 WHERE  docMiddles.docRowId
                                 IN(SELECT docRowId
                                         FROM DocRows
                                         WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and issueDate>=" + lngFromDate.ToString() + " and issueDate<=" + lngToDate.ToString() + @"))))),0) AS Remain3
         ,0 AS Debtor, 0 AS Creditor
  FROM accounts 
  WHERE((accounts.isCost = 1)OR(accounts.isRevenue = 1))AND(accounts.accountId NOT IN(SELECT T2.parentId FROM accounts T2))

  ORDER BY isCost, accountCode ";

                // The statement carries its own WHERE and ORDER BY, so any condition and ordering
                // stored on the helper are removed before it is assigned.
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.SelectSql = cmdText;

                DataTable dataTable = db.GetDataSet().Tables[0];

                //محاسبه جمع ستون های بدهکار و بستانکار
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The three sums are read as strings and converted. They are never null
                    // because the query wraps each in ISNULL.
                    long remain1 = Convert.ToInt64(dataRow["Remain1"].ToString()); //مانده حساب ترازنامه
                    long remain2 = Convert.ToInt64(dataRow["Remain2"].ToString()); //مانده حساب ترازنامه
                    long remain3 = Convert.ToInt64(dataRow["Remain3"].ToString()); //مانده حساب ترازنامه
                    int accountLevel = Convert.ToInt32(dataRow["accountLevel"].ToString());

                    // Level 1 uses the docRows sum, level 2 the docMiddles sum and level 3 the
                    // docFormals sum. Any other level leaves Remain at 0, so that account is
                    // skipped below.
                    long Remain = 0;
                    long Remain1Reverse = 0;
                    if (accountLevel == 1)
                        Remain = remain1;
                    else if (accountLevel == 2)
                        Remain = remain2;
                    else if (accountLevel == 3)
                        Remain = remain3;

                    // A positive balance stays on the debtor side and a negative one moves to the
                    // creditor side as its absolute value. For example, Remain1 of -500 gives
                    // Remain 0 and Remain1Reverse 500.
                    if (Remain < 0)
                    {
                        Remain1Reverse = Remain * -1;
                        Remain = 0;
                    }

                    // Accounts with no net movement in the range add nothing and, in the second
                    // pass, get no row.
                    if (Remain == 0 && Remain1Reverse == 0)
                        continue;

                    // These totals are complete before the second pass starts, because the
                    // balancing line is placed ahead of the cost accounts that still add to them.
                    TotalDeptor += Remain;
                    TotalCreditor += Remain1Reverse;

                }


                //محاسبه سود یا زیان فعالیت های عادی
                bool IsSodZianCalculated = false;
                // Second pass: emits the balancing line and the account rows in query order, using
                // the same level and sign rules as the first pass.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    long remain1 = Convert.ToInt64(dataRow["Remain1"].ToString()); //مانده حساب ترازنامه
                    long remain2 = Convert.ToInt64(dataRow["Remain2"].ToString()); //مانده حساب ترازنامه
                    long remain3 = Convert.ToInt64(dataRow["Remain3"].ToString()); //مانده حساب ترازنامه
                    int accountLevel = Convert.ToInt32(dataRow["accountLevel"].ToString());

                    // The test runs before the zero-balance skip, so the balancing line goes
                    // before the first cost account returned by the query even if that account has
                    // no balance. If the query returns no cost account, no balancing line is
                    // added.
                    if (dataRow["isCost"].ToString().Equals("1") && IsSodZianCalculated == false)
                    {
                        IsSodZianCalculated = true;

                        // Equal totals mean no balancing line. For example, revenue credits of 500
                        // and cost debits of 300 give a credit line of 200 titled as profit,
                        // followed by the cost rows.
                        if (TotalCreditor != TotalDeptor)
                        {
                            dgv1.Rows.Add();
                            DataGridViewRow dr = dgv1.Rows[dgv1.Rows.Count - 1];
                            // The row count right after Add makes the displayed row number
                            // 1-based.
                            dr.Cells[RowIndex.Name].Value = dgv1.Rows.Count;
                            dr.Cells[accountId.Name].Value = 0;
                            dr.Cells[AccountCode.Name].Value = 0;

                            // More credit than debit is shown as profit in the creditor column.
                            // After this step the two totals are equal.
                            if (TotalCreditor > TotalDeptor)
                            {
                                dr.Cells[Title.Name].Value = "سود ویژه";
                                dr.Cells[IsCreditor.Name].Value = 1;
                                dr.Cells[DebtorAmount.Name].Value = 0;
                                dr.Cells[CreditorAmount.Name].Value = commonFunction.changeToCurencyText(Convert.ToString(TotalCreditor-TotalDeptor));
                                TotalDeptor += TotalCreditor - TotalDeptor;
                            }
                            else
                            {
                                dr.Cells[Title.Name].Value = "زیان ویژه";
                                dr.Cells[IsCreditor.Name].Value = 0;
                                // The loss amount is wrapped in parentheses in the grid only; the
                                // printed version in button3_Click shows it without them.
                                dr.Cells[DebtorAmount.Name].Value ="(" + commonFunction.changeToCurencyText(Convert.ToString(TotalDeptor - TotalCreditor))+")";
                                dr.Cells[CreditorAmount.Name].Value = 0;
                                TotalCreditor += TotalDeptor - TotalCreditor;
                            }
                        }
                    }
                    long Remain = 0;
                    long Remain1Reverse = 0;
                    if (accountLevel == 1)
                        Remain = remain1;
                    else if (accountLevel == 2)
                        Remain = remain2;
                    else if (accountLevel == 3)
                        Remain = remain3;
                    if (Remain < 0)
                    {
                        Remain1Reverse = Remain * -1;
                        Remain = 0;
                    }

                    if (Remain == 0 && Remain1Reverse == 0)
                        continue;
                    dgv1.Rows.Add();
                    DataGridViewRow dr1 = dgv1.Rows[dgv1.Rows.Count - 1];
                    dr1.Cells[RowIndex.Name].Value = dgv1.Rows.Count;
                    dr1.Cells[accountId.Name].Value = dataRow["accountId"].ToString();
                    dr1.Cells[AccountCode.Name].Value = dataRow["accountCode"].ToString();
                    // Under the account whose id is AccountingVariables.SarmayeAccountId, a child
                    // titled exactly "سرمايه" is displayed with a different title. The ==
                    // comparison is ordinal, so the stored title must match character for
                    // character, including the form of its letters.
                    if (dataRow["parentId"].ToString()==AccountingVariables.SarmayeAccountId.ToString())
                    {
                        if (dataRow["title"].ToString() == "سرمايه")
                            dr1.Cells[Title.Name].Value = "سرمایه ثبتی";
                        else
                            dr1.Cells[Title.Name].Value = dataRow["title"].ToString();
                    }
                    else
                        dr1.Cells[Title.Name].Value = dataRow["title"].ToString();

                    dr1.Cells[IsCreditor.Name].Value = dataRow["accountBase"].ToString();
                    // changeToCurencyText receives the amount as a string. A zero side is still
                    // written, so each row shows an amount in both columns.
                    dr1.Cells[DebtorAmount.Name].Value = commonFunction.changeToCurencyText(Remain.ToString());
                    dr1.Cells[CreditorAmount.Name].Value = commonFunction.changeToCurencyText(Remain1Reverse.ToString());

                }
            }
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so pressing Escape reaches this handler as
        /// well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Print path. It repeats LoadData's range check, query and two passes, but collects the
        /// rows into a DataTable for the report instead of the grid, so it does not depend on what
        /// the grid currently shows.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            long lngFromDate = faDate1.GetDateLong();
            long lngToDate = faDate2.GetDateLong();
            if (lngFromDate < FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId) ||
                lngToDate > FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show(" تاریخ در محدوده سال مالی نمی باشد");

            }
            else
            {
                long TotalDeptor = 0;
                long TotalCreditor = 0;
                DocWorker docWorker = new DocWorker();
                DBAccess db = commonFunction.getDB();
                BalanceManager balanceManager = new BalanceManager(AppSetting.LoanCenterID);
                string cmdText = @"SELECT accounts.accountId,accounts.accountCode,accounts.parentId, accounts.title ,
         accounts.isCost , accounts.isRevenue, accounts.accountType, accounts.accountLevel, accounts.accountBase
         ,ISNULL((SELECT SUM(debtor-creditor) 
                         FROM docRows 
                         WHERE (docRows.accountId=accounts.accountId)AND(docRows.docId 
                         IN(SELECT Docs.docId 
                                 FROM Docs 
                                 WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and issueDate>=" + lngFromDate.ToString() + " and issueDate<=" + lngToDate.ToString() + @"))),0) AS Remain1 
         ,ISNULL((SELECT SUM(debtor-creditor)
                         FROM docMiddles
                         WHERE (docMiddles.accountId=accounts.accountId)AND(docMiddles.docRowId
                         IN(SELECT docRowId
                                 FROM DocRows
                                 WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and issueDate>=" + lngFromDate.ToString() + " and issueDate<=" + lngToDate.ToString() + @"))))
                         ,0) AS Remain2 
         ,ISNULL((SELECT SUM(debtor-creditor)
                         FROM docFormals
                         WHERE (docFormals.accountId=accounts.accountId)AND(docFormals.docMiddleId
                         IN(SELECT docMiddleId
                                 FROM docMiddles
                                 WHERE  docMiddles.docRowId
                                 IN(SELECT docRowId
                                         FROM DocRows
                                         WHERE docRows.docId IN(SELECT Docs.docId FROM Docs WHERE fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + " and issueDate>=" + lngFromDate.ToString() + " and issueDate<=" + lngToDate.ToString() + @"))))),0) AS Remain3
         ,0 AS Debtor, 0 AS Creditor
  FROM accounts 
  WHERE((accounts.isCost = 1)OR(accounts.isRevenue = 1))AND(accounts.accountId NOT IN(SELECT T2.parentId FROM accounts T2))

  ORDER BY isCost, accountCode ";
                
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.SelectSql = cmdText;
                DataSet dataSet = db.GetDataSet();

                // An empty result set ends the handler silently, without a message or a report.
                if (commonFunction.isDataSetEmpty(dataSet))
                    return;

                // Every column is a plain string column because each value is already formatted
                // text; numbers pass through getFarsiText before they are stored.
                System.Data.DataTable results = new System.Data.DataTable();
                results.Columns.Add("RowIndex");
                results.Columns.Add("accountCode");
                results.Columns.Add("title");
                results.Columns.Add("DebtorAmount");
                results.Columns.Add("CreditorAmount");
             
                DataTable dataTable = dataSet.Tables[0];

                //محاسبه جمع ستون های بدهکار و بستانکار
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    long remain1 = Convert.ToInt64(dataRow["Remain1"].ToString()); //مانده حساب ترازنامه
                    long remain2 = Convert.ToInt64(dataRow["Remain2"].ToString()); //مانده حساب ترازنامه
                    long remain3 = Convert.ToInt64(dataRow["Remain3"].ToString()); //مانده حساب ترازنامه
                    int accountLevel = Convert.ToInt32(dataRow["accountLevel"].ToString());

                    long Remain = 0;
                    long Remain1Reverse = 0;
                    if (accountLevel == 1)
                        Remain = remain1;
                    else if (accountLevel == 2)
                        Remain = remain2;
                    else if (accountLevel == 3)
                        Remain = remain3;

                    if (Remain < 0)
                    {
                        Remain1Reverse = Remain * -1;
                        Remain = 0;
                    }

                    if (Remain == 0 && Remain1Reverse == 0)
                        continue;

                    TotalDeptor += Remain;
                    TotalCreditor += Remain1Reverse;

                }
                //محاسبه سود یا زیان فعالیت های عادی
                bool IsSodZianCalculated = false;
                // Counter numbers only the rows actually added, including the balancing line, so
                // the printed row numbers stay consecutive.
                int Counter = 0;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    long remain1 = Convert.ToInt64(dataRow["Remain1"].ToString()); //مانده حساب ترازنامه
                    long remain2 = Convert.ToInt64(dataRow["Remain2"].ToString()); //مانده حساب ترازنامه
                    long remain3 = Convert.ToInt64(dataRow["Remain3"].ToString()); //مانده حساب ترازنامه
                    int accountLevel = Convert.ToInt32(dataRow["accountLevel"].ToString());

                    // Same placement rule as in LoadData: one balancing line ahead of the first
                    // cost account returned by the query, added only when the totals differ.
                    if (dataRow["isCost"].ToString().Equals("1") && IsSodZianCalculated == false)
                    {
                        IsSodZianCalculated = true;
                        if (TotalCreditor != TotalDeptor)
                        {
                            System.Data.DataRow results2 = results.NewRow();
                            Counter++;
                            results2["RowIndex"] = commonFunction.getFarsiText(Counter.ToString());
                            // "accountcode" and "Title" differ in case from the column names.
                            // DataTable column lookup falls back to a case-insensitive match, so
                            // they resolve to accountCode and title.
                            results2["accountcode"] = commonFunction.getFarsiText("0");
                            if (TotalCreditor > TotalDeptor)
                            {
                                results2["Title"] = "سود ویژه";
                                results2["DebtorAmount"] = commonFunction.getFarsiText("0");
                                results2["CreditorAmount"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(TotalCreditor-TotalDeptor)));
                                TotalDeptor += TotalCreditor - TotalDeptor;
                            }
                            else
                            {
                                results2["Title"] = "زیان ویژه";
                                results2["DebtorAmount"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(TotalDeptor - TotalCreditor)));
                                results2["CreditorAmount"] = commonFunction.getFarsiText("0");
                                TotalCreditor += TotalDeptor - TotalCreditor;
                            }

                            results.Rows.Add(results2);
                        }
                    }
                    long Remain = 0;
                    long Remain1Reverse = 0;
                    if (accountLevel == 1)
                        Remain = remain1;
                    else if (accountLevel == 2)
                        Remain = remain2;
                    else if (accountLevel == 3)
                        Remain = remain3;
                    if (Remain < 0)
                    {
                        Remain1Reverse = Remain * -1;
                        Remain = 0;
                    }

                    if (Remain == 0 && Remain1Reverse == 0)
                        continue;
                    // Each account row mirrors the grid row except that the hidden accountId and
                    // IsCreditor values are not carried into the report.
                    System.Data.DataRow results1 = results.NewRow();
                    Counter++;
                    results1["RowIndex"] = commonFunction.getFarsiText(Counter.ToString());
                    results1["accountCode"] = commonFunction.getFarsiText(dataRow["accountCode"].ToString());
                    if (dataRow["parentId"].ToString() == AccountingVariables.SarmayeAccountId.ToString())
                    {
                        if (dataRow["title"].ToString() == "سرمايه")
                            results1["title"] = "سرمایه ثبتی";
                        else
                            results1["title"] = dataRow["title"].ToString();
                    }
                    else
                        results1["title"] = dataRow["title"].ToString();
                    results1["DebtorAmount"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Remain.ToString()));
                    results1["CreditorAmount"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Remain1Reverse.ToString()));
                    results.Rows.Add(results1);

                }


                StiReport report;
                report = new StiReport();

                // A fresh report is built from the encrypted template stored in the project
                // resources for each print. The designer's stiReport1 is not involved.
                report.LoadEncryptedReport(LoanCenter.Properties.Resources.soodZianPrint, "nasjoon");
                // The table is registered under the name "data"; the template's RegionName and
                // ReportTitle variables are then filled, the title using both picker dates
                // converted to display text with Persian digits.
                report.RegData("data", results);
               
                ((StiExpression)(report.Dictionary.Variables["RegionName"])).Value =AppSetting.ReportTitleForEtebar;
                ((StiExpression)(report.Dictionary.Variables["ReportTitle"])).Value = "خلاصه حساب سود و زیان از تاریخ:" + commonFunction.getFarsiText(DateTimeManager.ChangeDate(faDate1.GetDateLong())) +
                                              " تا تاریخ:" + commonFunction.getFarsiText(DateTimeManager.ChangeDate(faDate2.GetDateLong()));
                
                // The template's DataBand1 is pointed at DataSource1 before Show, so the band
                // iterates the registered rows.
                StiDataBand sreport = (StiDataBand)report.Pages[0].Components["DataBand1"];
                sreport.DataSourceName = "DataSource1";
                report.Show();
            }
        }

        /// <summary>
        /// Reloads the grid with the current picker dates. The same range check in LoadData
        /// applies.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Standard designer cleanup: disposes the components container when it exists, then lets
        /// the base class dispose the controls.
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
        /// Designer layout: a right-to-left window with a read-only grid that has hidden IsCreditor
        /// and accountId columns and visible row number, code, title, debtor and creditor columns.
        /// The grid code addresses cells by these column names, so renaming a column here breaks
        /// LoadData.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportSoodZian));
            this.groupBox2 = new GroupBox();
            this.button3 = new Button();
            this.dgv1 = new DataGridView();
            this.IsCreditor = new DataGridViewTextBoxColumn();
            this.accountId = new DataGridViewTextBoxColumn();
            this.RowIndex = new DataGridViewTextBoxColumn();
            this.AccountCode = new DataGridViewTextBoxColumn();
            this.Title = new DataGridViewTextBoxColumn();
            this.DebtorAmount = new DataGridViewTextBoxColumn();
            this.CreditorAmount = new DataGridViewTextBoxColumn();
            this.btnClose = new Button();
            this.label2 = new Label();
            this.faDate1 = new FaDate();
            this.label1 = new Label();
            this.faDate2 = new FaDate();
            this.groupBox1 = new GroupBox();
            this.btnOk = new Button();
            this.stiReport1 = new StiReport();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.dgv1);
            this.groupBox2.Location = new Point(1, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(689, 223);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ليست حسابهاي موقت";
            // 
            // button3
            // 
            this.button3.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button3.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Image = LoanCenter.Properties.Resources.print_16;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(17, 0);
            this.button3.Name = "button3";
            this.button3.Size = new Size(111, 29);
            this.button3.TabIndex = 508;
            this.button3.Text = "چاپ ليست";
            this.button3.TextAlign = ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 192, 255);
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(170, 186, 213);
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new Padding(0, 2, 0, 2);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.IsCreditor,
            this.accountId,
            this.RowIndex,
            this.AccountCode,
            this.Title,
            this.DebtorAmount,
            this.CreditorAmount});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(240, 220, 162);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new Point(17, 36);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new Size(654, 181);
            this.dgv1.TabIndex = 0;
            // 
            // IsCreditor
            // 
            this.IsCreditor.HeaderText = "IsCreditor";
            this.IsCreditor.Name = "IsCreditor";
            this.IsCreditor.ReadOnly = true;
            this.IsCreditor.Visible = false;
            // 
            // accountId
            // 
            this.accountId.HeaderText = "accountId";
            this.accountId.Name = "accountId";
            this.accountId.ReadOnly = true;
            this.accountId.Visible = false;
            // 
            // RowIndex
            // 
            this.RowIndex.HeaderText = "رديف";
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.Width = 45;
            // 
            // AccountCode
            // 
            this.AccountCode.HeaderText = "کد حساب";
            this.AccountCode.Name = "AccountCode";
            this.AccountCode.ReadOnly = true;
            // 
            // Title
            // 
            this.Title.HeaderText = "نام حساب";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = 220;
            // 
            // DebtorAmount
            // 
            this.DebtorAmount.HeaderText = "بدهکار";
            this.DebtorAmount.Name = "DebtorAmount";
            this.DebtorAmount.ReadOnly = true;
            this.DebtorAmount.Width = 120;
            // 
            // CreditorAmount
            // 
            this.CreditorAmount.HeaderText = "بستانکار";
            this.CreditorAmount.Name = "CreditorAmount";
            this.CreditorAmount.ReadOnly = true;
            this.CreditorAmount.Width = 120;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnClose.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Image = LoanCenter.Properties.Resources.Delete16;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(496, 319);
            this.btnClose.Margin = new Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(74, 28);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "بستن";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.Location = new Point(251, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 17);
            this.label2.TabIndex = 22;
            this.label2.Text = "تا تاريخ : ";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.faDate1.BackColor = Color.White;
            this.faDate1.BorderStyle = BorderStyle.FixedSingle;
            this.faDate1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new Point(365, 18);
            this.faDate1.Margin = new Padding(0);
            this.faDate1.MaximumSize = new Size(635, 23);
            this.faDate1.MinimumSize = new Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = RightToLeft.Yes;
            this.faDate1.Size = new Size(135, 23);
            this.faDate1.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.Location = new Point(503, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "از تاريخ : ";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // faDate2
            // 
            this.faDate2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.faDate2.BackColor = Color.White;
            this.faDate2.BorderStyle = BorderStyle.FixedSingle;
            this.faDate2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.faDate2.Location = new Point(113, 18);
            this.faDate2.Margin = new Padding(0);
            this.faDate2.MaximumSize = new Size(635, 23);
            this.faDate2.MinimumSize = new Size(116, 21);
            this.faDate2.Name = "faDate2";
            this.faDate2.RightToLeft = RightToLeft.Yes;
            this.faDate2.Size = new Size(135, 23);
            this.faDate2.TabIndex = 21;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.faDate1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.faDate2);
            this.groupBox1.Location = new Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(671, 54);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تنظیمات تاریخ";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOk.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.btnOk.DialogResult = DialogResult.Cancel;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Image = LoanCenter.Properties.Resources.Accept_16;
            this.btnOk.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOk.Location = new Point(574, 319);
            this.btnOk.Margin = new Padding(2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(74, 28);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "نمایش";
            this.btnOk.TextAlign = ContentAlignment.MiddleRight;
            this.btnOk.UseCompatibleTextRendering = true;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // stiReport1
            // 
            this.stiReport1.EngineVersion = StiEngineVersion.EngineV2;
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
            this.stiReport1.ReportUnit = StiReportUnitType.Inches;
            this.stiReport1.ScriptLanguage = StiReportLanguageType.CSharp;
            this.stiReport1.UseProgressInThread = false;
            // 
            // frmReportSoodZian
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(241, 237, 225);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(690, 358);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("Tahoma", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportSoodZian";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "گزارش حساب سود و زیان";
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
