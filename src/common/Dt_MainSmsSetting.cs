namespace Common
{
    /// <summary>
    /// نوع تنظیم پیامک، به ترتیب فهرست انواع پیامک
    /// CF.GetSmsType maps list positions 0 to 7 onto these, and the value is stored as SmsPatternType.
    /// </summary>
    public enum Dt_MainSmsSetting
    {
        ScmLoanRegisterType = 0,
        ScmLoanConfirmType = 1,
        ScmLoanRefuseType = 2,
        ScmLoanDebitType = 3,
        ScmLoanCreditType = 4,
        ScmLoanChequeReceiveType = 5,
        ScmLoanChequePayType = 6,
        scmLoanChequeWithdrawType = 7,
    }
}
