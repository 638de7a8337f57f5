using System;
using System.Drawing;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// دکمه های پیام
    /// </summary>
    public enum FarsiMSGBoxButtons
    {
        YES_NO = 1,
        YES_NO_CANCEL = 2,
    }

    /// <summary>
    /// دکمه پیش فرض پیام
    /// </summary>
    public enum FarsiMSGBoxDefaultButtons
    {
        YES = 1,
        NO = 2,
    }

    /// <summary>
    /// پیام فارسی با دکمه های فارسی. نتیجه DialogResult است: OK، Yes، No یا Cancel.
    /// در پیام بله/خیر بستن پنجره خیر حساب می شود
    /// </summary>
    public partial class FarsiMSGBox : Form
    {
        private const int MaxTextWidth = 460;
        private const int MinTextWidth = 240;

        private FarsiMSGBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// پیام با دکمه تایید
        /// </summary>
        public static DialogResult Show(string msg)
        {
            using (FarsiMSGBox f = new FarsiMSGBox())
            {
                f.Prepare(msg, "", new Button[] { f.btnOK }, f.btnOK, f.btnOK);
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// پرسش بدون عنوان
        /// </summary>
        public static DialogResult Show(string message, FarsiMSGBoxButtons buttons, FarsiMSGBoxDefaultButtons defaultButton)
        {
            return Show(message, "", buttons, defaultButton);
        }

        /// <summary>
        /// پرسش با عنوان
        /// </summary>
        public static DialogResult Show(string msg, string title, FarsiMSGBoxButtons buttons, FarsiMSGBoxDefaultButtons defaultButton)
        {
            using (FarsiMSGBox f = new FarsiMSGBox())
            {
                Button def = defaultButton == FarsiMSGBoxDefaultButtons.YES ? f.btnYes : f.btnNo;
                if (buttons == FarsiMSGBoxButtons.YES_NO_CANCEL)
                    f.Prepare(msg, title, new Button[] { f.btnYes, f.btnNo, f.btnCancel }, def, f.btnCancel);
                else
                    f.Prepare(msg, title, new Button[] { f.btnYes, f.btnNo }, def, f.btnNo);
                DialogResult result = f.ShowDialog();
                // Closing a Yes/No question from the title bar counts as No.
                if (buttons == FarsiMSGBoxButtons.YES_NO && result == DialogResult.Cancel)
                    result = DialogResult.No;
                return result;
            }
        }

        /// <summary>
        /// همان پرسش، وقتی دکمه پیش فرض پیش از دکمه ها آمده است
        /// </summary>
        public static DialogResult Show(string msg, string title, FarsiMSGBoxDefaultButtons defaultButton, FarsiMSGBoxButtons buttons)
        {
            return Show(msg, title, buttons, defaultButton);
        }

        /// <summary>
        /// پرسشی که دو دسته دکمه نام برده است: دسته اول نشان داده می شود و بله پیش فرض است
        /// </summary>
        public static DialogResult Show(string msg, string title, FarsiMSGBoxButtons buttons, FarsiMSGBoxButtons otherButtons)
        {
            return Show(msg, title, buttons, FarsiMSGBoxDefaultButtons.YES);
        }

        /// <summary>
        /// Sizes the form to the text and lays the buttons out from the right, in the given order.
        /// </summary>
        private void Prepare(string msg, string title, Button[] buttons, Button defaultButton, Button cancelButton)
        {
            lblMessage.Text = msg ?? "";
            Text = string.IsNullOrEmpty(title) ? "پیام سیستم" : title;

            Size textSize = TextRenderer.MeasureText(lblMessage.Text, lblMessage.Font, new Size(MaxTextWidth, 0), TextFormatFlags.WordBreak);
            int textWidth = Math.Max(MinTextWidth, Math.Min(MaxTextWidth, textSize.Width + 10));
            int textHeight = Math.Max(30, textSize.Height + 10);
            lblMessage.Location = new Point(12, 15);
            lblMessage.Size = new Size(textWidth, textHeight);

            int buttonsTop = lblMessage.Bottom + 15;
            ClientSize = new Size(textWidth + 24, buttonsTop + btnOK.Height + 12);

            int right = ClientSize.Width - 12;
            foreach (Button b in new Button[] { btnYes, btnNo, btnCancel, btnOK })
                b.Visible = false;
            foreach (Button b in buttons)
            {
                b.Visible = true;
                b.Location = new Point(right - b.Width, buttonsTop);
                right -= b.Width + 8;
            }
            AcceptButton = defaultButton;
            CancelButton = cancelButton;
            ActiveControl = defaultButton;
        }
    }
}
