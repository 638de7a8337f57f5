/*
 * Shows a Windows Forms dialog that creates a new account or edits an existing one, optionally
 * under a parent account. The constructor stores orgId, parent and account, then loadData fills
 * the controls: from the account when editing, or with a proposed code when creating, and with
 * classification copied from the parent and locked when there is one. Two change handlers keep the
 * classification controls consistent with the chosen type and with the bank flag. The confirm
 * button runs isDataEntryValid, which checks required fields and queries the accounts table for
 * duplicate codes and DaftarKolNum values. SaveAccount then inserts or updates the row, logs the
 * event and sets winState to NEXT_STATE before the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Common;

namespace AccountingEngin
{
    /// <summary>
    /// winState and getAccount carry the form's result: winState becomes NEXT_STATE only after
    /// SaveAccount returns, and getAccount returns the object SaveAccount wrote.
    /// </summary>
    public class frmAccountEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// The selected index (0–7, matching the eight items added in InitializeComponent) is what
        /// gets stored as accountType, so reordering the items changes saved data and the branches
        /// in accountType_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox accountType;
        /// <summary>
        /// Holds three items; its index is stored as accountBase, and
        /// accountType_SelectedIndexChanged and isBankAccount_CheckedChanged both set it directly.
        /// </summary>
        private System.Windows.Forms.ComboBox accountBase;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// MaxLength 12 keeps the text within the range that Convert.ToInt64 accepts in
        /// isDataEntryValid and SaveAccount.
        /// </summary>
        private System.Windows.Forms.TextBox accountCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox isPermanent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox bankAccountNo;
        private System.Windows.Forms.Label lblBankAccount;
        private System.Windows.Forms.TextBox bankAccountName;
        private System.Windows.Forms.Label lblBranchName;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.TextBox bankAccountBranch;
        private System.Windows.Forms.CheckBox isRevenue;
        private System.Windows.Forms.CheckBox isCost;
        private System.Windows.Forms.CheckBox isBankAccount;
        private System.Windows.Forms.CheckBox isInbalance;
        private System.Windows.Forms.CheckBox isActive;
        private System.Windows.Forms.CheckBox isSystemic;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblParentTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Index of one of four items, stored as accgroup.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbaccGroup;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Index of one of nineteen items, stored as tabagheh.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTabagheh;
        public System.Windows.Forms.Label label8;
        /// <summary>
        /// MaxLength 5, so the largest value that can be typed is 99999.
        /// </summary>
        public System.Windows.Forms.TextBox txtDaftarKolNum;

        /// <summary>
        /// Null means the account is top level: SaveAccount gives it parentId 0 and
        /// MainAccountLevel, and validation then requires a positive, unique DaftarKolNum.
        /// </summary>
        private AccountClass parent = null;
        /// <summary>
        /// Null means a new account is being created; SaveAccount builds it and assigns it here, so
        /// after a save it is never null.
        /// </summary>
        private AccountClass account = null;
        /// <summary>
        /// Passed to the code generator for new accounts and written as orgId on inserted rows;
        /// edits keep the orgId already on the account.
        /// </summary>
        private long orgId = -1;


        /// <summary>
        /// Stays CANCEL_STATE if the form is closed by the close button, by Escape, or by a failed
        /// save.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;

        /// <summary>
        /// enabled controls only whether the account code can be typed; loadData and the systemic
        /// check below may disable other controls independently.
        /// </summary>
        public frmAccountEdit(long orgId, AccountClass parent,AccountClass account, bool enabled)
        {
            InitializeComponent();

            this.parent = parent;
            this.account = account;
            this.orgId = orgId;

            if (parent != null)
            {
                lblParentTitle.Text = parent.title;
            }
            accountCode.Enabled = enabled;

            // Runs after the parent label is set and before the systemic lock, because the change
            // handlers fired inside loadData can re-enable controls.
            loadData();

            if (account != null)
            {
                // Top-level systemic accounts (parentId 0 or less) get their code, classification
                // and flags locked; only title, DaftarKolNum and bank text stay editable.
                if (account.isSystemic && account.parentId<=0)
                {
                    accountCode.Enabled = false;
                    accountType.Enabled = false;
                    accountBase.Enabled = false;
                    cmbaccGroup.Enabled = false;
                    cmbTabagheh.Enabled = false;
                    isInbalance.Enabled = false;
                    isActive.Enabled = false;
                    isBankAccount.Enabled = false;
                    isPermanent.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the controls from parent and account. Setting SelectedIndex or Checked here fires
        /// the change handlers, so the order of assignments decides which values survive.
        /// </summary>
        private void loadData()
        {
            // isSystemic and isBankAccount are never enabled again in this form, so both are
            // read-only to the user and only loadData sets their values.
            isSystemic.Enabled = false;
            isBankAccount.Enabled = false;
            isBankAccount.Checked = false;

            if (parent != null)
            {
                accountType.Enabled = false;
                accountBase.Enabled = false;
                cmbaccGroup.Enabled = false;
                cmbTabagheh.Enabled = false;
                isCost.Enabled = false;
                isRevenue.Enabled = false;
                
                // This fires accountType_SelectedIndexChanged, which clears accountBase to -1 for
                // most types; accountBase is therefore assigned after accountType.
                accountType.SelectedIndex = parent.accountType;
                accountBase.SelectedIndex = parent.accountBase;
                cmbaccGroup.SelectedIndex = parent.accgroup;
                cmbTabagheh.SelectedIndex = parent.tabagheh;

                // Assigned after accountType so the parent's flags override the values the type
                // handler just forced.
                isCost.Checked = parent.isCost;
                isRevenue.Checked = parent.isRevenue;
                isBankAccount.Checked = parent.isBankAccount;

                // The type handler re-enables isPermanent and accountBase for types 0–4 and 7,
                // which is why both are disabled again here.
                isPermanent.Checked = parent.isPermanent;
                isPermanent.Enabled = false;
                isActive.Enabled = false;
                isInbalance.Enabled = false;
                accountBase.Enabled = false;
            }
            if (account == null)
            {
                // No existing account: only the code is prefilled; title and DaftarKolNum start
                // empty.
                accountCode.Text = Accounts.getProperAccountCode(this.orgId, parent).ToString();
            }
            else
            {
                title.Text = account.title;

                accountCode.Text = account.accountCode.ToString();
                // Same ordering as for the parent: accountType first, since its handler resets
                // accountBase, then the other indices.
                accountType.SelectedIndex = account.accountType;
                accountBase.SelectedIndex = account.accountBase;
                cmbaccGroup.SelectedIndex = account.accgroup;
                cmbTabagheh.SelectedIndex = account.tabagheh;
                txtDaftarKolNum.Text = account.DaftarKolNum.ToString();
                
                isCost.Checked = account.isCost;
                isRevenue.Checked = account.isRevenue;
                // Set after the combo indices, so for a bank account the bank handler forces all
                // four indices back to 0 and clears isCost and isRevenue assigned just above.
                isBankAccount.Checked = account.isBankAccount;
                bankAccountNo.Text = account.bankAccountNo;
                bankAccountName.Text = account.bankAccountName;
                bankAccountBranch.Text = account.bankAccountBranch;

                isInbalance.Checked = account.isInbalance;
                isActive.Checked = account.isActive;
                isPermanent.Checked = account.isPermanent;
                isSystemic.Checked = account.isSystemic;
            }
        }
        private void frmAccountEdit_Load(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Because loadData disables isBankAccount, this runs from the Checked assignments in
        /// loadData. The bank detail group is editable only while the box is checked.
        /// </summary>
        private void isBankAccount_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBox1.Enabled = isBankAccount.Checked;
            if(isBankAccount.Checked)
            {

                // accountType is set before accountBase because the type handler clears
                // accountBase to -1; setting accountBase afterwards leaves it at 0.
                accountType.SelectedIndex = 0;
                accountType.Enabled = false;
                accountBase.SelectedIndex = 0;
                accountBase.Enabled = false;
                cmbaccGroup.SelectedIndex = 0;
                cmbaccGroup.Enabled = false;
                cmbTabagheh.SelectedIndex = 0;
                cmbTabagheh.Enabled = false;
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
            }
            else
            {
                // Unchecking re-enables the controls but keeps whatever values they hold.
                accountBase.Enabled = true;
                accountType.Enabled = true;
                cmbaccGroup.Enabled = true;
                cmbTabagheh.Enabled = true;
                isCost.Enabled = true;
                isRevenue.Enabled = true;
            }
        }

        /// <summary>
        /// Types 0–4 and 7 share one branch: cost and revenue cleared, permanent checked but
        /// editable, base cleared for the user to choose. Type 5 forces revenue, non-permanent and
        /// base 1; type 6 forces cost, non-permanent and base 0. An index of -1 matches no branch
        /// and changes nothing.
        /// </summary>
        private void accountType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (accountType.SelectedIndex == 0)
            {
                // Every branch disables isCost and isRevenue, so once a type is chosen these flags
                // follow the type and cannot be toggled by hand.
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
                isPermanent.Checked = true;
                isPermanent.Enabled = true;
                accountBase.Enabled = true;
                // Clearing the base forces a fresh choice; isDataEntryValid rejects the form while
                // accountBase is -1.
                accountBase.SelectedIndex = -1;
            }
            else if (accountType.SelectedIndex == 1)
            {
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
                isPermanent.Checked = true;
                isPermanent.Enabled = true;
                accountBase.Enabled = true;
                accountBase.SelectedIndex = -1;
            }
            else if (accountType.SelectedIndex == 2)
            {
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
                isPermanent.Checked = true;
                isPermanent.Enabled = true;
                accountBase.Enabled = true;
                accountBase.SelectedIndex = -1;
            }
            else if (accountType.SelectedIndex == 3)
            {
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
                isPermanent.Checked = true;
                isPermanent.Enabled = true;
                accountBase.Enabled = true;
                accountBase.SelectedIndex = -1;
            }
            else if (accountType.SelectedIndex == 4)
            {
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
                isPermanent.Checked = true;
                isPermanent.Enabled = true;
                accountBase.Enabled = true;
                accountBase.SelectedIndex = -1;
            }
            else if (accountType.SelectedIndex == 5)
            {
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = true;
                isRevenue.Enabled = false;
                isPermanent.Checked = false;
                isPermanent.Enabled = false;
                accountBase.SelectedIndex = 1;
                accountBase.Enabled = false;
            }
            else if (accountType.SelectedIndex == 6)
            {
                isCost.Checked = true;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
                isPermanent.Checked = false;
                isPermanent.Enabled = false;
                accountBase.SelectedIndex = 0;
                accountBase.Enabled = false;
            }
            else if (accountType.SelectedIndex == 7)
            {
                isCost.Checked = false;
                isCost.Enabled = false;
                isRevenue.Checked = false;
                isRevenue.Enabled = false;
                isPermanent.Checked = true;
                isPermanent.Enabled = true;
                accountBase.Enabled = true;
                accountBase.SelectedIndex = -1;
            }
        }

        private void accountBase_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        
        /// <summary>
        /// Returns false at the first failing check after focusing its control and showing a
        /// message. Checks run in this order: title, code, numeric code, DaftarKolNum, database
        /// duplicates, the four combos, then bank details.
        /// </summary>
        private Boolean isDataEntryValid()
        {
            if (title.Text.Trim().Equals(""))
            {
                title.Focus();
                common.FarsiMSGBox.Show("عنوان حساب را وارد كنيد");
                return false;
            }
            else if (accountCode.Text.Trim().Equals(""))
            {
                accountCode.Focus();
                common.FarsiMSGBox.Show("کد حساب را وارد كنيد");
                return false;
            }
            try
            {
                // Only the parse result matters here; a non-numeric or overflowing code lands in
                // the catch.
                System.Convert.ToInt64(accountCode.Text.Trim());
            }
            catch
            {
                accountCode.Focus();
                common.FarsiMSGBox.Show("کد حساب بايد عددي باشد");
                return false;
            }
            if (txtDaftarKolNum.Text != "")
            {
                // Top-level accounts need a positive ledger number; child accounts need only a
                // number.
                if (parent == null)
                {
                    long daftarkol = -1;
                    // A failed parse leaves daftarkol at 0, so "abc", "0" and "-3" are all
                    // rejected by the check below.
                    long.TryParse(txtDaftarKolNum.Text, out daftarkol);
                    if (daftarkol <= 0)
                    {
                        txtDaftarKolNum.Focus();
                        common.FarsiMSGBox.Show("شماره دفتر کل بايد عددي باشد");
                        return false;
                    }
                }
                else
                {
                    long childDaftarkol;
                    if (!long.TryParse(txtDaftarKolNum.Text.Trim(), out childDaftarkol))
                    {
                        txtDaftarKolNum.Focus();
                        common.FarsiMSGBox.Show("شماره دفتر کل بايد عددي باشد");
                        return false;
                    }
                }
            }
            // A blank value on a top-level account becomes "0", which skips the duplicate queries
            // below and is saved as 0. A child with a blank value is also saved as 0 by
            // SaveAccount.
            if (txtDaftarKolNum.Text == "" && parent == null)
                txtDaftarKolNum.Text = "0";

            common.DBAccess db = common.commonFunction.getDB();

            // Every return after this point calls DisConnect before leaving.
            db.KeepConnection = true;

            AccountClass   accountObject = Accounts.getAccountByCode(db,System.Convert.ToInt64(accountCode.Text.Trim()));
            
            // An existing row with this code is accepted only when it is the account being edited.
            // Example: editing account 15 with code 1101 passes if the lookup returns account 15
            // and fails if it returns account 22; a new account always fails.
            if(accountObject!=null)
            {
                bool found = true;
                if (account == null)
                {
                    found = false;
                }
                else
                {
                    if (accountObject.accountId != account.accountId)
                    {
                        found = false;
                    }
                }
                if (!found)
                {
                    db.DisConnect();
                    db.Clear();
                    accountCode.Focus();
                    common.FarsiMSGBox.Show("کد حساب تکراري و مربوط به حساب زير مي باشد\n" + accountObject.title);
                    return false;
                }

                // Clears the condition, fields and order left by the code lookup so the raw
                // SelectSql below runs alone.
                db.RemoveCondition();
                db.ResetFieldCount();
                db.RemoveOrderBy();
                db.SelectSql = "";
                // Here accountObject is the edited account itself, so the count excludes it and
                // any other row with the same DaftarKolNum blocks the save.
                if (parent == null && txtDaftarKolNum.Text != "0")
                {
                    db.SelectSql = "select count(accountid) countacc from accounts where DaftarKolNum=" + long.Parse(txtDaftarKolNum.Text.Trim()).ToString() + " and accountid != " + accountObject.accountId.ToString();
                    DataSet ds = db.GetDataSet();
                    if (!common.commonFunction.isDataSetEmpty(ds))
                    {
                        if (int.Parse(ds.Tables[0].Rows[0]["countacc"].ToString()) > 0)
                        {
                            db.DisConnect();
                            txtDaftarKolNum.Focus();
                            common.FarsiMSGBox.Show("شماره دفتر کل وارد شده تکراری می باشد");
                            return false;
                        }
                    }
                }
            
            }
            else
            {
                // Reached when no row has the typed code, for both new accounts and edited
                // accounts whose code changed; an edited account is excluded by its own id.
                if (parent == null && txtDaftarKolNum.Text != "0")
                {
                    db.RemoveCondition();
                    db.ResetFieldCount();
                    // No account has this code, so any other row with this ledger number and a
                    // positive id is a duplicate.
                    db.SelectSql = "select accountid from accounts where DaftarKolNum=" + long.Parse(txtDaftarKolNum.Text.Trim()).ToString() + (account != null ? " and accountid != " + account.accountId.ToString() : "");
                    
                    DataSet ds = db.GetDataSet();
                    if (!common.commonFunction.isDataSetEmpty(ds))
                    {
                        if (int.Parse(ds.Tables[0].Rows[0]["accountid"].ToString()) > 0)
                        {
                            db.DisConnect();
                            txtDaftarKolNum.Focus();
                            common.FarsiMSGBox.Show("شماره دفتر کل وارد شده تکراری می باشد");
                            return false;
                        }
                    }
                }
            }
            db.DisConnect();
            db.Clear();
            
            // Combos are checked after the database work; a type change that cleared accountBase
            // is caught here.
            if (accountType.SelectedIndex == -1)
            {
                accountType.Focus();
                common.FarsiMSGBox.Show("نوع حساب را تعيين كنيد");
                return false;
            }
            else if (accountBase.SelectedIndex == -1)
            {
                accountBase.Focus();
                common.FarsiMSGBox.Show("ماهيت حساب را تعيين كنيد");

                return false;
            }
            else if (cmbaccGroup.SelectedIndex == -1)
            {
                cmbaccGroup.Focus();
                common.FarsiMSGBox.Show("گروه حساب را تعيين كنيد");
                return false;
            }
            else if (cmbTabagheh.SelectedIndex == -1)
            {
                cmbTabagheh.Focus();
                common.FarsiMSGBox.Show("طبقه حساب را تعيين كنيد");
                return false;
            }
            else
            {
                // Bank details are required only when the bank flag is checked; otherwise their
                // text is still saved as typed.
                if(isBankAccount.Checked)
                {
                    if(bankAccountNo.Text.Trim().Equals(""))
                    {
                        bankAccountNo.Focus();
                        common.FarsiMSGBox.Show("شماره حساب بانکي را وارد كنيد");
                        return false;
                    }
                    try
                    {
                        // The number must parse as a decimal and be greater than zero, but the
                        // trimmed text, including leading zeros such as "00123", is what
                        // SaveAccount stores.
                        System.Convert.ToDecimal(bankAccountNo.Text.Trim());
                    }
                    catch
                    {
                        bankAccountNo.Focus();
                        common.FarsiMSGBox.Show("شماره حساب بانکي را بصورت عددي وارد كنيد");

                        return false;
                    }
                    if(System.Convert.ToDecimal(bankAccountNo.Text.Trim()) <= Decimal.Zero)
                    { 
                        bankAccountNo.Focus();
                        common.FarsiMSGBox.Show("شماره حساب بانکي را بصورت عددي بزرگتر از 0 وارد كنيد");

                        return false;
                    }
                    if (bankAccountName.Text.Trim().Equals(""))
                    {
                        bankAccountName.Focus();
                        common.FarsiMSGBox.Show("نام بانک را وارد كنيد");

                        return false;
                    }
                    if (bankAccountBranch.Text.Trim().Equals(""))
                    {
                        bankAccountBranch.Focus();
                        common.FarsiMSGBox.Show("نام شعبه را وارد كنيد");

                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Saves only when validation passes; winState is set after SaveAccount returns, so an
        /// exception there leaves it at CANCEL_STATE.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (!isDataEntryValid()) return;

            SaveAccount();
            winState = common.vars.NEXT_STATE;
            Close();
        }

        /// <summary>
        /// Builds or updates the account object from the controls, then writes every column in one
        /// insert or update on the accounts table and records an event log entry. For a child
        /// insert, the parent's haschild flag is written first.
        /// </summary>
        public void SaveAccount()
        {
            common.DBAccess db = common.commonFunction.getDB("accounts");
            bool is_insert =false;
            
            if (account == null)
            {
                is_insert = true;
                account = new AccountClass();
                // The new id is taken from the same accounts table builder that performs the
                // insert below.
                account.accountId = db.GetProperValue("accountId");
                account.hasChild = false;
                account.orgId = orgId;

                if(parent==null)
                {
                    account.parentId = 0;
                    account.accountLevel = AccountingVariables.MainAccountLevel;
                }
                else
                {
                    common.DBAccess db1 = common.commonFunction.getDB();
                    
                    account.parentId = parent.accountId;

                    AccountClass parentAccount = Accounts.getAccountById(db1, parent.accountId);
                    parentAccount.hasChild = true;

                    db1.Clear();

                    // The parent's haschild update reuses db, so its field and condition are
                    // cleared afterwards; otherwise they would carry into the insert of the new
                    // row.
                    db.SetCondition("accountId=" +parent.accountId.ToString());
                    db.AddBoolean("haschild", true);
                    db.Update();
                    db.ResetFieldCount();
                    db.RemoveCondition();
                    
                    // A child sits one level below its parent, for example parent level 2 gives 3.
                    account.accountLevel = parent.accountLevel + 1;
                }
            }


            account.accountBase = accountBase.SelectedIndex;
            account.accountCode =System.Convert.ToInt64(accountCode.Text.Trim());
            account.accountType = accountType.SelectedIndex;
            account.accgroup = cmbaccGroup.SelectedIndex;
            account.tabagheh = cmbTabagheh.SelectedIndex;
            // Reset to 0 first so a blank box, allowed for child accounts, stores 0 instead of
            // keeping the previous value.
            account.DaftarKolNum = 0;
            if(txtDaftarKolNum.Text != "")account.DaftarKolNum = long.Parse(txtDaftarKolNum.Text.Trim());
            
            account.bankAccountBranch = bankAccountBranch.Text.Trim();
            account.bankAccountName = bankAccountName.Text.Trim();
            account.bankAccountNo = bankAccountNo.Text.Trim();

            account.isActive = isActive.Checked;
            account.isBankAccount = isBankAccount.Checked;
            account.isCost = isCost.Checked;
            account.isInbalance = isInbalance.Checked;
            account.isPermanent = isPermanent.Checked;
            account.isRevenue = isRevenue.Checked;
            account.isSystemic = isSystemic.Checked;
            account.title = title.Text.Trim();
            
     
            // All columns are written for both insert and update; on update, orgId, parentId,
            // hasChild and accountLevel come unchanged from the loaded account.
            db.AddLong("accountId", account.accountId);
            db.AddLong("orgId",account.orgId);
            db.AddString("title",account.title);
            db.AddBoolean("isInbalance",account.isInbalance);
            db.AddBoolean("isActive",account.isActive);
            db.AddLong("parentId",account.parentId);
            db.AddBoolean("hasChild",account.hasChild);
            db.AddBoolean("isBankAccount",account.isBankAccount);
            db.AddInteger("accountBase",account.accountBase);
            db.AddInteger("accountType",account.accountType);
            db.AddInteger("accgroup",account.accgroup);
            db.AddInteger("tabagheh",account.tabagheh);
            db.AddLong("DaftarKolNum", account.DaftarKolNum);
            db.AddBoolean("isCost",account.isCost);
            db.AddBoolean("isRevenue",account.isRevenue);
            db.AddLong("accountCode",account.accountCode);
            db.AddBoolean("isPermanent",account.isPermanent);
            db.AddInteger("accountLevel",account.accountLevel);
            db.AddBoolean("isSystemic",account.isSystemic);
            db.AddString("bankAccountBranch", account.bankAccountBranch);
            db.AddString("bankAccountName", account.bankAccountName);
            db.AddString("bankAccountNo", account.bankAccountNo);
       
            // Updates are limited to the row with this accountId; inserts use the id taken from
            // GetProperValue.
            if (is_insert)
            {
                db.Insert();
            }
            else
            {
                db.SetCondition("accountId="+account.accountId.ToString());
                db.Update();
            }
            db.Clear();

            // Logged after the write, as an insert or an update according to is_insert.
            common.EventsLogClass ev = new common.EventsLogClass("حساب ها", account.title, account.accountId, account.accountCode, is_insert ? common.EventLogOperation.Insert : common.EventLogOperation.Update);
            common.EventsLogManager.SaveEvent(ev);

        }



        /// <summary>
        /// Returns null only when the form was opened for a new account and no save took place.
        /// </summary>
        public AccountClass getAccount()
        {
            return account;
        }



        /// <summary>
        /// Leaves winState unchanged; this button is also the form's CancelButton, so Escape
        /// reaches it.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// KeyPreview is on, so the form receives key presses before the focused control and passes
        /// each one to Common.CF.HandleKeyDown.
        /// </summary>
        private void frmAccountEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string keyCodestr = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region کد طراحی شده توسط فرم ویندوز

        /// <summary>
        /// Owns imageList1, which Dispose releases through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountEdit));
            this.accountType = new System.Windows.Forms.ComboBox();
            this.accountBase = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.accountCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.isPermanent = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bankAccountNo = new System.Windows.Forms.TextBox();
            this.lblBankAccount = new System.Windows.Forms.Label();
            this.bankAccountName = new System.Windows.Forms.TextBox();
            this.lblBranchName = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.bankAccountBranch = new System.Windows.Forms.TextBox();
            this.isRevenue = new System.Windows.Forms.CheckBox();
            this.isCost = new System.Windows.Forms.CheckBox();
            this.isBankAccount = new System.Windows.Forms.CheckBox();
            this.isInbalance = new System.Windows.Forms.CheckBox();
            this.isActive = new System.Windows.Forms.CheckBox();
            this.isSystemic = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDaftarKolNum = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTabagheh = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbaccGroup = new System.Windows.Forms.ComboBox();
            this.lblParentTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // accountType
            // 
            this.accountType.BackColor = System.Drawing.Color.White;
            this.accountType.FormattingEnabled = true;
            this.accountType.Items.AddRange(new object[] {
            "دارایی جاری",
            "بدهي جاری",
            "سرمايه",
            "دارایی غیر جاری",
            "بدهی غیر جاری",
            "درآمد",
            "هزینه",
            "حساب های انتظامی"});
            this.accountType.Location = new System.Drawing.Point(348, 129);
            this.accountType.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.accountType.Name = "accountType";
            this.accountType.Size = new System.Drawing.Size(235, 22);
            this.accountType.TabIndex = 520;
            this.accountType.SelectedIndexChanged += new System.EventHandler(this.accountType_SelectedIndexChanged);
            // 
            // accountBase
            // 
            this.accountBase.BackColor = System.Drawing.Color.White;
            this.accountBase.FormattingEnabled = true;
            this.accountBase.Items.AddRange(new object[] {
            "بدهكار",
            "بستانكار",
            "بدهکار بستانکار"});
            this.accountBase.Location = new System.Drawing.Point(347, 157);
            this.accountBase.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.accountBase.Name = "accountBase";
            this.accountBase.Size = new System.Drawing.Size(235, 22);
            this.accountBase.TabIndex = 521;
            this.accountBase.SelectedIndexChanged += new System.EventHandler(this.accountBase_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(589, 131);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 525;
            this.label6.Text = "نوع حساب :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // accountCode
            // 
            this.accountCode.BackColor = System.Drawing.Color.White;
            this.accountCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.accountCode.Location = new System.Drawing.Point(347, 94);
            this.accountCode.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.accountCode.MaxLength = 12;
            this.accountCode.Name = "accountCode";
            this.accountCode.Size = new System.Drawing.Size(235, 22);
            this.accountCode.TabIndex = 519;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(589, 95);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 524;
            this.label4.Text = "کد حساب :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(586, 159);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 523;
            this.label3.Text = "ماهيت حساب :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // title
            // 
            this.title.BackColor = System.Drawing.Color.White;
            this.title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.title.Location = new System.Drawing.Point(348, 60);
            this.title.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.title.MaxLength = 100;
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(235, 22);
            this.title.TabIndex = 518;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(589, 61);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 522;
            this.label1.Text = "عنوان حساب :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // isPermanent
            // 
            this.isPermanent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isPermanent.Location = new System.Drawing.Point(51, 240);
            this.isPermanent.Name = "isPermanent";
            this.isPermanent.Size = new System.Drawing.Size(248, 24);
            this.isPermanent.TabIndex = 535;
            this.isPermanent.Text = "اين حساب يک حساب دائمي است";
            this.isPermanent.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bankAccountNo);
            this.groupBox1.Controls.Add(this.lblBankAccount);
            this.groupBox1.Controls.Add(this.bankAccountName);
            this.groupBox1.Controls.Add(this.lblBranchName);
            this.groupBox1.Controls.Add(this.lblBankName);
            this.groupBox1.Controls.Add(this.bankAccountBranch);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(6, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(293, 117);
            this.groupBox1.TabIndex = 530;
            this.groupBox1.TabStop = false;
            // 
            // bankAccountNo
            // 
            this.bankAccountNo.BackColor = System.Drawing.Color.White;
            this.bankAccountNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bankAccountNo.Location = new System.Drawing.Point(17, 22);
            this.bankAccountNo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bankAccountNo.MaxLength = 20;
            this.bankAccountNo.Name = "bankAccountNo";
            this.bankAccountNo.Size = new System.Drawing.Size(141, 22);
            this.bankAccountNo.TabIndex = 0;
            // 
            // lblBankAccount
            // 
            this.lblBankAccount.Location = new System.Drawing.Point(163, 25);
            this.lblBankAccount.Name = "lblBankAccount";
            this.lblBankAccount.Size = new System.Drawing.Size(122, 16);
            this.lblBankAccount.TabIndex = 519;
            this.lblBankAccount.Text = "شماره حساب بانکي :";
            this.lblBankAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bankAccountName
            // 
            this.bankAccountName.BackColor = System.Drawing.Color.White;
            this.bankAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bankAccountName.Location = new System.Drawing.Point(17, 50);
            this.bankAccountName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bankAccountName.MaxLength = 35;
            this.bankAccountName.Name = "bankAccountName";
            this.bankAccountName.Size = new System.Drawing.Size(141, 22);
            this.bankAccountName.TabIndex = 1;
            // 
            // lblBranchName
            // 
            this.lblBranchName.Location = new System.Drawing.Point(163, 81);
            this.lblBranchName.Name = "lblBranchName";
            this.lblBranchName.Size = new System.Drawing.Size(122, 16);
            this.lblBranchName.TabIndex = 526;
            this.lblBranchName.Text = "نام شعبه :";
            this.lblBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBankName
            // 
            this.lblBankName.Location = new System.Drawing.Point(163, 53);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(122, 16);
            this.lblBankName.TabIndex = 524;
            this.lblBankName.Text = "نام بانک :";
            this.lblBankName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bankAccountBranch
            // 
            this.bankAccountBranch.BackColor = System.Drawing.Color.White;
            this.bankAccountBranch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bankAccountBranch.Location = new System.Drawing.Point(17, 78);
            this.bankAccountBranch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bankAccountBranch.MaxLength = 35;
            this.bankAccountBranch.Name = "bankAccountBranch";
            this.bankAccountBranch.Size = new System.Drawing.Size(141, 22);
            this.bankAccountBranch.TabIndex = 2;
            // 
            // isRevenue
            // 
            this.isRevenue.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.isRevenue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isRevenue.Location = new System.Drawing.Point(335, 240);
            this.isRevenue.Name = "isRevenue";
            this.isRevenue.Size = new System.Drawing.Size(248, 24);
            this.isRevenue.TabIndex = 533;
            this.isRevenue.Text = "اين سرفصل از گروه درآمد ها است";
            this.isRevenue.UseVisualStyleBackColor = true;
            // 
            // isCost
            // 
            this.isCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isCost.Location = new System.Drawing.Point(335, 268);
            this.isCost.Name = "isCost";
            this.isCost.Size = new System.Drawing.Size(248, 24);
            this.isCost.TabIndex = 534;
            this.isCost.Text = "اين سرفصل از گروه هزينه ها است";
            this.isCost.UseVisualStyleBackColor = true;
            // 
            // isBankAccount
            // 
            this.isBankAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isBankAccount.Location = new System.Drawing.Point(65, 24);
            this.isBankAccount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.isBankAccount.Name = "isBankAccount";
            this.isBankAccount.Size = new System.Drawing.Size(234, 20);
            this.isBankAccount.TabIndex = 529;
            this.isBankAccount.Text = "اين سرفصل يک حساب بانکي است";
            this.isBankAccount.UseVisualStyleBackColor = true;
            this.isBankAccount.CheckedChanged += new System.EventHandler(this.isBankAccount_CheckedChanged);
            // 
            // isInbalance
            // 
            this.isInbalance.Checked = true;
            this.isInbalance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isInbalance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isInbalance.Location = new System.Drawing.Point(51, 184);
            this.isInbalance.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.isInbalance.Name = "isInbalance";
            this.isInbalance.Size = new System.Drawing.Size(248, 24);
            this.isInbalance.TabIndex = 531;
            this.isInbalance.Text = "حساب در تراز باشد";
            this.isInbalance.UseVisualStyleBackColor = true;
            // 
            // isActive
            // 
            this.isActive.Checked = true;
            this.isActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isActive.Location = new System.Drawing.Point(51, 212);
            this.isActive.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.isActive.Name = "isActive";
            this.isActive.Size = new System.Drawing.Size(248, 24);
            this.isActive.TabIndex = 532;
            this.isActive.Text = "حساب فعال باشد";
            this.isActive.UseVisualStyleBackColor = true;
            // 
            // isSystemic
            // 
            this.isSystemic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isSystemic.Location = new System.Drawing.Point(51, 270);
            this.isSystemic.Name = "isSystemic";
            this.isSystemic.Size = new System.Drawing.Size(248, 24);
            this.isSystemic.TabIndex = 536;
            this.isSystemic.Text = "اين حساب يک حساب سيستمي است";
            this.isSystemic.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtDaftarKolNum);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cmbTabagheh);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmbaccGroup);
            this.groupBox2.Controls.Add(this.lblParentTitle);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.isBankAccount);
            this.groupBox2.Controls.Add(this.isSystemic);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.isPermanent);
            this.groupBox2.Controls.Add(this.title);
            this.groupBox2.Controls.Add(this.isRevenue);
            this.groupBox2.Controls.Add(this.isCost);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.isInbalance);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.isActive);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.accountCode);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.accountBase);
            this.groupBox2.Controls.Add(this.accountType);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(696, 338);
            this.groupBox2.TabIndex = 537;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "مشخصات حساب را تنظيم کنيد";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(589, 299);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.TabIndex = 544;
            this.label8.Text = "شماره دفتر کل :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDaftarKolNum
            // 
            this.txtDaftarKolNum.BackColor = System.Drawing.Color.White;
            this.txtDaftarKolNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDaftarKolNum.Location = new System.Drawing.Point(347, 298);
            this.txtDaftarKolNum.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtDaftarKolNum.MaxLength = 5;
            this.txtDaftarKolNum.Name = "txtDaftarKolNum";
            this.txtDaftarKolNum.Size = new System.Drawing.Size(235, 22);
            this.txtDaftarKolNum.TabIndex = 543;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(586, 216);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 542;
            this.label7.Text = "طبقه حساب :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTabagheh
            // 
            this.cmbTabagheh.BackColor = System.Drawing.Color.White;
            this.cmbTabagheh.FormattingEnabled = true;
            this.cmbTabagheh.Items.AddRange(new object[] {
            "موجودی نقد",
            "سپرده قانونی",
            "سرمايه گذاری در اوراق بهادار",
            "تسهیلات اعطايی و مطالبات",
            "دريافتنی ها",
            "دارايی های ثابت مشهود",
            "دارايی های نامشهود",
            "اقلام در راه",
            "هزينه ها",
            "سپرده های اعضاء",
            "بدهی به مؤسسات اعتباری",
            "پرداختنی ها",
            "ذخاير",
            "درآمدها",
            "حقوق مالکانه",
            "اندوخته ها",
            "سود و زيان",
            "حسا بهای انتظامی",
            "طرف حسا بهای انتظامی"});
            this.cmbTabagheh.Location = new System.Drawing.Point(347, 214);
            this.cmbTabagheh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbTabagheh.Name = "cmbTabagheh";
            this.cmbTabagheh.Size = new System.Drawing.Size(235, 22);
            this.cmbTabagheh.TabIndex = 541;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(586, 188);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 540;
            this.label5.Text = "گروه حساب :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbaccGroup
            // 
            this.cmbaccGroup.BackColor = System.Drawing.Color.White;
            this.cmbaccGroup.FormattingEnabled = true;
            this.cmbaccGroup.Items.AddRange(new object[] {
            "گروه حسا بهای بدهکار -اقلام بالای خط",
            "گروه حسا بهای بستانکار -اقلام بالای خط",
            "گروه حسا بهای بدهکار -اقلام زيرخط",
            "گروه حسا بهای بستانکار -اقلام زيرخط"});
            this.cmbaccGroup.Location = new System.Drawing.Point(347, 186);
            this.cmbaccGroup.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbaccGroup.Name = "cmbaccGroup";
            this.cmbaccGroup.Size = new System.Drawing.Size(235, 22);
            this.cmbaccGroup.TabIndex = 539;
            // 
            // lblParentTitle
            // 
            this.lblParentTitle.AutoEllipsis = true;
            this.lblParentTitle.Location = new System.Drawing.Point(327, 28);
            this.lblParentTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblParentTitle.Name = "lblParentTitle";
            this.lblParentTitle.Size = new System.Drawing.Size(258, 16);
            this.lblParentTitle.TabIndex = 538;
            this.lblParentTitle.Text = "-";
            this.lblParentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(589, 28);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 537;
            this.label2.Text = "حساب والد : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "OK.png";
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(626, 356);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 538;
            this.button1.Text = "تائيد";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "Sort1.png");
            // 
            // button2
            // 
            this.button2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.ImageKey = "Delete, Cancel.png";
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new System.Drawing.Point(545, 356);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 30);
            this.button2.TabIndex = 539;
            this.button2.Text = "بستن";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmAccountEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(717, 410);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccountEdit";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشخصات حساب";
            this.Load += new System.EventHandler(this.frmAccountEdit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccountEdit_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
