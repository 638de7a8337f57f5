/*
 * Splits the remaining creditor balance of one chosen account among member and heir accounts,
 * posts the split as one accounting document, and then writes a form-3 row for each recipient. The
 * constructor fills the account and fiscal-year combos. Picking an account calls LoadData, which
 * shows that account's balance. The OK button runs isDataEntryValid and then one of two creators,
 * chosen by radio button. One creator weights each account by its net credit in a chosen fiscal
 * year; the other weights by loan payments in the current year, mapped through the CORK code pairs
 * that the settings dialog supplies. Both creators build the document rows from a DataTable, save
 * through DocWorker, and then replace each recipient's form-3 row.
 */
using common;
using Common;
using LoanCenter;
using LoanCenter.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ListItem = System.Web.UI.WebControls.ListItem;


namespace AccountingEngin
{
    /// <summary>
    /// A dockable window built on DockContent from the WeifenLuo docking library. All its work runs
    /// synchronously on the UI thread, and Application.DoEvents calls keep the progress forms
    /// painting during long steps.
    /// </summary>
    public class frmDistributeKarmozd : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region Fields
        
        private Button btnClose;
        private Button btnOK;
        private GroupBox groupBox1;
        /// <summary>
        /// Hidden label (Visible is false in InitializeComponent) that holds the selected account's
        /// creditor remain as raw, unformatted text. isDataEntryValid parses it as the upper bound
        /// for the typed amount, and btnOK_Click skips distribution when it reads exactly "0".
        /// </summary>
        private Label lblKarmozeRemain;
        private Label lblDocNo;
        private Label label5;
        private GroupBox groupBox2;
        private TextBox txtKarmozdRemain;
        private Label label3;
        /// <summary>
        /// Issue date of the new document. It must fall inside the current fiscal year and come
        /// strictly after the electronic ledger's last sent date.
        /// </summary>
        private FaDate faDate1;
        private Label label2;
        private Label label6;
        private Label label1;
        private RadioButton rdoBasedOnPayVams;
        private RadioButton rdoBaseOnSepordeh;
        /// <summary>
        /// Parent main window. After an OK click its ShowSystemDetail and CloseAllForms are called.
        /// </summary>
        private frmMain frmParent = null;
        private ImageList imageList1;
        private Button btnSetting;
        /// <summary>
        /// Pairs of GhestCode and PareSahamCode used by the loan-based split. btnSetting_Click
        /// replaces the list with the settings dialog's result, and switching either radio button
        /// clears it, so the pairs must be set again after every switch. Validation rejects the
        /// loan path while this is null or empty.
        /// </summary>
        List<EquvalentKasrCodeclass> CORK = new List<EquvalentKasrCodeclass>();
        private ComboBox cmbHesab;
        /// <summary>
        /// Holds two items, the current fiscal year and the one before it. The deposit-based split
        /// reads the selected item's Value as the fiscal year whose balances set the weights.
        /// </summary>
        private ComboBox cmbFiscalyear;
        private System.ComponentModel.IContainer components = null;
        
        #endregion

        #region Constructor
        /// <summary>
        /// Receives the main window so it can be refreshed and closed after a distribution.
        /// </summary>
        public frmDistributeKarmozd(frmMain frmParent)
        {
            // Must run first, because every control used below is created here and the radio
            // handlers are wired here.
            this.InitializeComponent();
            this.frmParent = frmParent;
            // Neither radio button starts checked, so this assignment raises
            // rdoBaseOnSepordeh_CheckedChanged, which disables btnSetting and clears CORK.
            this.rdoBaseOnSepordeh.Checked = true;
            // Only fills the combo. No item becomes selected, so LoadData does not run until the
            // user picks an account.
            this.loadsoodeHesabs();
            this.FillcmbFiscalyear();


        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Rebuilds the fiscal-year combo with exactly two entries, the current year first and then
        /// the earlier year. No entry is preselected, which is why validation demands a selection
        /// for the deposit path.
        /// </summary>
        private void FillcmbFiscalyear()
        {
            cmbFiscalyear.Items.Clear();
             // The start date comes back as a long. Subtracting 10000 and looking up the year that
             // starts on the result finds the earlier year; for example, a start of 14020101
             // becomes 14010101.
             long curYear = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
             curYear = curYear - 10000;
             long preYear = FiscalYears.getFiscalYearBaseOnStartDate(curYear);
            
            // Uses the web ListItem as a combo entry. Its ToString returns Text, so the combo
            // shows the title, and the code reads the id back from Value after casting
            // SelectedItem.
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();

            // The text shown is the year title, and Value holds the fiscal year id as a string.
            item.Text = FiscalYears.getFiscalYearTitle(AccountingVariables.FiscalYearId);
            item.Value =AccountingVariables.FiscalYearId.ToString();
            cmbFiscalyear.Items.Add(item);

            // A new ListItem is made here so the first entry is not changed when the second is
            // filled.
            item = new System.Web.UI.WebControls.ListItem();
            item.Text = FiscalYears.getFiscalYearTitle(preYear);
            item.Value = preYear.ToString();
            cmbFiscalyear.Items.Add(item);
        }
        /// <summary>
        /// Fills cmbHesab with leaf accounts that can be chosen as the source of the split. If the
        /// query returns null, the method returns before clearing, so the combo keeps whatever it
        /// held.
        /// </summary>
        private void loadsoodeHesabs()
        {
            common.DBAccess db = common.commonFunction.getDB();
            // Selects accounts at level 2 or lower that are not bank accounts, have no children,
            // and have tabagheh 16 or accounttype 2.
            AccountClass[] accounts = Accounts.getAccountsFromDB(db, "(accountLevel<=2)AND(isBankAccount=0)AND(haschild=0)and (tabagheh=16 or accounttype=2)");
            db.Clear();
            if (accounts == null) return;
            cmbHesab.Items.Clear();
           
            foreach (AccountClass ac in accounts)
            {
                // Skips any account whose hasChild flag is set, the same condition the query
                // already applies.
                if (ac.hasChild == true) continue;
                System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
                // Shown as "[code]title"; for example, code 3101 and title X give "[3101]X". Value
                // carries accountId for later parsing.
                item.Text = "[" + ac.accountCode.ToString() + "]" + ac.title;
                item.Value = ac.accountId.ToString();
                cmbHesab.Items.Add(item);
            }
        }
        /// <summary>
        /// Runs on every account selection. It refreshes the document number and date, then loads
        /// the account's balance for the current fiscal year into the hidden label and the amount
        /// textbox.
        /// </summary>
        private void LoadData()
        {
            long tbalance = 0;
            long bbalance = 0;
            DocWorker dw = new DocWorker();
            // Shows the document number that DocWorker proposes now. Both creators ask for the
            // number again when they build the document.
            lblDocNo.Text = dw.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId).ToString();
            // Resets the issue date to today on every account change, so a date chosen earlier is
            // lost when the account changes.
            faDate1.SetDate(DateTime.Now);
            
            common.DBAccess db = common.commonFunction.getDB();
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);

            // SelectedItem is cast straight to ListItem. This holds because loadsoodeHesabs adds
            // only ListItem entries.
            ListItem item = (ListItem)this.cmbHesab.SelectedItem;
            long accountID = long.Parse(item.Value.ToString());
            // Balance of the chosen account within the current fiscal year, through the shared db
            // connection.
            AccountBalanceClass abch = bm.getAccountBalance(accountID, AccountingVariables.FiscalYearId, true, db);
            // With no balance record, the label becomes "0" and the textbox keeps its earlier
            // text. The label value then makes validation reject any positive amount.
            if (abch != null)
            {
                // The raw value goes to the hidden label for numeric checks, and the formatted
                // value goes to the textbox for editing.
                this.lblKarmozeRemain.Text = abch.creditorRemain.ToString();
                this.txtKarmozdRemain.Text = common.commonFunction.changeToCurencyText(abch.creditorRemain.ToString());
                bbalance += (long)abch.creditorRemain;
                AccountClass acch = Accounts.getAccountById(db, accountID);
              
            }
            else
                this.lblKarmozeRemain.Text = "0";
        }
        /// <summary>
        /// KeyPreview is set on the form, so this handler sees key presses from child controls
        /// before they do.
        /// </summary>
        private void frmSelectFiscalYear_KeyDown(object sender, KeyEventArgs e)
        {
            CF.HandleKeyDown(this, sender, e);
        }
        /// <summary>
        /// Runs the checks in a fixed order, shows a message for the first one that fails, and
        /// returns false. The later checks depend on the earlier ones; for example, the amount is
        /// compared only after an account is known to be selected.
        /// </summary>
        private bool isDataEntryValid()
        {
            // The issue date must lie inside the current fiscal year. The message quotes that
            // year's start and end dates so the user can correct the date.
            if (FiscalYears.isInFiscalYear(this.faDate1.GetDateLong(), AccountingVariables.FiscalYearId) == false)
            {
                string msg = "تاريخ انتخاب شده در محدوده سال مالي نيست";
                msg += "\nتاريخ شروع سال مالي :" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString();
                msg += "\nتاريخ پايان سال مالي :" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString();
                common.FarsiMSGBox.Show(msg);
                this.faDate1.Focus();
                return false;
            }

            // Reads the electronic ledger setting for the current fiscal year through a separate
            // named connection, which is disconnected straight after the read.
            common.DBAccess db = common.commonFunction.getDB("DaftarElectronicSetting");
            DaftarElectronicSettingModel d = new DaftarElectronicSettingModel();
            DaftarElectronicSettingModel.Item item = d.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            db.DisConnect();
            // A ToDate of zero or less means nothing has been sent yet, so the date check is
            // skipped.
            if (item.ToDate > 0)
            {
                long fromDate = this.faDate1.GetDateLong();
                // The issue date must be strictly later than the last sent date. A date equal to
                // ToDate is rejected along with earlier dates.
                if (fromDate <= item.ToDate)
                {
                    FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(item.ToDate) + " می باشد" + Environment.NewLine + "کادر از تاریخ  نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }


            // No account selected gives SelectedIndex -1, and the split cannot start.
            if (this.cmbHesab.SelectedIndex < 0)
            {
                common.FarsiMSGBox.Show("حسابی را جهت تقسیم مانده آن بین اعضاء انتخاب کنید");
                return false;
            }

            // The typed text may contain separators, so only digits are kept before converting. An
            // empty result becomes 0, which the next check rejects.
            string remainText = common.commonFunction.removeNonNumericChar(this.txtKarmozdRemain.Text);
            decimal remain = remainText == "" ? 0 : System.Convert.ToDecimal(remainText);
            if (remain <= 0)
            {
                common.FarsiMSGBox.Show("مبلغ سود تقسیمی بایستی عددی بزرگتر از صفر باشد");
                return false;
            }
            // Compares against the hidden label, not the textbox, so the user may lower the amount
            // but not raise it. For example, typing 1,500,000 against a label of 1200000 is
            // refused.
            if (remain > decimal.Parse(this.lblKarmozeRemain.Text))
            {
                common.FarsiMSGBox.Show("مبلغ وارد شده بیشتر از مبلغ مانده حساب انتخاب شده می باشد");
                return false;
            }

            // The loan-based split needs at least one code pair in CORK. Focus moves to
            // btnSetting, which opens the dialog that fills it.
            if (rdoBasedOnPayVams.Checked)
            {
                bool exist = true;
                if (CORK == null) exist = false;
                else if (!(CORK.Count > 0)) exist = false;
                if (exist == false)
                {
                    string hm = "معادل سازی کد های کسر قسط و پاره سهام انجام نشده است";
                    common.FarsiMSGBox.Show(hm);

                    this.btnSetting.Focus();
                    return false;
                }


              
             }

            // The deposit-based split needs a basis year, and cmbFiscalyear starts with no
            // selection.
            if (rdoBaseOnSepordeh.Checked)
            {
                if (cmbFiscalyear.SelectedItem == null)
                {
                    string msg = "یک سال مالی را انتخاب کنید";
                    common.FarsiMSGBox.Show(msg);
                    cmbFiscalyear.Focus();
                    return false;

                }
            }

                // Reached only when every check for the active radio button has passed.
                return true;
        }
        private bool HasDocsError()
        {
            CheckDocErrors cd = new CheckDocErrors(AppSetting.LoanCenterID);
            DocErrorClass errorDoc = cd.getOneError();
            if (errorDoc == null)
                return false;
            else return true;
        }

        #endregion

        #region Events
        /// <summary>
        /// Validates and runs the split for the checked radio button. The parent window is then
        /// refreshed and all forms are closed, even when the user declined at the confirmation
        /// prompt. An exception thrown by a creator skips those two calls.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            // Nothing is posted and the form stays open when validation fails.
            if (isDataEntryValid() == false) return;
            
            // A distribution runs only when the hidden balance text is not exactly "0". Validation
            // has already required the typed amount to be positive and at most this value.
            if (!this.lblKarmozeRemain.Text.Equals("0"))
            {
                 if (rdoBaseOnSepordeh.Checked)
                     CreateDistributeKarmozdDocBasedOnSepordeh();

                  else if (rdoBasedOnPayVams.Checked)
                       CreateDistributeKarmozdDocBasedOnPayedVam();
            }


            // Runs after either creator returns, whether or not a document was saved.
            this.frmParent.ShowSystemDetail();
            this.frmParent.CloseAllForms();
        }
        /// <summary>
        /// Splits the typed amount over member and heir accounts in proportion to each account's
        /// positive net credit within the fiscal year chosen in cmbFiscalyear. Each account's share
        /// is then adjusted so the shares add up to the amount exactly, all shares are posted in
        /// one document, and each recipient's form-3 row is replaced. The user can stop at the
        /// confirmation prompt, and nothing is saved before that point.
        /// </summary>
        private void CreateDistributeKarmozdDocBasedOnSepordeh()
        {
            ListItem item = (ListItem)this.cmbHesab.SelectedItem;
            long accountID = long.Parse(item.Value.ToString());

            // This progress form has a maximum of 10 and is advanced 2 at a time across the stages
            // below.
            common.frmProgress frmP = new common.frmProgress();
            frmP.progressBar1.Maximum = 10; ;
            frmP.label1.Text = "در حال محاسبه تقسیم سود...";
            frmP.TopLevel = true;
            frmP.Show();
            frmP.progressBar1.Value += 2;

            // fId is the basis year for weighting, taken from the combo. The asStartDate and
            // asEndDate pair bounds the current fiscal year and is used for each account's
            // current-year balance.
            ListItem fititem = (ListItem)this.cmbFiscalyear.SelectedItem;
            long fId =long.Parse( fititem.Value.ToString());
            long startDate = FiscalYears.getFiscalYearStartDate(fId);
            long endDate = FiscalYears.getFiscalYearEndDate(fId);
            long asStartDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            long asEndDate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);

            
            // Lets the progress form paint before the long query blocks the UI thread.
            Application.DoEvents();
            
            // The amount was checked as positive in validation, so the stripped text is not empty
            // here.
            decimal remain = System.Convert.ToDecimal(common.commonFunction.removeNonNumericChar(this.txtKarmozdRemain.Text));
            
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            // Document header: debtor and creditor sums both equal the amount, docId is -1, and
            // the number comes from DocWorker for the current fiscal year. The rows are attached
            // only after the user confirms.
            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = remain;
            doc.creditorSum = remain;
            doc.docId = -1;
            DocWorker DW = new DocWorker();
            doc.docNo = DW.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_DistributeKarmozd;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = this.faDate1.GetDateLong();
            doc.orgId = AppSetting.LoanCenterID;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_DistributeKarmozd;

            
            // DocWorker is given a connection if it has none; it is cleared again after the form-3
            // rows are written.
            if (DW.db == null)
                DW.db = common.commonFunction.getDB();
           
            common.DBAccess db = common.commonFunction.getDB();
            // Drops of #t1 and #t2 on this connection ignore errors, so a missing table does not
            // stop the run. The main batch below also creates and drops these tables on its own
            // connection.
            try
            {
                db.ExecuteSQL("drop table #t1");
            }
            catch { }


            try
            {
                db.ExecuteSQL("drop table #t2");
            }
            catch { }
            // The batch fills #t1 and #t2 with account ids of living, SuspendState 1 members and
            // heirs whose region matches the code's RegionId and whose code has IsGhest 0. It then
            // sets @AllSarmaye to the sum, over people, of positive net credit (creditor minus
            // debtor) dated in the basis year, leaving out rows of close-fiscal-year documents of
            // that year. Finally it returns one row per account with its own positive net credit
            // and its share. For example, an amount of 1,000,000, an @AllSarmaye of 4,000,000 and
            // an account net credit of 1,000,000 give an Amount of 250,000.
            string sql = "";

            // CAST to decimal without precision rounds to a whole number, and rows whose share
            // rounds to 0 are filtered out while @AllSarmaye still counts them. The kept Amounts
            // can therefore add up to a little more or less than the amount, which the residue
            // step below absorbs. When no one qualifies, @AllSarmaye is NULL, every Amount is
            // NULL, and no rows come back. Members carry HeirRow '-1', which later decides how
            // form-3 rows are keyed.
            sql = "\r\nselect ma.AccountID into  #t1 from MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID inner join Member m on m.ID=ma.MemberId inner join Personnel p on p.PersonnelCode=m.PersonelCode\r\nwhere  p.IsDead=0 and m.SuspendState=1 and p.AreaCodeID=k.RegionId  and k.IsGhest=0;\r\n\r\nselect ha.AccountID into  #t2 from HeirAcountIDs ha inner join KossooratCodes k on ha.KossoratCodeID=k.ID inner join Heir h on h.ID=ha.HeirID inner join Personnel p on p.PersonnelCode=h.ParentPersonnelCode\r\nwhere  p.IsDead=0 and h.SuspendState=1 and p.AreaCodeID=k.RegionId  and k.IsGhest=0;\r\n\r\ndeclare @AllSarmaye Decimal(19,0)\r\n    set @AllSarmaye=(select SUM (RemainSarmaye) from(\r\n    select SUM (docFormals.creditor-docFormals.debtor) as RemainSarmaye ,Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode\r\n    from docFormals inner join \r\n\t     MemberAcountIDs on docFormals.accountId=MemberAcountIDs.AccountID inner join \r\n\t     KossooratCodes on KossooratCodes.id=MemberAcountIDs.KossoratCodeID inner join\r\n\t     Personnel on Personnel.PersonnelCode=MemberAcountIDs.PersonelCode inner join \r\n\t\t Member on Member.PersonelCode=Personnel.PersonnelCode \r\n    where Personnel.IsDead=0 and docFormals.issueDate>=" + startDate.ToString() + " and docFormals.issueDate<=" + endDate.ToString() + " and Member.SuspendState=1 and KossooratCodes.IsGhest=0 and \r\n\t     docFormals.docFormalId not in (select  df.docFormalId from docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docid=d.docId\r\nwhere (d.DocType=N'CloseFiscalYearDoc' or d.DocType=N'CloseFiscalYearTemporaryDoc') and d.fiscalYearId=" + fId.ToString() + ") and MemberAcountIDs.AccountID in (select AccountID from #t1)\r\n    group by Personnel.PersonnelCode,Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode\r\n    having SUM (creditor-debtor)>0\r\n\r\n    union\r\n\r\n    select SUM (docFormals.creditor-docFormals.debtor) as RemainSarmaye ,Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode\r\n    from docFormals inner join \r\n\t     HeirAcountIDs on docFormals.accountId=HeirAcountIDs.AccountID inner join \r\n\t\t KossooratCodes on KossooratCodes.id=HeirAcountIDs.KossoratCodeID inner join\r\n\t\t Personnel on Personnel.PersonnelCode=HeirAcountIDs.HeirPersCode inner join \r\n\t\t Heir on Heir.ParentPersonnelCode=Personnel.PersonnelCode \r\n    where  docFormals.issueDate>=" + startDate.ToString() + " and docFormals.issueDate<=" + endDate.ToString() + " and KossooratCodes.IsGhest=0 and Heir.SuspendState=1 and \r\n\t     docFormals.docFormalId not in (select  df.docFormalId from docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docid=d.docId\r\nwhere (d.DocType=N'CloseFiscalYearDoc' or d.DocType=N'CloseFiscalYearTemporaryDoc') and d.fiscalYearId=" + fId.ToString() + ") and HeirAcountIDs.AccountID in (select AccountID from #t2)\r\n    group by Personnel.PersonnelCode,Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode\r\n    having SUM (creditor-debtor)>0 ) rrr);\r\n\r\n    select *, cast((" + remain.ToString() + "/@AllSarmaye) *RemainSarmaye as Decimal) as Amount from(\r\n    select SUM (docFormals.creditor-docFormals.debtor) as RemainSarmaye ,\r\n           (select SUM (docFormals.creditor-docFormals.debtor) from docFormals inner join docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join docRows on docMiddles.docRowId=docRows.docRowId inner join docs on docRows.docId=docs.docId\r\n\t\t    where docFormals.accountId=MemberAcountIDs.AccountID and docFormals.issueDate>=" + asStartDate.ToString() + " and docFormals.issueDate<=" + asEndDate.ToString() + " and docs.DocType!=N'CloseFiscalYearDoc' and docs.DocType!=N'CloseFiscalYearTemporaryDoc' and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ") RemainSarmayeCurrent,\r\n            Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode,'-1' as HeirRow,MemberAcountIDs.MemberId as MemberID,KossooratCodes.Code  as DeductionsCodeID,\r\n            MemberAcountIDs.AccountID as accountid,\r\n           (select ShredShareAmount from MemberHeirDeductionsCodes where MemberId=Member.ID and DeductionsCodeID=KossooratCodes.Code) ShredShareAmount\r\n    from docFormals inner join \r\n\t     MemberAcountIDs on docFormals.accountId=MemberAcountIDs.AccountID inner join \r\n\t     KossooratCodes on KossooratCodes.id=MemberAcountIDs.KossoratCodeID inner join\r\n\t     Personnel on Personnel.PersonnelCode=MemberAcountIDs.PersonelCode inner join \r\n\t\t Member on Member.PersonelCode=Personnel.PersonnelCode \r\n    where Personnel.IsDead=0 and docFormals.issueDate>=" + startDate.ToString() + " and docFormals.issueDate<=" + endDate.ToString() + " and Member.SuspendState=1 and KossooratCodes.IsGhest=0 and \r\n\t     docFormals.docFormalId not in (select  df.docFormalId from docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docid=d.docId\r\nwhere (d.DocType=N'CloseFiscalYearDoc' or d.DocType=N'CloseFiscalYearTemporaryDoc') and d.fiscalYearId=" + fId.ToString() + ") and MemberAcountIDs.AccountID in (select AccountID from #t1)\r\n    group by Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode ,MemberAcountIDs.MemberId,KossooratCodes.code,\r\n                MemberAcountIDs.AccountID,Member.ID\r\n    having SUM (creditor-debtor)>0 \r\n\r\n    union\r\n\r\n    select SUM (docFormals.creditor-docFormals.debtor) as RemainSarmaye ,\r\n\t\t   (select SUM (docFormals.creditor-docFormals.debtor) from docFormals inner join docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join docRows on docMiddles.docRowId=docRows.docRowId inner join docs on docRows.docId=docs.docId\r\n\t\t    where docFormals.accountId=HeirAcountIDs.AccountID and docFormals.issueDate>=" + asStartDate.ToString() + " and docFormals.issueDate<=" + asEndDate.ToString() + " and docs.DocType!=N'CloseFiscalYearDoc' and docs.DocType!=N'CloseFiscalYearTemporaryDoc' and docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ") RemainSarmayeCurrent,\r\n\r\n            Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode,Heir.HeirRow,Heir.ID as MemberID,KossooratCodes.Code  as DeductionsCodeID,\r\n            HeirAcountIDs.AccountID as accountid,\r\n           (select ShredShareAmount from MemberHeirDeductionsCodes where MemberId=Heir.ID and DeductionsCodeID=KossooratCodes.Code) ShredShareAmount\r\n    from docFormals inner join HeirAcountIDs on docFormals.accountId=HeirAcountIDs.AccountID inner join \r\n\t     KossooratCodes on KossooratCodes.id=HeirAcountIDs.KossoratCodeID inner join\r\n\t     Personnel on Personnel.PersonnelCode=HeirAcountIDs.HeirPersCode inner join \r\n\t\t Heir on Heir.ParentPersonnelCode=Personnel.PersonnelCode \r\n    where  docFormals.issueDate>=" + startDate.ToString() + " and docFormals.issueDate<=" + endDate.ToString() + " and Heir.SuspendState=1 and KossooratCodes.IsGhest=0 and \r\n\t     docFormals.docFormalId not in (select  df.docFormalId from docFormals df inner join docMiddles dm on df.docMiddleId=dm.docMiddleId inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docid=d.docId\r\nwhere (d.DocType=N'CloseFiscalYearDoc' or d.DocType=N'CloseFiscalYearTemporaryDoc') and d.fiscalYearId=" + fId.ToString() + ") and HeirAcountIDs.AccountID in (select AccountID from #t2)\r\n    group by Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode ,\r\n                HeirAcountIDs.AccountID,Heir.HeirRow,Heir.ID,KossooratCodes.Code\r\n    having SUM (creditor-debtor)>0 ) www\r\n    where cast((" + remain.ToString() + "/@AllSarmaye) *RemainSarmaye as Decimal)>0; drop table #t1;"
                + "\tdrop table #t2;";
            // The query runs on its own SqlConnection rather than the DBAccess object, so the long
            // CommandTimeout can be set.
            string CS = common.SQLDB.SQL_SERVER_CONNECTION;
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(CS);
            conn.Open();
            // The transaction is never committed. Disposing it rolls back, and the batch only
            // reads tables apart from its own temporary ones.
            SqlTransaction sqlTranse = conn.BeginTransaction();
            DataSet ds = new DataSet();
            try
            {
                SqlCommand cmd = new SqlCommand(sql.ToString(), conn, sqlTranse);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Allows up to 3600 seconds, since the batch scans the posting rows several times.
                cmd.CommandTimeout = 3600;

                Application.DoEvents();

                // Fill runs every statement in the batch and keeps the result of the single
                // row-returning SELECT as table 0.
                da.Fill(ds);

            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // The finally block releases the transaction and connection even when Fill throws,
                // and the exception is then rethrown.
                sqlTranse.Dispose();
                conn.Close();
            }

            DataTable dt = new DataTable();
            
            // dt stays an empty table when the dataset has no data, so the next check reports that
            // no member qualifies.
            if(!common.commonFunction.isDataSetEmpty(ds))
                dt=ds.Tables[0];
            
            db.Clear();
            db.DisConnect();
            
            frmP.progressBar1.Value += 2;
            // No qualifying rows ends the run with a message and without creating a document.
            if (dt == null || !(dt.Rows.Count > 0))
            {
                frmP.Close();
                FarsiMSGBox.Show("بااین مبلغ تعیین شده ،عضوی برای تقسیم سود موجود نیست.");
                return;
            }
            // Sum of the rounded shares, compared with the typed amount to find the rounding
            // residue.
            decimal totalCalc = 0;
            frmP.progressBar1.Value += 2;
            foreach (DataRow dr in dt.Rows)
            {
                totalCalc += System.Convert.ToDecimal(dr["Amount"].ToString());
            }

            // Takes the excess off the rows in chunks of 1000, starting from the last row and
            // moving backward, and puts any final partial chunk on the next row. For example, an
            // excess of 2500 gives the last row -1000, the one before -1000 and the third from the
            // end -500.
            if (totalCalc > remain)
            {
                // The shares are whole numbers, so the difference is whole and the cast to long
                // loses nothing.
                long ResidueAmount = (long)(totalCalc - remain);
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    if (ResidueAmount >= 1000)
                    {
                        dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) - 1000).ToString();
                        ResidueAmount -= 1000;
                    }
                    else
                    {
                        dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) - ResidueAmount).ToString();
                        break;
                    }

                }
            }
            else if (remain > totalCalc)
            {
                // Mirrors the branch above: a shortfall is added back in 1000 chunks from the last
                // row backward.
                long ResidueAmount = (long)(remain - totalCalc);
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    if (ResidueAmount >= 1000)
                    {
                        dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) + 1000).ToString();
                        ResidueAmount -= 1000;
                    }
                    else
                    {
                        dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) + ResidueAmount).ToString();
                        break;
                    }

                }

            }
            // After the residue step the rows are treated as adding up to the typed amount, and
            // that value is used both in the prompt and as the source row amount.
            totalCalc = remain;
            frmP.progressBar1.Value += 2;
            frmP.Close();



            // Shows the amount to be split and asks for agreement, with No as the default.
            // Answering No returns before any document is built or saved.
            if (FarsiMSGBox.Show("مبلغ  " + common.commonFunction.changeToCurencyText(totalCalc.ToString()) + " ریال از مانده حساب انتخاب شده قابل تقسیم می باشد.\n آیا با این تقسیم موافق هستید؟", "اطلاع", common.FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.No)
            {
                return;
            }
            Application.DoEvents();
            common.frmProgress frmP1 = new common.frmProgress();
            frmP1.label1.Text = "در حال توزيع مانده کارمزد...";
            frmP1.TopLevel = true;
            frmP1.progressBar1.Maximum = dt.Rows.Count;
            frmP1.Show();
            Application.DoEvents();
            // The selected source account gets the first document row.
            long CoditoraccountId = accountID;

            int docRowCounter = 1;
            

            docRowClass[] docRows = null;

            // A one-element array is refilled on every loop pass and merged into docRows through
            // DocWorker.MergDocRows.
            docRowClass[] rows = new docRowClass[1];
            rows[0] = new docRowClass();
            // Row 1 is the source account for the whole amount with flag true. Each recipient row
            // below uses flag false with its own share, so the two sides balance at the header
            // sums.
            rows[0] = DW.createDocRow(doc.orgId, CoditoraccountId, true, totalCalc, doc.issueDate, docRowCounter, null, "");
            docRows = DW.MergDocRows(docRows, rows, false);

            decimal totalamount = 0;
            int count = 0;
            // Adds one row per recipient account, numbered 2, 3 and on in table order.
            foreach (DataRow dr in dt.Rows)
            {
              
                frmP1.progressBar1.Value ++;
                // DataRow name lookup ignores case when no column matches exactly, so "amount" and
                // "accountid" find the Amount and accountid columns.
                long amunt = long.Parse(dr["amount"].ToString());
                docRowCounter++;
                totalamount += amunt;
                count ++ ;
                long accountId = long.Parse(dr["accountid"].ToString());
                rows[0] = DW.createDocRow(doc.orgId, accountId, false, amunt, doc.issueDate, docRowCounter, null, "");
                docRows = DW.MergDocRows(docRows, rows, false);

            }

            // Rows are attached only now, after the user has confirmed.
            doc.docRows = docRows;

            // The returned document replaces the local one. Its docId links each form-3 row below,
            // and its docNo appears in the final message.
            doc = DW.SaveDoc(doc);
            frmP1.Close();

            common.frmProgress frmP3 = new common.frmProgress();
            
            frmP3.label1.Text = "در حال ایجاد فرم 3...";
            frmP3.TopLevel = true;
            frmP3.progressBar1.Maximum = dt.Rows.Count;
            frmP3.Show();
            Application.DoEvents();
            // For each recipient, the existing form-3 row for that person, heir row and deduction
            // code is deleted and an Edit row is created. The Edit row carries the account's
            // current-year balance plus the new share.
            foreach (DataRow dr in dt.Rows)
            {

                frmP3.progressBar1.Value++;
                long amunt = long.Parse(dr["amount"].ToString());

                long accountId = System.Convert.ToInt64(dr["accountid"].ToString());
                long pcode= System.Convert.ToInt64(dr["PersonnelCode"].ToString());
                int HeirRow = System.Convert.ToInt32(dr["HeirRow"].ToString());
                int deductioncode = System.Convert.ToInt32(dr["DeductionsCodeID"].ToString());
                long memberid = System.Convert.ToInt64(dr["MemberId"].ToString());
                // The default is Member.ShredShareAmountMin. A database NULL reads back as DBNull,
                // whose text is empty, so the empty-string test is the one that keeps this
                // default.
                long ShredShareAmount = LoanCenter.Member.ShredShareAmountMin;
                if (dr["ShredShareAmount"] != null)
                    if (dr["ShredShareAmount"].ToString() != "")
                        ShredShareAmount = System.Convert.ToInt64(dr["ShredShareAmount"].ToString());
                // Net credit of the account in the current fiscal year, not counting closing
                // documents. It is empty when the subquery found no rows, and that counts as 0.
                string remainCurrent = dr["RemainSarmayeCurrent"].ToString();
                // For example, a current-year balance of 3,000,000 and a share of 250,000 give
                // 3,250,000, which is passed as both balance arguments of CreateNewRow.
                long RemaindSarmayeFiscalYear = (remainCurrent == "" ? 0 : System.Convert.ToInt64(remainCurrent)) + amunt;
                Common.Form3Manager f3m = new Common.Form3Manager();
                f3m.DBMustBeClosed = false;
                // Deleting before creating leaves one form-3 row per person, heir row and code for
                // this operation, even when the split is run again.
                f3m.DeleteForm3(pcode, HeirRow, deductioncode, false);
                Common.Form3Operations f3o = Common.Form3Operations.TaghsimeMandehKarmozd;
                // Always the Edit action here, tagged with the current month from AppSetting and
                // with the saved document's id.
                Common.Form3Class f3c = f3m.CreateNewRow(pcode, deductioncode, Common.Form3ActionType.Edit, ShredShareAmount, RemaindSarmayeFiscalYear, RemaindSarmayeFiscalYear, HeirRow, 0, LoanCenter.AppSetting.CurentMonth, f3o, doc.docId);


            }
            // Clears DocWorker's connection once all rows are written.
            if (DW.db != null)
                DW.db.Clear();
            frmP3.Close();
            // The success message quotes the saved document's number.
            FarsiMSGBox.Show("عملیات با موفقیت انجام شد\nسند با شماره " + doc.docNo.ToString() + " ایجاد شد.");

        }
        /// <summary>
        /// Splits the typed amount over members and heirs in proportion to the loan payments they
        /// received in the current fiscal year. Loan codes are mapped to PareSaham codes through
        /// CORK. Recipients without an account for their PareSaham code get one, found by account
        /// code or newly inserted. Rounding residue is spread over about two-thirds of the rows
        /// before the document is posted and the form-3 rows are replaced.
        /// </summary>
        private void CreateDistributeKarmozdDocBasedOnPayedVam()
        {
            // Loan payments are always taken from the current fiscal year; cmbFiscalyear is not
            // read on this path.
            long startDate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            long endDate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            decimal remain = System.Convert.ToDecimal(common.commonFunction.removeNonNumericChar(this.txtKarmozdRemain.Text));

            common.DBAccess db = common.commonFunction.getDB();
            try
            {
                // A global temporary table (##) is visible to any connection while it exists. The
                // leading drop ignores errors so a table left over from an earlier run does not
                // block the create.
                db.ExecuteSQL("drop table ##eqvKasrCode");
            }
            catch { }


            // Holds the CORK pairs so the main query can join loan codes to PareSaham codes.
            db.ExecuteSQL(@"create table ##eqvKasrCode ([GhestCode][int] NOT NULL,[PareSahamCode][int] NOT NULL) ");

            string query = "";

            // Builds one multi-row VALUES list; for example, pairs (11,21) and (12,22) give "
            // values (11,21) ,(12,22)".
            foreach (EquvalentKasrCodeclass Kc in CORK)
            {
                if (query == "")
                    query = query + " values (" + Kc.GhestCode.ToString() + "," + Kc.PareSahamCode.ToString() + ")";
                else
                    query = query + " ,(" + Kc.GhestCode.ToString() + "," + Kc.PareSahamCode.ToString() + ")";
            }



            // Validation has already required CORK to be non-empty, but an empty list still stops
            // here with a message before any query runs.
            if (query != "")
                db.ExecuteSQL(@"INSERT INTO ##eqvKasrCode (GhestCode,PareSahamCode) "+query);
            else
            {
                common.FarsiMSGBox.Show("جدول معادل کد های کسر قسط و پاره سهام خالی می باشد");
                db.DisConnect();
                db.Clear();
                return;
            }
            // This first progress form shows the data gathering and matching stages; its maximum
            // is reset to the row count once the data is in.
            common.frmProgress frmP = new common.frmProgress();
            frmP.progressBar1.Maximum = 8; ;
            frmP.label1.Text = "در حال جمع آوری اطلاعات...";
            frmP.TopLevel = true;
            frmP.Show();
            Application.DoEvents();

            


            // @AllPayMentVam is the total PaymentAmount of loans with LoanState 8 paid in the
            // year. Each row is one member (HeirRow '-1') or heir per GhestCode with IsGhest 1 and
            // a positive payment sum. Its Amount is the whole-number share of the typed amount.
            // The inner join to ##eqvKasrCode keeps only codes that have a pair and adds
            // PareSahamCode. Accountid 0, ShredShareAmount 0 and form3State -1 are placeholders
            // filled in below.
            string sql = "declare @AllPayMentVam Decimal(19,0) set @AllPayMentVam=(select sum(PaymentAmount) from vams where paydate>=" + startDate.ToString() + " and paydate<=" + endDate.ToString() + " and LoanState=8) select ppp.*,rr.PareSahamCode,0 as Accountid,0 as ShredShareAmount, -1 as form3State from (select *, cast(("+remain.ToString()+"/@AllPayMentVam) *PaymentAmount as decimal)  as Amount from( select SUM (vams.PaymentAmount) as PaymentAmount ,Personnel.AreaCodeID,Personnel.FirstName , Personnel.LastName,Personnel.PersonnelCode,'-1' as HeirRow,Member.id as MemberID,vams.GhestCode     from vams inner join Member on Member.ID=vams.MemberID inner join KossooratCodes on  vams.GhestCode=KossooratCodes.Code inner join Personnel on Personnel.PersonnelCode=Member.PersonelCode  where Personnel.IsDead=0 and vams.PayDate>=" + startDate.ToString() + " and vams.PayDate<=" + endDate.ToString() + " and vams.LoanState=8 and KossooratCodes.IsGhest=1  group by Personnel.AreaCodeID,Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode ,KossooratCodes.code,Member.ID,vams.GhestCode,KossooratCodes.ID,KossooratCodes.IsGhest having SUM (vams.PaymentAmount)>0    union  select SUM (vams.PaymentAmount) as PaymentAmount ,Personnel.AreaCodeID,Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode,Heir.HeirRow,Heir.ID as MemberID,vams.GhestCode from vams inner join Heir on Heir.ID=Vams.HeirId inner join KossooratCodes on vams.GhestCode=KossooratCodes.Code inner join Personnel on Personnel.PersonnelCode=Heir.ParentPersonnelCode  where  vams.PayDate>=" + startDate.ToString() + " and vams.PayDate<=" + endDate.ToString() + " and vams.LoanState=8 and KossooratCodes.IsGhest=1  group by Personnel.AreaCodeID,Personnel.FirstName ,Personnel.LastName,Personnel.PersonnelCode,Heir.HeirRow,Heir.ID,vams.GhestCode,KossooratCodes.ID,KossooratCodes.IsGhest having SUM (vams.PaymentAmount) >0 ) www) ppp inner join ##eqvKasrCode rr on rr.GhestCode=ppp.ghestcode where Amount>0 " ;
            db.RemoveCondition();
            db.SelectSql = sql;
            DataSet ds = db.GetDataSet();
            try
            {
                // The pair table is dropped as soon as the result is read, ignoring errors.
                db.ExecuteSQL("drop table ##eqvKasrCode");
            }
            catch { }
            // An empty result ends the run with a message, before any account or document is
            // created.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                frmP.Close();
                FarsiMSGBox.Show("بااین مبلغ تعیین شده ،عضوی برای تقسیم سود موجود نیست.");
                db.Clear();
                return;
            }

            DataTable dt = ds.Tables[0];
            db.Clear();
            
            
            // A second guard on the extracted table, giving the same message.
            if (dt == null || !(dt.Rows.Count > 0))
            {
                frmP.Close();
                FarsiMSGBox.Show("بااین مبلغ تعیین شده ،عضوی برای تقسیم سود موجود نیست.");
                return;
            }

            // One step per row for the matching loop, plus one extra step.
            frmP.progressBar1.Maximum = dt.Rows.Count+1;

            // These three tables are loaded whole and turned into lists, so each row below is
            // matched in memory instead of by a query per row.
            db.SelectSql = "select ma.*,k.code from MemberAcountIDs ma inner join kossooratcodes k on ma.KossoratCodeID=k.ID where k.isghest=0 ";
            DataSet MemberAcounts = db.GetDataSet();
            DataTable dtMemberAcounts = MemberAcounts.Tables[0];

            db.SelectSql = "select H.*,k.code from HeirAcountIDs H inner join kossooratcodes k on H.KossoratCodeID=k.ID where k.isghest=0 ";
            DataSet HeirAcounts = db.GetDataSet();
            DataTable dtHeirAcounts = HeirAcounts.Tables[0];

            db.SelectSql = "select * from MemberHeirDeductionsCodes";
            DataSet MemberHeirDeductions = db.GetDataSet();
            DataTable dtMemberHeirDeductions = MemberHeirDeductions.Tables[0];

            // Lists of member account links, heir account links and per-person deduction settings
            // that the matching loop searches.
            List<Common.MemberAccountsClass> mac = new List<Common.MemberAccountsClass>();
            List<Common.HeirAccountsClass> hac = new List<Common.HeirAccountsClass>();
            List<Common.MemberHeirDeductionsCodes> mh = new List<Common.MemberHeirDeductionsCodes>();

            foreach (DataRow dr in dtMemberAcounts.Rows) {
                Common.MemberAccountsClass m = new Common.MemberAccountsClass();
                m.AccountID = long.Parse(dr["AccountID"].ToString());
                m.ID = long.Parse(dr["ID"].ToString());
                m.PersonelCode = int.Parse(dr["PersonelCode"].ToString());
                m.KasrCode = int.Parse(dr["code"].ToString());
                m.KossoratCodeID = int.Parse(dr["KossoratCodeID"].ToString());
                m.MemberId =long.Parse( dr["MemberId"].ToString());
                mac.Add(m);
            }

            foreach (DataRow dr in dtHeirAcounts.Rows) {
                Common.HeirAccountsClass m = new Common.HeirAccountsClass();
                m.AccountID = long.Parse(dr["AccountID"].ToString());
                m.ID = long.Parse(dr["ID"].ToString());
                m.HeirPersCode = int.Parse(dr["HeirPersCode"].ToString());
                m.KasrCode = int.Parse(dr["code"].ToString());
                m.KossoratCodeID = int.Parse(dr["KossoratCodeID"].ToString());
                m.HeirID = long.Parse(dr["HeirID"].ToString());
                m.HeirRow=int.Parse(dr["HeirRow"].ToString());
                hac.Add(m);
            }

            foreach (DataRow dr in dtMemberHeirDeductions.Rows) {
                Common.MemberHeirDeductionsCodes m = new Common.MemberHeirDeductionsCodes();
                m.DeductionsCodeID=long.Parse(dr["DeductionsCodeID"].ToString());
                m.ID = long.Parse(dr["ID"].ToString());
                // A NULL memberID becomes 0, and the next check does the same for HeirID, so a
                // settings row that belongs to a heir never matches a member id.
                if (dr["memberID"] != null)
                {
                    if (dr["memberID"].ToString() != "")
                        m.memberID = long.Parse(dr["memberID"].ToString());
                    else
                        m.memberID = 0;
                }
                else
                    m.memberID = 0;

                if (dr["HeirID"] != null)
                    if (dr["HeirID"].ToString() != "")
                        m.HeirID = long.Parse(dr["HeirID"].ToString());
                    else
                        m.HeirID = 0;
                else
                    m.HeirID = 0;

                m.ShredShareAmount = int.Parse(dr["ShredShareAmount"].ToString());
              
            
                mh.Add(m);
            }

            // Amounts are recomputed over the rows kept, so the shares follow each row's paid
            // loans and add up to remain apart from rounding.
            decimal totalPayment = 0;
            foreach (DataRow dr in dt.Rows)
                totalPayment += System.Convert.ToDecimal(dr["PaymentAmount"].ToString());
            // Math.Round on a decimal rounds halves to the nearest even number. For example, an
            // amount of 1,000,000 over payments of 300,000 and 500,000 gives 375,000 and 625,000.
            foreach (DataRow dr in dt.Rows)
                dr["Amount"] = Math.Round(remain / totalPayment * System.Convert.ToDecimal(dr["PaymentAmount"].ToString()));



            // Sum of the rounded shares, used after the account step to size the residue.
            decimal totalCalc = 0;
            

            foreach (DataRow dr in dt.Rows)
            {
                frmP.progressBar1.Value += 1;
                Application.DoEvents();
                int heirrow = int.Parse(dr["HeirRow"].ToString());
                int index=-1;
                // Heir rows have HeirRow above 0 and are matched on personnel code, heir row, heir
                // id and PareSaham code. Member rows (HeirRow -1) are matched on personnel code,
                // member id and PareSaham code.
                if (heirrow > 0)
                    index = hac.FindIndex(x => x.HeirPersCode == long.Parse(dr["PersonnelCode"].ToString()) && x.HeirRow == int.Parse(dr["HeirRow"].ToString()) && x.HeirID == long.Parse(dr["MemberId"].ToString()) && x.KasrCode == int.Parse(dr["PareSahamCode"].ToString()));
                else
                    index = mac.FindIndex(x => x.PersonelCode == long.Parse(dr["PersonnelCode"].ToString()) && x.MemberId == int.Parse(dr["MemberId"].ToString()) && x.KasrCode == int.Parse(dr["PareSahamCode"].ToString())); 
                
                // A match fills in the existing account id. Otherwise the row keeps 0 and is
                // handled in the account loop below.
                if (index >= 0)
                {
                    if (heirrow > 0)
                        dr["Accountid"] = hac[index].AccountID;
                    else
                        dr["Accountid"] = mac[index].AccountID;
                }

                // The deduction setting is the first entry for that heir or member id, whatever
                // its deduction code. With no entry the row takes Member.ShredShareAmountMin.
                index = -1;
                if (heirrow > 0)
                    index = mh.FindIndex(x => x.HeirID == long.Parse(dr["MemberId"].ToString()));
                else
                    index = mh.FindIndex(x => x.memberID == long.Parse(dr["MemberId"].ToString()));

                if (index >= 0)
                    dr["ShredShareAmount"] = mh[index].ShredShareAmount;
                else
                    dr["ShredShareAmount"] = LoanCenter.Member.ShredShareAmountMin;
                
                // Adds the already rounded share of each row.
                totalCalc += System.Convert.ToDecimal(dr["Amount"].ToString());
            }

            frmP.Close();
            frmP = new common.frmProgress();

            frmP.progressBar1.Maximum = dt.Rows.Count;
            frmP.label1.Text = "در حال ایجاد حساب...";
            frmP.TopLevel = true;
            frmP.Show();
            Application.DoEvents();



            // Fetches a starting id from the accounts table once. Each inserted account takes the
            // current value, and the counter is then increased by 1.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.SetTableName("accounts");
            long accountId = db.GetProperValue("accountId");
            Common.KossooratCodes kk = new Common.KossooratCodes();
            // PareSaham codes with their region and parent account. Each new account is placed
            // under the code that matches its PareSaham code and region.
            List<Common.KossooratCodes> KC = kk.GetKossooratCodes(Common.KossooratType.parSaham);
            foreach (DataRow dr in dt.Rows)
            {
                frmP.progressBar1.Value += 1;
                Application.DoEvents();
                // Rows already linked to an account are marked form3State 1, so their form-3 row
                // is written with the Edit action.
                if (long.Parse(dr["Accountid"].ToString()) > 0)
                {
                    dr["form3State"] = 1;
                    continue;
                }
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("accounts");
               int heirrow = int.Parse(dr["HeirRow"].ToString());
                // The account code is the digits of the personnel code followed by the PareSaham
                // code, and for heirs also the heir row; for example, 1234 and 56 give 123456, and
                // heir row 2 gives 1234562.
                if (heirrow <= 0)
                    db.SetCondition("accountCode=" + long.Parse(dr["PersonnelCode"].ToString() + dr["PareSahamCode"].ToString()).ToString());
                else
                    db.SetCondition("accountCode=" + long.Parse(dr["PersonnelCode"].ToString() + dr["PareSahamCode"].ToString() + heirrow.ToString()).ToString());


                // An account with that code already exists, so it is reused and marked form3State
                // 1 without inserting a link row.
                if (db.GetCount() > 0)
                {
                    DataSet ds1 = db.GetDataSet();
                    dr["Accountid"] = ds1.Tables[0].Rows[0]["accountid"];
                    dr["form3State"] = 1;
                    continue;
                }

               
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("accounts");
                
                // Inserts a new leaf account titled with the person's name at level 1 with the
                // fixed flags below. The row's form3State stays -1, which later selects the Create
                // action.
                db.AddLong("AccountID", accountId);
                db.AddLong("orgId",AppSetting.LoanCenterID);
                db.AddString("title", dr["FirstName"].ToString() + " " + dr["LastName"].ToString());
                db.AddInteger("isInbalance",0 );
                db.AddInteger("isActive", 1);
                // Without a PareSaham code for the person's region, the run stops with a message.
                // Accounts inserted earlier in this loop remain, and no document is saved.
                int index = KC.FindIndex(x => x.Code == int.Parse(dr["PareSahamCode"].ToString()) && x.RegionId == int.Parse(dr["AreaCodeID"].ToString()));
                if (index < 0)
                {
                    frmP.Close();
                    FarsiMSGBox.Show("برای منطقه " + dr["FirstName"].ToString() + " " + dr["LastName"].ToString() + " کد پاره سهام معادل تعریف نشده است");
                    db.Clear();
                    return;
                }
                // The new account's parent is the account tied to the matching code and region.
                db.AddLong("parentId", KC[index].accountId);
                db.AddInteger("haschild",0 );
                db.AddInteger("isBankAccount",0 );
                db.AddInteger("accountBase",1 );
                db.AddInteger("accountType",2 );
                db.AddInteger("isCost",0 );
                db.AddInteger("isRevenue", 0);
                // Stores the same concatenated code that the lookup above searched for, so a later
                // run finds this account by code.
                if (heirrow <= 0)
                    db.AddLong("accountCode", long.Parse(dr["PersonnelCode"].ToString() + dr["PareSahamCode"].ToString()));
                else
                    db.AddLong("accountCode", long.Parse(dr["PersonnelCode"].ToString() + dr["PareSahamCode"].ToString() + heirrow.ToString()));
                db.AddInteger("isPermanent",1 );
                db.AddInteger("accountLevel",1 );
                db.AddInteger("isSystemic", 1);
                db.Insert();
                // Links the new account to the member, or to the heir with its heir row, so the
                // in-memory matching of a later run finds it.
                if (heirrow <= 0)
                {
                    db.RemoveCondition();
                    db.ResetFieldCount();
                    db.SetTableName("MemberAcountIDs");
                    db.AddLong("PersonelCode", long.Parse(dr["PersonnelCode"].ToString()));

                    db.AddLong("MemberId", long.Parse(dr["MemberId"].ToString()));
                }
                else
                {
                    db.RemoveCondition();
                    db.ResetFieldCount();
                    db.SetTableName("HeirAcountIDs");
                    db.AddLong("HeirPersCode", long.Parse(dr["PersonnelCode"].ToString()));

                    db.AddLong("HeirID", long.Parse(dr["MemberId"].ToString()));
                    db.AddInteger("HeirRow", heirrow);
                }
                
                // Both link tables store the account id and the code's ID, not its Code value.
                db.AddLong("AccountID", accountId);
                db.AddInteger("KossoratCodeID", KC[index].ID);
                db.Insert();
               
                // The new id goes back into the row for the document and form-3 steps, and the
                // counter moves on for the next insert.
                dr["AccountID"] = accountId;
                accountId ++;
            }

            frmP.Close();

            // The residue is spread over about two-thirds of the rows, starting from the last row
            // and moving backward.
            if (totalCalc > remain)
            {
                int ResidueAmount = (int)(totalCalc - remain);
                // For example, 9 rows give 6 rows to share the residue. With a residue of 13 the
                // per-row part is 2, so six rows lose 2 and the seventh from the end loses the
                // remaining 1.
                int residueRows = dt.Rows.Count * 2 / 3;
                int perRowResidue = residueRows > 0 ? ResidueAmount / residueRows : 0;
                // When the per-row part rounds to 0 (for example a residue of 5 over 6 rows), the
                // whole residue goes on the last row.
                if (perRowResidue == 0)
                    dt.Rows[dt.Rows.Count - 1]["Amount"] = (decimal.Parse(dt.Rows[dt.Rows.Count - 1]["Amount"].ToString()) - ResidueAmount).ToString();
                else
                {
                    // Once the residue reaches 0, later passes change nothing, because neither
                    // branch applies.
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (ResidueAmount >= perRowResidue)
                        {
                            dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) - perRowResidue).ToString();
                            ResidueAmount -= perRowResidue;
                        }
                        else if (ResidueAmount > 0)
                        {
                            dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) - ResidueAmount).ToString();
                            break;
                        }
                    }
                }
            }
            else if (remain > totalCalc)
            {
                // Mirrors the branch above, adding the shortfall instead of subtracting it.
                int ResidueAmount = (int)(remain - totalCalc);
                int residueRows = dt.Rows.Count * 2 / 3;
                int perRowResidue = residueRows > 0 ? ResidueAmount / residueRows : 0;
                if (perRowResidue == 0)
                    dt.Rows[dt.Rows.Count - 1]["Amount"] = (decimal.Parse(dt.Rows[dt.Rows.Count - 1]["Amount"].ToString()) + ResidueAmount).ToString();
                else
                {
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (ResidueAmount >= perRowResidue)
                        {
                            dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) + perRowResidue).ToString();
                            ResidueAmount -= perRowResidue;
                        }
                        else if (ResidueAmount > 0)
                        {
                            dt.Rows[i]["Amount"] = (decimal.Parse(dt.Rows[i]["Amount"].ToString()) + ResidueAmount).ToString();
                            break;
                        }
                    }
                }
            }

            // This progress form covers building the document header, before the confirmation
            // prompt.
            common.frmProgress frmP0 = new common.frmProgress();
            frmP0.label1.Text = "در حال محاسبه تقسیم سود...";
            frmP0.TopLevel = true;
            frmP0.progressBar1.Maximum = 10;
            frmP0.Show();
            frmP0.progressBar1.Value += 2;
            Application.DoEvents();
            
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);

            // The source account of the split is read from cmbHesab only at this stage.
            ListItem item = (ListItem)this.cmbHesab.SelectedItem;
            long accountID = long.Parse(item.Value.ToString());
            
            DocWorker DW = new DocWorker();
            docClass doc = new docClass();
            doc.attachment = "";
           
            // The header matches the deposit path: both sums equal the typed amount, docId is -1,
            // and the number and title come from AccountingVariables and DocWorker.
            doc.debtorSum = remain;
            doc.creditorSum = remain;
            doc.docId = -1;
            doc.docNo = DW.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_DistributeKarmozd;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = this.faDate1.GetDateLong();
            doc.orgId = AppSetting.LoanCenterID;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_DistributeKarmozd;


            
            
            if (DW.db == null)
                DW.db = common.commonFunction.getDB();

            // After the residue step the rows are treated as adding up to the typed amount.
            totalCalc = remain;
            frmP0.progressBar1.Value += 2;
            frmP0.Close();

            // Answering No returns with no document saved. Accounts and links inserted above
            // remain in place.
            if (FarsiMSGBox.Show("مبلغ  " + common.commonFunction.changeToCurencyText(totalCalc.ToString()) + " ریال از مانده حساب انتخاب شده قابل تقسیم می باشد.\n آیا با این تقسیم موافق هستید؟", "اطلاع", common.FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.No)
            {
                return;
            }
            Application.DoEvents();
            common.frmProgress frmP1 = new common.frmProgress();
            frmP1.label1.Text = "در حال توزيع سود...";
            frmP1.TopLevel = true;
            frmP1.progressBar1.Maximum = dt.Rows.Count;
            frmP1.Show();
            Application.DoEvents();


            // Row 1 is the source account for the whole amount with flag true. Rows 2 onward hold
            // each recipient's share with flag false.
            int docRowCounter = 1;
            long CoditoraccountId = accountID;

            docRowClass[] docRows = null;

            docRowClass[] rows= new docRowClass[1];
            rows[0] = new docRowClass();
            // The one-element array is reused for every row and merged into docRows through
            // MergDocRows.
            rows[0]=DW.createDocRow(doc.orgId, CoditoraccountId, true, totalCalc, doc.issueDate, docRowCounter, null,"");
            docRows =DW.MergDocRows(docRows, rows,false);

            decimal totalamount = 0;
            int count = 0;

            // Each recipient row uses the account id settled during matching or creation.
            foreach (DataRow dr in dt.Rows)
            {

                frmP1.progressBar1.Value++;
                long amunt = long.Parse(dr["amount"].ToString());
                docRowCounter++;
                totalamount += amunt;
                count ++ ;
                 rows[0]=DW.createDocRow(doc.orgId, long.Parse(dr["accountid"].ToString()), false, amunt, doc.issueDate, docRowCounter, null, "");
                 docRows = DW.MergDocRows(docRows, rows,false);

            }


           
            // Rows are attached only after confirmation and the residue step.
            doc.docRows = docRows;

            // The saved document's id links the form-3 rows, and its number appears in the final
            // message.
            doc = DW.SaveDoc(doc);
            frmP1.Close();

            common.frmProgress frmP3 = new common.frmProgress();
            frmP3.label1.Text = "در حال ایجاد فرم 3...";
            frmP3.TopLevel = true;
            frmP3.progressBar1.Maximum = dt.Rows.Count;
            frmP3.Show();
            Application.DoEvents();
            foreach (DataRow dr in dt.Rows)
            {

                frmP3.progressBar1.Value++;
                long amunt = long.Parse(dr["amount"].ToString());
              
                // The PareSaham code is used as the deduction code when the old form-3 row is
                // deleted and the new one is created.
                long accountId1 = System.Convert.ToInt64(dr["accountid"].ToString());
                long pcode = System.Convert.ToInt64(dr["PersonnelCode"].ToString());
                int HeirRow = System.Convert.ToInt32(dr["HeirRow"].ToString());
                int pareprahamcode = System.Convert.ToInt32(dr["PareSahamCode"].ToString());
                long memberid = System.Convert.ToInt64(dr["MemberId"].ToString());
                long ShredShareAmount = System.Convert.ToInt64(dr["ShredShareAmount"].ToString());
                long RemaindSarmayeFiscalYear = 0;
                
                // Unlike the deposit path, the form-3 balance is the account's creditor remain for
                // the current year as read after the document is saved, so it includes the new
                // share. It is 0 when no balance record exists.
                BalanceManager BM = new BalanceManager(AppSetting.LoanCenterID);
                AccountBalanceClass abc = BM.getAccountBalance(accountId1, AccountingVariables.FiscalYearId, true, db);
                if (abc != null)
                    RemaindSarmayeFiscalYear = (long)abc.creditorRemain; 
                Common.Form3Manager f3m = new Common.Form3Manager();
                f3m.DBMustBeClosed = false;
                f3m.DeleteForm3(pcode, HeirRow, pareprahamcode, false);
                Common.Form3Operations f3o = Common.Form3Operations.TaghsimeMandehKarmozd;
                Common.Form3Class f3c;
                // Rows whose account was created in this run still have form3State -1 and get a
                // Create row. Rows with an existing account get an Edit row.
                if (System.Convert.ToInt64(dr["form3State"].ToString()) < 0)
                    f3c = f3m.CreateNewRow(pcode, pareprahamcode, Common.Form3ActionType.Create, ShredShareAmount, RemaindSarmayeFiscalYear, RemaindSarmayeFiscalYear, HeirRow, 0, LoanCenter.AppSetting.CurentMonth, f3o, doc.docId);
                else
                    f3c = f3m.CreateNewRow(pcode, pareprahamcode, Common.Form3ActionType.Edit, ShredShareAmount, RemaindSarmayeFiscalYear, RemaindSarmayeFiscalYear, HeirRow, 0, LoanCenter.AppSetting.CurentMonth, f3o, doc.docId);
            }

            if (DW.db != null)
                DW.db.Clear();
            frmP3.Close();
            FarsiMSGBox.Show("عملیات با موفقیت انجام شد\nسند با شماره " + doc.docNo.ToString() + " ایجاد شد.");
        }
        #endregion
        #region Windorw Events
        /// <summary>
        /// btnClose is also the form's CancelButton, so Esc closes the form as well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void frmCloseFiscalYear_Load(object sender, EventArgs e)
        {

        }
        private void faDate1_DateChanged(object sender, EventArgs e)
        {

        }
        private void txtKarmozdRemain_TextChanged(object sender, EventArgs e)
        {
            int start = this.txtKarmozdRemain.SelectionStart;
            int oldLength = this.txtKarmozdRemain.Text.Length;


            string st1 = common.commonFunction.removeNonNumericChar(this.txtKarmozdRemain.Text);
            this.txtKarmozdRemain.Text = common.commonFunction.changeToCurencyText(st1);

            start = start + this.txtKarmozdRemain.Text.Length - oldLength;
            if (start >= 0)
            {
                this.txtKarmozdRemain.SelectionStart = start;
            }
        }

        #endregion

        /// <summary>
        /// Choosing the deposit split disables the code-pair button and drops any pairs chosen
        /// before.
        /// </summary>
        private void rdoBaseOnSepordeh_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBaseOnSepordeh.Checked)
            {
                btnSetting.Enabled = false;
                if (CORK != null) CORK.Clear();
            }
        }

        /// <summary>
        /// Choosing the loan split enables the code-pair button and clears the pairs, so they must
        /// be set again before validation passes.
        /// </summary>
        private void rdoBasedOnPayVams_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBasedOnPayVams.Checked)
            {
                btnSetting.Enabled = true;
                if (CORK != null) CORK.Clear();
            }
        }

        /// <summary>
        /// Opens the pair dialog modally and takes its list as the new CORK. A null list from the
        /// dialog is caught by validation.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            LoanCenter.SystemSettings.frmEquValentGhestAndParesahamCodes frm = new LoanCenter.SystemSettings.frmEquValentGhestAndParesahamCodes();
            frm.ShowDialog();
            // The dialog's list replaces CORK as a whole, not merged with earlier pairs.
            CORK = frm._CORK;
        }

        /// <summary>
        /// Each selection reloads the balance, document number and date for the new account.
        /// </summary>
        private void cmbHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Disposes the designer's component container, which owns imageList1, before the base
        /// class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and lays out all controls and wires the handlers for both buttons, the settings
        /// button, both radio buttons, the account combo, form load and key down. lblKarmozeRemain
        /// is hidden, btnClose is the CancelButton, and KeyPreview is on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDistributeKarmozd));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.rdoBasedOnPayVams = new System.Windows.Forms.RadioButton();
            this.rdoBaseOnSepordeh = new System.Windows.Forms.RadioButton();
            this.lblDocNo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblKarmozeRemain = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbHesab = new System.Windows.Forms.ComboBox();
            this.txtKarmozdRemain = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.faDate1 = new FaDate();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbFiscalyear = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbFiscalyear);
            this.groupBox1.Controls.Add(this.btnSetting);
            this.groupBox1.Controls.Add(this.rdoBasedOnPayVams);
            this.groupBox1.Controls.Add(this.rdoBaseOnSepordeh);
            this.groupBox1.Location = new System.Drawing.Point(12, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(803, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نحوه تقسیم سود";
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSetting.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetting.ImageKey = "Change-16.png";
            this.btnSetting.ImageList = this.imageList1;
            this.btnSetting.Location = new System.Drawing.Point(149, 71);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(248, 27);
            this.btnSetting.TabIndex = 37;
            this.btnSetting.Text = "معادل سازی کد های کسر قسط و پاره سهام";
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(4, "Change-16.png");
            this.imageList1.Images.SetKeyName(5, "Excel-16.png");
            // 
            // rdoBasedOnPayVams
            // 
            this.rdoBasedOnPayVams.AutoSize = true;
            this.rdoBasedOnPayVams.Location = new System.Drawing.Point(411, 75);
            this.rdoBasedOnPayVams.Name = "rdoBasedOnPayVams";
            this.rdoBasedOnPayVams.Size = new System.Drawing.Size(322, 18);
            this.rdoBasedOnPayVams.TabIndex = 1;
            this.rdoBasedOnPayVams.TabStop = true;
            this.rdoBasedOnPayVams.Text = "تقسیم سود بین اعضایی که در این سال مالی وام گرفته اند";
            this.rdoBasedOnPayVams.UseVisualStyleBackColor = true;
            this.rdoBasedOnPayVams.CheckedChanged += new System.EventHandler(this.rdoBasedOnPayVams_CheckedChanged);
            // 
            // rdoBaseOnSepordeh
            // 
            this.rdoBaseOnSepordeh.AutoSize = true;
            this.rdoBaseOnSepordeh.Location = new System.Drawing.Point(315, 41);
            this.rdoBaseOnSepordeh.Name = "rdoBaseOnSepordeh";
            this.rdoBaseOnSepordeh.Size = new System.Drawing.Size(418, 18);
            this.rdoBaseOnSepordeh.TabIndex = 0;
            this.rdoBaseOnSepordeh.TabStop = true;
            this.rdoBaseOnSepordeh.Text = "تقسیم سود بین کلیه اعضاء بر اساس مبلغ سپرده هر عضو  در سال مالی روبرو";
            this.rdoBaseOnSepordeh.UseVisualStyleBackColor = true;
            this.rdoBaseOnSepordeh.CheckedChanged += new System.EventHandler(this.rdoBaseOnSepordeh_CheckedChanged);
            // 
            // lblDocNo
            // 
            this.lblDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocNo.Location = new System.Drawing.Point(23, 97);
            this.lblDocNo.Name = "lblDocNo";
            this.lblDocNo.Size = new System.Drawing.Size(183, 16);
            this.lblDocNo.TabIndex = 13;
            this.lblDocNo.Text = "0";
            this.lblDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(221, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "شماره سند : ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKarmozeRemain
            // 
            this.lblKarmozeRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKarmozeRemain.Location = new System.Drawing.Point(118, 135);
            this.lblKarmozeRemain.Name = "lblKarmozeRemain";
            this.lblKarmozeRemain.Size = new System.Drawing.Size(183, 16);
            this.lblKarmozeRemain.TabIndex = 9;
            this.lblKarmozeRemain.Text = "0";
            this.lblKarmozeRemain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKarmozeRemain.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cmbHesab);
            this.groupBox2.Controls.Add(this.txtKarmozdRemain);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.faDate1);
            this.groupBox2.Controls.Add(this.lblDocNo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblKarmozeRemain);
            this.groupBox2.Location = new System.Drawing.Point(12, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(803, 168);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "تقسیم مانده حساب انتخابی";
            // 
            // cmbHesab
            // 
            this.cmbHesab.FormattingEnabled = true;
            this.cmbHesab.Location = new System.Drawing.Point(341, 57);
            this.cmbHesab.Name = "cmbHesab";
            this.cmbHesab.Size = new System.Drawing.Size(259, 22);
            this.cmbHesab.TabIndex = 614;
            this.cmbHesab.SelectedIndexChanged += new System.EventHandler(this.cmbHesab_SelectedIndexChanged);
            // 
            // txtKarmozdRemain
            // 
            this.txtKarmozdRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKarmozdRemain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKarmozdRemain.Location = new System.Drawing.Point(402, 129);
            this.txtKarmozdRemain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtKarmozdRemain.Name = "txtKarmozdRemain";
            this.txtKarmozdRemain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtKarmozdRemain.Size = new System.Drawing.Size(186, 22);
            this.txtKarmozdRemain.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(606, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(167, 16);
            this.label3.TabIndex = 26;
            this.label3.Text = "مانده حساب سود تقسیمی:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(473, 97);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(545, 19);
            this.faDate1.MinimumSize = new System.Drawing.Size(100, 17);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(115, 19);
            this.faDate1.TabIndex = 25;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(606, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 24;
            this.label2.Text = "تاريخ سند : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(606, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 16);
            this.label6.TabIndex = 22;
            this.label6.Text = "حساب سود تقسیمی:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(51, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(743, 41);
            this.label1.TabIndex = 20;
            this.label1.Text = "در صورت انصراف از انجام عملیات تقسیم سود پس از تقسیم آن،  می توانید سند مربوطه را حذف کنید و عملیات را دوباره انجام دهید";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnClose.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(629, 321);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "بستن";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(709, 321);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "تائيد  ";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseCompatibleTextRendering = true;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbFiscalyear
            // 
            this.cmbFiscalyear.FormattingEnabled = true;
            this.cmbFiscalyear.Location = new System.Drawing.Point(149, 37);
            this.cmbFiscalyear.Name = "cmbFiscalyear";
            this.cmbFiscalyear.Size = new System.Drawing.Size(101, 22);
            this.cmbFiscalyear.TabIndex = 615;
            // 
            // frmDistributeKarmozd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(821, 373);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDistributeKarmozd";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تقسیم سود بین اعضاء";
            this.Load += new System.EventHandler(this.frmCloseFiscalYear_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectFiscalYear_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// One pair of GhestCode and PareSahamCode. CORK holds these pairs, and the loan-based
        /// split writes them into its temporary table as VALUES rows.
        /// </summary>
        public class EquvalentKasrCodeclass
        {
            public int GhestCode;
            public int PareSahamCode;
        }
    }
}
