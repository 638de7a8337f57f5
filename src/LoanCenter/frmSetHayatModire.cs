/*
 * Shows the rows of [LoanCenter-Personnel], each joined to its person's first and last name, in a
 * Janus grid, and lets the user add, edit or delete them. The constructor builds the grid columns
 * and loads the data at once. The edit and add handlers open frmSelectHayatModire as a modal
 * dialog and reload only when it reports vars.NEXT_STATE. A delete removes the row by ID, writes
 * an event log entry, reloads the grid and refreshes Member's cash-person list, while
 * FormattingRow fills each row's visible Title from its hidden CooperatingTypeID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using common;
using WeifenLuo.WinFormsUI.Docking;

using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;

namespace LoanCenter
{
    public partial class frmSetHayatModire : DockContent
    {
        public frmSetHayatModire()
        {
            InitializeComponent();

            // Data is loaded in the constructor, so the grid is filled before the Load event,
            // whose handler does nothing.
            LoadPersons();
        }

        /// <summary>
        /// Builds a new GridEXTable on every call and replaces dgv1.RootTable. Column keys must
        /// match the column names of the bound table, and NameAndFamily comes from the alias in the
        /// query.
        /// </summary>
        private void SetUpGEXPersons()
        {
            GridEXTable tbl = new GridEXTable();

            GridEXColumn clm = tbl.Columns.Add("ID", ColumnType.Text,
                EditType.NoEdit);
            clm.Caption = "شناسه";
            clm.Key = "ID";
            // Hidden, but the edit and delete handlers read this cell to find the record.
            clm.Visible = false;

            GridEXColumn clm2 = tbl.Columns.Add("PersonnelID", ColumnType.Text, EditType.NoEdit);
            clm2.Caption = "کد پرسنلی";
            clm2.Key = "PersonnelID";
            clm2.Width = 80;

            GridEXColumn clm29 = tbl.Columns.Add("NameAndFamily", ColumnType.Text, EditType.NoEdit);
            clm29.Caption = "نام و نام خانوادگی";
            clm29.Key = "NameAndFamily";
            clm29.Width = 130;

            GridEXColumn clm211 = tbl.Columns.Add("CooperationStartDate", ColumnType.Text, EditType.NoEdit);
            clm211.Caption = "زمان شروع فعالیت";
            clm211.Key = "CooperationStartDate";
            clm211.Width = 100;
            // The mask lays out eight digits as four, two and two, separated by slashes.
            clm211.FormatString = "0000/00/00";

            GridEXColumn clm218 = tbl.Columns.Add("Title", ColumnType.Text, EditType.NoEdit);
            clm218.Caption = "نوع همکاری";
            clm218.Key = "Title";
            // Title is overwritten per row in FormattingRow, based on CooperatingTypeID.
            clm218.Width = 130;

            GridEXColumn clm219 = tbl.Columns.Add("CooperatingTypeID", ColumnType.Text, EditType.NoEdit);
            clm219.Caption = "کد نوع همکاری";
            clm219.Key = "CooperatingTypeID";
            clm219.Width = 130;
            // Hidden, yet FormattingRow reads it to choose the Title text.
            clm219.Visible = false;




            GridEXColumn clm20 = tbl.Columns.Add("DesignateNo", ColumnType.Text, EditType.NoEdit);
            clm20.Caption = "شماره ابلاغ";
            clm20.Key = "DesignateNo";
            clm20.Width = 100;

            GridEXColumn clma = tbl.Columns.Add("ISSignatureOwner", ColumnType.CheckBox, EditType.CheckBox);
            clma.Caption = "دارنده امضاء";
            clma.Key = "ISSignatureOwner";
            clma.Width = 70;

            // An empty column name leaves this button unbound to data, and LinkClicked tells the
            // two button columns apart by their keys btnEdit and btnDelete.
            GridEXColumn clm4 = tbl.Columns.Add("", ColumnType.Button);
            clm4.Width = 25;
            clm4.Key = "btnEdit";
            clm4.Image = global::LoanCenter.Properties.Resources.Edit;
            clm4.AllowDrag = false;
            clm4.AllowGroup = false;
            clm4.AllowRemove = InheritableBoolean.False;
            clm4.AllowSize = false;
            clm4.AllowSort = false;

            GridEXColumn clm5 = tbl.Columns.Add("", ColumnType.Button);
            clm5.Width = 25;
            clm5.Key = "btnDelete";
            clm5.Image = global::LoanCenter.Properties.Resources.Delete16;
            clm5.AllowDrag = false;
            clm5.AllowGroup = false;
            clm5.AllowRemove = InheritableBoolean.False;
            clm5.AllowSize = false;
            clm5.AllowSort = false;


            dgv1.RootTable = tbl;
        }

        /// <summary>
        /// Starts at common.vars.CANCEL_STATE. The dialogs opened here expose a field of the same
        /// name, which the handlers compare with vars.NEXT_STATE.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;

        private void LoadPersons()
        {
            // The columns are rebuilt on each reload, so any user changes to the column layout are
            // reset.
            SetUpGEXPersons();

            // The query runs only when Regions.AllRegions has entries. Otherwise the grid is
            // unbound and shows nothing.
            if (Regions.AllRegions.Count > 0)
            {
                string strQuery = " SELECT     [LoanCenter-Personnel].*, (Personnel.FirstName+' ' + Personnel.LastName)AS NameAndFamily " +
                " FROM         [LoanCenter-Personnel] INNER JOIN                        Personnel ON [LoanCenter-Personnel].PersonnelID = Personnel.PersonnelCode " +
"ORDER BY CooperatingTypeID";

                common.DBAccess MyDB = common.commonFunction.getDB();
                MyDB.SelectSql = strQuery;
                // Binds the first table of the returned dataset, and MyDB.Clear runs only after
                // the binding.
                dgv1.SetDataBinding(MyDB.GetDataSet().Tables[0], "");
                MyDB.Clear();
            }
            else
            {
                dgv1.SetDataBinding(null, "");
            }
        }

        private void GEXRegions_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {

                e.Row.Cells["btnEdit"].ToolTipText = "ويرايش";
                e.Row.Cells["btnDelete"].ToolTipText = "حذف";

                // The cell value must be numeric text, because it goes through Convert.ToInt32 and
                // is then cast to CashPersonType.
                switch ((CashPersonType)Convert.ToInt32(e.Row.Cells["CooperatingTypeID"].Value.ToString()))
                {
                    case CashPersonType.AvamelEjraey:
                        e.Row.Cells["Title"].Text = "عوامل اجرائي";
                        break;
                    case CashPersonType.Bazras:
                        e.Row.Cells["Title"].Text = "بازرس";
                        break;
                    case CashPersonType.Boss:
                        e.Row.Cells["Title"].Text = "رئيس هیئت مديره";
                        break;
                    case CashPersonType.Khazanedar:
                        e.Row.Cells["Title"].Text = "خزانه دار";
                        break;
                    case CashPersonType.ModirAmel:
                        e.Row.Cells["Title"].Text = "مدير عامل";
                        break;
                    case CashPersonType.OzveEntekhabi1:
                        e.Row.Cells["Title"].Text = "عضو انتخابي 1";
                        break;
                    case CashPersonType.OzveEntekhabi2:
                        e.Row.Cells["Title"].Text = "عضو انتخابي 2";
                        break;
                    case CashPersonType.OzveEntekhabi3:
                        e.Row.Cells["Title"].Text = "عضو انتخابي 3";
                        break;
                    case CashPersonType.OzveEntekhabi4:
                        e.Row.Cells["Title"].Text = "عضو انتخابي 4";
                        break;
                    case CashPersonType.NayebBoss:
                        e.Row.Cells["Title"].Text = "نائب رئيس هيئت مديره";
                        break;
                    // A type that is not listed leaves the Title cell showing whatever the bound
                    // data holds.
                    default:
                        break;
                }
            }
        }

        private void GEXRegions_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key.Equals("btnEdit"))
            {

                // Passes the current row's ID. ShowDialog blocks, so the check below runs only
                // after the dialog closes.
                frmSelectHayatModire r = new frmSelectHayatModire(Convert.ToInt64(dgv1.CurrentRow.Cells["ID"].Value.ToString()));
                r.ShowDialog();

                if (r.winState == vars.NEXT_STATE)
                {
                    // Saves the row position before the reload so the cursor returns to it. If the
                    // row order changes, it lands on whichever row now has that index.
                    int Index = dgv1.CurrentRow.RowIndex;
                    LoadPersons();
                    dgv1.Row = Index;
                }
            }
            else if (e.Column.Key.Equals("btnDelete"))
            {
                if (FarsiMSGBox.Show("آیا از حذف فرد اطمینان دارید؟", "",
                    FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                {
                    // SetCondition gets an ID parsed to a long and turned back into text, so only
                    // a number goes into the condition.
                    DBAccess db = commonFunction.getDB("[LoanCenter-Personnel]");

                    db.SetCondition("(ID=" + Convert.ToInt64(dgv1.CurrentRow.Cells["ID"].Value.ToString()).ToString() + ")");

                    // The name and title are read before the delete and reload, because
                    // LoadPersons rebinds the grid and the current row no longer refers to this
                    // record.
                    string PersonFN = dgv1.CurrentRow.Cells["NameAndFamily"].Value.ToString();
                    string Title = dgv1.CurrentRow.Cells["Title"].Text;

                    db.Delete();
                    db.Clear();


                    EventsLogManager.SaveEvent(new EventsLogClass("عوامل اجرائي", "حذف " + PersonFN + " " + Title,
                        0, 0, common.EventLogOperation.DELETE));

                    LoadPersons();
                    // After the grid reloads, the cash-person data held by Member is refreshed so
                    // it no longer includes the deleted person.
                    Member.LoadCashPersons();
                }
            }
        }

        private void BTNAddRegion_Click(object sender, EventArgs e)
        {
            // An ID of -1 asks the dialog for a new entry instead of an existing record.
            frmSelectHayatModire r = new frmSelectHayatModire(-1);
            r.ShowDialog();

            if (r.winState == vars.NEXT_STATE)
            {
                // Unlike the edit path, no row position is restored after this reload.
                LoadPersons();
            }
        }

        private void frmSetHayatModire_Load(object sender, EventArgs e)
        {

        }

        private void frmSetHayatModire_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are handed to a shared handler, which sees them first because KeyPreview
            // is on.
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
