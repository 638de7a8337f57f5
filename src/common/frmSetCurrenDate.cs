using System;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// تنظیم تاریخ جاری ثبت شده برنامه (Settings.CurrentDate)، آخرین تاریخی که فرم ورود دیده است.
    /// فرم ورود وقتی تاریخ رایانه از این تاریخ عقب تر باشد ورود را نمی پذیرد؛ برای اینکه این
    /// کنترل برقرار بماند تاریخ ثبت شده فقط به جلو برده می شود
    /// </summary>
    public partial class frmSetCurrenDate : Form
    {
        public frmSetCurrenDate()
        {
            InitializeComponent();
            long current = LoanCenter.Properties.Settings.Default.CurrentDate;
            lblCurrentDate.Text = commonFunction.getFarsiText(DateTimeManager.ChangeDate(current));
            // With no stored date yet the picker starts on today.
            faDate1.SetDate(current > 0 ? current : DateTimeManager.GetNowDateLong());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (faDate1.GetDateLong() <= 0)
            {
                FarsiMSGBox.Show("تاريخ معتبر نيست");
                return;
            }
            if (faDate1.GetDateLong() < LoanCenter.Properties.Settings.Default.CurrentDate)
            {
                FarsiMSGBox.Show("تاريخ جديد نمي تواند از تاريخ جاری ثبت شده کوچکتر باشد");
                return;
            }
            LoanCenter.Properties.Settings.Default.CurrentDate = faDate1.GetDateLong();
            LoanCenter.Properties.Settings.Default.Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
