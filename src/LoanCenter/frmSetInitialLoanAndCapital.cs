/*
 * Corrects the opening balances of a loan or deposit transfer voucher. The constructor lists the
 * fiscal year's vouchers of one transfer type in cmbDocs and calls LoadDoc. LoadDoc walks each
 * voucher row down to its deepest level and passes every posting to AddPosting, which either adds
 * a grid line or remembers the counter account. btnSave_Click validates, rebuilds the voucher from
 * the grid amounts plus one counter posting for the total, saves it and reloads. The isLoading
 * flag is shared by the constructor, LoadDoc and the grid handler, so events raised while the code
 * fills controls don't reload the voucher or reformat cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AccountingEngin;
using common;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter
{
    /// <summary>
    /// اصلاح بدهي ها يا سپرده هاي اوليه
    /// Corrects the opening balances that the first payroll file of a region brought in: the
    /// members' loan remains (a TransferLoanRemain voucher, isLoan) or their deposit remains (a
    /// TransferCapitalRemain voucher). Each person's amount can be changed; the voucher is saved
    /// again under its own id and number, with the transfer account taking the new total on the
    /// other side, and it stays the region's first payroll voucher.
    /// </summary>
    public partial class frmSetInitialLoanAndCapital : DockContent
    {
        /// <summary>
        /// Chooses the voucher type and the persons' side: debit for loans, credit for deposits.
        /// </summary>
        private bool isLoan;
        private docClass doc = null;
        /// <summary>
        /// Stays true while code fills controls, so cmbDocs_ItemSelected and dgv1_CellValueChanged
        /// ignore the events this raises.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// The transfer account's posting of the loaded voucher (the side opposite the persons).
        /// </summary>
        private long counterAccountId = -1;

        public frmSetInitialLoanAndCapital(bool isLoan, long docid)
        {
            InitializeComponent();
            dgv1.RowTemplate.Height = 25;
            this.isLoan = isLoan;
            Text = isLoan ? "اصلاح بدهي هاي اوليه" : "اصلاح سپرده هاي اوليه";
            Amount.HeaderText = isLoan ? "مانده بدهي" : "مانده سپرده";

            // Setting SelectedValue below can raise ItemSelected; the flag stops that from loading
            // the voucher, and LoadDoc runs once at the end instead.
            isLoading = true;
            DBAccess db = commonFunction.getDB("docs");
            db.SetCondition("(fiscalYearId=@fiscalYearId)AND(DocType=@docType)");
            db.AddParameter("@fiscalYearId", AccountingVariables.FiscalYearId);
            db.AddParameter("@docType", isLoan ? AccountingVariables.DocType_TransferLoanRemain : AccountingVariables.DocType_TransferCapitalRemain);
            db.SetOrderBy("docNo");
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    // Each item is keyed by docId, and its text shows the voucher number and
                    // title.
                    cmbDocs.AddItem(Convert.ToInt64(r["docId"]), "سند شماره " + r["docNo"].ToString() + " : " + r["title"].ToString(), r["docNo"].ToString());
                }
            }
            // An explicit docid wins. Otherwise a voucher is preselected only when the year has
            // exactly one of this type; with none or several, nothing is selected and the grid
            // stays empty.
            if (docid > 0)
                cmbDocs.SelectedValue = docid;
            else if (cmbDocs.Items.Rows.Count == 1)
                cmbDocs.SelectedValue = Convert.ToInt64(cmbDocs.Items.Rows[0]["ID"]);
            isLoading = false;
            LoadDoc();
        }

        /// <summary>
        /// One line per person posting of the chosen voucher, at its deepest level.
        /// </summary>
        private void LoadDoc()
        {
            // Reset first, so a failed load or an empty selection leaves no stale voucher or
            // counter account for the save to use.
            dgv1.Rows.Clear();
            doc = null;
            counterAccountId = -1;
            lblDate.Text = "-";
            if (cmbDocs.SelectedValue > 0)
                doc = new DocWorker().getDoc(cmbDocs.SelectedValue);
            if (doc != null && doc.docRows != null)
            {
                isLoading = true;
                lblDate.Text = DateTimeManager.ChangeDate(doc.issueDate);
                foreach (docRowClass dr in doc.docRows)
                {
                    // A posting is on the persons' side when its debit flag equals isLoan. In a
                    // loan voucher, a debit posting becomes a grid line and the credit posting
                    // becomes the counter account.
                    bool personSide = dr.isDebtor == isLoan;
                    // Only the lowest level that exists supplies an amount. A row without middles,
                    // or a middle without formals, is itself the posting, so parent amounts are
                    // never added on top of their children.
                    if (dr.docMiddles == null)
                    {
                        AddPosting(personSide, dr.accountId, dr.accountCode, dr.title, dr.isDebtor ? dr.debtor : dr.creditor);
                        continue;
                    }
                    foreach (docMiddleClass dm in dr.docMiddles)
                    {
                        if (dm.docFormals == null)
                        {
                            AddPosting(personSide, dm.accountId, dm.accountCode, dm.title, dm.isDebtor ? dm.debtor : dm.creditor);
                            continue;
                        }
                        foreach (docFormalClass df in dm.docFormals)
                            AddPosting(personSide, df.accountId, df.accountCode, df.title, df.isDebtor ? df.debtor : df.creditor);
                    }
                }
                isLoading = false;
            }
            ShowSum();
        }

        /// <summary>
        /// For postings off the persons' side, only the account id is kept, so when there are
        /// several, the last one read wins.
        /// </summary>
        private void AddPosting(bool personSide, long accId, long accCode, string title, decimal value)
        {
            if (!personSide)
            {
                counterAccountId = accId;
                return;
            }
            int i = dgv1.Rows.Add();
            DataGridViewRow r = dgv1.Rows[i];
            if (i % 2 == 1)
                r.DefaultCellStyle.BackColor = Properties.Settings.Default.GridAlternateColor;
            r.Cells[AccountId.Name].Value = accId.ToString();
            r.Cells[rowIndex.Name].Value = (i + 1).ToString();
            r.Cells[AccountCode.Name].Value = accCode.ToString();
            r.Cells[AccountTitle.Name].Value = title;
            // Amounts are stored as formatted currency text; CellAmount strips the non-numeric
            // characters to read them back.
            r.Cells[Amount.Name].Value = commonFunction.changeToCurencyText(value.ToString());
        }

        /// <summary>
        /// A null or unparsable cell counts as 0, because TryParse leaves d at 0 when it fails.
        /// </summary>
        private static decimal CellAmount(DataGridViewRow r)
        {
            decimal d = 0;
            if (r.Cells["Amount"].Value != null)
                decimal.TryParse(commonFunction.removeNonNumericChar(r.Cells["Amount"].Value.ToString()), out d);
            return d;
        }

        private void ShowSum()
        {
            decimal sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
                sum += CellAmount(r);
            lblSum.Text = commonFunction.changeToCurencyText(sum.ToString());
        }

        /// <summary>
        /// Checks run in this order: a voucher is chosen, the fiscal year is open, the issue date
        /// is after the setting's ToDate, a counter account was found, and the total is positive. A
        /// ToDate of 0 sets no date limit.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (doc == null)
            {
                FarsiMSGBox.Show("سندي انتخاب نشده است");
                return false;
            }
            if (FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالي بسته شده است");
                return false;
            }
            DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
            Models.DaftarElectronicSettingModel.Item setting = new Models.DaftarElectronicSettingModel().GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            db.DisConnect();
            if (setting.ToDate > 0 && doc.issueDate <= setting.ToDate)
            {
                FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(setting.ToDate) + " می باشد" + Environment.NewLine + "ویرایش سند امکان پذیر نیست");
                return false;
            }
            if (counterAccountId <= 0)
            {
                FarsiMSGBox.Show("حساب طرف مقابل در سند يافت نشد");
                return false;
            }
            // Only the total must be positive; single lines may be zero.
            decimal sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
                sum += CellAmount(r);
            if (sum <= 0)
            {
                FarsiMSGBox.Show("جمع مبالغ بايد بيشتر از صفر باشد");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;
            if (FarsiMSGBox.Show("آيا از ثبت تغييرات مطمئن هستيد؟", "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;

            DocWorker dw = new DocWorker();
            // The DocWorker gets its connection before createDocRow and SaveDoc use it.
            dw.db = commonFunction.getDB();
            List<docRowClass> persons = new List<docRowClass>();
            decimal sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                decimal value = CellAmount(r);
                // Person rows take side isLoan and the counter row takes !isLoan with the total,
                // so both sides balance. Example: lines of 1000 and 2500 give a counter posting of
                // 3500, and debtorSum = creditorSum = 3500.
                persons.Add(dw.createDocRow(doc.orgId, Convert.ToInt64(r.Cells[AccountId.Name].Value), isLoan, value, doc.issueDate, 0, null, ""));
                sum += value;
            }
            docRowClass[] counter = new docRowClass[] { dw.createDocRow(doc.orgId, counterAccountId, !isLoan, sum, doc.issueDate, 0, null, "") };
            // The loan voucher lists the persons first, the deposit voucher the transfer account.
            if (isLoan)
                doc.docRows = dw.MergDocRows(persons.ToArray(), counter, false);
            else
                doc.docRows = dw.MergDocRows(counter, persons.ToArray(), false);
            doc.debtorSum = sum;
            doc.creditorSum = sum;

            // Saving a stored voucher deletes its SalaryFileDocs rows, which mark it as the
            // region's first payroll voucher; they are written back after the save.
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            // The query runs before SaveDoc, because no rows would be left to copy after it.
            db.SetCondition("docId=@docId");
            db.AddParameter("@docId", doc.docId);
            DataSet ds = db.GetDataSet();
            db.Clear();

            // doc is replaced by what SaveDoc returns; the log entry and the message below use
            // that object's docId and docNo.
            doc = dw.SaveDoc(doc);

            if (!commonFunction.isDataSetEmpty(ds))
            {
                db.SetTableName("SalaryFileDocs");
                // One connection is kept open for all the inserts and released by db.Clear
                // afterwards.
                db.KeepConnection = true;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    db.ResetFieldCount();
                    foreach (DataColumn c in ds.Tables[0].Columns)
                    {
                        // Each column is written back as a long or as null, so every non-null
                        // column must convert to Int64.
                        if (r[c] == DBNull.Value) db.AddNull(c.ColumnName);
                        else db.AddLong(c.ColumnName, Convert.ToInt64(r[c]));
                    }
                    db.Insert();
                }
                db.Clear();
            }

            EventsLogManager.SaveEvent(new EventsLogClass("اسناد", (isLoan ? "اصلاح بدهي هاي اوليه : " : "اصلاح سپرده هاي اوليه : ") + doc.title, doc.docId, doc.docNo, EventLogOperation.edit));
            FarsiMSGBox.Show("با موفقيت ثبت گرديد" + Environment.NewLine + "سند شماره : " + doc.docNo.ToString());
            // The reload shows the voucher as it was saved and finds its counter account again.
            LoadDoc();
        }

        private void cmbDocs_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (!isLoading)
                LoadDoc();
        }

        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the Amount column are handled; a RowIndex below 0 (the header) and
            // changes made by code are ignored.
            if (isLoading || e.RowIndex < 0 || dgv1.Columns[e.ColumnIndex].Name != Amount.Name)
                return;
            DataGridViewRow r = dgv1.Rows[e.RowIndex];
            // Writing the reformatted text raises CellValueChanged again; the flag stops the
            // handler from running on its own write.
            isLoading = true;
            r.Cells[Amount.Name].Value = commonFunction.changeToCurencyText(CellAmount(r).ToString());
            isLoading = false;
            ShowSum();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSetInitialLoanAndCapital_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling is shared with other forms; KeyPreview lets the form see keys before
            // its controls do.
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
