/*
 * Lists the accounting documents of one organisation for the current fiscal year in a grid and
 * runs per-document actions from image columns, a context menu and buttons. loadData fills the
 * grid from one query that also sums each document's debtor amounts, and updateGridRow turns one
 * data row into one grid row, so it is reused to refresh a single row after its details change.
 * Every row action reads the document from SelectedRows[0], so the menu handlers first move the
 * current cell to the right-clicked row kept in mouseDownRowIndex. Editing and deleting are
 * refused for documents dated on or before the electronic ledger's ToDate. Copying writes the
 * document and its nested rows as one batch in a transaction and then reloads the grid.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using WeifenLuo.WinFormsUI.Docking;
using Stimulsoft.Report;
using System.Data;
using common;
using Stimulsoft.Base.Drawing;
using System.Xml.Xsl;

namespace AccountingEngin
{
    public partial class frmDocs : DockContent
    {
        /// <summary>
        /// Last right-click position in grid coordinates, set by dgv1_MouseDown and used to place
        /// both context menus.
        /// </summary>
        private int XX, YY;
        private PrintPreviewDialog printPreviewDialog1;
        /// <summary>
        /// Organisation whose documents are listed; the constructor sets it before loadData builds
        /// its query condition from it.
        /// </summary>
        private long orgId = -1;
        private LoanCenter.frmMain frmparent = null;
        /// <summary>
        /// Row and column of the last right-click on a data row; -1 means no row is pending, and
        /// the row-menu handlers return on -1 and reset both to -1 after acting.
        /// </summary>
        private int mouseDownRowIndex = -1;
        private int mouseDownColumnIndex = -1;
        public DataGridView dgv1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuNewDoc;
        private ToolStripMenuItem mnuEditDoc;
        private ToolStripMenuItem mnuDeleteDoc;
        private ToolStripMenuItem mnuPrintDoc;
        private ToolStripMenuItem mnuDocChequeRelation;
        private ToolStripMenuItem mnuDetermineDoc;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem mnuNewDoc2;
        private Button button8;
        /// <summary>
        /// Snapshot of the DocsCount setting; frmDocs_Activated compares it with the live setting
        /// to decide whether to reload.
        /// </summary>
        private int DocsCount = LoanCenter.Properties.Settings.Default.DocsCount;
        private GroupBox groupBox1;
        private Button button1;
        private Button btnPrintSelected;
        private CheckBox chkSelectAll;
        private CheckBox FormalAccountMustBeInDocPrint2;
        private Label label1;
        private Label lblSum;
        
        /// <summary>
        /// InitializeComponent must run first because it creates the columns hidden below. When the
        /// fiscal year is closed, the delete, edit, cheque, finalize and finalized-title columns
        /// are hidden, so those actions can't be clicked in the grid.
        /// </summary>
        public frmDocs(long orgId, LoanCenter.frmMain frm)
        {
            InitializeComponent();

            frmparent = frm;

            if (FiscalYears.isFiscalYearClosed(LoanCenter.AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
            {
                btnDelete.Visible = false;
                btnEdit.Visible = false;
                btnRelationCheque.Visible = false;
                btnFinalize.Visible = false;
                isFinalizedTitle.Visible = false;
            }

            // Set before loadData so the rows it adds take this height from the template.
            dgv1.RowTemplate.Height = 25;
            this.orgId = orgId;
            loadData();
        }
        
        /// <summary>
        /// Rebuilds the grid from the database, showing a progress form meanwhile. On an empty
        /// result it closes the progress form and returns, leaving the grid empty and lblSum as it
        /// was.
        /// </summary>
        private void loadData()
        {
            dgv1.Rows.Clear();
            DocWorker doc = new DocWorker();
            frmProgress prg = new frmProgress();
            prg.Show();
            Application.DoEvents();
            prg.TopLevel = true;

            // Runs the worker's cleanup before the select, so documents it removes never reach the
            // grid.
            doc.DeleteDocsMissingDocRows();

            DBAccess dbDoc = commonFunction.getDB("docs");
            // Restricts the list to this organisation and the current fiscal year; both ids are
            // numbers written straight into the condition.
            string condition = "(docs.orgId=" + orgId + ")AND(docs.fiscalYearId="+AccountingVariables.FiscalYearId+")";
            dbDoc.SetCondition(condition);
            dbDoc.SetOrderBy("docNo");
            // docAmount is a correlated subquery over docRows; for a document with no rows SQL's
            // SUM returns NULL, which shows up below as an empty string.
            dbDoc.SelectSql = @"select docs.*, (select SUM(debtor) as docAmount from docRows where docrows.docId=docs.docId) as docAmount  from docs ";
            DataSet ds = dbDoc.GetDataSet();
            dbDoc.Clear();

            if (commonFunction.isDataSetEmpty(ds))
            {
                prg.Close();
                return;
            }

            // The bar advances once per data row, so it reaches its maximum exactly at the end of
            // the loop.
            prg.progressBar1.Value = 0;
            prg.progressBar1.Maximum = ds.Tables[0].Rows.Count;
            DataGridViewRow dr;
            decimal sumAmount = 0;
            foreach (DataRow dr2 in ds.Tables[0].Rows)
            {
                dgv1.Rows.Add();
                dr = dgv1.Rows[dgv1.Rows.Count - 1];
                // Odd indices (the second, fourth, … rows) get the alternate colour, giving
                // striped rows.
                if (dr.Index % 2 == 1) dr.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

                // DBNull.ToString() is empty, so documents without rows add nothing; amounts 1500,
                // NULL and 250 give a total of 1750.
                if (dr2["docAmount"] != null)
                    if (dr2["docAmount"].ToString() != "") sumAmount += decimal.Parse(dr2["docAmount"].ToString());
                updateGridRow(dr2, dr);
                
                prg.progressBar1.Value++;
            }
            // lblSum holds formatted currency text; deleteButtonClick later strips it back to
            // digits to subtract a deleted amount.
            lblSum.Text = commonFunction.changeToCurencyText(sumAmount.ToString());
            prg.Close();
            // Selects the last row, the highest docNo given the ORDER BY, and focuses the grid.
            gotoCell(dgv1.Rows.Count - 1, rowIndex.Name);
        }
        
        /// <summary>
        /// Copies one query row into one grid row as text. The hidden columns (docId, isManual,
        /// isFinalized, docType, SendToCenterState) carry the values the action methods read back,
        /// and rowIndex is the 1-based grid position, not a database value.
        /// </summary>
        private void updateGridRow(DataRow dr2, DataGridViewRow dr)
        {
            dr.Cells[rowIndex.Name].Value =Convert.ToString(dr.Index + 1);
            dr.Cells[SendToCenterState.Name].Value = dr2["SendToCenterState"].ToString();
            // The stored issueDate is a number that ChangeDate turns into display text; the edit
            // and delete checks strip that text back to digits.
            dr.Cells[issueDate.Name].Value = DateTimeManager.ChangeDate(Convert.ToInt64(dr2["issueDate"].ToString()));
            dr.Cells[docId.Name].Value = dr2["docId"].ToString();
            dr.Cells[docNo.Name].Value = dr2["docNo"].ToString();
            dr.Cells[title.Name].Value = dr2["title"].ToString();
            dr.Cells[docAmount.Name].Value = commonFunction.changeToCurencyText(dr2["docAmount"].ToString());
            dr.Cells[isManual.Name].Value = dr2["isManual"].ToString();
            dr.Cells[isFinalized.Name].Value = dr2["isFinalized"].ToString();
            // Only the string "1" counts as finalized; any other value, empty included, gets the
            // second text.
            dr.Cells[isFinalizedTitle.Name].Value = dr2["isFinalized"].ToString().Equals("1") ? "بله" : "خير";
            dr.Cells[docType.Name].Value = dr2["docType"].ToString();

            dr.Cells[btnDelete.Name].ToolTipText = "حذف سند";
            dr.Cells[btnEdit.Name].ToolTipText = "ويرايش سند";
            dr.Cells[btnView.Name].ToolTipText = "مشاهده سند";
            dr.Cells[btnCopyDoc.Name].ToolTipText = "کپی سند";
            dr.Cells[btnFinalize.Name].ToolTipText = "قطعي شود";
            dr.Cells[btnPrint.Name].ToolTipText = "چاپ سند";
            dr.Cells[btnRelationCheque.Name].ToolTipText = "ارتباط با چک(ها)";
            dr.Cells[btnViewCostDetail.Name].ToolTipText = "مشاهده ريز هزينه ها";
            dr.Cells[btnEditDocDetail.Name].ToolTipText = "اصلاح مشخصات کلي سند";
            dr.Cells[btnPrintPlus.Name].ToolTipText = "چاپ سند با مانده صورتحساب عضو";
        }

        /// <summary>
        /// Rows past the end are ignored quietly; a negative row or a bad column throws inside the
        /// try and is swallowed. With FullRowSelect and MultiSelect off, making a cell current also
        /// makes its row the selected row the actions read.
        /// </summary>
        private void gotoCell(int rowInd, int cellInd)
        {
            if (rowInd > dgv1.Rows.Count - 1) return;
            try
            {
                dgv1.CurrentCell = dgv1.Rows[rowInd].Cells[cellInd];
                dgv1.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Same as the overload above, but finds the column by name, as the callers here do with
        /// rowIndex.Name and docNo.Name.
        /// </summary>
        private void gotoCell(int rowInd, string cellName)
        {
            if (rowInd > dgv1.Rows.Count - 1) return;
            try
            {
                dgv1.CurrentCell = dgv1.Rows[rowInd].Cells[cellName];
                dgv1.Focus();
            }
            catch { }
        }

        private void frmDocs_Load(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Does nothing while button1 is disabled; otherwise opens frmCreateDoc with document id -1
        /// as a new document docked in the same panel. Unlike button1_Click, it doesn't check
        /// whether the fiscal year is closed.
        /// </summary>
        private void newDocButtonClick2()
        {
            if (!button1.Enabled) return;
            frmCreateDoc frm = new frmCreateDoc(orgId, -1);
            frm.Show(DockPanel);
        }

        /// <summary>
        /// Opens the dialog for the document's general details, after the ledger cutoff check, and
        /// refreshes only that grid row when the dialog ends in NEXT_STATE.
        /// </summary>
        private void editDocDetailButtonClick()
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
            }
            else
            {
                int selectedRowIndex = dgv1.SelectedRows[0].Index;
                DataGridViewRow dgvRow = dgv1.Rows[selectedRowIndex];

                DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
                LoanCenter.Models.DaftarElectronicSettingModel mdl = new LoanCenter.Models.DaftarElectronicSettingModel();
                LoanCenter.Models.DaftarElectronicSettingModel.Item curDaftarElectronicSetting = mdl.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
                db.DisConnect();

                // A ToDate of 0 or less means no cutoff is set. Otherwise the digits of the shown
                // date are joined into one number and compared, so a document dated exactly on
                // ToDate is refused too.
                if (curDaftarElectronicSetting.ToDate > 0)
                {
                    long docIssueDate = long.Parse(commonFunction.removeNonNumericChar(dgvRow.Cells[issueDate.Name].Value.ToString()));
                    if (docIssueDate <= curDaftarElectronicSetting.ToDate)
                    {
                        FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(curDaftarElectronicSetting.ToDate) + " می باشد" + Environment.NewLine + "ویرایش مشخصات سند مقدور نیست");
                        return;
                    }
                }


                long docid = Convert.ToInt64(dgvRow.Cells[docId.Name].Value.ToString());
                // ShowDialog blocks, so winState is read only after the dialog has closed.
                frmChangeDocDetail frmchn = new frmChangeDocDetail(docid);
                frmchn.ShowDialog();

                if (frmchn.winState == vars.NEXT_STATE)
                {
                    DBAccess db3 = commonFunction.getDB("docs");
                    db3.SelectSql = @"select docs.*, (select SUM(debtor) as docAmount from docRows where docrows.docId=docs.docId) as docAmount  from docs ";
                    db3.SetCondition("docId="+docid);
                    // Reads the one document back by its id with the same select as loadData, so
                    // docAmount matches the rest of the grid, and rewrites the row in place.
                    updateGridRow(db3.GetDataSet().Tables[0].Rows[0], dgvRow);
                    gotoCell(selectedRowIndex, docNo.Name);
                    // Reselects the refreshed row so the following actions still target it.
                    dgv1.Rows[selectedRowIndex].Selected = true;
                    db3.Clear();
                }
            }
        }

        /// <summary>
        /// Chooses the editor by docType: the two transfer types, first doc, new-fiscal-year doc
        /// and the two non-member payment types each open their own form. Any other type opens
        /// frmCreateDoc only when it is manual and not finalized, and frmViewDoc read-only
        /// otherwise.
        /// </summary>
        private void editDocButtonClick()
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
            }
            else
            {
                int selectedRowIndex = dgv1.SelectedRows[0].Index;
                DataGridViewRow dgvRow = dgv1.Rows[selectedRowIndex];
                // The hidden columns hold the text "1" for true, as updateGridRow wrote them.
                bool docIsFinalized = dgvRow.Cells[isFinalized.Name].Value.ToString().Equals("1"); ;
                bool docIsManual = dgvRow.Cells[isManual.Name].Value.ToString().Equals("1"); ;

                DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
                LoanCenter.Models.DaftarElectronicSettingModel mdl = new LoanCenter.Models.DaftarElectronicSettingModel();
                LoanCenter.Models.DaftarElectronicSettingModel.Item curDaftarElectronicSetting = mdl.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
                db.DisConnect();

                if (curDaftarElectronicSetting.ToDate > 0)
                {
                    long docIssueDate = long.Parse(commonFunction.removeNonNumericChar(dgvRow.Cells[issueDate.Name].Value.ToString()));
                    if (docIssueDate <= curDaftarElectronicSetting.ToDate)
                    {
                        FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(curDaftarElectronicSetting.ToDate) + " می باشد" + Environment.NewLine + "ویرایش سند امکان پذیر نیست");
                        return;
                    }
                }


                long docid = Convert.ToInt64(dgvRow.Cells[docId.Name].Value.ToString());

                // While any fiscal year of the loan center is closed, the new-fiscal-year opening
                // document can't be edited here.
                if (FiscalYears.existOneFiscalYearThatClosed(LoanCenter.AppSetting.LoanCenterID))
                {
                    if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_CreateNewFiscalYear))
                    {
                        FarsiMSGBox.Show("برای ویرایش سند افتتاحیه،ابتدا سال مالی قبلی را ببندید با این کار سند افتتاحیه سال بعد ایجاد می شود.");
                        return;
                    }
                }
                // Both transfer types open frmSetInitialLoanAndCapital; its boolean is false for
                // the capital transfer and true for the loan transfer.
                if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_TransferCapitalRemain) ||
                    dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_TransferLoanRemain))
                {
                    if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_TransferCapitalRemain))
                    {
                        LoanCenter.frmSetInitialLoanAndCapital frm = new LoanCenter.frmSetInitialLoanAndCapital(false,docid);
                        frm.Show(DockPanel);
                    }
                    else if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_TransferLoanRemain))
                    {
                        LoanCenter.frmSetInitialLoanAndCapital frm = new LoanCenter.frmSetInitialLoanAndCapital(true, docid);
                        frm.Show(DockPanel);
                    }
                }

                else

                if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_MainFirstDoc))
                {
                    LoanCenter.frmCreateFirstDoc frm = new LoanCenter.frmCreateFirstDoc();
                    frm.Show(DockPanel);
                }
                else
                if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_CreateNewFiscalYear))
                {
                    LoanCenter.frmCreateNewFiscalYearDoc frm = new LoanCenter.frmCreateNewFiscalYearDoc();
                    frm.Show(DockPanel);
                }
                else
                if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_SaveUnMemberGhestDoc))
                {
                    LoanCenter.frmSaveUnMemberGhestPayments frm = new LoanCenter.frmSaveUnMemberGhestPayments(docid);
                    frm.Show(DockPanel);
                }
                else
                if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_SaveUnMemberPareSahamDoc))
                {
                    LoanCenter.frmSaveUnMemberPareSahamPayments frm = new LoanCenter.frmSaveUnMemberPareSahamPayments(docid);
                    frm.Show(DockPanel);
                }
                else
                {
                    // Fallback for every other docType, including manual documents.
                    if (docIsManual && (!docIsFinalized))
                    {
                        frmCreateDoc frm = new frmCreateDoc(orgId, docid);
                        frm.Show(DockPanel);
                    }
                    else
                    {
                        // Loads the whole document through DocWorker and shows it in the view
                        // form.
                        frmViewDoc frm = new frmViewDoc(new DocWorker().getDoc(docid));
                        frm.Show(DockPanel);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the selected document in a modal view; a double-click on the grid also lands here.
        /// </summary>
        private void viewDocButtonClick()
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
            }
            else
            {
                int selectedRowIndex = dgv1.SelectedRows[0].Index;
                long selectedDocId = Convert.ToInt64(dgv1.Rows[selectedRowIndex].Cells[docId.Name].Value.ToString());
                frmViewDoc frm = new frmViewDoc(new DocWorker().getDoc(selectedDocId));
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Reads SelectedRows[0] directly without checking the count, so it expects a row to be
        /// selected; the print methods call it straight from the grid's content click.
        /// </summary>
        private long getDocId()
        {
            long docId = Convert.ToInt64(dgv1.SelectedRows[0].Cells["docId"].Value.ToString());
            return docId;
        }

        private int getDocNo()
        {
            int docNo = Convert.ToInt32(dgv1.SelectedRows[0].Cells["docNo"].Value.ToString());
            return docNo;
        }

        /// <summary>
        /// Runs its checks in order: opening documents refused, ledger cutoff, confirmation, then
        /// the transfer-debtor loan check. After that it logs the event, deletes the document,
        /// marks the fiscal year as changed, removes the grid row and selects a neighbour.
        /// </summary>
        private void deleteButtonClick()
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
            }
            else
            {
                int selectedRowIndex = dgv1.SelectedRows[0].Index;
                DataGridViewRow dgvRow = dgv1.Rows[selectedRowIndex];
                bool docIsFinalized = dgvRow.Cells[isFinalized.Name].Value.ToString().Equals("1"); ;
                bool docIsManual = dgvRow.Cells[isManual.Name].Value.ToString().Equals("1"); ;
                int sendState=0;
                int.TryParse(dgvRow.Cells[SendToCenterState.Name].Value.ToString(),out sendState);

                long docid = Convert.ToInt64(dgvRow.Cells[docId.Name].Value.ToString());
                
                if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_MainFirstDoc))
                {
                    FarsiMSGBox.Show("سند افتتاحيه قابل حذف نمي باشد");
                    return;
                }

                if (dgvRow.Cells[docType.Name].Value.ToString().Equals(AccountingVariables.DocType_CreateNewFiscalYear))
                {
                    FarsiMSGBox.Show("سند افتتاحيه قابل حذف نمي باشد");
                    return;
                }

                DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
                LoanCenter.Models.DaftarElectronicSettingModel mdl = new LoanCenter.Models.DaftarElectronicSettingModel();
                LoanCenter.Models.DaftarElectronicSettingModel.Item curDaftarElectronicSetting = mdl.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
                db.DisConnect();

                if (curDaftarElectronicSetting.ToDate > 0)
                {
                    long docIssueDate = long.Parse(commonFunction.removeNonNumericChar(dgvRow.Cells[issueDate.Name].Value.ToString()));
                    if (docIssueDate <= curDaftarElectronicSetting.ToDate)
                    {
                        FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(curDaftarElectronicSetting.ToDate) + " می باشد" + Environment.NewLine + "حذف سند امکان پذیر نیست");
                        return;
                    }
                }


                if (FarsiMSGBox.Show("آيا از حذف مطمئن هستيد؟", "اطمينان از حذف", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                {
                    // When the last row is deleted, the selection moves to the one above: with 5
                    // rows, deleting index 4 selects index 3, while deleting the only row gives -1
                    // and nothing is selected.
                    int gotoIndex = selectedRowIndex, rowToRemoveIndex=selectedRowIndex;
                    if (gotoIndex == dgv1.Rows.Count - 1) gotoIndex--;

                    
                    docClass currDoc = new DocWorker().getDoc(docid);
                    // For a debtor-transfer document, finds the loans tied to this document with
                    // ParentVamId>0. If the first one's RemainAmount differs from its
                    // PaymentAmount, part of the moved balance has already been reduced, and
                    // deletion is refused.
                    if (currDoc.docType.Equals(AccountingVariables.DocType_TransferDebtorToOther))
                    {
                        Common.LoanManager mgr = new Common.LoanManager();
                        Common.LoanClass[] loans = mgr.GetLoans(commonFunction.getDB(), "(docId=" + currDoc.docId.ToString() + ")AND(ParentVamId>0)");
                        if (loans!=null)
                        {
                            Common.LoanClass l1 = loans[0];
                            if (l1.RemainAmount != l1.PaymentAmount)
                            {
                                string str = "اين سند مربوط به انتقال مانده وام از فردي به فرد ديگر است";
                                str += "\nو مبلغي از مانده آن کسر گرديده است";
                                str += "\nبه همين دليل قابل حذف نمي باشد";
                                FarsiMSGBox.Show(str);
                                return;
                            }
                        }
                    }

                    // Adjusts the total in place instead of reloading, subtracting the deleted
                    // document's creditorSum; an empty label (no documents loaded) is left alone.
                    if (commonFunction.removeNonNumericChar(lblSum.Text).Trim() != "")
                    {
                        lblSum.Text = commonFunction.changeToCurencyText((decimal.Parse(commonFunction.removeNonNumericChar(lblSum.Text)) - currDoc.creditorSum).ToString());
                    }
                    // Logged before DeleteDoc, while currDoc still describes the document.
                    EventsLogManager.SaveEvent(new EventsLogClass("اسناد", currDoc.title, currDoc.docId, currDoc.docNo, EventLogOperation.delete));
                    new DocWorker().DeleteDoc(currDoc);
                    // Tells the fiscal-year module that this year's data changed.
                    FiscalYears.setFiscalYearUpdated(orgId, AccountingVariables.FiscalYearId, false);
                    dgv1.Rows.RemoveAt(rowToRemoveIndex);
                    if (gotoIndex >= 0)
                    {
                        gotoCell(gotoIndex, docNo.Name);
                        dgv1.Rows[gotoIndex].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, logs the finalization as an edit, finalizes the document in the
        /// database and updates the hidden flag and title cell without reloading.
        /// </summary>
        private void finalizeDocButtonClick()
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
            }
            else
            {
                int selectedRowIndex = dgv1.SelectedRows[0].Index;
                DataGridViewRow dgvRow = dgv1.Rows[selectedRowIndex];
                long docid = Convert.ToInt64(dgvRow.Cells[docId.Name].Value.ToString());
                if (FarsiMSGBox.Show("آيا از قطعي كردن سند مطمئن هستيد؟", "اطمينان از قطعي كردن", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                {
                    docClass currDoc = new DocWorker().getDoc(docid);
                    EventsLogManager.SaveEvent(new EventsLogClass("اسناد", "قطعي کردن سند : " + currDoc.title, currDoc.docId, currDoc.docNo, EventLogOperation.edit));
                    new DocWorker().FinalizeDoc(docid);
                    // Updating the hidden flag makes a later editDocButtonClick open the read-only
                    // view for this manual document instead of the editor.
                    dgvRow.Cells[isFinalized.Name].Value = "1";
                    dgvRow.Cells[isFinalizedTitle.Name].Value = "بلي";
                }
            }
        }

        /// <summary>
        /// Prints the selected document through DocWorker; the checkbox decides whether the detail
        /// accounts appear on the printout.
        /// </summary>
        private void printButtonClick()
        {

            DocWorker doc = new DocWorker();
            doc.PrintDoc(doc.getDoc(getDocId()), FormalAccountMustBeInDocPrint2.Checked,true);
        }

        /// <summary>
        /// Same as printButtonClick but through PrintPlusDoc, with the same checkbox and flag.
        /// </summary>
        private void PrintPlusButtonClick()
        {

            DocWorker doc = new DocWorker();
            doc.PrintPlusDoc(doc.getDoc(getDocId()), FormalAccountMustBeInDocPrint2.Checked, true);
        }
        
        /// <summary>
        /// KeyPreview is on, so the form sees keys before the grid does. The shared handler runs
        /// first, then Ctrl+N opens a new document when button1 is enabled; KeyCode.ToString()
        /// gives "N" for that key.
        /// </summary>
        private void frmDocs_KeyDown(object sender, KeyEventArgs e)
        {
            string s = e.KeyCode.ToString().ToUpper();

            Common.CF.HandleKeyDown(this, sender, e);
            if (e.Control)
            {
                if (s.Equals("N"))
                {
                    if (button1.Enabled)
                    {
                        newDocButtonClick2();
                    }
                } 
                
            }
        }

      
        private void docChequeRelationClick()
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }


        #region == event handlers ==

        /// <summary>
        /// button8 is also the form's CancelButton, so pressing Escape closes the form through this
        /// handler.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A double-click anywhere on the grid views the currently selected row.
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            viewDocButtonClick();
        }

        /// <summary>
        /// Also clears any pending right-clicked cell, so a later row-menu handler doesn't act on a
        /// stale row.
        /// </summary>
        private void mnuNewDoc_Click(object sender, EventArgs e)
        {
            newDocButtonClick2();
            mouseDownRowIndex = -1;
            mouseDownColumnIndex = -1;
        }

        private void mnuEditDoc_Click(object sender, EventArgs e)
        {
            // The row-menu handlers act only after a right click on a data row, then clear the
            // stored cell. The action itself works on SelectedRows[0], so the clicked row is
            // selected first.
            if (mouseDownRowIndex == -1)
                return;
            gotoCell(mouseDownRowIndex, docNo.Name);
            editDocButtonClick();
            mouseDownRowIndex = -1;
            mouseDownColumnIndex = -1;
        }

        private void mnuDeleteDoc_Click(object sender, EventArgs e)
        {
            if (mouseDownRowIndex == -1)
                return;
            gotoCell(mouseDownRowIndex, docNo.Name);
            deleteButtonClick();
            mouseDownRowIndex = -1;
            mouseDownColumnIndex = -1;
        }

        private void mnuPrintDoc_Click(object sender, EventArgs e)
        {
            if (mouseDownRowIndex == -1)
                return;
            gotoCell(mouseDownRowIndex, docNo.Name);
            printButtonClick();
            mouseDownRowIndex = -1;
            mouseDownColumnIndex = -1;
        }

        private void mnuDocChequeRelation_Click(object sender, EventArgs e)
        {

        }

        private void mnuDetermineDoc_Click(object sender, EventArgs e)
        {
            if (mouseDownRowIndex == -1)
                return;
            gotoCell(mouseDownRowIndex, docNo.Name);
            finalizeDocButtonClick();
            mouseDownRowIndex = -1;
            mouseDownColumnIndex = -1;
        }

        /// <summary>
        /// A right-click on the column header row (RowIndex -1) shows the new-document menu. A
        /// right-click on a data row stores the cell for the row-menu handlers and shows the row
        /// menu. Clearing dgv1.ContextMenuStrip then keeps the grid from popping up
        /// contextMenuStrip2 for the same click; dataGridView1_MouseMove puts it back.
        /// </summary>
        private void dgv1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1)
                {
                    contextMenuStrip2.Show(dgv1, XX, YY);
                }
                else
                {
                    mouseDownRowIndex = e.RowIndex;
                    mouseDownColumnIndex = e.ColumnIndex;

                    contextMenuStrip1.Show(dgv1, XX, YY);
                    dgv1.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// Keeps the right-click position for the menus shown in dgv1_CellMouseDown.
        /// </summary>
        private void dgv1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                XX = e.X;
                YY = e.Y;
            }
        }

        private void mnuNewDoc2_Click(object sender, EventArgs e)
        {
             newDocButtonClick2();
        }

        /// <summary>
        /// Restores the new-document menu as the grid's default once the mouse moves again after a
        /// row menu was shown.
        /// </summary>
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            dgv1.ContextMenuStrip = contextMenuStrip2;
        }

        /// <summary>
        /// Opens the cost details of the selected document in a modal form; its column is hidden in
        /// the designer, so in this form's layout the grid can't reach it.
        /// </summary>
        private void viewDocCostsButtonClick()
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
            }
            else
            {
                frmViewCostDetails frm = new frmViewCostDetails(getDocId());
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Doubles single quotes so text fits inside an N'…' literal: it's becomes it''s. A null
        /// becomes an empty string, so null fields are copied as empty text.
        /// </summary>
        private static string quoteSql(string text)
        {
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Copies a manual document with at least one row: it takes starting ids, builds one INSERT
        /// each for docs, docRows, docMiddles and docFormals, runs them in one transaction, reloads
        /// the grid and offers to open the copy in the editor.
        /// </summary>
        private void CopyDocButtonClick()
        {
            if (dgv1.SelectedRows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي انتخاب نشده است");
            }
            else
            {
                int selectedRowIndex = dgv1.SelectedRows[0].Index;
                DataGridViewRow dgvRow = dgv1.Rows[selectedRowIndex];
                long docid = Convert.ToInt64(dgvRow.Cells[docId.Name].Value.ToString());

                DocWorker dw = new DocWorker();
                docClass curDoc = dw.getDoc(docid);
                // A missing document, or one without rows, returns with no message.
                if (curDoc == null) return;
                if (curDoc.docRows == null) return;
                if (curDoc.docRows.Length == 0) return;

                // Only the exact docType string "Manual" qualifies; every other type is refused
                // with a message.
                if (curDoc.docType != "Manual")
                {
                    FarsiMSGBox.Show("فقط اسنادی که به روش معمولی(دستی)ایجاد شده اند قابل کپی برداری هستند.");
                    return;
                }

                if (FarsiMSGBox.Show("آیا از کپی کردن سند مطمئن هستید؟", "اطلاعیه", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.YES) == DialogResult.No) return;

                DBAccess db1 = commonFunction.getDB("docs");
                // Each table's starting id comes from GetProperValue, and the loop below numbers
                // rows consecutively from these starts.
                long nextDocId = db1.GetProperValue("docId");
                long nextDocNo = db1.GetProperValue("docNo");
                // The same DBAccess is pointed at each table in turn before asking for that
                // table's id, so each SetTableName must come before its lookup.
                db1.SetTableName("Docrows");
                long nextDocRowId = db1.GetProperValue("docRowId");
                db1.SetTableName("docMiddles");
                long nextDocMiddleId = db1.GetProperValue("docMiddleId");
                db1.SetTableName("docFormals");
                long nextDocFormalId = db1.GetProperValue("docFormalId");
                db1.DisConnect();
                db1.Clear();

                // The copy keeps title, issue date, sums, finalized and manual flags, signers and
                // attachment; only docId and docNo are new.
                string strDoc = "INSERT INTO [docs] ([docId],[orgId],[title],[fiscalYearId],[issueDate],[docNo],[debtorSum],[creditorSum],[isFinalized] " + 
                                                    ",[signer1], [signer2],[signer3],[signer4],[signer5],[attachment],[isManual],[DocType])  VALUES (" +
                         nextDocId + "," + curDoc.orgId + ",N'" + quoteSql(curDoc.title) + "'," + curDoc.fiscalYearId + "," + curDoc.issueDate + "," + nextDocNo + "," + curDoc.debtorSum + "," + curDoc.creditorSum + "," + (curDoc.isFinalized ? 1 : 0) + ",N'" +
                         quoteSql(curDoc.signer1) + "',N'" + quoteSql(curDoc.signer2) + "',N'" + quoteSql(curDoc.signer3) + "',N'" + quoteSql(curDoc.signer4) + "',N'" + quoteSql(curDoc.signer5) + "',N'" + quoteSql(curDoc.attachment) + "'," + (curDoc.isManual?1:0)+",N'" + quoteSql(curDoc.docType) + "'); ";

                // Each statement ends with VALUES; the loop appends one "(…)," tuple per record,
                // and the trailing comma is cut off after the loop.
                string strDocRows = " INSERT INTO [docRows]([docRowId],[docId],[orgId],[issueDate],[accountId],[accountCode],[title] ,[debtor],[creditor],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[fishNo]) VALUES";
                string strDocMiddles = "INSERT INTO [docMiddles]([docMiddleId],[docRowId],[orgId],[issueDate],[title],[debtor],[creditor],[accountId],[accountCode],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[fishNo]) VALUES";
                string strdocFormals = "INSERT INTO [docFormals]([docFormalId],[docMiddleId],[orgId],[issueDate],[title],[debtor],[creditor],[accountId],[accountCode],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[fishNo]) VALUES";

                frmProgress prg = new frmProgress();
                prg.Show();
                Application.DoEvents();
                prg.TopLevel = true;
                prg.progressBar1.Value = 0;
                // The bar advances once per document row.
                prg.progressBar1.Maximum = curDoc.docRows.Length + 1;

                foreach(docRowClass docRow in curDoc.docRows)
                {
                    prg.progressBar1.Value++;Application.DoEvents();

                    // Each copied row gets the current nextDocRowId and points at the new
                    // document's id.
                    strDocRows += "(" + nextDocRowId + "," + nextDocId + "," + docRow.orgId + "," + docRow.issueDate + "," + docRow.accountId + "," + docRow.accountCode + ",N'" + quoteSql(docRow.title) + "'," +
                                       docRow.debtor + "," + docRow.creditor + "," + docRow.rowOrder + "," + (docRow.isDebtor ? 1 : 0) + "," + docRow.dailyPageNo + "," +
                                       docRow.dailyRowIndex + ",N'" + quoteSql(docRow.fishNo) + "'),";

                    // Every doc row advances nextDocRowId exactly once, through these continues or
                    // at the end of the loop. Example: two rows, the first with 2 middles and the
                    // second with none, get ids r and r+1, and both middles get docRowId r.
                    if (docRow.docMiddles == null) 
                    { 
                        nextDocRowId++;
                        continue; 
                    }
                    if (docRow.docMiddles.Length == 0)
                    {
                        nextDocRowId++;
                        continue;
                    }
                    foreach (docMiddleClass middle in docRow.docMiddles)
                    {
                        // The middle points at nextDocRowId, which at this moment is the id of its
                        // copied parent row.
                        strDocMiddles += "(" + nextDocMiddleId + "," + nextDocRowId + "," + middle.orgId + "," + middle.issueDate + ",N'" + quoteSql(middle.title) + "'," +
                                           middle.debtor + "," + middle.creditor + "," + middle.accountId + "," + middle.accountCode + "," +
                                           middle.rowOrder + "," + (middle.isDebtor ? 1 : 0) + "," + middle.dailyPageNo + "," + middle.dailyRowIndex + ",N'" + quoteSql(middle.fishNo) + "'),";

                        // As with rows, every middle advances nextDocMiddleId exactly once whether
                        // or not it has formals.
                        if (middle.docFormals == null)
                        {
                            nextDocMiddleId++;
                            continue;
                        }
                        if (middle.docFormals.Length == 0)
                        {
                            nextDocMiddleId++;
                            continue;
                        }
                        foreach (docFormalClass formal in middle.docFormals)
                        {
                            // The formal points at nextDocMiddleId, the id just given to its
                            // copied parent middle.
                            strdocFormals += "(" + nextDocFormalId + "," + nextDocMiddleId + "," + formal.orgId + "," + formal.issueDate + ",N'" + quoteSql(formal.title) + "'," +
                                                formal.debtor + "," + formal.creditor + "," + formal.accountId + "," + formal.accountCode + "," +
                                                formal.rowOrder + "," + (formal.isDebtor ? 1 : 0) + "," + formal.dailyPageNo + "," + formal.dailyRowIndex + ",N'" + quoteSql(formal.fishNo) + "'),";
                            nextDocFormalId++;
                        }
                        nextDocMiddleId++;
                    }
                    nextDocRowId++;
                }

                // There is always at least one tuple here because documents without rows returned
                // earlier, so the last character removed is that tuple's comma.
                strDocRows = strDocRows.Substring(0, strDocRows.Length - 1);
                strDocRows += "; ";

                // "VALUES(" appears only once a tuple has been added, since the prefix ends in
                // VALUES and each tuple starts with "("; with no middles the whole statement is
                // dropped.
                if (strDocMiddles.IndexOf("VALUES(") >= 0)
                {
                    strDocMiddles = strDocMiddles.Substring(0, strDocMiddles.Length - 1);
                    strDocMiddles += "; ";
                }
                else strDocMiddles = "";

                // Same rule for formals: with no tuples the statement becomes empty and adds
                // nothing to the batch.
                if (strdocFormals.IndexOf("VALUES(") >= 0)
                {
                    strdocFormals = strdocFormals.Substring(0, strdocFormals.Length - 1);
                    strdocFormals += "; ";
                }
                else strdocFormals = "";

                // All four statements go in one command on one transaction, so on an error nothing
                // is committed.
                string conStr = common.SQLDB.SQL_SERVER_CONNECTION;
                SqlConnection con = new SqlConnection(conStr);
                con.Open();
                SqlTransaction tran = con.BeginTransaction();

                try
                {
                    SqlCommand cmd = new SqlCommand(strDoc + strDocRows + strDocMiddles + strdocFormals, con, tran);
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // On an error the transaction is rolled back, the progress form closed and the
                    // exception text shown.
                    tran.Rollback();
                    prg.Close();
                    FarsiMSGBox.Show(ex.Message);
                }
                finally
                {
                    tran.Dispose();
                    con.Close();
                }
                prg.Close();

                // Reloads so the copy appears in the grid; the edit prompt then opens it by
                // nextDocId.
                loadData();
                if (FarsiMSGBox.Show("آیا می خواهید سند کپی شده را ویرایش کنید؟", "اطلاعیه", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.YES) == DialogResult.Yes)
                {
                    frmCreateDoc frm = new frmCreateDoc(orgId, nextDocId);
                    frm.Show(DockPanel);
                }
            }
        }

        #endregion

        /// <summary>
        /// Dispatches an image-column click by column name; header (RowIndex -1) and row-header
        /// (ColumnIndex -1) clicks are ignored. The click has already made that row current, and
        /// the called actions read the selection.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == -1)
                return;

            if (e.RowIndex == -1)
                return;

            if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnDelete.Name))
            {
                deleteButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnFinalize.Name))
            {
                finalizeDocButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnPrint.Name))
            {
                printButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnPrintPlus.Name))
            {
                PrintPlusButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnView.Name))
            {
                viewDocButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnEdit.Name))
            {
                editDocButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnRelationCheque.Name))
            {
                docChequeRelationClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnViewCostDetail.Name))
            {
                viewDocCostsButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnEditDocDetail.Name))
            {
                editDocDetailButtonClick();
            }
            else if (dgv1.Columns[e.ColumnIndex].Name.Equals(btnCopyDoc.Name))
            {
                CopyDocButtonClick();
            }
        }

        /// <summary>
        /// Refuses a new document while the fiscal year for this organisation is closed, then opens
        /// the editor through newDocButtonClick2.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (FiscalYears.isFiscalYearClosed(orgId, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالی بسته شده است");
            }
            else
            {
                newDocButtonClick2();
            }
        }

        /// <summary>
        /// Reloads only when the setting changed since the last check: with a snapshot of 12 and a
        /// setting of 13, it stores 13 and reloads; activating again with no change does nothing.
        /// </summary>
        private void frmDocs_Activated(object sender, EventArgs e)
        {
            if (DocsCount != LoanCenter.Properties.Settings.Default.DocsCount)
            {
                DocsCount = LoanCenter.Properties.Settings.Default.DocsCount;
                loadData();
            }
        }

        /// <summary>
        /// Collects the ids of ticked rows, loads each full document, has DocWorker build one table
        /// of print rows for all of them and shows that table in the PrintDocs report.
        /// </summary>
        private void btnPrintSelected_Click(object sender, EventArgs e)
        {
            int cnt = 0;
            long[] selectedDocIds = new long[0];
            frmProgress prg = new frmProgress();
            prg.Show();
            Application.DoEvents();
            prg.TopLevel = true;
            prg.progressBar1.Value = 0;
            prg.progressBar1.Maximum = dgv1.Rows.Count + 1;

            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                prg.progressBar1.Value++;
                Application.DoEvents();
                // A tick cell that was never touched holds null and is skipped; a touched one
                // holds a boolean whose text bool.Parse reads.
                if (dr.Cells[select.Name].Value == null) continue;
                if (bool.Parse(dr.Cells[select.Name].Value.ToString()))
                {
                    cnt++;
                    // The array grows by one per ticked row, so the ids keep grid order: ticking
                    // rows 2 and 5 gives a two-element array in that order.
                    Array.Resize(ref selectedDocIds, cnt);
                    selectedDocIds[cnt - 1] = long.Parse(dr.Cells[docId.Name].Value.ToString());
                }
            }
            prg.Close();

            if (cnt <= 0)
            {
                FarsiMSGBox.Show("هیچ سندی انتخاب نشده است.");
                return;
            }

            
            // Second pass: each id is turned into a full docClass, in the same order as
            // selectedDocIds.
            docClass[] selectedDocClasses = new docClass[cnt];
            int counter=0;
            DocWorker dw = new DocWorker();
            frmProgress prg2 = new frmProgress();
            prg2.Show();
            Application.DoEvents();
            prg2.TopLevel = true;
            prg2.progressBar1.Value = 0;
            prg2.progressBar1.Maximum = selectedDocIds.Length + 1;
            foreach (long selectedId in selectedDocIds)
            {
                prg2.progressBar1.Value++;
                Application.DoEvents();
                selectedDocClasses[counter] = dw.getDoc(selectedId);
                counter++;
            } 
            prg2.Close();


            DataTable dt = new DataTable();
            // The worker fills dt from the selected documents, using the detail-accounts checkbox
            // just as the single print does.
            dw.getPrintDocRows(ref dt, selectedDocClasses, FormalAccountMustBeInDocPrint2.Checked, true);
           
            StiReport rpt = new StiReport();
            // The report layout comes from an embedded encrypted resource that is opened with a
            // password.
            rpt.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintDocs, "<REPORT_PASSWORD>");
           

            // The table is registered as DataSource1, and DataBand1 on the first page is pointed
            // at that name so the band repeats over these rows.
            dt.TableName = "DocRows";
            rpt.RegData(@"DataSource1", dt);
            ((Stimulsoft.Report.Components.StiDataBand)rpt.Pages[0].Components["DataBand1"])
                .DataSourceName = "DataSource1";

            rpt.Show();


        }

        /// <summary>
        /// Sets the tick of every row to match the checkbox, so unchecking also clears ticks made
        /// by hand.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked)
            {
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    dr.Cells[select.Name].Value = true;
                }
            }
            else
            {
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    dr.Cells[select.Name].Value = false;
                } 
            }
        }
        
       
    }
}
