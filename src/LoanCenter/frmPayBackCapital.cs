/*
 * Manages refunds of members' and heirs' deposits from membership-cancellation requests across two
 * grids. dgv1 is the waiting queue and holds requests in the Suspended or Immediate state. dgv2 is
 * the payment list and holds OutOfOrder or Topayback requests. Each move between the grids first
 * rewrites EsterdadState in the Esterdads table, then re-reads that one request with the shared
 * member/heir queries and rebuilds the grid row from the result. The dgv2 rows are the working set
 * that the pay button validates, saves, turns into an accounting document and prints as bank
 * lists. HasRetierdListPrint and HasOtherPersonListPrint carry the print results to the print menu
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Common;
using AccountingEngin;
using LoanCenter.LoanAndShare;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;
using DocumentFormat.OpenXml;
using System.Drawing;

namespace LoanCenter
{
    public partial class frmPayBackCapital : DockContent
    {
        /// <summary>
        /// Member half of every request query. It joins each request to the member's account IDs
        /// and deduction codes and adds AccountID to the request columns. Callers append their own
        /// WHERE clause, so the trailing spaces matter. The column list has to stay shaped like
        /// SelectSQLHier, because the two halves are combined with UNION.
        /// </summary>
        string SelectSQL = "SELECT distinct EsterdadRequestList.*,MemberAcountIDs.AccountID FROM EsterdadRequestList " +
            "inner join  MemberAcountIDs on MemberAcountIDs.MemberId=EsterdadRequestList.Memberid " +
            "inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID   ";

        /// <summary>
        /// Heir half of the same query. It joins on HeirID through HeirAcountIDs instead of
        /// MemberId, and it returns the same column layout so it can be UNIONed with SelectSQL.
        /// </summary>
        string SelectSQLHier = "SELECT distinct EsterdadRequestList.*,HeirAcountIDs.AccountID FROM EsterdadRequestList " +
            "inner join  HeirAcountIDs on HeirAcountIDs.HeirID=EsterdadRequestList.HeirID " +
                           "inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID    ";

        /// <summary>
        /// Holds the account picker opened on the creditor-account payment path, so the chosen
        /// account can be read back after its dialog closes.
        /// </summary>
        frmSelectAccount myAccountSelector = null;
        /// <summary>
        /// Set by PrintBankInfo(true) only when at least one dgv2 row belonged to a retired region.
        /// The print menu shows stiReport1 only while this is true.
        /// </summary>
        bool HasRetierdListPrint = false;
        bool HasOtherPersonListPrint = false;

        /// <summary>
        /// Builds the controls, then fills the bank balances and both request grids. All the
        /// database reads therefore happen while the form is being constructed, before it is shown.
        /// </summary>
        public frmPayBackCapital()
        {
            InitializeComponent();
            
            // Tooltips for the shape buttons are attached here because those controls carry no
            // tooltip of their own in the designer.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.btnDecreaseOrder, "کاهش اولويت پرداخت");
            toolTip1.SetToolTip(this.btnAdd, "افزودن اولين اولويت به ليست پرداخت");
            toolTip1.SetToolTip(this.btnDelete, "حذف آخرين نفر از ليست");
            toolTip1.SetToolTip(this.btnAddOutOfOrder, "افزودن خارج از نوبت افراد انتخاب شده به ليست پرداخت");
            toolTip1.SetToolTip(this.btnDeleteOutOfOrder, "حذف خارج از نوبت استردادي انتخاب شده");
            // Bank balances are loaded first. btnIssueCheque later compares the dgv2 total against
            // the RemainAmount cells filled here.
            LoadBankRemains();
            LoadData();
        }

        /// <summary>
        /// Rebuilds dgvBank with one row per bank account of the loan center. Each row shows
        /// "[account number]name branch" and the debtor remain for the current fiscal year as
        /// currency text.
        /// </summary>
        private void LoadBankRemains()
        {
            dgvBank.Rows.Clear();
            AccountClass[] banks = Accounts.getBankAccounts(AppSetting.LoanCenterID);
            // A null account list leaves the grid empty. btnIssueCheque then finds no bank row
            // that covers the total and refuses cheque or internal payment.
            if (banks != null)
            {
                BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
                common.DBAccess db = common.commonFunction.getDB();
                foreach (AccountClass ac in banks)
                {
                    // Rows.Add appends at the end, so the last row is the one just added. That
                    // lets the row be filled in place.
                    dgvBank.Rows.Add();
                    DataGridViewRow dr2 = dgvBank.Rows[dgvBank.Rows.Count - 1];
                    dr2.Cells[Title.Name].Value = "[" + ac.bankAccountNo + "]" + ac.bankAccountName + " " + ac.bankAccountBranch;
                    // A single DBAccess is shared by every balance lookup in the loop and is
                    // cleared once afterwards.
                    AccountBalanceClass bb = bm.getAccountBalance(ac.accountId, AccountingVariables.FiscalYearId, true, db);

                    // An account with no balance record shows "0" rather than an empty cell. The
                    // later parse in btnIssueCheque therefore always has digits to read.
                    if (bb != null)
                    {
                        dr2.Cells[RemainAmount.Name].Value = common.commonFunction.changeToCurencyText(bb.debtorRemain.ToString());
                    }
                    else
                        dr2.Cells[RemainAmount.Name].Value = "0";

                }
                db.Clear();

            }
        }

        /// <summary>
        /// Reloads both request grids from the database. It selects every request with any of the
        /// four relevant state bits, both member and heir requests, sorted by OrderNumber. Each row
        /// is sent to dgv1 or dgv2 by its masked state.
        /// </summary>
        private void LoadData()
        {
            // Each test (EsterdadState & flag) = flag passes when that flag's bit is set, whatever
            // other bits are also set. A request matches when any one of the four flags is
            // present. The remaining conditions keep only non-installment deduction codes whose
            // code and region match the request.
            string cond = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.Suspended) +
                     "=" + Convert.ToString((int)EsterdadState.Suspended) + ") OR" +
                     "(EsterdadState&" + Convert.ToString((int)EsterdadState.Topayback) +
                     "=" + Convert.ToString((int)EsterdadState.Topayback) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.OutOfOrder) +
                     "=" + Convert.ToString((int)EsterdadState.OutOfOrder) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.Immediate) +
                     "=" + Convert.ToString((int)EsterdadState.Immediate) + ") )" +
                        "  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid " +
                        "and KasrCode=KossooratCodes.code and KossooratCodes.RegionId=EsterdadRequestList.AreaCodeID ";

            // Same filter as cond, except that the account join condition uses
            // HeirAcountIDs.HeirID. This is the form SelectSQLHier needs.
            string cond2 = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.Suspended) +
                     "=" + Convert.ToString((int)EsterdadState.Suspended) + ") OR" +
                     "(EsterdadState&" + Convert.ToString((int)EsterdadState.Topayback) +
                     "=" + Convert.ToString((int)EsterdadState.Topayback) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.OutOfOrder) +
                     "=" + Convert.ToString((int)EsterdadState.OutOfOrder) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.Immediate) +
                    "=" + Convert.ToString((int)EsterdadState.Immediate) + ") )" +
                        "  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID " +
                        "and KasrCode=KossooratCodes.code and KossooratCodes.RegionId=EsterdadRequestList.AreaCodeID ";

            // The UNION drops duplicate rows from the two halves. The trailing ORDER BY sorts the
            // combined result, so queue order in both grids follows OrderNumber.
            string sq = SelectSQL + cond + " Union " + SelectSQLHier + cond2 + "  ORDER BY OrderNumber";

            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = sq;
            DataSet ds = db.GetDataSet();
            
            // Both grids are cleared before the data set is checked. An empty result therefore
            // leaves them empty rather than stale.
            dgv1.Rows.Clear();
            dgv2.Rows.Clear();
            // With no requests, the dgv2 total label is reset directly, because ShowAllCapitalSum
            // is not reached on this branch.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                db.Clear();
                this.lblAllCapitalAmount.Text = "0";
            }
            else
            {
               
                // One BalanceManager serves every row of the loop. Each row still reads its own
                // creditor balance through it.
                BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);

                DataGridViewRow dr2;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Only the bits of 30 (2+4+8+16) are kept, and the result must equal a single
                    // enum value. For example, a raw state of 34 masks to 2. A row whose masked
                    // value carries two of these bits equals none of the four cases and is placed
                    // in neither grid.
                    EsterdadState state=(EsterdadState) (Convert.ToInt32(dr["EsterdadState"].ToString()) & 30);
                    // Suspended and Immediate requests form the waiting queue in dgv1. OutOfOrder
                    // and Topayback requests go to the payment list in dgv2.
                    if (state == EsterdadState.Suspended || state == EsterdadState.Immediate)
                    {
                        dgv1.Rows.Add();
                        dr2 = dgv1.Rows[dgv1.Rows.Count - 1];
                        UpdateGridRow1(bm, dr, dr2);
                        // Immediate requests share the queue but get a distinct text in the
                        // visible state column, which marks them apart from ordinary suspended
                        // requests.
                        if (state == EsterdadState.Immediate)
                        {
                           dr2.Cells[this.state.Name].Value = "فوري";
                        }
                    }
                    else if (state == EsterdadState.OutOfOrder ||
                        state == EsterdadState.Topayback)
                        AddRowToGrid2(bm, dr);
                }

                // Renumbers both grids and totals dgv2 once, after all rows are in place.
                ShowAllCapitalSum();
               
                db.Clear();
            }
        }
        
        /// <summary>
        /// Fills an existing dgv1 row from one query row. The caller supplies the row, so this
        /// serves both appending at the end (LoadData) and inserting at the top (btnDelete,
        /// btnDeleteOutOfOrder).
        /// </summary>
        private void UpdateGridRow1(BalanceManager bm, DataRow dr, DataGridViewRow dr2)
        {
            // The row number is taken from the grid position, not from OrderNumber.
            // ShowAllCapitalSum recomputes it after rows move.
            dr2.Cells[RowIndex.Name].Value = Convert.ToString(dr2.Index + 1);
            dr2.Cells[PersonCode.Name].Value = dr["PersonnelCode"].ToString();
            dr2.Cells[KasrCode.Name].Value = dr["KasrCode"].ToString();
            dr2.Cells[AccountID.Name].Value = dr["AccountID"].ToString();
            dr2.Cells[FirstAndLastName.Name].Value = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
            common.DBAccess db = common.commonFunction.getDB();
            long amount = 0;
            // The amount shown is the account's current creditor remain for the fiscal year, cast
            // to long, rather than any stored request amount. For example, a remain of 12500000.0
            // shows as 12,500,000 after currency formatting.
            amount = (long)(bm.getAccountBalance(Convert.ToInt64(dr["AccountID"].ToString()),
                            AccountingVariables.FiscalYearId, true, db).creditorRemain);
            dr2.Cells[IsChecked.Name].Value = false;
            dr2.Cells[Amount.Name].Value = common.commonFunction.changeToCurencyText(amount.ToString());
            dr2.Cells[EsterdadId.Name].Value = dr["EsterdadId"].ToString();
            dr2.Cells[MemberId.Name].Value = dr["MemberID"].ToString();
            dr2.Cells[HeirId.Name].Value = dr["HeirId"].ToString();
            dr2.Cells[HeirRow.Name].Value = dr["HeirRow"].ToString();
            dr2.Cells[RegionID.Name].Value = dr["AreaCodeID"].ToString();
            dr2.Cells[AcountNum.Name].Value = dr["AccountNum"].ToString();
            dr2.Cells[Order.Name].Value = dr["OrderNumber"].ToString();
            dr2.Cells[ShredShareAmount.Name].Value = dr["ShredShareAmount"].ToString();
            // RequestDate is stored as a number and converted to display text by DateTimeManager.
            dr2.Cells[RequestDate.Name].Value = DateTimeManager.ChangeDate(Convert.ToInt64(dr["RequestDate"].ToString()));
            dr2.Cells[btnRemove.Name].ToolTipText = "انصراف از لغو عضويت";
            dr2.Cells[MemberNum.Name].Value = dr["MemberNum"].ToString();
        }

        /// <summary>
        /// Appends one dgv2 row built from a query row. It fills the same fields as UpdateGridRow1,
        /// and the amount comes from the live creditor balance in the same way.
        /// </summary>
        private void AddRowToGrid2(BalanceManager bm, DataRow dr)
        {
            dgv2.Rows.Add();
            DataGridViewRow dr2 = dgv2.Rows[dgv2.Rows.Count - 1];
            // dgv2 cells are found by the dgv1 column name with "2" appended. Renaming a column in
            // either grid without its partner breaks this lookup.
            dr2.Cells[RowIndex.Name + "2"].Value = Convert.ToString(dr2.Index + 1);
            dr2.Cells[PersonCode.Name + "2"].Value = dr["PersonnelCode"].ToString();
            dr2.Cells[KasrCode.Name + "2"].Value = dr["KasrCode"].ToString();
            dr2.Cells[AccountID.Name + "2"].Value = dr["AccountID"].ToString();
            dr2.Cells[FirstAndLastName.Name + "2"].Value = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
            common.DBAccess db = common.commonFunction.getDB();
            long amount = 0;
            // A fresh DBAccess is opened per row for the balance read and cleared right away.
            amount = (long)(bm.getAccountBalance(Convert.ToInt64(dr["AccountID"].ToString()),
                            AccountingVariables.FiscalYearId, true, db).creditorRemain);
            db.Clear();
            dr2.Cells[IsChecked2.Name].Value = false;
            dr2.Cells[Amount.Name + "2"].Value = common.commonFunction.changeToCurencyText(amount.ToString());
            dr2.Cells[EsterdadId.Name + "2"].Value = dr["EsterdadId"].ToString();
            dr2.Cells[MemberId.Name + "2"].Value = dr["MemberID"].ToString();
            dr2.Cells[HeirId.Name + "2"].Value = dr["HeirId"].ToString();
            dr2.Cells[HeirRow.Name + "2"].Value = dr["HeirRow"].ToString();
            dr2.Cells[RegionID.Name + "2"].Value = dr["AreaCodeID"].ToString();
            dr2.Cells[AcountNum.Name + "2"].Value = dr["AccountNum"].ToString();
            dr2.Cells[Order.Name + "2"].Value = dr["OrderNumber"].ToString();
            dr2.Cells[ShredShareAmount.Name + "2"].Value = dr["ShredShareAmount"].ToString();
            dr2.Cells[RequestDate.Name + "2"].Value = DateTimeManager.ChangeDate(Convert.ToInt64(dr["RequestDate"].ToString()));
            dr2.Cells[btnRemove.Name + "2"].ToolTipText = "انصراف از لغو عضويت";
            dr2.Cells[MemberNum.Name + "2"].Value = dr["MemberNum"].ToString();
        }

        private void dgv1_DoubleClick(object sender, EventArgs e)
        {
            if (dgv1.SelectedRows.Count == 0)
                return;
        }

        /// <summary>
        /// Moves the selected queue row one place later by swapping it with the row below it, both
        /// in the database and in the grid. The selection then follows the moved request.
        /// </summary>
        private void btnDecreaseOrder_Click(object sender, EventArgs e)
        {
            if (dgv1.SelectedRows.Count == 0)
                return;

            // The last row has no successor, so nothing is swapped.
            if (dgv1.SelectedRows[0].Index == dgv1.Rows.Count - 1)
                return;

            DataGridViewRow dr1 = dgv1.SelectedRows[0];
            // The row below the selection is the swap partner. After ExchangeRows, dr2 shows the
            // request that was selected.
            DataGridViewRow dr2 = dgv1.Rows[dgv1.SelectedRows[0].Index + 1];
            ExchangeRows(dr1, dr2);
            // The highlight moves to dr2 because the swap moved the selected request's data there.
            // Repeated clicks therefore keep pushing the same request down.
            dr1.Selected = false;
            dr2.Selected = true;
            
        }

        /// <summary>
        /// Swaps the queue positions of two dgv1 requests. Each request's OrderNumber in Esterdads
        /// is set to the other's, then every visible field except Order is exchanged. For example,
        /// request 10 at order 5 and request 11 at order 6 become request 10 at order 6 and request
        /// 11 at order 5.
        /// </summary>
        private void ExchangeRows(DataGridViewRow dr1, DataGridViewRow dr2)
        {
            long ID1 = Convert.ToInt64(dr1.Cells[EsterdadId.Name].Value.ToString());
            long ID2 = Convert.ToInt64(dr2.Cells[EsterdadId.Name].Value.ToString());

            // The log entry stores both old order numbers in its numeric fields before they are
            // overwritten.
            common.EventsLogManager.SaveEvent(new
                  common.EventsLogClass("استرداد موجودي",
                 "جابجائي نوبت پرداخت " + dr1.Cells[FirstAndLastName.Name].Value.ToString() + " و " + dr2.Cells[FirstAndLastName.Name].Value.ToString(),
                  Convert.ToInt64(dr1.Cells[Order.Name].Value.ToString()), Convert.ToInt64(dr2.Cells[Order.Name].Value.ToString()),
                  common.EventLogOperation.Edit));

            // Both updates use the order values read from the grid before any cell is swapped. The
            // second update therefore still reads dr1's original Order.
            common.DBAccess db = common.commonFunction.getDB("Esterdads");
            db.AddLong("OrderNumber", Convert.ToInt64(dr2.Cells[Order.Name].Value.ToString()));
            db.SetCondition("ID=" + ID1.ToString());
            db.Update();
            // The field list is reset so the second update writes only the second request's
            // OrderNumber.
            db.ResetFieldCount();
            db.AddLong("OrderNumber", Convert.ToInt64(dr1.Cells[Order.Name].Value.ToString()));
            db.SetCondition("ID=" + ID2.ToString());
            db.Update();
            db.Clear();


            object obj;
            Color cl;

            // Every cell except Order is swapped, including EsterdadId, so each grid row keeps
            // showing the record that now holds that position, and Order stays with the position
            // whose number that record now holds. Only dgv1 columns are walked, so
            // this method takes dgv1 rows only.
            foreach (DataGridViewColumn dc in dgv1.Columns)
            {
                if (dc.Name == Order.Name)
                    continue;

                obj = dr1.Cells[dc.Name].Value;
                dr1.Cells[dc.Name].Value = dr2.Cells[dc.Name].Value;
                dr2.Cells[dc.Name].Value = obj;
            }

            // RowIndex was swapped along with the other cells, so it is recomputed from each row's
            // position.
            dr1.Cells[RowIndex.Name].Value = Convert.ToInt64(dr1.Index + 1);
            dr2.Cells[RowIndex.Name].Value = Convert.ToInt64(dr2.Index + 1);


            // Row background colors are swapped too, so any highlight stays with its request
            // rather than its position.
            cl = dr1.DefaultCellStyle.BackColor;

            dr1.DefaultCellStyle.BackColor = dr2.DefaultCellStyle.BackColor;

            dr2.DefaultCellStyle.BackColor = cl;


        }

        /// <summary>
        /// Reformats the typed total as currency text on every change. btnSelectAutoPersons strips
        /// the formatting again before comparing.
        /// </summary>
        private void txtAllPaymentAmount_TextChanged(object sender, EventArgs e)
        {
            Common.CF.repairTextBoxToCurency(txtAllPaymentAmount);
        }

        /// <summary>
        /// Refreshes the total label from dgv2 and renumbers both grids by position. Callers run it
        /// after any row is added, removed or inserted.
        /// </summary>
        private void ShowAllCapitalSum()
        {
            this.lblAllCapitalAmount.Text =
                common.commonFunction.changeToCurencyText(getAllCapitalAmountSum().ToString());
            // Row numbers start at 1, so the row at index 0 shows "1".
            foreach (DataGridViewRow dr in dgv1.Rows)
                dr.Cells[RowIndex.Name].Value = Convert.ToString(dr.Index + 1);

            foreach (DataGridViewRow dr in dgv2.Rows)
                dr.Cells[RowIndex2.Name].Value = Convert.ToString(dr.Index + 1);

        }

        /// <summary>
        /// Sums the Amount2 cells of every dgv2 row, which is the total about to be paid. An empty
        /// dgv2 gives 0, and btnIssueCheque treats that as nothing selected.
        /// </summary>
        private long getAllCapitalAmountSum()
        {
            long ret = 0;

            foreach (DataGridViewRow dr1 in dgv2.Rows)
            {
                
                    // Amounts are stored as formatted currency text, so separators are stripped
                    // before parsing. For example, "1,250,000" becomes 1250000.
                    ret += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr1.Cells[Amount2.Name].Value.ToString()));
              
            }

            return ret;
        }

        /// <summary>
        /// Accepts the first request in the queue into the payment list. It marks the request
        /// OutOfOrder, logs the move, removes it from dgv1 and appends a freshly queried copy to
        /// dgv2.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dgv1.Rows.Count == 0)
                return;

            // Only the top queue row is taken. btnSelectAutoPersons relies on this and calls this
            // handler repeatedly until the limit is reached.
            DataGridViewRow dr1 = dgv1.Rows[0];
            // The amount is read before the row is removed, so the log entry below can still use
            // it.
            long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr1.Cells[Amount.Name].Value.ToString()));
            common.DBAccess db = common.commonFunction.getDB("Esterdads");
            db.SetCondition("ID=" + dr1.Cells[EsterdadId.Name].Value.ToString());
            // OutOfOrder is one of the two states LoadData sends to dgv2, so the request stays in
            // the payment list after a reload.
            db.AddLong("EsterdadState", (int)EsterdadState.OutOfOrder);
            db.Update();
            // The ID condition used for the update is dropped before the same DBAccess is reused
            // for the select.
            db.RemoveCondition();

            // The same condition is used in both halves of the UNION. The extra region test
            // matches the deduction code row to the request's region.
            string cond = " WHERE EsterdadID=" + dr1.Cells[EsterdadId.Name].Value.ToString();
            cond += " and KossooratCodes.Code=" + dr1.Cells[KasrCode.Name].Value.ToString();
            cond += " and EsterdadRequestList.AreaCodeID=KossooratCodes.RegionId ";

            // The request is re-read rather than copied from the grid, so the dgv2 row reflects
            // the stored data after the state change.
            string sq = SelectSQL + cond + " union " + SelectSQLHier + cond;
            db.SelectSql = sq;
            
            common.EventsLogManager.SaveEvent(new
                common.EventsLogClass("استرداد موجودي",
                "پذيرش استرداد  و افزودن به ليست " + dr1.Cells[FirstAndLastName.Name].Value.ToString(),

                Convert.ToInt64(dr1.Cells[PersonCode.Name].Value.ToString()), amount,
                common.EventLogOperation.Edit));


            // The row is removed before the new dgv2 row is added. ShowAllCapitalSum then
            // renumbers both grids.
            dgv1.Rows.Remove(dr1);
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            // Only the first row of the combined result is used to build the dgv2 row.
            AddRowToGrid2(bm, db.GetDataSet().Tables[0].Rows[0]);
            ShowAllCapitalSum();
            db.Clear();
        }

        /// <summary>
        /// Pays out everything in dgv2. It checks the fiscal year and the total, asks how to pay,
        /// then takes the cheque, internal, or creditor-account path.
        /// </summary>
        private void btnIssueCheque_Click(object sender, EventArgs e)
        {
            // Nothing can be paid into a fiscal year that is already closed.
            if (FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
            {
                common.FarsiMSGBox.Show("سال مالی بسته شده است");
                return;                   
            }
            // A zero total covers both an empty dgv2 and rows whose amounts are all zero.
            if (getAllCapitalAmountSum() == 0)
            {
                common.FarsiMSGBox.Show("هيچ استردادي در ليست انتخاب نشده است");
                return;                   
            }

            // The payment-method dialog is shared with loan payment, so its captions are
            // overwritten for deposits.
            LoanCenter.LoanAndShare.frmSelectHowPayLoan myFrm = new LoanCenter.LoanAndShare.frmSelectHowPayLoan(false);
            myFrm.Text = "فرم انتخاب نحوه پرداخت سپرده";
            myFrm.groupBox1.Text = "انتخاب نحوه پرداخت سپرده";
            myFrm.label4.Text = "تاریخ پرداخت سپرده";
            myFrm.winState = common.vars.NEXT_STATE;
            myFrm.ShowDialog();

            // winState is preset to NEXT_STATE before the dialog opens. Only an explicit cancel in
            // the dialog stops here.
            if (myFrm.winState == common.vars.CANCEL_STATE)
                return;
            
            // WhatSelect holds the name of the chosen radio button. Any value other than the three
            // tested leaves the handler without doing anything.
            if (myFrm.WhatSelect == "rdoPayWithCheque")
            {
                bool Valid = false;
                long cheqMablagh = getAllCapitalAmountSum();

                // The check passes if any single bank account covers the whole total, not the sum
                // of all banks. For example, banks holding 300 and 500 cannot cover a total of
                // 600.
                foreach (DataGridViewRow dr in dgvBank.Rows)
                {
                    if (cheqMablagh <=
                        Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[RemainAmount.Name].Value.ToString())))
                        Valid = true;
                }

                if (!Valid)
                {
                    common.FarsiMSGBox.Show("مبلغ پرداختي براي کل استرداد ها از مانده بانک بيشتر است");
                    return;
                }

                string a = "صدور چک به منزله خاتمه عمليات است\nآيا مي خواهيد صدور چک را انجام دهيد؟";

                // Any answer other than Yes, including closing the box, cancels before the cheque
                // form opens.
                if (common.FarsiMSGBox.Show(a, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != System.Windows.Forms.DialogResult.Yes) return;


                // The cheque form receives dgv2 and this form. On this path no saving happens in
                // this method.
                frmIssueMultiChequesForLoan frm3 = new frmIssueMultiChequesForLoan(AppSetting.LoanCenterID, dgv2, false, null, this);
                frm3.Show();
            }
            else if (myFrm.WhatSelect == "rdoPayWithInternalFish")
            {
                // The internal path applies the same single-bank coverage check as the cheque path
                // before saving.
                bool Valid = false;
                long cheqMablagh = getAllCapitalAmountSum();

                foreach (DataGridViewRow dr in dgvBank.Rows)
                {
                    if (cheqMablagh <=
                        Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[RemainAmount.Name].Value.ToString())))
                        Valid = true;
                }

                if (!Valid)
                {
                    common.FarsiMSGBox.Show("مبلغ پرداختي براي کل استرداد ها از مانده بانک بيشتر است");
                    return;
                }


                // No cheques and a zero creditor account are passed, so SavePayBackCapital builds
                // the document from the list alone.
                SavePayBackCapital(null, myFrm.DocDate, 0);
                return;



            }
            else if (myFrm.WhatSelect == "rdoPayWithBestankaran")
            {
                // The creditor path requires the creditors account to be configured first. It does
                // not check bank balances.
                if(AccountingVariables.BestankaranMotefaregheAccountId <=0)
                {
                    common.FarsiMSGBox.Show("حساب بستانکاران را در منوی تنظیمات حسابداری انتخاب کنید");
                    return;

                }
                // The picker is opened on the configured creditors account, and the chosen
                // sub-account is passed on to the document.
                myAccountSelector = new frmSelectAccount(AccountingVariables.BestankaranMotefaregheAccountId.ToString(),true);
                myAccountSelector.ShowDialog();
                // Any state other than NEXT_STATE, such as closing the picker, ends the handler
                // without saving.
                if (myAccountSelector.winState == common.vars.NEXT_STATE)
                {
                    AccountClass acc = myAccountSelector.GetSelectedAccount();
                    long Date=myFrm.DocDate;
                    SavePayBackCapital(null, Date, acc.accountId);
                    return;

                }

            }

            
        }

        /// <summary>
        /// Finalizes payment of every dgv2 row. It ends each member's or heir's membership, builds
        /// one payment document for all rows, then stamps each request with date, amount, document
        /// and WaitForPrint. Afterwards it prints the bank lists and reloads the form. The order of
        /// steps matters: the document must exist before the second loop, and printing must run
        /// before dgv2 is cleared.
        /// </summary>
        public void SavePayBackCapital(chequeClass[] cheques,long IssueDate,long BestankaranAccountID)
        {
            common.DBAccess db = common.commonFunction.getDB("Member");
            // The connection stays open across the many updates in both loops and is closed once
            // near the end.
            db.KeepConnection = true;

            long amount;
            List<ReturnCapitalClass> lst = new List<ReturnCapitalClass>();
            long personCode,MemberID,HeirId;
            int HeirRow;
            LoanManager lm = new LoanManager();
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            // The first loop collects the payment lines for the document and updates the member or
            // heir rows.
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                personCode = Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString());
                MemberID = Convert.ToInt64(dr.Cells[MemberId2.Name].Value.ToString());
                HeirId = Convert.ToInt64(dr.Cells[HeirId2.Name].Value.ToString());
                HeirRow = Convert.ToInt32(dr.Cells[HeirRow2.Name].Value.ToString());

                amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                // Each line carries the person code, heir row, amount, name and deduction code
                // that the document builder uses.
                lst.Add(new ReturnCapitalClass(Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString()),
                    HeirRow, amount, dr.Cells[FirstAndLastName2.Name].Value.ToString(),
                    Convert.ToInt32(dr.Cells[KasrCode2.Name].Value.ToString())));

                      common.EventsLogManager.SaveEvent(new common.EventsLogClass("استرداد موجودي", 
                        "پرداخت سرمايه " + dr.Cells[FirstAndLastName2.Name].Value.ToString(), 
                        Convert.ToInt64(dr.Cells[personCode2.Name].Value.ToString()), amount, common.EventLogOperation.Pardakht));

                db.ResetFieldCount();
                // A positive MemberID means a member request. Otherwise the request belongs to an
                // heir, and the Heir row is updated instead.
                if (MemberID > 0)
                {
                    db.SetTableName("Member");
                    db.SetCondition("id=" + MemberID.ToString());
                }
                else
                {
                    db.SetTableName("Heir");
                    db.SetCondition("id=" + HeirId.ToString());
                }
                // The membership end date is the payment date chosen in the dialog, not the
                // request date.
                db.AddLong("MembershipEndDate", IssueDate);
                db.AddLong("SuspendState", (int)suspendState.LoanRecived);

                db.Update();
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
               
                }
           
            // All lines go into one document. Every request in this batch therefore gets the same
            // docId below.
            LoanCenterDocWorker dw = new LoanCenterDocWorker(AppSetting.LoanCenterID);

               // cheques and BestankaranAccountID come from the caller. Null and zero are passed
               // on the internal path.
               docClass doc= dw.CreatePaymentLoanDoc(AppSetting.CurentMonth, IssueDate, null, 
                lst.ToArray(), cheques,AppSetting.SandooghType,BestankaranAccountID);

            long Esterdadid = 0;
            // The second loop runs after the document exists, because each request stores the new
            // docId.
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));

                Esterdadid = Convert.ToInt64(dr.Cells[EsterdadId2.Name].Value.ToString());

                db.SetTableName("Esterdads");        
                db.ResetFieldCount();
                db.SetCondition("id=" + Esterdadid.ToString());
                db.AddLong("PayDate", IssueDate);
                db.AddLong("PaymentAmount", amount);
                db.AddLong("docId", doc.docId);
                // WaitForPrint is not one of the four states LoadData selects. Paid requests
                // therefore drop out of both grids on reload.
                db.AddLong("EsterdadState", (int)EsterdadState.WaitForPrint);
                db.Update();

            }

            db.DisConnect();
            db.Clear();

            // Both bank lists are built from dgv2 before it is cleared, once for retired regions
            // and once for the rest.
            PrintBankInfo(true);
            PrintBankInfo(false);
            this.mnuPrintList.Enabled = true;
            // dgv2 is emptied before LoadData, and LoadData also clears both grids before
            // refilling.
            dgv2.Rows.Clear();
            // Bank balances are reloaded so dgvBank shows the remains after this payment.
            LoadBankRemains();
            LoadData();



            string msg = "عمليات با موفقيت انجام گرديد";
            msg += "\nليست مبالغ پرداختي براي چاپ آماده گرديد ";
            msg += "\nسند حسابداري مربوطه با شماره " + doc.docNo + " ايجاد گرديد";
            msg += "\n";
            common.FarsiMSGBox.Show(msg);


           
        }

        /// <summary>
        /// Returns the last request of the payment list to the front of the queue. It sets the
        /// request back to Suspended and rebuilds it as the first dgv1 row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgv2.Rows.Count == 0)
                return;

            // Only the last dgv2 row is taken. Removing another row goes through
            // btnDeleteOutOfOrder and a license.
            DataGridViewRow dr1 = dgv2.Rows[dgv2.Rows.Count - 1];
            common.DBAccess db = common.commonFunction.getDB("Esterdads");

            db.SetCondition("ID=" + dr1.Cells[EsterdadId2.Name].Value.ToString());
            // Suspended is a queue state in LoadData, so the request stays in dgv1 after a reload.
            db.AddLong("EsterdadState", (int)EsterdadState.Suspended);
            db.Update();
            db.RemoveCondition();

            string cond = " WHERE EsterdadID=" + dr1.Cells[EsterdadId2.Name].Value.ToString();
            cond += " and KossooratCodes.Code=" + dr1.Cells[KasrCode2.Name].Value.ToString();
            cond += " and EsterdadRequestList.AreaCodeID=KossooratCodes.RegionId ";

            string sq = SelectSQL + cond + " union " + SelectSQLHier + cond;
            db.SelectSql = sq;


            // The row is removed before dr1 is reused for the new dgv1 row, so the variable then
            // refers to the queue row.
            dgv2.Rows.Remove(dr1);
            // One empty row is inserted at index 0, putting the returned request at the head of
            // the queue.
            dgv1.Rows.Insert(0, 1);
            dr1 = dgv1.Rows[0];
            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
            UpdateGridRow1(bm, db.GetDataSet().Tables[0].Rows[0], dr1);

            // The amount is read from the rebuilt row, so the log entry uses the freshly read
            // balance.
            long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr1.Cells[Amount.Name].Value.ToString()));

            common.EventsLogManager.SaveEvent(new
                  common.EventsLogClass("استرداد موجودي",
                  "حذف از ليست و خروج از نوبت " + dr1.Cells[FirstAndLastName.Name].Value.ToString(),
                  Convert.ToInt64(dr1.Cells[PersonCode.Name].Value.ToString()), amount,
                  common.EventLogOperation.Edit));

            ShowAllCapitalSum();
            db.Clear();

        }

        /// <summary>
        /// Moves every checked queue request into the payment list out of turn. A single check on
        /// the first row is just a normal add; any other selection needs a license number, and each
        /// move is recorded in the License table.
        /// </summary>
        private void btnAddOutOfOrder_Click(object sender, EventArgs e)
        {
            int RowsChecked = 0;
            long AmounstOfPaypack = 0;
            // Checkbox values were set to false when the rows were built, so the cast to bool does
            // not meet an empty cell.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if ((bool)dr.Cells[IsChecked.Name].Value)
                {
                    RowsChecked++;
                    AmounstOfPaypack += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString()));
                }
            }

            if (RowsChecked == 0)
                return;

            // If the only checked row is already first in line, the request is not out of turn.
            // btnAdd handles it without asking for a license.
            if (RowsChecked == 1 && (bool)dgv1.Rows[0].Cells[IsChecked.Name].Value)
            {
                btnAdd_Click(sender, e);
            }
            else
            {
                // The license dialog must end in NEXT_STATE. Otherwise nothing is changed.
                frmGetLicense frm = new frmGetLicense();
                frm.ShowDialog();

                if (frm.winState == common.vars.NEXT_STATE)
                {
                    common.DBAccess db = common.commonFunction.getDB("License");
                    db.KeepConnection = true;
                    // The rows are copied to an array first, because rows are removed from
                    // dgv1.Rows inside the loop and that collection cannot be enumerated while it
                    // changes.
                    DataGridViewRow[] rows = new DataGridViewRow[dgv1.Rows.Count];
                    dgv1.Rows.CopyTo(rows, 0);
                    foreach (DataGridViewRow dr in rows)
                    {
                        if ((bool)dr.Cells[IsChecked.Name].Value)
                        {
                            db.ResetFieldCount();

                            db.SetTableName("License");
                            // Each checked request gets its own License row with the same license
                            // number and date, typed 1. Its ID is taken from GetProperValue before
                            // the insert.
                            db.AddLong("LoanCenterID", AppSetting.LoanCenterID);
                            db.AddString("UserCode", common.vars.username);
                            db.AddLong("LicenseTypeID", 1);
                            db.AddString("LicenseNum", frm.LicenseNumber.Text.Trim());
                            db.AddLong("Date", frm.IssueDate.GetDateLong());
                            // relatedId takes the row's MemberId value, including for heir rows.
                            db.AddLong("relatedId", Convert.ToInt64(dr.Cells[MemberId.Name].Value.ToString()));
                            db.AddString("ReqNum", "");
                            db.AddLong("ID", db.GetProperValue("ID"));
                            db.Insert();


                            // Both the Member and the Heir update run for every row, each with
                            // that row's own ID.
                            db.ResetFieldCount();
                            db.SetTableName("Member");
                            db.SetCondition("ID=" + dr.Cells[MemberId.Name].Value.ToString());
                            db.AddLong("SuspendState", (int)suspendState.MembershipEnded);
                            db.Update();


                            db.ResetFieldCount();
                            db.SetTableName("Heir");
                            db.SetCondition("ID=" + dr.Cells[HeirId.Name].Value.ToString());
                            db.AddLong("SuspendState", (int)suspendState.MembershipEnded);
                            db.Update();

                            // OutOfOrder places the request in dgv2 on later loads, the same as
                            // btnAdd does.
                            db.ResetFieldCount();
                            db.SetTableName("Esterdads");
                            db.SetCondition("ID=" + dr.Cells[EsterdadId.Name].Value.ToString());
                            db.AddLong("EsterdadState", (int)EsterdadState.OutOfOrder);
                            db.Update();

                            db.RemoveCondition();

                            // The request is re-read through the member/heir UNION after its state
                            // has changed, as in btnAdd.
                            string cond = " WHERE EsterdadID=" + dr.Cells[EsterdadId.Name].Value.ToString();
                            cond += " and KossooratCodes.Code=" + dr.Cells[KasrCode.Name].Value.ToString();
                            cond += " and EsterdadRequestList.AreaCodeID=KossooratCodes.RegionId ";

                            string sq = SelectSQL + cond + " union " + SelectSQLHier + cond;
                            db.SelectSql = sq;

                            long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString()));

                            common.EventsLogManager.SaveEvent(new
                                 common.EventsLogClass("استرداد موجودي",
                                "پذيرش استرداد خازج از نوبت و افزودن به ليست " + dr.Cells[FirstAndLastName.Name].Value.ToString(),

                                Convert.ToInt64(dr.Cells[PersonCode.Name].Value.ToString()), amount,
                                common.EventLogOperation.Edit));

                            // Removing the row from dgv1 does not disturb the loop, because the
                            // loop walks the copied array.
                            dgv1.Rows.Remove(dr);

                            BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
                            AddRowToGrid2(bm, db.GetDataSet().Tables[0].Rows[0]);

                        }
                    }
                    // The connection kept open for all checked rows is closed once, then both
                    // grids are renumbered and totalled.
                    db.DisConnect();
                    ShowAllCapitalSum();
                    db.Clear();
                }
            }


        }

        /// <summary>
        /// Returns the selected payment-list request to the queue front out of turn. Removing the
        /// last row needs no license; any other row needs one.
        /// </summary>
        private void btnDeleteOutOfOrder_Click(object sender, EventArgs e)
        {
            if (dgv2.Rows.Count == 0)
                return;

            // With MultiSelect off, SelectedRows[0] is the single selected row. If it is the last
            // one, the ordinary btnDelete path applies.
            if (dgv2.SelectedRows[0].Index == dgv2.Rows.Count - 1)
            {
                btnDelete_Click(sender, e);
            }
            else
            {
                // The selected row is captured before the dialog opens, so the license and the
                // state change apply to the row chosen beforehand.
                DataGridViewRow dr1 = dgv2.SelectedRows[0];

                frmGetLicense frm = new frmGetLicense();
                frm.ShowDialog();
                if (frm.winState == common.vars.NEXT_STATE)
                {

                    // A single License row is written, using the member ID from the dgv2 row as
                    // relatedId.
                    common.DBAccess db = common.commonFunction.getDB("License");
                    db.KeepConnection = true;
                    db.ResetFieldCount();
                    db.SetTableName("License");
                    db.AddLong("LoanCenterID", AppSetting.LoanCenterID);
                    db.AddString("UserCode", common.vars.username);
                    db.AddLong("LicenseTypeID", 1);
                    db.AddString("LicenseNum", frm.LicenseNumber.Text.Trim());
                    db.AddLong("Date", frm.IssueDate.GetDateLong());
                    db.AddLong("relatedId", Convert.ToInt64(dr1.Cells[MemberId2.Name].Value.ToString()));
                    db.AddString("ReqNum", "");
                    db.AddLong("ID", db.GetProperValue("ID"));
                    db.Insert();

                    db.ResetFieldCount();
                    db.SetTableName("Esterdads");
                    // Setting the state back to Suspended makes the request a queue entry again.
                    db.SetCondition("ID=" + dr1.Cells[EsterdadId2.Name].Value.ToString());
                    db.AddLong("EsterdadState", (int)EsterdadState.Suspended);
                    db.Update();

                    db.RemoveCondition();

                    string cond = " WHERE EsterdadID=" + dr1.Cells[EsterdadId2.Name].Value.ToString();
                    cond += " and KossooratCodes.Code=" + dr1.Cells[KasrCode2.Name].Value.ToString();
                    cond += " and EsterdadRequestList.AreaCodeID=KossooratCodes.RegionId ";

                    string sq = SelectSQL + cond + " union " + SelectSQLHier + cond;
                    db.SelectSql = sq;


                    // As in btnDelete, the row goes to the front of dgv1 and is rebuilt from a
                    // fresh query.
                    dgv2.Rows.Remove(dr1);
                    dgv1.Rows.Insert(0, 1);
                    dr1 = dgv1.Rows[0];
                    BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
                    UpdateGridRow1(bm, db.GetDataSet().Tables[0].Rows[0], dr1);

                    long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr1.Cells[Amount.Name].Value.ToString()));

                    common.EventsLogManager.SaveEvent(new
                          common.EventsLogClass("استرداد موجودي",
                          "حذف خارج از نوبت از ليست " + dr1.Cells[FirstAndLastName.Name].Value.ToString(),
                          Convert.ToInt64(dr1.Cells[PersonCode.Name].Value.ToString()), amount,
                          common.EventLogOperation.Delete));

                    db.DisConnect();
                    ShowAllCapitalSum();

                    db.Clear();
                }
            }
        }

        /// <summary>
        /// Fills the payment list from the front of the queue up to the amount typed in
        /// txtAllPaymentAmount. It stops at the first request that would push the total over that
        /// limit.
        /// </summary>
        private void btnSelectAutoPersons_Click(object sender, EventArgs e)
        {
            if (dgv1.Rows.Count == 0)
                return;

            // Text of exactly "0" or empty counts as no limit given, and the user is sent back to
            // the box.
            if (txtAllPaymentAmount.Text.Equals("0") || txtAllPaymentAmount.Text.Equals(""))
            {
                txtAllPaymentAmount.Focus();
                common.FarsiMSGBox.Show("مبلغ پرداختي براي کل استرداد ها را مشخص نمائيد");
                return;
            }

            // Each pass takes the current first queue row. btnAdd_Click removes it, so the loop
            // advances until the queue empties or the limit stops it.
            while (dgv1.Rows.Count > 0)
            {
                DataGridViewRow dr1 = dgv1.Rows[0];


                long amount = Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr1.Cells[Amount.Name].Value.ToString()));

                // The limit includes rows already in dgv2 before the click. For example, with a
                // limit of 1,000,000, 200,000 already listed and queue amounts 500,000 and
                // 400,000, the first is added (700,000). The second would reach 1,100,000, so the
                // loop ends there.
                if ((amount + getAllCapitalAmountSum()) > Convert.ToInt64(common.commonFunction.removeNonNumericChar(txtAllPaymentAmount.Text)))
                {
                    return;
                }
                else
                {
                    // The handler is reused so each automatic move gets the same state update, log
                    // entry and re-query as a manual add.
                    btnAdd_Click(sender, e);
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the retired-staff bank list only when the last PrintBankInfo(true) found rows for
        /// it.
        /// </summary>
        private void printRetierdListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (HasRetierdListPrint)
            {
                stiReport1.Show();
            }
        }

        /// <summary>
        /// Shows the other-staff bank list only when the last PrintBankInfo(false) found rows for
        /// it.
        /// </summary>
        private void printOtherListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (HasOtherPersonListPrint)
            {
                stiReport2.Show();
            }
        }

        /// <summary>
        /// Builds one bank deposit report from the dgv2 rows whose region's IsRetired flag equals
        /// the argument. It fills a table of name, amount and account number, and counts and sums
        /// those rows for the report variables.
        /// </summary>
        private void PrintBankInfo(bool IsRetired)
        {

            common.DBAccess db = common.commonFunction.getDB("ActiveRegions");
            db.KeepConnection = true;


            long amount = 0;
            int count = 0;
            // The column names NameAndFamily, Monye and Account are what the report's data band
            // reads. Renaming them breaks the report binding.
            DataTable dtRep = new DataTable();
            DataColumn dc1 = new DataColumn("NameAndFamily", typeof(string));
            DataColumn dc2 = new DataColumn("Monye", typeof(string));
            DataColumn dc3 = new DataColumn("Account", typeof(string));
            dtRep.Columns.Add(dc1);
            dtRep.Columns.Add(dc2);
            dtRep.Columns.Add(dc3);
            

            // dgv2 must still hold the paid rows here. SavePayBackCapital calls this before
            // clearing the grid.
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                // Each row's region is looked up in ActiveRegions to decide which list it belongs
                // to.
                db.SetCondition("ID=" + dr.Cells[RegionID2.Name].Value.ToString());
                if (db.GetBool("IsRetired") == IsRetired)
                {
                    DataRow dr1 = dtRep.NewRow();
                    dr1["NameAndFamily"] = dr.Cells[FirstAndLastName2.Name].Value.ToString();
                    dr1["Monye"] = dr.Cells[Amount2.Name].Value.ToString();
                    dr1["Account"] = dr.Cells[AcountNum2.Name].Value.ToString();
                    dtRep.Rows.Add(dr1);
                    
                    amount += Convert.ToInt64(common.commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
                    count++;
                }
            }

            // The flag is cleared first, so a list with no matching rows cannot be shown from an
            // earlier payment.
            if(IsRetired)
                HasRetierdListPrint = false;
            else
                HasOtherPersonListPrint = false;

            // With no matching rows the report is not loaded at all, and the menu item for that
            // group does nothing.
            if (count > 0)
            {

                if(IsRetired)
                    HasRetierdListPrint = true;
                else
                    HasOtherPersonListPrint = true;

                if (IsRetired)
                {
                    // Both lists load the same encrypted BankReport resource and differ only in
                    // title text and rows.
                    stiReport1.LoadEncryptedReport(LoanCenter.Properties.Resources.BankReport, "<REPORT_ENCRYPTION_KEY>");
                    string regionName = "";
                    // A failing region lookup leaves the region name empty rather than stopping
                    // the print.
                    try
                    {
                        regionName = Regions.GetBaseRegion().Title;

                    }
                    catch { }
                    // The title combines fixed text with the current month and year from
                    // AppSetting, a group label and the base region name.
                    string header = "ليست واريزي هاي صندوق وام ضرورري ماه " + AppSetting.CurentMonth.ToString() + " سال" + AppSetting.CurentYear.ToString() + " بازنشستگان " + regionName;
                    stiReport1.Dictionary.Variables["Title"].Value = header;
                    stiReport1.Dictionary.Variables["SumTotal"].Value = amount.ToString();
                    stiReport1.Dictionary.Variables["Count"].Value = count.ToString();
                    // The table is registered as "data", and DataBand1 on the first page is
                    // pointed at that name so the band lists these rows.
                    stiReport1.RegData("data", dtRep);
                    ((StiDataBand)((StiPage)stiReport1.Pages[0]).Components["DataBand1"]).DataSourceName = "data";
                }
                else
                {
                    stiReport2.LoadEncryptedReport(LoanCenter.Properties.Resources.BankReport, "<REPORT_ENCRYPTION_KEY>");
                    string regionName = "";
                    try
                    {
                        regionName = Regions.GetBaseRegion().Title;
                    }
                    catch { }
                    string header = "ليست واريزي هاي صندوق وام ضرورري ماه " + AppSetting.CurentMonth.ToString() + " سال" + AppSetting.CurentYear.ToString() + " کارمندان " + regionName;
                    stiReport2.Dictionary.Variables["Title"].Value = header;
                    stiReport2.Dictionary.Variables["SumTotal"].Value = amount.ToString();
                    stiReport2.Dictionary.Variables["Count"].Value = count.ToString();
                    stiReport2.RegData("data", dtRep);
                    ((StiDataBand)((StiPage)stiReport2.Pages[0]).Components["DataBand1"]).DataSourceName = "data";
                }


             
            }

            db.DisConnect();
            db.Clear();
        }

        /// <summary>
        /// Handles clicks in the queue grid. The checkbox column toggles the selection, and the
        /// remove image withdraws the cancellation entirely after confirmation.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.IsChecked.Index)
            {
                // The stored Value is flipped directly, so loops that read IsChecked see the new
                // state at once.
                dgv1.Rows[e.RowIndex].Cells[IsChecked.Name].Value = !(bool)dgv1.Rows[e.RowIndex].Cells[IsChecked.Name].Value;
            }
            else if (e.ColumnIndex == this.btnRemove.Index)
            {
                // Default button NO means pressing Enter does not withdraw the request.
                if (common.FarsiMSGBox.Show("آيا از انصراف از لغو عصويت مطمئن هستيد؟", "",
                       common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO)
                       != System.Windows.Forms.DialogResult.Yes)
                    return;

                DataGridViewRow dr = dgv1.Rows[e.RowIndex];
                long MemberID = Convert.ToInt64(dr.Cells[MemberId.Name].Value.ToString());
                long HeirId = Convert.ToInt64(dr.Cells[this.HeirId.Name].Value.ToString());
                long EsterdadId = Convert.ToInt64(dr.Cells[this.EsterdadId.Name].Value.ToString());
                // Both the Member and the Heir rows are reset to an active, unsuspended state with
                // no end date. Then the request itself is deleted from Esterdads.
                common.DBAccess db = common.commonFunction.getDB("Member");
                db.KeepConnection = true;
                db.SetCondition("ID=" + MemberID.ToString());
                db.AddNull("MembershipEndDate");
                db.AddInteger("SuspendState", (int)suspendState.NotSell);
                db.AddLong("SuspendOrder", 0);
                db.Update();


                db.ResetFieldCount();
                db.SetTableName("Heir");
                db.SetCondition("ID=" + HeirId.ToString());
                db.AddNull("MembershipEndDate");
                db.AddInteger("SuspendState", (int)suspendState.NotSell);
                db.AddLong("SuspendOrder", 0);
                db.Update();
                                
                // The request row is deleted, so the person leaves the refund process completely
                // rather than returning to a state.
                db.SetTableName("Esterdads");
                db.SetCondition("ID=" + EsterdadId.ToString());
                db.Delete();
                
                
                // A positive MemberID selects the member branch, which looks up Form3 rows by
                // person code with heir row -1. Heirs use their parent's personnel code and their
                // own heir row.
                if (MemberID > 0)
                {
                    LoanManager lm = new LoanManager();
                    MemberClass member = lm.GetMembers("Member.Id=" + MemberID.ToString(), "")[0];
                    Form3Manager f3Manager = new Form3Manager();
                    foreach (MemberAccountsClass acc in member.Accounts)
                    {
                        // For each account deduction code, only a Form3 row whose action is Delete
                        // is removed.
                        Form3Class f3Row = f3Manager.GetForm3Row(member.PersonCode, -1, acc.KasrCode);
                        if (f3Row != null && f3Row.Action == Form3ActionType.Delete)
                            f3Manager.DeleteForm3(member.PersonCode, -1, acc.KasrCode, true);
                    }
                
                }
                else
                {
                    // The heir branch is reached when MemberID is zero or less, and it loads the
                    // heir by HeirId.
                    LoanManager lm = new LoanManager();
                    HeirClass member = lm.GetHeir(HeirId);
                    Form3Manager f3Manager = new Form3Manager();
                    foreach (HeirAccountsClass acc in member.Accounts)
                    {
                        Form3Class f3Row = f3Manager.GetForm3Row(member.ParentPersonnelCode, member.HeirRow, acc.KasrCode);
                        if (f3Row != null && f3Row.Action == Form3ActionType.Delete)
                            f3Manager.DeleteForm3(member.ParentPersonnelCode, member.HeirRow, acc.KasrCode, true);
                    }
                }

                // Only the grid row is removed here. The sum label and row numbers are not
                // recomputed.
                dgv1.Rows.RemoveAt(e.RowIndex);
                db.Clear();
            }
            
        }

        /// <summary>
        /// Swaps the queue positions of exactly two checked dgv1 requests through ExchangeRows,
        /// after confirmation.
        /// </summary>
        private void btnExchangeOrder_Click(object sender, EventArgs e)
        {
            int checkedRowsCount = 0;
            int row1Ind = 0;
            int row2Ind = 0;
            // Only the indices of the first two checked rows are kept. Any further checks are only
            // counted, so the >2 test below can reject them.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if ((bool)dr.Cells[IsChecked.Name].Value)
                {
                    checkedRowsCount++;
                    if (checkedRowsCount == 1)
                    {
                        row1Ind = dr.Index;
                    }
                    else if (checkedRowsCount == 2)
                    {
                        row2Ind = dr.Index;
                    }
                }
            }

            // Zero and one checked rows get the same message. Both need exactly two.
            if(checkedRowsCount ==0)
            {
                common.FarsiMSGBox.Show("براي جابجائي بايد 2 نفر را در ليست انتخاب نمائيد");
                return;
            }
            if (checkedRowsCount == 1)
            {
                common.FarsiMSGBox.Show("براي جابجائي بايد 2 نفر را در ليست انتخاب نمائيد");
                return;
            }

            // More than two checked rows is refused rather than swapping the first two.
            if (checkedRowsCount >2)
            {
                common.FarsiMSGBox.Show("براي جابجائي بايد فقط 2 نفر را در ليست انتخاب نمائيد");
                return;
            }

            // ExchangeRows runs only on an explicit Yes. Default NO keeps Enter from confirming.
            if (common.FarsiMSGBox.Show("آيا از جابجائي نوبت اين دو نفر مطمئن هستيد؟", "",
                       common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO)
                       == System.Windows.Forms.DialogResult.Yes)
            {
                ExchangeRows(dgv1.Rows[row1Ind], dgv1.Rows[row2Ind]);
            }

           

        }

        /// <summary>
        /// Moves the grid's current cell to the named column of a row, which scrolls it into view,
        /// and focuses the grid.
        /// </summary>
        void gotoCell(DataGridView dgv, int rowInd, string cellName)
        {
            // An index past the last row is ignored rather than raising an error.
            if (rowInd > dgv.Rows.Count - 1)
                return;
            // Any exception from setting CurrentCell is swallowed, leaving the grid as it was.
            try
            {
                dgv.CurrentCell = dgv.Rows[rowInd].Cells[cellName];
                dgv.Focus();                
            }
            catch { }
        }

        /// <summary>
        /// Highlights the first row in each grid whose personnel code exactly equals the trimmed
        /// search text. A match in dgv1 and one in dgv2 can both be selected.
        /// </summary>
        void SearchPersonCode()
        {
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if (dr.Cells[PersonCode.Name].Value.ToString().Equals(txtPersonCode.Text.Trim()))
                {
                    gotoCell(dgv1, dr.Index, PersonCode.Name);
                    dr.Selected = true;
                    break;
                }
            }
            // dgv2 is searched even when dgv1 already matched, because the two grids are searched
            // independently.
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                if (dr.Cells[personCode2.Name].Value.ToString().Equals(txtPersonCode.Text.Trim()))
                {
                    gotoCell(dgv2, dr.Index, personCode2.Name);
                    dr.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Searches as the user types, once the code reaches 8 characters. Shorter codes are
        /// searched only with Enter.
        /// </summary>
        private void txtPersonCode_TextChanged(object sender, EventArgs e)
        {
            if (txtPersonCode.Text.Length < 8)
                return;


            SearchPersonCode();
            
        }

        /// <summary>
        /// Enter triggers the search at any length, including codes shorter than 8 characters.
        /// </summary>
        private void txtPersonCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SearchPersonCode();
                
        }

        private void frmPayBackCapital_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the remove image in the payment grid. After confirmation it withdraws the
        /// cancellation entirely, the same way dgv1's handler does.
        /// </summary>
        private void dgv2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // dgv2 has no checkbox toggle because its IsChecked2 column is hidden and read-only.
            if (e.ColumnIndex == this.btnRemove2.Index)
            {
                if (common.FarsiMSGBox.Show("آيا از انصراف از لغو عصويت مطمئن هستيد؟", "",
                   common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO)
                   != System.Windows.Forms.DialogResult.Yes)
                    return;

                // The IDs are read from the dgv2 columns; the database steps match the dgv1 remove
                // path.
                DataGridViewRow dr = dgv2.Rows[e.RowIndex];
                long MemberID = Convert.ToInt64(dr.Cells[MemberId2.Name].Value.ToString());
                long HeirId = Convert.ToInt64(dr.Cells[HeirId2.Name].Value.ToString());
                long EsterdadId = Convert.ToInt64(dr.Cells[EsterdadId2.Name].Value.ToString());

                common.DBAccess db = common.commonFunction.getDB("Member");
                db.KeepConnection = true;
                db.SetCondition("ID=" + MemberID.ToString());
                db.AddNull("MembershipEndDate");
                db.AddInteger("SuspendState", (int)suspendState.NotSell);
                db.AddLong("SuspendOrder", 0);
                db.Update();


                db.ResetFieldCount();
                db.SetTableName("Heir");
                db.SetCondition("ID=" + HeirId.ToString());
                db.AddNull("MembershipEndDate");
                db.AddInteger("SuspendState", (int)suspendState.NotSell);
                db.AddLong("SuspendOrder", 0);
                db.Update();

                // Deleting the request row means it will not appear in either grid on a later
                // load.
                db.SetTableName("Esterdads");
                db.SetCondition("ID=" + EsterdadId.ToString());
                db.Delete();


                // The same member/heir split as in dgv1 decides whose Form3 delete rows are
                // removed.
                if (MemberID > 0)
                {
                    LoanManager lm = new LoanManager();
                    MemberClass member = lm.GetMembers("Member.Id=" + MemberID.ToString(), "")[0];
                    Form3Manager f3Manager = new Form3Manager();
                    foreach (MemberAccountsClass acc in member.Accounts)
                    {
                        Form3Class f3Row = f3Manager.GetForm3Row(member.PersonCode, -1, acc.KasrCode);
                        if (f3Row != null && f3Row.Action == Form3ActionType.Delete)
                            f3Manager.DeleteForm3(member.PersonCode, -1, acc.KasrCode, true);
                    }

                }
                else
                {
                    LoanManager lm = new LoanManager();
                    HeirClass member = lm.GetHeir(HeirId);
                    Form3Manager f3Manager = new Form3Manager();
                    foreach (HeirAccountsClass acc in member.Accounts)
                    {
                        Form3Class f3Row = f3Manager.GetForm3Row(member.ParentPersonnelCode, member.HeirRow, acc.KasrCode);
                        if (f3Row != null && f3Row.Action == Form3ActionType.Delete)
                            f3Manager.DeleteForm3(member.ParentPersonnelCode, member.HeirRow, acc.KasrCode, true);
                    }

                }

                // The grid row is removed last, after the database and Form3 changes.
                dgv2.Rows.RemoveAt(e.RowIndex);
                db.Clear();
            }
        }

        /// <summary>
        /// Form-wide key handling goes to a shared helper. KeyPreview lets the form see keys before
        /// the focused control does.
        /// </summary>
        private void frmPayBackCapital_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// Collects the distinct regions of the dgv2 rows in first-seen order and resolves each to
        /// a RegionClass. It returns null when no row qualifies.
        /// </summary>
        RegionClass[] getAllRegions()
        {
            List<long> lst = new List<long>();

            foreach (DataGridViewRow drvr in dgv2.Rows)
            {
                // While btnIssueCheque is disabled, only rows coloured LightGreen count. Otherwise
                // every row is included.
                if (!btnIssueCheque.Enabled)
                {
                    if (drvr.DefaultCellStyle.BackColor != Color.LightGreen)
                        continue;
                }
                
                long RegID = Convert.ToInt64(drvr.Cells["RegionID2"].Value.ToString());

                // IndexOf keeps each region ID once. For example, rows in regions 3, 5, 3 give [3,
                // 5].
                if (lst.IndexOf(RegID) == -1)
                    lst.Add(RegID);
            }

            // An empty list returns null rather than an empty array, so callers must check for
            // null.
            if (lst.Count == 0)
                return null;
            else
            {
                RegionClass[] regs= new RegionClass[lst.Count];
                for(int i=0;i<lst.Count;i++)
                {
                    regs[i] = Regions.GetRegionById(lst[i]);
                }
                return regs;
            }
        }

        /// <summary>
        /// Exports the payment-list requests (Topayback or OutOfOrder) to an .xlsx file. The rows
        /// are read from the database, not from dgv2, so unsaved grid order has no effect. Internal
        /// columns are dropped and the rest renamed before saving.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Only two state bits are tested here, matching the states LoadData sends to dgv2.
            string cond = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.Topayback) +
                     "=" + Convert.ToString((int)EsterdadState.Topayback) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.OutOfOrder) +
                     "=" + Convert.ToString((int)EsterdadState.OutOfOrder) + ") )" +
                        "  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid " +
                        "and KasrCode=KossooratCodes.code and KossooratCodes.RegionId=EsterdadRequestList.AreaCodeID ";

            string cond2 = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.Topayback) +
                     "=" + Convert.ToString((int)EsterdadState.Topayback) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.OutOfOrder) +
                     "=" + Convert.ToString((int)EsterdadState.OutOfOrder) + ") )" +
                        "  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID " +
                        "and KasrCode=KossooratCodes.code and KossooratCodes.RegionId=EsterdadRequestList.AreaCodeID ";

            // The export uses the same member/heir UNION and OrderNumber sort as LoadData.
            string sq = SelectSQL + cond + " Union " + SelectSQLHier + cond2 + "  ORDER BY OrderNumber";

            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = sq;
            DataSet ds = db.GetDataSet();
            // Columns.Remove by name throws if a column is missing. Every name here must therefore
            // be present in EsterdadRequestList's columns.
            ds.Tables[0].Columns.Remove("EsterdadId");
            ds.Tables[0].Columns.Remove("HeirID");
            ds.Tables[0].Columns.Remove("CredAccID");
            ds.Tables[0].Columns.Remove("docid");
            ds.Tables[0].Columns.Remove("AccountID");
            ds.Tables[0].Columns.Remove("EsterdadState");
            ds.Tables[0].Columns.Remove("MemberID");
            ds.Tables[0].Columns.Remove("OrderNumber");
            // Renaming sets the Persian column headers that the spreadsheet shows.
            ds.Tables[0].Columns["ShredShareAmount"].ColumnName = "مبلغ پاره سهام";
            ds.Tables[0].Columns["PersonnelCode"].ColumnName = "کد پرسنلی";
            ds.Tables[0].Columns["FirstName"].ColumnName = "نام";
            ds.Tables[0].Columns["LastName"].ColumnName = "نام خانوادگی";
            ds.Tables[0].Columns["AreaCodeID"].ColumnName = "کدمنطقه";
            ds.Tables[0].Columns["AccountNum"].ColumnName = "شماره حساب";
            ds.Tables[0].Columns["PaymentAmount"].ColumnName = "مبلغ پرداختی";
            ds.Tables[0].Columns["HeirRow"].ColumnName = "ردیف ورثه";
            ds.Tables[0].Columns["RequestDate"].ColumnName = "تاریخ درخواست";
            ds.Tables[0].Columns["KasrCode"].ColumnName = "کدکسر";
            ds.Tables[0].Columns["MemberNum"].ColumnName = "شماره عضویت";


            // Any result other than OK, or an empty file name, ends the export before anything is
            // written.
            saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";
            DialogResult dr=saveFileDialog1.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                if (saveFileDialog1.FileName == "")
                {
                    common.FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;

                }
                
            }
            else
                return;
            // The progress form is advanced and closed before the file is written, so it is gone
            // while the save runs.
            common.frmProgress frmPrg = new common.frmProgress();
            frmPrg.progressBar1.Maximum = 4;
            frmPrg.progressBar1.Minimum = 0;
            frmPrg.Show();
            Application.DoEvents();

            frmPrg.progressBar1.Value++;
            frmPrg.progressBar1.Value++;
            Application.DoEvents();

            frmPrg.progressBar1.Value++;
            frmPrg.Close();
            Application.DoEvents();

            // SaveToExcelFileUsingOpenXml writes the table to the chosen path under the sheet name
            // paybackCapital and reports success as a bool.
            CF mCF = new CF();
            bool b = mCF.SaveToExcelFileUsingOpenXml(ds.Tables[0], saveFileDialog1.FileName, "paybackCapital", true);
            if (b)
            {
                // Only a successful save opens the file location through Explorer.
                Process.Start("explorer.exe", saveFileDialog1.FileName);
            }

        }

        /// <summary>
        /// Exports the queue requests (Suspended or Immediate) to an .xlsx file. It uses the same
        /// column removal, renaming, save dialog and Explorer step as btnExcel_Click.
        /// </summary>
        private void btnExcelRequest_Click(object sender, EventArgs e)
        {
            // These two state bits match the states LoadData sends to dgv1.
            string cond = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.Suspended) +
                     "=" + Convert.ToString((int)EsterdadState.Suspended) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.Immediate) +
                     "=" + Convert.ToString((int)EsterdadState.Immediate) + ") )" +
                        "  and KossooratCodes.IsGhest=0 and MemberAcountIDs.MemberID=EsterdadRequestList.memberid " +
                        "and KasrCode=KossooratCodes.code and KossooratCodes.RegionId=EsterdadRequestList.AreaCodeID ";

            string cond2 = " WHERE  ((EsterdadState&" + Convert.ToString((int)EsterdadState.Suspended) +
                     "=" + Convert.ToString((int)EsterdadState.Suspended) + ") OR" +
                    "(EsterdadState&" + Convert.ToString((int)EsterdadState.Immediate) +
                     "=" + Convert.ToString((int)EsterdadState.Immediate) + ") )" +
                        "  and KossooratCodes.IsGhest=0 and HeirAcountIDs.HeirID=EsterdadRequestList.HeirID " +
                        "and KasrCode=KossooratCodes.code and KossooratCodes.RegionId=EsterdadRequestList.AreaCodeID ";

            string sq = SelectSQL + cond + " Union " + SelectSQLHier + cond2 + "  ORDER BY OrderNumber";

            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = sq;
            DataSet ds = db.GetDataSet();
            // The same column names as in btnExcel_Click must exist in the result, or Remove
            // throws before the dialog opens.
            ds.Tables[0].Columns.Remove("EsterdadId");
            ds.Tables[0].Columns.Remove("HeirID");
            ds.Tables[0].Columns.Remove("CredAccID");
            ds.Tables[0].Columns.Remove("docid");
            ds.Tables[0].Columns.Remove("AccountID");
            ds.Tables[0].Columns.Remove("EsterdadState");
            ds.Tables[0].Columns.Remove("MemberID");
            ds.Tables[0].Columns.Remove("OrderNumber");
            ds.Tables[0].Columns["ShredShareAmount"].ColumnName = "مبلغ پاره سهام";
            ds.Tables[0].Columns["PersonnelCode"].ColumnName = "کد پرسنلی";
            ds.Tables[0].Columns["FirstName"].ColumnName = "نام";
            ds.Tables[0].Columns["LastName"].ColumnName = "نام خانوادگی";
            ds.Tables[0].Columns["AreaCodeID"].ColumnName = "کدمنطقه";
            ds.Tables[0].Columns["AccountNum"].ColumnName = "شماره حساب";
            ds.Tables[0].Columns["PaymentAmount"].ColumnName = "مبلغ پرداختی";
            ds.Tables[0].Columns["HeirRow"].ColumnName = "ردیف ورثه";
            ds.Tables[0].Columns["RequestDate"].ColumnName = "تاریخ درخواست";
            ds.Tables[0].Columns["KasrCode"].ColumnName = "کدکسر";
            ds.Tables[0].Columns["MemberNum"].ColumnName = "شماره عضویت";

            saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";
            DialogResult dr = saveFileDialog1.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                if (saveFileDialog1.FileName == "")
                {
                    common.FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;
                }
            }
            else
                return;
            common.frmProgress frmPrg = new common.frmProgress();
            frmPrg.progressBar1.Maximum = 4;
            frmPrg.progressBar1.Minimum = 0;
            frmPrg.Show();
            Application.DoEvents();

            frmPrg.progressBar1.Value++;
            frmPrg.progressBar1.Value++;
            Application.DoEvents();

            frmPrg.progressBar1.Value++;
            frmPrg.Close();
            Application.DoEvents();

            CF mCF = new CF();
            bool b = mCF.SaveToExcelFileUsingOpenXml(ds.Tables[0], saveFileDialog1.FileName, "paybackCapital", true);
            if (b)
            {
                Process.Start("explorer.exe", saveFileDialog1.FileName);
            }

        }

    }
}
