namespace common
{
    /// <summary>
    /// Paper sizes for printing. Cheques_768x212 is a cheque form whose size comes from the
    /// cheque's print setting (768 x 212 hundredths of an inch when none is given).
    /// </summary>
    public enum PageSizes
    {
        A4,
        A5,
        Letter,
        Cheques_768x212
    }
}
