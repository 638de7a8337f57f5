using System;
using System.Windows.Forms;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// تعريف يا ويرايش دسته چک
    /// Creates a cheque book of the organization or edits one: title, the bank account the cheques
    /// are drawn on and the serial range, both ends included. A new book is saved as not current;
    /// frmChequeBooks makes it the current book itself.
    /// </summary>
    public partial class frmChequeBooksEdit : Form
    {
        /// <summary>
        /// Stays CANCEL_STATE unless the book was saved; then NEXT_STATE.
        /// </summary>
        public int windowState = vars.CANCEL_STATE;
        long orgId = -1;
        bool isNew = true;
        int chequeBookId = -1;
        /// <summary>
        /// Parallel to the combo items: item i is bankAccounts[i].
        /// </summary>
        AccountClass[] bankAccounts = null;

        public frmChequeBooksEdit(long orgId, bool isNew, int chequeBookId)
        {
            InitializeComponent();
            this.orgId = orgId;
            this.isNew = isNew;
            this.chequeBookId = chequeBookId;
            LoadBankAccounts();
            if (isNew)
            {
                this.Text = "دسته چک جديد";
            }
            else
            {
                this.Text = "ويرايش دسته چک";
                LoadChequeBook();
            }
        }

        /// <summary>
        /// The id of the book saved; for a new book it is known only after saving.
        /// </summary>
        public int getChequeBookId()
        {
            return chequeBookId;
        }

        private void LoadBankAccounts()
        {
            cmbBankAccount.Items.Clear();
            bankAccounts = Accounts.getBankAccounts(orgId);
            if (bankAccounts == null)
                return;
            foreach (AccountClass acc in bankAccounts)
                cmbBankAccount.Items.Add("[" + acc.bankAccountNo + "]" + acc.bankAccountName + " " + acc.bankAccountBranch);
        }

        private void LoadChequeBook()
        {
            ChequeBook book = ChequeBook.GetChequeBook(chequeBookId);
            txtTitle.Text = book.title;
            startSerialNo.Value = book.startSerialNo;
            endSerialNo.Value = book.endSerialNo;
            if (bankAccounts == null)
                return;
            for (int i = 0; i < bankAccounts.Length; i++)
            {
                if (bankAccounts[i].accountId == book.bankAccountId)
                    cmbBankAccount.SelectedIndex = i;
            }
        }

        private bool isDataEntryValid()
        {
            if (txtTitle.Text.Trim().Equals(""))
            {
                FarsiMSGBox.Show("عنوان دسته چک را وارد کنيد");
                txtTitle.Focus();
                return false;
            }
            if (cmbBankAccount.SelectedIndex < 0)
            {
                FarsiMSGBox.Show("حساب بانک را انتخاب کنيد");
                cmbBankAccount.Focus();
                return false;
            }
            if (startSerialNo.Value <= 0)
            {
                FarsiMSGBox.Show("شماره سريال اولين برگ را وارد کنيد");
                startSerialNo.Focus();
                return false;
            }
            if (endSerialNo.Value <= 0)
            {
                FarsiMSGBox.Show("شماره سريال آخرين برگ را وارد کنيد");
                endSerialNo.Focus();
                return false;
            }
            // One leaf at least: serials 1001 to 1001 are a book of one cheque.
            if (endSerialNo.Value < startSerialNo.Value)
            {
                FarsiMSGBox.Show("شماره سريال آخرين برگ نمي تواند کمتر از شماره سريال اولين برگ باشد");
                endSerialNo.Focus();
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!isDataEntryValid())
                return;
            DBAccess db = commonFunction.getDB("chequeBooks");
            if (isNew)
            {
                chequeBookId = (int)db.GetProperValue("chequeBookId");
                db.AddLong("chequeBookId", chequeBookId);
                db.AddLong("orgId", orgId);
                db.AddLong("bankAccountId", bankAccounts[cmbBankAccount.SelectedIndex].accountId);
                db.AddString("title", txtTitle.Text.Trim());
                db.AddLong("startSerialNo", startSerialNo.Value);
                db.AddLong("endSerialNo", endSerialNo.Value);
                db.AddInteger("isActive", 0);
                db.Insert();
            }
            else
            {
                // isActive is left as it is: editing does not change the current book.
                db.SetCondition("chequeBookId=@chequeBookId");
                db.AddParameter("@chequeBookId", chequeBookId);
                db.AddLong("bankAccountId", bankAccounts[cmbBankAccount.SelectedIndex].accountId);
                db.AddString("title", txtTitle.Text.Trim());
                db.AddLong("startSerialNo", startSerialNo.Value);
                db.AddLong("endSerialNo", endSerialNo.Value);
                db.Update();
            }
            db.Clear();
            windowState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmChequeBooksEdit_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
