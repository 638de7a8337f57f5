/*
 * Collects cheques with one shared issue date in a grid, then checks them and saves them. The
 * caller builds the form with the organisation and date, adds rows through AddCheque, and reads
 * winState once the form has closed. winState becomes NEXT_STATE only when OK passed
 * isDataEntryValid. The first row's cheque book decides the bank account, both for the account and
 * balance display and for the balance check. orgId and issueDate are shared by the balance lookup,
 * the validation and SaveCheques. SaveCheques reads the grid and signer boxes as they stand when
 * it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// صدور چند چک
    /// Issues several cheques on one date, one per receiver: the caller adds them with AddCheque
    /// (serial, book, amount, receiver); serial and receiver can still be changed here. OK checks
    /// every cheque as frmIssueCheque checks one (book range, serial not used or voided, receiver)
    /// and the total against the bank balance; SaveCheques then writes them.
    /// </summary>
    public partial class frmIssueMultiCheques : Form
    {
        /// <summary>
        /// Stays CANCEL_STATE unless OK passed every check; then NEXT_STATE.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// Stays -1 until the constructor runs. Used by the balance lookup, the voided-serial check
        /// and every saved cheque.
        /// </summary>
        long orgId = -1;
        /// <summary>
        /// Used for the date label, the fiscal-year check and the balance date. It is also both the
        /// issue date and the receive date of each saved cheque.
        /// </summary>
        long issueDate = 0;

        public frmIssueMultiCheques(long orgId, long issueDate)
        {
            InitializeComponent();
            this.orgId = orgId;
            this.issueDate = issueDate;
            lblIssueDate.Text = "تاريخ صدور : " + DateTimeManager.ChangeDate(issueDate);
            // The signer boxes start from the AccountingVariables values and may be edited here.
            // SaveCheques stores whatever the boxes hold at that time, trimmed.
            signer1.Text = AccountingVariables.signer1;
            signer2.Text = AccountingVariables.signer2;
            signer3.Text = AccountingVariables.signer3;
            signer4.Text = AccountingVariables.signer4;
            signer5.Text = AccountingVariables.signer5;
        }

        /// <summary>
        /// Adds one cheque of the book to the list; value is the receiver's name.
        /// </summary>
        public void AddCheque(long chequeSerial, long chequeBook, long amount, string value)
        {
            // AllowUserToAddRows is off, so there is no blank new-row at the end and the added row
            // is the last one.
            dgv1.Rows.Add();
            DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
            // The count is read after adding, so numbering is 1-based: the third cheque added
            // shows 3.
            row.Cells[rowIndex.Name].Value = dgv1.Rows.Count.ToString();
            // The book id sits raw in the hidden column. The serial is stored as text because the
            // user may still edit it in the grid.
            row.Cells[chequeBookId.Name].Value = chequeBook;
            row.Cells[serialNo.Name].Value = chequeSerial.ToString();
            row.Cells[recieverName.Name].Value = value;
            // The amount is kept as formatted currency text in a read-only column. GetAmount
            // relies on removeNonNumericChar to turn it back into digits.
            row.Cells[this.amount.Name].Value = commonFunction.changeToCurencyText(amount.ToString());
            // The sum and the bank balance are recomputed, with database lookups, after every
            // cheque that is added.
            ShowBankAndSum();
        }

        /// <summary>
        /// The bank account and its balance on the issue date are those of the first cheque's book.
        /// </summary>
        private long GetBankAccountId()
        {
            // An empty grid yields -1, which isDataEntryValid rejects. Only row 0's book is
            // consulted for the whole list.
            if (dgv1.Rows.Count == 0)
                return -1;
            return new ChequeManager().getActiveChequeBankAccountId(Convert.ToInt64(dgv1.Rows[0].Cells[chequeBookId.Name].Value));
        }

        private void ShowBankAndSum()
        {
            long sum = 0;
            foreach (DataGridViewRow row in dgv1.Rows)
                sum += GetAmount(row);
            lblSum.Text = "جمع مبالغ : " + commonFunction.changeToCurencyText(sum.ToString());

            long bankAccountId = GetBankAccountId();
            DBAccess db = commonFunction.getDB();
            AccountClass acc = Accounts.getAccountById(db, bankAccountId);
            // Reset first, so when no account or balance is found the value stays 0 and any
            // positive total fails the balance check.
            BankRemain.Value = 0;
            if (acc != null)
            {
                txtBankNo.Text = acc.bankAccountName + " " + acc.bankAccountBranch + " [" + acc.bankAccountNo + "]";
                // The balance is taken at issueDate in the current fiscal year. Its debtor remain
                // serves as the available amount and is cast to long.
                AccountBalanceClass abc = new BalanceManager(orgId).getAccountBalance(bankAccountId, AccountingVariables.FiscalYearId, issueDate, true, db);
                if (abc != null)
                    BankRemain.Value = (long)abc.debtorRemain;
            }
            else
            {
                txtBankNo.Text = "حساب بانک نامشخص است";
            }
            // Both lookups share this access object, so it is cleared only after both.
            db.Clear();
        }

        private long GetAmount(DataGridViewRow row)
        {
            return Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[amount.Name].Value.ToString()));
        }

        /// <summary>
        /// The checks stop at the first failure and select the row involved.
        /// </summary>
        private bool isDataEntryValid()
        {
            if (dgv1.Rows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ چکي براي صدور وجود ندارد");
                return false;
            }
            if (GetBankAccountId() <= 0)
            {
                FarsiMSGBox.Show("شماره حساب بانک نامشخص است");
                return false;
            }
            if (!FiscalYears.isInFiscalYear(issueDate, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("تاريخ صدور چک در محدوده سال مالي نيست");
                return false;
            }
            ChequeManager chqMng = new ChequeManager();
            List<long> serials = new List<long>();
            long sum = 0;
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                // Selecting the row before its checks leaves the offending row highlighted when a
                // message is shown and false is returned.
                dgv1.ClearSelection();
                row.Selected = true;
                long sno;
                // Concatenating with "" turns a null cell into an empty string, so a cleared
                // serial fails TryParse instead of throwing. Zero and negative values are rejected
                // as well.
                if (!long.TryParse(commonFunction.removeNonNumericChar("" + row.Cells[serialNo.Name].Value), out sno) || sno <= 0)
                {
                    FarsiMSGBox.Show("شماره سريال چك رديف " + (row.Index + 1).ToString() + " را وارد كنيد");
                    return false;
                }
                long bookId = Convert.ToInt64(row.Cells[chequeBookId.Name].Value);
                ChequeBook book = ChequeBook.GetChequeBook(bookId);
                // An unknown book is detected by an id of 0 or less, not by null. The serial range
                // is inclusive: a book of 101..150 accepts 150 but not 151.
                if (book.chequeBookId <= 0 || sno < book.startSerialNo || sno > book.endSerialNo)
                {
                    FarsiMSGBox.Show("چنين شماره سريالي وجود ندارد : " + sno.ToString());
                    return false;
                }
                // The local list catches the same serial entered twice in this batch.
                // IsUsedSerialNo catches a serial already stored for the same book.
                if (serials.Contains(sno) || IsUsedSerialNo(bookId, sno))
                {
                    FarsiMSGBox.Show("شماره سريال تكراري است : " + sno.ToString());
                    return false;
                }
                // The voided-serial check goes by organisation and serial only, not by book.
                if (chqMng.isEbtaleCheque(orgId, sno))
                {
                    FarsiMSGBox.Show("شماره سريال قبلا باطل شده است : " + sno.ToString());
                    return false;
                }
                if (("" + row.Cells[recieverName.Name].Value).Trim().Equals(""))
                {
                    FarsiMSGBox.Show("تحويل گيرنده وجه چک رديف " + (row.Index + 1).ToString() + " مشخص نشده است");
                    return false;
                }
                serials.Add(sno);
                sum += GetAmount(row);
            }
            // A total equal to the balance passes.
            if (BankRemain.Value < sum)
            {
                // Example: a balance of 5,000,000 against cheques of 3,000,000 + 2,500,000 =
                // 5,500,000 fails here, while a total of exactly 5,000,000 passes.
                FarsiMSGBox.Show("جمع مبالغ چک ها از مانده بانک بيشتر است");
                return false;
            }
            return true;
        }

        private bool IsUsedSerialNo(long bookId, long sno)
        {
            // Counts stored cheques that match both the book and the serial, using parameters; a
            // count above zero means the serial is used.
            DBAccess db = commonFunction.getDB("cheques");
            db.SetCondition("(chequeBookId=@chequeBookId)and(serialNo=@serialNo)");
            db.AddParameter("@chequeBookId", bookId);
            db.AddParameter("@serialNo", sno);
            bool used = db.GetCount() > 0;
            db.Clear();
            return used;
        }

        /// <summary>
        /// Writes the cheques of the list (after OK) and returns them with their new ids, in list
        /// order. The bank fields of the receiver stay empty; the receive date is the issue date.
        /// </summary>
        public chequeClass[] SaveCheques()
        {
            ChequeManager chqMng = new ChequeManager();
            // The array is sized to the grid and filled by row.Index, so the returned cheques keep
            // grid order.
            chequeClass[] cheques = new chequeClass[dgv1.Rows.Count];
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                chequeClass chq = new chequeClass();
                // -1 marks a new record. The object returned by SaveCheque is what goes into the
                // array.
                chq.chequeId = -1;
                chq.orgId = orgId;
                chq.chequeBookId = Convert.ToInt64(row.Cells[chequeBookId.Name].Value);
                // The bank account is looked up per row from that row's own book, whereas the
                // display and validation use only row 0's book.
                chq.bankAccountId = chqMng.getActiveChequeBankAccountId(chq.chequeBookId);
                // The serial is parsed the same way validation parsed it, so it is the value that
                // was checked.
                chq.serialNo = Convert.ToInt64(commonFunction.removeNonNumericChar(row.Cells[serialNo.Name].Value.ToString()));
                chq.amount = GetAmount(row);
                chq.issueDate = issueDate;
                chq.receiveDate = issueDate;
                chq.recieverName = row.Cells[recieverName.Name].Value.ToString().Trim();
                chq.recieverBankNo = "";
                chq.recieverBankName = "";
                chq.recieverBankBranch = "";
                chq.sessionID = -1;
                chq.signer1 = signer1.Text.Trim();
                chq.signer2 = signer2.Text.Trim();
                chq.signer3 = signer3.Text.Trim();
                chq.signer4 = signer4.Text.Trim();
                chq.signer5 = signer5.Text.Trim();
                cheques[row.Index] = chqMng.SaveCheque(chq);
            }
            return cheques;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still in edit mode, so validation reads a serial or receiver
            // that was just typed.
            dgv1.EndEdit();
            if (!isDataEntryValid())
                return;
            // NEXT_STATE is set only after every check has passed; a failed check returns early
            // and leaves the form open.
            winState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The state is set explicitly, so Cancel reports CANCEL_STATE whatever winState held
            // before.
            winState = vars.CANCEL_STATE;
            Close();
        }

        private void frmIssueMultiCheques_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form gets keys before the grid or text boxes do, and passes
            // them to Common.CF.HandleKeyDown.
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
