/*
 * A docked settings form for loan rules: it fills its controls from Common.LoanManager, Member,
 * AppSetting and AccountingEngin.AccountingVariables, lets the user edit them, and writes them
 * back. LoadData runs once from the constructor and pushes stored values into the text boxes,
 * radio buttons and both grids. The confirm button runs isDataEntryValid and then SaveSetting,
 * which updates those static holders, writes the Setting table and rebuilds the VamGhestRange rows
 * from dgv1. dgv1 holds ascending amount ranges with instalment counts, while dgv2 lists loan
 * amount types that are edited through frmDefineVamAmount or deleted here. The close button and
 * the Leave handler both guard the multiple-queue mode, which needs at least one loan type in
 * dgv2.
 */
namespace LoanCenter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using common;
    using LoanCenter.Properties;
    using WeifenLuo.WinFormsUI.Docking;
    using Stimulsoft.Report;

    /// <summary>
    /// Holds no state of its own beyond its controls and winState; every setting read or saved
    /// lives in shared static holders, so the changes it saves are seen by the rest of the program
    /// at once.
    /// </summary>
    public class frmLoanSetting : DockContent
    {
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnIssueCheque;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtLoanFee;
        private System.Windows.Forms.TextBox txtZaribSarmaye;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Editable range grid. Its trailing new-row placeholder is why row loops skip IsNewRow and
        /// why counts are offset by one.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.TextBox txtMaxLoanAmount;
        private System.Windows.Forms.TextBox txtMinPareSaham;
        private System.Windows.Forms.TextBox txtMinWaiteAfterEsterdad;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DataGridViewTextBoxColumn RowIndex;
        private DataGridViewTextBoxColumn ToAmount;
        private DataGridViewTextBoxColumn GhestCount;
        private DataGridViewImageColumn btnDelete;
        private GroupBox groupBox3;
        /// <summary>
        /// Read-only list of loan amount types with AllowUserToAddRows off, so its row count equals
        /// the number of real items.
        /// </summary>
        private DataGridView dgv2;
        private RadioButton rdoUseSingleQueue;
        private RadioButton rdoUseMultipleQueue;
        /// <summary>
        /// Starts as CANCEL_STATE and becomes NEXT_STATE only after a successful save from the
        /// confirm button, so a caller can tell whether anything was stored.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        private Button btnAdd;
        /// <summary>
        /// Hidden column holding each type's ID as text, read back when a row is edited or deleted.
        /// </summary>
        private DataGridViewTextBoxColumn VamAmountTypeID;
        private DataGridViewTextBoxColumn RowIndex2;
        private DataGridViewTextBoxColumn VamAmount;
        private DataGridViewTextBoxColumn GhestCount2;
        private DataGridViewTextBoxColumn MinCapital;
        private DataGridViewImageColumn btnEdit2;
        private DataGridViewImageColumn btnDelete2;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox5;
        private RadioButton rdoMostaghim;
        private RadioButton rdoFormoolBanki;
        private TextBox txtReportTitleForEtebar;
        private Label lblReportTitleForEtebar;
        private TextBox txtRegistNumber;
        private Label label4;
        private TextBox txtSarmayeSabti;
        private Label label5;
        private Label label6;
        private TextBox txtZaribSarmaye2;
        private Label label7;
        private Label label8;
        private TextBox txtSahmAmount;
        private TextBox txtSarmayeSabtiAlalHesab;
        private Label label3;
        private CheckBox chkNahveyeDaryaftKarmozd;

        /// <summary>
        /// InitializeComponent must run first because LoadData writes into the controls it creates.
        /// </summary>
        public frmLoanSetting()
        {
            this.InitializeComponent();
            this.LoadData();
        }

        /// <summary>
        /// Checks whether AppSetting.LoanCenterID is in Regions.lstKarmozdWayBankMarkazi. IndexOf
        /// returns -1 when it is absent, and then the box is unchecked and a message is shown.
        /// Unchecking raises CheckedChanged again, but with Checked false, so the check does not
        /// recurse.
        /// </summary>
        private void RegionHasIncluded()
        {
            Regions regions = new Regions();
            if (regions.lstKarmozdWayBankMarkazi.IndexOf(AppSetting.LoanCenterID) < 0)
            {
                this.chkNahveyeDaryaftKarmozd.Checked = false;
                common.FarsiMSGBox.Show("این شرکت تعاونی ،مجاز به استفاده از این گزینه نمی باشد\nجهت فعالسازی با شماره تلفن 000-5550100 تماس بگیرید");
            }
        }


        /// <summary>
        /// Setting Checked and Text here raises the same change events as user input. The queue
        /// radios toggle groupBox3, the text boxes with handlers reformat themselves as currency,
        /// and checking chkNahveyeDaryaftKarmozd runs the region check even on load.
        /// </summary>
        private void LoadData()
        {
            this.rdoUseSingleQueue.Checked = Common.LoanManager.UseSingleVamType;
            this.rdoUseMultipleQueue.Checked = !Common.LoanManager.UseSingleVamType;
            // LoanFee is held as a fraction and shown as a percent, so 0.5 is displayed as "50".
            this.txtLoanFee.Text = Convert.ToString((float)(Common.LoanManager.LoanFee * 100f));
            this.txtMaxLoanAmount.Text = Common.LoanManager.LoanMaxAmount.ToString();
            this.txtMinPareSaham.Text = Member.ShredShareAmountMin.ToString();
            this.txtMinWaiteAfterEsterdad.Text = Member.MinWaiteAfterEsterdad.ToString();
            this.txtZaribSarmaye.Text = Common.LoanManager.SarmayeZarib.ToString();
            this.txtZaribSarmaye2.Text = Common.LoanManager.SarmayeZarib2.ToString();
            this.txtReportTitleForEtebar.Text = AppSetting.ReportTitleForEtebar;
            this.txtSahmAmount.Text = AccountingEngin.AccountingVariables.SahmAmount.ToString();
            this.txtSarmayeSabti.Text = AccountingEngin.AccountingVariables.SarmayeSabti.ToString();
            this.txtSarmayeSabtiAlalHesab.Text = AccountingEngin.AccountingVariables.SarmayeSabtiAlalHesab.ToString();
            this.txtRegistNumber.Text = AccountingEngin.AccountingVariables.RegistNumber;
            this.chkNahveyeDaryaftKarmozd.Checked = Common.LoanManager.NahveyeDaryaftKarmozd > 0;
            // 0 selects rdoMostaghim and any other value selects rdoFormoolBanki, matching the 0/1
            // that SaveSetting writes.
            if (Common.LoanManager.NahveyeMohasebeyeKarmozd == 0)
                this.rdoMostaghim.Checked = true;
            else
                this.rdoFormoolBanki.Checked = true;

            if (Common.LoanManager.LoanRanges != null)
            {
                foreach (AccountingEngin.LoanRangeClass item in Common.LoanManager.LoanRanges)
                {
                    this.dgv1.Rows.Add();
                    // Rows.Add inserts above the placeholder new row, which stays last, so the row
                    // just added sits at Count - 2.
                    DataGridViewRow row = this.dgv1.Rows[this.dgv1.Rows.Count - 2];
                    row.Cells[this.ToAmount.Name].Value = item.Max.ToString();
                    row.Cells[this.GhestCount.Name].Value = item.GhestCount.ToString();
                    // This runs inside the loop, so every row is renumbered and recoloured after
                    // each addition. That is harmless and keeps numbering right at each step.
                    this.RepairColorAndIndex();
                }
            }
            this.LoadMultipleVams();
        }

        /// <summary>
        /// Rebuilds dgv2 entirely from Common.LoanManager.VamAmountTypes, so it is also the refresh
        /// path after an add, edit or delete.
        /// </summary>
        private void LoadMultipleVams()
        {
            this.dgv2.Rows.Clear();
            foreach (Common.VamAmountTypeClass item in Common.LoanManager.VamAmountTypes)
            {
                this.dgv2.Rows.Add();
                DataGridViewRow row = this.dgv2.Rows[this.dgv2.Rows.Count-1];
                // Count is read after the Add, so the first item is numbered "1" and the third
                // "3".
                row.Cells[this.RowIndex2.Name].Value = this.dgv2.Rows.Count.ToString();
                row.Cells[this.VamAmount.Name].Value = common.commonFunction.changeToCurencyText(item.VamAmount.ToString());
                row.Cells[this.MinCapital.Name].Value = common.commonFunction.changeToCurencyText(item.MinCapital.ToString());
                row.Cells[this.GhestCount2.Name].Value = item.GhestCount.ToString();
                row.Cells[this.VamAmountTypeID.Name].Value = item.ID.ToString();
                row.Cells[this.btnEdit2.Name].ToolTipText = "ويرايش";
                row.Cells[this.btnDelete2.Name].ToolTipText = "حذف";
            }
        }

        /// <summary>
        /// Numbers rows from 1 and alternates colours by index: index 0 gets "1" and white, index 1
        /// gets "2" and Settings.Default.GridAlternateColor. The placeholder row is skipped.
        /// </summary>
        private void RepairColorAndIndex()
        {
            foreach (DataGridViewRow row in (IEnumerable)this.dgv1.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.Cells[this.RowIndex.Name].Value = Convert.ToString((int)(row.Index + 1));
                    if ((row.Index % 2) == 0)
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = Settings.Default.GridAlternateColor;
                    }
                }
            }
        }

        /// <summary>
        /// Refuses to close while multiple-queue mode is selected but dgv2 has no loan types, which
        /// is the same rule isDataEntryValid applies at the end.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dgv2.RowCount < 1 && rdoUseMultipleQueue.Checked)
            {
                FarsiMSGBox.Show("هیچ نوع وامی بر اساس نوبت انتخاب نشده است");
                return;
            }
            base.Close();
        }

        /// <summary>
        /// Checks fields in a fixed order and stops at the first failure, focusing that box where
        /// one exists and showing a message. It returns true only when every field and every dgv1
        /// row passes.
        /// </summary>
        private bool isDataEntryValid()
        {
            long num = 0L;
            if (this.txtMaxLoanAmount.Text.Trim().Equals(""))
            {
                this.txtMaxLoanAmount.Focus();
                FarsiMSGBox.Show("حداکثر مبلغ وام را وارد کنيد");
                return false;
            }
            // Commas are stripped first because the TextChanged handler puts currency separators
            // in, so "5,000,000" parses to 5000000.
            if (!long.TryParse(this.txtMaxLoanAmount.Text.Replace(",", string.Empty), out num))
            {
                this.txtMaxLoanAmount.Focus();
                FarsiMSGBox.Show("حداکثر مبلغ وام به درستی وارد نشده است");
                return false;
            }
            if (num <= 0L)
            {
                FarsiMSGBox.Show("حداکثر مبلغ وام را بصورت عددي بزرگتر از 0 وارد کنيد");
                return false;
            }

            if (this.txtZaribSarmaye.Text.Trim().Equals(""))
            {
                this.txtZaribSarmaye.Focus();
                FarsiMSGBox.Show("ضريب پرداخت وام را وارد کنيد");
                return false;
            }
            if (this.txtZaribSarmaye2.Text.Trim().Equals(""))
            {
                this.txtZaribSarmaye2.Focus();
                FarsiMSGBox.Show("ضريب آورده اولیه را وارد کنيد");
                return false;
            }
            double num2 = -1.0;
            // ZaribSarmaye must be strictly positive, while ZaribSarmaye2 below may be 0 and is
            // rejected only when negative.
            if (!double.TryParse(this.txtZaribSarmaye.Text.Trim(), out num2))
            {
                this.txtZaribSarmaye.Focus();
                FarsiMSGBox.Show("ضريب پرداخت وام را بصورت عددي بزرگتر از 0 وارد کنيد");
                return false;
            }
            if (((double)num2) <= 0.0)
            {
                this.txtZaribSarmaye.Focus();
                FarsiMSGBox.Show("ضريب پرداخت وام را بصورت عددي بزرگتر از 0 وارد کنيد");
                return false;
            }
            double num3 = -1.0;
            if (!double.TryParse(this.txtZaribSarmaye2.Text.Trim(), out num3))
            {
                this.txtZaribSarmaye2.Focus();
                FarsiMSGBox.Show("ضريب آورده اولیه را بصورت عددي بزرگتر یا مساوی با 0 وارد کنيد");
                return false;
            }
            else if (num3 < 0.0)
            {
                this.txtZaribSarmaye2.Focus();
                FarsiMSGBox.Show("ضريب آورده اولیه را بصورت عددي بزرگتر یا مساوی با 0 وارد کنيد");
                return false;
            }
            if (this.txtLoanFee.Text.Trim().Equals(""))
            {
                this.txtLoanFee.Focus();
                FarsiMSGBox.Show("درصد کارمزد را وارد کنيد");
                return false;
            }
            if (this.txtLoanFee.Text.Trim().Equals(""))
            {
                this.txtLoanFee.Focus();
                FarsiMSGBox.Show("درصد کارمزد را وارد کنيد");
                return false;
            }
            double num4 = -1.0;
            // The fee is only checked to parse as a number; no range is enforced here.
            if (!double.TryParse(this.txtLoanFee.Text.Trim(), out num4))
            {
                this.txtLoanFee.Focus();
                FarsiMSGBox.Show("درصد کارمزد را بصورت عددي بزرگتر از 0 وارد کنيد");
                return false;
            }
            if (this.txtMinPareSaham.Text.Trim().Equals(""))
            {
                this.txtMinPareSaham.Focus();
                FarsiMSGBox.Show("حداقل پاره سهام را وارد کنيد");
                return false;
            }

            if (this.txtMinWaiteAfterEsterdad.Text.Trim().Equals(""))
            {
                this.txtMinWaiteAfterEsterdad.Focus();
                FarsiMSGBox.Show("حداقل مدت انتظار پس از لغو عضويت جهت دريافت وام را وارد کنيد");
                return false;
            }
            long num5 = -1L;
            if (!long.TryParse(this.txtMinPareSaham.Text.Replace(",", string.Empty), out num5))
            {
                this.txtMinPareSaham.Focus();
                FarsiMSGBox.Show("حداکثر مبلغ وام به درستی وارد نشده است");
                return false;
            }
            if (num5 < 0L)
            {
                FarsiMSGBox.Show("جداقل مبلغ پاره سهام را بصورت عددي بزرگتر از 0 وارد کنيد");
                return false;
            }
            // A count of 1 means only the placeholder row exists, so no range has been entered.
            if (this.dgv1.Rows.Count <= 1)
            {
                FarsiMSGBox.Show("حداقل يک رديف براي تعداد اقساط وارد کنيد");
                return false;
            }
            foreach (DataGridViewRow row in (IEnumerable)this.dgv1.Rows)
            {
                if (!row.IsNewRow)
                {
                    long num6 = 0L;
                    string s = Convert.ToString(row.Cells[this.ToAmount.Name].Value);
                    // An empty cell becomes "0" and then fails the check below. TryParse also
                    // leaves num6 at 0 when the text does not parse.
                    if (!s.Equals(""))
                        s = commonFunction.removeNonNumericChar(s);
                    else
                        s = "0";
                    long.TryParse(s, out num6);
                    if (num6 <= 0L)
                    {
                        row.Selected = true;
                        FarsiMSGBox.Show("مبلغ وام را بصورت عددي بزرگتر از 0 وارد نمائيد");
                        return false;
                    }
                    int num7 = 0;
                    s = Convert.ToString(row.Cells[this.GhestCount.Name].Value);
                    if (s.Equals(""))
                        s = "0";
                    int.TryParse(s, out num7);
                    if (num7 <= 0)
                    {
                        row.Selected = true;
                        FarsiMSGBox.Show("تعداد اقساط وام را بصورت عددي بزرگتر از 0 وارد نمائيد");
                        return false;
                    }
                    // Amounts must rise strictly from row to row. For example, 1,000,000 followed
                    // by 5,000,000 passes, but 5,000,000 followed by 5,000,000 is rejected.
                    if (row.Index > 0)
                    {
                        // The previous row has already passed this loop's checks, so its cell is
                        // non-empty and numeric and Convert.ToInt64 will not fail on it.
                        s = commonFunction.removeNonNumericChar(this.dgv1.Rows[row.Index - 1].Cells[this.ToAmount.Name].Value.ToString());
                        long num8 = Convert.ToInt64(s);
                        if (num8 >= num6)
                        {
                            row.Selected = true;
                            FarsiMSGBox.Show("مبلغ وام در اين رديف نمي تواند کمتر از رديف قبل باشد");
                            return false;
                        }
                    }
                }
            }

            if (dgv2.RowCount < 1 && rdoUseMultipleQueue.Checked)
            {
                FarsiMSGBox.Show("هیچ نوع وامی بر اساس نوبت انتخاب نشده است");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects isDataEntryValid to have passed, since it converts the text boxes and grid cells
        /// with Convert, which throws on bad text. It updates the static holders, writes the
        /// Setting record, then replaces the VamGhestRange rows and reloads the dependent caches.
        /// </summary>
        private void SaveSetting()
        {
            DBAccess db = commonFunction.getDB("Setting");
            Common.LoanManager.NahveyeMohasebeyeKarmozd = (this.rdoMostaghim.Checked ? 0 : 1);
            Common.LoanManager.NahveyeDaryaftKarmozd = this.chkNahveyeDaryaftKarmozd.Checked ? 1 : 0;
            Common.LoanManager.SarmayeZarib = (decimal)Convert.ToDouble(this.txtZaribSarmaye.Text.Trim());
            Common.LoanManager.SarmayeZarib2 = (decimal)Convert.ToDouble(this.txtZaribSarmaye2.Text.Trim());
            // The percent text goes back to a fraction, so "4" becomes 0.04.
            Common.LoanManager.LoanFee = ((float)(Convert.ToDouble(this.txtLoanFee.Text.Trim()) / 100.0));
            Common.LoanManager.LoanMaxAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(this.txtMaxLoanAmount.Text));
            Member.ShredShareAmountMin = Convert.ToInt64(commonFunction.removeNonNumericChar(this.txtMinPareSaham.Text));
            Member.MinWaiteAfterEsterdad = Convert.ToInt64(commonFunction.removeNonNumericChar(this.txtMinWaiteAfterEsterdad.Text));
            Common.LoanManager.UseSingleVamType = this.rdoUseSingleQueue.Checked;
            // SandooghType is always set to Etebar here and stored under IsEtebarat as its integer
            // value.
            AppSetting.SandooghType = SandooghTypes.Etebar;
            db.AddInteger("IsEtebarat", (int)AppSetting.SandooghType);
            db.AddLong("MinWaiteAfterEsterdad", Member.MinWaiteAfterEsterdad);
            db.AddLong("PareSahamMin", Convert.ToInt64(commonFunction.removeNonNumericChar(this.txtMinPareSaham.Text)));
            db.AddLong("LoanAmountMax", Convert.ToInt64(commonFunction.removeNonNumericChar(this.txtMaxLoanAmount.Text)));
            db.AddDouble("LoanFee", (double)(Common.LoanManager.LoanFee * 1000f));
            db.AddDouble("SarmayeZarib", Convert.ToDouble(this.txtZaribSarmaye.Text.Trim()));
            db.AddDouble("SarmayeZarib2", Convert.ToDouble(this.txtZaribSarmaye2.Text.Trim()));
            db.AddBoolean("UseSingleVamType", this.rdoUseSingleQueue.Checked);
            db.AddInteger("NahveyeMohasebeyeKarmozd", Common.LoanManager.NahveyeMohasebeyeKarmozd);
            db.AddInteger("NahveyeDaryaftKarmozd", Common.LoanManager.NahveyeDaryaftKarmozd);
            // Single quotes are removed from free text before it is stored, and the same is done
            // for RegistNumber below.
            db.AddString("ReportTitleForEtebar", txtReportTitleForEtebar.Text.Replace("'", ""));
            decimal value;
            value = 0;
            // When the text does not parse, TryParse sets value to 0, so 0 is stored.
            decimal.TryParse(this.txtSahmAmount.Text, out value);
            db.AddDecimal("SahmAmount", value);
            value = 0;
            decimal.TryParse(this.txtSarmayeSabti.Text, out value);
            db.AddDecimal("SarmayeSabti", value);
            value = 0;
            decimal.TryParse(this.txtSarmayeSabtiAlalHesab.Text, out value);
            db.AddDecimal("SarmayeSabtiAlalHesab", value);
            db.AddString("RegistNumber", txtRegistNumber.Text.Replace("'", ""));


            // Update writes the fields collected so far into the Setting table. The same DBAccess
            // is then pointed at VamGhestRange, where Delete runs before the rows are inserted
            // again.
            db.Update();
            db.SetTableName("VamGhestRange");
            db.Delete();
            int num = 1;
            foreach (DataGridViewRow row in (IEnumerable)this.dgv1.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Clears the previous row's fields so each Insert carries only this row's id,
                    // ToAmount and GhestCount.
                    db.ResetFieldCount();
                    // ids are renumbered from 1 in grid order, so gaps left by deleted rows do not
                    // carry over.
                    db.AddLong("id", (long)num);
                    string s = row.Cells[this.ToAmount.Name].Value.ToString();
                    s = commonFunction.removeNonNumericChar(s);
                    db.AddLong("ToAmount", Convert.ToInt64(s));
                    db.AddInteger("GhestCount", Convert.ToInt32(row.Cells[this.GhestCount.Name].Value.ToString()));
                    db.Insert();
                    num++;
                }
            }
            // Re-reads the ranges from storage so Common.LoanManager.LoanRanges matches the rows
            // just inserted.
            Common.LoanManager.LoanRanges = AccountingEngin.frmAccountingSetting.LoadLoanRange();
            db.Clear();
            Common.VamAmountTypeClass.LoadVamAmountTypes();
        }

        /// <summary>
        /// The save path: validate, save, log an Edit event, confirm to the user, set winState,
        /// then reload the settings for the current LoanCenterID. Nothing is written when
        /// validation fails.
        /// </summary>
        private void btnIssueCheque_Click(object sender, EventArgs e)
        {
            if (!this.isDataEntryValid())
                return;
            this.SaveSetting();
            EventsLogManager.SaveEvent(new EventsLogClass("تنظيمات وام", "ويرايش تنظيمات وام", 0L, 0L, EventLogOperation.Edit));
            FarsiMSGBox.Show("با موفقيت ثبت گرديد");
            this.winState = vars.NEXT_STATE;
            AccountingEngin.frmAccountingSetting.LoadSetting(AppSetting.LoanCenterID);
        }

        private void txtMaxLoanAmount_TextChanged(object sender, EventArgs e)
        {
            // Reformats the box as currency on each text change. The same pattern is used for the
            // other amount boxes below.
            Common.CF.repairTextBoxToCurency(txtMaxLoanAmount);
        }

        private void txtMinPareSaham_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtMinPareSaham);
        }

        /// <summary>
        /// The placeholder row is last and the newly committed row sits just above it. Both get the
        /// delete icon and tooltip explicitly, and then all rows are renumbered.
        /// </summary>
        private void dgv1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.btnDelete.Name].ToolTipText = "حذف";
            this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.btnDelete.Name].Value = Resources.Delete16;

            if (this.dgv1.Rows.Count > 1)
            {
                this.dgv1.Rows[this.dgv1.Rows.Count - 2].Cells[this.btnDelete.Name].ToolTipText = "حذف";
                this.dgv1.Rows[this.dgv1.Rows.Count - 2].Cells[this.btnDelete.Name].Value = Resources.Delete16;
            }
            this.RepairColorAndIndex();
        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the column header was clicked.
            if (e.RowIndex == -1)
                return;
            // The placeholder row cannot be removed; WinForms refuses RemoveAt on the uncommitted
            // new row.
            if (this.dgv1.Rows[e.RowIndex].IsNewRow)
                return;
            if (e.ColumnIndex == this.btnDelete.Index)
            {
                this.dgv1.Rows.RemoveAt(e.RowIndex);
                this.RepairColorAndIndex();
            }
        }

        /// <summary>
        /// Normalises edited cells in place. Writing the normalised value raises this handler
        /// again; that second pass produces the same text, so no further write happens.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            if (this.dgv1.Rows[e.RowIndex].IsNewRow)
                return;
            DataGridViewRow row = this.dgv1.Rows[e.RowIndex];
            if (e.ColumnIndex == this.ToAmount.Index)
            {
                long num = 0L;
                string s = Convert.ToString(row.Cells[this.ToAmount.Name].Value);
                if (!s.Equals(""))
                    s = commonFunction.removeNonNumericChar(s);
                else
                    s = "0";
                long.TryParse(s, out num);
                // An empty or unparsable cell ends up as 0 and is shown in currency form, which
                // isDataEntryValid later rejects as not greater than 0.
                string text = commonFunction.changeToCurencyText(num.ToString());
                // Mono raises CellValueChanged again even for an equal value, so only a change is written.
                if (!text.Equals(Convert.ToString(row.Cells[this.ToAmount.Name].Value)))
                    row.Cells[this.ToAmount.Name].Value = text;
            }
            else if (e.ColumnIndex == this.GhestCount.Index)
            {
                int num = 0;
                string s = Convert.ToString(row.Cells[this.GhestCount.Name].Value);
                if (s.Equals(""))
                    s = "0";
                // "12" is left untouched, while "12a" fails to parse, so num is 0 and the cell is
                // rewritten to "0".
                int.TryParse(s, out num);
                if (!num.ToString().Equals(Convert.ToString(row.Cells[this.GhestCount.Name].Value)))
                    row.Cells[this.GhestCount.Name].Value = num.ToString();
            }
        }

        private void txtMinWaiteAfterEsterdad_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtMinWaiteAfterEsterdad);
        }

        private void frmLoanSetting_KeyDown(object sender, KeyEventArgs e)
        {
            string keycode = e.KeyCode.ToString().ToUpper();
            // KeyPreview is set in InitializeComponent, so this form sees key presses before its
            // child controls and hands them to Common.CF.HandleKeyDown.
            Common.CF.HandleKeyDown(this,sender,e);
        }

        private void rdoUseSingleQueue_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers do the same thing, so groupBox3 follows rdoUseMultipleQueue
            // whichever button raises the event.
            this.groupBox3.Enabled = this.rdoUseMultipleQueue.Checked;
        }

        private void rdoUseMultipleQueue_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox3.Enabled = this.rdoUseMultipleQueue.Checked;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An ID of -1 opens the dialog for a new type. The grid is reloaded only if the dialog
            // reports NEXT_STATE.
            frmDefineVamAmount f = new frmDefineVamAmount(-1L);
            f.ShowDialog();
            if (f.winState == vars.NEXT_STATE)
            {
                LoadMultipleVams();
            }
        }

        private void dgv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            if (e.ColumnIndex == btnEdit2.Index)
            {
                // The type ID comes from the hidden VamAmountTypeID column of the clicked row.
                frmDefineVamAmount f = new frmDefineVamAmount(Convert.ToInt64(dgv2.Rows[e.RowIndex].Cells[VamAmountTypeID.Name].Value.ToString()));
                f.ShowDialog();
                if (f.winState == vars.NEXT_STATE)
                {
                    // The current index is taken before LoadMultipleVams clears the rows, so the
                    // same position can be selected again after the rebuild.
                    int rowIndex=dgv2.CurrentRow.Index;
                    LoadMultipleVams();
                    dgv2.Rows[rowIndex].Selected = true;
                }
            }
            else if (e.ColumnIndex == btnDelete2.Index)
            {
                DBAccess dba = commonFunction.getDB("Vams");
                // A type that any Vams row refers to is kept. Only an unused type is deleted.
                dba.SetCondition("VamAmountTypeID=" + dgv2.Rows[e.RowIndex].Cells[VamAmountTypeID.Name].Value.ToString());
                if (dba.GetCount() > 0)
                {
                    dba.Clear();
                    FarsiMSGBox.Show("بعلت استفاده از اين نوع وام، نمي توانيد آنرا حذف کنيد");
                }
                else
                {
                    // The same DBAccess is switched to VamsAmountTypes and deletes by ID. The
                    // types are then reloaded through LoadVamAmountTypes and the grid is rebuilt.
                    dba.SetTableName("VamsAmountTypes");
                    dba.SetCondition("ID=" + dgv2.Rows[e.RowIndex].Cells[VamAmountTypeID.Name].Value.ToString());
                    dba.Delete();
                    dba.Clear();
                    Common.VamAmountTypeClass.LoadVamAmountTypes();
                    LoadMultipleVams();
                }
            }
        }

        /// <summary>
        /// If the form is left in multiple-queue mode with no loan types, it falls back to
        /// single-queue mode and saves, provided the entries pass isDataEntryValid.
        /// </summary>
        private void frmLoanSetting_Leave(object sender, EventArgs e)
        {
            // Checking rdoUseSingleQueue raises CheckedChanged, which disables groupBox3. If
            // validation then fails, a message is shown, nothing is saved, and the radio stays on
            // single queue.
            if (dgv2.RowCount < 1 && rdoUseMultipleQueue.Checked)
            {
                rdoUseSingleQueue.Checked = true;
                if (this.isDataEntryValid())
                    SaveSetting();
            }
        }

        private void txtSahmAmount_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtSahmAmount);
        }

        private void txtSarmayeSabti_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtSarmayeSabti);
        }

        private void txtSarmayeSabtiAlalHesab_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtSarmayeSabtiAlalHesab);
        }

        private void chkNahveyeDaryaftKarmozd_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box triggers the region check. Unchecking needs no permission.
            if (chkNahveyeDaryaftKarmozd.Checked)
                RegionHasIncluded();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is null when none were registered.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the event handlers used above. dgv1 lets
        /// users add rows, which gives it its placeholder row, while dgv2 is read-only with adding
        /// disabled. rdoFormoolBanki starts checked until LoadData applies the stored choice.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.groupBox4 = new GroupBox();
            this.label8 = new Label();
            this.txtSahmAmount = new TextBox();
            this.label6 = new Label();
            this.txtZaribSarmaye2 = new TextBox();
            this.label7 = new Label();
            this.txtSarmayeSabti = new TextBox();
            this.label5 = new Label();
            this.txtRegistNumber = new TextBox();
            this.label4 = new Label();
            this.txtReportTitleForEtebar = new TextBox();
            this.lblReportTitleForEtebar = new Label();
            this.groupBox2 = new GroupBox();
            this.dgv1 = new DataGridView();
            this.RowIndex = new DataGridViewTextBoxColumn();
            this.ToAmount = new DataGridViewTextBoxColumn();
            this.GhestCount = new DataGridViewTextBoxColumn();
            this.btnDelete = new DataGridViewImageColumn();
            this.txtMinWaiteAfterEsterdad = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtMaxLoanAmount = new TextBox();
            this.txtMinPareSaham = new TextBox();
            this.label19 = new Label();
            this.label17 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.txtLoanFee = new TextBox();
            this.txtZaribSarmaye = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label12 = new Label();
            this.groupBox3 = new GroupBox();
            this.btnAdd = new Button();
            this.dgv2 = new DataGridView();
            this.VamAmountTypeID = new DataGridViewTextBoxColumn();
            this.RowIndex2 = new DataGridViewTextBoxColumn();
            this.VamAmount = new DataGridViewTextBoxColumn();
            this.GhestCount2 = new DataGridViewTextBoxColumn();
            this.MinCapital = new DataGridViewTextBoxColumn();
            this.btnEdit2 = new DataGridViewImageColumn();
            this.btnDelete2 = new DataGridViewImageColumn();
            this.rdoUseSingleQueue = new RadioButton();
            this.rdoUseMultipleQueue = new RadioButton();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new DataGridViewImageColumn();
            this.button3 = new Button();
            this.btnIssueCheque = new Button();
            this.groupBox5 = new GroupBox();
            this.chkNahveyeDaryaftKarmozd = new CheckBox();
            this.txtSarmayeSabtiAlalHesab = new TextBox();
            this.label3 = new Label();
            this.rdoMostaghim = new RadioButton();
            this.rdoFormoolBanki = new RadioButton();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.dgv2)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.txtSahmAmount);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtZaribSarmaye2);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtSarmayeSabti);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.txtRegistNumber);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtReportTitleForEtebar);
            this.groupBox4.Controls.Add(this.lblReportTitleForEtebar);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.txtMinWaiteAfterEsterdad);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtMaxLoanAmount);
            this.groupBox4.Controls.Add(this.txtMinPareSaham);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txtLoanFee);
            this.groupBox4.Controls.Add(this.txtZaribSarmaye);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Location = new Point(13, 85);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(727, 276);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "تنظيمات پرداخت وام";
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label8.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label8.Location = new Point(171, 182);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(84, 17);
            this.label8.TabIndex = 35;
            this.label8.Text = "مبلغ هرسهم:";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSahmAmount
            // 
            this.txtSahmAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSahmAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtSahmAmount.Location = new Point(161, 207);
            this.txtSahmAmount.Name = "txtSahmAmount";
            this.txtSahmAmount.RightToLeft = RightToLeft.No;
            this.txtSahmAmount.Size = new Size(94, 22);
            this.txtSahmAmount.TabIndex = 34;
            this.txtSahmAmount.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label6.Location = new Point(305, 84);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(39, 17);
            this.label6.TabIndex = 33;
            this.label6.Text = "برابر";
            // 
            // txtZaribSarmaye2
            // 
            this.txtZaribSarmaye2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtZaribSarmaye2.BorderStyle = BorderStyle.FixedSingle;
            this.txtZaribSarmaye2.Location = new Point(349, 82);
            this.txtZaribSarmaye2.Name = "txtZaribSarmaye2";
            this.txtZaribSarmaye2.RightToLeft = RightToLeft.No;
            this.txtZaribSarmaye2.Size = new Size(109, 22);
            this.txtZaribSarmaye2.TabIndex = 31;
            this.txtZaribSarmaye2.Text = "0";
            this.txtZaribSarmaye2.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label7.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label7.Location = new Point(463, 82);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(244, 17);
            this.label7.TabIndex = 32;
            this.label7.Text = "مبلغ وام چند برابر آورده اولیه باشد :";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSarmayeSabti
            // 
            this.txtSarmayeSabti.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSarmayeSabti.BorderStyle = BorderStyle.FixedSingle;
            this.txtSarmayeSabti.Location = new Point(13, 207);
            this.txtSarmayeSabti.Name = "txtSarmayeSabti";
            this.txtSarmayeSabti.RightToLeft = RightToLeft.No;
            this.txtSarmayeSabti.Size = new Size(142, 22);
            this.txtSarmayeSabti.TabIndex = 30;
            this.txtSarmayeSabti.TextAlign = HorizontalAlignment.Center;
            this.txtSarmayeSabti.TextChanged += new EventHandler(this.txtSarmayeSabti_TextChanged);
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new Point(28, 181);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(139, 17);
            this.label5.TabIndex = 29;
            this.label5.Text = "مبلغ سرمایه ثبتی شرکت";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRegistNumber
            // 
            this.txtRegistNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtRegistNumber.BorderStyle = BorderStyle.FixedSingle;
            this.txtRegistNumber.Location = new Point(13, 239);
            this.txtRegistNumber.Name = "txtRegistNumber";
            this.txtRegistNumber.RightToLeft = RightToLeft.No;
            this.txtRegistNumber.Size = new Size(445, 22);
            this.txtRegistNumber.TabIndex = 28;
            this.txtRegistNumber.Text = "شماره ثبت و تاریخ";
            this.txtRegistNumber.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new Point(463, 243);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(241, 17);
            this.label4.TabIndex = 27;
            this.label4.Text = "عنوان برای شماره ثبت و تاریخ تعاونی اعتبار:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtReportTitleForEtebar
            // 
            this.txtReportTitleForEtebar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtReportTitleForEtebar.BorderStyle = BorderStyle.FixedSingle;
            this.txtReportTitleForEtebar.Location = new Point(264, 207);
            this.txtReportTitleForEtebar.Name = "txtReportTitleForEtebar";
            this.txtReportTitleForEtebar.RightToLeft = RightToLeft.No;
            this.txtReportTitleForEtebar.Size = new Size(194, 22);
            this.txtReportTitleForEtebar.TabIndex = 26;
            this.txtReportTitleForEtebar.Text = "شرکت تعاونی اعتبار";
            this.txtReportTitleForEtebar.TextAlign = HorizontalAlignment.Right;
            // 
            // lblReportTitleForEtebar
            // 
            this.lblReportTitleForEtebar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblReportTitleForEtebar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.lblReportTitleForEtebar.Location = new Point(463, 210);
            this.lblReportTitleForEtebar.Margin = new Padding(2, 0, 2, 0);
            this.lblReportTitleForEtebar.Name = "lblReportTitleForEtebar";
            this.lblReportTitleForEtebar.Size = new Size(205, 17);
            this.lblReportTitleForEtebar.TabIndex = 25;
            this.lblReportTitleForEtebar.Text = "عنوان صندوق برای درج در عنوان گزارشات:";
            this.lblReportTitleForEtebar.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.dgv1);
            this.groupBox2.Location = new Point(6, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(294, 161);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "تنظيم محدوده وام و تعداد اقساط";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.RowIndex,
            this.ToAmount,
            this.GhestCount,
            this.btnDelete});
            this.dgv1.Location = new Point(7, 20);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersWidth = 25;
            this.dgv1.Size = new Size(281, 135);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.CellValueChanged += new DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            this.dgv1.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgv1_RowsAdded);
            // 
            // RowIndex
            // 
            this.RowIndex.HeaderText = "رديف";
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RowIndex.Width = 40;
            // 
            // ToAmount
            // 
            this.ToAmount.HeaderText = "تا مبلغ وام";
            this.ToAmount.Name = "ToAmount";
            this.ToAmount.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // GhestCount
            // 
            this.GhestCount.HeaderText = "تعداد اقساط";
            this.GhestCount.Name = "GhestCount";
            this.GhestCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.GhestCount.Width = 75;
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "";
            this.btnDelete.Image = Resources.Delete16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = true;
            this.btnDelete.Resizable = DataGridViewTriState.False;
            this.btnDelete.Width = 25;
            // 
            // txtMinWaiteAfterEsterdad
            // 
            this.txtMinWaiteAfterEsterdad.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtMinWaiteAfterEsterdad.BorderStyle = BorderStyle.FixedSingle;
            this.txtMinWaiteAfterEsterdad.Location = new Point(349, 176);
            this.txtMinWaiteAfterEsterdad.Name = "txtMinWaiteAfterEsterdad";
            this.txtMinWaiteAfterEsterdad.RightToLeft = RightToLeft.No;
            this.txtMinWaiteAfterEsterdad.Size = new Size(109, 22);
            this.txtMinWaiteAfterEsterdad.TabIndex = 24;
            this.txtMinWaiteAfterEsterdad.Text = "0";
            this.txtMinWaiteAfterEsterdad.TextAlign = HorizontalAlignment.Center;
            this.txtMinWaiteAfterEsterdad.TextChanged += new EventHandler(this.txtMinWaiteAfterEsterdad_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new Point(305, 179);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "روز";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new Point(460, 179);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(244, 17);
            this.label2.TabIndex = 22;
            this.label2.Text = "حداقل مدت انتظار براي عضويت پس از لغو عضويت : ";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtMaxLoanAmount
            // 
            this.txtMaxLoanAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtMaxLoanAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtMaxLoanAmount.Location = new Point(349, 18);
            this.txtMaxLoanAmount.Name = "txtMaxLoanAmount";
            this.txtMaxLoanAmount.RightToLeft = RightToLeft.No;
            this.txtMaxLoanAmount.Size = new Size(109, 22);
            this.txtMaxLoanAmount.TabIndex = 21;
            this.txtMaxLoanAmount.Text = "0";
            this.txtMaxLoanAmount.TextAlign = HorizontalAlignment.Center;
            this.txtMaxLoanAmount.TextChanged += new EventHandler(this.txtMaxLoanAmount_TextChanged);
            // 
            // txtMinPareSaham
            // 
            this.txtMinPareSaham.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtMinPareSaham.BorderStyle = BorderStyle.FixedSingle;
            this.txtMinPareSaham.Location = new Point(349, 146);
            this.txtMinPareSaham.Name = "txtMinPareSaham";
            this.txtMinPareSaham.RightToLeft = RightToLeft.No;
            this.txtMinPareSaham.Size = new Size(109, 22);
            this.txtMinPareSaham.TabIndex = 20;
            this.txtMinPareSaham.Text = "0";
            this.txtMinPareSaham.TextAlign = HorizontalAlignment.Center;
            this.txtMinPareSaham.TextChanged += new EventHandler(this.txtMinPareSaham_TextChanged);
            // 
            // label19
            // 
            this.label19.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label19.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label19.Location = new Point(305, 54);
            this.label19.Margin = new Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(39, 17);
            this.label19.TabIndex = 19;
            this.label19.Text = "برابر";
            // 
            // label17
            // 
            this.label17.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label17.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label17.Location = new Point(305, 149);
            this.label17.Margin = new Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(39, 17);
            this.label17.TabIndex = 18;
            this.label17.Text = "ريال";
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label14.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label14.Location = new Point(305, 115);
            this.label14.Margin = new Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(39, 17);
            this.label14.TabIndex = 17;
            this.label14.Text = "درصد";
            // 
            // label13
            // 
            this.label13.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label13.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label13.Location = new Point(305, 25);
            this.label13.Margin = new Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(39, 17);
            this.label13.TabIndex = 16;
            this.label13.Text = "ريال";
            // 
            // txtLoanFee
            // 
            this.txtLoanFee.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtLoanFee.BorderStyle = BorderStyle.FixedSingle;
            this.txtLoanFee.Location = new Point(349, 112);
            this.txtLoanFee.Name = "txtLoanFee";
            this.txtLoanFee.RightToLeft = RightToLeft.No;
            this.txtLoanFee.Size = new Size(109, 22);
            this.txtLoanFee.TabIndex = 9;
            this.txtLoanFee.Text = "1";
            this.txtLoanFee.TextAlign = HorizontalAlignment.Center;
            // 
            // txtZaribSarmaye
            // 
            this.txtZaribSarmaye.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtZaribSarmaye.BorderStyle = BorderStyle.FixedSingle;
            this.txtZaribSarmaye.Location = new Point(349, 52);
            this.txtZaribSarmaye.Name = "txtZaribSarmaye";
            this.txtZaribSarmaye.RightToLeft = RightToLeft.No;
            this.txtZaribSarmaye.Size = new Size(109, 22);
            this.txtZaribSarmaye.TabIndex = 8;
            this.txtZaribSarmaye.Text = "3";
            this.txtZaribSarmaye.TextAlign = HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label11.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label11.Location = new Point(463, 149);
            this.label11.Margin = new Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(244, 17);
            this.label11.TabIndex = 12;
            this.label11.Text = "حداقل مبلغ پاره سهام :";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label10.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label10.Location = new Point(463, 112);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(244, 17);
            this.label10.TabIndex = 11;
            this.label10.Text = "درصد کارمزد وام :";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label9.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label9.Location = new Point(463, 52);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(244, 17);
            this.label9.TabIndex = 10;
            this.label9.Text = "مبلغ وام چند برابر سرمايه باشد :";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label12.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label12.Location = new Point(463, 24);
            this.label12.Margin = new Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(244, 17);
            this.label12.TabIndex = 6;
            this.label12.Text = "حداکثر مبلغ وام قابل پرداخت :";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.btnAdd);
            this.groupBox3.Controls.Add(this.dgv2);
            this.groupBox3.Location = new Point(207, 393);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(532, 148);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تنظيم محدوده وام و تعداد اقساط";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.BackColor = Settings.Default.ButtonTopBackColor;
            this.btnAdd.DataBindings.Add(new Binding("BackColor", Settings.Default, "ButtonTopBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Image = Resources.plus_16;
            this.btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new Point(17, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(112, 27);
            this.btnAdd.TabIndex = 27;
            this.btnAdd.Text = "افزودن وام جديد";
            this.btnAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv2.BackgroundColor = Color.White;
            this.dgv2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(170, 186, 213);
            headerStyle.Font = new Font("Tahoma", 9F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.Padding = new Padding(0, 2, 0, 2);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new DataGridViewColumn[] {
            this.VamAmountTypeID,
            this.RowIndex2,
            this.VamAmount,
            this.GhestCount2,
            this.MinCapital,
            this.btnEdit2,
            this.btnDelete2});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Tahoma", 9F);
            cellStyle.ForeColor = Color.FromArgb(15, 57, 129);
            cellStyle.SelectionBackColor = Color.FromArgb(244, 232, 197);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = cellStyle;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new Point(7, 31);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 25;
            this.dgv2.Size = new Size(519, 111);
            this.dgv2.TabIndex = 0;
            this.dgv2.CellContentClick += new DataGridViewCellEventHandler(this.dgv2_CellContentClick);
            // 
            // VamAmountTypeID
            // 
            this.VamAmountTypeID.HeaderText = "VamAmountTypeID";
            this.VamAmountTypeID.Name = "VamAmountTypeID";
            this.VamAmountTypeID.ReadOnly = true;
            this.VamAmountTypeID.Visible = false;
            // 
            // RowIndex2
            // 
            this.RowIndex2.HeaderText = "رديف";
            this.RowIndex2.Name = "RowIndex2";
            this.RowIndex2.ReadOnly = true;
            this.RowIndex2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RowIndex2.Width = 60;
            // 
            // VamAmount
            // 
            this.VamAmount.HeaderText = "مبلغ وام";
            this.VamAmount.Name = "VamAmount";
            this.VamAmount.ReadOnly = true;
            this.VamAmount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.VamAmount.Width = 150;
            // 
            // GhestCount2
            // 
            this.GhestCount2.HeaderText = "تعداد اقساط";
            this.GhestCount2.Name = "GhestCount2";
            this.GhestCount2.ReadOnly = true;
            this.GhestCount2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // MinCapital
            // 
            this.MinCapital.HeaderText = "حداقل سرمايه";
            this.MinCapital.Name = "MinCapital";
            this.MinCapital.ReadOnly = true;
            this.MinCapital.Width = 150;
            // 
            // btnEdit2
            // 
            this.btnEdit2.HeaderText = "";
            this.btnEdit2.Image = Resources.Edit;
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.ReadOnly = true;
            this.btnEdit2.Resizable = DataGridViewTriState.False;
            this.btnEdit2.Width = 25;
            // 
            // btnDelete2
            // 
            this.btnDelete2.HeaderText = "";
            this.btnDelete2.Image = Resources.Delete16;
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.ReadOnly = true;
            this.btnDelete2.Resizable = DataGridViewTriState.False;
            this.btnDelete2.Width = 25;
            // 
            // rdoUseSingleQueue
            // 
            this.rdoUseSingleQueue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdoUseSingleQueue.FlatStyle = FlatStyle.Flat;
            this.rdoUseSingleQueue.Location = new Point(404, 367);
            this.rdoUseSingleQueue.Name = "rdoUseSingleQueue";
            this.rdoUseSingleQueue.Size = new Size(335, 20);
            this.rdoUseSingleQueue.TabIndex = 25;
            this.rdoUseSingleQueue.Text = "فقط یک نوبت(صف) برای پرداخت وام ها استفاده مي شود";
            this.rdoUseSingleQueue.UseVisualStyleBackColor = true;
            this.rdoUseSingleQueue.CheckedChanged += new EventHandler(this.rdoUseSingleQueue_CheckedChanged);
            // 
            // rdoUseMultipleQueue
            // 
            this.rdoUseMultipleQueue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdoUseMultipleQueue.FlatStyle = FlatStyle.Flat;
            this.rdoUseMultipleQueue.Location = new Point(26, 367);
            this.rdoUseMultipleQueue.Name = "rdoUseMultipleQueue";
            this.rdoUseMultipleQueue.Size = new Size(372, 20);
            this.rdoUseMultipleQueue.TabIndex = 26;
            this.rdoUseMultipleQueue.Text = "وام ها بر اساس مقدار پرداخت، در چند نوبت پرداخت مي شوند";
            this.rdoUseMultipleQueue.UseVisualStyleBackColor = true;
            this.rdoUseMultipleQueue.CheckedChanged += new EventHandler(this.rdoUseMultipleQueue_CheckedChanged);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = Resources.Delete16;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 25;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = Resources.Edit;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn2.Width = 25;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "";
            this.dataGridViewImageColumn3.Image = Resources.Delete16;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn3.Width = 25;
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button3.BackColor = Settings.Default.ButtonLowBackColor;
            this.button3.DataBindings.Add(new Binding("BackColor", Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Image = Resources.Delete16;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(19, 505);
            this.button3.Name = "button3";
            this.button3.Size = new Size(68, 30);
            this.button3.TabIndex = 2;
            this.button3.Text = "بستن";
            this.button3.TextAlign = ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // btnIssueCheque
            // 
            this.btnIssueCheque.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnIssueCheque.BackColor = Settings.Default.ButtonLowBackColor;
            this.btnIssueCheque.DataBindings.Add(new Binding("BackColor", Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.btnIssueCheque.FlatStyle = FlatStyle.Flat;
            this.btnIssueCheque.Image = Resources.Accept_16;
            this.btnIssueCheque.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnIssueCheque.Location = new Point(100, 505);
            this.btnIssueCheque.Name = "btnIssueCheque";
            this.btnIssueCheque.Size = new Size(68, 30);
            this.btnIssueCheque.TabIndex = 1;
            this.btnIssueCheque.Text = "تائيد";
            this.btnIssueCheque.TextAlign = ContentAlignment.MiddleRight;
            this.btnIssueCheque.UseVisualStyleBackColor = true;
            this.btnIssueCheque.Click += new EventHandler(this.btnIssueCheque_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox5.Controls.Add(this.chkNahveyeDaryaftKarmozd);
            this.groupBox5.Controls.Add(this.txtSarmayeSabtiAlalHesab);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.rdoMostaghim);
            this.groupBox5.Controls.Add(this.rdoFormoolBanki);
            this.groupBox5.Location = new Point(12, 2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(727, 77);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "نحوه محاسبه کارمزد";
            // 
            // chkNahveyeDaryaftKarmozd
            // 
            this.chkNahveyeDaryaftKarmozd.Location = new Point(392, 50);
            this.chkNahveyeDaryaftKarmozd.Name = "chkNahveyeDaryaftKarmozd";
            this.chkNahveyeDaryaftKarmozd.Size = new Size(309, 20);
            this.chkNahveyeDaryaftKarmozd.TabIndex = 41;
            this.chkNahveyeDaryaftKarmozd.Text = "نحوه دریافت کارمزد بر اساس قوانین بانک مرکزی باشد";
            this.chkNahveyeDaryaftKarmozd.UseVisualStyleBackColor = true;
            this.chkNahveyeDaryaftKarmozd.CheckedChanged += new EventHandler(this.chkNahveyeDaryaftKarmozd_CheckedChanged);
            // 
            // txtSarmayeSabtiAlalHesab
            // 
            this.txtSarmayeSabtiAlalHesab.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSarmayeSabtiAlalHesab.BorderStyle = BorderStyle.FixedSingle;
            this.txtSarmayeSabtiAlalHesab.Location = new Point(18, 23);
            this.txtSarmayeSabtiAlalHesab.Name = "txtSarmayeSabtiAlalHesab";
            this.txtSarmayeSabtiAlalHesab.RightToLeft = RightToLeft.No;
            this.txtSarmayeSabtiAlalHesab.Size = new Size(226, 22);
            this.txtSarmayeSabtiAlalHesab.TabIndex = 38;
            this.txtSarmayeSabtiAlalHesab.TextAlign = HorizontalAlignment.Center;
            this.txtSarmayeSabtiAlalHesab.TextChanged += new EventHandler(this.txtSarmayeSabtiAlalHesab_TextChanged);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new Point(100, 0);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(175, 17);
            this.label3.TabIndex = 39;
            this.label3.Text = "مبلغ افزایش سرمایه در جریان:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // rdoMostaghim
            // 
            this.rdoMostaghim.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdoMostaghim.FlatStyle = FlatStyle.Flat;
            this.rdoMostaghim.Location = new Point(282, 21);
            this.rdoMostaghim.Name = "rdoMostaghim";
            this.rdoMostaghim.Size = new Size(194, 20);
            this.rdoMostaghim.TabIndex = 22;
            this.rdoMostaghim.Text = "محاسبه به صورت مستقیم";
            this.rdoMostaghim.UseVisualStyleBackColor = true;
            // 
            // rdoFormoolBanki
            // 
            this.rdoFormoolBanki.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rdoFormoolBanki.Checked = true;
            this.rdoFormoolBanki.FlatStyle = FlatStyle.Flat;
            this.rdoFormoolBanki.Location = new Point(507, 21);
            this.rdoFormoolBanki.Name = "rdoFormoolBanki";
            this.rdoFormoolBanki.Size = new Size(195, 20);
            this.rdoFormoolBanki.TabIndex = 20;
            this.rdoFormoolBanki.TabStop = true;
            this.rdoFormoolBanki.Text = "محاسبه بر اساس فرمول بانکی";
            this.rdoFormoolBanki.UseVisualStyleBackColor = true;
            // 
            // frmLoanSetting
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Settings.Default.FormBackColor;
            this.ClientSize = new Size(752, 568);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.rdoUseMultipleQueue);
            this.Controls.Add(this.rdoUseSingleQueue);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnIssueCheque);
            this.DataBindings.Add(new Binding("BackColor", Settings.Default, "FormBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("ForeColor", Settings.Default, "GlobalForeColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("ShowInTaskbar", Settings.Default, "GlobalShowTaskbar", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = Settings.Default.GlobalFont;
            this.ForeColor = Settings.Default.GlobalForeColor;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmLoanSetting";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = Settings.Default.GlobalShowTaskbar;
            this.StartPosition = Settings.Default.GlobalStartPsition;
            this.Text = "تنظيمات وام";
            this.ToolTipText = "";
            this.KeyDown += new KeyEventHandler(this.frmLoanSetting_KeyDown);
            this.Leave += new EventHandler(this.frmLoanSetting_Leave);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv2)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
