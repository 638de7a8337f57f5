namespace Common
{
    /// <summary>
    /// نوع کد کسر
    /// Ghest, karmozd and parSaham equal the IsGhest column values 1, 2 and 0.
    /// </summary>
    public enum KossooratType
    {
        parSaham = 0,
        Ghest = 1,
        karmozd = 2,
        All = 3,
        GhestAndKarmozd = 4,
    }
}
