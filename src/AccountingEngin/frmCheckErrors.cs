/*
 * Shows a list of document errors in a grid and lets the user act on them. The list is either
 * computed for an organization through CheckDocErrors or passed in ready-made. Right-clicking a
 * data row records that row and opens a context menu. The menu handlers read the row's hidden
 * errorType and docId cells to re-check, open help, or open the document sorting form. Print and
 * Excel export work from the grid and from the errors array respectively. A separate button builds
 * one correcting document: a debtor row for each member whose IsGhest=2 accounts ended negative
 * this fiscal year, a matching creditor row on the member's ParehSahamAccountId, and then new
 * Form3 rows linked to the saved document.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.IO;
using Common;

namespace AccountingEngin
{
    public partial class frmCheckErrors : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Stays -1 when the form is built from an errors array, and that value is what Refresh and
        /// frmSortDocs then receive.
        /// </summary>
        public long orgId = -1;

        /// <summary>
        /// Source for both the grid and the Excel export; null leaves the grid empty and makes the
        /// export handler return without writing a file.
        /// </summary>
        private DocErrorClass[] errors = null;

        /// <summary>
        /// Grid row under the last right-click on a data row, or -1 when none; the menu handlers
        /// return early on -1 and reset it to -1 after acting.
        /// </summary>
        private int mouseDownRowIndex = -1;
        private int mouseDownColumnIndex = -1;
        /// <summary>
        /// Client coordinates of the last right mouse-down in dgv1, set by dgv1_MouseDown and used
        /// to place the context menu that dgv1_CellMouseDown opens.
        /// </summary>
        private int XX, YY;

        #region Constructors

        /// <summary>
        /// Runs the error check for orgId immediately, so the list is ready before Load fills the
        /// grid, and logs a Watching event.
        /// </summary>
        public frmCheckErrors(long orgId)
        {
            InitializeComponent();
            // Set before showErrors adds any rows, so every added row takes this height.
            dgv1.RowTemplate.Height = 25;

            this.orgId = orgId;

            CheckDocErrors ce = new CheckDocErrors(this.orgId);
            errors = ce.getErrors();

            common.EventsLogManager.SaveEvent(new common.EventsLogClass("اسناد", "بررسي اشکالات اسناد", -1, -1, common.EventLogOperation.Watching));

        }

        /// <summary>
        /// Uses the supplied array as-is: no check is run and no event is logged.
        /// </summary>
        public frmCheckErrors(DocErrorClass[] errors)
        {
            InitializeComponent();
            dgv1.RowTemplate.Height = 25;

            this.errors = errors;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls and passes them all to the
        /// shared handler.
        /// </summary>
        private void frmCheckErrors_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string keyCode = ((KeyEventArgs)e).KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// When the list is empty, a message box reports that there are no errors; the form stays
        /// open either way.
        /// </summary>
        private void frmCheckErrors_Load(object sender, EventArgs e)
        {
            showErrors();
            if (dgv1.Rows.Count == 0)
            {
                common.FarsiMSGBox.Show("هيچ خطائي وجود ندارد");
                return;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the grid from errors in array order, one row per entry. The 1-based counter
        /// gives even rows (2, 4, ...) the alternate color. Type and id go into hidden columns as
        /// strings so the menu handlers can parse them back. Numbers and dates are converted with
        /// getFarsiText for display. The account cell reads "[code]title", so code 1101 with title
        /// X shows "[1101]X".
        /// </summary>
        private void showErrors()
        {
            dgv1.Rows.Clear();
            if (errors == null) return;

            int rowIndex = 1;
            DataGridViewRow row = null;
            foreach (DocErrorClass err in errors)
            {
                // The new row is fetched as the last row because Rows.Add() with no arguments is
                // called just before.
                dgv1.Rows.Add();
                row = dgv1.Rows[dgv1.Rows.Count - 1];

                if (rowIndex % 2 == 0)
                {
                    row.DefaultCellStyle.BackColor = global::LoanCenter.Properties.Settings.Default.GridAlternateColor;
                }

                row.Cells["errorType"].Value = err.errorType.ToString();
                row.Cells["docId"].Value = err.docId.ToString();

                row.Cells["rowIndex"].Value = common.commonFunction.getFarsiText(rowIndex.ToString());
                row.Cells["errorMsg"].Value = (err.msg);
                row.Cells["docNo"].Value = common.commonFunction.getFarsiText(err.docNo.ToString());
                row.Cells["docDate"].Value = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(err.docDate));
                row.Cells["accountTitle"].Value = ("[" + err.accountCode.ToString() + "]" + err.accountTitle);

                rowIndex++;
            }
        }


        /// <summary>
        /// Re-runs the check with the current orgId and redraws; unlike Load, it shows no message
        /// when the new list is empty.
        /// </summary>
        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            CheckDocErrors ce = new CheckDocErrors(orgId);
            errors = ce.getErrors();

            showErrors();
        }

        /// <summary>
        /// Only the two AccountBase debtor/creditor error types lead to an action, a modal
        /// frmSortDocs for orgId; other types only clear the stored row.
        /// </summary>
        private void removeError_Click(object sender, EventArgs e)
        {
            if (mouseDownRowIndex == -1) return;

            // The hidden cell holds errorType.ToString(), so the value must fit Int16 for
            // Convert.ToInt16 to succeed.
            int errorType = Convert.ToInt16(dgv1.Rows[mouseDownRowIndex].Cells["errorType"].Value.ToString());
            long docId = Convert.ToInt64(dgv1.Rows[mouseDownRowIndex].Cells["docId"].Value.ToString());
            if (errorType == DocErrorTypes.AccountBaseDebtorError || errorType == DocErrorTypes.AccountBaseCreditorError)
            {
                frmSortDocs frm = new frmSortDocs(orgId);
                frm.ShowDialog();
            }

            mouseDownRowIndex = -1;
            mouseDownColumnIndex = -1;
        }

        /// <summary>
        /// Opens the help form for the clicked row's error type modally, then clears the stored
        /// row.
        /// </summary>
        private void errorHelp_Click(object sender, EventArgs e)
        {
            if (mouseDownRowIndex == -1) return;
            int errorType = Convert.ToInt16(dgv1.Rows[mouseDownRowIndex].Cells["errorType"].Value.ToString());
            frmErrorHelp frm = new frmErrorHelp(errorType);
            frm.ShowDialog();

            mouseDownRowIndex = -1;
            mouseDownColumnIndex = -1;
        }

        /// <summary>
        /// Only right clicks on data rows count; header clicks (RowIndex -1) and left clicks leave
        /// the stored row unchanged and open no menu.
        /// </summary>
        private void dgv1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1) return;
                mouseDownRowIndex = e.RowIndex;
                mouseDownColumnIndex = e.ColumnIndex;

                contextMenuStrip1.Show(dgv1, XX, YY);
            }
        }

        /// <summary>
        /// Records where the right button went down so the context menu appears at the pointer.
        /// </summary>
        private void dgv1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                XX = e.X;
                YY = e.Y;
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saved print options are looked up per form and grid; the last argument is true exactly
        /// when no saved options file was found.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            common.PrintedOption po = null;
            if (File.Exists(common.PrintManagment.GetPrintOptionFileName(this, dgv1)))
            {
                po = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, dgv1));
            }
            common.PrintDataGridView pdg = new common.PrintDataGridView();
            pdg.print(dgv1, this, po, po == null);
        }

        /// <summary>
        /// The dialog result is ignored here; the export runs in saveFileDialog1_FileOk, which
        /// fires only when the user confirms a file name.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Excel File|*.xlsx";
            saveFileDialog1.ShowDialog();
        }

        private void btnCreateKarmozdErrorDoc_Click(object sender, EventArgs e)
        {

            // Groups this fiscal year's posted amounts on IsGhest=2 member accounts by member,
            // code and region, and keeps groups whose debtor minus creditor is negative. The debt
            // column is that sum negated, so debtor 100 and creditor 250 give -150 and debt 150.
            // accountId is the largest AccountID in the group. The two subqueries pick an
            // IsGhest=0 account in the member's region and its code, and return NULL when none
            // exists.
            string sqlOrginal = "select (sum(docformals.debtor-docformals.creditor) * -1) as debt, ma.PersonelCode,k.code , max(ma.AccountID) accountId,	" +
                           "               (select top(1) MemberAcountIDs.accountId 	" +
                           "	                            from  MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID inner join Personnel on Personnel.PersonnelCode=MemberAcountIDs.PersonelCode 	" +
                           "	where Personnel.AreaCodeID=k.RegionId and KossooratCodes.IsGhest=0 and ma.PersonelCode=MemberAcountIDs.PersonelCode) as ParehSahamAccountId,	" +
                           "                                (select top(1) KossooratCodes.code  		" +
                           "	                            from  MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID inner join Personnel on Personnel.PersonnelCode=MemberAcountIDs.PersonelCode 	" +
                           "	where Personnel.AreaCodeID=k.RegionId and KossooratCodes.IsGhest=0 and ma.PersonelCode=MemberAcountIDs.PersonelCode) as ParehSahamKasrCode	" +
                           "                        from docFormals inner join 	" +
                           "                             docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join 	" +
                           "	                         docRows on docMiddles.docRowId=docRows.docRowId inner join 	" +
                           "	                         docs on docRows.docId=docs.docId inner join 	" +
                           "	                         MemberAcountIDs ma on ma.AccountID=docFormals.accountId inner join 	" +
                           "	                         KossooratCodes k on k.id=ma.KossoratCodeID 	" +
                           "                        where IsGhest=2 and docs.fiscalYearId=@fiscalYearId group by ma.PersonelCode,k.code,k.RegionId	" +
                           "                        having sum(docformals.debtor-docformals.creditor)<0	" +
                           "                        order by PersonelCode";

            // This connection is used only for reading; db, obtained next, is the one the document
            // and balance calls use.
            string sqlConn = common.SQLDB.SQL_SERVER_CONNECTION;
            System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(sqlConn);

            common.DBAccess db = common.commonFunction.getDB();

            cn.Open();
            System.Data.SqlClient.SqlTransaction sqlTransaction = cn.BeginTransaction();
            System.Data.DataSet ds = new DataSet();
            try
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand(sqlOrginal, cn, sqlTransaction);
                cm.Parameters.AddWithValue("@fiscalYearId", AccountingVariables.FiscalYearId);
                //time to execute the sql
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cm);
                // 1800 seconds, that is 30 minutes; it still applies because the adapter holds
                // this same command object.
                cm.CommandTimeout = 1800;
                Application.DoEvents();
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                // The exception propagates to the caller, and the finally block still disposes the
                // transaction and closes the connection.
                throw ex;
            }
            finally
            {
                sqlTransaction.Dispose();
                cn.Close();
            }

            // With no negative member balances nothing is created: db is disconnected and the user
            // is told no such fee exists.
            if (common.commonFunction.isDataSetEmpty(ds) == true)
            {
                db.DisConnect();
                common.FarsiMSGBox.Show("کارمزدی که در آن عضو بدهکار شده باشد موجود نمی باشد");
                return;
            }

            // Every member needs a share-capital account in the region for the credit row; a
            // member without one stops the correction here, before any document is created.
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                if (row["ParehSahamAccountId"] == DBNull.Value)
                {
                    db.DisConnect();
                    common.FarsiMSGBox.Show("براي عضو با شماره پرسنلي " + row["PersonelCode"].ToString() + " در منطقه او حساب پاره سهام تعريف نشده است");
                    return;
                }
            }


            System.Windows.Forms.Application.DoEvents();

            common.frmProgress pro = new common.frmProgress();
            pro.label1.Text = "در حال ایجاد سند اصلاح کارمزد...";
            pro.TopLevel = true;
            // One step per debtor row, one per creditor row and one before saving, so 10 members
            // give a maximum of 21.
            pro.progressBar1.Maximum = ds.Tables[0].Rows.Count * 2 + 1;
            pro.Show();

            System.Windows.Forms.Application.DoEvents();

            db.KeepConnection = true;

            db.RemoveCondition();
            // Latest issue date among this organization's documents in the current fiscal year,
            // used as the new document's date.
            db.SelectSql = "SELECT MAX(issueDate) AS maxDate FROM docs";
            db.SetCondition("(docs.orgId=" + orgId + ")AND(docs.fiscalYearId=" + AccountingVariables.FiscalYearId + ")");

            // Kept when there are no documents (MAX returns NULL), when the text is empty, when
            // the value is not positive, or when reading it throws.
            long docIssueDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            try
            {
                if (db.GetString("maxDate") != null)
                {
                    if (db.GetString("maxDate").Equals("") == false)
                    {
                        if (db.GetLong("maxDate") > 0)
                        {
                            docIssueDate = db.GetLong("maxDate");
                        }
                    }
                }
            }
            catch
            {
            }

            db.RemoveCondition();

            // Same grouping and filter as the first query, wrapped so the negative sums are added
            // and negated: members at -150 and -50 give 200. This equals the total of the debt
            // column in ds.
            string sqlamount = "select sum(debt)*-1 debt from(" +
                            "                                select sum(docformals.debtor-docformals.creditor) debt, ma.PersonelCode,k.code , max(ma.AccountID) accountId" +
                            "                                from docFormals inner join " +
                            "                                     docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join" +
                            "	                                 docRows on docMiddles.docRowId=docRows.docRowId inner join" +
                            "	                                 docs on docRows.docId=docs.docId inner join" +
                            "	                                 MemberAcountIDs ma on ma.AccountID=docFormals.accountId inner join " +
                            "	                                 KossooratCodes k on k.id=ma.KossoratCodeID" +
                            "                                where IsGhest=2 and docs.fiscalYearId=@fiscalYearId group by ma.PersonelCode,k.code,k.RegionId" +
                            "                                having sum(docformals.debtor-docformals.creditor)<0) rrr";

            // The same connection object is reopened, since the first query's finally block closed
            // it.
            cn.Open();
            sqlTransaction = cn.BeginTransaction();
            System.Data.DataSet dssum = new DataSet();
            try
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand(sqlamount.ToString(), cn, sqlTransaction);
                cm.Parameters.AddWithValue("@fiscalYearId", AccountingVariables.FiscalYearId);
                //time to execute the sql
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cm);
                cm.CommandTimeout = 1800;
                Application.DoEvents();
                da.Fill(dssum);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sqlTransaction.Dispose();
                cn.Close();
            }

            // Stays 0 when the result is empty or its text does not parse as a whole number.
            long sum = 0;
            if (common.commonFunction.isDataSetEmpty(dssum) == false)
            {
                long.TryParse(dssum.Tables[0].Rows[0]["debt"].ToString(), out sum);
            }

            db.RemoveCondition();
            DocWorker dw = new DocWorker();
            // The worker is given this db only when it has none of its own.
            if (dw.db == null) dw.db = db;
            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = sum;
            // Each member adds one debtor and one creditor row of the same amount, so both totals
            // equal sum.
            doc.creditorSum = doc.debtorSum;
            doc.docId = -1;
            doc.orgId = LoanCenter.AppSetting.LoanCenterID;
            // Number chosen by getProperDocNo for the organization and current fiscal year.
            doc.docNo = dw.getProperDocNo(doc.orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_DocEslah;
            doc.title = AccountingVariables.DocTitle_DocEslah + " کارمزد ";
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = docIssueDate;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            docRowClass[] docRows = null;
            docRowClass[] drNew = new docRowClass[1];
            // Rows are numbered consecutively across both loops: with 3 members, debtor rows get 1
            // to 3 and creditor rows 4 to 6.
            int rowcount = 1;
            //بدهکاران
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                pro.progressBar1.Value++;
                System.Windows.Forms.Application.DoEvents();
                long amount1 = long.Parse(row["debt"].ToString());
                // Debtor row on the group's accountId for the member's debt; the second loop
                // passes false for the creditor side.
                drNew[0] = dw.createDocRow(doc.orgId, long.Parse(row["accountId"].ToString()), true, amount1, doc.issueDate, rowcount++, null, "");
                docRows = dw.MergDocRows(docRows, drNew,false);
            }
            //بستانکاران
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                pro.progressBar1.Value++;
                System.Windows.Forms.Application.DoEvents();
                long amount1 = long.Parse(row["debt"].ToString());
                // Every row has a ParehSahamAccountId here; members without one were turned away
                // above.
                drNew[0] = dw.createDocRow(doc.orgId, long.Parse(row["ParehSahamAccountId"].ToString()), false, amount1, doc.issueDate, rowcount++, null, "");
                docRows = dw.MergDocRows(docRows, drNew,false);
            }

            pro.progressBar1.Value++;
            System.Windows.Forms.Application.DoEvents();

            doc.docRows = docRows;
            // The saved document returned here supplies the docId and docNo used by the log entry,
            // the Form3 rows and the final message.
            doc = dw.SaveDoc(doc);

            common.EventsLogManager.SaveEvent(new common.EventsLogClass("اسناد", "ایجاد سند اصلاح کارمزد به صورت اتوماتیک", doc.docId, doc.docNo, common.EventLogOperation.Create));

            pro.Close();
            //ایجاد فرم 3
            common.frmProgress pro1 = new common.frmProgress();
            pro1.label1.Text = "در حال ایجاد فرم 3...";
            pro1.TopLevel = true;
            // One step per member, including members skipped below.
            pro1.progressBar1.Maximum = ds.Tables[0].Rows.Count;
            pro1.Show();
            System.Windows.Forms.Application.DoEvents();
            Form3Manager f3man = new Form3Manager();
            Common.LoanManager lmanager = new LoanManager();
            BalanceManager bmanager = new BalanceManager(LoanCenter.AppSetting.LoanCenterID);
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                pro1.progressBar1.Value++;
                System.Windows.Forms.Application.DoEvents();
                // Balance read after the document is saved, so it includes the credit just posted;
                // members with no creditor remainder get no Form3 change.
                AccountBalanceClass absh = bmanager.getAccountBalance(long.Parse(row["ParehSahamAccountId"].ToString()), AccountingVariables.FiscalYearId, false, db);
                if (absh.creditorRemain <= 0)
                {
                    continue;
                }
                // Existing Form3 entries for this member and code are deleted before the
                // replacement row is created.
                f3man.DeleteForm3(long.Parse(row["PersonelCode"].ToString()), 0, long.Parse(row["ParehSahamKasrCode"].ToString()), true);
                Common.MemberClass mem = lmanager.GetMember(long.Parse(row["PersonelCode"].ToString()));
                // Stays 0 when none of the member's accounts matches ParehSahamAccountId.
                long amount1 = 0;
                foreach (Common.MemberAccountsClass uma in mem.Accounts)
                {
                    if (uma.AccountID == long.Parse(row["ParehSahamAccountId"].ToString()))
                    {
                        amount1 = uma.ShredShareAmount;
                        break;
                    }
                }
                // Edit row for IncreaseCapital in the current month, with the creditor remainder
                // passed for both amount arguments and linked to the new document's id.
                f3man.CreateNewRow(long.Parse(row["PersonelCode"].ToString()), long.Parse(row["ParehSahamKasrCode"].ToString()),
                    Common.Form3ActionType.Edit, amount1, (long)absh.creditorRemain, (long)absh.creditorRemain, 0, 0,
                    LoanCenter.AppSetting.CurentMonth, Common.Form3Operations.IncreaseCapital, doc.docId);
            }
            pro1.Close();
            // On success the user sees the new document number and the form closes.
            common.FarsiMSGBox.Show("عملیات با موفقیت انجام شد" +
                "\nسند با شماره " + doc.docNo + " ایجاد شد.");
            Close();
        }

        /// <summary>
        /// Builds the sheet from the errors array rather than from the grid. The date column holds
        /// the raw docDate value, not the converted text the grid shows, and the account code gets
        /// its own column. An empty array still produces a file with headers only.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            if (errors == null) return;

            DataTable dtb = new DataTable();
            dtb.Columns.Add("ردیف", typeof(System.Int32));
            dtb.Columns.Add("شرح خطا");
            dtb.Columns.Add("شماره سند", typeof(System.Int32));
            dtb.Columns.Add("تاریخ سند", typeof(System.Int64));
            dtb.Columns.Add("عنوان سرفصل");
            dtb.Columns.Add("کد حساب", typeof(System.Int64));

            common.frmProgress pro = new common.frmProgress();
            pro.Show();
            Application.DoEvents();
            pro.TopLevel = true;
            pro.progressBar1.Value = 0;
            // One progress step per error, so the bar is full when the loop ends.
            pro.progressBar1.Maximum = errors.Length;
            for (int i = 0; i < errors.Length; i++)
            {
                pro.progressBar1.Value++;
                Application.DoEvents();
                DataRow row = dtb.NewRow();

                row["ردیف"] = i + 1;
                row["شرح خطا"] = errors[i].msg;
                row["شماره سند"] = errors[i].docNo;
                row["تاریخ سند"] = errors[i].docDate;
                row["عنوان سرفصل"] = errors[i].accountTitle;
                row["کد حساب"] = errors[i].accountCode;

                dtb.Rows.Add(row);
            }
            // The returned flag decides the outcome: true passes the saved file path to
            // explorer.exe, false shows a not-saved message.
            bool b = new Common.CF().SaveToExcelFileUsingOpenXml(dtb, saveFileDialog1.FileName, "خطاها", true);
            pro.Close();


            if (b == true)
                System.Diagnostics.Process.Start("explorer.exe", saveFileDialog1.FileName);
            else
                common.FarsiMSGBox.Show("فایل ذخیره نشد");
        }
    }
}
