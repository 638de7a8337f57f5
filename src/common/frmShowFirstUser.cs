using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// پس از اولین اجرا نام کاربری و کلمه عبور کاربر اولی را که فرم ورود ساخته است نشان می دهد
    /// </summary>
    public partial class frmShowFirstUser : Form
    {
        public frmShowFirstUser()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
