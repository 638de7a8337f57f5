using System;
using System.Windows.Forms;

namespace LoanCenter.sms
{
    /// <summary>
    /// انتخاب بازه تاریخ (از تاریخ - تا تاریخ)، یا با عنوان داده شده انتخاب یک تاریخ.
    /// FormResult و winState فقط با دکمه تایید OK و NEXT_STATE می شوند
    /// </summary>
    public partial class frmSelectDate : Form
    {
        public FormResultTypes FormResult = FormResultTypes.Cancel;
        public int winState = common.vars.CANCEL_STATE;

        private bool singleDate = false;

        public frmSelectDate()
        {
            InitializeComponent();
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
            faDate2.SetDate(DateTimeManager.GetNowDateLong());
        }

        /// <summary>
        /// انتخاب یک تاریخ؛ عنوان در بالای فرم نمایش داده می شود
        /// </summary>
        public frmSelectDate(string title) : this()
        {
            singleDate = true;
            Text = title;
            label1.Text = "تاريخ : ";
            label2.Visible = false;
            faDate2.Visible = false;
        }

        /// <summary>
        /// تاریخ انتخاب شده (در حالت یک تاریخ)
        /// </summary>
        public long GetDate()
        {
            return faDate1.GetDateLong();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (faDate1.GetDateLong() <= 0 || (!singleDate && faDate2.GetDateLong() <= 0))
            {
                common.FarsiMSGBox.Show("تاريخ معتبر نيست");
                return;
            }
            if (!singleDate && faDate1.GetDateLong() > faDate2.GetDateLong())
            {
                common.FarsiMSGBox.Show("از تاريخ نبايد بزرگتر از تا تاريخ باشد");
                return;
            }
            FormResult = FormResultTypes.OK;
            winState = common.vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FormResult = FormResultTypes.Cancel;
            winState = common.vars.CANCEL_STATE;
            Close();
        }
    }
}
