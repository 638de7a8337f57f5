/*
 * Builds and saves one balanced share-deposit voucher from a grid of person accounts. The
 * constructor fills the deposit-account combo from the `accounts` array and, for a positive id,
 * reloads a stored voucher into the grid and fields. Adding a person, editing an amount or
 * deleting a line all end in `ShowSum`, so the total label follows the grid. On save,
 * `IsDataEntryValid` runs first; then one debit row for the whole total and one credit row per
 * paid line are merged and saved. Shared state: `doc` marks edit mode, and `accounts` lines up
 * index by index with the combo items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AccountingEngin;
using Common;
using common;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter
{
    /// <summary>
    /// ثبت پاره سهام واريزي اعضاء متفرقه
    /// Records share deposits that misc. (manually created) members paid into a fund account: one
    /// voucher debits the chosen bank or cash account with the total and credits each person's
    /// share-deposit account with what was paid into it. With the id of such a voucher the form
    /// opens it for correction and saves it again under the same id.
    /// </summary>
    public partial class frmSaveUnMemberPareSahamPayments : DockContent
    {
        /// <summary>
        /// Stays null for a new entry; once `LoadDoc` sets it, saving reuses its id, number and
        /// fiscal year instead of creating a new voucher.
        /// </summary>
        private docClass doc = null;
        /// <summary>
        /// One entry per combo item, in the same order, so `cmbBankAccounts.SelectedIndex` indexes
        /// straight into it when loading and saving.
        /// </summary>
        private AccountClass[] accounts = null;

        public frmSaveUnMemberPareSahamPayments(long docid)
        {
            InitializeComponent();
            dgv1.RowTemplate.Height = 25;
            // Must run before `LoadDoc`, because `LoadDoc` finds the debited account by its
            // position in `accounts` to set the combo selection.
            LoadBankAccounts();
            person.FillFromDb(commonFunction.getDB(), CF.GetManuallyCreatedMemberSearchSetting());
            // Today is only the default; `LoadDoc` overwrites it with the stored voucher's date.
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
            if (docid > 0)
                LoadDoc(docid);
            // Run after loading so the label shows the loaded amounts rather than the designer's
            // "0".
            ShowSum();
        }

        private void LoadBankAccounts()
        {
            cmbBankAccounts.Items.Clear();
            accounts = Accounts.getSubNaghdoBank("");
            if (accounts == null)
                return;
            // Every returned account adds exactly one item: bank accounts show number, name and
            // branch, others their title.
            foreach (AccountClass acc in accounts)
            {
                if (acc.isBankAccount)
                    cmbBankAccounts.Items.Add("[" + acc.bankAccountNo + "]" + acc.bankAccountName + " " + acc.bankAccountBranch);
                else
                    cmbBankAccounts.Items.Add(acc.title);
            }
            // With a single choice there is nothing to pick, so it is preselected.
            if (cmbBankAccounts.Items.Count == 1)
                cmbBankAccounts.SelectedIndex = 0;
        }

        /// <summary>
        /// A stored voucher: its date, the debited account and slip number, and one line for each
        /// credited share-deposit account.
        /// </summary>
        private void LoadDoc(long docid)
        {
            doc = new DocWorker().getDoc(docid);
            // `doc` is already assigned here, so even when no rows come back a later save still
            // edits this voucher id.
            if (doc == null || doc.docRows == null)
                return;
            Text = "ويرايش سند شماره " + doc.docNo.ToString() + " - " + Text;
            faDate1.SetDate(doc.issueDate);

            // `paid` totals every credited amount per account, and `order` keeps first-seen order
            // for the grid. Example: account 7 credited 100 in one row and 50 in another gives one
            // grid line of 150.
            Dictionary<long, decimal> paid = new Dictionary<long, decimal>();
            List<long> order = new List<long>();
            // Each row is flattened to its deepest entries: formal entries where present, else
            // middle entries, else the row itself. `fishNo` ends as the last such entry's slip
            // number.
            foreach (docRowClass dr in doc.docRows)
            {
                List<long> ids = new List<long>();
                List<decimal> amounts = new List<decimal>();
                string fishNo = dr.fishNo;
                if (dr.docMiddles == null)
                {
                    ids.Add(dr.accountId);
                    amounts.Add(dr.isDebtor ? dr.debtor : dr.creditor);
                }
                else
                {
                    foreach (docMiddleClass dm in dr.docMiddles)
                    {
                        if (dm.docFormals == null)
                        {
                            ids.Add(dm.accountId);
                            amounts.Add(dm.isDebtor ? dm.debtor : dm.creditor);
                            fishNo = dm.fishNo;
                            continue;
                        }
                        foreach (docFormalClass df in dm.docFormals)
                        {
                            ids.Add(df.accountId);
                            amounts.Add(df.isDebtor ? df.debtor : df.creditor);
                            fishNo = df.fishNo;
                        }
                    }
                }
                // A debit row only restores the deposit account, from its first entry, and the
                // slip number. The selection stays unchanged if the account is not among
                // `accounts`.
                if (dr.isDebtor)
                {
                    for (int i = 0; accounts != null && i < accounts.Length; i++)
                        if (accounts[i].accountId == ids[0])
                            cmbBankAccounts.SelectedIndex = i;
                    txtFishNo.Text = fishNo;
                    continue;
                }
                for (int i = 0; i < ids.Count; i++)
                {
                    if (!paid.ContainsKey(ids[i]))
                    {
                        paid[ids[i]] = 0;
                        order.Add(ids[i]);
                    }
                    paid[ids[i]] += amounts[i];
                }
            }
            // With no credited accounts the grid stays empty and no query is made.
            if (order.Count == 0)
                return;

            DBAccess db = commonFunction.getDB();
            db.SelectSql = "SELECT ma.AccountID, ma.PersonelCode, k.Code, p.FirstName, p.LastName FROM MemberAcountIDs ma " +
                " INNER JOIN KossooratCodes k ON ma.KossoratCodeID = k.ID INNER JOIN Personnel p ON p.PersonnelCode = ma.PersonelCode";
            List<string> names = new List<string>();
            // One `@idN` parameter per account, so the account ids are passed as values, not
            // spliced into the SQL text.
            for (int i = 0; i < order.Count; i++)
                names.Add("@id" + i);
            db.SetCondition("ma.AccountID IN (" + string.Join(",", names.ToArray()) + ")");
            for (int i = 0; i < order.Count; i++)
                db.AddParameter("@id" + i, order[i]);
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
                return;
            // The outer loop follows `order`, so lines appear in voucher order. An account with no
            // matching member row is not shown and its amount is lost on the next save.
            foreach (long accId in order)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    if (Convert.ToInt64(r["AccountID"]) != accId)
                        continue;
                    // The cast to long drops any fractional part of the stored decimal total.
                    AddLine(accId, Convert.ToInt64(r["PersonelCode"]), r["FirstName"].ToString() + " " + r["LastName"].ToString(),
                        Convert.ToInt64(r["Code"]), (long)paid[accId]);
                    break;
                }
            }
        }

        /// <summary>
        /// Silently ignores an account that is already listed, so the same person or account is
        /// never added twice. The amount is stored as formatted currency text.
        /// </summary>
        private void AddLine(long accountId, long personCode, string fullName, long kasrCode, long payAmount)
        {
            foreach (DataGridViewRow row in dgv1.Rows)
                if (row.Cells[AccountId.Name].Value.ToString() == accountId.ToString())
                    return;
            int i = dgv1.Rows.Add();
            DataGridViewRow r = dgv1.Rows[i];
            r.Cells[AccountId.Name].Value = accountId.ToString();
            r.Cells[PersonCode.Name].Value = personCode.ToString();
            r.Cells[FullName.Name].Value = fullName;
            r.Cells[KasrCode.Name].Value = kasrCode.ToString();
            r.Cells[PayAmount.Name].Value = commonFunction.changeToCurencyText(payAmount.ToString());
        }

        /// <summary>
        /// Returns 0 for an empty cell or text that does not parse once `removeNonNumericChar` has
        /// run, so blank or bad amounts count as nothing.
        /// </summary>
        private static long CellLong(DataGridViewRow r, string column)
        {
            long l = 0;
            if (r.Cells[column].Value != null)
                long.TryParse(commonFunction.removeNonNumericChar(r.Cells[column].Value.ToString()), out l);
            return l;
        }

        private void ShowSum()
        {
            long sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
                sum += CellLong(r, PayAmount.Name);
            lblSum.Text = commonFunction.changeToCurencyText(sum.ToString());
        }

        /// <summary>
        /// The selected person's share-deposit accounts join the list, each with the person's
        /// monthly share of that code as the amount paid.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing chosen in the search box: focus returns to it and the user is told to pick a
            // person.
            if (!(person.SelectedItem.ID > 0))
            {
                person.Focus();
                FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return;
            }
            MemberClass mem = new LoanManager().GetMember(Convert.ToInt64(person.SelectedItem.Code));
            int added = 0;
            if (mem != null && mem.Accounts != null)
            {
                foreach (MemberAccountsClass acc in mem.Accounts)
                {
                    // Only accounts whose `IsGhest` equals `KossooratType.parSaham` are
                    // share-deposit accounts; loans and other deductions are skipped.
                    if (acc.IsGhest != (int)KossooratType.parSaham)
                        continue;
                    // The default amount is the account's `ShredShareAmount`. An account already
                    // in the grid is skipped by `AddLine` but still counts in `added`.
                    AddLine(acc.AccountID, mem.PersonCode, mem.firstName + " " + mem.lastName, acc.KasrCode, acc.ShredShareAmount);
                    added++;
                }
            }
            // The warning appears only when the person has no share-deposit account at all.
            if (added == 0)
                FarsiMSGBox.Show("براي اين شخص حساب پاره سهام تعريف نشده است");
            ShowSum();
        }

        private bool IsDataEntryValid()
        {
            // Checks stop at the first failure: closed fiscal year, invalid date, date outside the
            // fiscal year, date not after the electronic-ledger cutoff, no deposit account, then a
            // non-positive total.
            if (FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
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
            DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
            Models.DaftarElectronicSettingModel.Item setting = new Models.DaftarElectronicSettingModel().GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            db.DisConnect();
            // A `ToDate` of 0 means no cutoff is set. Otherwise the date must be strictly later,
            // since an equal date is rejected too.
            if (setting.ToDate > 0 && faDate1.GetDateLong() <= setting.ToDate)
            {
                FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(setting.ToDate) + " می باشد" + Environment.NewLine + "تاریخ سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                return false;
            }
            if (cmbBankAccounts.SelectedIndex < 0)
            {
                cmbBankAccounts.Focus();
                FarsiMSGBox.Show("حساب واريز را انتخاب نمائيد");
                return false;
            }
            long sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
                sum += CellLong(r, PayAmount.Name);
            if (sum <= 0)
            {
                FarsiMSGBox.Show("مبلغي براي ثبت وارد نشده است");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;
            if (FarsiMSGBox.Show("آيا از ثبت پاره سهام واريزي مطمئن هستيد؟", "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;

            DocWorker dw = new DocWorker();
            dw.db = commonFunction.getDB();
            docClass d = new docClass();
            d.orgId = AppSetting.LoanCenterID;
            d.issueDate = faDate1.GetDateLong();
            d.attachment = "";
            d.isFinalized = false;
            d.isManual = true;
            d.docType = AccountingVariables.DocType_SaveUnMemberPareSahamDoc;
            d.fiscalYearId = AccountingVariables.FiscalYearId;
            d.signer1 = AccountingVariables.signer1;
            d.signer2 = AccountingVariables.signer2;
            d.signer3 = AccountingVariables.signer3;
            d.signer4 = AccountingVariables.signer4;
            d.signer5 = AccountingVariables.signer5;
            // New voucher: id -1 and the next free number. Editing keeps the stored id, number and
            // fiscal year, even if the current fiscal year differs.
            if (doc == null)
            {
                d.docId = -1;
                d.docNo = dw.getProperDocNo(d.orgId, d.fiscalYearId);
            }
            else
            {
                d.docId = doc.docId;
                d.docNo = doc.docNo;
                d.fiscalYearId = doc.fiscalYearId;
            }

            List<docRowClass> credits = new List<docRowClass>();
            List<string> names = new List<string>();
            long sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                long pay = CellLong(r, PayAmount.Name);
                // Lines at zero or below produce no credit row and no name in the title.
                if (pay <= 0) continue;
                credits.Add(dw.createDocRow(d.orgId, CellLong(r, AccountId.Name), false, pay, d.issueDate, 0, null, ""));
                // Names are kept distinct, so a person with several share accounts appears once in
                // the title.
                if (!names.Contains(r.Cells[FullName.Name].Value.ToString()))
                    names.Add(r.Cells[FullName.Name].Value.ToString());
                sum += pay;
            }

            d.title = AccountingVariables.DocTitle_SaveUnMemberPareSahamDoc + string.Join("، ", names.ToArray());
            // The title is cut to its first 250 characters.
            if (d.title.Length > 250)
                d.title = d.title.Substring(0, 250);
            // Debits equal credits: the single debit row carries the same `sum` that the credit
            // rows add up to.
            d.debtorSum = sum;
            d.creditorSum = sum;
            // Only the debit row carries the slip number; every credit row is created with an
            // empty one.
            docRowClass[] rows = new docRowClass[] { dw.createDocRow(d.orgId, accounts[cmbBankAccounts.SelectedIndex].accountId, true, sum, d.issueDate, 0, null, txtFishNo.Text.Trim()) };
            d.docRows = dw.MergDocRows(rows, credits.ToArray(), false);
            d = dw.SaveDoc(d);

            // Logged as an insert for a new voucher and as an edit when `doc` was loaded.
            EventsLogManager.SaveEvent(new EventsLogClass("اسناد", d.title, d.docId, d.docNo, doc == null ? EventLogOperation.Insert : EventLogOperation.edit));
            FarsiMSGBox.Show("با موفقيت ثبت گرديد" + Environment.NewLine + "سند شماره : " + d.docNo.ToString());
            Close();
        }

        /// <summary>
        /// Only `PayAmount` edits are handled; header rows and other columns are ignored.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgv1.Columns[e.ColumnIndex].Name != PayAmount.Name)
                return;
            DataGridViewRow r = dgv1.Rows[e.RowIndex];
            string text = commonFunction.changeToCurencyText(CellLong(r, PayAmount.Name).ToString());
            // Writing only when the text differs stops the loop: the write fires this handler
            // again, which finds the text already formatted and does not write a second time.
            if (r.Cells[PayAmount.Name].Value == null || r.Cells[PayAmount.Name].Value.ToString() != text)
                r.Cells[PayAmount.Name].Value = text;
            ShowSum();
        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Only the delete button column removes its row, then the total is recomputed.
            if (dgv1.Columns[e.ColumnIndex].Name == btnDelete.Name)
            {
                dgv1.Rows.RemoveAt(e.RowIndex);
                ShowSum();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSaveUnMemberPareSahamPayments_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the database object the search box uses when the form closes.
            if (person.db != null)
                person.db.Clear();
        }

        private void frmSaveUnMemberPareSahamPayments_KeyDown(object sender, KeyEventArgs e)
        {
            CF.HandleKeyDown(this, sender, e);
        }
    }
}
