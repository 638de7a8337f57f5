using System.Windows.Forms;

namespace LoanCenter.sms
{
    /// <summary>
    /// Values start at 1, so a default zero matches no member; Next and Back step wizards.
    /// </summary>
    public enum FormResultTypes 
    {
        /// <summary>
        /// OK باز گردادن نتیجه
        /// </summary>
        OK = 1,
        /// <summary>
        /// بازگرداندن کنسل
        /// </summary>
        Cancel = 2,
        /// <summary>
        /// ادامه
        /// </summary>
        Next = 3,
        /// <summary>
        /// عقب رفتن
        /// </summary>
        Back = 4,

    }
     }
