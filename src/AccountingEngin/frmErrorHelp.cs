/*
 * Shows the help text for one voucher error code in a read-only box. The constructor builds the
 * designer controls, then fills the box from GetHelpText, which matches the code against the
 * DocErrorTypes constants. Escape or the Close button shuts the form, since that button is also
 * the form's cancel button.
 */
using System;
using System.Windows.Forms;

namespace AccountingEngin
{
    /// <summary>
    /// راهنماي رفع خطاي اسناد
    /// Explains one kind of voucher error found by CheckDocErrors (a DocErrorTypes code): what it
    /// means and how it is put right.
    /// </summary>
    public partial class frmErrorHelp : Form
    {
        public frmErrorHelp(int errorType)
        {
            // InitializeComponent has to run first, because it creates txtHelp; setting the text
            // before it would dereference a null field.
            InitializeComponent();
            txtHelp.Text = GetHelpText(errorType);
        }

        /// <summary>
        /// The help text of an error type; an unknown type gets a line saying there is no help.
        /// </summary>
        private static string GetHelpText(int errorType)
        {
            // Codes are tested one after another and the first match returns. Each text joins its
            // paragraphs with two Environment.NewLine, so the multiline box shows a blank line
            // between them.
            if (errorType == DocErrorTypes.AccountBaseDebtorError)
                return "ماهيت اين سرفصل بدهکار است و مانده آن هميشه بايد بدهکار يا صفر باشد، اما پس از سند نشان داده شده مانده آن بستانکار شده است." + Environment.NewLine + Environment.NewLine +
                       "علت: يا مبلغي به اشتباه در طرف بستانکار اين حساب ثبت شده است، يا اسناد به ترتيب تاريخ شماره گذاري نشده اند و سند برداشت پيش از سند واريز آمده است." + Environment.NewLine + Environment.NewLine +
                       "رفع خطا: سند را بررسي و در صورت لزوم ويرايش کنيد. اگر ثبت ها درست است، با گزينه رفع خطا اسناد را به ترتيب تاريخ مرتب کنيد.";
            if (errorType == DocErrorTypes.AccountBaseCreditorError)
                return "ماهيت اين سرفصل بستانکار است و مانده آن هميشه بايد بستانکار يا صفر باشد، اما پس از سند نشان داده شده مانده آن بدهکار شده است." + Environment.NewLine + Environment.NewLine +
                       "علت: يا مبلغي به اشتباه در طرف بدهکار اين حساب ثبت شده است، يا اسناد به ترتيب تاريخ شماره گذاري نشده اند." + Environment.NewLine + Environment.NewLine +
                       "رفع خطا: سند را بررسي و در صورت لزوم ويرايش کنيد. اگر ثبت ها درست است، با گزينه رفع خطا اسناد را به ترتيب تاريخ مرتب کنيد.";
            if (errorType == DocErrorTypes.AccountHasChild)
                return "در اين سند مبلغي به حسابي ثبت شده است که زير حساب دارد. ثبت در اسناد فقط روي حسابهاي آخرين سطح (بدون زير حساب) مجاز است." + Environment.NewLine + Environment.NewLine +
                       "رفع خطا: سند را ويرايش کرده و به جاي اين حساب يکي از زير حسابهاي آن را انتخاب کنيد، يا اگر زير حساب اضافه است آن را حذف کنيد.";
            if (errorType == DocErrorTypes.KarmozdWithoutTarafHesabKarmozd)
                return "در اين سند حساب کارمزد بدهکار شده است، اما حساب طرف حساب کارمزد به همان مبلغ در سند نيامده است." + Environment.NewLine + Environment.NewLine +
                       "رفع خطا: با گزينه ايجاد سند اصلاحي، سند اصلاح کارمزد به صورت خودکار ساخته مي شود؛ يا سند را ويرايش کرده و طرف حساب کارمزد را اضافه کنيد.";
            if (errorType == DocErrorTypes.DocIsNotBalance)
                return "جمع بدهکار و جمع بستانکار اين سند با هم برابر نيست." + Environment.NewLine + Environment.NewLine +
                       "رفع خطا: سند را ويرايش کرده و مبالغ رديفها را طوري اصلاح کنيد که جمع بدهکار و بستانکار برابر شود.";
            // Any code that matches none of the five constants, including zero or negative values,
            // ends here with a fallback line instead of an exception.
            return "براي اين نوع خطا راهنمايي وجود ندارد.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also carries DialogResult.Cancel, so a caller using ShowDialog gets Cancel
            // whichever way the form is closed.
            Close();
        }

        private void frmErrorHelp_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this form handler receives keys before the
            // focused control does; it passes them to Common.CF.HandleKeyDown.
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
