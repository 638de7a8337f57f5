/*
 * Plain data holders for an accounting engine: accounts, vouchers with nested rows, cheques,
 * fiscal years, ledger book rows, salary file rows, loan and capital payment entries, and
 * balances. Nearly every class is public fields with at most a constructor that copies its
 * arguments, so the calling code owns all consistency between objects. A voucher nests downward
 * from docClass through docRowClass and docMiddleClass to docFormalClass, with docDetailClass
 * arrays possible at the row, middle and formal levels. The only lookup logic is
 * RegionsCodeClass.GetRegionCodes, which scans its regions array for a region id.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace AccountingEngin
{
    public class LoanRangeClass
    {
        public long Min, Max;
        public int GhestCount;
    }
    public class OperatorSalaryClass
    {
        public string FullName;
        public decimal amount;
        /// <summary>
        /// The true initializer never survives, because the only constructor always overwrites it
        /// with the isHayatModire argument; no parameterless constructor exists.
        /// </summary>
        public bool isHayatModire = true;

        /// <summary>
        /// Parameters share the field names, so the this. qualifier is what makes each line assign
        /// the field; dropping it would assign the parameter to itself and leave the field at its
        /// default.
        /// </summary>
        public OperatorSalaryClass(string FullName, decimal amount , bool isHayatModire)
        {
            this.amount = amount;
            this.FullName = FullName;
            this.isHayatModire = isHayatModire;
        }
    }
    public class OperatorsLoanPartClass
    {
        public long loanAmount;
        public long OperatorsPartMax;
        public int OperatorsPartPercent;
        /// <summary>
        /// Stores the three values as given; nothing here checks OperatorsPartPercent against a
        /// range or relates OperatorsPartMax to loanAmount.
        /// </summary>
        public OperatorsLoanPartClass(long loanAmount, long OperatorsPartMax, int OperatorsPartPercent)
        {
            this.loanAmount = loanAmount;
            this.OperatorsPartMax = OperatorsPartMax;
            this.OperatorsPartPercent = OperatorsPartPercent;
        }
    }
    //-------------------------Classs
    public class AccountingClasses
    {
    }

    public class AccountClass
    {
        public long accountId;
        public long parentId;
        public long orgId;
        public long accountCode;
        public string title;
        public string bankAccountNo;
        public string bankAccountName;
        public string bankAccountBranch;
        public bool isInbalance;
        public bool isActive;
        public bool hasChild;
        public bool isBankAccount;
        public bool isCost;
        public bool isRevenue;
        public int accountBase;
        public int accountType;
        public int accountLevel;
        public bool isSystemic;
        public bool isPermanent;
        public int accgroup;
        public int tabagheh;
        public long DaftarKolNum;
    }

    /// <summary>
    /// debtorSum and creditorSum are stored values, not computed from docRows, so code that edits
    /// rows must update them itself to keep them in step.
    /// </summary>
    public class docClass
    {
        public long  docId;
        public long  orgId;
        public long  docNo;
        public long  issueDate;
        public long  fiscalYearId;
        public decimal  debtorSum;
        public decimal  creditorSum;
        public bool  isFinalized;
        public bool  isManual;
        public string title;
        public string attachment;
        public string signer1;
        public string signer2;
        public string signer3;
        public string signer4;
        public string signer5;
        public string docType;

        /// <summary>
        /// Both arrays start null, so callers must assign or null-check them before iterating.
        /// </summary>
        public docRowClass[] docRows ;
        public docAttachmentClass[] attachments;

    }

    public class docRowClass
    {
        public long docId;
        public long docRowId;
        public long orgId;
        public long issueDate;
        public long accountId;
        public long accountCode ;
        public long dailyPageNo;
        public long dailyRowIndex;
        public string title;
        public decimal debtor ;
        public decimal creditor;
        public long rowOrder;
        public bool isDebtor;
        /// <summary>
        /// chequeIds has no initializer and stays null until a caller creates the list.
        /// </summary>
        public List<long> chequeIds;
        public string fishNo;
        /// <summary>
        /// A row can hold both child middles and its own details, so detail arrays can appear on
        /// three voucher levels.
        /// </summary>
        public docMiddleClass[] docMiddles;
        public docDetailClass[] docDetails;
    }

    /// <summary>
    /// Same amount and paging fields as docRowClass, plus a docRowId field alongside its own
    /// docMiddleId and a further docFormals array.
    /// </summary>
    public class docMiddleClass
    {
        public long docMiddleId;
        public long docRowId;
        public long orgId;
        public long issueDate;
        public long accountId;
        public long accountCode;
        public long dailyPageNo;
        public long dailyRowIndex;
        public string title;
        public decimal debtor;
        public decimal creditor;
        public long rowOrder;
        public bool isDebtor;
        public List<long> chequeIds;
        public string fishNo;
        public docFormalClass[] docFormals;
        public docDetailClass[] docDetails;
    }

    /// <summary>
    /// Deepest account-level node of a voucher: it repeats the row fields but has no child array
    /// other than docDetails.
    /// </summary>
    public class docFormalClass
    {
        public long docMiddleId;
        public long docFormalId;
        public long orgId;
        public long issueDate;
        public long accountId;
        public long accountCode;
        public long dailyPageNo;
        public long dailyRowIndex;
        public string title;
        public decimal debtor;
        public decimal creditor;
        public long rowOrder;
        public bool isDebtor;
        public List<long> chequeIds;
        public string fishNo;
        public docDetailClass[] docDetails;
    }


    /// <summary>
    /// Unlike the other voucher levels, a detail carries docId directly and records parentLevel as
    /// an int rather than holding children.
    /// </summary>
    public class docDetailClass
    {
        public long docDetailId;
        public int parentLevel;
        public long relationId;
        public string title;
        public decimal amount;
        public long rowOrder;
        public bool isDebtor;
        public string billNo;
        public long docId;
    }

    public class SalaryFileClass
    {
        public long personId;
        public long decreaseType;
        public string state;
        public string loanNo;
        public decimal remainSum;
        public long issueDate;
        public decimal remain2;
        public decimal amount;
        public long regionId;
        public long currentYear;
        public long currentMonth;
        public int varesRow;
    }
    /// <summary>
    /// amountSum is a separate field, not derived from rows, so it must be set to match the rows'
    /// amounts by whoever fills the group.
    /// </summary>
    public class SalaryFileGroupClass
    {
        public long issueDate;
        public decimal amountSum;
        public SalaryFileClass[] rows;
    }
    /// <summary>
    /// Subclassing the WinForms TreeNode lets a tree view node carry its AccountClass; account is
    /// null until assigned.
    /// </summary>
    public class TreeAccount : TreeNode
    {
        public AccountClass account;
    }
    
    public class docAttachmentClass
    {
        public long   docAttachmentId;
        public long   docId;
        public string fileName;
    }
    public class FiscalYearClass
    {
        public long fiscalYearId;
        public string title;
        public long startDate;
        public long endDate;
    }
    public class BookRowClass
    {
        
        public long docNo;
        public long issudate;
        public string title;
        public  decimal debtor ;
        public decimal creditor;
        public decimal remain;
        public string state ;
        public long docId;

        /// <summary>
        /// Argument order is docId, docNo, issudate, title, debtor, creditor, remain, state, which
        /// differs from the field declaration order, so positional calls must follow this list.
        /// </summary>
        public BookRowClass(long docId, long docNo, long issudate, string title, decimal debtor, decimal creditor, decimal remain, string state)
        {
            this.creditor = creditor;
            this.debtor = debtor;
            this.docNo = docNo;
            this.issudate = issudate;
            this.remain = remain;
            this.title = title;
            this.state = state;
            this.docId = docId;
        }
        /// <summary>
        /// Leaves every field at its default (0 or null) for callers that set fields one by one.
        /// </summary>
        public BookRowClass()
        {

        }
    }
    public class chequeClass
    {
      
              public long chequeId;
              public long orgId;
              public long chequeBookId;
              public long bankAccountId;
              public long serialNo;
              public decimal amount;
              public long issueDate;
              public long receiveDate;
              public string signer1;
              public string signer2;
              public string signer3;
              public string signer4;
              public string signer5;
              public long sessionID;
              public string recieverName;
              public string recieverBankNo;
              public string recieverBankName;
              public string recieverBankBranch;
              public long docId;
              public long docNo;
          
    }
    public class DocErrorClass
    {
              public int errorType;
              public long docId;
              /// <summary>
              /// docNo is int here while docClass.docNo is long, so copying one into the other
              /// needs an explicit cast.
              /// </summary>
              public int docNo;
              public long docDate;
              public string msg;
              public string accountTitle;
              public long accountCode;
    }
    /// <summary>
    /// The field initializers create a fresh KarmozdSalhayeAti and list, but the only constructor
    /// always replaces both with its arguments, so passing null leaves them null.
    /// </summary>
    public class PaymentLoanClass
    {
        public long personId;
        public long amount;
        public int HeirRow;
        public int KasrCode;
        public int KarmozdCode;
        public int BelaAvaz;
        public string FullName = "";
        public Common.KarmozdSalhayeAti soodSaleJari = new Common.KarmozdSalhayeAti();
        public List<Common.KarmozdSalhayeAti> soodSalhayeAti = new List<Common.KarmozdSalhayeAti>();
        public long TransferToCapital = 0 ;

        /// <summary>
        /// Parameter order puts HeirRow before amount and the three int codes last, unlike the
        /// field order.
        /// </summary>
        public PaymentLoanClass(long personId, int HeirRow ,long amount, Common.KarmozdSalhayeAti soodSaleJari, List<Common.KarmozdSalhayeAti> soodSalhayeAti,long TransferToCapital,string FullName,int KasrCode,int KarmozdCode,int BelaAvaz)
        {
            this.personId = personId;
            this.HeirRow = HeirRow;
            this.amount=amount;
            this.FullName = FullName;
            this.soodSaleJari = soodSaleJari;
            this.soodSalhayeAti = soodSalhayeAti;
            this.TransferToCapital = TransferToCapital;
            this.KasrCode = KasrCode;
            this.KarmozdCode = KarmozdCode;
            this.BelaAvaz = BelaAvaz;
        }
    }
    public class ReturnCapitalClass
    {
        public long personId;
        public long amount;
        public int HeirRow;
        public int KasrCode;
        public string FullName = "";

        /// <summary>
        /// FullName's empty-string initializer is always replaced by the argument, including a null
        /// one.
        /// </summary>
        public ReturnCapitalClass(long personId, int HeirRow, long amount, string FullName,int KasrCode)
        {
            this.personId = personId;
            this.HeirRow = HeirRow;
            this.amount = amount;
            this.FullName = FullName;
            this.KasrCode = KasrCode;
        }
    }
    public class PickFromCapitalClass
    {
        public long amount;
        public long accountId;
        public string FullName = "";

        /// <summary>
        /// Takes accountId before amount, the reverse of the field declaration order.
        /// </summary>
        public PickFromCapitalClass(long accountId, long amount, string FullName)
        {
            this.accountId = accountId;
            this.amount = amount;
            this.FullName = FullName;
        }
    }

    public class prePageSumDetail
    { 
        public decimal prePageDebtorSum;
        public decimal prePageCreditorSum;
    }

    public class AccountBalanceClass
    {
        public long accountId;
        public long accountCode;
        public string accountTitle;
        /// <summary>
        /// The explicit zero initializers match decimal's default, so a new balance starts with all
        /// four totals at 0.
        /// </summary>
        public decimal debtor = 0;
        public decimal creditor = 0;
        public decimal debtorRemain = 0;
        public decimal creditorRemain = 0;
    }

    public class RegionFileCode
    {
        public long regionId;
        /// <summary>
        /// Both code lists have no initializer and stay null until assigned.
        /// </summary>
        public List<long> loanCodes;
        public List<long> capitalCodes;
    }
    public class RegionsCodeClass
    {
        /// <summary>
        /// Linear scan that returns the first entry whose regionId matches, or null when regions is
        /// null or nothing matches; with ids 3, 5, 5 a lookup for 5 returns the entry at index 1. A
        /// null element reached before a match throws when its regionId is read.
        /// </summary>
        public RegionFileCode GetRegionCodes(long regionId)
        {
            if (this.regions == null) return null;
            foreach (RegionFileCode tr in this.regions)
            {
                if (tr.regionId == regionId)
                    return tr;
            }
            return null;
        }
        /// <summary>
        /// Starts null, which GetRegionCodes checks before scanning.
        /// </summary>
        public RegionFileCode[] regions = null;
    }
    
    public  class PersonLoanClass
    {
        /// <summary>
        /// Starting at -1 rather than 0 lets an instance whose id was never assigned be told apart
        /// from one given id 0.
        /// </summary>
        public long personId = -1;
        public decimal loanAmount =0;
    }
}
