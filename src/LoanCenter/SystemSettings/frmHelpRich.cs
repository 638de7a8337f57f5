using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoanCenter.SystemSettings
{
    /// <summary>
    /// نمایش راهنمای قالب دار؛ فراخوان متن را با رنگ و قلم به richTextBox1 اضافه می کند
    /// </summary>
    public partial class frmHelpRich : Form
    {
        public frmHelpRich()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    public static class RichTextBoxExtensions
    {
        /// <summary>
        /// افزودن متن به انتهای جعبه متن با رنگ و قلم داده شده
        /// </summary>
        public static void AppendText(this RichTextBox box, string text, Color color, Font font)
        {
            // Selection formatting needs the window handle; under Mono nothing is formatted
            // before the handle exists, and the callers fill the box before showing the form.
            if (!box.IsHandleCreated)
            {
                IntPtr handle = box.Handle;
            }
            int start = box.TextLength;
            box.AppendText(text);
            box.Select(start, box.TextLength - start);
            box.SelectionColor = color;
            box.SelectionFont = font;
            box.Select(box.TextLength, 0);
        }
    }
}
