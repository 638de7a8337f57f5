/*
 * Declares plain data holders for members, heirs, their accounts, loans and related records, plus
 * two classes whose static helpers read from the database. PersonalClass.getPerson loads one
 * Personnel row into a new object. VamAmountTypeClass uses LoanManager.VamAmountTypes as a shared
 * cache: LoadVamAmountTypes refills it from the VamsAmountTypes table, and GetVamAmountType and
 * FillCombo only read it, so they give results only after a load has run.
 * getVamAmountTypeClassByVamAmount queries the table directly and does not use the cache.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Plain holder of three values keyed by Sal; every field starts at zero.
    /// </summary>
    public class KarmozdSalhayeAti
    {
        public int Sal = 0;
        public long amount = 0;
        public long accountid = 0;
    }

    /// <summary>
    /// Plain holder pairing a region id, an account number string and an amount; it has no
    /// behavior.
    /// </summary>
    public class BankFileClass
    {
        public long RegionId;
        public string accountNo;
        public long amount;
    }

    /// <summary>
    /// Field bag for one loan; MemberID, HeirId, ParentVamId, VamNumber and MemberAccountId start
    /// at -1 and MemberNum at an empty string, so an unfilled instance shows -1 rather than 0 in
    /// those ids.
    /// </summary>
    public class LoanClass
    {
        public long ID;
        public long MemberID = -1;
        public long HeirId = -1;
        public int HeirRow = 0;
        public long ParentVamId = -1;
        public long VamNumber = -1;
        public string MemberNum = "";
        public long MemberAccountId = -1;
        public long PersonCode;
        public string firstName;
        public string lastName;
        public string ReqNum;
        public long RequestDate;
        //  تاریخ پرداخت
        public long PayDate;
        public long RequestAmount;
        public LoanState state;
        public long OrderNumber;
        public long PaymentAmount;
        public long RemainAmount;
        public long GhestCode;
        public long GhestAmount;
        public long GhestCount;
        public long KarmozdAmount;
        public int LastGhestYear;
        public int LastGhestMonth;
        public long LastGhestAmount;
        public int YearMonth;
        // صورتهسابداری
        public long soorathesabdebt = 0;
        public long soorathesabcred = 0;

        public long FinishDate;

        public long VamAmountTypeID;
        public long TransferToCapitalAmount;
        public int KarmozdWayBankMarkazi = 0;
        public int PayMonth = 0;
        public int KarmozdDivision = 0;
        public int DocId = 0;
        public int BelaAvaz = 0;
        /// <summary>
        /// Stays null until something assigns an array of ZamenClass entries.
        /// </summary>
        public ZamenClass[] zamenHa;
    }

    /// <summary>
    /// Member data gathered with its deduction codes, accounts and loans as arrays that stay null
    /// until assigned; HeirClass repeats most of these fields for an heir.
    /// </summary>
    public class MemberClass
    {
        public long MemberId;
        public long PersonCode;
        public string firstName;
        public string lastName;
        public string FatherName;
        public string BirthCertificate;
        public string BirthPlace;
        public long BirthDate;
        public string NationalCode;
        public string OrganizationalUnitDesc;
        public string PhoneNum;
        public string Email;
        public string Address;        
        public long NetPayments;
        public long NetHokm;
        public long SumTotal;
        public long DebtorAccountId;
        public long CreditorAccountId;
        public long MembershipStartDate;
        public long ShredShareAmount;
        public string AcountNum;
        public MemberHeirDeductionsCodes[] DeductionsCode;
        //  For Area
        public long regionId;
        public long regionCode;
        public string regionTitle;

        public LoanCenter.EmployType employType;

        public bool IsManuallyCreated = false;

        public LoanClass[] loans;
        public string MemberNum;

        public MemberAccountsClass[] Accounts;
        public long AvordehAvalieh = 0;

        public long AreaCodeID_Old = 0;
    }

    /// <summary>
    /// Links a member id and personnel code to an account id, together with its deduction code
    /// fields, share amount and region.
    /// </summary>
    public class MemberAccountsClass
    {
        public long ID;
        public long PersonelCode;
        public long MemberId;
        public long AccountID;
        public int KossoratCodeID;
        public int KasrCode;
        public int IsGhest;
        public long ParentAccountID;
        public long ShredShareAmount;
        public long RegionId;
    }

    /// <summary>
    /// Heir counterpart of MemberClass, identified by HeirId together with ParentPersonnelCode and
    /// HeirRow rather than by a member id.
    /// </summary>
    public class HeirClass
    {
        public long HeirId;
        public long ParentPersonnelCode;
        public int HeirRow;
        public string firstName;
        public string lastName;
        public string Relation;
        public long NetPay;
        public string AcountNum;
        public long DebtorACID;
        public long CreditorACID;
        public long MembershipStartDate;
        public long ShredShareAmount;
        public MemberHeirDeductionsCodes[] DeductionsCode;

        //  For Area
        public long regionId;
        public long regionCode;
        public string regionTitle;
        public LoanCenter.EmployType employType;

        public LoanClass[] loans;
        public string PhoneNum;
        public string Email;
        public string Address;
        public string HeirNum;
        public HeirAccountsClass[] Accounts;
        public long AvordehAvalieh = 0;

        public long AreaCodeID_Old = 0;
    }

    /// <summary>
    /// Heir counterpart of MemberAccountsClass, keyed by HeirID, HeirPersCode and HeirRow; unlike
    /// the member version it has no RegionId field.
    /// </summary>
    public class HeirAccountsClass
    {
        public long ID;
        public long HeirID;
        public long HeirPersCode;
        public int HeirRow;
        public long AccountID;
        public int KossoratCodeID;
        public int KasrCode;
        public int IsGhest;
        public long ParentAccountID;
        public long ShredShareAmount;
    }

    /// <summary>
    /// Snapshot of one Personnel row; every field starts at an empty string, zero, false or null,
    /// so getPerson's result keeps those defaults when no single row matched.
    /// </summary>
    public class PersonalClass
    {
        public long PersonnelCode = 0;
        public string NationalCode = "";
        public string FirstName = "";
        public string LastName = "";
        public string FatherName = "";
        public string BirthCertificate = "";
        public string PlaceOfIssue = "";
        public int BirthDate = 0;
        public string BirthPlace = "";
        public string EmployeeTypeID = "";
        public string EmployeeTypeTitle = "";
        public int PayStatuse = 0;
        public long NetPayments = 0;
        public long NetHokm = 0;
        public long SumTotal = 0;
        public int SalaryDate = 0;
        public long AreaCodeID = 0;
        public long AreaCodeID_Old = 0;
        public int Sex = 0;

        public string OrganizationalUnitCode = "";
        public string OrganizationalUnitDesc = "";
        public string BankCode = "";
        public string BankName = "";
        public string AcountNum = "";
        public string Address = "";
        public string PhoneNum = "";
        public string Email = "";

        public bool IsDead = false;
        public int IsManuallyCreated = 0;

        public LoanClass[] loans = null;

        /// <summary>
        /// Returns a new PersonalClass that is filled only when exactly one Personnel row has this
        /// PersonnelCode; otherwise the defaults come back, with PersonnelCode 0. When GetZamenData
        /// is true, loans is filled through LoanManager.GetZamenLoan using the same still-open DB
        /// object, before the finally block clears it; otherwise loans stays null.
        /// </summary>
        public static PersonalClass getPerson(long PersonnelCode, bool GetZamenData)
        {
            PersonalClass P = new PersonalClass();

            common.DBAccess DB = common.commonFunction.getDB("Personnel");
            // The condition text is built from a long, so only digits and possibly a minus sign
            // reach the SQL.
            DB.SetCondition("PersonnelCode=" + PersonnelCode.ToString());
            try
            {
                // GetCount must equal exactly one, so a duplicated PersonnelCode is handled the
                // same way as no match.
                if (DB.GetCount() == 1)
                {
                    P.PersonnelCode = DB.GetLong("PersonnelCode");
                    P.NationalCode = DB.GetString("NationalCode");
                    P.FirstName = DB.GetString("FirstName");
                    P.LastName = DB.GetString("LastName");
                    P.FatherName = DB.GetString("FatherName");
                    P.BirthCertificate = DB.GetString("BirthCertificate");
                    P.PlaceOfIssue = DB.GetString("PlaceOfIssue");
                    P.BirthDate = DB.GetInt("BirthDate");
                    P.BirthPlace = DB.GetString("BirthPlace");
                    P.EmployeeTypeID = DB.GetString("EmployeeTypeID");
                    P.EmployeeTypeTitle = DB.GetString("EmployeeTypeTitle");
                    P.PayStatuse = DB.GetInt("PayStatuse");
                    P.NetPayments = DB.GetLong("NetPayments");
                    P.NetHokm = DB.GetLong("NetHokm");
                    P.SumTotal = DB.GetLong("SumTotal");
                    P.SalaryDate = DB.GetInt("SalaryDate");
                    P.AreaCodeID = DB.GetLong("AreaCodeID");
                    P.AreaCodeID_Old = DB.GetLong("AreaCodeID_Old");
                    P.Sex = DB.GetInt("Sex");
                    P.OrganizationalUnitCode = DB.GetString("OrganizationalUnitCode");
                    P.OrganizationalUnitDesc = DB.GetString("OrganizationalUnitDesc");
                    P.BankCode = DB.GetString("BankCode");
                    P.BankName = DB.GetString("BankName");
                    P.AcountNum = DB.GetString("AcountNum");
                    P.Address = DB.GetString("Address");
                    P.PhoneNum = DB.GetString("PhoneNum");
                    P.Email = DB.GetString("Email");
                    P.IsDead = DB.GetBool("IsDead");
                    P.IsManuallyCreated = DB.GetInt("IsManuallyCreated");
                    // پر کردن زمانت ها
                    if (GetZamenData)
                        P.loans = LoanManager.GetZamenLoan(DB, P.PersonnelCode.ToString());
                    else
                        P.loans = null;
                }
            }
            catch(Exception exc) { throw exc; }
            finally
            {
                // Clear and DisConnect run in finally, so the connection is released whether the
                // read succeeds or an exception propagates.
                DB.Clear();
                DB.DisConnect();
            }
            return P;
        }
    }

    /// <summary>
    /// Slim member reference carrying account and ShabaNum strings; HeirRow defaults to 0.
    /// </summary>
    public class MemberSimpleClass
    {
        public long MemberId;
        public long PersonCode;
        public int HeirRow= 0;
        public string firstName;
        public string lastName;
        public string AccountNum;
        public string ShabaNum;
    }

    /// <summary>
    /// The string fields default to an empty string rather than null.
    /// </summary>
    public class ZamenClass
    {
        public long PersonCode;
        public string firstName;
        public string lastName;
        public string ChequeSerialNo = "";
        public string ChequeAmount = "";
        public string SafteSerialNo = "";
        public string SafteAmount = "";
        public string Comment = "";
        public string MemberNum = "";
    }

    /// <summary>
    /// Deduction-code row that carries both a member id and an heir id, along with a remaining
    /// amount and a share amount.
    /// </summary>
    public class MemberHeirDeductionsCodes
    {
        public long ID;
        public long memberID;
        public long HeirID;
        public long DeductionsCodeID;
        public long RemainAmount;
        public long ShredShareAmount;
    }

    /// <summary>
    /// One row of the VamsAmountTypes table; the static methods load, search and display the shared
    /// list LoanManager.VamAmountTypes.
    /// </summary>
    public class VamAmountTypeClass
    {
        public long ID;
        public string Title;
        public long VamAmount;
        public long MinCapital;
        public long GhestCount;
        /// <summary>
        /// Empties the shared list first and then refills it, so an empty table leaves the list
        /// empty rather than stale. Rows are requested ordered by VamAmount, so the list keeps that
        /// order, and FillCombo shows the entries in the same order.
        /// </summary>
        public static void LoadVamAmountTypes()
        {
            LoanManager.VamAmountTypes.Clear();
            common.DBAccess db = common.commonFunction.getDB("VamsAmountTypes");
            db.SetOrderBy("VamAmount");
            DataSet ds = db.GetDataSet();            
            // The connection is closed before the rows are walked, because the DataSet already
            // holds the data.
            db.Clear();
            db.DisConnect();
            if (common.commonFunction.isDataSetEmpty(ds))
                return;
            VamAmountTypeClass va;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                va = new VamAmountTypeClass();
                // Each column goes through ToString and then Convert.ToInt64, so a value that is
                // not an integer string throws and stops the load with the list only partly
                // filled.
                va.GhestCount = Convert.ToInt64(r["GhestCount"].ToString());
                va.ID = Convert.ToInt64(r["ID"].ToString());
                va.MinCapital = Convert.ToInt64(r["MinCapital"].ToString());
                va.Title = r["Title"].ToString();
                va.VamAmount = Convert.ToInt64(r["VamAmount"].ToString());
                LoanManager.VamAmountTypes.Add(va);
            }
        }

        /// <summary>
        /// Linear scan of the cached list that returns the first entry with a matching ID, or null
        /// when the list is null, empty or has no match. It never reloads, so LoadVamAmountTypes
        /// must have run first.
        /// </summary>
        public static VamAmountTypeClass GetVamAmountType(long ID) 
        {
            if (LoanManager.VamAmountTypes == null)
                return null;
            if (LoanManager.VamAmountTypes.Count == 0)
                return null;

            foreach (VamAmountTypeClass VA in LoanManager.VamAmountTypes)
            {
                if (VA.ID == ID)
                    return VA;
            }

            return null;
        }

        // Fill Combo
        public static void FillCombo(ComboBox cmb,bool AddAllVam,long SelectedID)
        {
            cmb.Items.Clear();
            if (AddAllVam)
                cmb.Items.Add("همه وام ها");

            // The index is taken from Items.Count - 1 right after the title is added, so it
            // already allows for the extra first entry when AddAllVam is true. Example: AddAllVam
            // true, cached IDs 5 and 7, SelectedID 7 gives items all-entry, title of 5, title of
            // 7, so the index is 2. If two entries share the ID, the later one wins.
            int SelectedIndex = -1;
            foreach (VamAmountTypeClass item in LoanManager.VamAmountTypes)
            {
                cmb.Items.Add(item.Title);
                if (item.ID == SelectedID)
                    SelectedIndex = cmb.Items.Count - 1;
            }
            // When there is no match, the all-entry at index 0 is chosen if it was added;
            // otherwise this method sets no index.
            if (AddAllVam)
            {
                if (SelectedIndex >= 0)
                {
                    cmb.SelectedIndex = SelectedIndex;
                }
                else
                    cmb.SelectedIndex = 0;
            }
            else
            {
                if (SelectedIndex >= 0)
                {
                    cmb.SelectedIndex = SelectedIndex ;
                }
            }

        }
        // GetVamAMount Title
        public static VamAmountTypeClass getVamAmountTypeClassByVamAmount(long VamAmount)
        {
            // C is returned as it stands when nothing fits, with ID 0, zero amounts and a null
            // Title, so callers must check ID rather than test for null.
            VamAmountTypeClass C = new VamAmountTypeClass();
            common.DBAccess Db = common.commonFunction.getDB();

            // پیدا کردن حداکثر حداقل سرمایه کمتر از حداقل سرمایه وام :: از سرمایه استفاده می شود 
            Db.SelectSql = "select MAX(mincapital) from VamsAmountTypes where VamAmount<=" + VamAmount.ToString();
            DataSet dsgetResultAmount = Db.GetDataSet();
            bool IsEmpty = false;
            if (common.commonFunction.isDataSetEmpty(dsgetResultAmount))
                IsEmpty = true;
            long Vamcapital = 0;
            long.TryParse(dsgetResultAmount.Tables[0].Rows[0][0].ToString(), out Vamcapital);
            // A maximum of zero or less, or a value that cannot be parsed, is handled the same as
            // no match.
            if (Vamcapital <= 0)
                IsEmpty = true;

            if (IsEmpty)
            {
                Db.DisConnect();
                return C;
            }

            // پیدا کردن عنوان نوع وام، حداقل سرمایه و  وام 
            Db.SetTableName("VamsAmountTypes");
            // The second query looks up the row by that MinCapital value; if several rows share
            // it, Rows[0] takes whichever row the database returns first.
            Db.SetCondition("mincapital=" + dsgetResultAmount.Tables[0].Rows[0][0].ToString());
            DataRow r = Db.GetDataSet().Tables[0].Rows[0];
            // Disconnecting before reading r works because the row already lives in the DataSet.
            Db.DisConnect();
            C.ID = Convert.ToInt64(r["ID"].ToString());
            C.GhestCount = Convert.ToInt64(r["GhestCount"].ToString());
            C.MinCapital = Convert.ToInt64(r["MinCapital"].ToString());
            C.Title = r["Title"].ToString();
            C.VamAmount = Convert.ToInt64(r["VamAmount"].ToString());
            return C;

        }
    }
    /// <summary>
    /// Plain holder for one bank coverage entry; amount is a decimal, while the other amounts in
    /// these classes are longs.
    /// </summary>
    public class BankCoverageClass
    {
        public int fiscalYearId;
        public long docId;
        public long accountId;
        public bool isDebtor;
        public long issueDate;
        public long issueTime;
        public decimal amount;
    }
}
