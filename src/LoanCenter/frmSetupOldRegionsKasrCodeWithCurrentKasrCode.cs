/*
 * Pairs each deduction code of a member's old region with a code of the current region. The
 * constructor takes both region IDs from frmChangeRemainAccountMemberRegion and then fills the
 * grid. Each old code gets a combo whose choices come from the current region's list for the same
 * type. OK checks that every row has a choice, rebuilds _CORK from the rows and sets Next to "ok".
 * If there are no rows, Next becomes "cancel", as it does with the exit button. The caller reads
 * Next and _CORK after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace LoanCenter
{
    public partial class frmSetupOldRegionsKasrCodeWithCurrentKasrCode : Form
    {
        /// <summary>
        /// These region IDs must be set before LoadData runs, which the constructor does by copying
        /// them from the calling form.
        /// </summary>
        public long CurrentRegionId = 0;
        public long OldRegionId = 0;
        /// <summary>
        /// Cleared and refilled on every successful OK, one entry per grid row.
        /// </summary>
        public List<frmChangeRemainAccountMemberRegion.CurrenAndOldRegionKasrCodeclass> _CORK = new List<frmChangeRemainAccountMemberRegion.CurrenAndOldRegionKasrCodeclass>();
        public string Next = "";

        public frmSetupOldRegionsKasrCodeWithCurrentKasrCode(frmChangeRemainAccountMemberRegion frm)
        {
            InitializeComponent();
            CurrentRegionId = frm.CurrentRegionId;
            OldRegionId = frm.OldRegionId;
            LoadData();
        }

        private void LoadData()
        {
            Common.KossooratCodes kossooratCodes = new Common.KossooratCodes();
            // Old codes of every type are loaded, while the current region is split into three
            // tables so each row's combo offers only codes of its own type.
            List<Common.KossooratCodes> oldCodes = kossooratCodes.GetKossooratCodes(Common.KossooratType.All, OldRegionId);
            DataTable sahamTable = kossooratCodes.GetKossooratCodesTable(Common.KossooratType.parSaham, CurrentRegionId);
            DataTable ghestTable = kossooratCodes.GetKossooratCodesTable(Common.KossooratType.Ghest, CurrentRegionId);
            DataTable karmozdTable = kossooratCodes.GetKossooratCodesTable(Common.KossooratType.karmozd, CurrentRegionId);
            if (oldCodes.Count > 0)
            {
                dgv1.Rows.Clear();
                foreach (Common.KossooratCodes code in oldCodes)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
                    // Odd row indexes (1, 3, 5…) get the alternate back color.
                    if (row.Index % 2 == 1)
                    {
                        row.DefaultCellStyle.BackColor = Properties.Settings.Default.GridAlternateColor;
                    }
                    row.Cells[OldKasrCode.Name].Value = code.Code.ToString();
                    row.Cells[OldIsGhest.Name].Value = code.IsGhest.ToString();
                    DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)row.Cells["CurrentKasrCode"];
                    // IsGhest 0 uses the saham table, 2 uses the karmozd table, and any other
                    // value falls to the ghest table.
                    if (code.IsGhest == 0)
                        combo.DataSource = sahamTable;
                    else if (code.IsGhest == 2)
                        combo.DataSource = karmozdTable;
                    else
                        combo.DataSource = ghestTable;
                    // Display and value are both Code, so combo.Value holds the code itself, which
                    // btnOk_Click parses as an int.
                    combo.DisplayMember = "Code";
                    combo.ValueMember = "Code";
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;
            _CORK.Clear();
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                frmChangeRemainAccountMemberRegion.CurrenAndOldRegionKasrCodeclass item = new frmChangeRemainAccountMemberRegion.CurrenAndOldRegionKasrCodeclass();
                DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)row.Cells["CurrentKasrCode"];
                item.currentKastCode = int.Parse(combo.Value.ToString());
                item.OldKasrCode = int.Parse(row.Cells[OldKasrCode.Name].Value.ToString());
                // isGhest is taken from the old code's hidden column, not from the chosen current
                // code.
                item.isGhest = int.Parse(row.Cells[OldIsGhest.Name].Value.ToString());
                _CORK.Add(item);
            }
            // This can only happen when the grid has no rows, for example when the old region has
            // no codes.
            if (!(_CORK.Count > 0))
            {
                common.FarsiMSGBox.Show("کد کسر های معادلی که از نظر مقدار با هم برابر نیستند تنظیم نشده است.");
                Next = "cancel";
                Close();
                return;
            }
            Next = "ok";
            Close();
        }

        private bool IsDataEntryValid()
        {
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)row.Cells["CurrentKasrCode"];
                // A null value means no choice was made. A value that trims to empty is caught
                // separately below. Either case names the old code and stops at the first such
                // row.
                if (combo.Value == null)
                {
                    common.FarsiMSGBox.Show("کد کسر منطقه فعلی معادل کد کسر " + row.Cells[OldKasrCode.Name].Value.ToString() + " منطقه قبلی را انتخاب کنید");
                    return false;
                }
                if (!(combo.Value.ToString().Trim().Length > 0))
                {
                    common.FarsiMSGBox.Show("کد کسر منطقه فعلی معادل کد کسر " + row.Cells[OldKasrCode.Name].Value.ToString() + " منطقه قبلی را انتخاب کنید");
                    return false;
                }
            }
            return true;
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            // Exit records "cancel" so the caller can tell this apart from a confirmed mapping.
            Next = "cancel";
            Close();
        }

        private void dgv1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }
    }
}
