using System;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// پنجره پیشرفت عملیات. کار روی همان رشته رابط کاربر انجام می شود و فراخوان
    /// مقدار نوار را جلو می برد و Application.DoEvents را صدا می زند
    /// </summary>
    public partial class frmProgress : Form
    {
        public frmProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// یک پنجره پیشرفت با متن و تعداد مراحل داده شده می سازد، نمایش می دهد و برمی گرداند
        /// </summary>
        public static frmProgress ShowProgress(string text, int count)
        {
            frmProgress frm = new frmProgress();
            frm.label1.Text = text;
            frm.progressBar1.Minimum = 0;
            frm.progressBar1.Maximum = count;
            frm.progressBar1.Value = 0;
            frm.TopLevel = true;
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// یک مرحله جلو رفتن؛ از حداکثر نوار بیشتر نمی شود
        /// </summary>
        public void Increase()
        {
            if (progressBar1.Value < progressBar1.Maximum)
                progressBar1.Value++;
        }
    }
}
