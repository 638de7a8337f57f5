using System;
using System.Windows.Forms;
using common;

namespace LoanCenter.LoanAndShare
{
    /// <summary>
    /// انتخاب نحوه پرداخت (چک، فیش داخلی یا حساب بستانکاران) و تاریخ سند پرداخت.
    /// WhatSelect نام گزینه انتخاب شده است و winState فقط با دکمه تایید NEXT_STATE می شود
    /// </summary>
    public partial class frmSelectHowPayLoan : Form
    {
        public int winState = vars.CANCEL_STATE;
        public string WhatSelect = "";
        public long DocDate = 0;

        /// <summary>
        /// isLoan: عناوین فرم برای پرداخت وام؛ در غیر این صورت فراخوان عناوین را خود تعیین می کند
        /// </summary>
        public frmSelectHowPayLoan(bool isLoan)
        {
            InitializeComponent();
            if (isLoan)
            {
                Text = "فرم انتخاب نحوه پرداخت وام";
                groupBox1.Text = "انتخاب نحوه پرداخت وام";
                label4.Text = "تاریخ پرداخت وام";
            }
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!faDate1.IsValidDate())
            {
                FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                faDate1.Focus();
                return;
            }
            if (!AccountingEngin.FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingEngin.AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                faDate1.Focus();
                return;
            }
            if (rdoPayWithCheque.Checked) WhatSelect = rdoPayWithCheque.Name;
            else if (rdoPayWithInternalFish.Checked) WhatSelect = rdoPayWithInternalFish.Name;
            else if (rdoPayWithBestankaran.Checked) WhatSelect = rdoPayWithBestankaran.Name;
            else
            {
                FarsiMSGBox.Show("نحوه پرداخت انتخاب نشده است");
                return;
            }
            DocDate = faDate1.GetDateLong();
            winState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            winState = vars.CANCEL_STATE;
            Close();
        }
    }
}
