/*
 * Holds process-wide accounting settings as public static fields: account tree levels, the current
 * fiscal year, signer names, print and display options, document type keys with their display
 * titles, ledger account identifiers and share amounts. Every member is static and none is
 * readonly or const, so any code can overwrite a value at run time and every reader then sees the
 * new value. Nothing here guards concurrent writes. Many account identifiers and the fiscal year
 * start at -1, while a few carry fixed numeric defaults. The loan-part range table stays null
 * until CreateOperatorPartRangesSample fills it.
 */
namespace AccountingEngin
{
    public class AccountingVariables
    {
        /// <summary>
        /// The three levels are numbered 1 to 3 in ascending order. Because they are mutable fields
        /// rather than constants, they cannot be used in switch case labels or attribute arguments.
        /// </summary>
        public static int MainAccountLevel = 1;
        public static int MiddleAccountLevel = 2;
        public static int FormalAccountLevel = 3;
        /// <summary>
        /// Starts at -1, so any code that reads it before an assignment gets -1 rather than a
        /// stored year id.
        /// </summary>
        public static long FiscalYearId = -1;
        /// <summary>
        /// Five signer names and five posts, matched by their suffix number. All start as empty
        /// strings, not null, so printing or concatenating them works before they are set.
        /// </summary>
        public static string signer1 = "";
        public static string signer2 = "";
        public static string signer3 = "";
        public static string signer4 = "";
        public static string signer5 = "";
        public static string signerPost1 = "";
        public static string signerPost2 = "";
        public static string signerPost3 = "";
        public static string signerPost4 = "";
        public static string signerPost5 = "";
        /// <summary>
        /// Print and display switches. All default to true except ShowDocSameInput, which is the
        /// only one that starts off.
        /// </summary>
        public static bool MiddleAccountMustBeInDocPrint = true;
        public static bool FormalAccountMustBeInDocPrint = true;
        public static bool DetailMustBeInDocPrint = true;
        public static bool DocNoMustBeshowInPrint = true;
        public static bool ShowDocSameInput = false;
        public static string OstanURL = "";
        public static string OrgTitle = "";
        /// <summary>
        /// Row limits start at 30, 30 and 20. Nothing in this class stops them from being set to
        /// zero or a negative number.
        /// </summary>
        public static int DailyBookMaxRow = 30;
        public static int GeneralBookMaxRow = 30;
        public static int DisplayDocRows = 20;

        /// <summary>
        /// Document type keys are plain strings. Each value is the field name without its DocType_
        /// prefix, so comparisons work on the stored text.
        /// </summary>
        public static string DocType_DeactiveMeberOfRegion = "DeactiveMeberOfRegion";
        public static string DocType_MainFirstDoc = "MainFirstDoc";
        public static string DocType_TasviyehKarmozMemebrWhereHasNotBedehi = "TasviyehKarmozMemebrWhereHasNotBedehi";
        public static string DocType_IncreaseCapital = "IncreaseCapital";
        public static string DocType_IncreaseSarmayeh = "IncreaseSarmayeh";
        public static string DocType_IncreaseAllMemberCapital = "IncreaseAllMemberCapital";
        public static string DocType_IncreaseAllMemberLoan = "IncreaseAllMemberLoan";
        public static string DocType_DecreaseCapital = "DecreaseCapital";
        public static string DocType_PaymentLoan = "PaymentLoan";
        public static string DocType_SetLoanKarmozd = "SetLoanKarmozd";
        public static string DocType_TakeLoanKarmozd = "TakeLoanKarmozd";
        public static string DocType_ReturnCapital = "ReturnCapital";
        public static string DocType_PaymentLoan_And_ReturnCapital = "PaymentLoan_And_ReturnCapital";
        public static string DocType_TakeLoanDebtor = "TakeLoanDebtor";
        public static string DocType_TakeCapitalCreditor = "TakeCapitalCreditor";
        public static string DocType_TransferLoanRemain = "TransferLoanRemain";
        public static string DocType_TransferCapitalRemain = "TransferCapitalRemain";
        public static string DocType_Manual = "Manual";
        /// <summary>
        /// These three keys differ from the rest because their stored value keeps the DocType_
        /// prefix. Match them through the field, not through a literal built from the short name.
        /// </summary>
        public static string DocType_StuffOvertimePayment = "DocType_StuffOvertimePayment";
        public static string DocType_OperatorSalaryPayment = "DocType_OperatorSalaryPayment";
        public static string DocType_LoanRemainFullPayment = "DocType_LoanRemainFullPayment";
        public static string DocType_DecreaseLoanDebt = "DecreaseLoanDebt";
        public static string DocType_GetSallaryFile = "GetSallaryFile";
        public static string DocType_TransferDebtorToOther = "TransferDebtorToOther";
        public static string DocType_TransferCapitalToOther = "TransferCapitalToOther";
        public static string DocType_SaveUnMemberGhestDoc = "SaveUnMemberGhestDoc";
        public static string DocType_SaveUnMemberPareSahamDoc = "SaveUnMemberPareSahamDoc";
        public static string DocType_CreateNewFiscalYear = "CreateNewFiscalYear";
        public static string DocType_DistributeKarmozd = "DistributeKarmozd";
        public static string DocType_SetUnMemberLoanAmountAndCapitalAmount = "SetUnMemberLoanAmountAndCapitalAmount";
        public static string DocType_TransferRemainMemberAccountFromRegionToAnother = "TransferRemainMemberAccountFromRegionToAnother";
        public static string DocType_TasviyehKarmozAti = "TasviyehKarmozAti";
        public static string DocType_DocEslah = "DocEslah";
        public static string DocType_CloseFiscalYearDoc = "CloseFiscalYearDoc";
        public static string DocType_CloseFiscalYearTemporaryDoc = "CloseFiscalYearTemporaryDoc";
        public static string DocType_CloseUnPermanentAcountsDoc = "CloseUnPermanentAcountsDoc";

        /// <summary>
        /// Display titles pair with the DocType keys by name suffix. Several titles end in trailing
        /// spaces that belong to the value, so an exact string match against them must include
        /// those spaces.
        /// </summary>
        public static string DocTitle_MainFirstDoc = "انتقال مانده هاي سال قبل";
        public static string DocTitle_CloseFiscalYearDoc = "بابت بستن سال مالي";
        public static string DocTitle_CloseFiscalYearTemporaryDoc = "بابت بستن موقت سال مالي";
        public static string DocTitle_CloseUnPermanentAcountsDoc = "بابت بستن حسابهای موقت";
        public static string DocTitle_TasviyehKarmozAti = "بابت تسویه کارمزد اعضاء  ";
        public static string DocTitle_DeactiveMeberOfRegion = "بابت تسویه کلیه اعضاء  ";
        public static string DocTitle_IncreaseCapital = "بابت افزايش سپرده ";
        public static string DocTitle_IncreaseSarmayeh = "ثبت سرمایه اعضاء";
        public static string DocTitle_IncreaseAllMemberCapital = "بابت افزايش گروهی سپرده اعضاء";
        public static string DocTitle_IncreaseAllMemberLoan = "بابت اصلاح بدهی اعضاء ";
        public static string DocTitle_DecreaseCapital = "بابت کاهش سپرده ";
        public static string DocTitle_PaymentLoan = "بابت پرداخت وام ";
        public static string DocTitle_SetLoanKarmozd = "بابت ثبت کارمزد وام ";
        public static string DocTitle_TakeLoanKarmozd = "بابت دریافت کارمزد وام ";
        public static string DocTitle_ReturnCapital = "بابت برگشت سپرده ";
        public static string DocTitle_PaymentLoan_And_ReturnCapital = "بابت پرداخت وام و برگشت سپرده ";
        public static string DocTitle_TakeLoanDebtor = "بابت پرداخت قسط اعضاء ";
        public static string DocTitle_TakeCapitalCreditor = "بابت واریز پاره سهام اعضاء ";
        public static string DocTitle_TransferLoanRemain = "انتقال مانده وام اعضاء";
        public static string DocTitle_TransferCapitalRemain = "انتقال مانده سپرده اعضاء";
        public static string DocTitle_OperatorSalaryPayment = "پرداخت حق الزحمه اعضاي هيات مديره صندوق";
        public static string DocTitle_StuffOvertimePayment = "پرداخت اضافه کار عوامل اجرائی صندوق";
        public static string DocTitle_LoanRemainFullPayment = "بابت تسويه حساب مانده وام";
        public static string DocTitle_SaveUnMemberPareSahamDoc = "بابت واريز پاره سهام اعضاء متفرقه ";
        public static string DocTitle_SaveUnMemberGhestDoc = "بابت واريز اقساط اعضاء متفرقه ";
        public static string DocTitle_GetSallaryFile = "بابت واريز اقساط و پاره سهام اعضاء";
        public static string DocTitle_TransferDebtorToOther = "بابت انتقال مانده بدهي";
        public static string DocTitle_TransferCapitalToOther = "بابت انتقال سپرده";
        public static string DocTitle_CreateNewFiscalYear = "سند افتتاحيه";
        public static string DocTitle_DistributeKarmozd = "بابت توزیع کارمزد بین اعضاء بر اساس مبلغ سپرده هر عضو";
        public static string DocTitle_SetUnMemberLoanAmountAndCapitalAmount = "ثبت بدهی یا سپرده افراد متفرقه";
        public static string DocTitle_TransferRemainMemberAccountFromRegionToAnother = "انتقال مانده حساب اعضاء از یک منطقه به منطقه دیگر";
        public static string DocTitle_TasviyehKarmozMemebrWhereHasNotBedehi = "تسویه کارمزد عضو در صورتی که بدهی نداشته باشد";
        public static string DocTitle_DocEslah = "سند اصلاح";
        public static string DocTitle_DecreaseLoanDebt = "بابت پرداخت قسط و کاهش مانده وام";
        /// <summary>
        /// The last three pairs are declared title first and type second. They follow the same
        /// suffix pairing as the blocks above.
        /// </summary>
        public static string DocTitle_DecreaseCapitalAndLoan = "بابت تسويه حساب مانده وام با استفاده از مانده سپرده";
        public static string DocType_DecreaseCapitalAndLoan = "DecreaseCapitalAndLoan";
        public static string DocTitle_PayapaCapitalAndLoan = "بابت پایاپایی مانده وام و مانده سپرده حساب عضو";
        public static string DocType_PayapaCapitalAndLoan = "PayapaCapitalAndLoan";
        public static string DocTitle_DecreaseLoanAndIncreaseCapital = "بابت پرداخت قسط و کاهش مانده وام و افزايش سپرده";
        public static string DocType_DecreaseLoanAndIncreaseCapital = "DecreaseLoanAndIncreaseCapital";

        /// <summary>
        /// Account ids that start at -1 have no default account. Code that reads them before they
        /// are assigned receives -1.
        /// </summary>
        public static long BankAccountId = -1;
        /// <summary>
        /// Unlike the -1 group, these ids start with fixed numeric defaults.
        /// </summary>
        public static long BedehiNamoshakhasAccountId = 21;
        public static long SarmayeNamoshakhasAccountId = 31;
        public static long LoanIntrestRevenueAccountId = -1;
        public static long OperatorSalaryPaymentAccountId = -1;
        public static long StuffOvertimePaymentAccountId = -1;
        public static long TransferLoanRemainAccountId = -1;
        public static long TransferCapitalRemainAccountId = -1;
        public static long TarafHesabKarmozeAccountId = -1;
        public static long KarmozeTahaghoghNayafteSaleJariAccountId = -1;
        public static long KarmozeSaleJariAccountId = -1;
        public static long KarmozeSalhayeAtiAccountId = -1;

        public static long SayerManabeAccountId = -1;
        public static long BedehkaranMotefaregheAccountId = -1;
        public static long BestankaranMotefaregheAccountId = -1;
        /// <summary>
        /// VamAccountId and VamAccountId2 hold two separate defaults, 104 and 2. SarmayeAccountId
        /// and SarmayeAccountId2 likewise hold 301 and 3. They are independent fields and nothing
        /// keeps them in step.
        /// </summary>
        public static long VamAccountId = 104;
        public static long VamAccountId2 = 2;
        public static long KarmozdAccountId = 167;
        public static long SarmayeAccountId = 301;
        public static long SarmayeAccountId2 = 3;
        public static long HadaayaAccountId = 604;
        /// <summary>
        /// These three are named Code rather than Id but share the long type. Their values 5, 11
        /// and 4 are stored as given.
        /// </summary>
        public static long LoanIntrestRevenueParentAccountCode = 5;
        public static long TarafHesabkarmozdAccountCode = 11;
        public static long HazinehCode = 4;
        public static long SoodeAnbashtehAccountId = -1;
        public static long VamEnteghaliAccountId = 8;
        public static long SepordehEnteghaliAccountId = 9;

        /// <summary>
        /// Share and capital amounts use decimal and start at zero.
        /// </summary>
        public static decimal SahmAmount = 0;
        public static decimal SarmayeSabti = 0;
        public static decimal SarmayeSabtiAlalHesab = 0;
        public static string RegistNumber = "";
        /// <summary>
        /// These options are stored as short values, 0 or 1, rather than bool, so readers compare
        /// them numerically.
        /// </summary>
        public static short UseVamNoorMemberNum = (short)0;
        public static short KarmozdReduceFromVam = (short)1;
        public static short DisplayJozTitleAndAmount = (short)0;
        public static long SarmayehNasepordehAccountId = (long)501;
        public static long KholaseHesabSoodZianAccountId = -1;
        public static long TarazEftetahiehAccountId = -1;
        public static long TarazEkhtetahiehAccountId = -1;


        public static long EntezamiAccountId = -1;
        public static long TransferPreYearRemainAccountId = -1;
        public static long TransferKarmozdRemainAccountId = -1;

        public static long HazinehBelaAvazAccountId = -1;


        /// <summary>
        /// Fills OperatorsLoanPartRanges with a fixed ten-entry table. Each call builds a new
        /// array, so code holding the earlier array keeps the old entries.
        /// </summary>
        public static void CreateOperatorPartRangesSample()
        {
            // Allocating here replaces any previous table reference.
            OperatorsLoanPartRanges = new OperatorsLoanPartClass[10];
            // Entries are in ascending order of the first argument. In entries 0 to 5 the second
            // argument equals the first times 0.0025, for example 250,000,000 × 0.0025 = 625,000.
            // From entry 6 on the second argument grows more slowly. The third argument stays at
            // 25 through entry 5, then falls to 20, 10, 5 and 0.
            OperatorsLoanPartRanges[0] = new OperatorsLoanPartClass(250000000, 625000, 25);
            OperatorsLoanPartRanges[1] = new OperatorsLoanPartClass(500000000, 1250000, 25);
            OperatorsLoanPartRanges[2] = new OperatorsLoanPartClass(750000000, 1875000, 25);
            OperatorsLoanPartRanges[3] = new OperatorsLoanPartClass(1000000000, 2500000, 25);
            OperatorsLoanPartRanges[4] = new OperatorsLoanPartClass(1250000000, 3125000, 25);
            OperatorsLoanPartRanges[5] = new OperatorsLoanPartClass(1500000000, 3750000, 25);
            OperatorsLoanPartRanges[6] = new OperatorsLoanPartClass(2000000000, 4750000, 20);
            // 2,500,000,000 is above int.MaxValue (2,147,483,647), so the constructor's first
            // parameter must be a type wider than int.
            OperatorsLoanPartRanges[7] = new OperatorsLoanPartClass(2500000000, 5250000, 10);
            OperatorsLoanPartRanges[8] = new OperatorsLoanPartClass(3000000000, 5500000, 5);
            // The first argument of this final entry is far larger than any before it, which caps
            // the ascending sequence. Its second argument repeats 5,500,000 from entry 8.
            OperatorsLoanPartRanges[9] = new OperatorsLoanPartClass(9999999999999, 5500000, 0);
        }
        /// <summary>
        /// The field is declared after the method, but declaration order makes no difference for
        /// static fields. It stays null until CreateOperatorPartRangesSample runs, so reading its
        /// elements first throws a NullReferenceException.
        /// </summary>
        public static OperatorsLoanPartClass[] OperatorsLoanPartRanges;
    }
}
