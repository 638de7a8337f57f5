/*
 * Moves members' account balances from the deduction codes of one region to mapped codes of
 * another by posting a single accounting document. While the form is built, it fills both region
 * combos and scans codes flagged isghest=1 for members who hold nonzero-balance accounts under the
 * same code in several regions, writing the other region into Personnel.AreaCodeID_Old. Choosing
 * both regions makes loadData list members whose current and old region match the choices and who
 * still have a nonzero balance in the old region. The code mapping in CORK must be set through the
 * setup dialog before btnOk_Click builds the document, optionally writes Form3 rows and repoints
 * loan installment codes in vams.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using common;
using AccountingEngin;
using Common;
using LoanCenter.SystemSettings;
namespace LoanCenter
{
    public partial class frmChangeRemainAccountMemberRegion : WeifenLuo.WinFormsUI.Docking.DockContent
    { 
        /// <summary>
        /// Stay 0 until loadData sees two different selected regions; btnOk_Click's account queries
        /// read these fields rather than the combos.
        /// </summary>
        public long CurrentRegionId = 0;
        public long OldRegionId = 0;

        /// <summary>
        /// Order matters: the combos must exist before FillCombos adds items. VerifyData runs while
        /// the form is built, so AreaCodeID_Old is updated before the user can pick regions and
        /// trigger loadData, which filters on that column.
        /// </summary>
        public frmChangeRemainAccountMemberRegion()
        {
            InitializeComponent();
            FillCombos();
            VerifyData();

        }

        /// <summary>
        /// For every code flagged isghest=1, finds members with more than one account under that
        /// same code whose fiscal-year balance is nonzero. It then records the region of the
        /// account that does not match the member's AreaCodeID as AreaCodeID_Old.
        /// </summary>
        private void VerifyData()
        {
            DBAccess dba1 = commonFunction.getDB();
            dba1.SelectSql = "select distinct code from KossooratCodes where isghest=1";
            System.Data.DataSet DS1 = dba1.GetDataSet();
            // KeepConnection is set only after the first query; both exits of the method call
            // DisConnect.
            dba1.KeepConnection = true;

            if (commonFunction.isDataSetEmpty(DS1))
            {
                dba1.DisConnect();
                return;
            }

           

            common.frmProgress frm1 = new common.frmProgress();
            frm1.label1.Text = "در حال بررسی اطلاعات...";
            frm1.TopLevel = true;
            frm1.progressBar1.Value = 0;
            // The extra 1 covers the increment made right after Show, so one more increment per
            // code brings the bar exactly to Maximum; e.g. 4 codes give Maximum 5 and five
            // increments in all.
            frm1.progressBar1.Maximum = DS1.Tables[0].Rows.Count+1;
            frm1.Show();
            frm1.progressBar1.Value++;
            System.Windows.Forms.Application.DoEvents();


            long FromWhere, ToWhere;
            // The fiscal-year bounds are compared directly with docFormals.issueDate, so the
            // balances below count only documents inside the current fiscal year.
            FromWhere = AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId);
            ToWhere = AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId);
            foreach (DataRow dr in DS1.Tables[0].Rows)
            {
                int kasr = int.Parse(dr["code"].ToString());
                // In this batch, #a holds personnel codes with more than one account row under
                // this code, and #b lists those accounts with the member's AreaCodeID and the
                // code's RegionId. #c holds the fiscal-year balance per account, keeping only
                // nonzero ones, and the final select returns members with at least one such
                // account. The temp tables are dropped at the end so the next iteration can
                // recreate them under the same names.
                string query = "select distinct PersonelCode into #a from (select PersonelCode , count (PersonelCode) cnt from (select  ma.PersonelCode,k.Code,k.RegionId from MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID where k.Code="+kasr.ToString()+") rr group by PersonelCode having count (PersonelCode)>1) uu ;\r\n                                select p.AreaCodeID,  ma.PersonelCode,k.Code,k.RegionId,ma.AccountID into #b from MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID inner join Personnel p on p.PersonnelCode=ma.PersonelCode where k.Code="+kasr.ToString()+" and ma.PersonelCode in (select PersonelCode from #a)order by PersonelCode;\r\n                                select sum(debtor-creditor) Soorathesab,accountId into #c from docFormals where issueDate>="+FromWhere.ToString()+" AND issueDate<="+ToWhere.ToString()+" group by accountId having sum(debtor-creditor)!=0;\r\n                                select distinct #b.PersonelCode  from #b inner join #c on #b.AccountID=#c.accountId where #b.PersonelCode in (select PersonelCode from #a);\r\n                                drop table #a;drop table #b;drop table #c;";

                dba1.RemoveCondition();
                dba1.SelectSql = query;
                System.Data.DataSet DS2 = dba1.GetDataSet();
                frm1.progressBar1.Value ++;
                System.Windows.Forms.Application.DoEvents();
                // No member has a nonzero duplicated account under this code, so the detail query
                // is skipped.
                if (commonFunction.isDataSetEmpty(DS2))
                {
                    continue;
                }

                // This is the same batch as above, but the last select returns every
                // nonzero-balance account row of those members with its Soorathesab, which the
                // loop below groups per member.
                query = "select distinct PersonelCode into #a from (select PersonelCode , count (PersonelCode) cnt from (select  ma.PersonelCode,k.Code,k.RegionId from MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID where k.Code=" + kasr.ToString() + ") rr group by PersonelCode having count (PersonelCode)>1) uu ;\r\n                                select p.AreaCodeID,  ma.PersonelCode,k.Code,k.RegionId,ma.AccountID into #b from MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID inner join Personnel p on p.PersonnelCode=ma.PersonelCode where k.Code=" + kasr.ToString() + " and ma.PersonelCode in (select PersonelCode from #a)order by PersonelCode;\r\n                                select sum(debtor-creditor) Soorathesab,accountId into #c from docFormals where issueDate>=" + FromWhere.ToString() + " AND issueDate<=" + ToWhere.ToString() + " group by accountId having sum(debtor-creditor)!=0;\r\n                                select #b.*,#c.Soorathesab from #b inner join #c on #b.AccountID=#c.accountId where #b.PersonelCode in (select PersonelCode from #a);\r\n                                drop table #a;drop table #b;drop table #c;";
                dba1.RemoveCondition();
                dba1.SelectSql = query;
                System.Data.DataSet DS3 = dba1.GetDataSet();


                System.Data.DataTable DT1 = DS2.Tables[0];
                System.Data.DataTable DT2 = DS3.Tables[0];
                foreach (DataRow dr1 in DT1.Rows)
                {
                    long personCode = 0;
                    personCode = long.Parse(dr1["PersonelCode"].ToString());
                    // Because #c kept only nonzero accounts, dr2 holds only those; fewer than two
                    // means the member's balance sits in a single account and nothing is recorded.
                    DataRow[] dr2 =DT2.Select("PersonelCode=" + personCode.ToString());
                    if (dr2==null)
                    {continue;}

                    if (dr2.Length <= 1) continue;

                    long Value = 0,OtherValue=0,oldAreaCodeID=0,regionId=0;

                    // Splits each member's balances by whether the account's region equals the
                    // member's AreaCodeID. For example, a region 3 account at +100 with AreaCodeID
                    // 3 goes to Value, and a region 7 account at -40 goes to OtherValue with
                    // oldAreaCodeID set to 7. With several mismatching accounts, the last one's
                    // region is kept.
                    for (int i = 0; i < dr2.Length; i++)
                    {
                       long areaCodeID= long.Parse(dr2[i]["AreaCodeID"].ToString());
                       regionId= long.Parse(dr2[i]["RegionId"].ToString());
                        long Soorathesab= long.Parse(dr2[i]["Soorathesab"].ToString());
                        if (areaCodeID == regionId)
                            Value += Soorathesab;
                        else
                        {
                            OtherValue += Soorathesab;
                            oldAreaCodeID = regionId;
                        }
                    }



                    // Only a net nonzero balance outside the member's current region marks an old
                    // region; two foreign accounts at +40 and -40 cancel out and leave
                    // AreaCodeID_Old unchanged.
                    if (OtherValue != 0)
                    {
                        if (oldAreaCodeID != 0)
                        {
                            dba1.RemoveCondition();
                            dba1.ExecuteSQL("update Personnel set AreaCodeID_Old=" + oldAreaCodeID.ToString() + " where PersonnelCode= " + personCode.ToString());
                        }
                    }
                    
                }

               

            }
            dba1.DisConnect();
            frm1.Close();
        }

       

        /// <summary>
        /// Empty; all loading is done in the constructor.
        /// </summary>
        private void frmChangeRemainAccountMemberRegion_Load(object sender, EventArgs e)
        {

        }

       

        /// <summary>
        /// Both combos get the same ActiveRegions rows, shown as "[Code]Title" with the row ID as
        /// value and Code as code. loadData and IsDataEntryValid compare selectedValue, i.e. the
        /// ID, with 0 and with each other.
        /// </summary>
        private void FillCombos()
        {
            DBAccess db = commonFunction.getDB("ActiveRegions");
            db.SetTableName("ActiveRegions");
            System.Data.DataSet ds = db.GetDataSet();
            cmbCurrentRegion.Clear();
            cmbOldRegion.Clear();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    cmbCurrentRegion.Add("[" + dr["Code"].ToString() + "]" + dr["Title"].ToString() , Convert.ToInt64(dr["ID"].ToString()), dr["Code"].ToString());
                    cmbOldRegion.Add("[" + dr["Code"].ToString() + "]" + dr["Title"].ToString() , Convert.ToInt64(dr["ID"].ToString()), dr["Code"].ToString());
                }
            }

            db.Clear();
            // The issue date defaults to today; IsDataEntryValid later checks it against the
            // electronic ledger cut-off and the fiscal year.
            IssueDate.SetDate(DateTimeManager.GetNowDate());

        }
        
        /// <summary>
        /// Shows a message and returns false at the first failed rule, focusing the combo for
        /// region errors. The order is: electronic-ledger date, exclusive shred-share options, both
        /// regions chosen, regions different, grid non-empty, issue date inside the fiscal year.
        /// Both SetUpKasrCode_Click and btnOk_Click call it.
        /// </summary>
        bool IsDataEntryValid()
        {
            DBAccess dba = commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel daftarElectronicSettingModel = new Models.DaftarElectronicSettingModel();
            LoanCenter.Models.DaftarElectronicSettingModel.Item item = daftarElectronicSettingModel.GetDaftarElectronicSetting(dba, AccountingEngin.AccountingVariables.FiscalYearId);
          
            dba.DisConnect();
            // A ToDate of 0 or less means the date check is skipped. Otherwise the issue date must
            // be strictly later, so an issue date equal to ToDate is rejected.
            if(item.ToDate > 0 )
            {
                long issueDate = IssueDate.GetDateLong();
                if (issueDate <= item.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(item.ToDate) + " می باشد" + Environment.NewLine + "تاریخ سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }


            // The two shred-share options are exclusive because btnOk_Click picks the destination
            // amount with an if/else on them; with neither checked, new destination entries keep
            // ShredShareAmount 0.
            if(chkAddDestinationShredShare.Checked && chkInsertDestinationShredShare.Checked)
            {
                common.FarsiMSGBox.Show("اجازه انتخاب هم زمان کادر های انتخاب \r\n'مبلغ پاره سهام برای افراد در لیست زیردر منطقه فعلی درج شود؟'  \r\nو 'مبلغ پاره سهام برای افراد در لیست زیردر منطقه فعلی به پاره سهام قبلی اضافه شود؟' را ندارید.");
                return false;
            }

            if (cmbCurrentRegion.selectedValue <= 0)
            {
                cmbCurrentRegion.Focus();
                common.FarsiMSGBox.Show("محل فعلی را انتخاب نمائيد");
                return false;
            }

            if (cmbOldRegion.selectedValue <= 0)
            {
                cmbOldRegion.Focus();
                common.FarsiMSGBox.Show("محل جدید را انتخاب نمائيد");
                return false;
            }


            if (cmbOldRegion.selectedValue == cmbCurrentRegion.selectedValue)
            {
                cmbOldRegion.Focus();
                common.FarsiMSGBox.Show("محل مبداء و مقصد یکسان هستند");
                return false;
            }

            // btnOk_Click reads person codes from these rows, so an empty grid would leave nothing
            // to transfer.
            if (!(dgv1.Rows.Count > 0))
            {
                common.FarsiMSGBox.Show("اطلاعاتی در لیست موجود نیست");
                return false;
            }

            // Dates are compared as long values; the issue date may equal either fiscal-year
            // bound.
            if (FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId) < IssueDate.GetDateLong() || FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId) > IssueDate.GetDateLong())
            {
                common.FarsiMSGBox.Show("تاریخ ایجاد سند در محدوده سال مالی نمی باشد.");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Validates the input and requires a code mapping in CORK. It then gathers every
        /// old-region account of the listed members with a nonzero balance and maps each to its
        /// destination account, creating it when missing. Balances are summed per destination
        /// account, and one document is posted that zeroes the old accounts and loads the
        /// destination ones. Form3 rows and vams code updates follow the save.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            if (IsDataEntryValid() == false) return;
            // CORK is filled only by SetUpKasrCode_Click when its dialog returns "ok". It is not
            // cleared when the regions change, so it keeps the last mapping until that dialog runs
            // again.
            if (CORK.Count == 0)
            {
                common.FarsiMSGBox.Show("ابتدا کدهای کسر معادل در دو منطقه را با استفاده از دکمه مربوطه تنظیم کنید");
                return;
            }

            // Builds a comma list of old codes for the SQL IN clause and trims the trailing comma;
            // e.g. codes 11 and 12 give "11,12".
            string kastCodes = "";
            foreach (CurrenAndOldRegionKasrCodeclass y in CORK)
                kastCodes = kastCodes + y.OldKasrCode.ToString() + ",";
            if (kastCodes.Length > 0)
                kastCodes = kastCodes.Substring(0, kastCodes.Length - 1);

            string CurrentKastCodes = "";
            foreach (CurrenAndOldRegionKasrCodeclass y in CORK)
                if (CurrentKastCodes.IndexOf(y.currentKastCode.ToString()) < 0)
                    CurrentKastCodes = CurrentKastCodes + y.currentKastCode.ToString() + ",";
            if (CurrentKastCodes.Length > 0)
                CurrentKastCodes = CurrentKastCodes.Substring(0, CurrentKastCodes.Length - 1);


            StringBuilder sb = new StringBuilder();
            // Every grid row contributes its PersonCode cell; this list limits the account query
            // and the final vams update to the listed members.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                sb.Append(dr.Cells[PersonCode.Name].Value.ToString() + ",");
            }
            string personCodes = sb.ToString();
            if (!(personCodes.Length > 0)) return;
            personCodes = personCodes.Substring(0, personCodes.Length - 1);

            DBAccess dba = commonFunction.getDB();
            // ShredShareAmount is the member's total in MemberHeirDeductionsCodes for the
            // account's code, or 0 when no row exists; rows are restricted to OldRegionId and the
            // mapped old codes.
            dba.SelectSql = "select  *,isnull((SELECT sum(ShredShareAmount) from MemberHeirDeductionsCodes where memberID=MemberAcountIDs.MemberId and DeductionsCodeID=KossooratCodes.code),0) as ShredShareAmount  from MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID where PersonelCode in(" + personCodes + ") and RegionId=" + OldRegionId.ToString() + " and Code in(" + kastCodes + ") order by PersonelCode";
            System.Data.DataSet DS1 = dba.GetDataSet();
            if (commonFunction.isDataSetEmpty(DS1)) return;

            BalanceManager BM1 = new BalanceManager(AppSetting.LoanCenterID);
            List<oldBalanceAccountsclass> OBAC = new List<oldBalanceAccountsclass>();

            common.frmProgress frm = common.frmProgress.ShowProgress("در حال جمع آوری اطلاعات...", DS1.Tables[0].Rows.Count+1);
            foreach (DataRow dr in DS1.Tables[0].Rows)
            {
                frm.Increase();
                AccountBalanceClass ABC = null;
                // The balance is taken through BalanceManager for the current fiscal year; a null
                // result or a zero debtor-creditor difference leaves the account out of the
                // transfer.
                ABC = BM1.getAccountBalance(long.Parse(dr["AccountID"].ToString()), AccountingVariables.FiscalYearId, true, dba);
                if (ABC == null) continue;
                if (ABC.debtorRemain - ABC.creditorRemain != 0)
                {
                    oldBalanceAccountsclass OBTemp = new oldBalanceAccountsclass();
                    OBTemp.personCode = long.Parse(dr["PersonelCode"].ToString());
                    OBTemp.accountID = long.Parse(dr["AccountID"].ToString());
                    // A positive RemainBalance is a debtor remain and a negative one a creditor
                    // remain; the sign later decides which document section the account goes to.
                    OBTemp.RemainBalance = ABC.debtorRemain - ABC.creditorRemain;
                    OBTemp.oldKasrCode = int.Parse(dr["Code"].ToString());
                    OBTemp.ShredShareAmount = long.Parse(dr["ShredShareAmount"].ToString());
                    OBTemp.IsGhest = int.Parse(dr["IsGhest"].ToString());
                    OBTemp.MemberId = long.Parse(dr["MemberId"].ToString());
                    OBAC.Add(OBTemp);
                }
            }
            frm.Close();

            List<currentBalanceAccountsclass> ACSC = new List<currentBalanceAccountsclass>();

            frm = common.frmProgress.ShowProgress("در حال جمع آوری اطلاعات...", OBAC.Count+1);
            foreach (oldBalanceAccountsclass OBtemp in OBAC)
            {
                frm.Increase();
                // Looks up the mapping by old code to find the destination code in the current
                // region.
                int indexOnCORK = CORK.FindIndex(x => x.OldKasrCode == OBtemp.oldKasrCode);
                dba.RemoveCondition();
                // Finds the member's existing account under the mapped code in CurrentRegionId,
                // along with its shred-share total.
                dba.SelectSql = "select MemberAcountIDs.*,Code,isghest , isnull((SELECT sum(ShredShareAmount) from MemberHeirDeductionsCodes where memberID=MemberAcountIDs.MemberId and DeductionsCodeID=KossooratCodes.code),0) as ShredShareAmount  from MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID where PersonelCode =" + OBtemp.personCode.ToString() + " and RegionId=" + CurrentRegionId.ToString() + " and Code =" + CORK[indexOnCORK].currentKastCode.ToString();
                System.Data.DataSet DS2 = dba.GetDataSet();
                long accId = -1;
                int isGhest = 0;
                long memberId = 0;
                long shredShareAmount = 0;
                // With no destination account yet, one is created with that code and region: a
                // LoanAccount when the mapping's isGhest is 1, otherwise a CapitalAccount. Its
                // existing shred share counts as 0.
                if (DS2.Tables[0].Rows.Count <= 0)
                {
                    isGhest = CORK[indexOnCORK].isGhest;
                    LoanManager LM1 = new LoanManager();
                    MemberClass MC1 = LM1.GetMember(OBtemp.personCode);
                    isGhest = CORK[indexOnCORK].isGhest;
                    memberId = MC1.MemberId;
                    shredShareAmount = 0;
                    long AccId = 0;
                    accId = LoanManager.CreateMemberAccount(OBtemp.personCode, MC1.MemberId, 0, 0, CORK[indexOnCORK].currentKastCode, MC1.firstName + " " + MC1.lastName, CurrentRegionId, (CORK[indexOnCORK].isGhest == 1 ? "LoanAccount" : "CapitalAccount"), dba, ref AccId, false);
                }
                else
                {

                    isGhest = int.Parse(DS2.Tables[0].Rows[0]["IsGhest"].ToString());
                    memberId = long.Parse(DS2.Tables[0].Rows[0]["MemberId"].ToString());
                    shredShareAmount = long.Parse(DS2.Tables[0].Rows[0]["ShredShareAmount"].ToString());
                    accId = long.Parse(DS2.Tables[0].Rows[0]["AccountID"].ToString());

                }

                // Destination entries are keyed by account ID, so several old accounts mapped to
                // one destination merge; e.g. old balances of +500 and -200 going to the same
                // account give a RemainBalance of 300.
                int indexOnACSC = ACSC.FindIndex(y => y.accountID == accId);
                if (indexOnACSC < 0)
                {
                    currentBalanceAccountsclass newCBAC = new currentBalanceAccountsclass();
                    newCBAC.personCode = OBtemp.personCode;
                    newCBAC.accountID = accId;
                    newCBAC.currentKasrCode = CORK[indexOnCORK].currentKastCode;
                    newCBAC.RemainBalance = OBtemp.RemainBalance;
                    // Insert copies only the old shred share, while Add also adds the amount
                    // already on the destination code; e.g. an old share of 50 and a destination
                    // share of 30 give 50 or 80.
                    if (chkInsertDestinationShredShare.Checked)
                        newCBAC.ShredShareAmount = OBtemp.ShredShareAmount;
                    else if (chkAddDestinationShredShare.Checked)
                        newCBAC.ShredShareAmount = OBtemp.ShredShareAmount + shredShareAmount;
                    newCBAC.IsGhest = isGhest;
                    newCBAC.MemberId = memberId;
                    ACSC.Add(newCBAC);
                }
                else
                {
                    // Merging adds the balance, and under either option the old shred share is
                    // added to the running amount; IsGhest is refreshed from the destination
                    // query.
                    ACSC[indexOnACSC].RemainBalance += OBtemp.RemainBalance;
                    if (chkInsertDestinationShredShare.Checked) 
                        ACSC[indexOnACSC].ShredShareAmount += OBtemp.ShredShareAmount ;
                    else if (chkAddDestinationShredShare.Checked)
                        ACSC[indexOnACSC].ShredShareAmount += OBtemp.ShredShareAmount;
                    ACSC[indexOnACSC].IsGhest = int.Parse(DS2.Tables[0].Rows[0]["IsGhest"].ToString());
                }

            }
            frm.Close();

            // Splits old and destination accounts by sign; entries that net to exactly 0 fall into
            // neither list and get no document row.
            List<oldBalanceAccountsclass> DebitAccList = OBAC.FindAll(x => x.RemainBalance > 0);
            List<oldBalanceAccountsclass> CreditorAccList = OBAC.FindAll(x => x.RemainBalance < 0);
            List<currentBalanceAccountsclass> ACSC_DebitAccList = ACSC.FindAll(x => x.RemainBalance > 0);
            List<currentBalanceAccountsclass> ACSC_CreditorAccList = ACSC.FindAll(x => x.RemainBalance < 0);

            // DocRowCount is used only for the progress maximum.
            int DocRowCount = DebitAccList.Count + CreditorAccList.Count + ACSC_DebitAccList.Count + ACSC_CreditorAccList.Count;
            decimal docSum = 0;
            DocWorker DW = new DocWorker();
            DW.db = commonFunction.getDB();
            DW.db.KeepConnection = true;
            docClass dc = new docClass();
            dc.docId = -1;
            dc.orgId = AppSetting.LoanCenterID;
            // The document number is requested from getProperDocNo for the loan center's
            // organization and fiscal year before any row is built.
            dc.docNo = DW.getProperDocNo(dc.orgId, AccountingVariables.FiscalYearId);
            dc.attachment = "";
            dc.docType = AccountingVariables.DocType_TransferRemainMemberAccountFromRegionToAnother;
            dc.title = AccountingVariables.DocTitle_TransferRemainMemberAccountFromRegionToAnother;
            dc.fiscalYearId = AccountingVariables.FiscalYearId;
            dc.isFinalized = false;
            dc.isManual = false;
            dc.issueDate = IssueDate.GetDateLong();
            dc.signer1 = AccountingVariables.signer1;
            dc.signer2 = AccountingVariables.signer2;
            dc.signer3 = AccountingVariables.signer3;
            dc.signer4 = AccountingVariables.signer4;
            dc.signer5 = AccountingVariables.signer5;

            int currentDocRowId = 0;
            docRowClass[] allDocRows = null;
            docRowClass[] singleRow = { null };
            frm = common.frmProgress.ShowProgress("در حال ايجاد سند انتقال...", DocRowCount + 1);
            // Rows flagged true are old accounts with a creditor remain and destination accounts
            // with a debtor remain. Rows flagged false are old accounts with a debtor remain and
            // destination accounts with a creditor remain. Each row carries the absolute balance,
            // so every old account is brought to zero and every destination receives its net
            // amount.
            foreach (oldBalanceAccountsclass Temp in CreditorAccList)
            {
                frm.Increase();
                singleRow[0] = DW.createDocRow(dc.orgId, Temp.accountID, true, (Temp.RemainBalance < 0) ? (Temp.RemainBalance * -1) : (Temp.RemainBalance), dc.issueDate, currentDocRowId + 1, null, "");
                allDocRows = DW.MergDocRows(allDocRows, singleRow, false);
                currentDocRowId++;
                // docSum adds only the true-flagged rows and is stored as both sums. The two sides
                // match because each destination is the sum of its old accounts: with old +500 and
                // -200 going into a destination at +300, the true side is 200+300 and the false
                // side is 500.
                docSum += (Temp.RemainBalance < 0) ? (Temp.RemainBalance * -1) : (Temp.RemainBalance);
            }
            currentDocRowId--;

            foreach (currentBalanceAccountsclass Temp in ACSC_DebitAccList)
            {
                frm.Increase();
                singleRow[0] = DW.createDocRow(dc.orgId, Temp.accountID, true, (Temp.RemainBalance < 0) ? (Temp.RemainBalance * -1) : (Temp.RemainBalance), dc.issueDate, currentDocRowId + 1, null, "");
                allDocRows = DW.MergDocRows(allDocRows, singleRow, false);
                currentDocRowId++;
                docSum += (Temp.RemainBalance < 0) ? (Temp.RemainBalance * -1) : (Temp.RemainBalance);


                // For destinations with IsGhest 0 and a positive shred share, the member's
                // MemberHeirDeductionsCodes row for the destination code is overwritten, or
                // inserted with RemainAmount 0 if missing. This write goes through dba before
                // SaveDoc runs.
                if (Temp.IsGhest == 0)
                {
                    if (Temp.ShredShareAmount > 0)
                    {
                        dba.RemoveCondition();
                        dba.SetTableName("MemberHeirDeductionsCodes");
                        dba.SetCondition("memberID=" + Temp.MemberId.ToString() + " AND DeductionsCodeID=" + Temp.currentKasrCode.ToString());
                        if (dba.GetCount() > 0)
                        {
                            dba.RemoveCondition();
                            dba.ResetFieldCount();
                            dba.ExecuteSQL("UPDATE MemberHeirDeductionsCodes SET ShredShareAmount=" + Temp.ShredShareAmount.ToString() + " WHERE memberID=" + Temp.MemberId.ToString() + " AND DeductionsCodeID=" + Temp.currentKasrCode.ToString());
                        }
                        else
                        {
                            dba.RemoveCondition();
                            dba.ResetFieldCount();
                            dba.ExecuteSQL(" INSERT INTO [dbo].[MemberHeirDeductionsCodes] ([memberID],[DeductionsCodeID],[RemainAmount],[ShredShareAmount]) VALUES (" + Temp.MemberId.ToString() + "," + Temp.currentKasrCode.ToString() + ",0," + Temp.ShredShareAmount.ToString() + ")");
                        }
                    }
                }

            }


            currentDocRowId--;
            foreach (oldBalanceAccountsclass Temp in DebitAccList)
            {
                frm.Increase();
                singleRow[0] = DW.createDocRow(dc.orgId, Temp.accountID, false, (Temp.RemainBalance < 0) ? (Temp.RemainBalance * -1) : (Temp.RemainBalance), dc.issueDate, currentDocRowId + 1, null, "");
                allDocRows = DW.MergDocRows(allDocRows, singleRow, false);
                currentDocRowId++;
            }
            currentDocRowId--;

            foreach (currentBalanceAccountsclass Temp in ACSC_CreditorAccList)
            {
                frm.Increase();
                singleRow[0] = DW.createDocRow(dc.orgId, Temp.accountID, false, (Temp.RemainBalance < 0) ? (Temp.RemainBalance * -1) : (Temp.RemainBalance), dc.issueDate, currentDocRowId + 1, null, "");
                allDocRows = DW.MergDocRows(allDocRows, singleRow, false);
                currentDocRowId++;


                // Performs the same shred-share write as for the debit destinations.
                if (Temp.IsGhest == 0)
                {
                    if (Temp.ShredShareAmount > 0)
                    {
                        dba.RemoveCondition();
                        dba.SetTableName("MemberHeirDeductionsCodes");
                        dba.SetCondition("memberID=" + Temp.MemberId.ToString() + " AND DeductionsCodeID=" + Temp.currentKasrCode.ToString());
                        if (dba.GetCount() > 0)
                        {
                            dba.RemoveCondition();
                            dba.ResetFieldCount();
                            dba.ExecuteSQL("UPDATE MemberHeirDeductionsCodes SET ShredShareAmount=" + Temp.ShredShareAmount.ToString() + " WHERE memberID=" + Temp.MemberId.ToString() + " AND DeductionsCodeID=" + Temp.currentKasrCode.ToString());
                        }
                        else
                        {
                            dba.RemoveCondition();
                            dba.ResetFieldCount();
                            dba.ExecuteSQL(" INSERT INTO [dbo].[MemberHeirDeductionsCodes] ([memberID],[DeductionsCodeID],[RemainAmount],[ShredShareAmount]) VALUES (" + Temp.MemberId.ToString() + "," + Temp.currentKasrCode.ToString() + ",0," + Temp.ShredShareAmount.ToString() + ")");
                        }
                    }
                }

            }

            // dc is replaced by SaveDoc's return value, whose docId is passed to the Form3 rows
            // below.
            dc.docRows = allDocRows;
            dc.debtorSum = docSum;
            dc.creditorSum = docSum;
            dc = DW.SaveDoc(dc);
            // Form3 rows are written only when the checkbox is set: debit destinations produce
            // debt-transfer rows and creditor destinations produce capital-transfer rows.
            if (chkForm3.Checked)
            {

                Form3Manager FM3 = new Form3Manager();
                Form3Class frd3 = new Form3Class();
                MemberClass MC = new Common.MemberClass();
                LoanManager LM = new Common.LoanManager();
                long personCode = 0;
                // Member data is reloaded only when personCode changes, so consecutive entries of
                // one member share one GetMember call. The destination lists keep the order of
                // OBAC, which came sorted by PersonelCode.
                foreach (currentBalanceAccountsclass Temp in ACSC_DebitAccList)
                {
                    if (personCode != Temp.personCode)
                    {
                        personCode = Temp.personCode;
                        MC = LM.GetMember(Temp.personCode);
                    }
                    long loanAmount = 0;
                    int indexOnOldCORK = CORK.FindIndex(x => x.currentKastCode == Temp.currentKasrCode);
                    // Mappings with isGhest 2 get no debt Form3 row.
                    if (CORK[indexOnOldCORK].isGhest == 2)
                        continue;

                    // loanAmount sums installments of loans already on the destination code plus
                    // loans still on the old mapped code with RemainAmount above 0; e.g.
                    // installments of 200 and 150 on those codes give 350.
                    foreach (Common.LoanClass LC3 in MC.loans)
                    {
                        if (LC3.GhestCode == Temp.currentKasrCode)
                            loanAmount = loanAmount + LC3.GhestAmount;
                        else if (indexOnOldCORK >= 0)
                        {
                            if (LC3.GhestCode == CORK[indexOnOldCORK].OldKasrCode)
                                if (LC3.RemainAmount > 0)
                                    loanAmount = loanAmount + LC3.GhestAmount;
                        }
                    }

                    // Any existing Form3 row for the member and code is deleted first, so the new
                    // Create row replaces it.
                    FM3.DeleteForm3(Temp.personCode, 0, Temp.currentKasrCode, false);
                    // RemainBalance is positive here and is passed twice, cast to long.
                    FM3.CreateNewRow(Temp.personCode, Temp.currentKasrCode, Form3ActionType.Create, loanAmount, (long)Temp.RemainBalance, (long)Temp.RemainBalance, 0, 0, AppSetting.CurentMonth, Form3Operations.TransferDebtToAnotherKasrCode, dc.docId);

                }

                personCode = 0;
                // ShRetAVugValue restarts at 0 only when the member changes, so for a member with
                // several creditor destinations each later row also carries the running total of
                // the earlier ones.
                long ShRetAVugValue = 0;
                foreach (currentBalanceAccountsclass Temp in ACSC_CreditorAccList)
                {
                    if (personCode != Temp.personCode)
                    {
                        personCode = Temp.personCode;
                        MC = LM.GetMember(Temp.personCode);

                        ShRetAVugValue = 0;
                    }

                    int indexOnOldCORK = CORK.FindIndex(x => x.currentKastCode == Temp.currentKasrCode);

                    // Adds the shred share of the member's accounts with IsGhest 0: only those on
                    // the mapped old code in OldRegionId when a mapping exists, otherwise all of
                    // them.
                    foreach (Common.MemberAccountsClass MAC in MC.Accounts)
                    {
                        if (MAC.IsGhest == 0)
                        {

                            if (indexOnOldCORK >= 0)
                            {
                                if (MAC.KasrCode == CORK[indexOnOldCORK].OldKasrCode && MAC.RegionId == OldRegionId)
                                    ShRetAVugValue += MAC.ShredShareAmount;
                            }
                            else
                                ShRetAVugValue += MAC.ShredShareAmount;
                        }
                    }

                    FM3.DeleteForm3(Temp.personCode, 0, Temp.currentKasrCode, false);
                    // Creditor balances are negative, so they are negated to pass a positive
                    // amount.
                    FM3.CreateNewRow(Temp.personCode, Temp.currentKasrCode, Form3ActionType.Create,ShRetAVugValue, ((long)Temp.RemainBalance) * -1, ((long)Temp.RemainBalance) * -1, 0, 0, AppSetting.CurentMonth, Form3Operations.TransferCapitalToAnotherKasrCode, dc.docId);

                }
            }

            


            // Mappings with isGhest other than 0 move active or paid loans that still have
            // remainamount above 0 from the old installment code to the current one, for the
            // listed members only. This runs whether or not Form3 was chosen.
            foreach (CurrenAndOldRegionKasrCodeclass COTK in CORK)
            {
                if (COTK.isGhest == 0) continue;
                dba.RemoveCondition();
                dba.ResetFieldCount();
                dba.RemoveOrderBy();
                string query = "update vams set GhestCode=" +
                    COTK.currentKastCode.ToString() +
                    " where LoanState in (" +
                    ((int)LoanState.Active ).ToString() + "," +
                    ((int)LoanState.LoanPayed).ToString() + ") and remainamount>0 and GhestCode=" +
                    COTK.OldKasrCode.ToString() +
                    " and memberid in (select id from member where PersonelCode in (" + personCodes + "))";
                dba.ExecuteSQL(query);

            }

            // The progress window opened for document creation stays up through the Form3 and vams
            // steps and closes here.
            frm.Close();
            common.FarsiMSGBox.Show("سند شماره "+ dc.docNo.ToString() +" ایجاد شد.");


        }

       

       

        private void cmbCurrentRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadData();
        }

        /// <summary>
        /// Lists members who are not dead, whose AreaCodeID and AreaCodeID_Old equal the chosen
        /// current and old regions, and who still have at least one old-region account with a
        /// nonzero fiscal-year balance. The grid is cleared first, so an invalid selection leaves
        /// it empty.
        /// </summary>
        private void loadData()
        {
            dgv1.Rows.Clear();
            if (cmbOldRegion.selectedValue > 0 && cmbCurrentRegion.selectedValue > 0 && cmbOldRegion.selectedValue != cmbCurrentRegion.selectedValue)
            {
                CurrentRegionId = cmbCurrentRegion.selectedValue;
                OldRegionId = cmbOldRegion.selectedValue;

                DBAccess dba = commonFunction.getDB("Personnel");
                // Region titles are looked up by matching ActiveRegions.code with the stored
                // region values.
                dba.SelectSql = "select * , (select Title from ActiveRegions where ActiveRegions.code=Personnel.AreaCodeID) as currentRegion,(select Title from ActiveRegions where ActiveRegions.code=Personnel.AreaCodeID_Old) as oldRegion  from Personnel inner join Member on Personnel.PersonnelCode=Member.PersonelCode where AreaCodeID=" + cmbCurrentRegion.selectedValue.ToString() + " AND isdead=0 AND AreaCodeID_Old=" + cmbOldRegion.selectedValue.ToString();
                System.Data.DataSet DS = dba.GetDataSet();
                if (!commonFunction.isDataSetEmpty(DS))
                {
                    dgv1.Rows.Clear();
                    Common.LoanManager LM = new Common.LoanManager();
                    common.frmProgress frm = new common.frmProgress();
                    frm.progressBar1.Maximum = DS.Tables[0].Rows.Count;
                    frm.Show();
                    frm.TopLevel = true;
                    System.Windows.Forms.Application.DoEvents();
                    foreach (DataRow dr in DS.Tables[0].Rows)
                    {
                        frm.progressBar1.Value++;
                        System.Windows.Forms.Application.DoEvents();
                        dba.RemoveCondition();
                        // kasrCode is the code of each account's deduction code, restricted to the
                        // old region read from the person's AreaCodeID_Old.
                        dba.SelectSql = "select * ,(select code from KossooratCodes where MemberAcountIDs.KossoratCodeID=KossooratCodes.ID and RegionId=" + dr["AreaCodeID_Old"].ToString() + ") kasrCode from MemberAcountIDs where MemberId=" + dr["ID"].ToString() + " and KossoratCodeID in(select ID from KossooratCodes where RegionId=" + dr["AreaCodeID_Old"].ToString() + " )";
                        System.Data.DataSet DS1 = dba.GetDataSet();
                        if (commonFunction.isDataSetEmpty(DS))
                        { continue; }
                        bool check = false;
                        AccountingEngin.BalanceManager BM = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                        // Stops at the first nonzero balance; a member whose old-region accounts
                        // all net to 0 is not listed.
                        foreach (DataRow dr1 in DS1.Tables[0].Rows)
                        {
                            long AccountId = long.Parse(dr1["AccountID"].ToString());
                            AccountingEngin.AccountBalanceClass ABC = BM.getAccountBalance(AccountId, AccountingVariables.FiscalYearId, true, dba);
                            if (ABC != null)
                            {
                                if (ABC.debtorRemain - ABC.creditorRemain != 0)
                                {
                                    check = true;
                                    break;
                                }
                            }
                        }

                        if (!check) continue;
                        dgv1.Rows.Add();
                        System.Windows.Forms.DataGridViewRow D1 = dgv1.Rows[dgv1.Rows.Count - 1];
                        // Odd-indexed rows get the alternate color from settings, giving striped
                        // rows.
                        if (D1.Index % 2 == 1)
                        {
                            D1.DefaultCellStyle.BackColor = Properties.Settings.Default.GridAlternateColor;
                        }
                        D1.Cells[PersonCode.Name].Value = dr["PersonnelCode"].ToString();
                        D1.Cells[NameAndFamily.Name].Value = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                        D1.Cells[currentRegion.Name].Value = dr["currentRegion"].ToString();
                        D1.Cells[oldRegion.Name].Value = dr["oldRegion"].ToString();
                    }
                    frm.Close();
                   
                }
                dba.DisConnect();
                dba.Clear();
            }
        }

        /// <summary>
        /// Wired in the designer to cmbOldRegion, so a change to either region reloads the list.
        /// </summary>
        private void cmbNewRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadData();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Holds the mapping from old-region codes to current-region codes; the setup dialog fills
        /// it and btnOk_Click reads it.
        /// </summary>
        List<CurrenAndOldRegionKasrCodeclass> CORK = new List<CurrenAndOldRegionKasrCodeclass>();

        

        /// <summary>
        /// Validation runs first, so the mapping dialog opens only once the regions, the date and a
        /// non-empty list are in place; the dialog receives this form. Cancelling the dialog
        /// empties CORK, which blocks btnOk_Click until a mapping is saved.
        /// </summary>
        private void SetUpKasrCode_Click(object sender, EventArgs e)
        {
            if (IsDataEntryValid() == false) return;

            frmSetupOldRegionsKasrCodeWithCurrentKasrCode frm2 = new frmSetupOldRegionsKasrCodeWithCurrentKasrCode(this);
            frm2.ShowDialog();
            if (frm2.Next == "ok")
                CORK = frm2._CORK;
            else
                CORK.Clear();

            

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the help text in a rich text box with three fonts. It then selects everything to
        /// add 15 units of left and right indent and right alignment, and shows the box modally.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            LoanCenter.SystemSettings.frmHelpRich frm = new SystemSettings.frmHelpRich();


            Font Title = new Font("Tahoma", 14, FontStyle.Bold);
            Font SubTitle = new Font("Tahoma", 11, FontStyle.Bold);
            Font mainTitle = new Font("Tahoma", 10, FontStyle.Regular);


            frm.richTextBox1.AppendText("انتقال مانده حساب اعضاء بین دو منطقه" + Environment.NewLine + Environment.NewLine, Color.Black, Title);
            frm.richTextBox1.AppendText("به دلیل وجود حساب های تفصیل متفاوت برای اعضاء در کد های کسر بدهی(وام) و سپرده (پاره سهام) ، اگر عضوی از یک منطقه به طور مثال منطقه شاغلین به منطقه دیگری مثلا بازنشستگان انتقال یابد، باید مانده حسابش در منطقه مبدا یعنی شاغلین به منطقه مقصد یعنی بازنشستگان انتقال یابد" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);
            frm.richTextBox1.AppendText("برای انجام این کار باید یک سند حسابداری زده شود به این صورت که مانده حساب عضو در منطقه قبلی(شاغلین) به حساب عضو در منطقه فعلی(باز نشستگان)  انتقال می یابد" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);
            frm.richTextBox1.AppendText("به دلیل مشکل بودن جستجوی این اعضاء و ثبت سند انتقال ، منویی تحت عنوان 'انتقال مانده حساب اعضاء بین دو منطقه' برای سهولت کار ایجاد شده است. در این منو شما باید منطقه فعلی که در این مثال منطقه بازنشستگان است  و منطقه قبلی که منطقه شاغلین است را انتخاب کنید.  با انتخاب منطقه فعلی و منطقه قبلی، سیستم به صورت اتوماتیک به جستجوی اعضایی که منطقه فعلی آنها بازنشستگان و منطقه قبلی آنها شاغلین است مبادرت می ورزد و در صورت وجود آنها را به لیست اضافه می کند" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);
            frm.richTextBox1.AppendText("بعد از اتمام جستجو بایستی بر روی دکمه 'تنظیم کد های کسر معادل در دو منطقه'   کلیک کنید و کد های کسر معادل در دومنطقه را انتخاب کنید پس از آن تاریخ درست را که همان تاریخ سند خواهد بود را انتخاب کرده و دکمه ایجاد سند را کلیک کنید. با این کار یک سند حسابداری زده خواهد شد و کل مانده بدهی و سپرده اعضاء نمایش داده شده در لیست به منطقه فعلی انتقال می یابد" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);


            frm.richTextBox1.AppendText(" : نکته" + Environment.NewLine, Color.Black, SubTitle);
            frm.richTextBox1.AppendText("اگر افرادی در لیست وجود داشته باشند و شما سند را ایجاد نکنید، بدهکاری آنها در منطقه قبلی(شاغلین) می باشد در حالی که قسط و پاره سهام آنها در منطقه فعلی(بازنشستگان) از آنها کسر می گردد و قطعا اشکالات اسناد به وجود می آید" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);




            frm.richTextBox1.AppendText(" : حالات خاص" + Environment.NewLine, Color.Black, SubTitle);
            frm.richTextBox1.AppendText("در موارد نادر ممکن است یک شخص بازنشسته شده باشد ولی در لیست منوی 'انتقال مانده اعضاء بین دو منطقه' نیاید.  شما می توانید از طریق منوی 'تغییر منطقه حقوق اعضاء' این مورد را بررسی نمایید در این منو دوحالت به وجود می آید " + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);

            frm.richTextBox1.AppendText(" : حالت اول" + Environment.NewLine, Color.Black, SubTitle);
            frm.richTextBox1.AppendText("منطقه حقوق عضو مورد نظر شاغلین است در این صورت شما باید منطقه حقوق را به بازنشستگان تغییر دهید و بعد از آن اقدام به انتقال مانده حساب اعضاء بین دو منطقه با دستورالعمل بالا نمایید" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);


            frm.richTextBox1.AppendText(" : حالت دوم" + Environment.NewLine, Color.Black, SubTitle);
            frm.richTextBox1.AppendText("منطقه حقوق عضو بازنشسته می باشد در این حالت یکبار منطقه حقوق عضو را به شاغلین تبدیل کنید و بلافاصله دوباره منطقه حقوقش را به بازنشستگان تغییر دهید در این صورت ایشان در لیست منوی ' انتقال مانده اعضاء بین دو منطقه ' نمایش داده خواهند شد" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);


            frm.richTextBox1.AppendText(" : نکته" + Environment.NewLine, Color.Black, SubTitle);
            frm.richTextBox1.AppendText("شما می توانید قبل از اینکه فرد بازنشسته شود به طوری که از بازنشستگی فرد در ماه آینده اطمینان حاصل کنید (در سیستم حقوق آموزش و پرورش سه یا چهار ماه در پرداخت اقساط و پاره سهام این افراد وقفه ایجاد می شود)  ابتدا از طریق منوی 'تغییر منطقه حقوق اعضاء' منطقه عضو یا اعضاء را به بازنشستگان تغییر دهید سپس از طریق منوی 'انتقال مانده حساب اعضاء بین دو منطقه' سند انتقال را بزنید و قبل از آن کادر انتخاب 'آیا می خواهید فرم 3(ایجاد) برای افراد در لیست زیر در منطقه فعلی درج شود؟' را انتخاب کنید تا برای این اعضاء فرم 3 تولید شده و این فرم 3 را برای سیستم بازنشستگان ارسال کرده تا به طور دقیق قسط و پاره سهام این افراد به سیستم حقوق بازنشستگان ارسال شود" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);


            frm.richTextBox1.AppendText(" : نکته" + Environment.NewLine, Color.Black, SubTitle);
            frm.richTextBox1.AppendText("مثالی که در این راهنما آورده شده منطقه شاغلین و بازنشستگان می باشد، در این منو شما می توانید  از هر منطقه دیگری که در  منوی 'مناطق' در گروه 'تنظیمات' تعریف شده است استفاده کنید" + Environment.NewLine + Environment.NewLine, Color.Black, mainTitle);

            






            frm.richTextBox1.AppendText(" : نکته" + Environment.NewLine, Color.Black, Title);
            frm.richTextBox1.AppendText(" : شما میتوانید کادر " + Environment.NewLine, Color.Black, SubTitle);
           


            // SelectAll followed by SelectionLength = 0 applies the formatting to the whole text
            // and then removes the visible selection.
            frm.richTextBox1.SelectAll();
            frm.richTextBox1.SelectionIndent += 15;
            frm.richTextBox1.SelectionRightIndent += 15;
            frm.richTextBox1.SelectionLength = 0;

            frm.richTextBox1.ScrollBars = RichTextBoxScrollBars.Both;
            frm.richTextBox1.SelectAll();
            frm.richTextBox1.SelectionAlignment = HorizontalAlignment.Right;
            frm.richTextBox1.SelectionLength = 0;
            frm.ShowDialog();
        }

        private void cmbCurrentRegion_Load(object sender, EventArgs e)
        {

        }

        private void cmbOldRegion_Load(object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// Holds one row of the code mapping. An isGhest of 1 makes missing destination accounts
        /// LoanAccount and any other value makes them CapitalAccount. A value of 0 excludes the
        /// mapping from the vams update, and 2 skips debt Form3 rows.
        /// </summary>
        public class CurrenAndOldRegionKasrCodeclass
        {
            public int currentKastCode;
            public int currentRegionId;
            public int OldKasrCode;
            public int OldRegionId;
            public int isGhest;
        }

        /// <summary>
        /// Holds one old-region account with a nonzero balance; RemainBalance is debtorRemain minus
        /// creditorRemain, and ShredShareAmount is the member's total for the old code.
        /// </summary>
        public class oldBalanceAccountsclass
        {
            public long personCode = 0;
            public long accountID = 0;
            public decimal RemainBalance = 0;
            public int oldKasrCode = 0;
            public long ShredShareAmount = 0;
            public int IsGhest = 0;
            public long MemberId = 0;
        }

        /// <summary>
        /// Holds one destination account, accumulating the balances of all old accounts mapped to
        /// it and, depending on the chosen option, their shred shares.
        /// </summary>
        public class currentBalanceAccountsclass
        {
            public long personCode = 0;
            public long accountID = 0;
            public decimal RemainBalance = 0;
            public int currentKasrCode = 0;
            public long ShredShareAmount = 0;
            public int IsGhest = 0;
            public long MemberId = 0;
        }
    }
}
