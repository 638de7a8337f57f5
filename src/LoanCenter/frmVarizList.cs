/*
 * Lists the accounting documents of three document types whose issue date falls within a chosen
 * range, and shows them in a Janus grid. From that grid the user can print the whole list or a
 * single document. The constructor builds the grid columns and sets the start date to today's date
 * minus 30 via subtractInteger and the end date to today. It then loads the data. Each later date
 * change calls LoadData again, which builds a SQL query from both dates and binds a copy of the
 * result. The IsFirstTime2 flag keeps LoadData from running until both dates are set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace LoanCenter
{
    public partial class frmVarizList : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// True until the constructor has set both dates, so any DateChanged raised while they are
        /// being set makes LoadData return without querying.
        /// </summary>
        private bool IsFirstTime2 = true;

        public frmVarizList()
        {
            InitializeComponent();
            SetColumns();
            faDate1.SetDate(DateTimeManager.subtractInteger(DateTimeManager.GetNowDateLong(), 30));
            faDate2.SetDate(DateTimeManager.GetNowDateLong());
            // The flag is cleared only after both dates are set, so the first query runs once with
            // the full range.
            IsFirstTime2 = false;
            LoadData();
        }
        /// <summary>
        /// The grid's columns: the row number and print button that FormattingRow and LinkClicked
        /// use by key, then the fields of LoadData's query.
        /// </summary>
        private void SetColumns()
        {
            GridEXTable t = new GridEXTable();
            GridEXColumn c = t.Columns.Add("RowIndex", ColumnType.Text, EditType.NoEdit);
            c.Caption = "ردیف";
            c.Width = 40;
            c = t.Columns.Add("PrintDoc", ColumnType.Image);
            c.Width = 25;
            c.Image = Properties.Resources.print_16;
            string[] keys = { "docId", "docNo", "issueDate", "title", "Amount", "NameAndFamily", "FishNo" };
            string[] captions = { "کد سند", "شماره سند", "تاریخ", "شرح سند", "مبلغ", "نام و نام خانوادگی", "شماره فیش" };
            for (int i = 0; i < keys.Length; i++)
            {
                c = t.Columns.Add(keys[i], ColumnType.Text, EditType.NoEdit);
                c.Caption = captions[i];
                // docId (index 0) stays in the table for reading by key but is hidden, and every
                // other field column is shown.
                c.Visible = i > 0;
            }
            t.Columns["Amount"].FormatString = "#,##0";
            t.Columns["title"].Width = 200;
            t.Columns["NameAndFamily"].Width = 150;
            dgv1.RootTable = t;
        }

        private void LoadData()
        {
            if (IsFirstTime2)
                return;

            // The grid is unbound first, so an empty result leaves it empty instead of showing the
            // previous range's rows.
            dgv1.SetDataBinding(null, "PayedLoansDT");
            DataTable LoansPayedDT = new DataTable("PayedLoansDT");
            LoansPayedDT.Clear();
            string whereSpecifications;

            // The dates are compared as long numbers and both ends are inclusive, so a document
            // issued on either boundary date is included.
            whereSpecifications = "(docs.issueDate>=" + faDate1.GetDateLong().ToString() + ")AND(docs.issueDate<=" + faDate2.GetDateLong().ToString() + ")";
            whereSpecifications += "AND(" +
                                    "(docs.DocType=N'" + AccountingEngin.AccountingVariables.DocType_IncreaseCapital + "')"                      +
                                    "OR(docs.DocType=N'"+AccountingEngin.AccountingVariables.DocType_DecreaseLoanDebt+"')"+
                                    "OR(docs.DocType=N'" + AccountingEngin.AccountingVariables.DocType_DecreaseLoanAndIncreaseCapital + "')" +
                                  ")";

            // DISTINCT applies to all selected columns, so the many row/middle joins of one
            // document collapse into one row, but a document with two different docFormals titles
            // still appears once per title.
            string sql = "SELECT" +
                " distinct docs.docId" +
                ", docs.docNo" +
                ", docs.issueDate" +
                ", docs.title" +
                ", docs.debtorSum As Amount" +                
                ", docFormals.title AS NameAndFamily" +
                ", docs.attachment AS FishNo " +
                " FROM " +
                "         docRows" +
                " INNER JOIN" +
                "                        docs ON docRows.docId = docs.docId" +
                " INNER JOIN" +
                "                        docMiddles ON docRows.docRowId = docMiddles.docRowId" +
                " INNER JOIN" +
                "                        docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId" +
                "   WHERE " + whereSpecifications;

            common.DBAccess myDB = common.commonFunction.getDB();
            myDB.SelectSql = sql;
            DataSet myDS = myDB.GetDataSet();
            myDB.Clear();
            if (common.commonFunction.isDataSetEmpty(myDS))
            {

            }
            else
            {
                // The data member name matches the one used when unbinding, and the grid is bound
                // only when the dataset has rows.
                LoansPayedDT = myDS.Tables[0].Copy();
                dgv1.SetDataBinding(LoansPayedDT, "PayedLoansDT");
            }
            
        }
        private void faDate1_DateChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void faDate2_DateChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void GEXPayedList_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // RowIndex is not a query column, so it is filled on every row format from the row's
            // position in the grid.
            e.Row.Cells["RowIndex"].Text = e.Row.AbsolutePosition.ToString();



            // The PrintDoc image column acts as a per-row print link, and LinkClicked handles the
            // click.
            e.Row.Cells["PrintDoc"].ToolTipText = "چاپ سند";
        }

        private void Print_Click(object sender, EventArgs e)
        {
            common.PrintedOption opt = null;
            // Saved print options are loaded only if the option file for this form and grid
            // exists; otherwise opt stays null.
            if (File.Exists(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1)))
            {
                opt = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1));
            }

            common.PrintDataGridEX printObj = new common.PrintDataGridEX();
            // The last argument is true exactly when no saved options were found.
            printObj.print(dgv1, this, opt, (opt == null));
        }

        private void GEXPayedList_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key.Equals("PrintDoc"))
            {
                // The document id of the grid's current row is parsed to a long before the
                // document is printed.
                long docId = Convert.ToInt64((dgv1.CurrentRow.Cells["DocID"].Value).ToString());
                PrintDoc(docId);
            }

        }

        private void PrintDoc(long docId)
        {
            AccountingEngin.DocWorker cls = new AccountingEngin.DocWorker();
            // The document is loaded by id and then passed straight to DocWorker's printer.
            cls.PrintDoc(cls.getDoc(docId), false, false);


        }

        private void frmLoanPayed_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btnPrintSetting_Click(object sender, EventArgs e)
        {
            // A modal dialog takes this form and grid, the same pair Print_Click uses to name the
            // options file.
            common.frmGetPrintOption fpo = new common.frmGetPrintOption(this, dgv1);
            fpo.ShowDialog();

        }

        private void frmLoanPayed_KeyDown(object sender, KeyEventArgs e)
        {
            string key = e.KeyCode.ToString().ToUpper();

            // KeyPreview is set on the form, so keys reach this handler before the focused
            // control, and handling is delegated to the shared helper.
            Common.CF.HandleKeyDown(this, sender, e);

        }

        private void GEXPayedList_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void GEXPayedList_ApplyingFilter(object sender, CancelEventArgs e)
        {
            // Non-empty filter text in the name and title cells is passed through RepairFarsiText
            // before the filter applies, and empty cells are left untouched.
            if (!(dgv1.FilterRow.Cells["NameAndFamily"].Text.Equals("")))
                dgv1.FilterRow.Cells["NameAndFamily"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["NameAndFamily"].Text);
            if (!(dgv1.FilterRow.Cells["Title"].Text.Equals("")))
                dgv1.FilterRow.Cells["Title"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["Title"].Text);
        }

        private void frmVarizList_Load(object sender, EventArgs e)
        {

        }
    }
}
