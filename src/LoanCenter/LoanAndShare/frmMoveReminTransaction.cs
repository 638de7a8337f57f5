/*
 * Moves each member's and heir's account balance from one Kasr code to another, possibly in a
 * different region, in a single accounting document. The constructor fills both region pickers.
 * Choosing a region loads that region's Kasr codes into the matching code combo, and each item
 * carries its IsGhest flag, account parent and row ID. The OK button first checks the inputs with
 * VerifyData, then runs four queries on one shared DBAccess. From the results it builds a
 * RemainTransaction for every source account with a nonzero balance, writes two balancing rows per
 * transaction, saves the document, moves open Vams rows to the new code, and can optionally write
 * Form3 rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using AccountingEngin;
using LoanCenter.Models;
using System.Data;
namespace LoanCenter.LoanAndShare
{
    public partial class frmMoveReminTransaction : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// One source account (a member's or an heir's) whose balance is to be moved, together with
        /// the destination account and the amounts used later for Form3.
        /// </summary>
        private class RemainTransaction
        {
            /// <summary>
            /// Signed balance of the source account. For a capital code (IsGhest "0") it is
            /// creditor minus debtor; otherwise it is debtor minus creditor. Its sign picks which
            /// branch builds the document rows.
            /// </summary>
            public long RemainBalance = 0;
            /// <summary>
            /// Source account ID. It is filled for heir rows as well as member rows.
            /// </summary>
            public long MemberAccId = 0;
            /// <summary>
            /// Stays 0 for member rows. It is set only in the heir loop and feeds the HeirId list
            /// for the Vams update.
            /// </summary>
            public long HeirId = 0;
            /// <summary>
            /// True only when the destination query already had an account for this member or heir.
            /// Form3 then records an Edit instead of a Create.
            /// </summary>
            public bool HasDestinationAccId = false;
            /// <summary>
            /// Starts as the existing destination account, if any. The document loop overwrites it
            /// with a newly created account so the Form3 loop can read that account's balance.
            /// </summary>
            public long DestinationAccId = 0;
            public string FirstName = "";
            public string LastName = "";
            /// <summary>
            /// Stays 0 for heir rows; member rows alone add to the MemberId list.
            /// </summary>
            public long MemebrId = 0;
            public long PersonelCode = 0;
            /// <summary>
            /// Always 0 for members, because the member queries return the literal 0 as HeirRow.
            /// </summary>
            public int HeirRow = 0;
            public long RegionId = 0;
            /// <summary>
            /// Taken from the destination code's accountId attribute. It is passed as the parent
            /// when a destination account has to be created.
            /// </summary>
            public long parentid = 0;

            /// <summary>
            /// Which of these two is filled depends on the code type: the capital queries return 0
            /// as Ghestamount and the other queries return 0 as ShredShareAmount. The destination
            /// amounts may be added in or may replace them, depending on the radio buttons.
            /// </summary>
            public long GhestAmount = 0;
            public long ShredShareAmount = 0;
            public long DestinationRemainBalance = 0;

        }

        public long SourceRegionId = 0;
        public long DestinationRegionId = 0;

        /// <summary>
        /// InitializeComponent must run first, because FillCombos writes into the controls it
        /// creates.
        /// </summary>
        public frmMoveReminTransaction()
        {
            InitializeComponent();
            FillCombos();
        }

        /// <summary>
        /// Loads every row of ActiveRegions into both region Combos with the same text
        /// "[Code]Title", the row ID as value and Code as code. So source and destination offer the
        /// same list.
        /// </summary>
        private void FillCombos()
        {
            common.DBAccess db = common.commonFunction.getDB("ActiveRegions");
            db.SetTableName("ActiveRegions");
            DataSet ds = db.GetDataSet();
            // Clearing first keeps repeated calls from adding the regions twice.
            cmbSourceRegion.Clear();
            cmbDestinationRegion.Clear();
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow dw in ds.Tables[0].Rows)
                {
                    cmbSourceRegion.Add(
                        "[" + dw["Code"].ToString() + "]" + dw["Title"].ToString()
                        , Convert.ToInt64(dw["ID"].ToString()), dw["Code"].ToString());
                    cmbDestinationRegion.Add(
                       "[" + dw["Code"].ToString() + "]" + dw["Title"].ToString()
                       , Convert.ToInt64(dw["ID"].ToString()), dw["Code"].ToString());
                }
            }
            db.Clear();
            // The document date defaults to today; VerifyData later checks it against the fiscal
            // year.
            IssueDate.SetDate(DateTimeManager.GetNowDate());
            // Called directly with null arguments so the three radio buttons begin disabled,
            // matching the unchecked box.
            chkForm3_CheckedChanged(null, null);
        }

        private void cmbSourceRegion_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the source Kasr code combo with that region's KossooratCodes rows. btnOk_Click and
        /// VerifyData read the attributes attached here.
        /// </summary>
        private void cmbSourceRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer starts selectedValue at -1, so nothing is queried until a real region
            // is chosen.
            if (cmbSourceRegion.selectedValue > 0)
            {
                common.DBAccess db = common.commonFunction.getDB("KossooratCodes");
                db.SelectSql = "select * from KossooratCodes where RegionId=" + cmbSourceRegion.selectedValue.ToString();
                DataSet ds1 = db.GetDataSet();
                if (!common.commonFunction.isDataSetEmpty(ds1))
                {
                    cmbSourceKasrCode.Items.Clear();
                    foreach (DataRow dr in ds1.Tables[0].Rows)
                    {
                        // A ListItem is used so the ComboBox shows its Text ("Code Comment") while
                        // Value and Attributes keep the code, IsGhest, accountId and row ID for
                        // later.
                        System.Web.UI.WebControls.ListItem lstitm = new System.Web.UI.WebControls.ListItem();
                        lstitm.Text = dr["Code"].ToString() + " " + dr["Comment"].ToString();
                        lstitm.Value = dr["Code"].ToString();
                        lstitm.Attributes.Add("IsGhest", dr["IsGhest"].ToString());
                        lstitm.Attributes.Add("parentid", dr["accountId"].ToString());
                        lstitm.Attributes.Add("ID", dr["ID"].ToString());
                        cmbSourceKasrCode.Items.Add(lstitm);
                    }
                }
                // Runs whether or not rows came back, so the connection from getDB is released on
                // both paths.
                db.DisConnect();
            }
        }

        /// <summary>
        /// Same as the source handler, but for the destination region and the destination code
        /// combo.
        /// </summary>
        private void cmbDestinationRegion_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbDestinationRegion.selectedValue > 0)
            {
                common.DBAccess db = common.commonFunction.getDB("KossooratCodes");
                db.SelectSql = "select * from KossooratCodes where RegionId=" + cmbDestinationRegion.selectedValue.ToString();
                DataSet ds1 = db.GetDataSet();
                if (!common.commonFunction.isDataSetEmpty(ds1))
                {
                    cmbDestinationKasrCode.Items.Clear();
                    foreach (DataRow dr in ds1.Tables[0].Rows)
                    {
                        System.Web.UI.WebControls.ListItem lstitm = new System.Web.UI.WebControls.ListItem();
                        lstitm.Text = dr["Code"].ToString() + " " + dr["Comment"].ToString();
                        lstitm.Value = dr["Code"].ToString();
                        lstitm.Attributes.Add("IsGhest", dr["IsGhest"].ToString());
                        lstitm.Attributes.Add("parentid", dr["accountId"].ToString());
                        lstitm.Attributes.Add("ID", dr["ID"].ToString());
                        cmbDestinationKasrCode.Items.Add(lstitm);
                    }
                }
                db.DisConnect();
            }
        }

        /// <summary>
        /// Does the whole transfer in stages. It validates, queries, builds the transactions,
        /// writes the document, updates Vams and optionally writes Form3. Every early return
        /// happens before SaveDoc, except that the Form3 stage runs only when its box is checked.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!VerifyData())
                return;

            // VerifyData has already made sure both combos have a selection, so these casts and
            // attribute reads have an item to work on.
            System.Web.UI.WebControls.ListItem lstitmSource=(System.Web.UI.WebControls.ListItem)cmbSourceKasrCode.SelectedItem;
            string SourceKasrCode = lstitmSource.Value;
            string SourceIsGhest = lstitmSource.Attributes["IsGhest"].ToString();
            string sourceParentId = lstitmSource.Attributes["parentid"].ToString();
            string sourceKasrCodeId = lstitmSource.Attributes["ID"].ToString();

            System.Web.UI.WebControls.ListItem lstitmDest = (System.Web.UI.WebControls.ListItem)cmbDestinationKasrCode.SelectedItem;
            string DestinationKasrCode = lstitmDest.Value;
            string DestinationIsGhest = lstitmDest.Attributes["IsGhest"].ToString();
            string destinationParentId = lstitmDest.Attributes["parentid"].ToString();
            string destinationKasrCodeId= lstitmDest.Attributes["ID"].ToString();

            // The progress window counts four steps, one per query, and is closed before any
            // result is checked.
            common.frmProgress frmprogress = common.frmProgress.ShowProgress("در حال پرس و جوی اطلاعات...", 4);
            frmprogress.Increase();
            // This one connection is reused for all four queries, for the balance lookups, for
            // account creation and for the final updates.
            common.DBAccess dbsource = common.commonFunction.getDB("KossooratCodes");
            //member source node
            if (SourceIsGhest == "0")
                dbsource.SelectSql = @"SELECT ma.*,p.FirstName,p.LastName,p.PersonnelCode,0 as HeirRow,KossooratCodes.RegionId,0 as Ghestamount, isnull((select sum(ShredShareAmount) from MemberHeirDeductionsCodes where memberid=m.id and DeductionsCodeID=kossooratcodes.code),0) ShredShareAmount " +
                " FROM Personnel p inner join member m on p.PersonnelCode=m.PersonelCode inner join  MemberAcountIDs ma on m.ID = ma.MemberId inner join KossooratCodes on ma.KossoratCodeID = KossooratCodes.ID  " +
                " where RegionId = " + cmbSourceRegion.selectedValue.ToString() + " and Code = " + SourceKasrCode;
            else
                dbsource.SelectSql = @"SELECT ma.*,p.FirstName,p.LastName,p.PersonnelCode,0 as HeirRow,KossooratCodes.RegionId,0 as ShredShareAmount,isnull((select max(GhestAmount) from Vams where GhestCode = KossooratCodes.Code and MemberId = m.ID and RemainAmount > 0 and LoanState = 8),0) as Ghestamount " +
               " FROM Personnel p inner join member m on p.PersonnelCode=m.PersonelCode inner join  MemberAcountIDs ma on m.ID = ma.MemberId inner join KossooratCodes on ma.KossoratCodeID = KossooratCodes.ID  " +
               " where RegionId = " + cmbSourceRegion.selectedValue.ToString() + " and Code = " + SourceKasrCode;
            // The member query joins Personnel, member, MemberAcountIDs and KossooratCodes for the
            // chosen region and code. For a capital code it adds the summed ShredShareAmount.
            // Otherwise it adds the largest GhestAmount among that member's Vams rows with
            // LoanState 8 and RemainAmount above 0, with 0 when there are none.
            DataSet dsMemberSource = dbsource.GetDataSet();

            //member destination node
            frmprogress.Increase();
            // The destination query has the same columns as the source one, so destination rows
            // can be looked up by MemberId and read by the same column names.
            if (DestinationIsGhest == "0")
                dbsource.SelectSql = @"SELECT ma.*,p.FirstName,p.LastName,p.PersonnelCode,0 as HeirRow,KossooratCodes.RegionId,0 as Ghestamount,  isnull((select sum(ShredShareAmount) from MemberHeirDeductionsCodes where memberid=m.id and DeductionsCodeID=kossooratcodes.code),0) ShredShareAmount " +
                " FROM Personnel p inner join member m on p.PersonnelCode=m.PersonelCode inner join  MemberAcountIDs ma on m.ID = ma.MemberId inner join KossooratCodes on ma.KossoratCodeID = KossooratCodes.ID  " +
                " where RegionId = " + cmbDestinationRegion.selectedValue.ToString() + " and Code = " + DestinationKasrCode;
            else
                dbsource.SelectSql = @"SELECT ma.*,p.FirstName,p.LastName,p.PersonnelCode,0 as HeirRow,KossooratCodes.RegionId,0 as ShredShareAmount, isnull((select max(GhestAmount) from Vams where GhestCode=KossooratCodes.Code and MemberId=m.ID and RemainAmount>0 and LoanState=8),0) as Ghestamount " +
                " FROM Personnel p inner join member m on p.PersonnelCode=m.PersonelCode inner join  MemberAcountIDs ma on m.ID = ma.MemberId inner join KossooratCodes on ma.KossoratCodeID = KossooratCodes.ID  " +
                " where RegionId = " + cmbDestinationRegion.selectedValue.ToString() + " and Code = " + DestinationKasrCode;
            DataSet dsMemberDestiantion = dbsource.GetDataSet();

            //heir source node
            frmprogress.Increase();
            // The heir queries alias ParentPersonnelCode as PersonnelCode and take HeirRow from
            // Heir, so heir rows have the same columns the member loop reads. Matching uses HeirID
            // instead of memberid.
            if (SourceIsGhest == "0")
                dbsource.SelectSql = @"SELECT ha.*,h.FirstName,h.LastName,h.ParentPersonnelCode as PersonnelCode,h.HeirRow,KossooratCodes.RegionId,0 as Ghestamount,  isnull((select sum(ShredShareAmount) from MemberHeirDeductionsCodes where HeirID=H.id and DeductionsCodeID=kossooratcodes.code),0) ShredShareAmount " +
                    " FROM  Heir H  inner join  HeirAcountIDs ha on H.ID = ha.HeirID inner join KossooratCodes on ha.KossoratCodeID = KossooratCodes.ID    " +
                    " where RegionId = " + cmbSourceRegion.selectedValue.ToString() + " and Code = " + SourceKasrCode;
            else
                dbsource.SelectSql = @"SELECT ha.*,h.FirstName,h.LastName,h.ParentPersonnelCode as PersonnelCode,h.HeirRow,KossooratCodes.RegionId,0 as ShredShareAmount,  isnull((select max(GhestAmount) from Vams where GhestCode=KossooratCodes.Code and HeirId=H.ID and RemainAmount>0 and LoanState=8),0) as Ghestamount " +
                    " FROM  Heir H  inner join  HeirAcountIDs ha on H.ID = ha.HeirID inner join KossooratCodes on ha.KossoratCodeID = KossooratCodes.ID    " +
                    " where RegionId = " + cmbSourceRegion.selectedValue.ToString() + " and Code = " + SourceKasrCode;
            DataSet dsHeirSource = dbsource.GetDataSet();


            frmprogress.Increase();
            // Destination heir accounts, matched later by HeirId.
            if (DestinationIsGhest == "0")
                dbsource.SelectSql = @"SELECT ha.*,h.FirstName,h.LastName,h.ParentPersonnelCode as PersonnelCode,h.HeirRow,KossooratCodes.RegionId,0 as Ghestamount,    isnull((select sum(ShredShareAmount) from MemberHeirDeductionsCodes where HeirID=H.id and DeductionsCodeID=kossooratcodes.code),0) ShredShareAmount " +
                    " FROM  Heir H  inner join  HeirAcountIDs ha on H.ID = ha.HeirID inner join KossooratCodes on ha.KossoratCodeID = KossooratCodes.ID    " +
                    " where RegionId = " + cmbDestinationRegion.selectedValue.ToString() + " and Code = " + DestinationKasrCode;
            else
                dbsource.SelectSql = @"SELECT ha.*,h.FirstName,h.LastName,h.ParentPersonnelCode as PersonnelCode,h.HeirRow,KossooratCodes.RegionId, 0 as ShredShareAmount,   isnull((select max(GhestAmount) from Vams where GhestCode=KossooratCodes.Code and HeirId=H.ID and RemainAmount>0 and LoanState=8),0) as Ghestamount " +
                    " FROM  Heir H  inner join  HeirAcountIDs ha on H.ID = ha.HeirID inner join KossooratCodes on ha.KossoratCodeID = KossooratCodes.ID    " +
                    " where RegionId = " + cmbDestinationRegion.selectedValue.ToString() + " and Code = " + DestinationKasrCode;
            DataSet dsHeirDesctination = dbsource.GetDataSet();



            frmprogress.Increase();
            frmprogress.Close();

            // Stops only when both source sets are empty. Empty destination sets are allowed,
            // because missing destination accounts are created later.
            if (common.commonFunction.isDataSetEmpty(dsHeirSource) && (common.commonFunction.isDataSetEmpty(dsMemberSource)))
            {
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }

            // Filled by both loops, first members and then heirs. It is sorted before the document
            // rows are written.
            List<RemainTransaction> RemainTransactions = new List<RemainTransaction>();

            // Comma-separated lists, for example "12,15,20". RemainMemberId and RemainHeirId
            // become the IN lists of the Vams updates, and RemainedPCode only gates them.
            string RemainedPCode = "" ;  string RemainMemberId = ""  ;
            BalanceManager balancemanager = new BalanceManager(AppSetting.LoanCenterID);
            if (!common.commonFunction.isDataSetEmpty(dsMemberSource))
            {
                // When there are no destination rows, the lookup is skipped and every transaction
                // keeps HasDestinationAccId false, so all destination accounts are created.
                bool destinationIsEmpty=false;
                if (common.commonFunction.isDataSetEmpty(dsMemberDestiantion))
                    destinationIsEmpty = true;

                // The maximum is rows + 1. Rows skipped by continue still step the bar because
                // Increase runs first.
                common.frmProgress frm = common.frmProgress.ShowProgress("در حال جمع آوری اطلاعات...", dsMemberSource.Tables[0].Rows.Count + 1);
                foreach (DataRow dw in dsMemberSource.Tables[0].Rows)
                {
                    frm.Increase();
                    AccountingEngin.AccountBalanceClass ABC = null;


                    // Balance of the source account in the current fiscal year, read through the
                    // shared dbsource.
                    ABC = balancemanager.getAccountBalance(long.Parse(dw["AccountID"].ToString()), AccountingEngin.AccountingVariables.FiscalYearId, true, dbsource);
                    if (ABC == null)
                        continue;


                    // Accounts with no balance get no transaction. They are also left out of the
                    // ID lists, so their Vams rows keep the source code.
                    if (ABC.debtorRemain - ABC.creditorRemain == 0)
                        continue;


                   
                    
                    
                    RemainTransaction newrt = new RemainTransaction();
                    newrt.MemberAccId = long.Parse(dw["AccountID"].ToString());
                    if (SourceIsGhest == "0")
                    {
                        // Example for a capital code: creditorRemain 1000 and debtorRemain 300
                        // give 700. Creditor 200 and debtor 500 give -300, which takes the
                        // negative branch when the document is built.
                        newrt.RemainBalance = (long)(ABC.creditorRemain - ABC.debtorRemain);
                        newrt.ShredShareAmount = long.Parse(dw["ShredShareAmount"].ToString());
                    }
                    else
                    {

                        newrt.RemainBalance = (long)(ABC.debtorRemain - ABC.creditorRemain);
                        newrt.GhestAmount = long.Parse(dw["Ghestamount"].ToString());
                    }

                    if (!destinationIsEmpty)
                    {
                        // Only the first destination row with the same MemberId is used.
                        DataRow[] foundDestinationAccRow
                       = dsMemberDestiantion.Tables[0].Select("MemberId="+dw["MemberId"].ToString() );

                        if (foundDestinationAccRow.Length > 0)
                        {
                            newrt.HasDestinationAccId = true;
                            newrt.DestinationAccId = long.Parse(foundDestinationAccRow[0]["AccountId"].ToString());

                            // اضافه کردن پاره سهم و قسط کد کسر جدید به کد کسر قبلی
                            if (rbAllsourceAndDest.Checked)
                            {
                                // With the sum option, the destination code's amounts are added to
                                // the source's, e.g. 50 + 30 = 80. With rbSuorce, or with no
                                // button checked, the source amounts are kept unchanged.
                                newrt.ShredShareAmount += long.Parse(foundDestinationAccRow[0]["ShredShareAmount"].ToString()); 
                                newrt.GhestAmount += long.Parse(foundDestinationAccRow[0]["GhestAmount"].ToString());
                            }
                            else if (rbDestination.Checked)
                            {
                                // With the destination option, the source amounts are replaced by
                                // the destination code's amounts.
                                newrt.ShredShareAmount = long.Parse(foundDestinationAccRow[0]["ShredShareAmount"].ToString());
                                newrt.GhestAmount = long.Parse(foundDestinationAccRow[0]["GhestAmount"].ToString());
                            }
                        }
                    }

                    newrt.FirstName = dw["FirstName"].ToString();
                    newrt.LastName = dw["LastName"].ToString();
                    newrt.HeirRow = int.Parse(dw["HeirRow"].ToString());
                    newrt.RegionId = long.Parse(dw["RegionId"].ToString());
                    newrt.PersonelCode = long.Parse(dw["PersonnelCode"].ToString());
                    newrt.MemebrId = long.Parse(dw["MemberId"].ToString());
                    // Every transaction gets the destination code's parent account, whatever the
                    // source row was.
                    newrt.parentid = long.Parse(destinationParentId);

                    RemainTransactions.Add(newrt);

                    // Builds the list by joining with a comma after the first entry: "5" and then
                    // "5,9".
                    if (RemainedPCode == "")
                        RemainedPCode = newrt.PersonelCode.ToString();
                    else
                        RemainedPCode += "," + newrt.PersonelCode.ToString();

                    if (RemainMemberId == "")
                        RemainMemberId = newrt.MemebrId.ToString();
                    else
                        RemainMemberId += "," + newrt.MemebrId.ToString();


                }//for
                frm.Close();
            }//if member dataset not empty

            string RemainHeirId = "";
            // Same steps as the member loop. The heir's account goes into MemberAccId, matching
            // uses HeirId, and the heir ID goes into its own list.
            if (!common.commonFunction.isDataSetEmpty(dsHeirSource))
            {
                bool destinationIsEmpty = false;
                if (common.commonFunction.isDataSetEmpty(dsHeirDesctination))
                    destinationIsEmpty = true;

                common.frmProgress frm = common.frmProgress.ShowProgress("در حال جمع آوری اطلاعات...", dsHeirSource.Tables[0].Rows.Count + 1);
                foreach (DataRow dw in dsHeirSource.Tables[0].Rows)
                {
                    frm.Increase();
                    AccountingEngin.AccountBalanceClass ABC = null;
                    ABC = balancemanager.getAccountBalance(long.Parse(dw["AccountID"].ToString()), AccountingEngin.AccountingVariables.FiscalYearId, true, dbsource);
                    if (ABC == null)
                        continue;

                    if (ABC.debtorRemain - ABC.creditorRemain == 0)
                        continue;


                    RemainTransaction newrt = new RemainTransaction();
                    newrt.MemberAccId = long.Parse(dw["AccountID"].ToString());
                    if (SourceIsGhest == "0")
                    {
                        newrt.RemainBalance = (long)(ABC.creditorRemain - ABC.debtorRemain);
                        newrt.ShredShareAmount = long.Parse(dw["ShredShareAmount"].ToString());
                    }
                    else
                    {

                        newrt.RemainBalance = (long)(ABC.debtorRemain - ABC.creditorRemain);
                        newrt.GhestAmount = long.Parse(dw["Ghestamount"].ToString());
                    }

                    if (!destinationIsEmpty)
                    {
                        // Looks up the destination heir account by HeirId; the first match wins.
                        DataRow[] foundDestinationAccRow
                       = dsHeirDesctination.Tables[0].Select("HeirId=" + dw["HeirId"].ToString());

                        if (foundDestinationAccRow.Length > 0)
                        {

                            newrt.HasDestinationAccId = true;
                            newrt.DestinationAccId = long.Parse(foundDestinationAccRow[0]["AccountId"].ToString());

                            // اضافه کردن پاره سهم و قسط کد کسر جدید به کد کسر قبلی
                            if (rbAllsourceAndDest.Checked)
                            {
                                newrt.ShredShareAmount += long.Parse(foundDestinationAccRow[0]["ShredShareAmount"].ToString());
                                newrt.GhestAmount += long.Parse(foundDestinationAccRow[0]["GhestAmount"].ToString());
                            }
                            else if (rbDestination.Checked)
                            {
                                newrt.ShredShareAmount = long.Parse(foundDestinationAccRow[0]["ShredShareAmount"].ToString());
                                newrt.GhestAmount = long.Parse(foundDestinationAccRow[0]["GhestAmount"].ToString());
                            }
                        }
                    }

                    newrt.FirstName = dw["FirstName"].ToString();
                    newrt.LastName = dw["LastName"].ToString();
                    newrt.HeirRow = int.Parse(dw["HeirRow"].ToString());
                    newrt.RegionId = long.Parse(dw["RegionId"].ToString());
                    newrt.PersonelCode = long.Parse(dw["PersonnelCode"].ToString());
                    // MemebrId stays 0 for heirs, so heir rows never enter the MemberId list of
                    // the Vams update.
                    newrt.HeirId = long.Parse(dw["HeirId"].ToString());
                    newrt.parentid = long.Parse(destinationParentId);

                    RemainTransactions.Add(newrt);
                    if (RemainedPCode == "")
                        RemainedPCode = newrt.PersonelCode.ToString();
                    else
                        RemainedPCode += "," + newrt.PersonelCode.ToString();

                    if (RemainHeirId == "")
                        RemainHeirId = newrt.HeirId.ToString();
                    else
                        RemainHeirId += "," + newrt.HeirId.ToString();

                }//for
                

                frm.Close();
            }//if heir dataset not empty

            // All source rows could have been skipped for a missing or zero balance, which leaves
            // nothing to post.
            if (RemainTransactions.Count <= 0)
            {
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }

            //CREATE DOC 

            common.frmProgress frm2 = common.frmProgress.ShowProgress("در حال ایجاد سند حسابداری...", RemainTransactions.Count + 1);

            // Running total of each row pair's amount; it becomes both the debtor and the creditor
            // sum.
            decimal sum = 0;
            DocWorker dw1 = new DocWorker();
            dw1.db = common.commonFunction.getDB();
            dw1.db.KeepConnection = true;

            // A docId of -1 marks a new document; the number comes from getProperDocNo for this
            // org and fiscal year.
            docClass doc = new docClass();
            doc.docId = -1;
            doc.orgId = LoanCenter.AppSetting.LoanCenterID;
            doc.docNo = dw1.getProperDocNo(doc.orgId, AccountingEngin.AccountingVariables.FiscalYearId);
            doc.attachment = "";
            // Only the source type is checked. VerifyData has already required the destination
            // type to match.
            if (SourceIsGhest == "0")
            {
                doc.docType = AccountingVariables.DocType_TransferCapitalToOther;
                doc.title = AccountingVariables.DocTitle_TransferCapitalToOther;
            }
            else
            {
                doc.docType = AccountingVariables.DocType_TransferDebtorToOther;
                doc.title = AccountingVariables.DocTitle_TransferDebtorToOther;
            }
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = IssueDate.GetDateLong();
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;

            // Row numbers start at 1 and two rows are added per transaction: the first transaction
            // writes rows 1 and 2, the second rows 3 and 4.
            int radifInDoc2 = 0;
            docRowClass[] docrows2 = null;
            docRowClass[] singleDocRows = new docRowClass[1];
            //order
            RemainTransactions.Sort((x, y) => x.RemainBalance.CompareTo(y.RemainBalance));
            // The sort orders transactions by RemainBalance, lowest first, so negative balances
            // come before positive ones in the document.
            foreach (RemainTransaction dw in RemainTransactions)
            {
                frm2.Increase();

                long memebraccid = -1;
                // A destination account is created only when none was found. Capital codes get a
                // "CapitalAccount" and the others a "LoanAccount", under the destination code and
                // its parent.
                if (dw.DestinationAccId <= 0)
                    memebraccid
                   =LoanManager.CreateMemberAccount(dw.PersonelCode, dw.MemebrId, dw.HeirId,
                    dw.HeirRow, int.Parse(DestinationKasrCode), dw.FirstName + " " + dw.LastName,
                         dw.parentid,long.Parse(destinationKasrCodeId),
                    (DestinationIsGhest == "0") ? "CapitalAccount" : "LoanAccount", dbsource,true);
                else
                    memebraccid=dw.DestinationAccId;

                // Written back so the Form3 stage reads the balance of the account actually posted
                // to, including a newly created one.
                dw.DestinationAccId = memebraccid;

                // Returning here happens before SaveDoc, so the document, the Vams updates and
                // Form3 are all skipped.
                if (memebraccid <= 0)
                    return;

                //bestankar
                if (dw.RemainBalance < 0)
                {
                    // Each source row and its destination row always get opposite flags, because
                    // both types are equal. Example for a capital code with -300: the source gets
                    // false with 300 and the destination gets true with 300.
                    if (SourceIsGhest == "0")
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, dw.MemberAccId, false, -1 * (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");
                    else
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, dw.MemberAccId, true, -1 * (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");

                    docrows2 = dw1.MergDocRows(docrows2, singleDocRows, false);
                    radifInDoc2++;


                    if (DestinationIsGhest == "0")
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, memebraccid, true, -1 * (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");
                    else
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, memebraccid, false, -1 * (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");

                    docrows2 = dw1.MergDocRows(docrows2, singleDocRows, false);
                    radifInDoc2++;

                    // The amount is negated so both branches add a positive amount; -300 adds 300.
                    sum += -1 * (decimal)dw.RemainBalance;

                }
                else
                {
                    //bedehkar
                    if (SourceIsGhest == "0")
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, dw.MemberAccId, true, (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");
                    else
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, dw.MemberAccId, false, (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");

                    // Positive balance: the flags are the reverse of the negative branch, with the
                    // same amount on both rows.
                    docrows2 = dw1.MergDocRows(docrows2, singleDocRows, false);
                    radifInDoc2++;

                    if (DestinationIsGhest == "0")
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, memebraccid, false, (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");
                    else
                        singleDocRows[0] = dw1.createDocRow(doc.orgId, memebraccid, true, (decimal)dw.RemainBalance, doc.issueDate, radifInDoc2 + 1, null, "");

                    docrows2 = dw1.MergDocRows(docrows2, singleDocRows, false);
                    radifInDoc2++;

                    sum += (decimal)dw.RemainBalance;

                }

            }

            // Both sums get the same value, since every transaction added two rows of equal amount
            // on opposite sides.
            doc.docRows = docrows2;
            doc.debtorSum = sum;
            doc.creditorSum = sum;

            frm2.Close();
            frm2 = common.frmProgress.ShowProgress("در حال ذخیره سند حسابداری...", 3);
            frm2.Increase();
            // The saved document is kept, so its docId and docNo can be used by the Form3 rows and
            // in the final message.
            doc = dw1.SaveDoc(doc);
            frm2.Increase();

            // Clears any condition, field count and ordering left on the shared dbsource before it
            // runs the raw update statements.
            dbsource.RemoveCondition();
            dbsource.ResetFieldCount();
            dbsource.RemoveOrderBy();

            // Moves Vams rows with LoanState 8, RemainAmount above 0 and GhestCode equal to the
            // source code onto the destination code. This touches only the members and heirs that
            // got a transaction, and runs for both code types.
            if (RemainedPCode != "")
            {
                if (RemainMemberId != "")
                {
                    // Uses the IN list built by the member loop, for example "memberid in (4,7)".
                    string q = "update vams set GhestCode=" + DestinationKasrCode +
                        " where LoanState in (8) and remainamount>0 and GhestCode=" + SourceKasrCode + 
                        " and memberid in (" + RemainMemberId + ")";
                    dbsource.ExecuteSQL(q);
                }
                    
                if (RemainHeirId != "")
                {
                    string q = "update vams set GhestCode=" + DestinationKasrCode +
                      " where LoanState in (8) and remainamount>0 and GhestCode=" + SourceKasrCode + 
                      " and HeirId in (" + RemainHeirId + ")";
                    dbsource.ExecuteSQL(q);
                }
               
            }

            frm2.Close();
            // Without the Form3 option the handler ends here, after the updates, and shows no
            // message.
            if (chkForm3.Checked)
            {
                frm2 = common.frmProgress.ShowProgress("در حال ایجاد فرم 3...", RemainTransactions.Count+1);
                // The string is reused to list personnel codes whose destination balance turned
                // out negative.
                RemainedPCode = "";
                Form3Manager form3mng = new Form3Manager();
                Form3Class form3 = new Form3Class();
                MemberClass memclass = new MemberClass();

              
                LoanManager loanManager = new LoanManager();
                int codesInLine = 0;
                foreach (RemainTransaction dw in RemainTransactions)
                {
                    frm2.Increase();
                    AccountingEngin.AccountBalanceClass ABC = null;
                    // Read again after the save, so the balance includes the posted amount plus
                    // anything the destination account already held.
                    ABC = balancemanager.getAccountBalance(dw.DestinationAccId, AccountingEngin.AccountingVariables.FiscalYearId, true, dbsource);

                    if (ABC == null)
                        continue;

                    if (ABC.debtorRemain - ABC.creditorRemain == 0)
                        continue;
                    long Remainbalance = 0;
                    if (DestinationIsGhest == "0")
                        Remainbalance = (long)(ABC.creditorRemain - ABC.debtorRemain);
                    else
                        Remainbalance = (long)(ABC.debtorRemain - ABC.creditorRemain);

                    // Negative balances get no Form3 rows and are listed instead. With
                    // codesInLine, a new line starts after the 12th code and then after every
                    // 11th, and each later line begins with a comma.
                    if (Remainbalance < 0)
                    {
                        if (RemainedPCode == "")
                            RemainedPCode = dw.PersonelCode.ToString();
                        else if (codesInLine > 10)
                        {
                            RemainedPCode += "," + dw.PersonelCode.ToString() + System.Environment.NewLine;
                            codesInLine = 0;
                        }
                        else
                            RemainedPCode += "," + dw.PersonelCode.ToString();


                        codesInLine++;
                        continue;
                    }


                    // Edit if the destination account was already there before this run, Create if
                    // it was made by this run.
                    Form3ActionType insertOrUpdateDestAction;
                    if (dw.HasDestinationAccId)
                        insertOrUpdateDestAction = Form3ActionType.Edit;
                    else
                        insertOrUpdateDestAction = Form3ActionType.Create;

                    long GhestAmount = 0;
                    // Existing Form3 entries for the destination code are deleted before the new
                    // rows are written.
                    form3mng.DeleteForm3(dw.PersonelCode, dw.HeirRow, long.Parse(DestinationKasrCode), false);
                    if (DestinationIsGhest == "0")
                    {
                        // Writes a Delete row for the source code, then a row for the destination
                        // code with ShredShareAmount and the recomputed balance. Both rows are
                        // tied to the saved document.
                        form3mng.CreateNewRow(dw.PersonelCode, long.Parse(SourceKasrCode), Form3ActionType.Delete, -1, -1, -1, dw.HeirRow, -1, AppSetting.CurentMonth, Form3Operations.TransferCapitalToAnotherKasrCode, doc.docId);
                        form3mng.CreateNewRow(dw.PersonelCode, long.Parse(DestinationKasrCode), insertOrUpdateDestAction,
                            dw.ShredShareAmount, Remainbalance, Remainbalance, dw.HeirRow, 0, AppSetting.CurentMonth, Form3Operations.TransferCapitalToAnotherKasrCode, doc.docId);
                    }
                    else
                    {
                        // The same pair of rows for a non-capital code, but carrying GhestAmount
                        // and the debt-transfer operation.
                        form3mng.CreateNewRow(dw.PersonelCode, long.Parse(SourceKasrCode), Form3ActionType.Delete, -1, -1, -1,
                            dw.HeirRow, -1, AppSetting.CurentMonth, Form3Operations.TransferDebtToAnotherKasrCode, doc.docId);
                        form3mng.CreateNewRow(dw.PersonelCode, long.Parse(DestinationKasrCode), insertOrUpdateDestAction,
                            dw.GhestAmount, Remainbalance, Remainbalance, dw.HeirRow, 0, AppSetting.CurentMonth, Form3Operations.TransferDebtToAnotherKasrCode, doc.docId);
                    }




                }
                frm2.Close();
                // The message always gives the document number. When some members were skipped, it
                // also lists their personnel codes.
                if (RemainedPCode != "")
                    common.FarsiMSGBox.Show("عملیات انجام شد و سند با شماره "+ doc.docNo.ToString()+"ایجاد شد."+System.Environment.NewLine +
                        "برای اعضا زیر به دلیل منفی بودن صورتحساب فرم 3 ایجاد نشد"+System.Environment.NewLine
                        + RemainedPCode);
                else
                    common.FarsiMSGBox.Show("عملیات انجام شد و سند با شماره " + doc.docNo.ToString() + "ایجاد شد.");
            }


        }

        /// <summary>
        /// The order of checks matters. The date is checked against the fiscal year and then the
        /// electronic ledger setting before any combo selection is read. Only the first failure is
        /// shown.
        /// </summary>
        private bool VerifyData()
        {

            //verify the doc date
            long IssueDatelong = IssueDate.GetDateLong();
            // Both bounds are inclusive, so a date equal to the first or last day of the fiscal
            // year passes.
            long fiscalstartdate = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            long fiscalenddate = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);
            if (IssueDatelong < fiscalstartdate || IssueDatelong > fiscalenddate)
            {
                common.FarsiMSGBox.Show(" تاریخ ایجاد سند در محدوده سال مالی نمی باشد");
                return false;
            }

            // Reads the electronic ledger setting for the current fiscal year; its ToDate is the
            // last date already sent.
            common.DBAccess dbx = common.commonFunction.getDB("DaftarElectronicSetting");
            DaftarElectronicSettingModel dem = new DaftarElectronicSettingModel();
            DaftarElectronicSettingModel.Item demi = dem.GetDaftarElectronicSetting(dbx, AccountingVariables.FiscalYearId);
            dbx.DisConnect();

            // A ToDate of 0 or less skips this check. Otherwise the document date must be strictly
            // later, so a date equal to ToDate is rejected.
            if (demi.ToDate > 0)
            {
                long CurrentDoctLong = IssueDate.GetDateLong();

                if (CurrentDoctLong <= demi.ToDate)
                {
                    common.FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(demi.ToDate) + " می باشد"+System.Environment.NewLine
                        +"تاریخ ایجاد سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }

            //end verify doc date

            if (cmbSourceKasrCode.SelectedIndex < 0)
            {
                // The source selection is checked first, so when both are missing only the source
                // message is shown.
                common.FarsiMSGBox.Show("کد کسر مبداء را انتخاب کنید");
                return false;
            }
            else if (cmbDestinationKasrCode.SelectedIndex < 0)
            {
                common.FarsiMSGBox.Show("کد کسر مقصد را انتخاب کنید");
                return false;
            }
            // The attributes come from the ListItems built by the region handlers.
            System.Web.UI.WebControls.ListItem lstitmSource = (System.Web.UI.WebControls.ListItem)cmbSourceKasrCode.SelectedItem;
            string SourceKasrCode = lstitmSource.Value;
            string SourceIsGhest = lstitmSource.Attributes["IsGhest"].ToString();


            System.Web.UI.WebControls.ListItem lstitmDest = (System.Web.UI.WebControls.ListItem)cmbDestinationKasrCode.SelectedItem;
            string DestinationKasrCode = lstitmDest.Value;
            string DestinationIsGhest = lstitmDest.Attributes["IsGhest"].ToString();

            // Only the code values are compared, not the regions, so the same code is rejected
            // even when it belongs to two different regions.
            if (SourceKasrCode == DestinationKasrCode)
            {
                common.FarsiMSGBox.Show("کد کسر مبداء و مقصد نمی توانند یکسان باشند");
                return false;
            }
            else if (SourceIsGhest != DestinationIsGhest)
            {
                // Both codes must share the same IsGhest value. btnOk_Click relies on this so that
                // each row pair gets opposite flags and the debtor and creditor sums match.
                common.FarsiMSGBox.Show("کد کسر مبداء و مقصد باید از نظر بدهی بودن یا سرمایه بودن یکسان باشند");
                return false;
            }

            return true;
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The radio buttons work only while the box is checked. FillCombos also calls this method
        /// to set the starting state.
        /// </summary>
        private void chkForm3_CheckedChanged(object sender, EventArgs e)
        {
            rbSuorce.Enabled = chkForm3.Checked;
            rbDestination.Enabled = chkForm3.Checked;
            rbAllsourceAndDest.Enabled = chkForm3.Checked;
            // Checking the box always selects the sum option and drops any earlier radio choice.
            // Unchecking it only clears that option.
            rbAllsourceAndDest.Checked = chkForm3.Checked;
        }



    }
}
