using System;
using System.Windows.Forms;

namespace LoanCenter
{
    /// <summary>
    /// نمایش ساختار نمونه فایل اکسل ورودی: سطر اول عنوان ستونها و از سطر دوم اطلاعات اشخاص
    /// (همان ترتیب ستونها که فرم خواننده فایل بررسی می کند)
    /// </summary>
    public partial class frmShowSampleExcelFile : Form
    {
        public frmShowSampleExcelFile(ExcelFileSamples sample)
        {
            InitializeComponent();
            switch (sample)
            {
                case ExcelFileSamples.PersonCapital:
                    // frmIncreaseAllMemberCapital.CheckDataSet: دقیقا شش ستون به این ترتیب
                    Text = "نمونه فايل اکسل افزايش سپرده اعضاء";
                    lblDescription.Text = "فايل با پسوند xlsx، سطر اول عنوان ستونها و ستونهاي مبلغ و کد کسر عددي باشند. رديف ورثه براي خود عضو 0 است";
                    dgvSample.Columns.Add("PersonelCode", "کد پرسنلي");
                    dgvSample.Columns.Add("HeirRow", "رديف ورثه");
                    dgvSample.Columns.Add("FirstName", "نام");
                    dgvSample.Columns.Add("LastName", "نام خانوادگي");
                    dgvSample.Columns.Add("Amount", "مبلغ افزايش سپرده");
                    dgvSample.Columns.Add("KasrCode", "کد کسر");
                    dgvSample.Rows.Add("1234", "0", "علي", "احمدي", "500000", "10");
                    dgvSample.Rows.Add("1234", "1", "زهرا", "احمدي", "200000", "10");
                    break;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
