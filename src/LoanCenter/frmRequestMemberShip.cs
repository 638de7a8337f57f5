/*
 * Shows the membership requests held in the local data as a read-only Janus grid and lets the
 * operator accept or delete each one. On load the form builds every grid column in code, then
 * binds the request data; dgv1_FormattingRow rewrites each row's display text, turning codes into
 * labels and deriving a status label. dgv1_LinkClicked reacts to the two image columns: accepting
 * opens frmNewMember prefilled from the row (using FindHeirRow for heir requests), and either a
 * confirmed acceptance or a confirmed delete removes the request and reloads the grid.
 */
using System;
using System.Windows.Forms;
using common;

namespace LoanCenter
{
    public partial class frmRequestMemberShip : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public frmRequestMemberShip()
        {
            InitializeComponent();

        }

        private void frmRequestMemberShip_Load(object sender, EventArgs e)
        {
            // Binding to a null source first leaves the grid empty while the root table below is
            // replaced, so no rows are laid out against a half-built column set.
            dgv1.SetDataBinding(null, "RequestMemberShip");
            dgv1.ColumnAutoResize = false;

            // Columns are defined here rather than in the designer, so every column key used by
            // the formatting and click handlers must match one added in this table.
            Janus.Windows.GridEX.GridEXTable grdTbl = new Janus.Windows.GridEX.GridEXTable();

            // ID, Membercode and SuspendState are hidden but still bound; ID supplies the key for
            // deleting a request and SuspendState drives the status label.
            Janus.Windows.GridEX.GridEXColumn grdCln_ID = grdTbl.Columns.Add("ID",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_ID.Key = "ID";
            grdCln_ID.Visible = false;

            Janus.Windows.GridEX.GridEXColumn grdCln_MemberCode = grdTbl.Columns.Add("Membercode",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_MemberCode.Key = "Membercode";
            grdCln_MemberCode.Visible = false;

            Janus.Windows.GridEX.GridEXColumn grdCln_SuspendState = grdTbl.Columns.Add("SuspendState",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_SuspendState.Key = "SuspendState";
            grdCln_SuspendState.Visible = false;

            // Image columns have no data field; the click handler tells them apart only by their
            // Key, so "btnOk" and "btnDelete" must stay in step with dgv1_LinkClicked.
            Janus.Windows.GridEX.GridEXColumn grdCln_btnOk = grdTbl.Columns.Add("",
                                            Janus.Windows.GridEX.ColumnType.Image);
            grdCln_btnOk.Width = 25;
            grdCln_btnOk.HeaderToolTip = "ثبت نهایی";
            grdCln_btnOk.CellToolTipText = "ثبت نهایی";
            grdCln_btnOk.Key = "btnOk";
            grdCln_btnOk.Image = Properties.Resources.Accept_16;
            grdCln_btnOk.AllowDrag = false;
            grdCln_btnOk.AllowGroup = false;
            grdCln_btnOk.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            grdCln_btnOk.AllowSize = false;
            grdCln_btnOk.AllowSort = false;

            Janus.Windows.GridEX.GridEXColumn grdCln_btnDelete = grdTbl.Columns.Add("",
                                            Janus.Windows.GridEX.ColumnType.Image);
            grdCln_btnDelete.Width = 25;
            grdCln_btnDelete.HeaderToolTip = "حذف";
            grdCln_btnDelete.CellToolTipText = "حذف";
            grdCln_btnDelete.Key = "btnDelete";
            grdCln_btnDelete.Image = Properties.Resources.Delete16;
            grdCln_btnDelete.AllowDrag = false;
            grdCln_btnDelete.AllowGroup = false;
            grdCln_btnDelete.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            grdCln_btnDelete.AllowSize = false;
            grdCln_btnDelete.AllowSort = false;

            // PersonelCode and the later Personnelcode are separate columns; this one holds the
            // code itself and is counted in the fixed total row at the bottom.
            Janus.Windows.GridEX.GridEXColumn grdCln_PersonelCode = grdTbl.Columns.Add("PersonelCode",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_PersonelCode.Caption = "کد پرسنلی";
            grdCln_PersonelCode.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            grdCln_PersonelCode.Width = 75;
            grdCln_PersonelCode.Key = "PersonelCode";
            grdCln_PersonelCode.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            grdCln_PersonelCode.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;

            Janus.Windows.GridEX.GridEXColumn grdCln_Name = grdTbl.Columns.Add("Name",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_Name.Caption = "نام";
            grdCln_Name.Width = 75;
            grdCln_Name.Key = "Name";
            grdCln_Name.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn grdCln_Family = grdTbl.Columns.Add("Family",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_Family.Caption = "نام خانوادگی";
            grdCln_Family.Width = 110;
            grdCln_Family.Key = "Family";
            grdCln_Family.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn grdCln_AccountNum = grdTbl.Columns.Add("AccountNum",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_AccountNum.Caption = "شماره حساب";
            grdCln_AccountNum.Width = 100;
            grdCln_AccountNum.Key = "AccountNum";
            // Count here, with the Sum on PareSahamAmount below, fills the bottom total row the
            // designer enables.
            grdCln_AccountNum.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
            grdCln_AccountNum.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            grdCln_AccountNum.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn grdCln_NameHeir = grdTbl.Columns.Add("NameHeir",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_NameHeir.Caption = "نام ورثه";
            grdCln_NameHeir.Width = 75;
            grdCln_NameHeir.Key = "NameHeir";
            grdCln_NameHeir.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;


            Janus.Windows.GridEX.GridEXColumn grdCln_FamilyHeir = grdTbl.Columns.Add("FamilyHeir",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_FamilyHeir.Caption = "نام خانوادگی ورثه";
            grdCln_FamilyHeir.Width = 100;
            grdCln_FamilyHeir.Key = "FamilyHeir";
            grdCln_FamilyHeir.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn grdCln_EmployState = grdTbl.Columns.Add("EmployState",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_EmployState.Caption = "وضعیت استخدامی";
            grdCln_EmployState.Width = 70;
            grdCln_EmployState.Key = "EmployState";
            grdCln_EmployState.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            grdCln_EmployState.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.None;
            
            Janus.Windows.GridEX.GridEXColumn grdCln_PareSahamAmount = grdTbl.Columns.Add("PareSahamAmount",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_PareSahamAmount.Caption = "مبلغ پاره سهام";
            grdCln_PareSahamAmount.Width = 100;
            grdCln_PareSahamAmount.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            grdCln_PareSahamAmount.Key = "PareSahamAmount";
            grdCln_PareSahamAmount.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            grdCln_PareSahamAmount.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;

            Janus.Windows.GridEX.GridEXColumn grdCln_Relation = grdTbl.Columns.Add("Relation",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_Relation.Caption = "نسبت";
            grdCln_Relation.Width = 50;
            grdCln_Relation.Key = "Relation";
            grdCln_Relation.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn grdCln_MemberShipDate = grdTbl.Columns.Add("MemberShipDate",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_MemberShipDate.Caption = "تاریخ درخواست";
            grdCln_MemberShipDate.Width = 80;
            grdCln_MemberShipDate.Key = "MemberShipDate";
            grdCln_MemberShipDate.CellStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            grdCln_MemberShipDate.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            // This column's caption is a status, and dgv1_FormattingRow replaces its bound text
            // with a status label, so what the user sees here is derived, not stored.
            Janus.Windows.GridEX.GridEXColumn grdCln_Personnelcode = grdTbl.Columns.Add("Personnelcode",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_Personnelcode.Caption = "وضعیت";
            grdCln_Personnelcode.Width = 80;
            grdCln_Personnelcode.Key = "Personnelcode";
            grdCln_Personnelcode.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            Janus.Windows.GridEX.GridEXColumn grdCln_Phone = grdTbl.Columns.Add("Phone",
                                            Janus.Windows.GridEX.ColumnType.Text,
                                            Janus.Windows.GridEX.EditType.NoEdit);
            grdCln_Phone.Caption = "تلفن";
            grdCln_Phone.Width = 80;
            grdCln_Phone.Key = "Phone";
            grdCln_Phone.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;

            dgv1.RootTable = grdTbl;
            // Any failure while fetching or binding lands in the catch, which only shows a message
            // telling the user to receive this menu's data first; the grid then keeps its columns
            // with no rows.
            try
            {
                dgv1.SetDataBinding(common.Request.getAllRequestMemberShip().Copy(), "Request");
            }
            catch
            {
                common.FarsiMSGBox.Show("اگر برای اولین بار است که این منو را اجرا می کنید \nابتدا از طریق منوی ارسال و دریافت اطلاعات->ارتباط با پایگاه \nاطلاعات مربوط به این منو را از پایگاه دریافت کنید");
            }
        }

        /// <summary>
        /// Runs for each row as it is drawn and only rewrites cell Text, which is why the click
        /// handler reads Value for the raw phone, account and date fields.
        /// </summary>
        private void dgv1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            e.Row.Cells["PersonelCode"].Text = common.commonFunction.getFarsiText(e.Row.Cells["PersonelCode"].Text);
            // Employment codes 1, 2 and 3 map to three labels; any other value is shown unchanged.
            if (e.Row.Cells["EmployState"].Text.Equals("1"))
                e.Row.Cells["EmployState"].Text = "شاغل";
            else if (e.Row.Cells["EmployState"].Text.Equals("2"))
                e.Row.Cells["EmployState"].Text = "بازنشسته";
            else if (e.Row.Cells["EmployState"].Text.Equals("3"))
                e.Row.Cells["EmployState"].Text = "وارث";
            // SuspendState "1" takes priority over the code check; for example SuspendState "0"
            // with an empty Personnelcode gives the invalid-personnel label, and a non-empty one
            // gives the valid label. dgv1_LinkClicked compares against that exact valid label, so
            // the two strings must stay identical.
            if (e.Row.Cells["SuspendState"].Text.Equals("1"))
                e.Row.Cells["Personnelcode"].Text = "عضو می باشد";
            else if (e.Row.Cells["Personnelcode"].Text.Equals(""))
                e.Row.Cells["Personnelcode"].Text = "پرسنل نامعتبر";
            else
                e.Row.Cells["Personnelcode"].Text = "پرسنل معتبر";

            e.Row.Cells["PareSahamAmount"].Text = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(e.Row.Cells["PareSahamAmount"].Text));
            // If the stored date text is not a whole number, TryParse leaves dt at 0 and
            // ChangeDate is still called with 0.
            long dt = 0;
            long.TryParse(e.Row.Cells["MemberShipDate"].Text, out dt);
            e.Row.Cells["MemberShipDate"].Text = common.commonFunction.getFarsiText(DateTimeManager.ChangeDate(dt));
        }

        private void dgv1_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // e.Column.Key decides the action, but the data always comes from dgv1.CurrentRow, so
            // the clicked row is assumed to be the current one.
            if (e.Column.Key == "btnOk")
            {
                // Only rows whose derived status equals the valid-personnel label may be accepted;
                // Trim guards against surrounding spaces in the displayed text.
                if (dgv1.CurrentRow.Cells["Personnelcode"].Text.Trim().Equals("پرسنل معتبر"))
                {
                    frmNewMember frmMem = new frmNewMember();
                    frmMem.PhoneNum.Text = dgv1.CurrentRow.Cells["Phone"].Value.ToString();
                    frmMem.txtAccountNo.Text = dgv1.CurrentRow.Cells["AccountNum"].Value.ToString();
                    // An empty heir name means the member applies for themselves; otherwise the
                    // request is treated as an heir's and the heir checkbox is ticked.
                    if (dgv1.CurrentRow.Cells["NameHeir"].Value.ToString().Trim().Equals(""))
                    {
                        frmMem.person.SelectedValue = Convert.ToInt64(dgv1.CurrentRow.Cells["Personelcode"].Value.ToString());
                    }
                    else
                    {
                        frmMem.chkVoras.Checked = true;
                        frmMem.person.SelectedValue = Convert.ToInt64(dgv1.CurrentRow.Cells["Personelcode"].Value.ToString());
                        // FindHeirRow returns 0 when no matching heir record exists or its row
                        // value cannot be parsed, and in that case cmbVoras is left without a
                        // selection.
                        int hrRow = FindHeirRow();
                        if (hrRow != 0)
                        {
                            frmMem.cmbVoras.SelectedValue = (long)hrRow;
                        }
                    }
                    // The three nested checks reject a null value, an empty string and a
                    // non-positive number before the date is handed to MembershipStartDate, so
                    // rows without a usable date leave the date field as frmNewMember sets it.
                    if (dgv1.CurrentRow.Cells["MemberShipDate"].Value != null)
                        if (dgv1.CurrentRow.Cells["MemberShipDate"].Value.ToString() != "")
                            if(long.Parse(common.commonFunction.removeNonNumericChar(dgv1.CurrentRow.Cells["MemberShipDate"].Value.ToString()))>0)
                                frmMem.MembershipStartDate.SetDate(long.Parse(common.commonFunction.removeNonNumericChar(dgv1.CurrentRow.Cells["MemberShipDate"].Value.ToString())));

                    // The identity fields are locked after prefilling so the new member stays tied
                    // to this request's person and heir.
                    frmMem.person.Enabled = false;
                    frmMem.cmbVoras.Enabled = false;
                    frmMem.chkVoras.Enabled = false;
                    // ShowDialog blocks until frmNewMember closes, so winState is read only after
                    // the user has finished there.
                    frmMem.ShowDialog();


                    // Only the NEXT_STATE result removes the request; any other closing keeps it
                    // in the list for a later attempt.
                    if (frmMem.winState == common.vars.NEXT_STATE)
                    {
                        // ID is parsed from Text, which dgv1_FormattingRow does not rewrite;
                        // deleting before rebinding makes the reload show the list without this
                        // request.
                        common.Request.DeleteRequestMemberShip(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                        dgv1.SetDataBinding(common.Request.getAllRequestMemberShip().Copy(), "Request");
                    }

                }
                else
                {
                    // The refusal message embeds the row's derived status label so the user sees
                    // why the person cannot be added.
                    common.FarsiMSGBox.Show(" این فرد " + dgv1.CurrentRow.Cells["Personnelcode"].Text.ToString() + " . شما نمی توانید این فرد را عضو کنید");
                }
            }
            else if (e.Column.Key == "btnDelete")
            {
                // The confirmation defaults to No, so pressing Enter keeps the request; only an
                // explicit Yes deletes it.
                if (common.FarsiMSGBox.Show("آیا از حذف این درخواست عضویت مطمئن هستید؟", "هشدار",
                    common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                {
                    // As with acceptance, the request is deleted by ID and the whole list is
                    // fetched and rebound again rather than removing the single grid row.
                    common.Request.DeleteRequestMemberShip(long.Parse(dgv1.CurrentRow.Cells["ID"].Text));
                    dgv1.SetDataBinding(common.Request.getAllRequestMemberShip().Copy(), "Request");
                }
            }
        }

        /// <summary>
        /// Looks up the heir record matching the current row's personnel code and account number
        /// and returns its HeirRow value, with 0 meaning none found.
        /// </summary>
        private int FindHeirRow()
        {
            common.DBAccess db = common.commonFunction.getDB("Heir");
            long lngPersonelCode = 0;
            // A personnel code that does not parse leaves lngPersonelCode at 0, so the query then
            // matches on a parent code of 0.
            long.TryParse(dgv1.CurrentRow.Cells["PersonelCode"].Value.ToString(), out lngPersonelCode);
            string strAccountNum = dgv1.CurrentRow.Cells["AccountNum"].Value.ToString();
            // The account number is placed inside single quotes with each embedded quote doubled,
            // so an account such as O'1 becomes 'O''1' in the condition.
            db.SetCondition("ParentPersonnelCode=" + lngPersonelCode.ToString() + " And AccountNum='" + strAccountNum.Replace("'", "''") + "'");
            System.Data.DataSet DSet = db.GetDataSet();
            // When the query returns no rows the method returns 0, which the caller reads as "no
            // heir to select".
            if (common.commonFunction.isDataSetEmpty(DSet)) return 0;
            else
            {
                int intHeirRow = 0;
                // Only the first matching row is used; if several heirs share the same parent code
                // and account, the others are ignored.
                int.TryParse(DSet.Tables[0].Rows[0]["HeirRow"].ToString(), out intHeirRow);
                return intHeirRow;
            }
        }
    }
}
