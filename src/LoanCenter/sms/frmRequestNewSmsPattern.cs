using System;
using System.Windows.Forms;

namespace LoanCenter.sms
{
    /// <summary>
    /// درخواست ایجاد الگوی جدید پیامک: متن نمونه نوع انتخاب شده با برچسب هایش نمایش داده می شود،
    /// کاربر آن را ویرایش می کند و درخواست با نام کاربری و کلمه عبور پیامک به سامانه تحت وب فرستاده می شود.
    /// الگو پس از تایید در سامانه از دکمه 'دانلود الگوهای موجود' دریافت می شود.
    /// </summary>
    public partial class frmRequestNewSmsPattern : Form
    {
        /// <summary>
        /// نوع پیامک: جایگاه آن در فهرست انواع پیامک، که با CF.GetSmsType به نوع الگو می رسد
        /// </summary>
        private int type;

        public frmRequestNewSmsPattern(string fileName, string tagHelp, int type)
        {
            InitializeComponent();
            this.type = type;
            txtPattern.Text = fileName;
            lblTagHelp.Text = tagHelp;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtPattern.Text.Trim().Length <= 0)
            {
                common.FarsiMSGBox.Show("متن الگو را وارد کنید.");
                return;
            }
            common.DBAccess db = common.commonFunction.getDB("setting");
            string st = db.GetString("smsUserName");
            string st2 = db.GetString("smsPass");
            db.Clear();
            db.DisConnect();
            if (st2 == null || st2.Length <= 0)
            {
                common.FarsiMSGBox.Show("ابتدا بایستی نام کاربری و کلمه عبور را از طریق منوی\n'ثبت نام کاربری و کلمه عبور پیامک' وارد کرده سپس اقدام نمایید.");
                return;
            }
            st2 = new Common.CF().Decrypt(st2, "<ENCRYPTION_KEY>");

            LoanCenter.RenvebexSms.SmsPatternRequestsModel model;
            try
            {
                LoanCenter.RenvebexSms.DradarelSmsWS ws = new LoanCenter.RenvebexSms.DradarelSmsWS();
                model = ws.RequestSmsPatterns(st, st2, (LoanCenter.RenvebexSms.SmsPatternTypes)Common.CF.GetSmsType(type), txtPattern.Text.Trim());
            }
            catch
            {
                common.FarsiMSGBox.Show("در سایت sms-service.example مشکلی رخ داده است\nلطفا بعدا اقدام نمایید.");
                return;
            }
            if (model.HasError)
            {
                common.FarsiMSGBox.Show(model.Error);
                return;
            }
            if (!model.IsValidClient)
            {
                common.FarsiMSGBox.Show("نام کاربری یا کلمه عبور پیامک معتبر نیست.");
                return;
            }
            common.FarsiMSGBox.Show("درخواست الگوی جدید ارسال شد. پس از تایید، الگو را با دکمه 'دانلود الگوهای موجود' دریافت کنید.");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
