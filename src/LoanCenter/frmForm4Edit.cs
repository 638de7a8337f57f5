using System;
using System.Windows.Forms;
using Common;
using common;

namespace LoanCenter
{
    /// <summary>
    /// افزودن یا ویرایش یک ردیف فرم 4 (اضافات و کسور): کد پرسنلی، ردیف وارث و مبلغ.
    /// کد پرسنلی -1 یعنی ردیف جدید؛ در غیر این صورت کد و ردیف وارث ثابت اند و مبلغ ردیف موجود نمایش داده می شود.
    /// ثبت با Form4Manager.CreateNewRow انجام می شود و ردیف ساخته شده در CreatedForm4 برمی گردد؛
    /// winState فقط پس از ثبت NEXT_STATE می شود
    /// </summary>
    public partial class frmForm4Edit : Form
    {
        public int winState = vars.CANCEL_STATE;
        public Form4Class CreatedForm4 = null;

        public frmForm4Edit(long pNo, int hRow)
        {
            InitializeComponent();
            if (pNo <= 0)
                return;
            txtPersonCode.Text = pNo.ToString();
            txtPersonCode.ReadOnly = true;
            txtHeirRow.ReadOnly = true;
            if (hRow > 0)
                txtHeirRow.Text = hRow.ToString();
            Form4Class f = new Form4Manager().GetForm4Row(pNo, hRow);
            if (f != null)
                txtAmount.Value = f.Amount;
            ShowName();
        }

        /// <summary>
        /// نام عضو یا وارث؛ فرد ناموجود متن خالی می دهد
        /// </summary>
        private string GetName()
        {
            long code;
            int heirRow;
            if (!long.TryParse(txtPersonCode.Text.Trim(), out code) || code <= 0)
                return "";
            if (!int.TryParse(txtHeirRow.Text.Trim(), out heirRow))
                heirRow = 0;
            LoanManager lm = new LoanManager();
            if (heirRow > 0)
            {
                HeirClass h = lm.GetHeir(code, heirRow);
                return h == null ? "" : h.firstName + " " + h.lastName;
            }
            MemberClass m = lm.GetMember(code);
            if (m == null)
            {
                MemberClass[] persons = lm.GetNotMembersPersons("(Personnel.PersonnelCode=" + code.ToString() + ")", "");
                if (persons != null)
                    m = persons[0];
            }
            return m == null ? "" : m.firstName + " " + m.lastName;
        }

        private void ShowName()
        {
            lblName.Text = GetName();
        }

        private void txtPersonCode_Leave(object sender, EventArgs e)
        {
            ShowName();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            long code;
            int heirRow = -1;
            if (!long.TryParse(txtPersonCode.Text.Trim(), out code) || code <= 0)
            {
                FarsiMSGBox.Show("کد پرسنلي معتبر نمي باشد");
                txtPersonCode.Focus();
                return;
            }
            if (!txtHeirRow.Text.Trim().Equals("") && !int.TryParse(txtHeirRow.Text.Trim(), out heirRow))
            {
                FarsiMSGBox.Show("رديف وارث معتبر نمي باشد");
                txtHeirRow.Focus();
                return;
            }
            ShowName();
            if (lblName.Text.Equals(""))
            {
                FarsiMSGBox.Show("فردي با اين کد پرسنلي و رديف وارث در سيستم موجود نمي باشد");
                txtPersonCode.Focus();
                return;
            }
            if (txtAmount.Value <= 0)
            {
                FarsiMSGBox.Show("مبلغ را وارد کنيد");
                txtAmount.Focus();
                return;
            }
            CreatedForm4 = new Form4Manager().CreateNewRow(code, txtAmount.Value, heirRow);
            winState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            winState = vars.CANCEL_STATE;
            Close();
        }
    }
}
