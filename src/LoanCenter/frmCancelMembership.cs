/*
 * Lists membership-cancellation requests in a Janus grid and lets the user either finalize or
 * discard each one. The load handler builds the grid's columns in code, including two link columns
 * keyed "btnOk" and "btnDelete", and binds a copy of the request table to them. Finalizing first
 * checks the Esterdads table for open entries (state below 32) for the row's member, or for the
 * heir when HeirRow is not "0". It then opens frmRemoveMemberShip pre-filled and locked, and
 * deletes the request by ID only when that dialog ends in NEXT_STATE. Discarding asks for
 * confirmation, deletes the request and rebinds the grid.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using common;
using Janus.Windows.GridEX.EditControls;

namespace LoanCenter
{
    public partial class frmCancelMembership :WeifenLuo.WinFormsUI.Docking.DockContent 
    {
        public frmCancelMembership()
        {
            InitializeComponent();
        }

        private void frmCancelMembership_Load(object sender, EventArgs e)
        {
            // Detaches any current data source before the root table is replaced below.
            dgv1.SetDataBinding(null, "RequestVam");
            dgv1.ColumnAutoResize = false;
            GridEXTable t = new GridEXTable();
            // Hidden, but both link actions read this cell's Text to get the request ID passed to
            // DeleteCancelMembership.
            GridEXColumn col = t.Columns.Add("ID", ColumnType.Text, EditType.NoEdit);
            col.Caption = "کد";
            col.Key = "ID";
            col.AggregateFunction = AggregateFunction.None;
            col.Visible = false;

            GridEXColumn col3 = t.Columns.Add("PersonelCode", ColumnType.Text, EditType.NoEdit);
            col3.Caption = "کد پرسنلی";
            col3.CellStyle.TextAlignment = TextAlignment.Center;
            col3.Width = 75;
            col3.Key = "PersonelCode";
            col3.AllowRemove = InheritableBoolean.True;
            // Count shows in the total row that the designer fixes at the bottom of the grid.
            col3.AggregateFunction = AggregateFunction.Count;

            GridEXColumn c = t.Columns.Add("HeirRow", ColumnType.Text, EditType.NoEdit);
            c.Caption = "ردیف ورثه";
            c.CellStyle.TextAlignment = TextAlignment.Center;
            c.Width = 60;
            c.Key = "HeirRow";
            c.AllowRemove = InheritableBoolean.True;
            c.AggregateFunction = AggregateFunction.Count;

            GridEXColumn cNahagi0 = t.Columns.Add("Name", ColumnType.Text, EditType.NoEdit);
            cNahagi0.Caption = "نام";
            cNahagi0.Width = 75;
            cNahagi0.Key = "Name";
            cNahagi0.AllowRemove = InheritableBoolean.True;

            GridEXColumn cNahagi01 = t.Columns.Add("Family", ColumnType.Text, EditType.NoEdit);
            cNahagi01.Caption = "نام خانوادگی";
            cNahagi01.Width = 100;
            cNahagi01.Key = "Family";
            cNahagi01.AllowRemove = InheritableBoolean.True;

            // The caption is empty, so the Key set below is the only thing dgv1_LinkClicked can
            // use to tell the two link columns apart.
            GridEXColumn cBarat = t.Columns.Add("", ColumnType.Link);
            cBarat.Width = 25;
            cBarat.HeaderToolTip = "ثبت نهایی";
            cBarat.CellToolTipText = "ثبت نهایی";
            cBarat.Key = "btnOk";
            cBarat.Image = Properties.Resources.Accept_16;
            cBarat.AllowDrag = false;
            cBarat.AllowGroup = false;
            cBarat.AllowRemove = InheritableBoolean.False;
            cBarat.AllowSize = false;
            cBarat.AllowSort = false;

            GridEXColumn cBarat1 = t.Columns.Add("", ColumnType.Link);
            cBarat1.Width = 25;
            cBarat1.HeaderToolTip = "حذف";
            cBarat1.CellToolTipText = "حذف";
            cBarat1.Key = "btnDelete";
            cBarat1.Image = Properties.Resources.Delete16;
            cBarat1.AllowDrag = false;
            cBarat1.AllowGroup = false;
            cBarat1.AllowRemove = InheritableBoolean.False;
            cBarat1.AllowSize = false;
            cBarat1.AllowSort = false;

            dgv1.RootTable = t;
            try
            {
                // If loading throws for any reason, the catch shows a hint to fetch this menu's
                // data first, and the grid keeps its columns with no rows.
                dgv1.SetDataBinding(common.Request.getAllCancelMembership().Copy(), "Request");
            }
            catch
            {
                common.FarsiMSGBox.Show(
                    "اگر برای اولین بار است که این منو را اجرا می کنید \nابتدا از طریق منوی ارسال و دریافت اطلاعات->ارتباط با پایگاه \nاطلاعات مربوط به این منو را از پایگاه دریافت کنید");
            }
        }

        /// <summary>
        /// Only the displayed Text is converted; the cell Value stays as loaded, which is why
        /// dgv1_LinkClicked parses Value rather than Text for these two columns.
        /// </summary>
        private void dgv1_FormattingRow(object sender, RowLoadEventArgs e)
        {
            e.Row.Cells["PersonelCode"].Text = commonFunction.getFarsiText(e.Row.Cells["PersonelCode"].Text);
            e.Row.Cells["HeirRow"].Text = commonFunction.getFarsiText(e.Row.Cells["HeirRow"].Text);
        }

        private void dgv1_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == "btnOk")
            {
                var frm = new frmRemoveMemberShip();
                // An empty personnel code skips all checks and shows the invalid-code message at
                // the else branch.
                if (dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString() != "")
                {
                    var db = commonFunction.getDB();

                    // HeirRow "0" marks the member themselves, and any other non-empty value marks
                    // an heir. An empty HeirRow runs neither branch, so the dialog opens with
                    // nothing preselected.
                    if (dgv1.CurrentRow.Cells["HeirRow"].Value.ToString() == "0")
                    {
                        long personelCode = long.Parse(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                        // Counts Esterdads rows joined to this member whose state is below 32; the
                        // code is parsed as a long first, so only a number is placed in the query.
                        db.SelectSql =
                            "select * from Esterdads inner join Member on Esterdads.MemberID=Member.id where Member.PersonelCode=" +
                            personelCode + " and Esterdads.EsterdadState<" + 32;
                        // Any match stops the flow here, so the connection is cleared and closed
                        // inline because the shared cleanup further down is never reached.
                        if (db.GetCount() > 0)
                        {
                            db.Clear();
                            db.DisConnect();
                            common.FarsiMSGBox.Show(
                                "این شخص در لیست برگشت سپرده قرار دارد.\nبا انجام فرآیند برگشت سپرده لغو عضویت خواهد شد.");
                            return;
                        }
                        frm.person.SelectedValue = personelCode;
                    }
                    else if (dgv1.CurrentRow.Cells["HeirRow"].Value.ToString() != "")
                    {
                        long personelCode = long.Parse(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString());
                        long heirRow = long.Parse(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());

                        db.SelectSql =
                            "select * from Esterdads inner join Heir on Esterdads.HeirId=Heir.id where Heir.ParentPersonnelCode=" +
                            personelCode + " and Heir.HeirRow=" + heirRow + " and Esterdads.EsterdadState<" +
                            32;
                        if (db.GetCount() > 0)
                        {
                            db.Clear();
                            db.DisConnect();
                            common.FarsiMSGBox.Show(
                                "این شخص در لیست برگشت سپرده قرار دارد.\nبا انجام فرآیند برگشت سپرده لغو عضویت خواهد شد.");
                            return;
                        }
                        // For an heir the dialog needs three values: the heirs checkbox, the
                        // parent's personnel code and the heir row, for example code 1234 with row
                        // 2.
                        frm.chkVoras.Checked = true;
                        frm.person.SelectedValue = personelCode;
                        frm.cmbVoras.SelectedValue = heirRow;
                    }
                    db.Clear();
                    db.DisConnect();
                    // Locks the person and heir selectors so the dialog can act only on the grid
                    // row that was clicked.
                    frm.person.Enabled = false;
                    frm.chkVoras.Enabled = false;
                    frm.cmbVoras.Enabled = false;
                    frm.ShowDialog();

                    // Any other dialog result leaves the request in the list untouched.
                    if (frm.winState == common.vars.NEXT_STATE)
                    {
                        //حذف لغو عضویت
                        Request.DeleteCancelMembership(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                        // Rebinding reloads the list, so the deleted request disappears from the
                        // grid.
                        dgv1.SetDataBinding(common.Request.getAllCancelMembership().Copy(), "Request");
                    }
                }
                else
                {
                    FarsiMSGBox.Show("کد پرسنلی نامعتبر می باشد");
                }
            }
            else if (e.Column.Key == "btnDelete")
            {
                // The dialog defaults to No, so pressing Enter does not delete.
                if (FarsiMSGBox.Show("آیا از حذف این لغو عضویت مطمئن هستید؟", "هشدار", FarsiMSGBoxButtons.YES_NO,
                                     FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                {
                    Request.DeleteCancelMembership(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                    dgv1.SetDataBinding(common.Request.getAllCancelMembership().Copy(), "Request");
                }
            }
        }
    }
}
