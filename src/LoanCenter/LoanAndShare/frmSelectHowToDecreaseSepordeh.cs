using System;
using System.Windows.Forms;
using AccountingEngin;
using common;

namespace LoanCenter.LoanAndShare
{
    /// <summary>
    /// انتخاب نحوه پرداخت برداشت از سپرده: صدور چک، فیش داخلی (از حساب بانک دسته چک جاری) یا
    /// انتقال به یکی از حسابهای بستانکاران، و تاریخ سند پرداخت.
    /// WhatSelect نام گزینه انتخاب شده است؛ در گزینه بستانکاران selectedBesAcc حساب انتخاب شده است.
    /// winState فقط با دکمه تایید NEXT_STATE می شود
    /// </summary>
    public partial class frmSelectHowToDecreaseSepordeh : Form
    {
        public int winState = vars.CANCEL_STATE;
        public string WhatSelect = "";
        public long DocDate = 0;
        public AccountClass selectedBesAcc = null;

        public frmSelectHowToDecreaseSepordeh()
        {
            InitializeComponent();
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
        }

        private void rdoPayWithBestankaran_CheckedChanged(object sender, EventArgs e)
        {
            btnSelectAccount.Enabled = rdoPayWithBestankaran.Checked;
        }

        /// <summary>
        /// حساب از زیرمجموعه حساب بستانکاران متفرقه تنظیمات حسابداری انتخاب می شود
        /// </summary>
        private void btnSelectAccount_Click(object sender, EventArgs e)
        {
            if (AccountingVariables.BestankaranMotefaregheAccountId <= 0)
            {
                FarsiMSGBox.Show("حساب بستانکاران را در منوی تنظیمات حسابداری انتخاب کنید");
                return;
            }
            frmSelectAccount frm = new frmSelectAccount(AccountingVariables.BestankaranMotefaregheAccountId.ToString(), true);
            frm.ShowDialog();
            if (frm.winState == vars.NEXT_STATE)
            {
                selectedBesAcc = frm.GetSelectedAccount();
                lblAccount.Text = "[" + selectedBesAcc.accountCode + "] " + selectedBesAcc.title;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!faDate1.IsValidDate())
            {
                FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                faDate1.Focus();
                return;
            }
            if (!FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                faDate1.Focus();
                return;
            }
            if (rdoPayWithCheque.Checked) WhatSelect = rdoPayWithCheque.Name;
            else if (rdoPayWithInternalFish.Checked) WhatSelect = rdoPayWithInternalFish.Name;
            else
            {
                if (selectedBesAcc == null)
                {
                    FarsiMSGBox.Show("حساب بستانکار انتخاب نشده است");
                    btnSelectAccount.Focus();
                    return;
                }
                WhatSelect = rdoPayWithBestankaran.Name;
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
