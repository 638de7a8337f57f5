using System;
using System.Windows.Forms;
using common;
using LoanCenter.Properties;

namespace LoanCenter
{
    /// <summary>
    /// تنظیمات دریافت فایل حقوق، کنار دکمه تنظیمات فرم دریافت اطلاعات از سیستم حقوق باز می شود:
    /// شماره حساب پرسنل از فایل حقوق جایگزین شود (ستون ReplaceAccNumWithHoghooghaccNum جدول Setting)
    /// و پیش فرض واریز به یک حساب بدهکار (دریافت با ذی حساب، Settings.IsPayRecieveWithZihesab).
    /// فرم دریافت این دو را هنگام باز شدن می خواند
    /// </summary>
    public partial class frmGetSallaryFileSetting : Form
    {
        public frmGetSallaryFileSetting()
        {
            InitializeComponent();
            DBAccess db = commonFunction.getDB("setting");
            chkReplaceAccNum.Checked = db.GetInt("ReplaceAccNumWithHoghooghaccNum") == 1;
            db.Clear();
            chkZihesab.Checked = Settings.Default.IsPayRecieveWithZihesab;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DBAccess db = commonFunction.getDB("setting");
            db.AddInteger("ReplaceAccNumWithHoghooghaccNum", chkReplaceAccNum.Checked ? 1 : 0);
            db.Update();
            db.Clear();
            Settings.Default.IsPayRecieveWithZihesab = chkZihesab.Checked;
            Settings.Default.Save();
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
