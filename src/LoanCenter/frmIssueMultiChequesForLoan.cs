/*
 * Builds one cheque per row of a loan or capital-refund payment grid, taking serials from the
 * organisation's active cheque book, and passes the saved cheques back to the calling form. The
 * constructor fills dgv1 from the caller's grid with a suggested amount and the next free serial
 * for each row. IsFreeSerial and NextFreeSerial decide which serials can be used, checking the
 * book's range, the serials already held by cheques of this book, and ebtalSerials. On save,
 * IsValidData reloads the used serials and checks every row again; each row is then stored with
 * SaveCheque and the list goes to SavePayVam or SavePayBackCapital.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccountingEngin;
using common;

namespace LoanCenter
{
    /// <summary>
    /// صدور یک چک برای هر سطر لیست پرداخت (وام یا استرداد سپرده) از دسته چک جاری.
    /// پس از ثبت چک ها پرداخت با همین چک ها در فرم فراخوان (SavePayVam یا SavePayBackCapital) ثبت می شود
    /// </summary>
    public partial class frmIssueMultiChequesForLoan : Form
    {
        long orgId;
        bool isLoan;
        frmPayLoans payLoansForm;
        frmPayBackCapital payBackCapitalForm;
        ChequeBook book;
        /// <summary>
        /// usedSerials holds the serials of cheques already stored against this book and is
        /// reloaded before validation, while ebtalSerials comes from ChequeManager for the whole
        /// organisation; IsFreeSerial treats a null array as empty.
        /// </summary>
        long[] usedSerials;
        long[] ebtalSerials;

        /// <param name="isLoan">لیست پرداخت وام است (مبلغ چک: مبلغ وام منهای کارمزد و انتقال به سپرده) یا استرداد سپرده</param>
        public frmIssueMultiChequesForLoan(long loanCenterID, DataGridView payList, bool isLoan, frmPayLoans payLoansForm, frmPayBackCapital payBackCapitalForm)
        {
            InitializeComponent();
            this.orgId = loanCenterID;
            this.isLoan = isLoan;
            this.payLoansForm = payLoansForm;
            this.payBackCapitalForm = payBackCapitalForm;
            faDate1.SetDate(DateTimeManager.GetNowDateLong());

            ChequeManager cm = new ChequeManager();
            book = ChequeBook.GetChequeBook(cm.getActiveChequeBook(orgId));
            ebtalSerials = cm.getEbtalChequeSerialNos(orgId);
            LoadUsedSerials();
            AccountClass acc = null;
            // The account is looked up only for a positive bankAccountId, so acc stays null and
            // the bank box shows the unknown-account text when the book has no account or the
            // lookup finds none.
            if (book.bankAccountId > 0)
            {
                DBAccess db = commonFunction.getDB();
                acc = Accounts.getAccountById(db, book.bankAccountId);
                db.Clear();
            }
            if (acc == null)
                txtBank.Text = "حساب بانک نامشخص است";
            else
                txtBank.Text = acc.bankAccountName + " " + acc.bankAccountBranch + " [" + acc.bankAccountNo + "]";

            // serial walks forward through the book: each row takes the first free serial at or
            // after it, and the next search starts one past it. With startSerialNo 100 and 101
            // already used, three rows get 100, 102 and 103. Once NextFreeSerial returns -1 the
            // book is exhausted; serial then stays -1, so that row and every later one get an
            // empty serial cell for the user to fill.
            long serial = book.startSerialNo;
            long sum = 0;
            foreach (DataGridViewRow dr in payList.Rows)
            {
                if (dr.IsNewRow) continue;
                long amount = CellLong(dr, "Amount2");
                // For a loan the cheque is for the net amount: Amount2 10,000,000 less Karmozd2
                // 200,000 and TransferToCapitalAmount2 800,000 gives 9,000,000. A zero or negative
                // result is accepted here, and IsValidData rejects that row at save time.
                if (isLoan)
                    amount = amount - CellLong(dr, "Karmozd2") - CellLong(dr, "TransferToCapitalAmount2");
                serial = NextFreeSerial(serial);
                string name = Convert.ToString(dr.Cells["FirstAndLastName2"].Value);
                // The name is written twice: once into the column used in validation messages, and
                // once into the RecieverName column, whose text is what gets saved on the cheque.
                dgv1.Rows.Add(name, Convert.ToString(dr.Cells["AcountNum2"].Value),
                    commonFunction.changeToCurencyText(amount.ToString()), serial > 0 ? serial.ToString() : "", name);
                if (serial > 0) serial++;
                sum += amount;
            }
            // The total includes every row's amount, including any zero or negative ones that
            // saving will later refuse.
            lblSum.Text = commonFunction.changeToCurencyText(sum.ToString());
        }

        /// <summary>
        /// Reads a grid cell as a whole number after removeNonNumericChar; a null or empty cell
        /// gives 0. A digit string too long for long makes Convert.ToInt64 throw.
        /// </summary>
        private static long CellLong(DataGridViewRow dr, string column)
        {
            string value = commonFunction.removeNonNumericChar(Convert.ToString(dr.Cells[column].Value));
            return value == "" ? 0 : Convert.ToInt64(value);
        }

        /// <summary>
        /// Collects the serials of all cheques stored with this book's chequeBookId; no other
        /// condition is applied to them.
        /// </summary>
        private void LoadUsedSerials()
        {
            DBAccess db = commonFunction.getDB("cheques");
            db.SetSelectFields("serialNo");
            db.SetCondition("chequeBookId=@chequeBookId");
            db.AddParameter("@chequeBookId", book.chequeBookId);
            usedSerials = db.GetLongArray("serialNo");
            db.Clear();
        }

        private bool IsFreeSerial(long serial)
        {
            // The range startSerialNo to endSerialNo is inclusive at both ends, so with a positive
            // start a parsed 0 or negative serial is never free.
            if (serial < book.startSerialNo || serial > book.endSerialNo)
                return false;
            if (usedSerials != null && Array.IndexOf(usedSerials, serial) >= 0)
                return false;
            return ebtalSerials == null || Array.IndexOf(ebtalSerials, serial) < 0;
        }

        /// <summary>
        /// نخستین شماره سریال آزاد دسته چک از from به بعد؛ -1 وقتی دسته چک تمام شده است
        /// </summary>
        private long NextFreeSerial(long from)
        {
            // A non-positive start means an earlier call already ran out, so -1 carries on to
            // every remaining row; otherwise the search scans linearly toward endSerialNo.
            if (from <= 0) return -1;
            for (long i = from; i <= book.endSerialNo; i++)
                if (IsFreeSerial(i)) return i;
            return -1;
        }

        private bool IsValidData()
        {
            if (book.chequeBookId <= 0 || book.bankAccountId <= 0)
            {
                FarsiMSGBox.Show("دسته چک جاری تعریف نشده است");
                return false;
            }
            if (!faDate1.IsValidDate())
            {
                FarsiMSGBox.Show("تاريخ صدور چک انتخاب نشده است");
                faDate1.Focus();
                return false;
            }
            if (!FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نيست");
                faDate1.Focus();
                return false;
            }
            if (dgv1.Rows.Count == 0)
            {
                FarsiMSGBox.Show("هيچ موردي براي صدور چک وجود ندارد");
                return false;
            }
            // Used serials are read again so that cheques stored against the book after the
            // constructor ran are counted. The serials list holds those taken by earlier grid
            // rows, so two rows can never share one serial.
            LoadUsedSerials();
            List<long> serials = new List<long>();
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                long serial;
                // A row fails if its serial does not parse, is out of range, is already used, is
                // in ebtalSerials, or repeats an earlier row; its cell is then selected for
                // correction.
                if (!long.TryParse(commonFunction.removeNonNumericChar(Convert.ToString(dr.Cells[SerialNo.Name].Value)), out serial) || !IsFreeSerial(serial) || serials.Contains(serial))
                {
                    FarsiMSGBox.Show("شماره سريال چک " + Convert.ToString(dr.Cells[PersonName.Name].Value) + " معتبر نيست يا قبلا استفاده شده است");
                    dgv1.CurrentCell = dr.Cells[SerialNo.Name];
                    return false;
                }
                // A zero amount, such as a loan whose fee and transfer equal its amount, is
                // refused here.
                if (CellLong(dr, Amount.Name) <= 0)
                {
                    FarsiMSGBox.Show("مبلغ چک " + Convert.ToString(dr.Cells[PersonName.Name].Value) + " معتبر نيست");
                    return false;
                }
                serials.Add(serial);
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so validation and save both read
            // the typed value.
            dgv1.EndEdit();
            if (!IsValidData())
                return;
            long issueDate = faDate1.GetDateLong();
            ChequeManager cm = new ChequeManager();
            List<chequeClass> cheques = new List<chequeClass>();
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                chequeClass chq = new chequeClass();
                chq.chequeId = -1;
                chq.orgId = orgId;
                chq.chequeBookId = book.chequeBookId;
                chq.bankAccountId = book.bankAccountId;
                // IsValidData has already parsed this same text successfully, so the conversion
                // here cannot fail on format.
                chq.serialNo = Convert.ToInt64(commonFunction.removeNonNumericChar(Convert.ToString(dr.Cells[SerialNo.Name].Value)));
                chq.amount = CellLong(dr, Amount.Name);
                chq.issueDate = issueDate;
                chq.receiveDate = issueDate;
                chq.recieverName = Convert.ToString(dr.Cells[RecieverName.Name].Value).Trim();
                chq.recieverBankNo = Convert.ToString(dr.Cells[AccountNum.Name].Value).Trim();
                chq.recieverBankName = "";
                chq.recieverBankBranch = "";
                chq.sessionID = -1;
                chq.signer1 = AccountingVariables.signer1;
                chq.signer2 = AccountingVariables.signer2;
                chq.signer3 = AccountingVariables.signer3;
                chq.signer4 = AccountingVariables.signer4;
                chq.signer5 = AccountingVariables.signer5;
                // Each row is stored by its own SaveCheque call inside the loop, and the caller
                // receives the object SaveCheque returns rather than chq.
                cheques.Add(cm.SaveCheque(chq));
            }
            // The button is disabled and the form hidden before the payment is recorded, and Close
            // runs only after the callback returns. isLoan selects which callback runs, so the
            // matching form argument must not be null.
            btnSave.Enabled = false;
            Hide();
            if (isLoan)
                payLoansForm.SavePayVam(cheques.ToArray(), issueDate, 0);
            else
                payBackCapitalForm.SavePayBackCapital(cheques.ToArray(), issueDate, 0);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
