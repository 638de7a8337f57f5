using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// اندازه پنجره پیام کوتاه
    /// </summary>
    public enum ShortMessageFormSize
    {
        small = 1,
        Normal = 2,
        Medium = 3,
        medium = Medium,
    }

    /// <summary>
    /// پیام کوتاهی که بالای یک دکمه باز می شود و با کلیک، از دست دادن فوکوس
    /// یا پس از چند ثانیه بسته می شود
    /// </summary>
    public partial class frmShowShortMessage : Form
    {
        private frmShowShortMessage()
        {
            InitializeComponent();
        }

        public static void ShowMessage(ShortMessageFormSize size, Button btnOK, string message)
        {
            ShowMessage(size, btnOK, message, false);
        }

        /// <summary>
        /// نمایش پیام بالای دکمه؛ با isError متن پیام قرمز نشان داده می شود
        /// </summary>
        public static void ShowMessage(ShortMessageFormSize size, Button btnOK, string message, bool isError)
        {
            frmShowShortMessage f = new frmShowShortMessage();
            switch (size)
            {
                case ShortMessageFormSize.small:
                    f.Size = new Size(260, 60);
                    break;
                case ShortMessageFormSize.Normal:
                    f.Size = new Size(320, 70);
                    break;
                default:
                    f.Size = new Size(420, 90);
                    break;
            }
            f.lblMessage.Text = message;
            if (isError) f.lblMessage.ForeColor = Color.DarkRed;

            // The bottom-right corner of the message sits on the top-right corner of the button.
            Rectangle r = btnOK.RectangleToScreen(btnOK.ClientRectangle);
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new Point(Math.Max(0, r.Right - f.Width), Math.Max(0, r.Top - f.Height));
            f.Show(btnOK.FindForm());
        }

        private bool closing = false;

        private void CloseMessage(object sender, EventArgs e)
        {
            // Closing deactivates the form, which calls this again.
            if (closing) return;
            closing = true;
            timer1.Stop();
            Close();
        }

        private void frmShowShortMessage_Load(object sender, EventArgs e)
        {
            timer1.Start();
        }
    }
}
