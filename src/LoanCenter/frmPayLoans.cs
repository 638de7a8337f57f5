/*
 * Manages the loan payment queue: requests waiting their turn are shown in dgv1, loans chosen for
 * payment in dgv2, and bank balances in dgvBank. LoadData reads one view, picked by LoanCenterID,
 * and splits its rows by LoanState. Confirm and Request rows go to dgv1, filtered by the selected
 * loan amount type. Accepted, OutOfOrder and Topay rows go to dgv2. The add and delete buttons
 * change a loan's LoanState in vams and move its row between the grids. btnIssueCheque runs
 * balance and configuration checks, then pays through SavePayVam. SavePayVam marks each dgv2 loan
 * Payed, rewrites its deduction rows and karmozd rows, builds one accounting document and prepares
 * the bank lists. The grids are the shared working set, and every handler finds cells by column
 * name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using common;

namespace LoanCenter
{
    public partial class frmPayLoans : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Select used when LoanCenterID is 2300. It adds NationalCode, PhoneNum (empty string when
        /// null) and RegionTitle to every VamRequestList column through correlated subqueries on
        /// MemberID and AreaCodeID. Callers append either the state filter with ORDER BY or a
        /// single "WHERE ID=" clause.
        /// </summary>
        private String SelectSQL = "SELECT *,(select NationalCode from Personnel p inner join Member m on p.PersonnelCode=m.PersonelCode where m.ID=VamRequestList.MemberID) NationalCode,(select isnull(PhoneNum,'')   from Personnel p inner join Member m on p.PersonnelCode=m.PersonelCode where m.ID=VamRequestList.MemberID) PhoneNum,(select Title from ActiveRegions ar  where ar.ID=VamRequestList.AreaCodeID) RegionTitle  FROM VamRequestList ";
        /// <summary>
        /// Same select as SelectSQL but over VamRequestList2, used for every other LoanCenterID.
        /// The two strings must keep the same extra column aliases, because UpdateGridRow1,
        /// AddRowToGrid1 and AddRowToGrid2 read NationalCode, PhoneNum and RegionTitle by name.
        /// </summary>
        private String SelectSQL2 = "SELECT *,(select NationalCode from Personnel p inner join Member m on p.PersonnelCode=m.PersonelCode where m.ID=VamRequestList2.MemberID) NationalCode ,(select isnull(PhoneNum,'')   from Personnel p inner join Member m on p.PersonnelCode=m.PersonelCode where m.ID=VamRequestList2.MemberID) PhoneNum,(select Title from ActiveRegions ar  where ar.ID=VamRequestList2.AreaCodeID) RegionTitle  FROM VamRequestList2 ";
        /// <summary>
        /// Account picker for the creditor payment path. It is created and shown only in
        /// btnIssueCheque, and its selected account id is passed on to SavePayVam.
        /// </summary>
        AccountingEngin.frmSelectAccount myAccountSelector = null;
        /// <summary>
        /// Set by PrintBankInfo only when it registered at least one row for the retired list or
        /// for the other list. The two print menu handlers show a report only when their flag is
        /// true, so an empty report is never opened.
        /// </summary>
        bool HasRetierdListPrint = false;
        bool HasOtherPersonListPrint = false;

        /// <summary>
        /// Builds the form. Bank balances load first, then the grids load either directly or
        /// through the amount-type combo.
        /// </summary>
        public frmPayLoans()
        {
            InitializeComponent();

            ToolTip t = new ToolTip();

            t.SetToolTip(btnDecreaseOrder, "کاهش اولويت پرداخت");
            t.SetToolTip(btnAdd, "افزودن اولين اولويت به ليست پرداخت");
            t.SetToolTip(btnDelete, "حذف آخرين نفر از ليست");
            t.SetToolTip(btnAddOutOfOrder, "افزودن خارج از نوبت افراد انتخاب شده به ليست پرداخت");
            t.SetToolTip(btnDeleteOutOfOrder, "حذف خارج از نوبت وام انتخاب شده");
            t.SetToolTip(btnPrint, "چاپ چک ليست به تفکيک منطقه حقوق");

            // LoadBankRemains fills dgvBank before any payment. btnIssueCheque later compares the
            // total to pay with these RemainAmount cells.
            LoadBankRemains();
            // With a single loan type, no type filter is needed and the grids load at once.
            // Otherwise only the combo is filled here. In that case LoadData runs from
            // cmbVamTypeAmount_SelectedIndexChanged, because LoadData reads
            // cmbVamTypeAmount.SelectedIndex to filter dgv1.
            if (Common.LoanManager.UseSingleVamType)
            {
                LoadData();
            }
            else
            {
                Common.VamAmountTypeClass.FillCombo(cmbVamTypeAmount, false, Common.LoanManager.VamAmountTypes[0].ID);
            }
            // The karmozd instalment-count column is shown only in karmozd mode 1. That is the
            // same mode in which SavePayVam reads KarmozdDivision2 to split the fee.
            if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)
                KarmozdDivision2.Visible = true;
        }
        /// <summary>
        /// Rebuilds dgvBank with one row per bank account of the loan center. Title is "[account
        /// no]name branch". RemainAmount is the account's debtor remain for the current fiscal year
        /// in currency format, or "0" when getAccountBalance returns null. When getBankAccounts
        /// returns null the grid stays empty, and btnIssueCheque then finds no bank row that covers
        /// the sum.
        /// </summary>
        private void LoadBankRemains()
        {
            dgvBank.Rows.Clear();

            AccountingEngin.AccountClass[] bankAccounts = AccountingEngin.Accounts.getBankAccounts(AppSetting.LoanCenterID);
            if (bankAccounts != null)
            {
                AccountingEngin.BalanceManager bm = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                DBAccess db = commonFunction.getDB();
                // One connection is kept open across every balance lookup in the loop, rather than
                // reconnecting per account.
                db.KeepConnection = true;
                foreach (AccountingEngin.AccountClass acc in bankAccounts)
                {
                    dgvBank.Rows.Add();
                    DataGridViewRow dr = dgvBank.Rows[dgvBank.Rows.Count - 1];
                    dr.Cells[Title.Name].Value = "[" + acc.bankAccountNo + "]" + acc.bankAccountName + " " + acc.bankAccountBranch;
                    // The true flag and the shared db are passed for every account, so all
                    // balances come from the same fiscal year through one connection.
                    AccountingEngin.AccountBalanceClass ba = bm.getAccountBalance(acc.accountId, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                    if (ba != null)
                    {
                        dr.Cells[RemainAmount.Name].Value = commonFunction.changeToCurencyText(ba.debtorRemain.ToString());
                    }
                    else
                        dr.Cells[RemainAmount.Name].Value = "0";
                }
                // Clears the DBAccess state once after the loop.
                db.Clear();
            }
        }
        /// <summary>
        /// Runs a select on a fresh SqlConnection inside a transaction and returns the filled
        /// DataSet. Errors are rethrown to the caller. The finally block disposes the transaction
        /// and closes the connection whether Fill succeeded or threw, so no connection is left
        /// open. Every caller reads Tables[0], and the single-ID callers also read Rows[0].
        /// </summary>
        private DataSet getData(string sql)
        {
            string connectionString = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection sqlConnection = new SqlConnection(connectionString);
            sqlConnection.Open();
            SqlTransaction tran = sqlConnection.BeginTransaction();
            DataSet Ds = new DataSet();
            try
            {
                SqlCommand command = new SqlCommand(sql.ToString(), sqlConnection, tran);
                SqlDataAdapter SqlDA = new SqlDataAdapter(command);
                // 1800 seconds, which is a 30-minute timeout for large request lists.
                command.CommandTimeout = 1800;
                // Lets the progress form repaint before the blocking Fill call.
                System.Windows.Forms.Application.DoEvents();
                SqlDA.Fill(Ds);
                return Ds;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposing the transaction before Close keeps the connection state consistent in
                // both the success and the exception paths.
                tran.Dispose();
                sqlConnection.Close();
            }
        }
        //1395/10/26--9:55
        private void LoadData()
        { 
            // Reloads both grids from the request view. A three-step progress form covers the
            // query. A second progress form, sized to the row count plus one, covers the per-row
            // grid filling. Both grids are cleared even when the query returns nothing.
            frmProgress fp = new frmProgress();
            fp.TopLevel = true;
            fp.Show();
            Application.DoEvents();
            // Maximum 3 while Value is raised twice, once before and once after the query, so the
            // bar never overflows.
            fp.progressBar1.Maximum = 3;
            fp.progressBar1.Value++;
            Application.DoEvents();
            DataTable DT = new DataTable("PayedLoansDT");
            DT.Clear();
            // Takes only loans in Confirm, Request, Accepted or OutOfOrder state, ordered by
            // OrderNumber, so dgv1 is built in queue order. btnAdd and btnSelectAutoPersons depend
            // on that order because they always take dgv1.Rows[0].
            String whereStr = " WHERE  (("  + $@"LoanState = { (int) Common.LoanState.Confirm}" + ") OR(" + $@"LoanState = { (int) Common.LoanState.Request}" + ") OR(" + $@"LoanState = { (int) Common.LoanState.Accepted}" + ") OR(" + $@"LoanState = { (int) Common.LoanState.OutOfOrder}" + ")) " + "ORDER BY [OrderNumber]";
            String SQL = "";
            // Chooses the view by loan center. Every single-row reload in this form repeats the
            // same choice, so the rows always come from the same view.
            if (AppSetting.LoanCenterID == 2300)
                SQL = SelectSQL + whereStr;
            else
                SQL = SelectSQL2 + whereStr;
            DataSet DS = new DataSet();
            DS = getData(SQL);
            fp.progressBar1.Value++; Application.DoEvents(); fp.Close();
                // Both grids are cleared before filling. Any unsaved selection in IsChecked or
                // IsChecked2 is lost on every reload.
                dgv1.Rows.Clear();
                dgv2.Rows.Clear();
                // With no rows the payable total label is set to "0" directly and ShowAllLoanSum
                // is not called.
                if (commonFunction.isDataSetEmpty((DataSet)DS))
                {
                    lblAllLoanAmount.Text = "0";
                }
                else
                {
                // One kept-open connection is shared by every HasErrorType1 and HasErrorType2
                // lookup that UpdateGridRow1 makes for each row.
                DBAccess db = commonFunction.getDB();
                db.KeepConnection = true;
                DataGridViewRow newDgvRow;
                long vamAmountTypeId = 0;
                frmProgress fp2 = new frmProgress();
                fp2.TopLevel = true;
                fp2.Show();
                Application.DoEvents();
                // Rows count plus one, with one initial increment and one per row, so Value ends
                // exactly at Maximum.
                fp2.progressBar1.Maximum = DS.Tables[0].Rows.Count + 1;
                fp2.progressBar1.Value++;
                Application.DoEvents();
                foreach (DataRow dr in DS.Tables[0].Rows)
                {
                    fp2.progressBar1.Value++; Application.DoEvents();
                    // LoanState is stored as an integer and cast straight to Common.LoanState. A
                    // value with no matching case in the branches below adds the row to neither
                    // grid.
                    Common.LoanState LoanState = (Common.LoanState)Convert.ToInt32(dr["LoanState"].ToString());
                    if (LoanState == Common.LoanState.Confirm || LoanState == Common.LoanState.Request)
                    {
                        bool VamAmountType_OK = true;//1395/10/26--9:56
                        // In multi-type mode a waiting request is shown only when its
                        // VamAmountTypeID equals the ID of the selected combo entry. A null or
                        // empty VamAmountTypeID is treated as 0.
                        if (!Common.LoanManager.UseSingleVamType)
                        {
                            vamAmountTypeId = 0;
                            if (dr["VamAmountTypeID"] != null)
                            {
                                if (!dr["VamAmountTypeID"].ToString().Equals(""))
                                    vamAmountTypeId = Convert.ToInt64(dr["VamAmountTypeID"].ToString());

                            }
                            // The combo index is used as an index into LoanManager.VamAmountTypes,
                            // so the combo items must stay in the same order as that array.
                            if (Common.LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].ID != vamAmountTypeId)
                            {
                                VamAmountType_OK = false;
                            }
                        }
                        if (VamAmountType_OK)
                        {
                            dgv1.Rows.Add();
                            newDgvRow = dgv1.Rows[dgv1.Rows.Count - 1];
                            UpdateGridRow1(db, dr, newDgvRow);
                        }
                    }//end if
                    else
                        if (LoanState == Common.LoanState.Accepted || LoanState == Common.LoanState.OutOfOrder || LoanState == Common.LoanState.Topay)
                        {
                            // Loans already accepted or in the pay list go to dgv2 with no type
                            // filter and no guarantor checks.
                            AddRowToGrid2(dr);
                        }//end if
                  }//end for
                // The connection is closed before ShowAllLoanSum, which reads only the dgv2 cells.
                db.DisConnect();  
                ShowAllLoanSum();
                 db.Clear();
                fp2.Close();  
            }
        }
        //1395/05/12--16:33
        private void chkZamen_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the missing-guarantor flag is cleared on every dgv1 row, so btnAdd and
            // btnSelectAutoPersons no longer block on it. Row colours and tooltips are left
            // unchanged.
            if (chkZamen.Checked)
            {
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    dr.Cells[HasError1.Name].Value = "0";
                }
            }
            else
            {
                // When unchecked, only the missing-guarantor check is run again for each row, over
                // one kept-open connection. The HasError2 and HasError3 flags are not touched.
                DBAccess db = commonFunction.getDB();
                db.KeepConnection = true;
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    // The flag is reset first, so a row that has a guarantor now ends with "0".
                    // Its background and tooltip stay as they were.
                    dr.Cells[HasError1.Name].Value = "0";//1395/10/26--9:49
                    bool hasError1 = HasErrorType1(db, Convert.ToInt64(dr.Cells[LoanID.Name].Value.ToString()));
                    if (hasError1)
                    {
                        dr.Cells[HasError1.Name].Value = "1";//1395/11/05--8:49
                        dr.DefaultCellStyle.BackColor = Color.LightCoral;
                        String ErrorText = "ضامن وام تعيين نشده است";
                        foreach (DataGridViewColumn n in dgv1.Columns)
                        {
                            dr.Cells[n.Name].ToolTipText = ErrorText;
                        }
                    }
                    
                }
                db.Clear();
            }
        }
        //1395/10/26--9:48
        private bool HasErrorType1(DBAccess db, Int64 id)
        {
            // Returns true when VamZamen has no row for the loan, which means no guarantor is
            // recorded. The shared db keeps this table and condition afterwards, so the next
            // caller must set its own table and condition.
            db.SetTableName("VamZamen");
            db.SetCondition("VamId=" + id.ToString());
            return db.GetCount() <= 0;
        }
        //1395/10/26--9:48
        private bool HasErrorType2(DBAccess db, Int64 id)
        {
            // Returns true when at least one guarantor of the loan is a personnel record with
            // NetPayments of zero or less. UpdateGridRow1 calls this only after HasErrorType1 has
            // returned false.
            db.SetTableName("VamZamen");
            String choose = "(VamId=" + id.ToString() + ")AND(ZamenPersonCode IN (SELECT PersonnelCode FROM Personnel WHERE NetPayments<=0))";
            db.SetCondition(choose);
            return db.GetCount() > 0;
        }
        //1395/10/26--9:48
        private void UpdateGridRow1(DBAccess db, DataRow dr, DataGridViewRow dr2)
        {
            // Fills one dgv1 row from a view row and recomputes its error flags. It is used by
            // LoadData, by the edit dialog refresh, and by btnDelete when a loan returns to the
            // queue. The instalment count shown may differ from the stored GhestCount when karmozd
            // mode is above 0.
            int GhestCount_old = int.Parse(dr["GhestCount"].ToString());
            int GhestCountValue = GhestCount_old;
            if (Common.LoanManager.NahveyeDaryaftKarmozd > 0)
            {
                GhestCountValue = Convert.ToInt32(commonFunction.removeNonNumericChar(GhestCount_old.ToString()));
                if (GhestCountValue > 1)
                {
                    // In karmozd mode one instalment per started year is taken off the count. For
                    // 30 instalments, sal = (30-6)/12 = 2, the remainder 6 raises sal to 3, and 27
                    // is shown. For 24, sal is 2 and 22 is shown. A count of 1 or less is
                    // unchanged.
                    int sal = (GhestCountValue - (GhestCountValue % 12)) / 12;
                    if (GhestCountValue % 12 > 0) sal++;
                    GhestCountValue = GhestCountValue - sal;
                     
                }
            }
            dr2.Cells[PersonCode.Name].Value = dr["PersonnelCode"].ToString();
            dr2.Cells[FirstAndLastName.Name].Value = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();

            Int64 Amount2 = Convert.ToInt64(dr["PaymentAmount"].ToString());
            Int64 Karmozd2 = Convert.ToInt64(dr["KarmozdAmount"].ToString());
            Int64 TransferToCapitalAmount2 = 0;
            // A null or empty TransferToCapitalAmount is shown as 0 rather than failing
            // Convert.ToInt64.
            if (dr["TransferToCapitalAmount"] != null)
            {
                if (!dr["TransferToCapitalAmount"].ToString().Equals(""))
                {
                    TransferToCapitalAmount2 = Convert.ToInt64(dr["TransferToCapitalAmount"].ToString());
                }
            }
            // IsChecked always starts as false, never null. The handlers that cast the cell with
            // (bool) rely on that.
            dr2.Cells[IsChecked.Name].Value = false;
            dr2.Cells[Amount.Name].Value = commonFunction.changeToCurencyText(Amount2.ToString());
            dr2.Cells[Karmozd.Name].Value = commonFunction.changeToCurencyText(Karmozd2.ToString());
            dr2.Cells[TransferToCapitalAmount.Name].Value = commonFunction.changeToCurencyText(TransferToCapitalAmount2.ToString());
            dr2.Cells[LoanID.Name].Value = dr["ID"].ToString();
            dr2.Cells[MemberId.Name].Value = dr["MemberID"].ToString();
            dr2.Cells[HeirId.Name].Value = dr["HeirID"].ToString();
            dr2.Cells[HeirRow.Name].Value = dr["HeirRow"].ToString();
            dr2.Cells[RegionID.Name].Value = dr["AreaCodeID"].ToString();
            dr2.Cells[AcountNum.Name].Value = dr["AccountNum"].ToString();
            dr2.Cells[Order.Name].Value = dr["OrderNumber"].ToString();
            dr2.Cells[GhestCode.Name].Value = dr["GhestCode"].ToString();
            dr2.Cells[GhestAmount.Name].Value = commonFunction.changeToCurencyText(dr["GhestAmount"].ToString());
            dr2.Cells[GhestCount.Name].Value = commonFunction.changeToCurencyText(GhestCountValue.ToString());
            dr2.Cells[RequestNum.Name].Value = dr["ReqNum"].ToString();
            dr2.Cells[MemberNum.Name].Value = dr["MemberNum"].ToString();
            dr2.Cells[NationalCode.Name].Value = dr["NationalCode"].ToString();
            dr2.Cells[PhoneNum.Name].Value = dr["PhoneNum"].ToString();
            dr2.Cells[RegionTitle.Name].Value = dr["RegionTitle"].ToString();
            dr2.Cells[BelaAvaz.Name].Value = dr["BelaAvaz"].ToString();
            
            // Error 2 is looked up only when error 1 is false, so at most one message explains a
            // red row. The missing-guarantor text takes priority.
            bool hasError1 = HasErrorType1(db, Convert.ToInt64(dr["ID"].ToString()));
            bool hasError2 = false;
            if (!hasError1)
            hasError2 = HasErrorType2(db, Convert.ToInt64(dr["ID"].ToString()));
            // An error row turns LightCoral and every cell gets the same tooltip. A clean row is
            // painted White, which clears any colour left from a previous refresh of the same grid
            // row.
            if (hasError1 || hasError2)
            {
                dr2.DefaultCellStyle.BackColor = Color.LightCoral;
                String ErrorText = "";
                if (hasError1)
                    ErrorText = "ضامن وام تعيين نشده است";
                else if (hasError2)
                    ErrorText = "برخي از ضامن ها داراي خالص پرداختي 0 مي باشند";
                String HasError3Text = "کمتر از 4 ماه از تاريخ عضويت اين کارمند گذشته است";
                foreach (DataGridViewColumn n in dgv1.Columns)
                {
                    dr2.Cells[n.Name].ToolTipText = ErrorText;
                }
            }
            else
            {
                dr2.DefaultCellStyle.BackColor = Color.White;
            }
            // The flags are stored as the strings "1" and "0". btnAdd compares them with
            // Equals("1"), so they must stay strings. HasError3 is always written as "0" here.
            dr2.Cells[HasError1.Name].Value = hasError1 ? "1" : "0";
            dr2.Cells[HasError2.Name].Value = hasError2 ? "1" : "0";
            dr2.Cells[HasError3.Name].Value = "0";
        }
        //1395/10/26--9:48
        private void AddRowToGrid2(DataRow dr)
        {
           // Appends one row to dgv2 from a view row, with no error checks. Unlike UpdateGridRow1,
           // it also copies KarmozdDivision, KarmozdFee and KarmozdSalhayeAti, which SavePayVam
           // needs in karmozd mode 1. It uses the same instalment-per-year reduction as
           // UpdateGridRow1.
           dgv2.Rows.Add();
           DataGridViewRow dr2 = dgv2.Rows[dgv2.Rows.Count - 1];
           int GhestCount_old = int.Parse(dr["GhestCount"].ToString());
          
           int GhestCountValue = GhestCount_old;
           if (Common.LoanManager.NahveyeDaryaftKarmozd > 0)
           {
               GhestCountValue = Convert.ToInt32(commonFunction.removeNonNumericChar(GhestCount_old.ToString()));
               if (GhestCountValue > 1)
               {
                   int sal = (GhestCountValue - (GhestCountValue % 12)) / 12;
                   if (GhestCountValue % 12 > 0) sal++;
                   GhestCountValue = GhestCountValue - sal;

               }
           }
           // The dgv2 cells are found by taking a dgv1 column's Name and adding "2". Renaming a
           // column in either grid breaks these lookups at run time, not at compile time.
           dr2.Cells[PersonCode.Name + "2"].Value = dr["PersonnelCode"].ToString();
           dr2.Cells[FirstAndLastName.Name + "2"].Value = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
           Int64 Amount2 = Convert.ToInt64(dr["PaymentAmount"].ToString());
           Int64 Karmozd2 = Convert.ToInt64(dr["KarmozdAmount"].ToString());//1395/10/26--9:48
           Int64 KarmozdSalhayeAtiAmount = Convert.ToInt64(dr["KarmozdSalhayeAti"].ToString());
           Int64 TransferToCapitalAmountValue = 0;
           if (dr["TransferToCapitalAmount"] != null)
           {
               if (!dr["TransferToCapitalAmount"].ToString().Equals(""))
               {
                   TransferToCapitalAmountValue = Convert.ToInt64(dr["TransferToCapitalAmount"].ToString());
               }
           }
           dr2.Cells[IsChecked.Name + "2"].Value = false;
           dr2.Cells[Amount.Name + "2"].Value = commonFunction.changeToCurencyText(Amount2.ToString());
           dr2.Cells[Karmozd.Name + "2"].Value = commonFunction.changeToCurencyText(Karmozd2.ToString());
           // KarmozdFee2 keeps the raw stored fee. SavePayVam divides it by 1000 and compares the
           // result with LoanManager.LoanFee.
           dr2.Cells[KarmozdDivision2.Name].Value = dr["KarmozdDivision"].ToString();
           dr2.Cells[KarmozdFee2.Name].Value = dr["KarmozdFee"].ToString();
           dr2.Cells[KarmozdSalhayeAti.Name + "2"].Value = commonFunction.changeToCurencyText(KarmozdSalhayeAtiAmount.ToString());
           dr2.Cells[TransferToCapitalAmount2.Name].Value = commonFunction.changeToCurencyText(TransferToCapitalAmountValue.ToString());
           dr2.Cells[LoanID.Name + "2"].Value = dr["ID"].ToString();
           dr2.Cells[MemberId.Name + "2"].Value = dr["MemberID"].ToString();
           dr2.Cells[HeirId.Name + "2"].Value = dr["HeirId"].ToString();
           dr2.Cells[HeirRow.Name + "2"].Value = dr["HeirRow"].ToString();
           dr2.Cells[RegionID.Name + "2"].Value = dr["AreaCodeID"].ToString();
           dr2.Cells[AcountNum.Name + "2"].Value = dr["AccountNum"].ToString();
           dr2.Cells[Order.Name + "2"].Value = dr["OrderNumber"].ToString();
           dr2.Cells[GhestCode.Name + "2"].Value = dr["GhestCode"].ToString();
           dr2.Cells[GhestAmount.Name + "2"].Value = commonFunction.changeToCurencyText(dr["GhestAmount"].ToString());
           dr2.Cells[GhestCount.Name + "2"].Value = commonFunction.changeToCurencyText(GhestCountValue.ToString());
           dr2.Cells[RequestNum.Name + "2"].Value = dr["ReqNum"].ToString();
           dr2.Cells[MemberNum.Name + "2"].Value = dr["MemberNum"].ToString();
           dr2.Cells[NationalCode.Name + "2"].Value = dr["NationalCode"].ToString();
           dr2.Cells[PhoneNum.Name + "2"].Value = dr["PhoneNum"].ToString();
           dr2.Cells[RegionTitle.Name + "2"].Value = dr["RegionTitle"].ToString();
           dr2.Cells[BelaAvaz.Name + "2"].Value = dr["BelaAvaz"].ToString();
        }
        private void AddRowToGrid1(DataRow dr)
        {
            // Appends one row to dgv1 from a view row. Unlike UpdateGridRow1, it does not check
            // guarantors, set error flags or set a colour. btnDeleteOutOfOrder uses it and then
            // reloads both grids anyway.
            dgv1.Rows.Add();
            DataGridViewRow dr2 = dgv1.Rows[dgv1.Rows.Count - 1];
            int GhestCount_old = int.Parse(dr["GhestCount"].ToString());
            
            int GhestCountValue = GhestCount_old;
            if (Common.LoanManager.NahveyeDaryaftKarmozd > 0)
            { 
                GhestCountValue = Convert.ToInt32(commonFunction.removeNonNumericChar(GhestCount_old.ToString()));
                if (GhestCountValue > 1)
                {
                    int sal = (GhestCountValue - (GhestCountValue % 12)) / 12;
                    if (GhestCountValue % 12 > 0) sal++;
                    GhestCountValue = GhestCountValue - sal;
                     
                }
            }
            dr2.Cells[PersonCode.Name].Value = dr["PersonnelCode"].ToString();
            dr2.Cells[FirstAndLastName.Name].Value = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
            Int64 Amount2 = Convert.ToInt64(dr["PaymentAmount"].ToString());
            Int64 Karmozd2 = Convert.ToInt64(dr["KarmozdAmount"].ToString());
            Int64 KarmozdSalhayeAtiAmount = Convert.ToInt64(dr["KarmozdSalhayeAti"].ToString());
            Int64 TransferToCapitalAmount2 = 0;
            if (dr["TransferToCapitalAmount"] != null)
            {
                if (!dr["TransferToCapitalAmount"].ToString().Equals(""))
                {
                    TransferToCapitalAmount2 = Convert.ToInt64(dr["TransferToCapitalAmount"].ToString());
                }
            }
            dr2.Cells[IsChecked.Name].Value = false;
            dr2.Cells[Amount.Name].Value = commonFunction.changeToCurencyText(Amount2.ToString());
            dr2.Cells[Karmozd.Name].Value = commonFunction.changeToCurencyText(Karmozd2.ToString());
            dr2.Cells[KarmozdSalhayeAti.Name].Value = commonFunction.changeToCurencyText(KarmozdSalhayeAtiAmount.ToString());
            dr2.Cells[TransferToCapitalAmount.Name].Value = commonFunction.changeToCurencyText(TransferToCapitalAmount2.ToString());
            dr2.Cells[LoanID.Name].Value = dr["ID"].ToString();
            dr2.Cells[MemberId.Name].Value = dr["MemberID"].ToString();
            dr2.Cells[HeirId.Name].Value = dr["HeirId"].ToString();
            dr2.Cells[HeirRow.Name].Value = dr["HeirRow"].ToString();
            dr2.Cells[RegionID.Name].Value = dr["AreaCodeID"].ToString();
            dr2.Cells[AcountNum.Name].Value = dr["AccountNum"].ToString();
            dr2.Cells[Order.Name].Value = dr["OrderNumber"].ToString();
            dr2.Cells[GhestCode.Name].Value = dr["GhestCode"].ToString();
            dr2.Cells[GhestAmount.Name].Value = commonFunction.changeToCurencyText(dr["GhestAmount"].ToString());
            dr2.Cells[GhestCount.Name].Value = commonFunction.changeToCurencyText(GhestCountValue.ToString());
            dr2.Cells[RequestNum.Name].Value = dr["ReqNum"].ToString();
            dr2.Cells[MemberNum.Name].Value = dr["MemberNum"].ToString();
            dr2.Cells[NationalCode.Name].Value = dr["NationalCode"].ToString();
            dr2.Cells[PhoneNum.Name].Value = dr["PhoneNum"].ToString();
            dr2.Cells[RegionTitle.Name].Value = dr["RegionTitle"].ToString();
            dr2.Cells[BelaAvaz.Name].Value = dr["BelaAvaz"].ToString();
        }
        //1395/05/14--11:51
        private void dgv1_DoubleClick(object sender, EventArgs e)
        {
            // Opens the request editor for the selected dgv1 loan with the person field disabled,
            // so only the request details can change.
            if (dgv1.SelectedRows.Count == 0) return;
            DataGridViewRow dr2 = dgv1.SelectedRows[0];
            frmLoanRequest frm = new frmLoanRequest(Convert.ToInt64(dr2.Cells[LoanID.Name].Value.ToString()));//1395/05/11--12:26
            frm.person.Enabled = false;
            frm.ShowDialog();
            // Only a NEXT_STATE result means the request was saved. The row is then re-read by ID
            // and rebuilt in place with UpdateGridRow1, which also recomputes its error colour.
            if (frm.winState == common.vars.NEXT_STATE)
            {
                //1395/05/14--13:32
                String whereStr = " WHERE ID=" + Convert.ToInt64(dr2.Cells[LoanID.Name].Value.ToString()).ToString();
                String SQL = "";
                if (AppSetting.LoanCenterID == 2300)
                    SQL = SelectSQL + whereStr;
                else
                    SQL = SelectSQL2 + whereStr;
                //1395/08/25
                DBAccess db = commonFunction.getDB();
                DataSet DS = new DataSet();
                DS = getData(SQL);
                // Rows[0] assumes the loan is still in the view after editing.
                UpdateGridRow1(db, DS.Tables[0].Rows[0], dr2);
                db.Clear();
            }
        }
        private void btnDecreaseOrder_Click(object sender, EventArgs e)
        {
            //1395/05/09--10:00
            if (dgv1.SelectedRows.Count == 0) return;
            // The last row has no successor, so nothing happens. The selected row moves down one
            // place per click.
            if (dgv1.SelectedRows[0].Index == dgv1.Rows.Count - 1)
                return;
            DataGridViewRow dr1 = dgv1.SelectedRows[0];
            // The row below the selected one is the swap partner. ExchangeRows exchanges their
            // OrderNumber in vams and their contents in the grid.
            DataGridViewRow dr2 = dgv1.Rows[dgv1.SelectedRows[0].Index + 1];
            ExchangeRows(dr1, dr2);
            dr1.Selected = false;
            dr2.Selected = true;
        }
        //1395/05/09--10:01
        private void ExchangeRows(DataGridViewRow dr1, DataGridViewRow dr2)
        {
            // Swaps the OrderNumber of two loans in vams, then swaps every cell except Order,
            // every tooltip and the colour of the two grid rows, leaving dr2 selected.
            long LoanID1 = Convert.ToInt64(dr1.Cells[LoanID.Name].Value.ToString());
            long LoanID2 = Convert.ToInt64(dr2.Cells[LoanID.Name].Value.ToString());

            // The event is logged with both order numbers as they are before the swap.
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام",
                   "جابجائي نوبت پرداخت " + dr1.Cells[FirstAndLastName.Name].Value.ToString() + " و " + dr2.Cells[FirstAndLastName.Name].Value.ToString(),
                   Convert.ToInt64(dr1.Cells[Order.Name].Value.ToString()),
                   Convert.ToInt64(dr2.Cells[Order.Name].Value.ToString()),
                   common.EventLogOperation.Update));

            // The Order cells are read here. The loop below leaves them in place, so each row
            // position keeps its order number and the grid matches the database.
            DBAccess db = commonFunction.getDB("Vams");
            db.AddLong("OrderNumber", Convert.ToInt64(dr2.Cells[Order.Name].Value.ToString()));
            db.SetCondition("ID=" + LoanID1.ToString());

            db.Update();
            // The field list is reset between the two updates. Without it, the second update would
            // carry the first OrderNumber field as well.
            db.ResetFieldCount();
            db.AddLong("OrderNumber", Convert.ToInt64(dr1.Cells[Order.Name].Value.ToString()));
            db.SetCondition("ID=" + LoanID2.ToString());
            db.Update();
            
            // The loop needs every column name to exist in both rows, which holds because both
            // rows belong to dgv1.
            foreach (DataGridViewColumn n in dgv1.Columns)
            {
                object temp = dr1.Cells[n.Name].Value;
                if (n.Name != Order.Name)
                {
                    dr1.Cells[n.Name].Value = dr2.Cells[n.Name].Value;
                    dr2.Cells[n.Name].Value = temp;
                }
                
                String temps = dr1.Cells[n.Name].ToolTipText;
                dr1.Cells[n.Name].ToolTipText = dr2.Cells[n.Name].ToolTipText;
                dr2.Cells[n.Name].ToolTipText = temps;
            }
            Color temp1 = dr1.DefaultCellStyle.BackColor;
            dr1.DefaultCellStyle.BackColor = dr2.DefaultCellStyle.BackColor;
            dr2.DefaultCellStyle.BackColor = temp1;
            dr1.Selected = false;
            dr2.Selected = true;
            // One db object performed both updates, and its state is cleared once at the end.
            db.Clear();
        }
        //1395/10/26--9:48
        //1395/05/15--9:31
        private void removeErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears all three error flags and paints the selected row white, so btnAdd will
            // accept it. The change lives only in the grid, and the next LoadData or
            // UpdateGridRow1 recomputes the flags. Tooltips keep the old error text.
            if (dgv1.SelectedRows.Count == 0) return;
            DataGridViewRow dr2 = dgv1.SelectedRows[0];
            dr2.Cells[HasError1.Name].Value = "0";
            dr2.Cells[HasError2.Name].Value = "0";
            dr2.Cells[HasError3.Name].Value = "0";
            dr2.DefaultCellStyle.BackColor = Color.White ;
        }
        //1395/10/26--9:48
        private void txtAllPaymentAmount_TextChanged(object sender, EventArgs e)
        {
            // Reformats the typed amount as currency on every change. btnSelectAutoPersons strips
            // the separators again with removeNonNumericChar.
            Common.CF.repairTextBoxToCurency(txtAllPaymentAmount);
        }
        //1395/10/26--9:48
        //1395/05/15--12:39
        private void ShowAllLoanSum()
        {
            // Shows in the label the net total of the pay list.
            lblAllLoanAmount.Text = commonFunction.changeToCurencyText(getAllLoanAmountSum().ToString());
        }
        //1395/12/04
        //1395/10/26--9:48
        //1395/05/15--12:37
        private Int64 getAllLoanAmountSum()
        {
            // Sums Amount2 minus Karmozd2 over every dgv2 row, checked or not, after stripping the
            // currency separators. For rows 50,000,000 less 2,000,000 and 30,000,000 less
            // 1,000,000, the result is 77,000,000. This same figure is the payment total checked
            // in btnIssueCheque.
            Int64 AllLoanAmountSum = 0;
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                AllLoanAmountSum += Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString())) - Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Karmozd2.Name].Value.ToString()));
            }
            return AllLoanAmountSum;
        }
        //1395/05/15--12:39
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Moves the head of the queue, dgv1.Rows[0], to the pay list. An empty queue does
            // nothing.
            if (dgv1.Rows.Count == 0) return;
            DataGridViewRow dr2 = dgv1.Rows[0];
                // Any error flag equal to "1" stops the move, selects the row and shows a message.
                // The flags must be non-null strings here, which UpdateGridRow1 guarantees.
                if (dr2.Cells[HasError1.Name].Value.Equals("1") || dr2.Cells[HasError2.Name].Value.Equals("1") || dr2.Cells[HasError3.Name].Value.Equals("1"))
                {
                    dgv1.Rows[0].Selected = true;
                    FarsiMSGBox.Show("قبل از انتخاب وام خطاي آنرا برطرف نمائيد");
                    return;
                }
          // The loan's deduction code must be defined in the member's region before the state
          // changes. VerifyExistGhestCodeInRegion shows its own message on failure.
          if (!VerifyExistGhestCodeInRegion(dr2))
                    return;

            //1395/05/15--9:21
            Int64 loanId = Convert.ToInt64(dr2.Cells[LoanID.Name].Value.ToString());
            DBAccess db = commonFunction.getDB("Vams");
            db.SetCondition("ID=" + loanId.ToString());
            // The database state changes to Accepted first. The row is then re-read through the
            // view, so dgv2 shows the stored values rather than a copy of the dgv1 cells.
            db.AddLong("LoanState", (int) Common.LoanState.Accepted);
            db.Update();
            db.RemoveCondition();
            String whereStr = " WHERE ID=" + loanId.ToString();
            String SQL = "";
            if (AppSetting.LoanCenterID == 2300)
                SQL = SelectSQL + whereStr;
            else
                SQL = SelectSQL2 + whereStr;
            //1395/08/25
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام",
                    "پذيرش وام  و افزودن به ليست " + dr2.Cells[FirstAndLastName.Name].Value.ToString(),
                    Convert.ToInt64(dr2.Cells[PersonCode.Name].Value.ToString()),
                    Convert.ToInt64( commonFunction.removeNonNumericChar(dr2.Cells[Amount.Name].Value.ToString())),
                    common.EventLogOperation.Update));
            
            // The dgv1 row is removed only after the event log has read its name, personnel code
            // and amount.
            dgv1.Rows.Remove(dr2);
            DataSet DS = new DataSet();
            DS = getData(SQL);
            AddRowToGrid2(DS.Tables[0].Rows[0]);
            ShowAllLoanSum();
            db.Clear();
        }
        //1395/07/22
        //1395/05/15--9:22
        bool VerifyExistGhestCodeInRegion(System.Windows.Forms.DataGridViewRow dr)
        {
            // Checks that the row's GhestCode appears in KossooratCodes for the region of the
            // row's personnel code. It returns false after showing a message that names the code
            // and the person. Both parsed values go through Convert.ToInt64, so a non-numeric cell
            // throws before the query runs.
            DBAccess db = commonFunction.getDB("KossooratCodes");
            db.RemoveCondition();
            db.Clear();
            // The region comes from Personnel.AreaCodeID for the row's PersonCode, not from the
            // loan's own RegionID cell.
            db.SelectSql = "select code from  KossooratCodes where RegionId in(select AreaCodeID from Personnel where PersonnelCode=" + Convert.ToInt64(dr.Cells[PersonCode.Name].Value.ToString()).ToString() + ") and Code=" + Convert.ToInt64(dr.Cells[GhestCode.Name].Value.ToString()).ToString();
            int count = db.GetDataSet().Tables[0].Rows.Count;
            // No matching row means the code is missing in that region. The message tells the user
            // to edit the request with another code or to define the code for the region.
            if (count <= 0)
            {
                FarsiMSGBox.Show("کد کسر وام " + dr.Cells[GhestCode.Name].Value.ToString() + " برای عضو با کد پرسنلی " + dr.Cells[PersonCode.Name].Value.ToString() + " در منطقه اش تعریف نشده است."
                + Environment.NewLine + "درخواست را با کد کسر جدید ویرایش و جایگزین کنید یا کد کسر را در منطقه این عضو تعریف کنید.");
                db.Clear();
                db.DisConnect();
                return false;
            }
            db.Clear();
            db.DisConnect();
            return true;
        }
        private void btnIssueCheque_Click(object sender, EventArgs e)
        {
            // Pays every loan in dgv2. It stops at once if the fiscal year is closed. It then
            // scans every row for ledger mismatches and warnings, checks the karmozd and
            // accounting configuration, asks how to pay, and hands the work to the cheque form or
            // to SavePayVam.
            if (AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("سال مالی بسته شده است");
                return;
            }
            DBAccess db = commonFunction.getDB();
            frmProgress fp = new frmProgress();
            // The progress form is sized for one step per dgv2 row plus one.
            fp.progressBar1.Maximum = dgv2.Rows.Count + 1;
            fp.TopLevel = true;
            fp.Show();
            System.Windows.Forms.Application.DoEvents();
            Common.MemberClass member = new Common.MemberClass();
            Common.HeirClass heir = new Common.HeirClass();
            Common.LoanManager LM = new Common.LoanManager();
            AccountingEngin.BalanceManager BM = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            
            // Badhkari counts and codes collect members whose ledger debt does not match their
            // loan balances. Zarab and Zarab2 collect members whose net pay is below the
            // instalment, and members whose loan exceeds the capital multiple.
            int BadhkariCount = 0;
            int ZarabCount = 0; int ZarabCount2 = 0; 
            String BadhkariMemberCodes = "";
            String ZarabMemberCodes = ""; String ZarabMemberCodes2 = "";

            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                fp.progressBar1.Value++; Application.DoEvents();
                Int64 BadhkariMemberCode = 0;
                Int64 LoansRemainAmount = 0;
                // -1 marks an empty personnel-code cell. A filled cell is parsed into MemberCode,
                // which here is the personnel code passed to GetMember, not the member ID.
                Int64 MemberCode = -1;
                if (dr.Cells[personCode2.Name].Value != null)
                {
                    if (!dr.Cells[personCode2.Name].Value.ToString().Equals(""))
                    {
                        MemberCode = 0;
                        if (dr.Cells[personCode2.Name] != null)
                            if (dr.Cells[personCode2.Name].Value != null)
                                if (dr.Cells[personCode2.Name].Value.ToString() != "")
                                    MemberCode = Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString());
                    }
                }
                
                // GetMember is called even for heir rows. For heirs only the heir lookup is
                // checked for null.
                member = LM.GetMember(MemberCode);
                int HeirRow = Convert.ToInt32(dr.Cells[HeirRow2.Name].Value.ToString());
                // HeirRow above 0 marks a loan owed by an heir. The heir is loaded by HeirId2, and
                // a missing heir stops the whole payment with a message.
                if (HeirRow > 0)
                {
                    int HeirId = Convert.ToInt32(dr.Cells[HeirId2.Name].Value.ToString());
                    heir = LM.GetHeir(HeirId);
                    if (heir == null)
                    {
                        fp.Close();
                        db.DisConnect();
                        FarsiMSGBox.Show("فرد با کد پرسنلی " + MemberCode + " و ردیف ورثه " + commonFunction.getFarsiText(HeirRow.ToString()) + " عضو صندوق نمی باشد");
                        return;
                    }
                }
                else
                {
                    heir = null;
                    if (member == null)
                    {
                        fp.Close();
                        db.DisConnect();
                        FarsiMSGBox.Show("فرد با کد پرسنلی " + MemberCode + " عضو صندوق نمی باشد");
                        return;
                    }
                }
               
                AccountingEngin.AccountBalanceClass ab = new AccountingEngin.AccountBalanceClass();
                Int64 Debtor = 0;
                Int64 Creditor = 0;
                Int64 DebtorW = 0;
                Int64 CreditorW = 0;
                // For the chosen person, accounts whose KasrCode equals the row's GhestCode add up
                // Debtor and Creditor, which is the ledger balance of this loan code. Accounts
                // with IsGhest 0 add up DebtorW and CreditorW, which are used below as the capital
                // balance.
                if (heir != null && heir.HeirId > 0)
                {
                    if (heir.Accounts != null)
                    {
                        foreach (Common.HeirAccountsClass acc in heir.Accounts)
                        {
                            int GhestCode = 0;
                            if (dr.Cells[GhestCode2.Name] != null)
                                if (dr.Cells[GhestCode2.Name].Value != null)
                                    if (dr.Cells[GhestCode2.Name].Value.ToString() != "")
                                        GhestCode = int.Parse(dr.Cells[GhestCode2.Name].Value.ToString());
                            // An empty GhestCode2 cell gives 0, so only accounts with KasrCode 0
                            // would match.
                            if (acc.KasrCode == GhestCode)
                            {
                                ab = BM.getAccountBalance(acc.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                                if (ab != null)
                                {
                                    Debtor += (Int64)ab.debtorRemain;
                                    Creditor += (Int64)ab.creditorRemain;
                                }

                            }
                            // This test is separate from the KasrCode test, so one account can
                            // count in both totals.
                            if (acc.IsGhest == 0)
                            {
                                ab = BM.getAccountBalance(acc.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                                if (ab != null)
                                {
                                    DebtorW += (Int64)ab.debtorRemain;
                                    CreditorW += (Int64)ab.creditorRemain;
                                }

                            }
                        }
                    }
                    // Adds RemainAmount of every Payed loan with the same deduction code. A
                    // consistent ledger has Debtor minus Creditor equal to this total.
                    if (heir.loans != null)
                    {
                        foreach (Common.LoanClass loan in heir.loans)
                        {
                            BadhkariMemberCode = 0;
                            if (dr.Cells[GhestCode2.Name] != null)
                                if (dr.Cells[GhestCode2.Name].Value != null)
                                    if (dr.Cells[GhestCode2.Name].Value.ToString() != "")
                                        BadhkariMemberCode = int.Parse(dr.Cells[GhestCode2.Name].Value.ToString());
                            Int64 LoanGhestCode = 0;
                            LoanGhestCode = loan.GhestCode;
                            Common.LoanState LoanState = Common.LoanState.Accepted;
                            LoanState = loan.state;
                            if (LoanGhestCode == BadhkariMemberCode && LoanState == Common.LoanState.Payed)
                                LoansRemainAmount += loan.RemainAmount;
                        }
                    }

                }
                else if (member != null)
                { 
                    // Same balance and loan collection as the heir branch above, over the member's
                    // accounts and loans.
                    if (member.Accounts != null)
                    {
                        foreach (Common.MemberAccountsClass acc in member.Accounts)
                        {
                            int GhestCode = 0;
                            if (dr.Cells[GhestCode2.Name] != null)
                                if (dr.Cells[GhestCode2.Name].Value != null)
                                    if (dr.Cells[GhestCode2.Name].Value.ToString() != "")
                                        GhestCode = int.Parse(dr.Cells[GhestCode2.Name].Value.ToString());
                            if (acc.KasrCode == GhestCode)
                            {
                                ab = BM.getAccountBalance(acc.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                                if (ab != null)
                                {
                                    Debtor += (Int64)ab.debtorRemain;
                                    Creditor += (Int64)ab.creditorRemain;
                                }

                            }
                            if (acc.IsGhest == 0)
                            {
                                ab = BM.getAccountBalance(acc.AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                                if (ab != null)
                                {
                                    DebtorW += (Int64)ab.debtorRemain;
                                    CreditorW += (Int64)ab.creditorRemain;
                                }

                            }
                        }
                    }
                    if (member.loans != null)
                    {
                        foreach (Common.LoanClass loan in member.loans)
                        {
                            BadhkariMemberCode = 0;
                            if (dr.Cells[GhestCode2.Name] != null)
                                if (dr.Cells[GhestCode2.Name].Value != null)
                                    if (dr.Cells[GhestCode2.Name].Value.ToString() != "")
                                        BadhkariMemberCode = int.Parse(dr.Cells[GhestCode2.Name].Value.ToString());
                            Int64 LoanGhestCode = 0;
                            LoanGhestCode = loan.GhestCode;
                            Common.LoanState LoanState = Common.LoanState.Accepted;
                            LoanState = loan.state;

                            if (LoanGhestCode == BadhkariMemberCode && LoanState == Common.LoanState.Payed)
                                LoansRemainAmount += loan.RemainAmount;
                        }
                    }
                }
                // A mismatch lists the personnel code. A line break is added after every tenth
                // code. After more than 50 mismatches the scan stops, so later rows are not
                // checked.
                if (Debtor - Creditor != LoansRemainAmount)
                {
                    BadhkariCount++;
                    if (BadhkariMemberCodes == "")
                    {
                        BadhkariMemberCodes = MemberCode.ToString();
                    }
                    else
                    {
                        BadhkariMemberCodes = BadhkariMemberCodes + "," + MemberCode.ToString();
                    }
                    if (BadhkariCount % 10 == 0)
                    {
                        BadhkariMemberCodes += Environment.NewLine;
                    }
                    if (BadhkariCount > 50)
                    {
                        break;
                    }
                }
                Int64 VamAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                // The capital balance (CreditorW minus DebtorW) times SarmayeZarib is the largest
                // loan allowed without a warning. With 10,000,000 capital and a multiple of 3 the
                // limit is 30,000,000, so a 40,000,000 loan is listed.
                Int64 HesabeZaribe = (CreditorW - DebtorW) * ((Int64)Common.LoanManager.SarmayeZarib);
                if (HesabeZaribe < VamAmount)
                {
                    // Only the first few offending codes go into the warning text.
                    if (ZarabCount2 <= 8)
                    {
                        ZarabCount2++;
                        if (ZarabMemberCodes2 == "")
                        {
                            ZarabMemberCodes2 = MemberCode.ToString();
                        }
                        else
                        {
                            ZarabMemberCodes2 = ZarabMemberCodes2 + "," + MemberCode.ToString();
                        }
                    }
                }
                /*1395/05/15--10:01*/Int64 GhestAmount = Int64.Parse(commonFunction.removeNonNumericChar(dr.Cells[GhestAmount2.Name].Value.ToString()));
                // The net-pay check is skipped for heirs. For members, NetPayments below the row's
                // instalment is listed.
                if (heir != null && heir.HeirId > 0)
                { }
                else
                if (member.NetPayments < GhestAmount)
                {
                    if (ZarabCount <= 8)
                    {
                        ZarabCount++;
                        if (ZarabMemberCodes == "")
                        {
                            ZarabMemberCodes = MemberCode.ToString();
                        }
                        else
                        {
                            ZarabMemberCodes = ZarabMemberCodes + "," + MemberCode.ToString();
                        }
                    }
                }
                

            }
            fp.Close();
            // A ledger mismatch blocks payment with no option to continue. The two warnings that
            // follow only ask Yes or No, with Yes as the default.
            if (BadhkariMemberCodes.Length > 1)
            {
                db.DisConnect();
                FarsiMSGBox.Show("در بین وام گیرندگان اعضایی وجود دارند که بین صورتحساب و مانده وام آنها مغایرت وجود دارد\nابتدا از منوی مربوطه مغایرت ها را رفع کنید سپس اقدام کنید\nکدهای پرسنلی زیر " + BadhkariMemberCodes);
                return;
            }
            else if (ZarabMemberCodes2.Length > 1)
            {
                // The warning wording depends on whether one person or several are listed, and it
                // states the SarmayeZarib multiple.
                String ZarabMSG = "";
                if (ZarabCount2 == 1) ZarabMSG = " مبلغ وام فرد با کد پرسنلی زیر بیش از " + ((Int64)Common.LoanManager.SarmayeZarib).ToString() + " برابر موجودی او است";
                else ZarabMSG = " مبلغ وام افراد با کد پرسنلی زیر بیش از " + ((Int64)Common.LoanManager.SarmayeZarib).ToString() + " برابر موجودی آنها است";
                if (FarsiMSGBox.Show(ZarabMSG + "\n\nآیا میخواهید پرداخت وام انجام شود؟\n\n" + ZarabMemberCodes2, "هشدار", common.FarsiMSGBoxDefaultButtons.YES, common.FarsiMSGBoxButtons.YES_NO) == DialogResult.No)
                {
                    db.DisConnect();
                    return;
                }
            }
            // This check is not chained to the two above, so the net-pay question is asked even
            // after the user answered Yes to the capital warning.
            if (ZarabMemberCodes.Length > 1)
            {
                String ZarabMSG = "";
                if (ZarabCount == 1) ZarabMSG = " مبلغ خالص دریافتی فرد با کد پرسنلی زیر از مبلغ قسط وام قابل پرداخت کمتر است ";
                else ZarabMSG = " مبلغ خالص دریافتی افراد با کد پرسنلی زیر از مبلغ قسط وام قابل پرداخت کمتر است ";
                if (FarsiMSGBox.Show(ZarabMSG + "\n\nآیا میخواهید پرداخت وام انجام شود؟\n\n" + ZarabMemberCodes, "هشدار", common.FarsiMSGBoxDefaultButtons.YES, common.FarsiMSGBoxButtons.YES_NO) == DialogResult.No)
                {
                    db.DisConnect();
                    return;
                }
            }
            // Resets the db object used for the scans before the configuration queries.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.SetTableName("vams");
            // In karmozd mode 1, both karmozd revenue accounts (current year and future years)
            // must be set, and the future-year accounts must exist, before any payment.
            if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)
            {
                if (AccountingEngin.AccountingVariables.KarmozeSaleJariAccountId <= 0)
                {
                    FarsiMSGBox.Show("حساب کارمزد دریافتنی سال جاری انتخاب نشده است");
                    return;
                }
                if (AccountingEngin.AccountingVariables.KarmozeSalhayeAtiAccountId <= 0)
                {
                    FarsiMSGBox.Show("حساب کارمزد دریافتنی سال های آتی انتخاب نشده است");
                    return;
                }
                // The arrays are filled by ExistAccountsOfSalhayeAti through ref. A non-empty
                // return is shown as the error and stops the payment.
                Int64[] KarmozdSalhayeAtiFee8 = new Int64[10];
                Int64[] KarmozdSalhayeAtiIntrestID2 = new Int64[10];
                String ErrorText = Common.CF.ExistAccountsOfSalhayeAti(ref KarmozdSalhayeAtiFee8, ref KarmozdSalhayeAtiIntrestID2);
                if (ErrorText != "")
                {
                    FarsiMSGBox.Show(ErrorText);
                    return;
                }
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("vams");
               
                // In this mode KarmozdReduceFromVam is set globally to 1. SavePayVam then pays
                // each loan amount minus its fee.
                AccountingEngin.AccountingVariables.KarmozdReduceFromVam = 1;
                
                 
                // Payment is refused if any vams row in Accepted state still has KarmozdAmount
                // above zero. The user is told to edit and confirm those requests again.
                db.SelectSql = "select * from vams where LoanState=" + ((int) Common.LoanState.Accepted).ToString() + " and KarmozdAmount>0 ";
                DataSet ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    db.DisConnect(); db.Clear();
                    FarsiMSGBox.Show("درخواست های وام یا وام های که در جریان فرآیند پرداخت هستند"
                                                + "\n"
                                                + "را یکبار دیگر ویرایش کرده و تایید نمایید");
                    return;
                }
                db.RemoveCondition();
                db.ResetFieldCount();

                // 1395/12/22
                Common.KossooratCodes KC = new Common.KossooratCodes();
                // At least two karmozd deduction codes must be defined. SavePayVam looks up each
                // row's karmozd deduction code by region from this kind of list.
                List<Common.KossooratCodes> KCListKarmozd = KC.GetKossooratCodes(Common.KossooratType.karmozd);
                bool ExistKarmozdKasrfCode = false;
                if (KCListKarmozd != null)
                    if (KCListKarmozd.Count >= 2)
                        ExistKarmozdKasrfCode = true;
                if (!ExistKarmozdKasrfCode) { FarsiMSGBox.Show("کدهای کسر مربوط به کارمزد در تعریف مناطق تنظیم نشده است"); return; }

            }
            db.RemoveCondition();
            //1395/05/16--10:21
            db.SetTableName("accounts");
            // The loan interest revenue account must exist in accounts, or the payment stops.
            db.SelectSql = "select * from accounts where accountid=" + AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId.ToString();
            DataSet dsKarmozd = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsKarmozd))
            {
                db.Clear();
                FarsiMSGBox.Show("حساب کارمزد در منوی تنظیمات حسابداری تنظیم نشده است.");
                return;
            }
            // Outside karmozd mode 1, the expense account for BelaAvaz loans must be set and must
            // be a leaf account (haschild=0).
            if (Common.LoanManager.NahveyeDaryaftKarmozd != 1)
            {
            if (AccountingEngin.AccountingVariables.HazinehBelaAvazAccountId <= 0)
            {
                db.Clear();
                FarsiMSGBox.Show("حساب هزینه برای وام های بلاعوض در منوی تنظیمات حسابداری تنظیم نشده است.");
                return;
            }
            else
            {
                db.RemoveCondition();
                db.SetTableName("accounts");
                db.SelectSql = "select * from accounts where accountid=" + AccountingEngin.AccountingVariables.HazinehBelaAvazAccountId.ToString() + " AND haschild=0";
                DataSet HazinehBelaAvaz = db.GetDataSet();
                if (commonFunction.isDataSetEmpty(HazinehBelaAvaz))
                {
                    db.Clear();
                    FarsiMSGBox.Show("حساب هزینه برای وام های بلاعوض در منوی تنظیمات حسابداری تنظیم نشده است.");
                    return;
                }
            }
            }
            db.Clear();
            frmProgress fp2 = new frmProgress();
            fp2.TopLevel = true;
            fp2.Show();
            Application.DoEvents();
            fp2.progressBar1.Maximum = 3;
            fp2.progressBar1.Value++;
            Application.DoEvents();
            //1395/05/12--11:37
            Int64 sumLoanRequest = getAllLoanAmountSum();
            fp2.Close();
            if (sumLoanRequest == 0)
            {
                FarsiMSGBox.Show("هيچ وامي در ليست انتخاب نشده است");
                return;
            }
            // Opens the payment method dialog. WhatSelect names the chosen radio button, and the
            // dialog also supplies DocDate for SavePayVam.
            LoanCenter.LoanAndShare.frmSelectHowPayLoan frm = new LoanAndShare.frmSelectHowPayLoan(true);
            frm.winState = common.vars.NEXT_STATE;
            frm.ShowDialog();
            if (frm.winState == common.vars.CANCEL_STATE)
                return;
            // Cheque path: the active cheque book must point to an existing bank account, and some
            // bank row must cover the total before the cheque form opens.
            if (frm.WhatSelect == "rdoPayWithCheque")
            {
                bool CheckBankMoneyOK = false;
                frmProgress fp7 = new frmProgress();
                fp7.TopLevel = true;
                fp7.Show();
                Application.DoEvents();
                fp7.progressBar1.Maximum = dgvBank.RowCount + 1;
                fp7.progressBar1.Value++;
                Application.DoEvents();
                AccountingEngin.ChequeManager CM = new AccountingEngin.ChequeManager();
                // The active cheque book of the center gives the bank account id, which is checked
                // for existence and a positive accountId.
                Int64 chbID = CM.getActiveChequeBook(AppSetting.LoanCenterID);
                AccountingEngin.ChequeBook cb = AccountingEngin.ChequeBook.GetChequeBook(chbID);
                AccountingEngin.AccountClass acc = AccountingEngin.Accounts.getAccountById(db, cb.bankAccountId);
                if (acc == null)
                {
                    FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                    return;
                }
                if (acc.accountId <= 0)
                {
                    FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                    return;
                }
                // CheckBankMoneyOK becomes true when at least one bank row has RemainAmount of at
                // least the total. For a total of 77,000,000 and rows of 50,000,000 and
                // 90,000,000, the second row passes. Balances are not added together across
                // accounts.
                foreach (DataGridViewRow dr in dgvBank.Rows)
                {
                    fp7.progressBar1.Value++; Application.DoEvents();
                    if (!(sumLoanRequest > Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[RemainAmount.Name].Value.ToString()))))
                        CheckBankMoneyOK = true;
                }
                fp7.Close();
                if (!CheckBankMoneyOK)
                {
                    FarsiMSGBox.Show("مبلغ پرداختي براي کل وام ها از مانده بانک بيشتر است");
                    return;
                }
                else
                {
                    String message = "صدور چک به منزله خاتمه عمليات است\nآيا مي خواهيد صدور چک را انجام دهيد؟";
                    // Issuing cheques ends the operation. The question defaults to No.
                    if (FarsiMSGBox.Show(message, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)//1395/05/12--11:40
                    {
                        // The cheque form gets dgv2 and this form. Inside this class every
                        // SavePayVam call passes null for cheques.
                        LoanCenter.frmIssueMultiChequesForLoan frm3 = new LoanCenter.frmIssueMultiChequesForLoan(AppSetting.LoanCenterID, dgv2, true, this, null);
                        frm3.Show();
                    }
                }

            }//1395/05/12--11:42  پرداخت وام با چک
            else if (frm.WhatSelect == "rdoPayWithInternalFish")
            {
                // Internal slip path: runs the same cheque-book and bank-balance checks as the
                // cheque path, then calls SavePayVam with no cheques and no creditor account.
                bool CheckBankMoneyOK = false;
                frmProgress fp8 = new frmProgress();
                fp8.TopLevel = true;
                fp8.Show();
                Application.DoEvents();
                fp8.progressBar1.Maximum = dgvBank.RowCount + 1;
                fp8.progressBar1.Value++;
                Application.DoEvents();
                AccountingEngin.ChequeManager CM = new AccountingEngin.ChequeManager();
                Int64 chbID = CM.getActiveChequeBook(AppSetting.LoanCenterID);
                AccountingEngin.ChequeBook cb = AccountingEngin.ChequeBook.GetChequeBook(chbID);
                AccountingEngin.AccountClass acc = AccountingEngin.Accounts.getAccountById(db, cb.bankAccountId);
                if (acc == null)
                {
                    fp8.Close();
                    FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                    return;
                }
                if (acc.accountId <= 0)
                {
                    fp8.Close();
                    FarsiMSGBox.Show("حساب بانک دسته چک جاری وجود ندارد دسته چک جاری را مجددا ویرایش کنید");
                    return;
                }
                foreach (DataGridViewRow dr in dgvBank.Rows)
                {
                    fp8.progressBar1.Value++; Application.DoEvents();
                    if (!(sumLoanRequest > Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[RemainAmount.Name].Value.ToString()))))
                        CheckBankMoneyOK = true;
                }
                fp8.Close();
                // When the bank check passes, SavePayVam runs with the dialog's DocDate and
                // creditor account 0.
                if (!CheckBankMoneyOK)
                {
                    FarsiMSGBox.Show("مبلغ پرداختي براي کل وام ها از مانده بانک بيشتر است");
                    return;
                }
                else
                    SavePayVam(null, frm.DocDate, 0);
            }
            else if (frm.WhatSelect == "rdoPayWithBestankaran")
            {
                // Creditor path: the general creditors account must be set. The user then picks a
                // sub-account, and its id goes to SavePayVam, which also enables the salary
                // option.
                if (AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId <= 0)
                {
                    FarsiMSGBox.Show("حساب بستانکاران را در منوی تنظیمات حسابداری انتخاب کنید");
                    return;
                }
                myAccountSelector = new AccountingEngin.frmSelectAccount(AccountingEngin.AccountingVariables.BestankaranMotefaregheAccountId.ToString(), true);
                myAccountSelector.ShowDialog();
                if (myAccountSelector.winState == vars.NEXT_STATE)
                {
                    AccountingEngin.AccountClass SelectedAccount = myAccountSelector.GetSelectedAccount();//1395/05/12--11:45
                    Int64 asnadDate = frm.DocDate;
                    // The document date comes from the payment dialog, not from the current date.
                    SavePayVam(null, asnadDate, SelectedAccount.accountId);//1395/05/14--10:09
                }
            }//1396/9/14
        }

        //1395/05/16--10:16
        //1395/05/15--10:07
        //1395/10/26--9:48
        public void SavePayVam(AccountingEngin.chequeClass[] cheques,Int64 IssueDate,Int64 BestankaranAccountID)
        {
            //1395/11/21
            Common.KossooratCodes KC = new Common.KossooratCodes();
            // Pays every dgv2 row under one document number. For each loan it sets vams to Payed,
            // may insert a VamKarmozdStates row, replaces the loan's deduction row and optional
            // karmozd and capital rows, and adds a PaymentLoanClass entry. After the loop it
            // creates the accounting document, prepares both bank lists and reloads the form.
            // Inside this class cheques is always null, and BestankaranAccountID above 0 enables
            // the salary-payment rows.
            List<Common.KossooratCodes> KCListKarmozd = KC.GetKossooratCodes(Common.KossooratType.karmozd);
            frmProgress fp4 = new frmProgress();
            fp4.progressBar1.Maximum = dgv2.Rows.Count + 1;
            fp4.TopLevel = true;
            fp4.Show();
            System.Windows.Forms.Application.DoEvents();
            // One kept-open connection to docs is used for the whole loop and passed to every
            // Form3Manager and Form4Manager call.
            DBAccess db1 = commonFunction.getDB("docs");
            db1.KeepConnection = true;//1395/05/12--10:33
            // The docId value obtained here is written into every vams, VamKarmozdStates and form3
            // row of this run, tying them together.
            Int64 asnadNo = db1.GetProperValue("docId");//1395/05/12--10:28
            db1.SetTableName("VamKarmozdStates");
            // The first VamKarmozdStates ID. It is raised by one after each insert, so each loan
            // in the run gets its own ID.
            Int64 IDVamKarmozdStates=db1.GetProperValue("ID");
            db1.SetTableName("vams");
            Int64 VamAmount = 0;
            List<AccountingEngin.PaymentLoanClass> PayVamList = new List<AccountingEngin.PaymentLoanClass>();
            Int64 MemberCode; Int64 HeirId; Int64 TransferToCapitalAmount;
            int HeirRow;
            DBAccess db2 = commonFunction.getDB();
            db2.KeepConnection = true;
            String LoanIDInString = "0";

            // Each row handles one loan. db1's table, fields and condition are reset or set before
            // each use, because the same object serves several tables in turn.
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                LoanIDInString = LoanIDInString + "," + dr.Cells[LoanID2.Name].Value?.ToString();
                fp4.progressBar1.Value++;
                // -1 marks an empty cell. MemberCode holds MemberId2, the member ID, while
                // BadhkariMemberCode holds the personnel code used for form3 rows, events and the
                // document.
                MemberCode = -1; HeirId = -1; HeirRow = -1;
                Int64 BadhkariMemberCode = -1;
                if (dr.Cells[personCode2.Name].Value != null)
                {
                    if (!dr.Cells[personCode2.Name].Value.ToString().Equals(""))
                    {
                        BadhkariMemberCode = Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString());
                    }
                }
                if (dr.Cells[MemberId2.Name].Value != null)
                {
                    if (!dr.Cells[MemberId2.Name].Value.ToString().Equals(""))
                    {
                        MemberCode = Convert.ToInt64(dr.Cells[MemberId2.Name].Value.ToString());
                    }
                }
                if (dr.Cells[HeirId2.Name].Value != null)
                {
                    if (!dr.Cells[HeirId2.Name].Value.ToString().Equals(""))
                    {
                        HeirId = Convert.ToInt64(dr.Cells[HeirId2.Name].Value.ToString());
                    }
                }
                HeirRow = -1;
                if (dr.Cells[HeirRow2.Name].Value != null)
                {
                    if (!dr.Cells[HeirRow2.Name].Value.ToString().Equals(""))
                    {
                        HeirRow = Convert.ToInt32(dr.Cells[HeirRow2.Name].Value.ToString());
                    }
                }
                
                // Amounts are read from the formatted grid cells with the separators stripped.
                TransferToCapitalAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[TransferToCapitalAmount2.Name].Value.ToString()));
                Int64 PaymentKharidCapacity = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                
                // KSA starts with the first-year fee from the Karmozd2 cell. In karmozd mode 1,
                // CalcVamKarmozd may replace it and fill KSAList with the fees for later years.
                Common.KarmozdSalhayeAti KSA = new Common.KarmozdSalhayeAti();
                KSA.amount = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Karmozd2.Name].Value.ToString()));
                List<Common.KarmozdSalhayeAti> KSAList = new List<Common.KarmozdSalhayeAti>();
                Int64 majmoKarmozdHarYear = 0;
                int KarmozdFee = 0; int Karmozd_div = 0;
                if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)
                {

                    // The stored fee is 1000 times the rate. A cell of 4000 gives 4. When the
                    // result differs from LoanManager.LoanFee, vams.KarmozdFee is rewritten as
                    // LoanFee times 1000 before the loan is paid.
                    double KarmozdFee_ziad = Convert.ToDouble(dr.Cells[KarmozdFee2.Name].Value.ToString()) / 1000;
                    double LoanFee3 = Convert.ToDouble(Common.LoanManager.LoanFee.ToString());
                    if (KarmozdFee_ziad != LoanFee3)
                    {
                        db1.RemoveCondition();
                        db1.ResetFieldCount();
                        db1.RemoveOrderBy();
                        db1.SetTableName("vams");
                        db1.ResetFieldCount();
                        db1.SetCondition("id=" + Convert.ToInt64(dr.Cells[LoanID2.Name].Value.ToString()).ToString());
                        db1.AddDouble("KarmozdFee", LoanFee3 * 1000);
                        db1.Update();
                        db1.RemoveCondition();
                    }
                    //1395/08/20
                    KarmozdFee = KC.GetKasrCode(KCListKarmozd, Common.KossooratType.karmozd, Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[RegionID2.Name].Value.ToString())));
                    // KarmozdDivision 0 is treated as 1, so the fee is always split into at least
                    // one part.
                    Karmozd_div = Convert.ToInt32(commonFunction.removeNonNumericChar(dr.Cells[KarmozdDivision2.Name].Value.ToString()));
                    if (Karmozd_div == 0) Karmozd_div = 1;
                    Int64 GhestAmount_haa = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[GhestAmount2.Name].Value.ToString()));
                    // Splits the fee from the loan amount, number of parts, instalment, fee rate
                    // and issue date into majmoKarmozdHarYear, the first-year KSA and the KSAList
                    // entries.
                    Common.LoanManager.CalcVamKarmozd(PaymentKharidCapacity, Karmozd_div, GhestAmount_haa, LoanFee3, IssueDate, ref majmoKarmozdHarYear, ref KSA, ref KSAList);

                }
                /*1395/05/16--11:45*/
                if (AccountingEngin.AccountingVariables.KarmozdReduceFromVam == 1)
                {
                    // Fee taken from the loan. For a 50,000,000 loan with a 2,000,000 fee,
                    // 48,000,000 is paid out and the stored amounts are unchanged.
                    VamAmount = PaymentKharidCapacity - KSA.amount;

                }
                else
                {
                    // Fee added to the loan. For 50,000,000 with a 2,000,000 fee, 50,000,000 is
                    // paid out and 52,000,000 is recorded as PaymentAmount and owed.
                    VamAmount = PaymentKharidCapacity;
                    PaymentKharidCapacity += KSA.amount;
                }
                // GhestAmountValue starts at this loan's instalment, and older open loans under
                // the same code are added to it below.
                Int64 GhestAmountValue = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[GhestAmount2.Name].Value.ToString()));
                 // 1396/03/06 بلاعوض
                int BelaAvaz = 0;
                // A missing, empty or non-numeric BelaAvaz cell stays 0.
                if (dr.Cells[BelaAvaz2.Name].Value != null)
                    if (dr.Cells[BelaAvaz2.Name].Value.ToString() != "")
                        int.TryParse(dr.Cells[BelaAvaz2.Name].Value.ToString(), out BelaAvaz);
                // Marks the loan Payed with the pay date, the karmozd mode, the current month and
                // year, SendToCenterState 1 and BelaAvaz.
                db1.SetTableName("vams");
                db1.ResetFieldCount();
                db1.SetCondition("id=" + Convert.ToInt64(dr.Cells[LoanID2.Name].Value.ToString()).ToString());
                db1.AddLong("LoanState", (Int64) Common.LoanState.Payed);
                db1.AddLong("PayDate", IssueDate);
                db1.AddLong("KarmozdWayBankMarkazi", (Int64)Common.LoanManager.NahveyeDaryaftKarmozd);
                Int64 TempNumber1 = 0;
                // A month or year of 0 or less from AppSetting is stored as 0.
                if (AppSetting.CurentMonth > 0) TempNumber1 = AppSetting.CurentMonth; db1.AddLong("PayMonth", TempNumber1);
                TempNumber1 = 0;
                if (AppSetting.CurentYear > 0) TempNumber1 = AppSetting.CurentYear; db1.AddLong("PayYear", TempNumber1);
                db1.AddLong("SendToCenterState", 1);//1396/8/20
                // 1396/03/06 بلاعوض
                db1.AddInteger("BelaAvaz", BelaAvaz);
                /*1395/08/24*/
                if (AccountingEngin.AccountingVariables.KarmozdReduceFromVam == 0)
                {
                    // PaymentAmount is rewritten only when the fee was added to the loan.
                    // RemainAmount is set to the full amount, or to 0 for a BelaAvaz loan.
                    db1.AddLong("PaymentAmount", PaymentKharidCapacity);
                    //1396/03/06 بلاعوض
                    if (BelaAvaz > 0)
                        db1.AddLong("RemainAmount", 0);
                    else
                        db1.AddLong("RemainAmount", PaymentKharidCapacity);
                }
                else
                {
                    //1396/03/06 بلاعوض
                    if(BelaAvaz>0)
                        db1.AddLong("RemainAmount",0);
                }
                //1396/9/14
                db1.AddLong("docId", asnadNo);
                // One Update writes all the fields added above under the loan's ID condition.
                db1.Update();
                /*1395/08/24*/
                if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)
                {
                    // In karmozd mode 1 each loan gets a VamKarmozdStates row with its document,
                    // number of parts, karmozd deduction code, period and first-year fee.
                    db1.RemoveCondition();
                    db1.SetTableName("VamKarmozdStates");
                    db1.ResetFieldCount();
                    db1.AddLong("ID",IDVamKarmozdStates);
                    db1.AddLong("VamId", Convert.ToInt64(dr.Cells[LoanID2.Name].Value.ToString()));
                    db1.AddLong("DocId", asnadNo);
                    db1.AddLong("KarmozdDivision", Karmozd_div);
                    db1.AddLong("KasrCode", KarmozdFee);
                    db1.AddLong("YearNo", AppSetting.CurentYear);
                    db1.AddLong("MonthNo", AppSetting.CurentMonth);
                    db1.AddLong("KarmozdAmount", KSA.amount);
                    db1.Insert();
                    IDVamKarmozdStates = IDVamKarmozdStates + 1;
                }
                // Starts the amount owed for this deduction code. Older open loans under the same
                // code are added to it below.
                Int64 BadhkariAmountHarMemberCode = PaymentKharidCapacity;
                PayVamList.Add(new AccountingEngin.PaymentLoanClass
                    (
                        BadhkariMemberCode,//شماره پرسنلي
                        HeirRow,//ردیف ورثه
                        Convert.ToInt64(PaymentKharidCapacity),//مبلغ وام
                        KSA,//مبلغ کارمزد در سال اول
                        KSAList,//لیست کارمزد سال های آتی
                        TransferToCapitalAmount,//انتقال به سپرده
                        dr.Cells[FirstAndLastName2.Name].Value.ToString(),//نام کامل 
                        int.Parse( dr.Cells[GhestCode2.Name].Value.ToString()),//کد کسر وام
                        KarmozdFee,
                        BelaAvaz
                      )
                    );



                // Finds the person's other Payed loans with the same deduction code, excluding
                // this one. It uses MemberId, or HeirId when the row has no member ID.
                String sql = "(MemberId=" + MemberCode.ToString() + ")AND(GhestCode=" + int.Parse(dr.Cells[GhestCode2.Name].Value.ToString()).ToString() + ")AND(LoanState=" + (int) Common.LoanState.Payed + ")AND(ID<>" + Convert.ToInt64(dr.Cells[LoanID2.Name].Value.ToString()).ToString() + ")";
                if (MemberCode<=0)
                {
                    sql = "(HeirId=" + HeirId.ToString()+ ")AND(GhestCode=" + int.Parse(dr.Cells[GhestCode2.Name].Value.ToString()).ToString() + ")AND(LoanState=" + (int)Common.LoanState.Payed + ")AND(ID<>" + Convert.ToInt64(dr.Cells[LoanID2.Name].Value.ToString()).ToString() + ")";
                }
                Common.LoanManager LM = new Common.LoanManager();
                // GetLoans runs on db2, the second connection, so db1's vams state is not
                // disturbed.
                Common.LoanClass[] loans = LM.GetLoans(db2, sql);
                Boolean findPersonNewLoan = false;
                if (loans != null)
                {
                    foreach (Common.LoanClass loan in loans)
                    {
                        // Only loans still owing add to the merged form3 totals. Finding one turns
                        // the action from Create into Edit.
                        if (loan.RemainAmount > 0)
                        {
                            GhestAmountValue += loan.GhestAmount;
                            PaymentKharidCapacity += loan.PaymentAmount;
                            BadhkariAmountHarMemberCode += loan.RemainAmount;
                            findPersonNewLoan = true;
                        }
                    }
                }
                Common.Form3ActionType action = Common.Form3ActionType.Create;
                Common.Form3Manager form3Manager = new Common.Form3Manager();
                form3Manager.db = db1;
                form3Manager.DBMustBeClosed = false;

                // The existing deduction row is read before it is replaced.
                Common.Form3Class f3Row = form3Manager.GetForm3Row(BadhkariMemberCode, HeirRow, Convert.ToInt32(dr.Cells[GhestCode2.Name].Value.ToString()));
                if (findPersonNewLoan)
                    action = Common.Form3ActionType.Edit;
                // The existing form3 row for person, heir row and code is deleted first, so the
                // merged totals replace it. For a BelaAvaz loan no new row is written, and the
                // existing row is kept while an older loan under the same code still owes.
                if (BelaAvaz <= 0 || !findPersonNewLoan)
                    form3Manager.DeleteForm3(BadhkariMemberCode, HeirRow, Convert.ToInt32(dr.Cells[GhestCode2.Name].Value.ToString()), false);
                if (BelaAvaz <= 0)
                    form3Manager.CreateNewRow(BadhkariMemberCode, Convert.ToInt32(dr.Cells[GhestCode2.Name].Value.ToString()), action, GhestAmountValue, PaymentKharidCapacity, BadhkariAmountHarMemberCode, HeirRow, Convert.ToInt64(dr.Cells[Order2.Name].Value.ToString()), AppSetting.CurentMonth, Common.Form3Operations.PayLoan, asnadNo);
                //1396/9/14
                //kasr karmozd az form3 
                if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)
                {
                    // In karmozd mode 1 a positive fee with a known karmozd deduction code
                    // replaces the person's karmozd deduction row, with the fee as instalment,
                    // amount and remainder.
                    if (KSA.amount > 0 && KarmozdFee > 0)
                    {
                        form3Manager.DeleteForm3(BadhkariMemberCode, HeirRow, KarmozdFee, false);
                        form3Manager.CreateNewRow(BadhkariMemberCode, KarmozdFee, Common.Form3ActionType.Create, KSA.amount, KSA.amount, KSA.amount, HeirRow, Convert.ToInt64(dr.Cells[Order2.Name].Value.ToString()), AppSetting.CurentMonth, Common.Form3Operations.SetKarmozd, asnadNo);
                    }
                }
                // When part of the loan goes to capital, the person's first deduction code is used
                // as the capital code. Its deduction row is replaced with the old credit plus the
                // transfer.
                if (TransferToCapitalAmount > 0)//1395/05/15--10:07
                {
                    AccountingEngin.BalanceManager BM_30 = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                    Int64 mablaghSepordePerHavale = 0;
                    int CapitalKasrCode = 0;
                    Int64 NetCreditAmount = 0;
                    if (MemberCode > 0)
                    {
                        Common.MemberClass member = LM.GetMember(BadhkariMemberCode);
                        // DeductionsCode[0] is taken as the capital deduction code, and its
                        // ShredShareAmount as the monthly capital instalment.
                        CapitalKasrCode = (int)member.DeductionsCode[0].DeductionsCodeID;
                        Int64 CapitalKasrId = AccountingEngin.Accounts.getPersonAccountId(BadhkariMemberCode, 0, db1, CapitalKasrCode);
                        mablaghSepordePerHavale = member.DeductionsCode[0].ShredShareAmount;
                        AccountingEngin.AccountBalanceClass ab30 = BM_30.getAccountBalance(CapitalKasrId, AccountingEngin.AccountingVariables.FiscalYearId, true, db1);
                        decimal creditorRemain30 = default(decimal);//1394/09/01
                        // The credit balance is creditor minus debtor remain. A balance of zero
                        // makes the new row a Create, otherwise an Edit.
                        if (ab30 != null)
                            creditorRemain30 = ab30.creditorRemain - ab30.debtorRemain;
                        if (creditorRemain30 == 0)
                            action = Common.Form3ActionType.Create;
                        else action = Common.Form3ActionType.Edit;
                        form3Manager.db = db1;
                        form3Manager.DBMustBeClosed = false;
                        f3Row = form3Manager.GetForm3Row(BadhkariMemberCode, HeirRow, CapitalKasrCode);
                        form3Manager.DeleteForm3(BadhkariMemberCode, HeirRow, CapitalKasrCode, false);
                         // With 12,000,000 already credited and a 3,000,000 transfer, the new row
                         // carries 15,000,000 as both amount and remainder.
                         NetCreditAmount = (Int64)creditorRemain30 + TransferToCapitalAmount ;
                        form3Manager.CreateNewRow(BadhkariMemberCode, CapitalKasrCode, action, mablaghSepordePerHavale, NetCreditAmount, NetCreditAmount, HeirRow, -1, AppSetting.CurentMonth, Common.Form3Operations.IncreaseCapital, asnadNo);
                    }
                    else
                    {
                        // Heir branch of the same capital update. The heir is found by personnel
                        // code and heir row.
                        Common.HeirClass heir = LM.GetHeir(BadhkariMemberCode, HeirRow);
                        CapitalKasrCode = (int)heir.DeductionsCode[0].DeductionsCodeID;
                        Int64 CapitalKasrId = AccountingEngin.Accounts.getPersonAccountId(BadhkariMemberCode, 0, db1, CapitalKasrCode);
                        mablaghSepordePerHavale = heir.DeductionsCode[0].ShredShareAmount;
                        AccountingEngin.AccountBalanceClass ab30 = BM_30.getAccountBalance(CapitalKasrId, AccountingEngin.AccountingVariables.FiscalYearId, true, db1);
                        decimal creditorRemain30 = default(decimal);//1394/09/01
                        if (ab30 != null)
                            creditorRemain30 = ab30.creditorRemain - ab30.debtorRemain;
                        if (creditorRemain30 == 0)
                            action = Common.Form3ActionType.Create;
                        else action = Common.Form3ActionType.Edit;
                        form3Manager.db = db1;
                        form3Manager.DBMustBeClosed = false;
                        f3Row = form3Manager.GetForm3Row(BadhkariMemberCode, HeirRow, CapitalKasrCode);
                        form3Manager.DeleteForm3(BadhkariMemberCode, HeirRow, CapitalKasrCode, false);
                        NetCreditAmount = (Int64)creditorRemain30 + TransferToCapitalAmount;
                        form3Manager.CreateNewRow(BadhkariMemberCode, CapitalKasrCode, action, mablaghSepordePerHavale, NetCreditAmount, NetCreditAmount, HeirRow, -1, AppSetting.CurentMonth, Common.Form3Operations.IncreaseCapital, asnadNo);
                    }
                }
                // Salary payment rows are written only on the creditor path with PayWithSallary
                // checked. The person's form4 row is replaced.
                if (BestankaranAccountID > 0)
                {
                    if (PayWithSallary.Checked)
                    {//1395/09/09
                        Common.Form4Manager F4Manager = new Common.Form4Manager();
                        F4Manager.db = db1;
                        F4Manager.DBMustBeClosed = false;
                        F4Manager.DeleteForm4(Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString()), HeirRow);
                        // The amount is what reaches the person: the paid loan minus the part
                        // moved to capital.
                        F4Manager.CreateNewRow(Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString()), VamAmount - TransferToCapitalAmount, HeirRow);
                    }
                }
                // Logs the payment with the personnel code and the recorded loan amount.
                common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام",
                    "پرداخت وام " + dr.Cells[FirstAndLastName2.Name].Value.ToString(),
                    BadhkariMemberCode,
                    Convert.ToInt64(PaymentKharidCapacity),
                    common.EventLogOperation.Insert));
            }

            // Both connections are released before the accounting document is created.
            db1.DisConnect(); db1.Clear();
            db2.Clear();
            fp4.progressBar1.Value++;
            AccountingEngin.LoanCenterDocWorker DocWorker= new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);
            // One payment document is built from every loan in PayVamList for the current month
            // and issue date. Its docNo is shown in the final message.
            AccountingEngin.docClass doc = DocWorker.CreatePaymentLoanDoc(AppSetting.CurentMonth, IssueDate, PayVamList.ToArray(), null, cheques, AppSetting.SandooghType, BestankaranAccountID);
            // Both bank lists are built while dgv2 still holds the paid rows, which is why these
            // calls come before dgv2.Rows.Clear.
            PrintBankInfo(true);
            PrintBankInfo(false);
            mnuPrintList.Enabled = true;
            // The paid loans are now Payed in vams, so the LoadData call below would not bring
            // them back into either grid.
            dgv2.Rows.Clear();
            LoadBankRemains();
            // Reloads both grids and the bank balances after payment.
            LoadData();          
            fp4.Close();
            String msg = "عمليات با موفقيت انجام گرديد";
            msg += "\nليست مبالغ پرداختي براي چاپ آماده گرديد ";
            msg = msg + "\nسند حسابداري مربوطه با شماره " + doc.docNo + " ايجاد گرديد";
            msg += "\n";
            FarsiMSGBox.Show(msg);
        }

        //1395/05/15--9:15
        private void editRequestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu edit item reuses the double-click handler, which edits the selected
            // dgv1 row.
            dgv1_DoubleClick(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Moves the last pay-list row back to the front of the queue. The loan state is set to
            // Request, and the row is rebuilt from the view and inserted as dgv1.Rows[0].
            if (dgv2.Rows.Count == 0) return;
            DataGridViewRow dr = dgv2.Rows[dgv2.Rows.Count - 1];
            Int64 loanId = Convert.ToInt64(dr.Cells[LoanID2.Name].Value.ToString());
            DBAccess db = commonFunction.getDB("vams");
            db.SetCondition("ID=" + loanId.ToString());
            // The state returns to Request. The loan keeps its stored OrderNumber.
            db.AddLong("LoanState", (int) Common.LoanState.Request);
            db.Update();
            db.RemoveCondition();
            //1395/10/06--10:23

            String whereStr = " WHERE ID=" + loanId.ToString();
            String SQL = "";
            if (AppSetting.LoanCenterID == 2300)
                SQL = SelectSQL + whereStr;
            else
                SQL = SelectSQL2 + whereStr;
            DataSet DS = new DataSet();
            DS = getData(SQL);//1395/08/25
            dgv2.Rows.Remove(dr);
            // Inserting at index 0 puts the returned loan at the head of the queue, so the next
            // btnAdd takes it first.
            dgv1.Rows.Insert(0, 1);
            dr = dgv1.Rows[0];
            // UpdateGridRow1 recomputes errors, but the lines below then clear all three flags and
            // paint the row white, so the returned loan is not blocked. Any error tooltip set by
            // UpdateGridRow1 stays.
            UpdateGridRow1(db, DS.Tables[0].Rows[0], dr);
            //1395/08/25
            dr.Cells[HasError1.Name].Value = "0";
            dr.Cells[HasError2.Name].Value = "0";
            dr.Cells[HasError3.Name].Value = "0";
            dr.DefaultCellStyle.BackColor = Color.White;
            //1395/08/25
            Int64 Amount3 = Convert.ToInt64( commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString()));
            // Logs the removal with the amount read back from the rebuilt dgv1 row.
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام",
                   "حذف از ليست و خروج از نوبت " + dr.Cells[FirstAndLastName.Name].Value.ToString(),
                   Convert.ToInt64(dr.Cells[PersonCode.Name].Value.ToString()),
                   Amount3,
                   common.EventLogOperation.Update));
            ShowAllLoanSum();
            db.Clear();
        }
        //1395/10/6
        //1397/8/28
        private void btnAddOutOfOrder_Click(object sender, EventArgs e)
        {
            // Moves every checked dgv1 row to the pay list regardless of queue position. The first
            // pass refreshes the guarantor flag and counts the checked rows. The second pass
            // accepts each checked row.
            int SelectedCount = 0;
            Int64 SelectedRequestAmount = 0;
            frmProgress fp5 = new frmProgress();
            fp5.TopLevel = true;
            fp5.Show();
            Application.DoEvents();
            fp5.progressBar1.Maximum = dgv1.Rows.Count + 1;
            fp5.progressBar1.Value++;
            Application.DoEvents();
            DBAccess db = commonFunction.getDB("vams");
            db.KeepConnection = true;
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                // With chkZamen checked, all three flags are cleared. Otherwise only HasError1 is
                // refreshed.
                if (chkZamen.Checked)
                {
                    dr.Cells[HasError1.Name].Value = "0";
                    dr.Cells[HasError2.Name].Value = "0";
                    dr.Cells[HasError3.Name].Value = "0";
                }
                else
                {
                    //1395/10/26--9:45
                    bool hasError1 = HasErrorType1(db, Convert.ToInt64(dr.Cells[LoanID.Name].Value.ToString()));
                    bool hasError2 = false;
                    dr.Cells[HasError1.Name].Value = hasError1 ? "1" : "0";//1395/11/05--8:49
                    if (!hasError1) hasError2 = HasErrorType2(db, Convert.ToInt64(dr.Cells[LoanID.Name].Value.ToString()));
                }
                fp5.progressBar1.Value++; Application.DoEvents();
                // The cast needs a bool in every IsChecked cell, which UpdateGridRow1 and
                // AddRowToGrid1 set.
                if ((bool)dr.Cells[IsChecked.Name].Value)
                {
                    SelectedCount++;
                    SelectedRequestAmount+= Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString())) - Convert.ToInt64( commonFunction.removeNonNumericChar(dr.Cells[Karmozd.Name].Value.ToString()));
                }
            }
            fp5.Close();
            if (SelectedCount == 0) return;
            // When the only checked row is the head of the queue, the normal btnAdd path runs,
            // including its error-flag check.
            if (SelectedCount == 1 && (bool)dgv1.Rows[0].Cells[IsChecked.Name].Value)
            {
                btnAdd_Click(sender, e);
                return;
            }
            
            frmProgress fp2 = new frmProgress();
            fp2.TopLevel = true;
            fp2.Show();
            Application.DoEvents();
            fp2.progressBar1.Maximum = dgv1.Rows.Count + 1;
            fp2.progressBar1.Value++;
            Application.DoEvents();
            // In this path the error flags are not checked. Each checked row only needs its
            // deduction code defined in its region.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                fp2.progressBar1.Value++; Application.DoEvents();
                if ((bool)dr.Cells[IsChecked.Name].Value)
                {
                    // A failure stops the loop. Rows accepted before it stay Accepted in vams and
                    // in dgv2, and the return skips the reload below.
                    if (!VerifyExistGhestCodeInRegion(dr))
                    { db.DisConnect(); db.Clear(); return; }

                    Int64 loanId = Convert.ToInt64(dr.Cells[LoanID.Name].Value.ToString());
                    db.ResetFieldCount();
                    db.SetTableName("vams");
                     
                    db.SetCondition("ID=" + loanId.ToString());
                    db.AddLong("LoanState", (int)Common.LoanState.Accepted);
                    db.Update();
                    db.RemoveCondition();
                    String whereStr = " WHERE ID=" + loanId.ToString();
                    String SQL = "";
                    if (AppSetting.LoanCenterID == 2300)
                        SQL = SelectSQL + whereStr;
                    else
                        SQL = SelectSQL2 + whereStr;
                    DataSet DS = new DataSet();
                    DS = getData(SQL);//1395/08/25
                    common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام",
                            "پذيرش وام  و افزودن به ليست " + dr.Cells[FirstAndLastName.Name].Value.ToString(),
                            Convert.ToInt64(dr.Cells[PersonCode.Name].Value.ToString()),
                            Convert.ToInt64( commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString())),
                            common.EventLogOperation.Update));
                    // The accepted loan is appended to dgv2 from a fresh read. Its dgv1 row stays
                    // until the reload.
                    AddRowToGrid2(DS.Tables[0].Rows[0]);
                }
            }
            // Both grids are then rebuilt: by LoadData directly, or through the amount-type combo
            // in multi-type mode.
            db.DisConnect(); db.Clear();
            fp2.Close();
            //1396/8/21
             
                if (Common.LoanManager.UseSingleVamType)
                {
                    LoadData();
                }
                else
                {
                    Common.VamAmountTypeClass.FillCombo(cmbVamTypeAmount, false, Common.LoanManager.VamAmountTypes[0].ID);
                }
        }
        //1395/10/6
        //1397/8/28
        private void btnDeleteOutOfOrder_Click(object sender, EventArgs e)
        {
            // Returns every checked dgv2 loan to the queue. Each one gets LoanState Request, is
            // appended to dgv1 without error checks, and the grids are then reloaded.
            if (dgv2.Rows.Count == 0) return;
            int SelectedCount = 0;
            Int64 SelectedRequestAmount = 0;
            frmProgress fp6 = new frmProgress();
            fp6.TopLevel = true;
            fp6.Show();
            Application.DoEvents();
            fp6.progressBar1.Maximum = dgv2.Rows.Count + 1;
            fp6.progressBar1.Value++;
            Application.DoEvents();
            for (int i = 0; i < dgv2.Rows.Count; i++)
            {
                fp6.progressBar1.Value++; Application.DoEvents();
                DataGridViewRow dr = dgv2.Rows[i];
                // The first pass only counts checked rows. With none, no database work is done.
                if ((bool)dr.Cells[IsChecked2.Name].Value)
                {
                    SelectedCount++;
                    SelectedRequestAmount += Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString())) - Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Karmozd2.Name].Value.ToString()));
                }
            }
            fp6.Close();
            if (SelectedCount == 0) return;
            
            DBAccess db = commonFunction.getDB("vams");
            db.KeepConnection = true;
            
            frmProgress fp = new frmProgress();
            fp.TopLevel = true;
            fp.Show();
            Application.DoEvents();
            fp.progressBar1.Maximum = dgv2.Rows.Count + 1;
            fp.progressBar1.Value++;
            Application.DoEvents();
            // foreach is safe here because dgv2 rows are not removed in this loop. The reload
            // below rebuilds both grids.
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                fp.progressBar1.Value++; Application.DoEvents();
                if ((bool)dr.Cells[IsChecked2.Name].Value)
                {
                    Int64 loanId = Convert.ToInt64(dr.Cells[LoanID2.Name].Value.ToString());
                    db.ResetFieldCount();
                    db.SetTableName("vams");
                    
                    db.SetCondition("ID=" + loanId.ToString());
                    // The state goes back to Request, so the loan appears in dgv1 on the next
                    // load.
                    db.AddLong("LoanState", (int) Common.LoanState.Request);
                    db.Update();
                    db.RemoveCondition();
                    String whereStr = " WHERE ID=" + loanId.ToString();
                    String SQL = "";
                    if (AppSetting.LoanCenterID == 2300)
                        SQL = SelectSQL + whereStr;
                    else
                        SQL = SelectSQL2 + whereStr;
                    DataSet DS = new DataSet();
                    DS = getData(SQL);//1395/08/25
                    Int64 Amount4 = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                    common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام",
                           "حذف از ليست و خروج از نوبت " + dr.Cells[FirstAndLastName2.Name].Value.ToString(),
                           Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString()),
                           Amount4,
                           common.EventLogOperation.Update));
                    // AddRowToGrid1 adds the row without error flags, so the cleared state lasts
                    // only until the reload.
                    AddRowToGrid1(DS.Tables[0].Rows[0]);
                   
                }
            }
            // Releases the kept connection before reloading, in the same way as btnAddOutOfOrder.
            db.DisConnect(); db.Clear();
            fp.Close();
            
            //1396/8/21
            if (Common.LoanManager.UseSingleVamType)
            {
                LoadData();
            }
            else
            {
                Common.VamAmountTypeClass.FillCombo(cmbVamTypeAmount, false, Common.LoanManager.VamAmountTypes[0].ID);
            }
        }
        //1395/10/6
        private void btnSelectAutoPersons_Click(object sender, EventArgs e)
        {
            // Fills the pay list from the head of the queue until the next loan would push the net
            // total above the amount typed in txtAllPaymentAmount.
            if (dgv1.Rows.Count == 0) return;
            // An amount of "0" or empty is refused and focus returns to the box.
            if (txtAllPaymentAmount.Text.Equals("0") || txtAllPaymentAmount.Text.Equals(""))
            {
                txtAllPaymentAmount.Focus();
                FarsiMSGBox.Show("مبلغ پرداختي براي کل وام ها را مشخص نمائيد");
                return;
            }
            //1395/09/15
            while (dgv1.Rows.Count > 0)
            {
                // Always the head row. A head with any error flag stops the loop with the row
                // selected.
                DataGridViewRow dr = dgv1.Rows[0];
                Int64 VamAmount2 = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString())) - Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Karmozd.Name].Value.ToString()));
                if (dr.Cells[HasError1.Name].Value != null)
                    if (dr.Cells[HasError1.Name].Value.Equals("1"))
                    {
                        dr.Selected = true;
                        FarsiMSGBox.Show("قبل از انتخاب وام خطاي آنرا برطرف نمائيد");
                        return;
                    }
                if (dr.Cells[HasError2.Name].Value != null)
                    if (dr.Cells[HasError2.Name].Value.Equals("1"))
                    {
                        dr.Selected = true;
                        FarsiMSGBox.Show("قبل از انتخاب وام خطاي آنرا برطرف نمائيد");
                        return;
                    }
                if (dr.Cells[HasError3.Name].Value != null)
                    if (dr.Cells[HasError3.Name].Value.Equals("1"))
                    {
                        dr.Selected = true;
                        FarsiMSGBox.Show("قبل از انتخاب وام خطاي آنرا برطرف نمائيد");
                        return;
                    }
                // Stops before going over the budget. With a 100,000,000 budget, 60,000,000
                // already listed and a head loan of 50,000,000 minus a 2,000,000 fee, 108,000,000
                // would exceed it, so the loop breaks.
                if ((VamAmount2 + getAllLoanAmountSum()) > Convert.ToInt64((commonFunction.removeNonNumericChar(txtAllPaymentAmount.Text))))
                {
                    break;
                }
                // The loop stops when btnAdd_Click leaves dgv1.Rows[0] in place.
                int rowCountBefore = dgv1.Rows.Count;
                btnAdd_Click(sender, e);
                if (dgv1.Rows.Count == rowCountBefore)
                    break;
            }
        }
        //1395/10/6
        private void button3_Click(object sender, EventArgs e)
        {
            // Closes the form.
            this.Close();
        }

        //1395/10/26
        private void mnuClose_Click(object sender, EventArgs e)
        {
            // Also closes the form.
            this.Close();
        }

        //1395/12/27
        private void printRetierdListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the retired-staff bank list only after PrintBankInfo(true) registered rows for
            // it.
            if (HasRetierdListPrint)
            {
                stiReport1.Show();
            }
        }

        //1395/12/27
        private void printOtherListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the other-staff bank list only after PrintBankInfo(false) registered rows for
            // it.
            if (HasOtherPersonListPrint)
            {
                stiReport2.Show();
            }
        }

        //1396/7/20
        private void PrintBankInfo(bool IsRetired)
        {
            // Builds the bank transfer list for one group from dgv2. IsRetired true takes rows
            // whose region has IsRetired set, and false takes the other rows. Each line has the
            // name, the amount less the fee, and the account number. The list, its total and its
            // count go to stiReport1 or stiReport2, and the matching print flag is set.
            DBAccess db = commonFunction.getDB("ActiveRegions");
            db.KeepConnection = true;
            Int64 allLoanSumme = 0;
            int count = 0;
            DataTable PrintTable = new DataTable();
            DataColumn NameAndFamily = new DataColumn("NameAndFamily", typeof(String));//1391/10/27
            DataColumn Monye = new DataColumn("Monye", typeof(String));
            DataColumn Account = new DataColumn("Account", typeof(String));
            PrintTable.Columns.Add(NameAndFamily);
            PrintTable.Columns.Add(Monye);
            PrintTable.Columns.Add(Account);
            Int64 monye_haa = 0;
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                Int64 regionId = 0;
                // A region ID that cannot be parsed stays 0.
                Int64.TryParse(dr.Cells[RegionID2.Name].Value.ToString(), out regionId);
                db.SetCondition("ID=" + regionId.ToString());
                // Each row reads its region's IsRetired flag through the kept ActiveRegions
                // connection.
                if (db.GetBool("IsRetired") == IsRetired)//1391/08/18
                {
                    // The listed amount is the loan minus its fee, the same net figure as
                    // getAllLoanAmountSum.
                    monye_haa = Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString())) - Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Karmozd2.Name].Value.ToString()));
                    DataRow newR = PrintTable.NewRow();
                    newR["NameAndFamily"] = dr.Cells[FirstAndLastName2.Name].Value.ToString();
                    newR["Monye"] = commonFunction.changeToCurencyText(monye_haa.ToString());
                    newR["Account"] = dr.Cells[AcountNum2.Name].Value.ToString();
                    PrintTable.Rows.Add(newR);
                    allLoanSumme += monye_haa;//1391/08/15
                    count++;

                }
            }
            // The flag is cleared first, so a run with no matching rows also disables the earlier
            // report for this group.
            if (IsRetired)
                HasRetierdListPrint = false;
            else
                HasOtherPersonListPrint = false;
            // The report is loaded and filled only when at least one row matched.
            if (count > 0)
            {
                if (IsRetired)
                    HasRetierdListPrint = true;
                else
                    HasOtherPersonListPrint = true;

                if (IsRetired)
                {
                    // Loads the encrypted report layout from resources before setting its
                    // variables and data.
                    stiReport1.LoadEncryptedReport(LoanCenter.Properties.Resources.BankReport, "REPORT_PASSWORD_PLACEHOLDER");//1395/12/03
                    String RegionName = "";
                    try
                    {
                        // A failure to read the base region leaves the region name empty instead
                        // of stopping the print.
                        RegionName = Regions.GetBaseRegion().Title;//1391/10/10
                    }
                    catch { }

                    String Title = "ليست واريزي هاي صندوق وام ضرورري ماه " + AppSetting.CurentMonth.ToString() + " سال" + AppSetting.CurentYear.ToString() + " بازنشستگان " + RegionName;
                    stiReport1.Dictionary.Variables["Title"].Value = Title;//1391/08/25
                    stiReport1.Dictionary.Variables["SumTotal"].Value = allLoanSumme.ToString();
                    stiReport1.Dictionary.Variables["Count"].Value = count.ToString();
                    // The table is registered as "data", and DataBand1 is bound to that name so
                    // the band iterates its rows.
                    stiReport1.RegData("data", PrintTable);
                    ((Stimulsoft.Report.Components.StiDataBand)stiReport1.Pages[0].Components["DataBand1"]).DataSourceName = "data";
                }
                else
                {
                    // Same layout and data binding as the retired branch, for the other staff
                    // list.
                    stiReport2.LoadEncryptedReport(LoanCenter.Properties.Resources.BankReport, "REPORT_PASSWORD_PLACEHOLDER");//1395/12/03
                    String RegionName = "";
                    try
                    {
                        RegionName = Regions.GetBaseRegion().Title;//1391/10/10
                    }
                    catch { }
                    String Title = "ليست واريزي هاي صندوق وام ضرورري ماه " + AppSetting.CurentMonth.ToString() + " سال" + AppSetting.CurentYear.ToString() + " کارمندان " + RegionName;
                    stiReport2.Dictionary.Variables["Title"].Value = Title;
                    stiReport2.Dictionary.Variables["SumTotal"].Value = allLoanSumme.ToString();
                    stiReport2.Dictionary.Variables["Count"].Value = count.ToString();
                    stiReport2.RegData("data", PrintTable);
                    ((Stimulsoft.Report.Components.StiDataBand)stiReport2.Pages[0].Components["DataBand1"]).DataSourceName = "data";//1395/12/25
                }
            }
            db.DisConnect(); db.Clear();
        }

        //1396/10/16
        private RegionClass[] getAllRegions()
        {
            // Collects the distinct region IDs of dgv2 rows in first-seen order and returns them
            // as RegionClass objects, or null when there are none.
            List<Int64> AllRegions = new List<Int64>();
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                // While btnIssueCheque is disabled, only rows painted LightGreen are counted.
                if (!btnIssueCheque.Enabled)
                {
                    if (dr.DefaultCellStyle.BackColor != Color.LightGreen) continue;
                }
                Int64 RegionID = Convert.ToInt64(dr.Cells["RegionID2"].Value.ToString());
                // IndexOf keeps each region once.
                if (AllRegions.IndexOf(RegionID) == -1)
                    AllRegions.Add(RegionID);
            }
            // No rows, or no qualifying rows, gives null. btnPrint then prints nothing.
            if (AllRegions.Count == 0) return null;
            RegionClass[] RegionsList = new RegionClass[AllRegions.Count];
            for (int i = 0; i < AllRegions.Count; i++)
            {
                // Each region is looked up by ID. The array order follows the order of first
                // appearance in dgv2.
                RegionsList[i] = Regions.GetRegionById(AllRegions[i]);
            }
            return RegionsList;
        }
        //1396/10/16
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the pay list grouped by region. Each region starts with a separator row
            // carrying its title, followed by its rows with the gross amount, the net deposit, and
            // the account, national code and phone.
            if (dgv2.Rows.Count == 0) return;
            RegionClass[] Regions = this.getAllRegions();
            if (Regions == null) return;
            DataTable dt = new DataTable();
            dt.Columns.Add("RowIndex");
            dt.Columns.Add("RegionCode");
            dt.Columns.Add("PersonCode");
            dt.Columns.Add("NameAndFamily");
            dt.Columns.Add("VamAmount");
            dt.Columns.Add("VarizAmount");
            dt.Columns.Add("AccountNo");
            dt.Columns.Add("NationalCode");
            dt.Columns.Add("PhoneNum");
            dt.Columns.Add("RegionTitle");
            
            DataRow dr = null;
           
            // Row numbering runs across all regions rather than restarting for each region.
            int Row = 1;
            Int64 VamAmount;
            foreach (RegionClass r in Regions)
            {
                // The separator row fills the other columns with "=" marks and puts the region
                // title in NameAndFamily.
                dr = dt.NewRow();
                dr["RowIndex"] = "======";
                dr["RegionCode"] = "======";
                dr["PersonCode"] = "======";
                dr["NameAndFamily"] = commonFunction.getFarsiText(r.Title);
                dr["VamAmount"] = "===============";
                dr["VarizAmount"] = "===============";
                dr["AccountNo"] = "===============";
                dr["NationalCode"] = "===============";
                dr["PhoneNum"] = "===============";
                dt.Rows.Add(dr);
                foreach (DataGridViewRow dr2 in dgv2.Rows)
                {
                    // Region IDs are compared as strings, and the same LightGreen filter applies
                    // as in getAllRegions.
                    if (!dr2.Cells["RegionID2"].Value.ToString().Equals(r.ID.ToString())) continue;
                    if (!btnIssueCheque.Enabled)
                    {
                        if (dr2.DefaultCellStyle.BackColor != Color.LightGreen) continue;
                    }
                    dr = dt.NewRow();
                    dr["RowIndex"] = commonFunction.getFarsiText(Row.ToString());
                    dr["RegionCode"] = commonFunction.getFarsiText(r.Code.ToString());
                    dr["PersonCode"] = commonFunction.getFarsiText(dr2.Cells[personCode2.Name].Value.ToString());
                    dr["NameAndFamily"] = commonFunction.getFarsiText(dr2.Cells[FirstAndLastName2.Name].Value.ToString());
                    dr["VamAmount"] = commonFunction.getFarsiText(dr2.Cells[Amount2.Name].Value.ToString());
                    // The deposit is the loan minus its fee. A 50,000,000 loan with a 2,000,000
                    // fee shows 48,000,000.
                    VamAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(dr2.Cells[Amount2.Name].Value.ToString()));
                    VamAmount -= Convert.ToInt64(commonFunction.removeNonNumericChar(dr2.Cells[Karmozd2.Name].Value.ToString()));
                    dr["VarizAmount"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(VamAmount.ToString()));
                    dr["AccountNo"] = commonFunction.getFarsiText(dr2.Cells[AcountNum2.Name].Value.ToString());
                    dr["NationalCode"] = commonFunction.getFarsiText(dr2.Cells[NationalCode2.Name].Value.ToString());
                    dr["PhoneNum"] = commonFunction.getFarsiText(dr2.Cells[PhoneNum2.Name].Value.ToString());
                    dt.Rows.Add(dr);
                    Row++;
                }
            }
            // Loads the encrypted check-list layout before setting the title, the date and the
            // data.
            PrintVamCheckList.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintVamCheckList, "REPORT_PASSWORD_PLACEHOLDER");
            PrintVamCheckList.Dictionary.Variables["TitleReport"].Value = "لیست پرداخت وام در " + Common.CF.GetMonthName(AppSetting.CurentMonth) + " ماه , سال " + commonFunction.getFarsiText(AppSetting.CurentYear.ToString());
            // The print date and time come from DateTimeManager and are converted with
            // getFarsiText.
            PrintVamCheckList.Dictionary.Variables["CurrentDate"].Value = "تاریخ سیستم: " + commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(System.DateTimeManager.GetNowDateLong())) + " ساعت: " + commonFunction.getFarsiText(System.DateTimeManager.ChangeTime((int)System.DateTimeManager.GetNowTime()).ToString());
            PrintVamCheckList.RegData("data", dt);
            ((Stimulsoft.Report.Components.StiDataBand)PrintVamCheckList.Pages[0].Components["DataBand1"]).DataSourceName = "data";
            PrintVamCheckList.Show();
        }

        //1397/08/19
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
            // Toggles the dgv1 checkbox on each content click. Clicks on the header (row -1) are
            // ignored.
            if (e.ColumnIndex == IsChecked.Index)
            {
                if (e.RowIndex == -1) return;
                // The toggle is written directly to the cell value, so selection counts read it
                // without waiting for an edit to be committed.
                dgv1.Rows[e.RowIndex].Cells[IsChecked.Name].Value = !(bool) dgv1.Rows[e.RowIndex].Cells[IsChecked.Name].Value;
            }
        }

        //1398/04/03
        private void btnExchangeOrder_Click(object sender, EventArgs e)
        {
            // Swaps the queue order of exactly two checked dgv1 rows. The first two checked rows
            // in grid order are recorded.
            int SelectedCount = 0;
            int SelectedRowInd1 = 0;
            int SelectedRowInd2 = 0;
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if ((bool)dr.Cells[IsChecked.Name].Value)
                {
                    SelectedCount++;
                    if (SelectedCount == 1)
                    {
                        SelectedRowInd1 = dr.Index;
                    }
                    else if (SelectedCount == 2)
                    {
                        SelectedRowInd2 = dr.Index;
                    }
                }
            }
            // Zero, one, or more than two checked rows each show a message and nothing is swapped.
            if (SelectedCount == 0)
            {
                common.FarsiMSGBox.Show("براي جابجائي بايد 2 نفر را در ليست انتخاب نمائيد");
            }
            else if (SelectedCount == 1)
            {
                common.FarsiMSGBox.Show("براي جابجائي بايد 2 نفر را در ليست انتخاب نمائيد");
            }
            else if (SelectedCount > 2)
            {
                common.FarsiMSGBox.Show("براي جابجائي بايد فقط 2 نفر را در ليست انتخاب نمائيد");
            }
            else if (common.FarsiMSGBox.Show("آيا از جابجائي نوبت اين دو نفر مطمئن هستيد؟", "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
            {
                // After the user confirms (default No), ExchangeRows swaps the OrderNumber of the
                // two rows in vams and their contents in the grid.
                ExchangeRows(dgv1.Rows[SelectedRowInd1], dgv1.Rows[SelectedRowInd2]);
            }
        }

        //1396/11/15--006
        private void gotoCell(DataGridView dgv, int rowInd, String cellName)
        {
            // Moves the current cell to the named cell of a row. An index past the end is ignored.
            if (rowInd > dgv.Rows.Count - 1) return;
            // Setting CurrentCell can throw, and the exception is ignored so a failed jump does
            // nothing.
            try
            {
                dgv.CurrentCell = dgv.Rows[rowInd].Cells[cellName];
                dgv.Focus();
            }
            catch { }
        }

        //1396/11/15--006
        private void SearchPersonCode()
        {
            
            // Finds the first dgv1 row whose personnel code equals the trimmed search text, makes
            // it current and selects it. It then does the same in dgv2, so both grids can show a
            // match.
            foreach (DataGridViewRow d in dgv1.Rows)
            {
                if (d.Cells[PersonCode.Name].Value.ToString().Equals(txtPersonCode.Text.Trim()))
                {
                    gotoCell(dgv1, d.Index, PersonCode.Name);
                    d.Selected = true;
                    break;
                }
            }
            // Same search in the pay list, using the dgv2 personnel code column.
            foreach (DataGridViewRow d in dgv2.Rows)
            {
                if (d.Cells[personCode2.Name].Value.ToString().Equals(txtPersonCode.Text.Trim()))
                {
                    gotoCell(dgv2, d.Index, personCode2.Name);
                    d.Selected = true;
                    break;
                }
            }
        } 

        //1396/5/6
        private void txtPersonCode_TextChanged(object sender, EventArgs e)
        {
            // Searching starts automatically only once eight or more characters are typed.
            if ((txtPersonCode.Text.Length < 8) )
                return;
            SearchPersonCode();
        }

        //1396/5/6
        private void txtPersonCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches whatever has been typed, including codes shorter than eight
            // characters.
            if (e.KeyCode == Keys.Enter)
                SearchPersonCode();
        }

        //1396/09/16
        private void frmPayLoans_KeyDown(object sender, KeyEventArgs e)
        {
            String keyCode = e.KeyCode.ToString().ToUpper();
            // The form has KeyPreview set, so each key reaches this handler first. It is passed to
            // the shared key handling in Common.CF.
            Common.CF.HandleKeyDown(this, sender, e);
        }

        //1397/7/6--009
        private void cmbVamTypeAmount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A valid selection reloads both grids, because LoadData filters dgv1 by the selected
            // amount type.
            if (cmbVamTypeAmount.SelectedIndex < 0) return;
            LoadData();
        }

        //1397/8/19
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every dgv1 checkbox to the state of the select-all box.
            if (chkSelectAll.Checked)
            {
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    dr.Cells[IsChecked.Name].Value = true;
                }
            }
            else
            {
                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    dr.Cells[IsChecked.Name].Value = false;
                }
            }
        }

        //1397/8/28
        private void chkSelectAll2_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every dgv2 checkbox to the state of the second select-all box.
            if (chkSelectAll2.Checked)
            {
                foreach (DataGridViewRow dr in dgv2.Rows)
                {
                    dr.Cells[IsChecked2.Name].Value = true;
                }
            }
            else
            {
                foreach (DataGridViewRow dr in dgv2.Rows)
                {
                    dr.Cells[IsChecked2.Name].Value = false;
                }
            }
        }

        //1397/8/28
        private void dgv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Toggles the dgv2 checkbox of a data row. A header click falls through to the second
            // branch, which returns.
            if (e.RowIndex != -1 && e.ColumnIndex == IsChecked2.Index)
            {
                if ((bool) dgv2.Rows[e.RowIndex].Cells[IsChecked2.Name].Value)
                    dgv2.Rows[e.RowIndex].Cells[IsChecked2.Name].Value=false;
                else
                    dgv2.Rows[e.RowIndex].Cells[IsChecked2.Name].Value = true; 
            }
            else if (e.ColumnIndex == IsChecked2.Index)
            {
                // Only header clicks in the checkbox column reach this branch, and they return
                // here.
                if (e.RowIndex == -1) return;
                dgv2.Rows[e.RowIndex].Cells[IsChecked2.Name].Value =!(bool) dgv2.Rows[e.RowIndex].Cells[IsChecked2.Name].Value;
            }
        }

        /// <summary>
        /// Exports loans with LoanState 4 to an xlsx file. It lists member and heir loans with
        /// their amounts, instalments, queue order and guarantor count, then opens the saved file.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {

            
            // Member loans: the left join on VamZamen lets COUNT give 0 for loans without
            // guarantors. Every selected non-aggregate column appears in GROUP BY.
            String SQL = "select vams.VamNumber as 'شماره وام',member.PersonelCode as 'کد پرسنلی',Personnel.FirstName as 'نام',Personnel.LastName as 'نام خانوادگی',"
    + System.Environment.NewLine + "       Vams.PaymentAmount  as 'مبلغ وام',  (Vams.PaymentAmount-Vams.KarmozdAmount) as 'مبلغ قابل پرداخت',Vams.RequestDate as 'تاریخ درخواست',vams.GhestAmount as 'مبلغ قسط',"
    + System.Environment.NewLine + "       Vams.GhestCount as 'تعداد قسط' ,vams.OrderNumber as 'نوبت در لیست',Member.MemberNum as 'شماره عضویت' , count (VamZamen.ZamenPersonCode) as 'تعداد ضامن',Personnel.AcountNum as 'شماره حساب',vams.GhestCode as 'کدکسر'"
    + System.Environment.NewLine
    + System.Environment.NewLine + "from vams inner join Member on vams.memberid=Member.ID inner join "
    + System.Environment.NewLine + "      Personnel on member.PersonelCode=Personnel.PersonnelCode left join VamZamen on Vams.ID=VamZamen.VamId "
            + System.Environment.NewLine + "where LoanState=4 "
    + System.Environment.NewLine + "group by vams.VamNumber,member.PersonelCode,Personnel.FirstName,Personnel.LastName,Vams.PaymentAmount,Vams.RequestDate,vams.GhestAmount,"
    + System.Environment.NewLine + "       Vams.GhestCount ,vams.OrderNumber,Member.MemberNum,Vams.KarmozdAmount ,Personnel.AcountNum, vams.GhestCode";
            // Heir loans use the parent's personnel record and HeirNum in place of the member
            // number. UNION combines them with the member loans and removes duplicate rows.
            SQL += " union select vams.VamNumber as 'شماره وام',Heir.ParentPersonnelCode as 'کد پرسنلی',Personnel.FirstName as 'نام',Personnel.LastName as 'نام خانوادگی',"
    + System.Environment.NewLine + "       Vams.PaymentAmount  as 'مبلغ وام',  (Vams.PaymentAmount-Vams.KarmozdAmount) as 'مبلغ قابل پرداخت',Vams.RequestDate as 'تاریخ درخواست',vams.GhestAmount as 'مبلغ قسط',"
    + System.Environment.NewLine + "       Vams.GhestCount as 'تعداد قسط' ,vams.OrderNumber as 'نوبت در لیست',Heir.HeirNum as 'شماره عضویت' , count (VamZamen.ZamenPersonCode) as 'تعداد ضامن',Personnel.AcountNum as 'شماره حساب',vams.GhestCode as 'کدکسر'"
    + System.Environment.NewLine + "from vams inner join Heir on vams.HeirId=Heir.ID inner join "
    + System.Environment.NewLine + "      Personnel on Heir.ParentPersonnelCode=Personnel.PersonnelCode left join VamZamen on Vams.ID=VamZamen.VamId "
            + System.Environment.NewLine + "where LoanState=4 "
    + System.Environment.NewLine + "group by vams.VamNumber,Heir.ParentPersonnelCode,Personnel.FirstName,Personnel.LastName,Vams.PaymentAmount,Vams.RequestDate,vams.GhestAmount,"
    + System.Environment.NewLine + "       Vams.GhestCount ,vams.OrderNumber,Heir.HeirNum,Vams.KarmozdAmount ,Personnel.AcountNum, vams.GhestCode";
            // The query runs before the save dialog, so it runs even when the user cancels.
            DBAccess db = commonFunction.getDB();
            db.SelectSql = SQL;
            DataSet DS = db.GetDataSet();
           
            // The dialog offers only xlsx. Cancel returns, and an empty file name shows a message.
            saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";
            DialogResult ResSave =  saveFileDialog1.ShowDialog();
            if (ResSave == DialogResult.OK)
            {
                if(saveFileDialog1.FileName=="")
                {
                    common.FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;
                }
            }
            else
            {
                return;
            }
            // The progress form has four steps, three of them shown before the file is written.
            frmProgress fp = new frmProgress();
            fp.progressBar1.Maximum = 4;
            fp.progressBar1.Minimum = 0;
            fp.Show();
            Application.DoEvents();
            //1396/11/10--003
            fp.progressBar1.Value++;
            
                fp.progressBar1.Value++;
                Application.DoEvents();
                fp.progressBar1.Value++;
            
            fp.Close();
            Application.DoEvents();
            Common.CF ACF = new Common.CF();
            // SaveToExcelFileUsingOpenXml writes Tables[0] to the chosen file under the sheet name
            // "LoanRequest".
            Boolean SaveExcelOK = ACF.SaveToExcelFileUsingOpenXml(DS.Tables[0], saveFileDialog1.FileName,"LoanRequest", true);
            if (SaveExcelOK)
            {
                // When saving succeeds, the file is opened through Explorer. The path is quoted so
                // names with spaces work.
                System.Diagnostics.Process.Start("explorer.exe", "\"" + saveFileDialog1.FileName + "\"");
            }

        }//end btnExcel_Click
        //1397/07/02
        private void frmPayLoans_Load(object sender, EventArgs e)
        {
        }
    }
}
