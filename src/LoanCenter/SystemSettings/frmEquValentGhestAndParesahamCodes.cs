using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccountingEngin;

namespace LoanCenter.SystemSettings
{
    /// <summary>
    /// معادل سازی کد های کسر قسط و پاره سهام: برای هر کد کسر قسط، کد پاره سهامی که سود آن به آن
    /// واریز می شود انتخاب می شود. کدی که معادلی برایش انتخاب نشود در تقسیم سود شرکت نمی کند.
    /// </summary>
    public partial class frmEquValentGhestAndParesahamCodes : Form
    {
        /// <summary>
        /// The pairs chosen; empty until the user confirms at least one pair.
        /// </summary>
        public List<frmDistributeKarmozd.EquvalentKasrCodeclass> _CORK = new List<frmDistributeKarmozd.EquvalentKasrCodeclass>();

        public frmEquValentGhestAndParesahamCodes()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// One row per instalment code; the combo offers every share code.
        /// </summary>
        private void LoadData()
        {
            Common.KossooratCodes kc = new Common.KossooratCodes();
            List<long> ghestCodes = kc.GetKasrCodes(Common.KossooratType.Ghest);
            List<long> sahamCodes = kc.GetKasrCodes(Common.KossooratType.parSaham);
            ghestCodes.Sort();
            sahamCodes.Sort();
            foreach (long code in sahamCodes)
                PareSahamCode.Items.Add(code.ToString());
            dgv1.Rows.Clear();
            foreach (long code in ghestCodes)
            {
                int i = dgv1.Rows.Add();
                dgv1.Rows[i].Cells[GhestCode.Name].Value = code.ToString();
                if (i % 2 == 1)
                    dgv1.Rows[i].DefaultCellStyle.BackColor = Properties.Settings.Default.GridAlternateColor;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgv1.EndEdit();
            _CORK.Clear();
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                object v = row.Cells[PareSahamCode.Name].Value;
                if (v == null || v.ToString().Trim() == "")
                    continue;
                frmDistributeKarmozd.EquvalentKasrCodeclass item = new frmDistributeKarmozd.EquvalentKasrCodeclass();
                item.GhestCode = int.Parse(row.Cells[GhestCode.Name].Value.ToString());
                item.PareSahamCode = int.Parse(v.ToString());
                _CORK.Add(item);
            }
            if (_CORK.Count == 0)
            {
                common.FarsiMSGBox.Show("برای هیچ کد کسر قسطی، کد پاره سهام معادل انتخاب نشده است");
                return;
            }
            Close();
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
