namespace LoanCenter
{
    /// <summary>
    /// کلاس کد های کثور
    /// </summary>
    public class KossooratCodeClass
    {
        public string Comment;
        public long accountId = -1;
        public int KasrCode = -1;
        public int IsGhest = -1;
        public int RegionId = -1;
        public int ID = -1;
    }

}
