using System;
using System.Windows.Forms;
using common;

namespace LoanCenter
{
    /// <summary>
    /// دریافت شماره و تاریخ مجوز هیئت مدیره برای افزودن یا حذف خارج از نوبت در لیست استرداد سپرده.
    /// فراخوان با LicenseNumber و IssueDate یک سطر در جدول License ثبت می کند.
    /// winState فقط با دکمه تایید NEXT_STATE می شود
    /// </summary>
    public partial class frmGetLicense : Form
    {
        public int winState = vars.CANCEL_STATE;

        public frmGetLicense()
        {
            InitializeComponent();
            IssueDate.SetDate(DateTimeManager.GetNowDateLong());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (LicenseNumber.Text.Trim().Equals(""))
            {
                FarsiMSGBox.Show("شماره مجوز را وارد نمائيد");
                LicenseNumber.Focus();
                return;
            }
            if (!IssueDate.IsValidDate())
            {
                FarsiMSGBox.Show("تاريخ مجوز معتبر نمي باشد");
                IssueDate.Focus();
                return;
            }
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
