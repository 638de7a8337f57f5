/*
 * Shows loan requests in a docked grid and lets the operator either turn one into a loan through
 * the frmLoanRequest dialog or delete it. The Load handler builds every grid column in code,
 * including two image columns keyed btnOk and btnDelete, then binds the rows from
 * common.Request.getAllRequestVam. FormattingRow rewrites only each cell's displayed Text, so the
 * click handler still reads raw cell Values. The btnOk path checks the personnel code and the
 * deduction code, may save account and phone numbers to the Personnel table, and pre-fills the
 * dialog. It removes the request and rebinds the grid once the dialog ends in NEXT_STATE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace LoanCenter
{
    /// <summary>
    /// Docked form whose only content is dgv1 inside groupBox1; its behaviour comes from the Load,
    /// FormattingRow and LinkClicked handlers that InitializeComponent wires up.
    /// </summary>
    public class frmRequestVam : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Request grid. Its columns are rebuilt in frmRequestVam_Load, and both action columns
        /// work on its CurrentRow.
        /// </summary>
        private Janus.Windows.GridEX.GridEX dgv1;
        /// <summary>
        /// Designer container, disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmRequestVam()
        {
            // Creates dgv1 and wires the Load handler, so it must run before anything touches the
            // grid.
            InitializeComponent();
        }

        private void frmRequestVam_Load(object sender, System.EventArgs e)
        {
            // Drops any existing binding before RootTable is replaced. The real data is bound only
            // after the new table is assigned at the end of this method.
            dgv1.SetDataBinding(null, "RequestVam");
            dgv1.ColumnAutoResize = false;
            // Each column's Key is the name that FormattingRow and LinkClicked use to reach its
            // cell, so renaming a key here means renaming every use of it.
            Janus.Windows.GridEX.GridEXTable dt_2 = new Janus.Windows.GridEX.GridEXTable();
            // This image column has an empty data member and acts as a button: LinkClicked
            // dispatches on the Key btnOk. Drag, group, remove, resize and sort are turned off so
            // the column stays fixed in place.
            Janus.Windows.GridEX.GridEXColumn dc_1 = dt_2.Columns.Add("", Janus.Windows.GridEX.ColumnType.Image);
            dc_1.Width = 25;
            dc_1.HeaderToolTip = "ثبت نهایی";
            dc_1.CellToolTipText = "ثبت نهایی";
            dc_1.Key = "btnOk";
            dc_1.Image = global::LoanCenter.Properties.Resources.Accept_16;
            dc_1.AllowDrag = false;
            dc_1.AllowGroup = false;
            dc_1.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            dc_1.AllowSize = false;
            dc_1.AllowSort = false;
            // Second button column, dispatched in LinkClicked on the Key btnDelete.
            Janus.Windows.GridEX.GridEXColumn dc_2 = dt_2.Columns.Add("", Janus.Windows.GridEX.ColumnType.Image);
            dc_2.Width = 25;
            dc_2.HeaderToolTip = "حذف";
            dc_2.CellToolTipText = "حذف";
            dc_2.Key = "btnDelete";
            dc_2.Image = global::LoanCenter.Properties.Resources.Delete16;
            dc_2.AllowDrag = false;
            dc_2.AllowGroup = false;
            dc_2.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            dc_2.AllowSize = false;
            dc_2.AllowSort = false;
            // Hidden, but both delete paths parse this cell's Text to find the request to remove,
            // so the column must stay in the table.
            Janus.Windows.GridEX.GridEXColumn dc_3 = dt_2.Columns.Add("ID", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_3.Caption = "کد";
            dc_3.Key = "ID";
            dc_3.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;
            dc_3.Visible = false;

            // Shown for reference only; btnOk replaces this value with the region of the member or
            // heir before checking the deduction code.
            Janus.Windows.GridEX.GridEXColumn dc_4 = dt_2.Columns.Add("RegionID", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_4.Caption = "کد منطقه";
            dc_4.Key = "RegionID";
            dc_4.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;
            dc_4.Visible = true;
            dc_4.Width = 55;

            Janus.Windows.GridEX.GridEXColumn dc_5 = dt_2.Columns.Add("PersonelCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_5.Caption = "کد پرسنلی";
            dc_5.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dc_5.Width = 70;
            dc_5.Key = "PersonelCode";
            dc_5.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            // The Count aggregate feeds the total row that InitializeComponent fixes at the bottom
            // of the grid.
            dc_5.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;

            Janus.Windows.GridEX.GridEXColumn dc_6 = dt_2.Columns.Add("HeirRow", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_6.Caption = "ردیف ورثه";
            dc_6.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dc_6.Width = 55;
            dc_6.Key = "HeirRow";
            dc_6.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_6.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;

            Janus.Windows.GridEX.GridEXColumn dc_7 = dt_2.Columns.Add("Name", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_7.Caption = "نام";
            dc_7.Width = 75;
            dc_7.Key = "Name";
            dc_7.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn dc_8 = dt_2.Columns.Add("Family", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_8.Caption = "نام خانوادگی";
            dc_8.Width = 100;
            dc_8.Key = "Family";
            dc_8.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn dc_9 = dt_2.Columns.Add("RequestVamAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_9.Caption = "مبلغ وام درخواستی";
            dc_9.Width = 105;
            dc_9.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            dc_9.Key = "RequestVamAmount";
            dc_9.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            // The money columns use Sum, so the total row shows the overall requested, paid and
            // monthly installment amounts.
            dc_9.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;

            Janus.Windows.GridEX.GridEXColumn dc_10 = dt_2.Columns.Add("PayVamAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_10.Caption = "مبلغ وام پرداختی";
            dc_10.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            dc_10.Width = 90;
            dc_10.Key = "PayVamAmount";
            dc_10.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_10.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;

            Janus.Windows.GridEX.GridEXColumn dc_11 = dt_2.Columns.Add("GhestCount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_11.Caption = "تعداد\n قسط";
            dc_11.Width = 65;
            dc_11.Key = "GhestCount";
            dc_11.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dc_11.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_11.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;

            Janus.Windows.GridEX.GridEXColumn dc_12 = dt_2.Columns.Add("GhestAmount", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_12.Caption = "مبلغ قسط ماهانه";
            dc_12.Width = 90;
            dc_12.Key = "GhestAmount";
            dc_12.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            dc_12.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_12.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;

            Janus.Windows.GridEX.GridEXColumn dc_13 = dt_2.Columns.Add("RequestDate", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_13.Caption = "تاریخ درخواست";
            dc_13.Width = 80;
            dc_13.Key = "RequestDate";
            dc_13.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            dc_13.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_13.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;

            Janus.Windows.GridEX.GridEXColumn dc_14 = dt_2.Columns.Add("ZamenID", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_14.Caption = "کد پرسنلی ضامن";
            dc_14.Width = 90;
            dc_14.Key = "ZamenID";
            dc_14.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dc_14.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            dc_14.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_14.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;

            Janus.Windows.GridEX.GridEXColumn dc_15 = dt_2.Columns.Add("KasrCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_15.Caption = "کد کسر";
            dc_15.Width = 50;
            dc_15.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dc_15.Key = "KasrCode";
            dc_15.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_15.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;


            // AccountNumber exists only when LoanCenterID is 5825. LinkClicked reads that cell
            // under the same test, so both conditions must change together or the cell lookup
            // fails.
            if (AppSetting.LoanCenterID == 5825)
            {
                Janus.Windows.GridEX.GridEXColumn dc_16 = dt_2.Columns.Add("AccountNumber", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
                dc_16.Caption = "شماره حساب";
                dc_16.Width = 80;
                dc_16.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                dc_16.Key = "AccountNumber";
                dc_16.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                dc_16.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            }

            Janus.Windows.GridEX.GridEXColumn dc_17 = dt_2.Columns.Add("Phone", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            dc_17.Caption = "تلفن همراه";
            dc_17.Width = 80;
            dc_17.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            dc_17.Key = "Phone";
            dc_17.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            dc_17.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;


            // The table is assigned before binding so the grid shows these columns rather than
            // ones generated from the data.
            dgv1.RootTable = dt_2;

            try
            {
                // Any exception from fetching or binding is caught and turned into a message box,
                // leaving a grid with columns but no rows.
                dgv1.SetDataBinding(common.Request.getAllRequestVam().Copy(), "Request");
            }
            catch 
            {
                common.FarsiMSGBox.Show("اگر برای اولین بار است که این منو را اجرا می کنید \nابتدا از طریق منوی ارسال و دریافت اطلاعات->ارتباط با پایگاه \nاطلاعات مربوط به این منو را از پایگاه دریافت کنید");
            }
        }

        /// <summary>
        /// Runs for each row the grid formats and changes only the displayed Text; cell Values keep
        /// the raw data that LinkClicked parses.
        /// </summary>
        private void dgv1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {

            e.Row.Cells["PersonelCode"].Text = common.commonFunction.getFarsiText(e.Row.Cells["PersonelCode"].Text);
            // Money cells go through changeToCurencyText first and getFarsiText second, so
            // currency formatting is applied to the raw digits.
            e.Row.Cells["PayVamAmount"].Text = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(e.Row.Cells["PayVamAmount"].Text));
            e.Row.Cells["RequestVamAmount"].Text = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(e.Row.Cells["RequestVamAmount"].Text));
            e.Row.Cells["GhestCount"].Text = common.commonFunction.getFarsiText(e.Row.Cells["GhestCount"].Text);
            e.Row.Cells["GhestAmount"].Text = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(e.Row.Cells["GhestAmount"].Text));
            // TryParse leaves lng at 0 when the text is not a whole number, so a blank or
            // malformed date still reaches ChangeDate, as 0.
            long lng = 0;
            long.TryParse(e.Row.Cells["RequestDate"].Text, out lng);
            e.Row.Cells["RequestDate"].Text = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(lng));
            e.Row.Cells["HeirRow"].Text = common.commonFunction.getFarsiText(e.Row.Cells["HeirRow"].Text);
            e.Row.Cells["ZamenID"].Text = common.commonFunction.getFarsiText(e.Row.Cells["ZamenID"].Text);
            e.Row.Cells["KasrCode"].Text = common.commonFunction.getFarsiText(e.Row.Cells["KasrCode"].Text);
            e.Row.Cells["RegionID"].Text = common.commonFunction.getFarsiText(e.Row.Cells["RegionID"].Text);
        }


        /// <summary>
        /// Handles clicks on the two button columns, working on the grid's CurrentRow.
        /// </summary>
        private void dgv1_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key == "btnOk")
            {
                // phone receives the row's KasrCode as an int, or 0 when it does not parse. It is
                // checked against the defined codes and later used to pick the installment code.
                int phone = 0;
                int.TryParse(dgv1.CurrentRow.Cells["KasrCode"].Value.ToString(), out phone);
                long regionid = 0;
                // Always overwritten below by the region of the member or heir, whichever branch
                // runs.
                long.TryParse(dgv1.CurrentRow.Cells["RegionID"].Value.ToString(), out regionid);
                // Codes shorter than 8 characters stop here, before any lookup or write; for
                // example 1234567 is rejected and 12345678 passes.
                if (dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString().Length < 8)
                {
                    common.FarsiMSGBox.Show("کد پرسنلی نامعتبر می باشد");
                    return;
                }
                // A positive HeirRow means the request is for an heir, so the region comes from
                // GetHeir instead of GetMember. int.Parse throws if the cell is not numeric.
                if (int.Parse(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString()) > 0)
                {
                    long personalCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                    int heirRow = Convert.ToInt32(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                    Common.LoanManager LM = new Common.LoanManager();
                    Common.HeirClass HC = LM.GetHeir(personalCode, heirRow);
                    regionid = HC.regionId;
                }
                else
                {
                    long personalCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                    Common.LoanManager LM = new Common.LoanManager();
                    Common.MemberClass MC = LM.GetMember(personalCode);
                    regionid = MC.regionId;
                }
                Common.KossooratCodes KC = new Common.KossooratCodes();
                // A returned Code that differs from the requested one is treated as undefined in
                // that region, and the handler stops before any database write.
                KC = KC.GetKossooratCodes(phone, regionid);
                if (KC.Code != phone)
                {
                    common.FarsiMSGBox.Show("کد کسر " + common.commonFunction.getFarsiText(phone.ToString()) + "در منطقه با کد " + common.commonFunction.getFarsiText(regionid.ToString()) + " تعریف نشده است.");
                    return;
                }
                if (AppSetting.LoanCenterID == 5825)
                {
                    // An account number is offered for saving only when it is longer than 8
                    // characters, and saved only after a Yes.
                    if (dgv1.CurrentRow.Cells["AccountNumber"].Value.ToString().Length > 8)
                    {
                        if (common.FarsiMSGBox.Show("آیا از ثبت شماره حساب بانک تجارت این عضو مطمئن هستید؟", "ثبت اطلاعات", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.YES) == System.Windows.Forms.DialogResult.Yes)
                        {
                            common.DBAccess db = common.commonFunction.getDB("Personnel");
                            // Converting to Int64 and back drops leading zeros, so 00123456
                            // becomes 123456 in the condition. Non-numeric text throws
                            // FormatException before the update.
                            db.SetCondition(" PersonnelCode= " + Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString()).ToString());
                            db.AddString("AcountNum", dgv1.CurrentRow.Cells["AccountNumber"].Value.ToString());
                            db.Update();
                            // The connection is closed and the queued fields are cleared after
                            // each update, so a later DBAccess starts fresh.
                            db.DisConnect();
                            db.Clear();
                        }
                    }
                }

                // The phone number is saved the same way. Both writes happen before the loan
                // dialog opens and stay in place even if the dialog is cancelled.
                if (dgv1.CurrentRow.Cells["Phone"].Value.ToString().Length > 8)
                {
                    if (common.FarsiMSGBox.Show("آیا از ثبت شماره تلفن همراه این عضو مطمئن هستید؟", "ثبت اطلاعات", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.YES) == System.Windows.Forms.DialogResult.Yes)
                    {
                        common.DBAccess db = common.commonFunction.getDB("Personnel");
                        db.SetCondition(" PersonnelCode= " + Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString()).ToString());
                        db.AddString("PhoneNum", dgv1.CurrentRow.Cells["Phone"].Value.ToString());
                        db.Update();
                        db.DisConnect();
                        db.Clear();
                    }
                }

                // The dialog is filled field by field below and then shown modally.
                frmLoanRequest loanRequest = new frmLoanRequest(-1);
                if (int.Parse(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString()) > 0)
                {
                    // The heir checkbox is ticked before the person and heir row are selected.
                    loanRequest.chkVoras.Checked = true;
                    loanRequest.person.SelectedValue = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                    loanRequest.cmbVoras.SelectedValue = Convert.ToInt64(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                }
                else
                {
                    loanRequest.person.SelectedValue = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                }
                // The requested amount is copied only when present and positive; a non-numeric
                // value makes long.Parse throw.
                if (dgv1.CurrentRow.Cells["RequestVamAmount"].Value != null)
                    if (dgv1.CurrentRow.Cells["RequestVamAmount"].Value.ToString() != "")
                        if (long.Parse(dgv1.CurrentRow.Cells["RequestVamAmount"].Value.ToString()) > 0)
                            loanRequest.txtRequestAmount.Text = dgv1.CurrentRow.Cells["RequestVamAmount"].Value.ToString();
                // The payable amount is copied as raw text with no checks.
                loanRequest.txtPayAbleAmount.Text = dgv1.CurrentRow.Cells["PayVamAmount"].Value.ToString();
                // A guarantor is added only when ZamenID is non-empty and exactly one Personnel
                // row matches. The request date is also set only inside this branch.
                if (!dgv1.CurrentRow.Cells["ZamenID"].Value.ToString().Equals(""))
                {
                    common.DBAccess db = common.commonFunction.getDB("Personnel");
                    db.SetCondition(" PersonnelCode= " + long.Parse(dgv1.CurrentRow.Cells["ZamenID"].Value.ToString()).ToString());
                    System.Data.DataSet ds = db.GetDataSet();
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        // Clears the dialog's guarantor grid so the request's guarantor is the
                        // only one listed.
                        loanRequest.dgv1.Rows.Clear();
                        loanRequest.AddZamen(long.Parse(dr["PersonnelCode"].ToString()), dr["FirstName"].ToString() + " " + dr["LastName"].ToString(), "", "", "", "", "");
                    }
                    // Non-numeric characters are removed from the raw RequestDate Value so it can
                    // be parsed as a long for SetDate.
                    loanRequest.faDate1.SetDate(long.Parse(common.commonFunction.removeNonNumericChar(dgv1.CurrentRow.Cells["RequestDate"].Value.ToString())));
                }
                // b records whether a positive installment amount was copied; the count is used
                // only when it was not. For example, amount 500000 with count 12 fills only
                // txtGhestAmount.
                bool b = false;
                if (dgv1.CurrentRow.Cells["GhestAmount"].Value != null)
                    if (dgv1.CurrentRow.Cells["GhestAmount"].Value.ToString() != "")
                        if (long.Parse(dgv1.CurrentRow.Cells["GhestAmount"].Value.ToString()) > 0)
                        {
                            // Parsing and printing back drops leading zeros, so 0500000 becomes
                            // 500000.
                            loanRequest.txtGhestAmount.Text = long.Parse(dgv1.CurrentRow.Cells["GhestAmount"].Value.ToString()).ToString();
                            b = true;
                        }
                if (b == false)
                {
                    if (dgv1.CurrentRow.Cells["GhestCount"].Value != null)
                        if (dgv1.CurrentRow.Cells["GhestCount"].Value.ToString() != "")
                            if (long.Parse(dgv1.CurrentRow.Cells["GhestCount"].Value.ToString()) > 0)
                                loanRequest.txtGhestCount.Text = long.Parse(
                                    dgv1.CurrentRow.Cells["GhestCount"].Value.ToString()).ToString();
                }

                // Gets the installment-type codes of the same region. The combo is set only when
                // there is more than one choice, to the item whose text equals the row's KasrCode.
                List<Common.KossooratCodes> lstKossoorat = KC.GetKossooratCodes(Common.KossooratType.Ghest, regionid);
                if (lstKossoorat.Count > 1)
                {
                    loanRequest.cmbGhestCode.SelectedIndex = loanRequest.cmbGhestCode.Items.IndexOf(phone.ToString());
                }
                // Locks the person and heir selectors so the dialog stays on the person the
                // request names.
                loanRequest.person.Enabled = false;
                loanRequest.chkVoras.Enabled = false;
                loanRequest.cmbVoras.Enabled = false;
                loanRequest.ShowDialog();
                // Only a NEXT_STATE result deletes the request and reloads the grid; any other
                // result leaves it listed for another try.
                if (loanRequest.winState == common.vars.NEXT_STATE)
                {
                    common.Request.DeleteRequestVam(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                    dgv1.SetDataBinding(common.Request.getAllRequestVam().Copy(), "Request");
                }
            }
            else if (e.Column.Key == "btnDelete")
            {
                // The default button is NO here, unlike the save prompts, so Enter alone does not
                // delete.
                if (common.FarsiMSGBox.Show("آیا از حذف این درخواست وام مطمئن هستید؟", "هشدار", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == System.Windows.Forms.DialogResult.Yes)
                {
                    common.Request.DeleteRequestVam(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                    dgv1.SetDataBinding(common.Request.getAllRequestVam().Copy(), "Request");
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container; the base class then disposes the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Places dgv1 inside groupBox1 and loads a saved grid layout string from resources. It
        /// enables automatic filtering and a bottom-fixed total row for the aggregates set in Load.
        /// It sets right-to-left layout and wires the Load, FormattingRow and LinkClicked handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequestVam));
            Janus.Windows.GridEX.GridEXLayout dgv1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(14, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(922, 431);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "لیست وام های درخواستی رسیده از پایگاه";

            this.dgv1.AllowDrop = true;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(221)))), ((int)(((byte)(236)))));
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenTextChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupTotalRowFormatStyle.FontSize = 8F;
            this.dgv1.GroupTotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotals = Janus.Windows.GridEX.GroupTotals.VisibleGroup;
            this.dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            dgv1_Layout_0.IsCurrentLayout = true;
            dgv1_Layout_0.Key = "test";
            dgv1_Layout_0.LayoutString = resources.GetString("dgv1_Layout_0.LayoutString");
            this.dgv1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            dgv1_Layout_0});
            this.dgv1.Location = new System.Drawing.Point(7, 22);
            this.dgv1.Name = "dgv1";
            this.dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Silver;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dgv1.Size = new System.Drawing.Size(908, 393);
            this.dgv1.TabIndex = 13;
            this.dgv1.TabStop = false;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.UseCompatibleTextRendering = true;
            this.dgv1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dgv1_FormattingRow);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dgv1_LinkClicked);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(948, 475);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmRequestVam";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "درخواست وام";
            this.Load += new System.EventHandler(this.frmRequestVam_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
