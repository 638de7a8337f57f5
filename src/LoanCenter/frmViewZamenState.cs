/*
 * Shows loans whose child loans have been moved to a Zamen, with the amount taken from each Zamen.
 * The constructor builds the grid's columns in code, then runs four SQL queries and merges their
 * rows into one table bound to the grid. The four queries cover each pairing of a parent-loan
 * owner and a child-loan owner, where either can be a personnel member or a Heir row. The grid's
 * handlers number the rows and open or generate ViewTaahod documents. They also print the grid
 * with saved options and pass name filters through RepairFarsiText.
 */
using System;
using System.Windows.Forms;

using System.IO;
using Janus.Windows.GridEX;

namespace LoanCenter
{
    public partial class frmViewZamenState : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// A parent loan in Vams belongs to a personnel member, and each child loan in Vams_1
        /// (ParentVamId equal to the parent's ID) belongs to another personnel member. KasrAmount
        /// is the child's PaymentAmount minus RemainAmount; 5,000,000 paid with 3,200,000 remaining
        /// gives 1,800,000. HeirRow and ZamenHeirRow are fixed at 0 so every query returns the same
        /// column set.
        /// </summary>
        string SelectSQL1 =
                @"SELECT   Vams.ID, Vams.OrderNumber, Personnel.PersonnelCode AS PersonCode, 0 AS HeirRow, Personnel.FirstName, Personnel.LastName, "
                +
                @" Vams.PaymentAmount, Vams.PayDate, 
                        Personnel_1.PersonnelCode AS ZamenPersonCode, "
                +
                @"  Personnel_1.FirstName AS ZamenFirstName, Personnel_1.LastName AS ZamenLastName, 
                        Vams_1.PaymentAmount AS ZamenPaymentAmount, "
                +
                @"  Vams_1.RemainAmount AS ZamenRemainAmount, Vams_1.PayDate AS TransferDate,  
                       (Vams_1.PaymentAmount - Vams_1.RemainAmount) AS KasrAmount, 0 AS ZamenHeirRow "
                +
                @" FROM         Personnel AS Personnel_1 INNER JOIN
                       Member AS Member_1 ON Personnel_1.PersonnelCode = Member_1.PersonelCode INNER JOIN
                       Vams AS Vams_1 ON Member_1.ID = Vams_1.MemberID INNER JOIN
                       Vams INNER JOIN
                       Personnel INNER JOIN
                       Member ON Personnel.PersonnelCode = Member.PersonelCode ON 
                  Vams.MemberID = Member.ID ON Vams_1.ParentVamId = Vams.ID ";

        /// <summary>
        /// Same columns as SelectSQL1, but the parent loan is tied to a Heir through Vams.HeirId.
        /// PersonCode and HeirRow then come from that Heir row.
        /// </summary>
        string SelectSQL2 =
                @"SELECT    Vams.ID, Vams.OrderNumber,   Heir.ParentPersonnelCode AS PersonCode, Heir.HeirRow, Heir.FirstName, Heir.LastName, Vams.PaymentAmount, Vams.PayDate, "
                            +
                @"            Personnel_1.PersonnelCode AS ZamenPersonCode, 
                        Personnel_1.FirstName AS ZamenFirstName, Personnel_1.LastName AS ZamenLastName, 
                        Vams_1.PaymentAmount AS ZamenPaymentAmount, 
                       Vams_1.RemainAmount AS ZamenRemainAmount, Vams_1.PayDate AS TransferDate,  
                        (Vams_1.PaymentAmount - Vams_1.RemainAmount) AS KasrAmount, 0  AS ZamenHeirRow "
                +
                @" FROM         Vams INNER JOIN
                        Personnel AS Personnel_1 INNER JOIN
                        Member AS Member_1 ON Personnel_1.PersonnelCode = Member_1.PersonelCode INNER JOIN
                        Vams AS Vams_1 ON Member_1.ID = Vams_1.MemberID ON Vams.ID = Vams_1.ParentVamId INNER JOIN
                       Heir ON Vams.HeirId = Heir.ID ";

        /// <summary>
        /// The parent loan belongs to a personnel member and the child loan to a Heir. The Zamen
        /// columns, including ZamenHeirRow, come from that Heir row.
        /// </summary>
        string SelectSQL3 =
            @"SELECT    Vams.ID, Vams.OrderNumber,   Personnel.PersonnelCode AS PersonCode, 0 AS HeirRow, Personnel.FirstName, Personnel.LastName, "
            +
            @" Vams.PaymentAmount, Vams.PayDate, 
                        Heir.ParentPersonnelCode AS ZamenPersonCode, "
            +
            @"  Heir.FirstName AS ZamenFirstName, Heir.LastName AS ZamenLastName, 
                        Vams_1.PaymentAmount AS ZamenPaymentAmount, "
            +
            @"  Vams_1.RemainAmount AS ZamenRemainAmount, Vams_1.PayDate AS TransferDate,  
                       (Vams_1.PaymentAmount - Vams_1.RemainAmount) AS KasrAmount, Heir.HeirRow AS ZamenHeirRow "
            +
            @" FROM         Vams INNER JOIN
                       Personnel INNER JOIN
                       Member ON Personnel.PersonnelCode = Member.PersonelCode ON Vams.MemberID = Member.ID INNER JOIN
                       Vams AS Vams_1 ON Vams.ID = Vams_1.ParentVamId INNER JOIN
                       Heir ON Vams_1.HeirId = Heir.ID ";

        /// <summary>
        /// Both loans are tied to Heir rows, so the two Heir aliases supply the borrower and the
        /// Zamen side respectively.
        /// </summary>
        string SelectSQL4 =
                @"SELECT    Vams.ID, Vams.OrderNumber,   Heir.ParentPersonnelCode AS PersonCode, Heir.HeirRow,  Heir.FirstName, Heir.LastName, Vams.PaymentAmount, Vams.PayDate, "
                            +
                @"
                       Heir_1.ParentPersonnelCode AS ZamenPersonCode,  Heir_1.FirstName AS ZamenFirstName, Heir_1.LastName AS ZamenLastName, 
                       Vams_1.PaymentAmount AS ZamenPaymentAmount,  Vams_1.RemainAmount AS ZamenRemainAmount, Vams_1.PayDate AS TransferDate,  
                       (Vams_1.PaymentAmount - Vams_1.RemainAmount) AS KasrAmount, Heir_1.HeirRow AS ZamenHeirRow "
                +
                @" FROM         Vams INNER JOIN
                       Vams AS Vams_1 ON Vams.ID = Vams_1.ParentVamId INNER JOIN
                       Heir AS Heir_1 ON Vams_1.HeirId = Heir_1.ID INNER JOIN
                       Heir ON Vams.HeirId = Heir.ID ";

        /// <summary>
        /// The order matters: InitializeComponent creates dgv1, and SetUpGrid must install the root
        /// table before LoadData binds data to it.
        /// </summary>
        public frmViewZamenState()
        {
            InitializeComponent();
            SetUpGrid();
            LoadData();
        }

        /// <summary>
        /// The grid's designer layout is not in the source, so its columns are built here: the
        /// commitment-form button LinkClicked dispatches on, RowIndex that FormattingRow fills, and
        /// the fields of the four queries (ID and OrderNumber hidden).
        /// </summary>
        private void SetUpGrid()
        {
            GridEXTable t = new GridEXTable();
            // Added first as an image column; GEXPayedList_LinkClicked matches on this exact key.
            GridEXColumn taahod = t.Columns.Add("ViewTaahod", ColumnType.Image);
            taahod.Caption = "";
            taahod.Width = 25;
            taahod.Image = LoanCenter.Properties.Resources.ViewN;
            // Each pair is a data field key and its caption. A column with an empty caption (ID,
            // OrderNumber) is created hidden but still carries the values the link handler reads.
            string[,] fields = { { "RowIndex", "رديف" }, { "PersonCode", "کد پرسنلي وام گيرنده" }, { "HeirRow", "رديف ورثه" }, { "FirstName", "نام" },
                { "LastName", "نام خانوادگي" }, { "PaymentAmount", "مبلغ وام" }, { "PayDate", "تاريخ پرداخت" }, { "ZamenPersonCode", "کد پرسنلي ضامن" },
                { "ZamenHeirRow", "رديف ورثه ضامن" }, { "ZamenFirstName", "نام ضامن" }, { "ZamenLastName", "نام خانوادگي ضامن" }, { "ZamenPaymentAmount", "مبلغ انتقالي به ضامن" },
                { "ZamenRemainAmount", "مانده ضامن" }, { "TransferDate", "تاريخ انتقال" }, { "KasrAmount", "کسر شده از ضامن" }, { "ID", "" }, { "OrderNumber", "" } };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                GridEXColumn c = t.Columns.Add(fields[i, 0], ColumnType.Text, EditType.NoEdit);
                c.Caption = fields[i, 1];
                c.Visible = fields[i, 1] != "";
                // Only the four keys ending in "Amount" get the thousands-separated format.
                if (fields[i, 0].EndsWith("Amount"))
                    c.FormatString = "###,###,###,###,###,###";
            }
            dgv1.RootTable = t;
        }

        void LoadData()
        {
            // One DBAccess is reused: SelectSql is swapped before each GetDataSet, and Clear is
            // called once after the last query.
            common.DBAccess dBA = common.commonFunction.getDB();
            dBA.SelectSql = SelectSQL1;
            // The first query's table becomes the target; rows from the other three are appended
            // to it.
            System.Data.DataSet ds = dBA.GetDataSet();
            dBA.SelectSql = SelectSQL2;
            System.Data.DataSet ds2 = dBA.GetDataSet();
            // Values are copied by the target table's column names. Every query must therefore
            // return each of those names, or the DataRow indexer throws.
            foreach (System.Data.DataRow Row in ds2.Tables[0].Rows)
            {
                System.Data.DataRow R = ds.Tables[0].NewRow();
                foreach (System.Data.DataColumn column in ds.Tables[0].Columns)
                {
                    R[column.ColumnName] = Row[column.ColumnName];
                }
                // Rows end up grouped by query order, personnel/personnel, heir/personnel,
                // personnel/heir, heir/heir, with no sorting applied here.
                ds.Tables[0].Rows.Add(R);
            }

            dBA.SelectSql = SelectSQL3;
            ds2 = dBA.GetDataSet();
            foreach (System.Data.DataRow Row in ds2.Tables[0].Rows)
            {
                System.Data.DataRow R = ds.Tables[0].NewRow();
                foreach (System.Data.DataColumn column in ds.Tables[0].Columns)
                {
                    R[column.ColumnName] = Row[column.ColumnName];
                }
                ds.Tables[0].Rows.Add(R);
            }

            dBA.SelectSql = SelectSQL4;
            ds2 = dBA.GetDataSet();
            foreach (System.Data.DataRow Row in ds2.Tables[0].Rows)
            {
                System.Data.DataRow R = ds.Tables[0].NewRow();
                foreach (System.Data.DataColumn column in ds.Tables[0].Columns)
                {
                    R[column.ColumnName] = Row[column.ColumnName];
                }
                ds.Tables[0].Rows.Add(R);
            }

            dBA.Clear();
            // When all four queries return nothing, the grid is bound to null and shows no rows.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                dgv1.SetDataBinding(null, "Data");
            }
            else
            {
                dgv1.SetDataBinding(ds.Tables[0], "Data");
            }     

        }

        private void Print_Click(object sender, EventArgs e)
        {
            // Saved print options are used only when their file exists. The last argument to print
            // is true when no saved options were found.
            common.PrintedOption pOption = null;
            if (File.Exists(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1)))
                pOption = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, null, dgv1));
            common.PrintDataGridEX pdgv = new common.PrintDataGridEX();
            pdgv.print(dgv1, this, pOption, (pOption==null));
        }

        private void btnPrintSetting_Click(object sender, EventArgs e)
        {
            // Opens modally for this form and grid; Print_Click reads options only from the file
            // named by GetPrintOptionFileName.
            common.frmGetPrintOption frmPrntOption = new common.frmGetPrintOption(this, dgv1);

            frmPrntOption.ShowDialog();
        }

        private void GEXPayedList_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // No query returns RowIndex, so the row number is written into the unbound cell each
            // time a row is formatted.
            e.Row.Cells["RowIndex"].Text = e.Row.AbsolutePosition.ToString();
            e.Row.Cells["ViewTaahod"].ToolTipText = "فرم تعهد پرداخت";
        }

        private void GEXPayedList_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key.Equals("ViewTaahod"))
            {
                // Values come from CurrentRow rather than from the event arguments. PersonCode and
                // HeirRow together form the folder key.
                long personnelCode = Convert.ToInt64(dgv1.CurrentRow.Cells["PersonCode"].Value.ToString());
                long heirRow = Convert.ToInt64(dgv1.CurrentRow.Cells["HeirRow"].Value.ToString());
                // For a heir, the row number is appended as one decimal digit, so code 12345 with
                // heir row 2 becomes 123452; non-heir rows have HeirRow 0 and keep the plain code.
                if (heirRow > 0)
                    personnelCode = personnelCode * 10 + heirRow;
                long OrderNumber = Convert.ToInt64(dgv1.CurrentRow.Cells["OrderNumber"].Value.ToString());
                long loanID = Convert.ToInt64(dgv1.CurrentRow.Cells["ID"].Value.ToString());
                string FormTaahodPath =
                    common.commonFunction.getInstallPath() + "\\" + Common.LoanManager.FormTaahodDirectoryName;
                // The per-person folder is created first so that the Directory.GetFiles call on it
                // does not fail.
                if (!Directory.Exists(FormTaahodPath + "\\" + personnelCode.ToString()))
                    Directory.CreateDirectory(FormTaahodPath + "\\" + personnelCode.ToString());

                // Matches documents named code_order_*.doc; for example, code 123452 and order 7
                // give the pattern 123452_7_*.doc.
                string[] fileNames = Directory.GetFiles(FormTaahodPath + "\\" + personnelCode.ToString(),
                                                       personnelCode.ToString() + "_" + OrderNumber.ToString() + "_*.doc");
                if (fileNames == null)
                {
                    // With no stored document, the loan is loaded by its ID and the form is
                    // generated. Indexing [0] expects GetLoans to return that loan.
                    Common.LoanManager loanManager = new Common.LoanManager();
                    common.DBAccess dBA = common.commonFunction.getDB();

                    loanManager.PrintTaahodForm(loanManager.GetLoans(dBA, "ID=" + loanID.ToString())[0]);
                    dBA.Clear();
                }
                else if (fileNames.Length == 0)
                {
                    Common.LoanManager loanManager = new Common.LoanManager();
                    common.DBAccess dBA = common.commonFunction.getDB();

                    loanManager.PrintTaahodForm(loanManager.GetLoans(dBA, "ID=" + loanID.ToString())[0]);
                    dBA.Clear();
                }
                else if (fileNames.Length == 1)
                {
                    // A single match is opened directly; with several matches, the whole folder is
                    // opened instead.
                    System.Diagnostics.Process.Start("explorer", fileNames[0]);
                }
                else
                {
                    System.Diagnostics.Process.Start("explorer", FormTaahodPath + "\\" + personnelCode.ToString());
                }
            }
        }

        private void frmLoanPayed_KeyDown(object sender, KeyEventArgs e)
        {
            string Key = e.KeyCode.ToString().ToUpper();
            // KeyPreview is set in the designer, so the form receives keys before its child
            // controls and forwards them to the shared handler.
            Common.CF.HandleKeyDown(this, sender, e);
        }

        private void GEXPayedList_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs before the grid applies its filter. Each non-empty name filter cell has its
            // text passed through RepairFarsiText and written back as the cell's Value; other
            // filter cells are left untouched.
            if (!dgv1.FilterRow.Cells["FirstName"].Text.Equals(""))
                dgv1.FilterRow.Cells["FirstName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["FirstName"].Text);

            if (!dgv1.FilterRow.Cells["LastName"].Text.Equals(""))
                dgv1.FilterRow.Cells["LastName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["LastName"].Text);

            if (!dgv1.FilterRow.Cells["ZamenFirstName"].Text.Equals(""))
                dgv1.FilterRow.Cells["ZamenFirstName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["ZamenFirstName"].Text);

            if (!dgv1.FilterRow.Cells["ZamenLastName"].Text.Equals(""))
                dgv1.FilterRow.Cells["ZamenLastName"].Value = common.commonFunction.RepairFarsiText(dgv1.FilterRow.Cells["ZamenLastName"].Text);
        }


    }
}
