/*
 * Lists pending ShredShare change entries in a dockable grid and lets the user apply or discard
 * each one. On load the grid's columns are built in code and bound to a copy of the table from
 * common.Request.getAllChangeShredShare. FormattingRow rewrites the visible cell text into Farsi
 * digits. A click on a row's accept link checks the row's KasrCode against the member's region,
 * then opens frmChangePareSaham prefilled and locked to that row; the entry is deleted only if
 * that dialog ends in NEXT_STATE. The delete link removes an entry after a yes/no prompt, and both
 * paths rebind the grid afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter
{
    public class frmChangeShredShare : DockContent
    {

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        /// <summary>
        /// Starts with a designer layout loaded from resources, but Load replaces its RootTable
        /// with the columns built in code.
        /// </summary>
        private Janus.Windows.GridEX.GridEX dgv1;

        public frmChangeShredShare()
        {
            // Wires the Load, FormattingRow and LinkClicked handlers, so none of this form's
            // behaviour runs without this call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. Every column Key set here is also used by FormattingRow
        /// and LinkClicked to index cells, so renaming a key breaks those handlers.
        /// </summary>
        private void frmRequestNew_Load(object sender, EventArgs e)
        {
            // Clears any existing binding before the column set is replaced.
            dgv1.SetDataBinding(null, "frmChangeShredShare");
            // Keeps the fixed pixel widths below instead of stretching columns to fill the grid.
            dgv1.ColumnAutoResize = false;
            GridEXTable tbl1 = new GridEXTable();

            GridEXColumn clmId = tbl1.Columns.Add("ID", ColumnType.Text, EditType.TextBox);
            clmId.Caption = "کد";
            clmId.Key = "ID";
            clmId.AggregateFunction = AggregateFunction.None;
            // Hidden from the user but still read by LinkClicked through Cells["ID"].Text to
            // delete the entry, so it must stay in the table.
            clmId.Visible = false;
            clmId.EditType = EditType.NoEdit;

            GridEXColumn clmRegionId = tbl1.Columns.Add("RegionID", ColumnType.Text, EditType.TextBox);
            clmRegionId.Caption = "کد منطقه";
            clmRegionId.Key = "RegionID";
            clmRegionId.AggregateFunction = AggregateFunction.None;
            clmRegionId.Visible = true;
            clmRegionId.Width = 65;
            clmRegionId.EditType = EditType.TextBox;

            GridEXColumn clmCode = tbl1.Columns.Add("PersonelCode", ColumnType.Text, EditType.TextBox);
            clmCode.Caption = "کد پرسنلی";
            clmCode.CellStyle.TextAlignment = TextAlignment.Center;
            clmCode.Width = 75;
            clmCode.Key = "PersonelCode";
            clmCode.AllowRemove = InheritableBoolean.True;
            // Count aggregates appear in the fixed bottom total row enabled in the designer,
            // showing how many rows are listed.
            clmCode.AggregateFunction = AggregateFunction.Count;
            clmCode.EditType = EditType.NoEdit;

            GridEXColumn clmHeirRow = tbl1.Columns.Add("HeirRow", ColumnType.Text, EditType.TextBox);
            clmHeirRow.Caption = "ردیف ورثه";
            clmHeirRow.CellStyle.TextAlignment = TextAlignment.Center;
            clmHeirRow.Width = 60;
            clmHeirRow.Key = "HeirRow";
            clmHeirRow.AllowRemove = InheritableBoolean.True;
            clmHeirRow.AggregateFunction = AggregateFunction.Count;
            clmHeirRow.EditType = EditType.NoEdit;

            GridEXColumn clmName = tbl1.Columns.Add("Name", ColumnType.Text, EditType.TextBox);
            clmName.Caption = "نام";
            clmName.Width = 75;
            clmName.Key = "Name";
            clmName.AllowRemove = InheritableBoolean.True;
            clmName.EditType = EditType.NoEdit;

            GridEXColumn clmFamily = tbl1.Columns.Add("Family", ColumnType.Text, EditType.TextBox);
            clmFamily.Caption = "نام خانوادگی";
            clmFamily.Width = 100;
            clmFamily.Key = "Family";
            clmFamily.AllowRemove = InheritableBoolean.True;
            clmFamily.EditType = EditType.NoEdit;


            GridEXColumn clmShredShareAmountNew = tbl1.Columns.Add("ShredShareAmountNew", ColumnType.Text, EditType.TextBox);
            clmShredShareAmountNew.Caption = "مبلغ پاره سهام جدید";
            clmShredShareAmountNew.Width = 120;
            clmShredShareAmountNew.CellStyle.TextAlignment = TextAlignment.Far;
            clmShredShareAmountNew.Key = "ShredShareAmountNew";
            clmShredShareAmountNew.AllowRemove = InheritableBoolean.True;
            clmShredShareAmountNew.AggregateFunction = AggregateFunction.Count;
            clmShredShareAmountNew.EditType = EditType.NoEdit;

            GridEXColumn clmShredShareAmountOld = tbl1.Columns.Add("ShredShareAmountOld", ColumnType.Text, EditType.TextBox);
            clmShredShareAmountOld.Caption = "مبلغ پاره سهام فعلی";
            clmShredShareAmountOld.Width = 120;
            clmShredShareAmountOld.CellStyle.TextAlignment = TextAlignment.Far;
            clmShredShareAmountOld.Key = "ShredShareAmountOld";
            clmShredShareAmountOld.AllowRemove = InheritableBoolean.True;
            clmShredShareAmountOld.AggregateFunction = AggregateFunction.Count;
            clmShredShareAmountOld.EditType = EditType.NoEdit;

            GridEXColumn clmKasrCode = tbl1.Columns.Add("KasrCode", ColumnType.Text, EditType.TextBox);
            clmKasrCode.Caption = "کد کسر";
            clmKasrCode.Width = 50;
            clmKasrCode.CellStyle.TextAlignment = TextAlignment.Far;
            clmKasrCode.Key = "KasrCode";
            clmKasrCode.AllowRemove = InheritableBoolean.True;
            clmKasrCode.AggregateFunction = AggregateFunction.Count;
            clmKasrCode.EditType = EditType.NoEdit;

            // دکمۀ ثبت نهاییدر سطر جزئیات
            GridEXColumn clmOkButton = tbl1.Columns.Add("", ColumnType.Link);
            // The two link columns have empty data members and are told apart only by Key, which
            // LinkClicked compares against "btnOk" and "btnDelete".
            clmOkButton.Width = 25;
            clmOkButton.HeaderToolTip = "ثبت نهایی";
            clmOkButton.CellToolTipText = "ثبت نهایی";
            clmOkButton.Key = "btnOk";
            clmOkButton.Image = global::LoanCenter.Properties.Resources.Accept_16;
            clmOkButton.AllowDrag = false;
            clmOkButton.AllowGroup = false;
            clmOkButton.AllowRemove = InheritableBoolean.False;
            clmOkButton.AllowSize = false;
            clmOkButton.AllowSort = false;

            // دکمۀ حذف در سطر جزئیات
            GridEXColumn clmDeleteButton = tbl1.Columns.Add("", ColumnType.Link);
            clmDeleteButton.Width = 25;
            clmDeleteButton.HeaderToolTip = "حذف";
            clmDeleteButton.CellToolTipText = "حذف";
            clmDeleteButton.Key = "btnDelete";
            clmDeleteButton.Image = global::LoanCenter.Properties.Resources.Delete16;
            clmDeleteButton.AllowDrag = false;
            clmDeleteButton.AllowGroup = false;
            clmDeleteButton.AllowRemove = InheritableBoolean.False;
            clmDeleteButton.AllowSize = false;
            clmDeleteButton.AllowSort = false;

            // The table is assigned before binding so the bound data fills these columns.
            dgv1.RootTable = tbl1;

            try
            {
                // Binds a DataTable copy, so changes made through the grid do not reach the table
                // returned by common.Request.
                dgv1.SetDataBinding(common.Request.getAllChangeShredShare().Copy(), "Request");
            }
            catch
            {
                // Any failure to load leaves the grid with its columns but no rows, and tells the
                // user to fetch this menu's data first through the send-and-receive menu.
                common.FarsiMSGBox.Show("اگر برای اولین بار است که این منو را اجرا می کنید \nابتدا از طریق منوی ارسال و دریافت اطلاعات->ارتباط با پایگاه \nاطلاعات مربوط به این منو را از پایگاه دریافت کنید");
            }
        }

        /// <summary>
        /// Called for each row as it is displayed. Only the display Text changes, so Value still
        /// holds the raw data that LinkClicked parses.
        /// </summary>
        private void dgv1_FormattingRow(object sender, RowLoadEventArgs e)
        {
            e.Row.Cells["PersonelCode"].Text = common.commonFunction.getFarsiText(e.Row.Cells["PersonelCode"].Text);
            // Amounts are first turned into currency text and then into Farsi digits, in that
            // order of calls.
            e.Row.Cells["ShredShareAmountNew"].Text = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(e.Row.Cells["ShredShareAmountNew"].Text));
            e.Row.Cells["ShredShareAmountOld"].Text = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(e.Row.Cells["ShredShareAmountOld"].Text));
            e.Row.Cells["KasrCode"].Text = common.commonFunction.getFarsiText(e.Row.Cells["KasrCode"].Text);
            e.Row.Cells["HeirRow"].Text = common.commonFunction.getFarsiText(e.Row.Cells["HeirRow"].Text);
            e.Row.Cells["RegionID"].Text = common.commonFunction.getFarsiText(e.Row.Cells["RegionID"].Text);
        }

        private void dgv1_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            // The accept path applies the change through frmChangePareSaham rather than writing it
            // directly.
            if (e.Column.Key == "btnOk")
            {
                long newAgheAmount = 0;
                // TryParse leaves 0 when the text is not a number, so a bad amount or deduction
                // code silently becomes 0.
                long.TryParse(dgv1.CurrentRow.Cells["ShredShareAmountNew"].Value.ToString(), out newAgheAmount);
                int kasrCode = 0;
                int.TryParse(dgv1.CurrentRow.Cells["KasrCode"].Value.ToString(), out kasrCode);

                Int64 personelCode = 0;
                Int64 rowHeir = 0;
                // A HeirRow above 0 marks the row as belonging to an heir; only then is rowHeir
                // filled, otherwise it stays 0. int.Parse throws if the cell is not numeric.
                if (int.Parse(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString()) > 0)
                {
                    personelCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                    rowHeir = Convert.ToInt64(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                }
                else
                {
                    personelCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                }

                Common.LoanManager lMan = new Common.LoanManager();
                // The member is looked up only to get the region used to validate the deduction
                // code.
                Common.MemberClass member = lMan.GetMember(personelCode);

                Common.KossooratCodes kCode = new Common.KossooratCodes();
                kCode = kCode.GetKossooratCodes(kasrCode, member.regionId);
                // When the code is not defined for that region, the returned object's Code differs
                // from the requested one. The handler then shows a message and returns before
                // opening any dialog, leaving the entry in the list.
                if (kCode.Code != kasrCode)
                {
                    common.FarsiMSGBox.Show("کد کسر " + common.commonFunction.getFarsiText(kasrCode.ToString()) + "در منطقه با کد "+common.commonFunction.getFarsiText(member.regionId.ToString())+" تعریف نشده است.");
                    return;
                }

                frmChangePareSaham frm = new frmChangePareSaham();
                // Both branches select the same personnel code; the heir checkbox and heir combo
                // are set only for heir rows.
                if (int.Parse(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString()) > 0)
                {
                    frm.chkVoras.Checked = true;
                    frm.person.SelectedValue = personelCode;
                    frm.cmbVoras.SelectedValue = rowHeir;
                }
                else
                {
                    frm.person.SelectedValue = personelCode;
                }

                // In the dialog's grid, the row whose KasrCode matches gets the new amount. Every
                // other row's new amount cell is made read-only, so only that deduction can
                // change. For example, kasrCode 5 fills only the row showing 5.
                foreach (DataGridViewRow item in frm.dgv1.Rows)
                {
                    if (long.Parse(item.Cells["KasrCode"].Value.ToString()) == kasrCode)
                    {
                        item.Cells["NewParehSahmAmount"].Value = newAgheAmount;
                    }
                    else
                    {
                        item.Cells["NewParehSahmAmount"].ReadOnly = true;
                    }
                }

                // Locks the person and heir selectors so the dialog cannot be switched to a
                // different member than the row it was opened from.
                frm.person.Enabled = false;
                frm.chkVoras.Enabled = false;
                frm.cmbVoras.Enabled = false;

                // Modal; winState is read only after the dialog closes.
                frm.ShowDialog();
                if (frm.winState == common.vars.NEXT_STATE)
                {
                    // The pending entry is removed only on NEXT_STATE; cancelling the dialog keeps
                    // it listed. ID is read through Text, which FormattingRow leaves unchanged.
                    common.Request.DeleteChangeShredShare(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                    dgv1.SetDataBinding(common.Request.getAllChangeShredShare().Copy(), "Request");
                }
            }
            else if (e.Column.Key == "btnDelete")
            {
                // Defaults to No, so pressing Enter does not delete.
                DialogResult result = common.FarsiMSGBox.Show("آیا از حذف این تغییر پاره سهام مطمئن هستید؟", "هشدار", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO);
                if (result == DialogResult.Yes)
                {
                    // Deletes by the current row's ID, then rebinds from a fresh copy so the
                    // removed row disappears.
                    common.Request.DeleteChangeShredShare(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                    dgv1.SetDataBinding(common.Request.getAllChangeShredShare().Copy(), "Request");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base dock form
            // clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout dgv1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeShredShare));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(727, 401);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "لیست تغییرات پاره سهام رسیده از پایگاه";
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(221)))), ((int)(((byte)(236)))));
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhileTyping;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupTotalRowFormatStyle.FontSize = 8F;
            this.dgv1.GroupTotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotals = Janus.Windows.GridEX.GroupTotals.Automatic;
            this.dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            dgv1_Layout_0.IsCurrentLayout = true;
            dgv1_Layout_0.Key = "test";
            dgv1_Layout_0.LayoutString = resources.GetString("dgv1_Layout_0.LayoutString");
            this.dgv1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            dgv1_Layout_0});
            this.dgv1.Location = new System.Drawing.Point(6, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Blue;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgv1.Size = new System.Drawing.Size(715, 375);
            this.dgv1.TabIndex = 13;
            this.dgv1.TabStop = false;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Opaque;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.UseCompatibleTextRendering = true;
            this.dgv1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dgv1_FormattingRow);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dgv1_LinkClicked);
            // 
            // frmChangeShredShare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(751, 426);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmChangeShredShare";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "تغییرات پاره سهام";
            this.Load += new System.EventHandler(this.frmRequestNew_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
