/*
 * Records a voucher for payments made on the loans of manually created members. The constructor
 * fills the account combo and the person search, and when given a positive voucher id, LoadDoc
 * refills the grid from the stored payments. btnAdd_Click and LoadDoc both add rows through
 * AddLine, and every change to the grid recalculates lblSum through ShowSum. btnSave_Click checks
 * the input with IsDataEntryValid and builds a balanced voucher: one debit row plus one credit row
 * per paid line. After SaveDoc returns, it lowers each loan's remain and records each payment
 * against the returned voucher id. The accounts array and the combo items share one index order,
 * and both loading and saving depend on it.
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
    /// ثبت اقساط واريزي اعضاء متفرقه
    /// Records instalments that misc. (manually created) members paid into a fund account: one
    /// voucher debits the chosen bank or cash account with the total and credits each person's
    /// loan account with what was paid on it. Each payment lowers the loan's remain (a loan paid
    /// down to zero is settled) and is kept in ManuallyPaymentLoanRemain under the voucher, which
    /// is what DocWorker.DeleteDoc reads to give the amounts back. With the id of such a voucher the
    /// form opens it for correction and saves it again under the same id.
    /// </summary>
    public partial class frmSaveUnMemberGhestPayments : DockContent
    {
        /// <summary>
        /// The stored voucher being edited, or null for a new one. btnSave_Click uses it to choose
        /// between a fresh number and the stored id and number, and to log the save as an insert or
        /// an edit.
        /// </summary>
        private docClass doc = null;
        /// <summary>
        /// The accounts offered in cmbBankAccounts, each at the same index as its combo item.
        /// LoadDoc and btnSave_Click both turn a combo index into an account through this array.
        /// </summary>
        private AccountClass[] accounts = null;

        /// <summary>
        /// A docid of zero or less opens an empty form for a new voucher. The date is set to today
        /// before LoadDoc, so a stored voucher's date replaces it. ShowSum runs last, so the total
        /// includes any rows loaded from the voucher.
        /// </summary>
        public frmSaveUnMemberGhestPayments(long docid)
        {
            InitializeComponent();
            dgv1.RowTemplate.Height = 25;
            LoadBankAccounts();
            person.FillFromDb(commonFunction.getDB(), CF.GetManuallyCreatedMemberSearchSetting());
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
            if (docid > 0)
                LoadDoc(docid);
            ShowSum();
        }

        /// <summary>
        /// A bank account shows as its number in brackets, then its name and branch; any other
        /// account shows its title. If accounts is null the combo stays empty, and IsDataEntryValid
        /// then refuses to save. With exactly one account, that account is preselected.
        /// </summary>
        private void LoadBankAccounts()
        {
            cmbBankAccounts.Items.Clear();
            accounts = Accounts.getSubNaghdoBank("");
            if (accounts == null)
                return;
            foreach (AccountClass acc in accounts)
            {
                if (acc.isBankAccount)
                    cmbBankAccounts.Items.Add("[" + acc.bankAccountNo + "]" + acc.bankAccountName + " " + acc.bankAccountBranch);
                else
                    cmbBankAccounts.Items.Add(acc.title);
            }
            if (cmbBankAccounts.Items.Count == 1)
                cmbBankAccounts.SelectedIndex = 0;
        }

        /// <summary>
        /// A stored voucher: its date, the debited account and slip number, and its payments with
        /// each loan's remain as it was before the voucher.
        /// </summary>
        private void LoadDoc(long docid)
        {
            // If the voucher can't be read, doc stays null and the form behaves as it does for a
            // new voucher.
            doc = new DocWorker().getDoc(docid);
            if (doc == null)
                return;
            Text = "ويرايش سند شماره " + doc.docNo.ToString() + " - " + Text;
            faDate1.SetDate(doc.issueDate);
            if (doc.docRows != null)
            {
                foreach (docRowClass dr in doc.docRows)
                {
                    // Only the first debit row is read, because it carries the deposit account and
                    // slip number. When that row has detail levels, the first entry of the deepest
                    // level wins. For example, a row with both middles and formals yields the
                    // first formal's account and slip.
                    if (!dr.isDebtor) continue;
                    long accId = dr.accountId;
                    string fishNo = dr.fishNo;
                    if (dr.docMiddles != null)
                    {
                        accId = dr.docMiddles[0].accountId;
                        fishNo = dr.docMiddles[0].fishNo;
                        if (dr.docMiddles[0].docFormals != null)
                        {
                            accId = dr.docMiddles[0].docFormals[0].accountId;
                            fishNo = dr.docMiddles[0].docFormals[0].fishNo;
                        }
                    }
                    // Selects the combo item whose account matches. If none matches, the selection
                    // is left unchanged.
                    for (int i = 0; accounts != null && i < accounts.Length; i++)
                        if (accounts[i].accountId == accId)
                            cmbBankAccounts.SelectedIndex = i;
                    txtFishNo.Text = fishNo;
                    break;
                }
            }

            DBAccess db = commonFunction.getDB();
            db.SelectSql = "SELECT m.VamId, m.Amount, v.RemainAmount, v.GhestCode, p.PersonnelCode, p.FirstName, p.LastName " +
                " FROM ManuallyPaymentLoanRemain m INNER JOIN Vams v ON v.ID = m.VamId " +
                " INNER JOIN Member mb ON mb.ID = v.MemberID INNER JOIN Personnel p ON p.PersonnelCode = mb.PersonelCode";
            db.SetCondition("m.DocId=@docId");
            db.AddParameter("@docId", doc.docId);
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
                return;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                // Vams already holds the remain after this payment, so the amount is added back.
                // For example, a stored remain of 400,000 with a payment of 100,000 shows as
                // 500,000.
                long amount = Convert.ToInt64(r["Amount"]);
                AddLine(Convert.ToInt64(r["VamId"]), Convert.ToInt64(r["PersonnelCode"]),
                    r["FirstName"].ToString() + " " + r["LastName"].ToString(), Convert.ToInt64(r["GhestCode"]),
                    Convert.ToInt64(r["RemainAmount"]) + amount, amount);
            }
        }

        /// <summary>
        /// A loan already in the grid is skipped without a message, so adding a person twice, or
        /// adding after loading, creates no duplicate rows. Remain and PayAmount are stored as
        /// currency text, and CellLong turns them back into numbers. Setting PayAmount also raises
        /// dgv1_CellValueChanged.
        /// </summary>
        private void AddLine(long vamId, long personCode, string fullName, long ghestCode, long remain, long payAmount)
        {
            foreach (DataGridViewRow row in dgv1.Rows)
                if (row.Cells[VamId.Name].Value.ToString() == vamId.ToString())
                    return;
            int i = dgv1.Rows.Add();
            DataGridViewRow r = dgv1.Rows[i];
            r.Cells[VamId.Name].Value = vamId.ToString();
            r.Cells[PersonCode.Name].Value = personCode.ToString();
            r.Cells[FullName.Name].Value = fullName;
            r.Cells[GhestCode.Name].Value = ghestCode.ToString();
            r.Cells[Remain.Name].Value = commonFunction.changeToCurencyText(remain.ToString());
            r.Cells[PayAmount.Name].Value = commonFunction.changeToCurencyText(payAmount.ToString());
        }

        /// <summary>
        /// The cell text goes through removeNonNumericChar before parsing. A null value, or text
        /// that fails to parse, gives 0, because TryParse leaves l at 0 on failure.
        /// </summary>
        private static long CellLong(DataGridViewRow r, string column)
        {
            long l = 0;
            if (r.Cells[column].Value != null)
                long.TryParse(commonFunction.removeNonNumericChar(r.Cells[column].Value.ToString()), out l);
            return l;
        }

        /// <summary>
        /// Totals PayAmount over all rows, so it must run after any row is added, removed or
        /// edited. IsDataEntryValid and btnSave_Click each compute the same total again on their
        /// own.
        /// </summary>
        private void ShowSum()
        {
            long sum = 0;
            foreach (DataGridViewRow r in dgv1.Rows)
                sum += CellLong(r, PayAmount.Name);
            lblSum.Text = commonFunction.changeToCurencyText(sum.ToString());
        }

        /// <summary>
        /// The selected person's unsettled loans join the list, each with its instalment (or the
        /// remain, when smaller) as the amount paid.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An ID above zero means a person is chosen. The member is then fetched by the item's
            // Code, the same key btnSave_Click passes to GetMember from the PersonCode column.
            if (!(person.SelectedItem.ID > 0))
            {
                person.Focus();
                FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return;
            }
            MemberClass mem = new LoanManager().GetMember(Convert.ToInt64(person.SelectedItem.Code));
            int added = 0;
            if (mem != null && mem.loans != null)
            {
                foreach (LoanClass l in mem.loans)
                {
                    // Only loans in the Payed state with a positive remain are offered. For
                    // example, an instalment of 300,000 with a remain of 120,000 adds 120,000.
                    if (l.state != LoanState.Payed || l.RemainAmount <= 0)
                        continue;
                    AddLine(l.ID, mem.PersonCode, mem.firstName + " " + mem.lastName, l.GhestCode, l.RemainAmount, Math.Min(l.GhestAmount, l.RemainAmount));
                    added++;
                }
            }
            // added also counts loans that AddLine skipped as already listed, so the message
            // appears only when the member has no qualifying loan at all.
            if (added == 0)
                FarsiMSGBox.Show("اين شخص وام تسويه نشده اي ندارد");
            ShowSum();
        }

        private bool IsDataEntryValid()
        {
            // The checks run in order and stop at the first failure, usually focusing the control
            // at fault. They require an open fiscal year, a valid date inside that year, a date
            // after the last electronic-ledger send, a chosen account, and no payment above its
            // remain.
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
            // A ToDate of zero means nothing has been sent yet, so any date passes. Otherwise a
            // date equal to ToDate is rejected as well.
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
            // A row with a zero or empty payment passes here and is skipped when saving. The total
            // must still be positive, so at least one row must carry a payment. A remain of
            // 500,000 with a payment of 600,000 is refused.
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                long pay = CellLong(r, PayAmount.Name);
                if (pay > CellLong(r, Remain.Name))
                {
                    dgv1.CurrentCell = r.Cells[PayAmount.Name];
                    FarsiMSGBox.Show("مبلغ واريزي " + r.Cells[FullName.Name].Value.ToString() + " از مانده وام بيشتر است");
                    return false;
                }
                sum += pay;
            }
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
            // Nothing is written unless the user answers Yes; the dialog's default button is No.
            if (FarsiMSGBox.Show("آيا از ثبت اقساط واريزي مطمئن هستيد؟", "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;

            DocWorker dw = new DocWorker();
            dw.db = commonFunction.getDB();
            docClass d = new docClass();
            d.orgId = AppSetting.LoanCenterID;
            d.issueDate = faDate1.GetDateLong();
            d.attachment = "";
            d.isFinalized = false;
            d.isManual = true;
            d.docType = AccountingVariables.DocType_SaveUnMemberGhestDoc;
            d.fiscalYearId = AccountingVariables.FiscalYearId;
            d.signer1 = AccountingVariables.signer1;
            d.signer2 = AccountingVariables.signer2;
            d.signer3 = AccountingVariables.signer3;
            d.signer4 = AccountingVariables.signer4;
            d.signer5 = AccountingVariables.signer5;
            // A new voucher gets id -1 and the number from getProperDocNo. An edited voucher keeps
            // its id, number and fiscal year, so the save replaces it.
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

            // The person's loan account is the one of the loan's deduction code.
            Dictionary<long, MemberClass> members = new Dictionary<long, MemberClass>();
            List<docRowClass> credits = new List<docRowClass>();
            List<string> names = new List<string>();
            long sum = 0;
            DBAccess db = commonFunction.getDB();
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                long pay = CellLong(r, PayAmount.Name);
                if (pay <= 0) continue;
                long code = CellLong(r, PersonCode.Name);
                // Members are cached by person code, so several loans of one person fetch that
                // member once.
                if (!members.ContainsKey(code))
                    members[code] = new LoanManager().GetMember(code);
                MemberClass mem = members[code];
                int ghestCode = (int)CellLong(r, GhestCode.Name);
                long accId = 0;
                if (mem.Accounts != null)
                    foreach (MemberAccountsClass acc in mem.Accounts)
                        if (acc.KasrCode == ghestCode)
                            accId = acc.AccountID;
                // When the member has no account for this deduction code, one is created under the
                // code's region account. The cached member is then dropped, so a later row for the
                // same person reloads it and finds the new account instead of creating a second
                // one.
                if (accId <= 0)
                {
                    KossooratCodes kc = new KossooratCodes().GetKossooratCodes(ghestCode, mem.regionId);
                    accId = LoanManager.CreateMemberAccount(mem.PersonCode, mem.MemberId, 0, 0, ghestCode, mem.firstName + " " + mem.lastName,
                        kc.accountId, kc.ID, "LoanAccount", db, false);
                    members.Remove(code);
                }
                credits.Add(dw.createDocRow(d.orgId, accId, false, pay, d.issueDate, 0, null, ""));
                // Each name is collected once for the title, even when a person has several paid
                // loans.
                if (!names.Contains(r.Cells[FullName.Name].Value.ToString()))
                    names.Add(r.Cells[FullName.Name].Value.ToString());
                sum += pay;
            }
            db.Clear();

            // The title is the fixed prefix followed by the distinct names joined with a Persian
            // comma, cut to 250 characters.
            d.title = AccountingVariables.DocTitle_SaveUnMemberGhestDoc + string.Join("، ", names.ToArray());
            if (d.title.Length > 250)
                d.title = d.title.Substring(0, 250);
            // Both totals equal the row sum. The single debit row carries the whole sum and the
            // slip number to the chosen account, so the voucher balances against the credit rows.
            d.debtorSum = sum;
            d.creditorSum = sum;
            docRowClass[] rows = new docRowClass[] { dw.createDocRow(d.orgId, accounts[cmbBankAccounts.SelectedIndex].accountId, true, sum, d.issueDate, 0, null, txtFishNo.Text.Trim()) };
            rows = dw.MergDocRows(rows, credits.ToArray(), false);
            d.docRows = rows;
            // Saving a stored voucher first gives its payments back to the loans.
            d = dw.SaveDoc(d);

            // Loan updates run only after SaveDoc returns and use the returned d.docId, so a new
            // voucher's real id is stored with each payment. For example, a remain of 500,000 with
            // a payment of 500,000 leaves 0, which marks the loan paid off with the voucher date
            // as its finish date.
            DBAccess dbVam = commonFunction.getDB();
            dbVam.KeepConnection = true;
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                long pay = CellLong(r, PayAmount.Name);
                if (pay <= 0) continue;
                long vamId = CellLong(r, VamId.Name);
                // One connection is kept open and reused for the update and the insert of every
                // row. The previous command's fields and condition must therefore be cleared
                // before each new command.
                dbVam.ResetFieldCount();
                dbVam.RemoveCondition();
                dbVam.SetTableName("Vams");
                dbVam.SetCondition("ID=@vamId");
                dbVam.AddParameter("@vamId", vamId);
                long remain = dbVam.GetLong("RemainAmount");
                dbVam.AddLong("RemainAmount", remain - pay);
                if (remain - pay <= 0)
                {
                    dbVam.AddInteger("LoanState", (int)LoanState.PaidOf);
                    dbVam.AddLong("FinishDate", d.issueDate);
                }
                dbVam.Update();

                dbVam.ResetFieldCount();
                dbVam.RemoveCondition();
                dbVam.SetTableName("ManuallyPaymentLoanRemain");
                dbVam.AddLong("DocId", d.docId);
                dbVam.AddLong("VamId", vamId);
                dbVam.AddLong("Amount", pay);
                dbVam.Insert();
            }
            dbVam.Clear();

            // Logged as an insert for a new voucher, or as an edit when a stored voucher was
            // loaded.
            EventsLogManager.SaveEvent(new EventsLogClass("اسناد", d.title, d.docId, d.docNo, doc == null ? EventLogOperation.Insert : EventLogOperation.edit));
            FarsiMSGBox.Show("با موفقيت ثبت گرديد" + Environment.NewLine + "سند شماره : " + d.docNo.ToString());
            Close();
        }

        /// <summary>
        /// Only PayAmount edits are handled. The entered value is rewritten as currency text, and
        /// text with no digits becomes 0. The write is skipped when the text already matches, so
        /// the change event it raises returns without writing again.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgv1.Columns[e.ColumnIndex].Name != PayAmount.Name)
                return;
            DataGridViewRow r = dgv1.Rows[e.RowIndex];
            string text = commonFunction.changeToCurencyText(CellLong(r, PayAmount.Name).ToString());
            if (r.Cells[PayAmount.Name].Value == null || r.Cells[PayAmount.Name].Value.ToString() != text)
                r.Cells[PayAmount.Name].Value = text;
            ShowSum();
        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells are ignored. A click in the delete column removes that row
            // and refreshes the total.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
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

        private void frmSaveUnMemberGhestPayments_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the search box's database access when the form closes.
            if (person.db != null)
                person.db.Clear();
        }

        private void frmSaveUnMemberGhestPayments_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling is passed to CF.HandleKeyDown. KeyPreview on the form lets the form see
            // keys pressed in any of its controls.
            CF.HandleKeyDown(this, sender, e);
        }
    }
}
