/*
 * Collects the details of one cheque for one organisation (issue date, amount, serial number,
 * payee and up to five signers), checks them against the cheque book, the bank balance and the
 * fiscal year, and exposes the result through public members. Both constructors prefill today's
 * date and the default signers, then call LoadSerialAndRemain to find the active cheque book, its
 * bank account, a suggested serial and the account's remaining balance. Confirming runs
 * isDataEntryValid; on success the inputs are locked and winState becomes vars.NEXT_STATE. A
 * caller can then read winState and build the cheque with getCheque.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using common;
namespace AccountingEngin
{
    public partial class frmIssueCheque : Form
    {
        /// <summary>
        /// Stays vars.CANCEL_STATE unless button1_Click passes validation. button2_Click sets it
        /// back. button3 keeps DialogResult.Cancel even after it is relabelled, so winState, not
        /// the dialog result, tells a confirmed cheque from a cancelled one.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// All start at -1. LoadSerialAndRemain fills chequeBookId and bankAccountId, and sets
        /// bankAccountId back to -1 when no account is found. chequeId is copied into getCheque's
        /// result as it stands.
        /// </summary>
        long bankAccountId = -1,chequeBookId=-1,orgId=-1,chequeId=-1;
        /// <summary>
        /// Serial numbers listed here are excluded from the duplicate query in isRepeatedSerialNo.
        /// A cheque in the same book that already has one of these serials is not reported as a
        /// repeat.
        /// </summary>
        public List<long> preSerialNos = new List<long>();
        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. Setting
        /// amount.Text raises amount_TextChanged, which reformats the value. The date is set before
        /// LoadSerialAndRemain because the balance is read only when faDate1 holds a valid date.
        /// </summary>
        public frmIssueCheque(long orgId,long TotalAmount)
        {
            InitializeComponent();
            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(btnSelectChequeBook, "انتخاب دسته چک");
            amount.Text = TotalAmount.ToString();
            this.orgId = orgId;
            long nowdate = DateTimeManager.GetNowDateLong();
            faDate1.SetDate(nowdate);
            signer1.Text = AccountingVariables.signer1;
            signer2.Text = AccountingVariables.signer2;
            signer3.Text = AccountingVariables.signer3;
            signer4.Text = AccountingVariables.signer4;
            signer5.Text = AccountingVariables.signer5;
            LoadSerialAndRemain();
        }
        /// <summary>
        /// Same setup as the other constructor, but the amount keeps the designer default of "0",
        /// which isDataEntryValid rejects until the user enters an amount.
        /// </summary>
        public frmIssueCheque(long orgId)
        {
            InitializeComponent();
            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(btnSelectChequeBook, "انتخاب دسته چک");
            this.orgId = orgId;
            long nowdate = DateTimeManager.GetNowDateLong();
            faDate1.SetDate(nowdate);
            signer1.Text = AccountingVariables.signer1;
            signer2.Text = AccountingVariables.signer2;
            signer3.Text = AccountingVariables.signer3;
            signer4.Text = AccountingVariables.signer4;
            signer5.Text = AccountingVariables.signer5;
            LoadSerialAndRemain();
        }

        private void LoadSerialAndRemain()
        {
            ChequeManager chqMng = new ChequeManager();


            // Each lookup feeds the next: the organisation gives the active cheque book, the book
            // gives its bank account, and the account gives the serial number to suggest.
            chequeBookId = chqMng.getActiveChequeBook(orgId);

            bankAccountId = chqMng.getActiveChequeBankAccountId(chequeBookId);

            long serialNoName = chqMng.getChequeSerialNo(bankAccountId);

            // A non-positive result leaves serialNo untouched, so an earlier suggestion or typed
            // value stays after a reload.
            if (serialNoName > 0)
                this.serialNo.Text = serialNoName.ToString();


            BalanceManager blMng = new BalanceManager(orgId);
            // Reset first so that an invalid date or a missing balance row shows 0 instead of the
            // previous account's balance.
            BankRemain.Value = 0;
            DBAccess db = commonFunction.getDB();
            if (faDate1.IsValidDate())
            {
                // The cast to long drops any fraction of debtorRemain, so 1500.75 is shown as
                // 1500.
                AccountBalanceClass abc = blMng.getAccountBalance(bankAccountId, AccountingVariables.FiscalYearId, faDate1.GetDateLong(), true, db);

                if (abc == null)
                    BankRemain.Value = 0;
                else
                    BankRemain.Value = (long)abc.debtorRemain;
            }
            AccountClass acc = Accounts.getAccountById(db, bankAccountId);
            db.Clear();
            // With bankAccountId at -1, isDataEntryValid refuses the cheque until
            // btnSelectChequeBook picks a book that resolves to a real account.
            if (acc == null)
            {
                this.txtBankNo.Text = "حساب بانک نامشخص است";
                this.bankAccountId = -1;
            }
            else
            {
                // Shows name, branch and number together; for name A, branch B and number 123 the
                // box reads "A B [123]".
                this.txtBankNo.Text = acc.bankAccountName+" "+acc.bankAccountBranch+" ["+acc.bankAccountNo+"]";
            }
        }
        private void frmGetPaymentType_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// isDataEntryValid treats a value of zero or less as no date chosen.
        /// </summary>
        public long getIssueDate()
        {
            return this.faDate1.GetDateLong();
        }
        /// <summary>
        /// Each radio handler returns early while its own button is being unchecked, so only the
        /// newly checked button's handler sets which payee fields are enabled.
        /// </summary>
        private void rdoBoss_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rdoBoss.Checked)
                return;

            recieverName.Enabled = this.rdoBoss.Checked;
            recieverBankNo.Enabled = this.rdoSaller.Checked;
            recieverName2.Enabled = this.rdoSaller.Checked;
            recieverBankName.Enabled = this.rdoSaller.Checked;
            recieverBankBranch.Enabled = this.rdoSaller.Checked;
        }
        /// <summary>
        /// Finds the chequeBooks row for the current account and book. With no row, or with a
        /// serial outside startSerialNo..endSerialNo, the serial is refused. Both ends are
        /// inclusive: for 1001..1050, 1050 passes and 1051 fails. The conversion relies on the
        /// numeric check that isDataEntryValid runs before calling this.
        /// </summary>
        private bool isValidSerialNO()
        {
            ChequeManager chqMng = new ChequeManager();
            DBAccess db = commonFunction.getDB("chequeBooks");
            db.SetCondition("(bankAccountId=" + this.bankAccountId.ToString() + ")AND(chequeBookId=" + this.chequeBookId.ToString() + ")");
            if (db.GetCount() == 0)
            {
                db.Clear();
                return false;
            }
            long sno=Convert.ToInt64(this.serialNo.Text);
            if(sno<db.GetLong("startSerialNo")||sno>db.GetLong("endSerialNo"))
            {
                db.Clear();
                return false;
            }
            db.Clear();
            return true;

        }
        private bool isRepeatedSerialNo()
        {
            ChequeManager chqMng = new ChequeManager();
            DBAccess db = commonFunction.getDB("cheques");
            long cbid = this.chequeBookId;
            // With book 7, serial 1005 and preSerialNos holding 1005, the condition becomes
            // "(chequeBookId=7)and(serialNo=1005)and(serialNo<>1005)". That matches no row, so the
            // serial is not flagged.
            string cond = "(chequeBookId=" + cbid.ToString() + ")and(serialNo=" + Convert.ToInt64(this.serialNo.Text).ToString() + ")";
            if (this.preSerialNos.Count > 0)
            {
                foreach (long se in this.preSerialNos)
                {
                    cond += "and(serialNo<>" + se.ToString() + ")";
                }
            }
            db.SetCondition(cond);
          
            bool result = db.GetCount() > 0;
            db.Clear();
            return result;

        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows one message and
        /// usually focuses the field at fault. The serial must pass the empty and numeric checks
        /// before the book-range, duplicate and voided checks, because each of those converts it
        /// with Convert.ToInt64.
        /// </summary>
        private bool isDataEntryValid()
        {
           
            if (this.bankAccountId <= 0)
            {
                FarsiMSGBox.Show("شماره حساب بانک نامشخص است");
                return false;
            }
            ChequeManager chqMng = new ChequeManager();
            if (this.getIssueDate() <= 0)
            {
                FarsiMSGBox.Show("تاريخ صدور چک انتخاب نشده است");

                this.faDate1.Focus();
                return false;
            }

            if (!FiscalYears.isInFiscalYear(this.getIssueDate(), AccountingVariables.FiscalYearId))
            {
                string msg = "تاريخ انتخاب شده در محدوده سال مالي نيست";
                msg += "\nتاريخ شروع سال مالي :" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString();
                msg += "\nتاريخ پايان سال مالي :" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString();
                FarsiMSGBox.Show(msg);

                this.faDate1.Focus();
                return false;
            }
            // When the stored setting for the fiscal year has a positive ToDate, the issue date
            // must be later than it. An issue date equal to ToDate is rejected as well.
            DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel obj = new LoanCenter.Models.DaftarElectronicSettingModel();
            var result = obj.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            db.DisConnect();
            if (result.ToDate > 0)
            {
                long issue = this.faDate1.GetDateLong();
                if (issue <= result.ToDate)
                {
                    FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(result.ToDate) + " می باشد" + Environment.NewLine + "تاریخ کاهش سپرده نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }

            if (this.amount.Text.Trim().Equals(""))
            {
                FarsiMSGBox.Show("مبلغ چك را وارد كنيد");
                this.amount.Focus();
                return false;
            }
            // The amount is converted only after removeNonNumericChar, so the number checked can
            // differ from the text shown.
            if (Convert.ToDecimal(commonFunction.removeNonNumericChar(this.amount.Text)) <= 0)
            {
                FarsiMSGBox.Show("مبلغ چك را وارد كنيد");
                this.amount.Focus();
                return false;
            }
            // The amount may equal the balance but not exceed it. With a remaining balance of
            // 5000000, an amount of 5000000 passes and 5000001 fails.
            if (this.BankRemain.Value < Convert.ToInt64(commonFunction.removeNonNumericChar(this.amount.Text)))
            {
                FarsiMSGBox.Show("مبلغ انتخاب شده از مانده بانک  بيشتر است");
                this.amount.Focus();
                return false;
            }
            if (this.serialNo.Text.Trim().Equals(""))
            {
                FarsiMSGBox.Show("شماره سريال چك را وارد كنيد");
                this.serialNo.Focus();
                return false;
            }
            try
            {
                // Used only as a parse test; the result is discarded. Any exception, such as
                // letters or a value beyond the long range, is reported as non-numeric.
                Convert.ToInt64(serialNo.Text);
            }
            catch
            {
                FarsiMSGBox.Show("شماره سريال بايد عددي باشد");
                this.serialNo.Focus();
                return false;
            }
            if (!this.isValidSerialNO())
            {
                FarsiMSGBox.Show("چنين شماره سريالي وجود ندارد");
                this.serialNo.Focus();
                return false;
            }
            if (this.isRepeatedSerialNo())
            {
                FarsiMSGBox.Show("شماره سريال تكراري است");
                this.serialNo.Focus();
                return false;
            }
            if (chqMng.isEbtaleCheque(this.orgId, Convert.ToInt64(this.serialNo.Text.Trim())))
            {
                FarsiMSGBox.Show("شماره سريال قبلا باطل شده است");
                this.serialNo.Focus();
                return false;
            }
            // A payee type is required. A personal payee needs only recieverName; a seller needs
            // all four account fields.
            if (!(this.rdoBoss.Checked || this.rdoSaller.Checked))
            {
                FarsiMSGBox.Show("تحويل گيرنده وجه مشخص نشده است");
                this.recieverName.Focus();
                return false;
            }
            if (this.rdoBoss.Checked)
            {
                if (this.recieverName.Text.Trim().Equals(""))
                {
                    FarsiMSGBox.Show("تحويل گيرنده وجه مشخص نشده است");
                    this.recieverName.Focus();
                    return false;
                }

            }

            if (this.rdoSaller.Checked)
            {
                if (this.recieverBankNo.Text.Trim().Equals(""))
                {
                    FarsiMSGBox.Show("شماره حساب تحويل گيرنده وجه مشخص نشده است");
                    this.recieverBankNo.Focus();
                    return false;
                }
                if (this.recieverName2.Text.Trim().Equals(""))
                {
                    FarsiMSGBox.Show("تحويل گيرنده وجه مشخص نشده است");
                    this.recieverName2.Focus();
                    return false;
                }
                if (this.recieverBankName.Text.Trim().Equals(""))
                {
                    FarsiMSGBox.Show("نام بانک حساب تحويل گيرنده وجه مشخص نشده است");
                    this.recieverBankName.Focus();
                    return false;
                }
                if (this.recieverBankBranch.Text.Trim().Equals(""))
                {
                    FarsiMSGBox.Show("نام شعبه حساب تحويل گيرنده وجه مشخص نشده است");
                    this.recieverBankBranch.Focus();
                    return false;
                }
            }
            

            return true;
        }
        private void button1_Click(object sender, EventArgs e)
        {

            // On success groupBox1 is disabled so the checked values cannot change before
            // getCheque reads them. The control box is removed, so the form can then close only
            // through button3, now relabelled, or through button2, which cancels.
            if (!this.isDataEntryValid())
                return;
            this.winState = vars.NEXT_STATE;
            this.groupBox1.Enabled = false;
            this.button1.Enabled = false;
            this.button2.Visible = true;
            this.btnPrint.Visible = true;
            this.button3.Text = "ثبت چک";
            this.button3.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.ControlBox = false;
        }
        private void rdoSaller_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rdoSaller.Checked)
                return;
            recieverName.Enabled = this.rdoBoss.Checked;
            recieverBankNo.Enabled = this.rdoSaller.Checked;
            recieverName2.Enabled = this.rdoSaller.Checked;
            recieverBankName.Enabled = this.rdoSaller.Checked;
            recieverBankBranch.Enabled = this.rdoSaller.Checked;
        }
        /// <summary>
        /// Builds the cheque from the current control values. The receive date is the issue date
        /// and sessionID is -1. Convert.ToInt64 on the serial throws if the serial is not numeric,
        /// so this belongs after validation. When rdoBoss is unchecked, the else branch fills the
        /// payee from the seller account fields.
        /// </summary>
        public chequeClass getCheque()
        {
            ChequeManager chqMng = new ChequeManager();
            chequeClass chq = new chequeClass();
            chq.chequeId = this.chequeId;
            chq.amount = Convert.ToDecimal(commonFunction.removeNonNumericChar(this.amount.Text));
            chq.bankAccountId = this.bankAccountId;
            chq.chequeBookId = this.chequeBookId;
            chq.issueDate = this.getIssueDate();
            chq.orgId = this.orgId;
            chq.receiveDate = this.getIssueDate();
            if (rdoBoss.Checked)
            {
                chq.recieverBankBranch = "";
                chq.recieverBankName = "";
                chq.recieverBankNo = "";
                chq.recieverBankNo = "";
                chq.recieverName = this.recieverName.Text.Trim();
            }
            else
            {
                chq.recieverBankBranch = this.recieverBankBranch.Text.Trim();
                chq.recieverBankName = this.recieverBankName.Text.Trim();
                chq.recieverBankNo = this.recieverBankName.Text.Trim();
                chq.recieverBankNo = this.recieverBankNo.Text.Trim();
                chq.recieverName = this.recieverName2.Text.Trim();
            }
            chq.serialNo = Convert.ToInt64(this.serialNo.Text.Trim());
            chq.sessionID = -1;
            chq.signer1 = this.signer1.Text.Trim();
            chq.signer2 = this.signer2.Text.Trim();
            chq.signer3 = this.signer3.Text.Trim();
            chq.signer4 = this.signer4.Text.Trim();
            chq.signer5 = this.signer5.Text.Trim();

            return chq;
        }

        private void amount_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit, including the programmatic assignment in the constructor.
            Common.CF.repairTextBoxToCurency(this.amount);
        }

        private void btnSelectChequeBook_Click(object sender, EventArgs e)
        {
            // After the cheque-book dialog closes, everything is reloaded so the serial, account
            // text and balance follow whichever book is now active.
            frmChequeBooks frm = new frmChequeBooks(this.orgId);
            frm.ShowDialog();
            LoadSerialAndRemain();
        }

        /// <summary>
        /// Reads the balance for the new date with the current bankAccountId. An invalid date shows
        /// 0, and isDataEntryValid then rejects any positive amount.
        /// </summary>
        private void faDate1_DateChanged(object sender, EventArgs e)
        {
            if (faDate1.IsValidDate())
            {
                DBAccess db = commonFunction.getDB();
                BalanceManager blMng = new BalanceManager(this.orgId);
                AccountBalanceClass abc = blMng.getAccountBalance(this.bankAccountId, AccountingVariables.FiscalYearId, faDate1.GetDateLong(), true, db);
                db.Clear();

                if (abc == null)
                    BankRemain.Value = 0;
                else
                    BankRemain.Value = (long)abc.debtorRemain;
            }
            else
            {
                BankRemain.Value = 0;
            }
          
        }

        /// <summary>
        /// Visible only after a successful confirm; it discards the confirmed cheque by resetting
        /// winState before closing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            winState = vars.CANCEL_STATE;
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints from the locked, already validated values, so the printed cheque matches what
            // getCheque later returns.
            frmPrintCheque frm = new frmPrintCheque(this.getCheque());
            frm.ShowDialog();
        }

        private void frmIssueCheque_KeyDown(object sender, KeyEventArgs e)
        {
            // All key handling is delegated; KeyPreview is on, so the form sees keys before the
            // focused control.
            Common.CF.HandleKeyDown(this, sender, e);
        }

        
    }
}
