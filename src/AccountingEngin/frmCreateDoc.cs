/*
 * Shows a form for entering or editing one accounting voucher, with the organisation's chart of
 * accounts as a tree beside a grid of postings. The constructor builds the tree and either fills
 * the grid from a stored voucher (ShowDoc, AddLine) or prepares a new number and date. Grid edits
 * run through dgv1_CellValueChanged, which looks up accounts, formats amounts and refreshes the
 * totals. The isLoading flag is shared by every method that writes cells, so that writes made by
 * code are not handled as user edits. Saving checks the input first, then builds the posting rows,
 * stores the voucher and then replaces its attachment rows under the id returned by the save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using common;
using WeifenLuo.WinFormsUI.Docking;

namespace AccountingEngin
{
    /// <summary>
    /// ايجاد و ويرايش سند حسابداري (سند معمولي)
    /// With docid -1 a new manual voucher is written; with the id of a stored voucher that voucher
    /// is loaded and saved again under its own id, number and type. Every grid line is one posting
    /// on an account that has no sub-account, on one side only; its description becomes a detail of
    /// the posting. The voucher is saved through DocWorker.SaveDoc only when both sides are equal.
    /// Its attachment files (frmDocAttachmentsEdit) are kept in docAttachments.
    /// </summary>
    public partial class frmCreateDoc : DockContent
    {
        /// <summary>
        /// What a loaded posting carried besides account, side and amount, so that saving the
        /// voucher again keeps its cheques, slip number and details.
        /// </summary>
        private class LineInfo
        {
            /// <summary>
            /// Cheque ids of the loaded posting, passed back to createDocRow unchanged.
            /// </summary>
            public List<long> chequeIds;
            public string fishNo = "";
            /// <summary>
            /// The loaded details; reused on saving only while the line's description and amount
            /// still match detailText and value.
            /// </summary>
            public docDetailClass[] details;
            /// <summary>
            /// The details' titles joined by " - " as first shown in the grid, e.g. titles "A" and
            /// "B" give "A - B".
            /// </summary>
            public string detailText = "";
            /// <summary>
            /// Amount of the posting when loaded, compared with the grid amount on saving.
            /// </summary>
            public decimal value;
        }

        /// <summary>
        /// Organisation whose accounts are listed and under which the voucher is numbered and
        /// saved.
        /// </summary>
        private long orgId = -1;
        /// <summary>
        /// Stays null for a new voucher; btnSave_Click uses that to choose between new numbering
        /// and keeping the stored id, number, type and signers.
        /// </summary>
        private docClass doc = null;
        /// <summary>
        /// File names of the voucher's attachments; null is counted as zero files and leaves no
        /// attachment rows after saving.
        /// </summary>
        private string[] attachmentFiles = null;
        /// <summary>
        /// While true, dgv1_CellValueChanged ignores changes, so cells filled by code do not
        /// trigger account lookups, reformatting or clearing of the other side.
        /// </summary>
        private bool isLoading = false;

        public frmCreateDoc(long orgId, long docid)
        {
            InitializeComponent();
            dgv1.RowTemplate.Height = 25;
            this.orgId = orgId;
            LoadAccounts();

            // A docid of zero or less, or an id for which getDoc returns null, both lead to the
            // new-voucher branch.
            if (docid > 0)
                doc = new DocWorker().getDoc(docid);
            if (doc == null)
            {
                Text = "ايجاد سند جديد";
                // This number is only shown here; a new voucher fetches its number again when it
                // is saved.
                lblDocNo.Text = new DocWorker().getProperDocNo(orgId, AccountingVariables.FiscalYearId).ToString();
                faDate1.SetDate(DateTimeManager.GetNowDateLong());
            }
            else
            {
                Text = "ويرايش سند شماره " + doc.docNo.ToString();
                ShowDoc();
            }
            // Needed after ShowDoc because AddLine runs under isLoading, so no cell change has
            // refreshed the totals yet.
            ShowSum();
        }

        /// <summary>
        /// The chart of accounts as a tree; the rows come parents first (level, parent, code).
        /// </summary>
        private void LoadAccounts()
        {
            tvAccounts.BeginUpdate();
            tvAccounts.Nodes.Clear();
            DBAccess db = commonFunction.getDB();
            db.AddParameter("@orgId", orgId);
            AccountClass[] accs = Accounts.getAccountsFromDB(db, "(orgId=@orgId)");
            db.Clear();
            // Tree nodes by account id, so each later account can find its parent's node.
            Dictionary<long, TreeNode> nodes = new Dictionary<long, TreeNode>();
            if (accs != null)
            {
                foreach (AccountClass ac in accs)
                {
                    TreeNodeCollection parent = tvAccounts.Nodes;
                    // An account whose parent has not been added yet, or that has no parent,
                    // becomes a root node.
                    if (ac.parentId > 0 && nodes.ContainsKey(ac.parentId))
                        parent = nodes[ac.parentId].Nodes;
                    TreeNode n = parent.Add("[" + ac.accountCode.ToString() + "] " + ac.title);
                    n.Tag = ac;
                    // An account id that appears twice keeps only its last node here.
                    nodes[ac.accountId] = n;
                }
            }
            tvAccounts.EndUpdate();
        }

        private void ShowDoc()
        {
            // Kept true for the whole load so that the AddLine calls below run no cell-change
            // handling.
            isLoading = true;
            lblDocNo.Text = doc.docNo.ToString();
            faDate1.SetDate(doc.issueDate);
            txtTitle.Text = doc.title;
            txtAttachment.Text = doc.attachment;
            if (doc.attachments != null)
            {
                attachmentFiles = new string[doc.attachments.Length];
                for (int i = 0; i < doc.attachments.Length; i++)
                    attachmentFiles[i] = doc.attachments[i].fileName;
            }
            ShowAttachmentCount();

            if (doc.docRows != null)
            {
                // Each posting is shown at the deepest level it reaches.
                foreach (docRowClass dr in doc.docRows)
                {
                    if (dr.docMiddles == null)
                    {
                        // A row without middle levels is itself the posting; its amount is taken
                        // from the side it is on.
                        AddLine(dr.accountId, dr.accountCode, dr.title, dr.isDebtor, dr.isDebtor ? dr.debtor : dr.creditor, dr.chequeIds, dr.fishNo, dr.docDetails);
                        continue;
                    }
                    // For example, a row with two middle entries, one holding three formal entries
                    // and one holding none, gives four grid lines.
                    foreach (docMiddleClass dm in dr.docMiddles)
                    {
                        if (dm.docFormals == null)
                        {
                            AddLine(dm.accountId, dm.accountCode, dm.title, dm.isDebtor, dm.isDebtor ? dm.debtor : dm.creditor, dm.chequeIds, dm.fishNo, dm.docDetails);
                            continue;
                        }
                        foreach (docFormalClass df in dm.docFormals)
                            AddLine(df.accountId, df.accountCode, df.title, df.isDebtor, df.isDebtor ? df.debtor : df.creditor, df.chequeIds, df.fishNo, df.docDetails);
                    }
                }
            }
            isLoading = false;
        }

        /// <summary>
        /// Appends one grid line and tags it with a LineInfo; the caller has to hold isLoading, as
        /// ShowDoc does, or the cell writes below are handled as edits.
        /// </summary>
        private void AddLine(long accId, long accCode, string accTitle, bool isDebtor, decimal value, List<long> chequeIds, string fishNo, docDetailClass[] details)
        {
            LineInfo info = new LineInfo();
            info.chequeIds = chequeIds;
            info.fishNo = fishNo ?? "";
            info.details = details;
            info.value = value;
            if (details != null)
            {
                List<string> titles = new List<string>();
                foreach (docDetailClass dd in details)
                    titles.Add(dd.title);
                info.detailText = string.Join(" - ", titles.ToArray());
            }

            int i = dgv1.Rows.Add();
            DataGridViewRow r = dgv1.Rows[i];
            r.Tag = info;
            r.Cells[accountId.Name].Value = accId.ToString();
            r.Cells[accountCode.Name].Value = accCode.ToString();
            r.Cells[accountTitle.Name].Value = accTitle;
            r.Cells[detailTitle.Name].Value = info.detailText;
            // Only the posting's own side gets the formatted amount; the other side is left empty.
            r.Cells[debtor.Name].Value = isDebtor ? commonFunction.changeToCurencyText(value.ToString()) : "";
            r.Cells[creditor.Name].Value = isDebtor ? "" : commonFunction.changeToCurencyText(value.ToString());
        }

        /// <summary>
        /// Puts an account on a grid line; an account with sub-accounts cannot take a posting.
        /// </summary>
        private bool SetLineAccount(DataGridViewRow r, AccountClass ac)
        {
            // Null comes from a code that matched no account, including a typed code of zero.
            if (ac == null)
            {
                FarsiMSGBox.Show("حسابي با اين کد وجود ندارد");
                return false;
            }
            if (ac.hasChild)
            {
                FarsiMSGBox.Show("حساب [" + ac.accountCode.ToString() + "] " + ac.title + " زير حساب دارد" + Environment.NewLine + "يکي از زير حسابهاي آن را انتخاب کنيد");
                return false;
            }
            // The writes below would otherwise raise dgv1_CellValueChanged again, and the account
            // code cell would be looked up a second time.
            isLoading = true;
            r.Cells[accountId.Name].Value = ac.accountId.ToString();
            r.Cells[accountCode.Name].Value = ac.accountCode.ToString();
            r.Cells[accountTitle.Name].Value = ac.title;
            isLoading = false;
            return true;
        }

        /// <summary>
        /// The cell text goes through removeNonNumericChar before parsing; an empty cell or text
        /// that still fails to parse gives 0.
        /// </summary>
        private static decimal CellAmount(DataGridViewRow r, string column)
        {
            decimal d = 0;
            if (r.Cells[column].Value != null)
                decimal.TryParse(commonFunction.removeNonNumericChar(r.Cells[column].Value.ToString()), out d);
            return d;
        }

        /// <summary>
        /// Gives 0 for an empty or non-numeric cell, which callers treat as a line without an
        /// account.
        /// </summary>
        private static long CellLong(DataGridViewRow r, string column)
        {
            long l = 0;
            if (r.Cells[column].Value != null)
                long.TryParse(r.Cells[column].Value.ToString(), out l);
            return l;
        }

        /// <summary>
        /// Totals both sides over all lines except the grid's new-entry row; for example, debtors
        /// 1500 and 1000 with creditors 2000 show a difference of 500.
        /// </summary>
        private void ShowSum()
        {
            decimal d = 0, c = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                if (r.IsNewRow) continue;
                d += CellAmount(r, debtor.Name);
                c += CellAmount(r, creditor.Name);
            }
            lblDebtorSum.Text = commonFunction.changeToCurencyText(d.ToString());
            lblCreditorSum.Text = commonFunction.changeToCurencyText(c.ToString());
            // The difference is shown without a sign, so it does not tell which side is larger.
            lblDiff.Text = commonFunction.changeToCurencyText(Math.Abs(d - c).ToString());
        }

        private void ShowAttachmentCount()
        {
            btnAttachments.Text = "فايلهاي پيوست (" + (attachmentFiles == null ? 0 : attachmentFiles.Length).ToString() + ")";
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message; period checks come
        /// first, then the header, then each line, then the totals.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (FiscalYears.isFiscalYearClosed(orgId, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالي بسته شده است");
                return false;
            }
            if (!faDate1.IsValidDate())
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده نامعتبر است");
                return false;
            }
            if (!FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingVariables.FiscalYearId))
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }
            // The electronic-ledger setting of the current fiscal year gives a cut-off date; when
            // it is above zero, the voucher date has to be later than it.
            DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel.Item setting = new LoanCenter.Models.DaftarElectronicSettingModel().GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            db.DisConnect();
            if (setting.ToDate > 0 && faDate1.GetDateLong() <= setting.ToDate)
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(setting.ToDate) + " می باشد" + Environment.NewLine + "تاریخ سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                return false;
            }
            if (txtTitle.Text.Trim().Length == 0)
            {
                txtTitle.Focus();
                FarsiMSGBox.Show("شرح سند را وارد نمائيد");
                return false;
            }

            decimal d = 0, c = 0;
            int lines = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                if (r.IsNewRow) continue;
                decimal rd = CellAmount(r, debtor.Name);
                decimal rc = CellAmount(r, creditor.Name);
                // A line left wholly empty is dropped on saving.
                if (CellLong(r, accountId.Name) <= 0 && rd == 0 && rc == 0)
                    continue;
                // The failing line is selected before any message, so the user can see which line
                // is meant; the number shown is its index plus one.
                dgv1.ClearSelection();
                r.Selected = true;
                if (CellLong(r, accountId.Name) <= 0)
                {
                    FarsiMSGBox.Show("حساب رديف " + (r.Index + 1).ToString() + " انتخاب نشده است");
                    return false;
                }
                if (rd > 0 && rc > 0)
                {
                    FarsiMSGBox.Show("در يک رديف نمي توان هم مقدار بدهکار و هم مقدار بستانکار وارد نمود");
                    return false;
                }
                if (rd == 0 && rc == 0)
                {
                    FarsiMSGBox.Show("مبلغ رديف " + (r.Index + 1).ToString() + " را وارد نمائيد");
                    return false;
                }
                d += rd;
                c += rc;
                lines++;
            }
            // Clears the selection left on the last checked line once all lines pass.
            dgv1.ClearSelection();
            // For example, one debtor line of 500 and one creditor line of 500 pass; a single line
            // is refused even with a nonzero amount.
            if (lines < 2)
            {
                FarsiMSGBox.Show("سند بايد حداقل دو رديف داشته باشد");
                return false;
            }
            if (d != c)
            {
                FarsiMSGBox.Show("جمع بدهکار و بستانکار با هم برابر نمي باشد");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;

            DocWorker dw = new DocWorker();
            dw.db = commonFunction.getDB();
            bool isNew = doc == null;
            docClass d = new docClass();
            d.orgId = orgId;
            d.issueDate = faDate1.GetDateLong();
            d.title = txtTitle.Text.Trim();
            d.attachment = txtAttachment.Text.Trim();
            // A saved voucher, new or edited, is marked as not finalized.
            d.isFinalized = false;
            if (isNew)
            {
                d.docId = -1;
                // The number is fetched here at save time, so the message below shows the number
                // actually stored, which can differ from the one shown when the form opened.
                d.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
                d.fiscalYearId = AccountingVariables.FiscalYearId;
                d.docType = AccountingVariables.DocType_Manual;
                d.isManual = true;
                d.signer1 = AccountingVariables.signer1;
                d.signer2 = AccountingVariables.signer2;
                d.signer3 = AccountingVariables.signer3;
                d.signer4 = AccountingVariables.signer4;
                d.signer5 = AccountingVariables.signer5;
            }
            else
            {
                d.docId = doc.docId;
                d.docNo = doc.docNo;
                d.fiscalYearId = doc.fiscalYearId;
                d.docType = doc.docType;
                d.isManual = doc.isManual;
                d.signer1 = doc.signer1;
                d.signer2 = doc.signer2;
                d.signer3 = doc.signer3;
                d.signer4 = doc.signer4;
                d.signer5 = doc.signer5;
            }

            docRowClass[] rows = null;
            // A one-element array reused for every line; each line's posting is merged into rows
            // before the next one overwrites it.
            docRowClass[] one = new docRowClass[1];
            long rowOrder = 0;
            decimal sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                if (r.IsNewRow) continue;
                long accId = CellLong(r, accountId.Name);
                // Lines without an account are the empty lines that validation skipped.
                if (accId <= 0) continue;
                decimal rd = CellAmount(r, debtor.Name);
                decimal rc = CellAmount(r, creditor.Name);
                // Validation allows only one nonzero side per line, so a zero debtor means the
                // amount is on the creditor side.
                bool isDebtor = rd > 0;
                decimal value = isDebtor ? rd : rc;
                LineInfo info = r.Tag as LineInfo;
                if (info == null) info = new LineInfo();
                string text = r.Cells[detailTitle.Name].Value == null ? "" : r.Cells[detailTitle.Name].Value.ToString().Trim();

                rowOrder++;
                one[0] = dw.createDocRow(orgId, accId, isDebtor, value, d.issueDate, rowOrder, info.chequeIds, info.fishNo);
                // Details are kept as they were when neither the description nor the amount was
                // changed; otherwise the description is the single detail of the posting.
                if (info.details != null && text == info.detailText && value == info.value)
                {
                    foreach (docDetailClass dd in info.details)
                        dd.isDebtor = isDebtor;
                    dw.AttachDetails(one[0], info.details);
                }
                else if (text.Length > 0)
                    dw.AttachDetail(one[0], text, isDebtor, value, "");
                // rows starts as null, and MergDocRows receives it from the first line onwards.
                rows = dw.MergDocRows(rows, one, true);
                if (isDebtor) sum += value;
            }
            d.docRows = rows;
            // Only debtor amounts are summed; both sums can use that total because validation has
            // already required equal sides.
            d.debtorSum = sum;
            d.creditorSum = sum;

            // The returned voucher is used from here on, so a new voucher's id and number come
            // from the save.
            d = dw.SaveDoc(d);
            // Attachments are written after SaveDoc because a new voucher has its id only then.
            SaveAttachments(d.docId);

            EventsLogManager.SaveEvent(new EventsLogClass("اسناد", d.title, d.docId, d.docNo, isNew ? EventLogOperation.Insert : EventLogOperation.edit));
            FarsiMSGBox.Show("با موفقيت ثبت گرديد" + Environment.NewLine + "سند شماره : " + d.docNo.ToString());
            Close();
        }

        /// <summary>
        /// The voucher's attachment rows are replaced by the files now listed.
        /// </summary>
        private void SaveAttachments(long docId)
        {
            // The same DBAccess carries the delete and every insert and is cleared at the end.
            DBAccess db = commonFunction.getDB("docAttachments");
            db.KeepConnection = true;
            db.SetCondition("docId=@docId");
            db.AddParameter("@docId", docId);
            db.Delete();
            // The docId condition is removed so that it does not apply to the inserts that follow.
            db.RemoveCondition();
            if (attachmentFiles != null)
            {
                foreach (string file in attachmentFiles)
                {
                    // Each row gets its own id from GetProperValue before its fields are added.
                    long id = db.GetProperValue("docAttachmentId");
                    db.ResetFieldCount();
                    db.AddLong("docAttachmentId", id);
                    db.AddLong("docId", docId);
                    db.AddString("fileName", file);
                    db.Insert();
                }
            }
            db.Clear();
        }

        private void btnAttachments_Click(object sender, EventArgs e)
        {
            frmDocAttachmentsEdit frm = new frmDocAttachmentsEdit(attachmentFiles);
            frm.ShowDialog();
            // The list is replaced by whatever the dialog returns, and it is stored only when the
            // voucher is saved.
            attachmentFiles = frm.getFileNames();
            ShowAttachmentCount();
        }

        private void tvAccounts_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            AccountClass ac = e.Node.Tag as AccountClass;
            // Only leaf nodes are taken; SetLineAccount still refuses an account marked as having
            // sub-accounts.
            if (ac == null || e.Node.Nodes.Count > 0)
                return;
            // The account goes to the current line when it has none yet, else to a new line.
            DataGridViewRow r = dgv1.CurrentRow;
            if (r == null || r.IsNewRow || CellLong(r, accountId.Name) > 0)
                r = dgv1.Rows[dgv1.Rows.Add()];
            if (SetLineAccount(r, ac))
                dgv1.CurrentCell = r.Cells[detailTitle.Name];
        }

        /// <summary>
        /// A typed account code is looked up; amounts are shown with thousands separators, and a
        /// side that gets an amount clears the other side.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have row index -1 and are ignored, as are changes made while code holds
            // isLoading.
            if (isLoading || e.RowIndex < 0)
                return;
            DataGridViewRow r = dgv1.Rows[e.RowIndex];
            string column = dgv1.Columns[e.ColumnIndex].Name;
            if (column == accountCode.Name)
            {
                long code = 0;
                // Typed separators and other non-digits are stripped; anything unparsable becomes
                // code 0, which is treated as no account.
                long.TryParse(commonFunction.removeNonNumericChar(r.Cells[accountCode.Name].Value == null ? "" : r.Cells[accountCode.Name].Value.ToString()), out code);
                DBAccess db = commonFunction.getDB();
                AccountClass ac = code > 0 ? Accounts.getAccountByCode(db, code) : null;
                db.Clear();
                // When the account is refused, all three account cells are emptied under isLoading
                // so that the line has no account again.
                if (!SetLineAccount(r, ac))
                {
                    isLoading = true;
                    r.Cells[accountId.Name].Value = "";
                    r.Cells[accountCode.Name].Value = "";
                    r.Cells[accountTitle.Name].Value = "";
                    isLoading = false;
                }
            }
            else if (column == debtor.Name || column == creditor.Name)
            {
                // For example, typing 2500 as debtor shows it formatted and empties the creditor
                // cell; typing 0 only empties this cell and leaves the other side as it was.
                decimal value = CellAmount(r, column);
                isLoading = true;
                r.Cells[column].Value = value > 0 ? commonFunction.changeToCurencyText(value.ToString()) : "";
                if (value > 0)
                    r.Cells[column == debtor.Name ? creditor.Name : debtor.Name].Value = "";
                isLoading = false;
                ShowSum();
            }
        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Only the delete-button column removes a line, and never the grid's new-entry row,
            // which cannot be removed.
            if (dgv1.Columns[e.ColumnIndex].Name == btnDelete.Name && !dgv1.Rows[e.RowIndex].IsNewRow)
            {
                dgv1.Rows.RemoveAt(e.RowIndex);
                ShowSum();
            }
        }

        private void dgv1_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Lines removed by the user with the grid's own delete also need the totals refreshed.
            ShowSum();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCreateDoc_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
            // Ctrl+S runs the same validation and save as the save button, after the shared key
            // handling.
            if (e.Control && e.KeyCode == Keys.S)
                btnSave_Click(sender, e);
        }
    }
}
