/*
 * Integer codes 10 to 14 identifying document validation errors, held as static fields that can be
 * modified.
 */
namespace AccountingEngin
{
    public class DocErrorTypes
    {
        public DocErrorTypes()
        {
        }
        public static int AccountBaseDebtorError = 10;
        public static int AccountBaseCreditorError = 11;
        public static int AccountHasChild = 12;
        public static int KarmozdWithoutTarafHesabKarmozd = 13;
        public static int DocIsNotBalance = 14;
    }
}
