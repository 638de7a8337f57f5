/*
 * Creates or edits one row of VamsAmountTypes from four text boxes. A positive id makes the
 * constructor fill the boxes from the stored type. btnSave_Click runs IsValidData, then either
 * updates or inserts, reloads the cached loan types and closes with NEXT_STATE.
 */
using System;
using System.Windows.Forms;
using common;

namespace LoanCenter
{
    /// <summary>
    /// تعریف یا ویرایش یک نوع وام (VamsAmountTypes) برای حالت چند نوبتی: عنوان، مبلغ وام، حداقل سرمایه و تعداد اقساط.
    /// پس از ثبت فهرست LoanManager.VamAmountTypes دوباره خوانده می شود و winState برابر NEXT_STATE می شود
    /// </summary>
    public partial class frmDefineVamAmount : Form
    {
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// A positive value is the ID the save updates, even when the constructor's lookup returned
        /// null; 0 or less means a new row.
        /// </summary>
        private long vamAmountTypeId;

        /// <param name="vamAmountTypeId">شناسه نوع وام برای ویرایش، یا -1 برای نوع جدید</param>
        public frmDefineVamAmount(long vamAmountTypeId)
        {
            InitializeComponent();
            this.vamAmountTypeId = vamAmountTypeId;
            if (vamAmountTypeId > 0)
            {
                Common.VamAmountTypeClass item = Common.VamAmountTypeClass.GetVamAmountType(vamAmountTypeId);
                if (item != null)
                {
                    txtTitle.Text = item.Title;
                    txtVamAmount.Text = item.VamAmount.ToString();
                    txtMinCapital.Text = item.MinCapital.ToString();
                    txtGhestCount.Text = item.GhestCount.ToString();
                }
            }
        }

        /// <summary>
        /// Returns -1 when the text left after commonFunction.removeNonNumericChar does not parse
        /// as a long, and -1 fails every check in IsValidData.
        /// </summary>
        private long ReadLong(TextBox txt)
        {
            long value;
            if (!long.TryParse(commonFunction.removeNonNumericChar(txt.Text), out value))
                return -1;
            return value;
        }

        private bool IsValidData()
        {
            if (txtTitle.Text.Trim().Equals(""))
            {
                txtTitle.Focus();
                FarsiMSGBox.Show("عنوان نوع وام را وارد کنيد");
                return false;
            }
            if (ReadLong(txtVamAmount) <= 0)
            {
                txtVamAmount.Focus();
                FarsiMSGBox.Show("مبلغ وام را بصورت عددي بزرگتر از 0 وارد کنيد");
                return false;
            }
            // Zero is accepted here, unlike the loan amount.
            if (ReadLong(txtMinCapital) < 0)
            {
                txtMinCapital.Focus();
                FarsiMSGBox.Show("حداقل سرمايه را بصورت عددي وارد کنيد");
                return false;
            }
            long ghestCount = ReadLong(txtGhestCount);
            // The upper bound keeps the (int) cast in btnSave_Click from overflowing; for example
            // 3000000000 is rejected.
            if (ghestCount <= 0 || ghestCount > int.MaxValue)
            {
                txtGhestCount.Focus();
                FarsiMSGBox.Show("تعداد اقساط وام را بصورت عددي بزرگتر از 0 وارد نمائيد");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
                return;
            DBAccess db = commonFunction.getDB("VamsAmountTypes");
            db.AddString("Title", txtTitle.Text.Trim());
            db.AddLong("VamAmount", ReadLong(txtVamAmount));
            db.AddLong("MinCapital", ReadLong(txtMinCapital));
            db.AddInteger("GhestCount", (int)ReadLong(txtGhestCount));
            // Updates match on the ID cast to int; a new row instead takes its ID from
            // db.GetProperValue("ID").
            if (vamAmountTypeId > 0)
            {
                db.SetCondition("ID=@id");
                db.AddParameter("@id", (int)vamAmountTypeId);
                db.Update();
            }
            else
            {
                db.AddInteger("ID", (int)db.GetProperValue("ID"));
                db.Insert();
            }
            db.Clear();
            // Reloaded after the write so the cached list reflects this save.
            Common.VamAmountTypeClass.LoadVamAmountTypes();
            winState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Esc, since btnCancel is the form's CancelButton.
            winState = vars.CANCEL_STATE;
            Close();
        }

        private void txtVamAmount_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtVamAmount);
        }

        private void txtMinCapital_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtMinCapital);
        }
    }
}
